/*
 * Reads and writes item-group settings for the current site, with every query filtered by
 * Common.AdvanceProperties.SiteId. SetCategoryList fills a drop-down value list with categories.
 * SetSource loads the groups into an UltraDataSource as rows of id, display label, category id and
 * name. SettingSave later reads those same row positions back to issue one UPDATE per row, so the
 * two must keep the same column layout. GetDtItem returns the DT_ITEM rows that reference a group.
 */
using System;
using System.Data.OleDb;
using Microsoft.VisualBasic;
using SHARP.Advance.Win.UserInterface;

namespace SHARP.Advance.Win.UserInterface
{
    internal class P0309DataAccess
    {

        public static void SetCategoryList(Infragistics.Win.ValueListItemsCollection vlic)
        {
            // Categories whose name is an empty string are left out, so they never appear as
            // choices.
            string strSql = "SELECT CMD_CATEGORY_ID,CMD_CATEGORY_NAME FROM DT_ITEM_CATEGORY " +
                            "WHERE SITE_ID = ? AND CMD_CATEGORY_NAME <> '' " +
                            "ORDER BY CMD_CATEGORY_ID";

            var dac = new Common.AdvanceDataAcccessUtil();
            var cmd = new OleDbCommand(strSql);
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", Common.AdvanceProperties.SiteId));
            var ds = dac.Search(cmd);

            // A null-keyed blank entry goes first so a group can show no category; the database
            // rows follow in category id order.
            vlic.Add(null, string.Empty);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                var cmnKey = ds.Tables[0].Rows[i].ItemArray[0];
                var cmnValue = Convert.ToString(ds.Tables[0].Rows[i].ItemArray[1]);
                vlic.Add(cmnKey, cmnValue);
            }
        }

        // ************************************************** 
        // *                   データソースセット           *
        // ************************************************** 
        public static void SetSource(Infragistics.Win.UltraWinDataSource.UltraDataSource uds)
        {
            string strSql = "SELECT PRODUCT_GRP_ID,CMD_CATEGORY_ID, PRODUCT_GRP_NAME " +
                            "FROM DT_ITEM_GROUP " +
                            "WHERE SITE_ID = ? " +
                            "ORDER BY PRODUCT_GRP_ID ASC";

            var dac = new Common.AdvanceDataAcccessUtil();
            var cmd = new OleDbCommand(strSql);
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", Common.AdvanceProperties.SiteId));
            var ds = dac.Search(cmd);

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                var col1 = ds.Tables[0].Rows[i].ItemArray[0];


                // The id is left-padded with spaces to the digit count of the row count, then
                // widened with StrConv. For example, with 12 rows, id 5 becomes " 5" and then its
                // full-width form inside the label. The width comes from the row count, not the
                // largest id.
                var col2 = $"グループ ({Strings.StrConv(col1.ToString().PadLeft(ds.Tables[0].Rows.Count.ToString().Length, ' '), Microsoft.VisualBasic.VbStrConv.Wide)})";
                var col3 = ds.Tables[0].Rows[i].ItemArray[1];
                var col4 = ds.Tables[0].Rows[i].ItemArray[2];

                // The column order here (id, label, category, name) is what SettingSave reads by
                // index.
                object[] newRow = { col1, col2, col3, col4 };

                uds.Rows.Add(newRow);
            }
        }


        // ************************************************** 
        // *                     設定保存                   *
        // ************************************************** 
        public static void SettingSave(Infragistics.Win.UltraWinDataSource.UltraDataSource uds, Common.AdvanceDataAcccessUtil dac)
        {

            // Each row becomes its own UPDATE, all run through the caller's dac.
            for (int i = 0; i < uds.Rows.Count; i++)
            {
                string strSql = "UPDATE DT_ITEM_GROUP SET CMD_CATEGORY_ID = ?, PRODUCT_GRP_NAME = ? " +
                                "WHERE SITE_ID = ? AND PRODUCT_GRP_ID = ?";

                var cmd = new OleDbCommand(strSql);

                // OleDb binds "?" placeholders by position, so these Add calls must stay in the
                // same order as the placeholders in the SQL.
                cmd.Parameters.Add(new OleDbParameter("CMD_CATEGORY_ID", uds.Rows[i][2]));
                cmd.Parameters.Add(new OleDbParameter("PRODUCT_GRP_NAME", uds.Rows[i][3]));
                cmd.Parameters.Add(new OleDbParameter("SITE_ID", Common.AdvanceProperties.SiteId));
                cmd.Parameters.Add(new OleDbParameter("PRODUCT_GRP_ID", uds.Rows[i][0]));

                dac.Update(cmd);
            }
        }

        // ************************************************** 
        // *                  明細データ存在チェック                *
        // ************************************************** 
        public static System.Data.DataTable GetDtItem(int groupId)
        {
            string strSql = "SELECT PRODUCT_GRP_ID FROM  DT_ITEM " +
                            "WHERE SITE_ID = ? AND   PRODUCT_GRP_ID = ?";
            var dac = new Common.AdvanceDataAcccessUtil();

            var cmd = new OleDbCommand(strSql);
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", Common.AdvanceProperties.SiteId));
            cmd.Parameters.Add(new OleDbParameter("PRODUCT_GRP_ID", groupId));
            var ds = dac.Search(cmd);

            // An empty table means no DT_ITEM row uses this group.
            return ds.Tables[0];
        }
    }
}
