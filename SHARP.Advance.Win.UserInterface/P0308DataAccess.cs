/*
 * Reads and writes DT_ITEM_CATEGORY for the site in AdvanceProperties.SiteId, and checks whether a
 * category is still referenced. SetSource and IsUsedCategory each create their own
 * AdvanceDataAcccessUtil. SettingSave runs on the dac the caller passes, so its updates join the
 * caller's transaction. All SQL uses positional ? parameters, added in text order.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Infragistics.Win.UltraWinDataSource;
using Microsoft.VisualBasic;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 商品カテゴリマスタ（DT_ITEM_CATEGORY）のデータアクセス
    /// </summary>
    internal class P0308DataAccess
    {
        /// <summary>
        /// 一覧（0 カテゴリID、1 表示名「カテゴリ (n)」、2 商品カテゴリ名）にサイトのカテゴリを読み込む
        /// </summary>
        public static void SetSource(UltraDataSource uds)
        {
            OleDbCommand cmd = new OleDbCommand("SELECT CMD_CATEGORY_ID, CMD_CATEGORY_NAME FROM DT_ITEM_CATEGORY WHERE SITE_ID = ? ORDER BY CMD_CATEGORY_ID");
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
            DataTable dt = new AdvanceDataAcccessUtil().Search(cmd).Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // 表示名の番号は行数の桁に右詰めして全角にする（P0309 のグループと同じ）
                string no = Strings.StrConv(dt.Rows[i][0].ToString().PadLeft(dt.Rows.Count.ToString().Length, ' '), VbStrConv.Wide, 0);
                // ID, display label and name go to grid columns 0, 1 and 2.
                uds.Rows.Add(new object[] { dt.Rows[i][0], "カテゴリ (" + no + ")", dt.Rows[i][1] });
            }
        }

        /// <summary>
        /// 全行の商品カテゴリ名を保存する（前後の空白は除く）
        /// </summary>
        public static void SettingSave(UltraDataSource uds, AdvanceDataAcccessUtil dac)
        {
            // Every row is written, changed or not, with one UPDATE each, and an emptied name is
            // stored as an empty string.
            for (int i = 0; i < uds.Rows.Count; i++)
            {
                OleDbCommand cmd = new OleDbCommand("UPDATE DT_ITEM_CATEGORY SET CMD_CATEGORY_NAME = ? WHERE SITE_ID = ? AND CMD_CATEGORY_ID = ?");
                cmd.Parameters.Add(new OleDbParameter("CMD_CATEGORY_NAME", Convert.ToString(uds.Rows[i][2]).Trim()));
                cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
                cmd.Parameters.Add(new OleDbParameter("CMD_CATEGORY_ID", uds.Rows[i][0]));
                dac.Update(cmd);
            }
        }

        /// <summary>
        /// 商品または関連商品グループに設定されているカテゴリか
        /// </summary>
        public static bool IsUsedCategory(int categoryId)
        {
            // UNION ALL joins items and groups, so a single row from either table means the
            // category is in use.
            OleDbCommand cmd = new OleDbCommand("SELECT CMD_CATEGORY_ID FROM DT_ITEM WHERE SITE_ID = ? AND CMD_CATEGORY_ID = ?"
                + " UNION ALL SELECT CMD_CATEGORY_ID FROM DT_ITEM_GROUP WHERE SITE_ID = ? AND CMD_CATEGORY_ID = ?");
            // SITE_ID and the category ID are added twice, because each ? is bound by position,
            // one pair per SELECT.
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
            cmd.Parameters.Add(new OleDbParameter("CMD_CATEGORY_ID", categoryId));
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
            cmd.Parameters.Add(new OleDbParameter("CMD_CATEGORY_ID", categoryId));
            return new AdvanceDataAcccessUtil().Search(cmd).Tables[0].Rows.Count > 0;
        }
    }
}
