/*
 * Reads and writes DT_ITEM rows for the product form, with every query tied to
 * AdvanceProperties.SiteId. COLUMNS is the one list that drives the SELECT, INSERT and UPDATE
 * texts and the order of the value array built by P0311.GetValues. OLE DB binds ? markers by
 * position. So every command adds its parameters in the exact order its markers appear, and the
 * parameter names serve only as labels.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 商品登録・編集（P0311）のデータアクセス
    /// </summary>
    internal class P0311DataAccess
    {
        /// <summary>
        /// 画面で編集する DT_ITEM の列（値はこの順で渡す）
        /// </summary>
        public static readonly string[] COLUMNS = {
            "CMD_CATEGORY_ID", "PRODUCT_GRP_ID", "NAME_ARTICLES", "CMD_FINDING", "EXPLANATION", "CMD_KEYWORD",
            "PRICE", "SP_PRICE_FLAG", "MONEY_SP_PRICE", "STOCK_SETTING_FLG", "STOCK_TOTAL", "PROCESS_OUT_STOCK",
            "DELI_TYPE_ID", "MAX_ORDER_RECEIPTS", "NEW_ARRIVED_FLG",
            "SALES_BEGINNING", "SALES_TERM", "PUBLISHING_BEGINNING", "PUBLISHING_END",
            "ARBITRARY_ITEM1", "ARBITRARY_ITEM2", "ARBITRARY_ITEM3", "ARBITRARY_ITEM4",
            "ARBITRARY_ITEM5", "ARBITRARY_ITEM6", "ARBITRARY_ITEM7", "ARBITRARY_ITEM8",
            "CMD_IMAGE_URI_MAIN", "CMD_IMAGE_URI_NAIL", "REVIEW_DISP", "OPENING_TO_PUBLIC" };

        /// <summary>
        /// 新しい商品ID（サイトの商品IDの最大値＋1 を8桁の数字で）
        /// </summary>
        public static string GetNewItemId()
        {
            // CLNG turns the IDs into numbers so that MAX compares numerically. A maximum of 123
            // gives "00000124", and a default of 0 from ConvInt gives "00000001".
            OleDbCommand cmd = new OleDbCommand("SELECT MAX(CLNG(CMD_BASIC_ID)) FROM DT_ITEM WHERE SITE_ID = ?");
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
            object max = new AdvanceDataAcccessUtil().GetScalar(cmd);
            return (AdvanceUtil.ConvInt(max, 0) + 1).ToString("00000000");
        }

        /// <summary>
        /// 商品（CMD_BASIC_ID、CMD_INSERT_DAY と COLUMNS の列）
        /// </summary>
        public static DataTable GetDtItem(string itemId)
        {
            // CMD_BASIC_ID and CMD_INSERT_DAY come first, then COLUMNS in order, and P0311.SetData
            // reads them by name.
            OleDbCommand cmd = new OleDbCommand("SELECT CMD_BASIC_ID, CMD_INSERT_DAY, " + string.Join(", ", COLUMNS) + " FROM DT_ITEM WHERE SITE_ID = ? AND CMD_BASIC_ID = ?");
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
            cmd.Parameters.Add(new OleDbParameter("CMD_BASIC_ID", itemId));
            return new AdvanceDataAcccessUtil().Search(cmd).Tables[0];
        }

        /// <summary>
        /// 任意項目名（ARBITRARY_ITEM_ID の順）
        /// </summary>
        public static DataTable GetDtItemFree()
        {
            // This ORDER BY is what lets P0311 match row i to ARBITRARY_ITEM(i+1).
            OleDbCommand cmd = new OleDbCommand("SELECT ARBITRARY_ITEM_ID, ARBITRARY_ITEM_NAME FROM DT_ITEM_FREE WHERE SITE_ID = ? ORDER BY ARBITRARY_ITEM_ID");
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
            return new AdvanceDataAcccessUtil().Search(cmd).Tables[0];
        }

        /// <summary>
        /// 商品を登録する（登録日は現在日時）
        /// </summary>
        /// <param name="values">COLUMNS の順の値</param>
        public static void InsertDtItem(string itemId, object[] values, AdvanceDataAcccessUtil dac)
        {
            // The three fixed markers plus 31 repeated ones are filled by the three parameters
            // below, followed by AddValues.
            OleDbCommand cmd = new OleDbCommand("INSERT INTO DT_ITEM (SITE_ID, CMD_BASIC_ID, CMD_INSERT_DAY, " + string.Join(", ", COLUMNS)
                + ") VALUES (?, ?, ?, " + string.Join(", ", Enumerable.Repeat("?", COLUMNS.Length)) + ")");
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceUtil.ConvInt(AdvanceProperties.SiteId)));
            cmd.Parameters.Add(new OleDbParameter("CMD_BASIC_ID", itemId));
            cmd.Parameters.Add(new OleDbParameter("CMD_INSERT_DAY", DateTime.Now));
            AddValues(cmd, values);
            dac.Update(cmd);
        }

        /// <summary>
        /// 商品を更新する
        /// </summary>
        /// <param name="values">COLUMNS の順の値</param>
        public static void UpdateDtItem(string itemId, object[] values, AdvanceDataAcccessUtil dac)
        {
            // The SET text reads "CMD_CATEGORY_ID = ?, PRODUCT_GRP_ID = ?, ... OPENING_TO_PUBLIC =
            // ?". Because those markers come before the WHERE markers, AddValues must run before
            // SITE_ID and CMD_BASIC_ID are added.
            OleDbCommand cmd = new OleDbCommand("UPDATE DT_ITEM SET " + string.Join(" = ?, ", COLUMNS) + " = ? WHERE SITE_ID = ? AND CMD_BASIC_ID = ?");
            AddValues(cmd, values);
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
            cmd.Parameters.Add(new OleDbParameter("CMD_BASIC_ID", itemId));
            dac.Update(cmd);
        }

        private static void AddValues(OleDbCommand cmd, object[] values)
        {
            for (int i = 0; i < COLUMNS.Length; i++)
            {
                // Reads exactly COLUMNS.Length entries, so values must hold at least that many. A
                // null entry becomes DBNull.Value, so the column is stored as NULL.
                cmd.Parameters.Add(new OleDbParameter(COLUMNS[i], values[i] ?? DBNull.Value));
            }
        }
    }
}
