/*
 * Reads and writes the single DT_SITE row chosen by AdvanceProperties.SiteId: its title, outline,
 * ten keyword columns and header addition. GetDtSite builds a parameterized SELECT and returns the
 * DataSet from AdvanceDataAcccessUtil.Search. SaveDtSite builds a matching UPDATE from the first
 * row of a caller-supplied table and runs it through the caller's AdvanceDataAcccessUtil. Both
 * methods read the site id from AdvanceProperties when they are called, so it must be set before
 * either runs.
 */
using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// S0601のデータアクセスクラス
    /// </summary>
    class S0601DataAccess
    {
        #region サイトテーブルを取得
        /// <summary>
        /// サイトテーブルを取得
        /// </summary>
        public static DataSet GetDtSite()
        {
            // OLE DB binds "?" placeholders by position, not by name, so the single parameter
            // added below fills SITE_ID only because it is the first and only one.
            string select = "SELECT " +
                                "TITLE," +
                                "OUTLINE_SITE," +
                                "KEYWORD1," +
                                "KEYWORD2," +
                                "KEYWORD3," +
                                "KEYWORD4," +
                                "KEYWORD5," +
                                "KEYWORD6," +
                                "KEYWORD7," +
                                "KEYWORD8," +
                                "KEYWORD9," +
                                "KEYWORD10," +
                                "HEADER_ADDITION " +
                            "FROM " +
                                "DT_SITE " +
                            "WHERE " +
                                "SITE_ID = ? ";

            // A new access helper is created for each read, unlike SaveDtSite, which uses the one
            // passed in.
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            OleDbCommand command = new OleDbCommand(select);
            command.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
            return dac.Search(command);
        }

        #endregion

        #region サイトテーブルを更新
        /// <summary>
        /// サイトテーブルを更新
        /// </summary>
        public static void SaveDtSite(DataTable siteDataTable, AdvanceDataAcccessUtil dac)
        {
            //SQL文
            string cmdText = "UPDATE " +
                                "DT_SITE " +
                            "SET " +
                                "TITLE = ?," +
                                "OUTLINE_SITE = ?," +
                                "KEYWORD1 = ?," +
                                "KEYWORD2 = ?," +
                                "KEYWORD3 = ?," +
                                "KEYWORD4 = ?," +
                                "KEYWORD5 = ?," +
                                "KEYWORD6 = ?," +
                                "KEYWORD7 = ?," +
                                "KEYWORD8 = ?," +
                                "KEYWORD9 = ?," +
                                "KEYWORD10 = ?," +
                                "HEADER_ADDITION = ? " +
                            "WHERE " +
                                "SITE_ID = ? ";
            // Parameters must be added in the same order as the thirteen SET placeholders followed
            // by SITE_ID, because OLE DB binds by position; swapping two of these lines would
            // write each value into the other's column.
            OleDbCommand command = new OleDbCommand(cmdText);
            // Only row 0 is read, so the table needs at least one row and all thirteen named
            // columns or the indexer throws; any further rows are ignored.
            command.Parameters.Add(new OleDbParameter("TITLE", siteDataTable.Rows[0]["TITLE"]));
            command.Parameters.Add(new OleDbParameter("OUTLINE_SITE", siteDataTable.Rows[0]["OUTLINE_SITE"]));
            command.Parameters.Add(new OleDbParameter("KEYWORD1", siteDataTable.Rows[0]["KEYWORD1"]));
            command.Parameters.Add(new OleDbParameter("KEYWORD2", siteDataTable.Rows[0]["KEYWORD2"]));
            command.Parameters.Add(new OleDbParameter("KEYWORD3", siteDataTable.Rows[0]["KEYWORD3"]));
            command.Parameters.Add(new OleDbParameter("KEYWORD4", siteDataTable.Rows[0]["KEYWORD4"]));
            command.Parameters.Add(new OleDbParameter("KEYWORD5", siteDataTable.Rows[0]["KEYWORD5"]));
            command.Parameters.Add(new OleDbParameter("KEYWORD6", siteDataTable.Rows[0]["KEYWORD6"]));
            command.Parameters.Add(new OleDbParameter("KEYWORD7", siteDataTable.Rows[0]["KEYWORD7"]));
            command.Parameters.Add(new OleDbParameter("KEYWORD8", siteDataTable.Rows[0]["KEYWORD8"]));
            command.Parameters.Add(new OleDbParameter("KEYWORD9", siteDataTable.Rows[0]["KEYWORD9"]));
            command.Parameters.Add(new OleDbParameter("KEYWORD10", siteDataTable.Rows[0]["KEYWORD10"]));
            command.Parameters.Add(new OleDbParameter("HEADER_ADDITION", siteDataTable.Rows[0]["HEADER_ADDITION"]));
            // The WHERE key comes from AdvanceProperties.SiteId, not from the table, so the update
            // hits whichever site is current at call time.
            command.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
            // Runs through the helper the caller supplied rather than a new one.
            dac.Update(command);
        }

        #endregion
    }
}
