/*
 * Builds parameterized OleDb commands against DT_STYLE_SHEET, each filtered by
 * AdvanceProperties.SiteId. The read creates its own data access object and returns its DataSet.
 * The update runs on the caller's data access object, so it takes part in whatever transaction the
 * caller has begun.
 */
using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// スタイルシート設定画面データアクセスクラス
    /// </summary>
    public class S0103DataAccess
    {
        /// <summary>
        /// DT_STYLE_SHEETデータの取得を行う。
        /// </summary>
        /// <returns>データセット</returns>
        public static DataSet GetDtStyleSheet()
        {
            // SQL文の取得
            string sql = "SELECT STYLE_SHEET FROM "
                + " DT_STYLE_SHEET WHERE SITE_ID = ?";

            // A new object is created for the read, so it runs outside any caller transaction.
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            OleDbCommand command = new OleDbCommand(sql);

            // パラメータのセット
            command.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));

            // 検索処理
            return dac.Search(command);

        }
        /// <summary>
        /// DT_STYLE_SHEETテーブル更新処理を行う。
        /// </summary>
        public static void SaveDtStyleSheet(string styleSheet,AdvanceDataAcccessUtil dac)
        {
            //SQLの設定
            string sql = "UPDATE"
                        + " DT_STYLE_SHEET "
                        + " SET  "
                        + "  STYLE_SHEET = ? "
                        + " WHERE SITE_ID = ?";

            OleDbCommand command = new OleDbCommand(sql);

            // パラメータのセット
            command.Parameters.Add(new OleDbParameter("STYLE_SHEET", styleSheet));
            // OleDb binds ? placeholders by position, so these two parameters must stay in the
            // order of the SQL: STYLE_SHEET first, then SITE_ID.
            command.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));


            //SQLの実行
            dac.Update(command);


        }
    }
}
