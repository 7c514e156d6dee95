/*
 * Reads and updates the DT_PAGE_OUTSIDE_LINK row selected by the site and page IDs held in
 * AdvanceProperties, using OleDb commands with positional ? parameters. The read creates its own
 * access object and returns the whole result set, while the update runs on the access object the
 * caller passes in.
 */
using System.Data;
using System.Data.OleDb;
using System.Text;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// リンク設定テーブルのデータアクセスクラス
    /// </summary>
    /// <remarks>
    /// リンク設定テーブルのデータアクセスクラス
    /// </remarks>
    public class S0204DataAccess
    {
        #region << <<外部リンク設定データ取得 >>
        /// <summary>
        /// 外部リンク設定データ取得
        /// </summary>
        /// <remarks>
        /// サイトID、ページIDに紐付く外部リンク設定を取得する
        /// </remarks>
        public static DataSet GetDtPageOutSideLink()
        {
            //SQLの作成
            string sql = "SELECT * FROM  DT_PAGE_OUTSIDE_LINK WHERE SITE_ID = ? AND   PAGE_ID = ?";

            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            //パラメータを取得する
            OleDbCommand dbCommand = new OleDbCommand(sql);
            // OleDb binds parameters by position, not by name, so these must stay in the same
            // order as the ? marks: site ID first, then page ID.
            dbCommand.Parameters.Add(new OleDbParameter(S0204.COLUMN_SITE_ID, AdvanceProperties.SiteId));
            dbCommand.Parameters.Add(new OleDbParameter(S0204.COLUMN_PAGE_ID, AdvanceProperties.PageId));
            
            return dac.Search(dbCommand);
        }
        #endregion
        #region <<DT_PAGE_OUTSIDE_LINK更新処理>>
        /// <summary>
        /// DT_PAGE_OUTSIDE_LINK更新処理
        /// </summary>
        /// <param name="outSideLinkDataTable">保存するデータ</param>
        /// <param name="dac">リンク設定テーブル更新を行うデータアクセスレイヤ</param>
        /// <remarks>
        /// DT_PAGE_OUTSIDE_LINKを更新する
        /// </remarks>
        public static void SaveDtPageOutSideLink(DataTable outSideLinkDataTable, AdvanceDataAcccessUtil dac)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE DT_PAGE_OUTSIDE_LINK");
            strSql.Append(" SET LINK_AHEAD = ?");
            strSql.Append(" ,   WINDOW_OPR = ?");
            strSql.Append(" WHERE SITE_ID = ?");
            strSql.Append(" AND PAGE_ID = ?");
            
            // パラメータを設定する
            OleDbCommand dbCommand = new OleDbCommand(strSql.ToString());
            // Only the first row of the passed table is written. The four parameters follow the
            // order of the ? marks in the SET and WHERE clauses, with the values first and the
            // keys last.
            dbCommand.Parameters.Add(new OleDbParameter(S0204.COLUMN_LINK_AHEAD, outSideLinkDataTable.Rows[0][S0204.COLUMN_LINK_AHEAD]));
            dbCommand.Parameters.Add(new OleDbParameter(S0204.COLUMN_WINDOW_OPR, outSideLinkDataTable.Rows[0][S0204.COLUMN_WINDOW_OPR]));
            dbCommand.Parameters.Add(new OleDbParameter(S0204.COLUMN_SITE_ID, AdvanceProperties.SiteId));
            dbCommand.Parameters.Add(new OleDbParameter(S0204.COLUMN_PAGE_ID, AdvanceProperties.PageId));
            
            // Updates every row that matches the site and page IDs; if none matches, this UPDATE
            // inserts nothing.
            dac.Update(dbCommand);
        }
        #endregion
    }
}
