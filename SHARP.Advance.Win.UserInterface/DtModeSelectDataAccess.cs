/*
 * Reads and writes the per-site mode settings kept in the DT_MODE_SELECT table, and reads the
 * LIMITING_OPERATION column of DT_PASSWORD for the same site. Each query is an OleDbCommand with
 * positional "?" placeholders. Reads go through the access object created in the constructor. The
 * update runs on an access object supplied by the caller, so it can join a transaction the caller
 * has opened.
 */
using System;
using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// DT_MODE_SELECTテーブルアクセスクラス
    /// </summary>
    class DtModeSelectDataAccess
    {
        /// <summary>
        /// Used by both read methods; the update method ignores it and uses the caller's access
        /// object instead.
        /// </summary>
        private AdvanceDataAcccessUtil dacSel = null;

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public DtModeSelectDataAccess()
        {
            this.dacSel = new AdvanceDataAcccessUtil();
        }
        #endregion

        #region GetModeSelectInfo
        /// <summary>
        /// モードデータを取得。
        /// </summary>
        /// <param name="siteId">サイトＩＤ</param>
        /// <returns>ModeSelectInfoData</returns>
        public ModeSelectInfoData GetModeSelectInfo(int siteId)
        {
            string strSQL = string.Empty;

            // Only these three columns are read, and they map one-to-one onto ModeSelectInfoData.
            strSQL += "select SITE_ID, START_MODE, NEXT_DISP_FLG";
            strSQL += " from DT_MODE_SELECT";

            strSQL += " where SITE_ID = ?";

            try
            {
                OleDbCommand selCommand = new OleDbCommand(strSQL);
                selCommand.Parameters.Add("SITE_ID", OleDbType.Integer).Value = siteId;
                DataSet ds = this.dacSel.Search(selCommand);
                // Only the first matching row is used. If the site has no row, this indexer
                // throws, and the catch below rethrows that as an AdvanceException.
                DataRow row = ds.Tables[0].Rows[0];

                ModeSelectInfoData msix = new ModeSelectInfoData();
                // The value goes through a string before being parsed, so a null or non-numeric
                // column value fails here rather than yielding 0.
                msix.SiteId = Int32.Parse(Convert.ToString(row["SITE_ID"]));
                msix.StartMode = Convert.ToString(row["START_MODE"]);
                // A DBNull flag cannot be converted to a boolean and throws, so a missing flag
                // surfaces as an AdvanceException rather than defaulting to false.
                msix.NextDispFlg = Convert.ToBoolean(row["NEXT_DISP_FLG"]);

                return msix;

            }
            catch (Exception exc)
            {
                // Passing exc.ToString() keeps the original exception type and its stack text in
                // the new message.
                throw new AdvanceException(exc.ToString());
            }
        }
        #endregion

        #region UpdateModeSelectInfo
        /// <summary>
        /// モードデータをUpdate。
        /// </summary>
        /// <param name="msid">モードデータ</param>
        /// <param name="dac">アクセスクラス</param>
        public void UpdateModeSelectInfo(ModeSelectInfoData msid, AdvanceDataAcccessUtil dac)
        {
            // The update does not open or finish a transaction itself; whatever the caller's
            // access object is doing with its connection applies here.
            string strSQL = string.Empty;

            strSQL += "update DT_MODE_SELECT set";
            strSQL += " START_MODE = ? , ";
            strSQL += " NEXT_DISP_FLG = ?";

            strSQL += " where SITE_ID = ?";

            // SQLの作成
            OleDbCommand command1 = new OleDbCommand(strSQL);

            // パラメータを設定
            command1.Parameters.Add(new OleDbParameter("START_MODE", msid.StartMode));
            // OLE DB binds "?" placeholders by position, not by name, so these Add calls must stay
            // in the same order as START_MODE, NEXT_DISP_FLG and SITE_ID in the SQL.
            command1.Parameters.Add(new OleDbParameter("NEXT_DISP_FLG", msid.NextDispFlg));


            // SITE_ID is added last because its placeholder is the last one in the WHERE clause.
            command1.Parameters.Add(new OleDbParameter("SITE_ID", msid.SiteId));

            // クエリの実行
            dac.Update(command1);
        }
        #endregion

        #region getLimitingOperation
        /// <summary>
        /// 制限主体を取得。
        /// </summary>
        /// <param name="siteId">サイトＩＤ</param>
        /// <returns>制限主体</returns>
        public string GetLimitingOperation(int siteId)
        {
            string strSQL = string.Empty;
            strSQL += "select LIMITING_OPERATION from DT_PASSWORD where SITE_ID = ?";
            OleDbCommand myCommand = new OleDbCommand(strSQL);
            // The command is new, so clearing its parameters has no effect on the result.
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("SITE_ID", OleDbType.Integer).Value = siteId;

            DataSet ds = this.dacSel.Search(myCommand);
            // Only a null DataSet takes the else branch. An empty result still reaches the Rows[0]
            // indexer, which throws there.
            if (ds != null)
            {
                string row = AdvanceUtil.ConvString(ds.Tables[0].Rows[0]["LIMITING_OPERATION"]);
                return row;
            }
            else
            {
                // 期待したデータが取れなかった。
                throw new AdvanceException("database missing. : "
                                    + "DtModeSelectDataAccess.GetLimitingOperation(int)");
            }
        }
        #endregion

    }
}
