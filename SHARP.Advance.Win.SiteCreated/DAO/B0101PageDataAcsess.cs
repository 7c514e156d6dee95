/*
 * Reads the page IDs of one site from DT_PAGE, keeps only page kinds 1, 2 and 3, and returns them
 * sorted by PAGE_ID as a string array. The constructor creates the database helper and the logger
 * that SelectPageID then uses. Any failure, including a missing result set, reaches the caller as
 * an AdvanceException.
 */
using System;

using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.SiteCreated.DAO
{
    internal class B0101PageDataAcsess
    {
        protected Logging log = null;

        private AdvanceDataAcccessUtil _adau = null;

        public B0101PageDataAcsess()
        {
            _adau = new AdvanceDataAcccessUtil();
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        #region 処理実行系
        /// <summary>
        /// <para>ページＩＤを取得を行うメソッドです。</para>
        /// </summary>
        /// <param name="siteId">サイトＩＤ</param>
        /// <returns>ページＩＤ</returns>
        public string[] SelectPageID(int siteId)
        {
            string[] strPageId = null;

            string strSQL = string.Empty;
            strSQL += "select PAGE_ID ";
            strSQL += "from   DT_PAGE ";
            strSQL += "where  SITE_ID  = ? ";
            // The three kind values are bound below as the strings "1", "2" and "3", so a site
            // with no pages of those kinds gives an empty array, not null.
            strSQL += "and    PAGE_KIND IN (?, ?, ?) ";
            strSQL += "order by PAGE_ID ";

            log.Debug("strSQL生成");
            try
            {
                OleDbCommand oleDbCommand = new OleDbCommand(strSQL);
                // OleDb binds ? placeholders by position, not by name, so the parameters must stay
                // in this order: SITE_ID, then the three kinds.
                oleDbCommand.Parameters.Clear();
                oleDbCommand.Parameters.Add(new OleDbParameter("SITE_ID", siteId));
                oleDbCommand.Parameters.Add(new OleDbParameter("PAGE_KIND1", "1"));
                oleDbCommand.Parameters.Add(new OleDbParameter("PAGE_KIND2", "2"));
                oleDbCommand.Parameters.Add(new OleDbParameter("PAGE_KIND3", "3"));

                log.Debug("SQL実行");
                DataSet dataSet = _adau.Search(oleDbCommand);
                log.Debug("SQL実行完了");

                if (dataSet != null)
                {
                    // The array is sized from the first table's row count and filled in row order,
                    // so it keeps the PAGE_ID sort; for example, three matching rows give a
                    // three-element array.
                    strPageId = new string[dataSet.Tables[0].Rows.Count];
                    for (int i = 0; i < strPageId.Length; i++)
                    {
                        DataRow row = dataSet.Tables[0].Rows[i];
                        strPageId[i] = row["PAGE_ID"].ToString();
                    }
                }
                else
                {
                    log.Info("database missing. : " + this.GetType().FullName);
                    // This exception is thrown inside the try, so the catch below wraps it again
                    // in a second AdvanceException with the page-lookup message.
                    throw new AdvanceException("database missing. : " + this.GetType().FullName);

                }
                return strPageId;
            }
            catch (Exception ex)
            {
                log.Error("dパーツ情報検証処理中にページ情報の取得に失敗視した。");
                throw new AdvanceException("パーツ情報検証処理中にページ情報の取得に失敗視した。", ex);
            }
        }
        #endregion

        #region 定数
        protected static int LIMIT_RECODE_NUMBER = 10000;
        #endregion

    }
}
