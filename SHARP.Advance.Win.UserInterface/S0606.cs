/*
 * Reads the current site's user and page records through OleDb queries and loads them into
 * Infragistics UltraDataSource grids. The logic methods call the data-access methods, then convert
 * each DataRow into an object array whose positions match the SELECT column order. User rows get
 * their ID decoded and date formatted. The first page row fills a label and is kept out of the
 * page grid.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    #region データアクセスクラス
    /// <summary>
    /// S0606画面データアクセスクラス
    /// </summary>
    internal class S0606DataAccess
    {
        /// <summary>
        /// ユーザーテーブルのレコードを取得する。
        /// </summary>
        /// <returns>ユーザーテーブルのレコード</returns>
        internal static DataTable ReadUserInfo()
        {
            string sql = "SELECT USER_ID,USER_PASSWORD,USER_NAME,INSERT_DAY,REMARKS "
                       + "FROM DT_USER "
                       + "WHERE SITE_ID = ? "
                       + "ORDER BY USER_ID ASC";

            AdvanceDataAcccessUtil advanceDataAcccessUtil = new AdvanceDataAcccessUtil();
            System.Data.OleDb.OleDbCommand cm = new System.Data.OleDb.OleDbCommand(sql);
            // OleDb binds the "?" placeholder by position, so the parameter name does not affect
            // binding.
            cm.Parameters.Add(new System.Data.OleDb.OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
            System.Data.DataSet ds = advanceDataAcccessUtil.Search(cm);

            // Only the first table of the returned DataSet is used.
            return ds.Tables[0];
        }

        /// <summary>
        /// ページテーブルのレコードを取得する。
        /// </summary>
        /// <returns>ページテーブルのレコード</returns>
        internal static DataTable ReadPageInfo()
        {
            // When PAGE_KIND equals 5, the URL1 result column takes LINK_AHEAD from the
            // outside-link table instead of the page's own URL1. The LEFT JOIN keeps pages that
            // have no outside-link row.
            string sql = "SELECT DT_PAGE.ATTESTATION_FLG,DT_PAGE.PAGE_NAME,IIF( DT_PAGE.PAGE_KIND = " + 5.ToString() + ", DT_PAGE_OUTSIDE_LINK.LINK_AHEAD, DT_PAGE.URL1 ) AS URL1 "
                       + "FROM (DT_PAGE LEFT JOIN DT_PAGE_OUTSIDE_LINK ON "
                       + " DT_PAGE.SITE_ID = DT_PAGE_OUTSIDE_LINK.SITE_ID "
                       + " AND DT_PAGE.PAGE_ID = DT_PAGE_OUTSIDE_LINK.PAGE_ID) "
                       + "WHERE DT_PAGE.SITE_ID = ? "
                       + "ORDER BY DT_PAGE.TREE_ADDR ASC";

            AdvanceDataAcccessUtil advanceDataAcccessUtil = new AdvanceDataAcccessUtil();
            System.Data.OleDb.OleDbCommand cm = new System.Data.OleDb.OleDbCommand(sql);
            cm.Parameters.Add(new System.Data.OleDb.OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
            System.Data.DataSet ds = advanceDataAcccessUtil.Search(cm);

            return ds.Tables[0];
        }

    }
    #endregion

    #region ロジッククラス
    /// <summary>
    /// S0606画面ロジッククラス
    /// </summary>
    internal class S0606Logic
    {
        /// <summary>
        /// 画面初期化ボタン処理ロジック
        /// </summary>
        /// <param name="udsUserInfo">ユーザーのデータソース</param>
        internal static void LoadUserInfo(Infragistics.Win.UltraWinDataSource.UltraDataSource udsUserInfo)
        {
            DataTable userInfoTable = S0606DataAccess.ReadUserInfo();

	        // Indexes 0 to 4 follow the SELECT order: USER_ID, USER_PASSWORD, USER_NAME,
	        // INSERT_DAY, REMARKS.
	        object[] values = new object[5];
	        foreach (DataRow userInfoRow in userInfoTable.Rows) 
	        {
		        for (int i = 0; i < values.Length; i++) 
		        {
			        if (i == 0)  //USER_ID
			        {
				        // USER_ID arrives as a byte array and is decoded as UTF-16. A value that
				        // is not byte[], such as DBNull, makes the cast throw.
				        values[i] = Encoding.Unicode.GetString((byte[])userInfoRow[i]);
			        }
			        else if (i == 3)  // INSERT_DAY
			        {
				        // The "/" in the pattern is replaced by the current culture's date
				        // separator.
				        values[i] = Convert.ToDateTime(userInfoRow[i]).ToString("yyyy/MM/dd");
			        }
			        else 
			        {
				        values[i] = userInfoRow[i];
			        }
		        }
		        udsUserInfo.Rows.Add(values);
	        }
        }

        /// <summary>
        /// 画面初期化ボタン処理ロジック
        /// </summary>
        /// <param name="topPage">トップページラベル</param>
        /// <param name="udsPageInfo">ページのデータソース</param>
        internal static void LoadPageInfo(Label topPage, Infragistics.Win.UltraWinDataSource.UltraDataSource udsPageInfo)
        {
            DataTable pageInfoTable = S0606DataAccess.ReadPageInfo();

            object[] values = new object[3];
            // Marks the first row, which is handled differently from the rest.
            bool flag = true;
            foreach (DataRow pageInfoRow in pageInfoTable.Rows)
            {
                if (flag) 
                {
                    // Because rows are ordered by TREE_ADDR, the first row's URL1 (index 2) goes
                    // to the label. If the table is empty, the label is left unchanged.
                    topPage.Text = System.Convert.ToString(pageInfoRow[2]);
                    flag = false;
                }
                else 
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        // Copies ATTESTATION_FLG, PAGE_NAME and URL1 in SELECT order.
                        values[i] = pageInfoRow[i];
                    }
                    udsPageInfo.Rows.Add(values);
                }
            }
        }
    }
    #endregion
}
