/*
 * Builds OleDb commands for the product-sales page tables and runs them through
 * AdvanceDataAcccessUtil. The three Select methods each create their own AdvanceDataAcccessUtil
 * and return its DataSet. The insert, update and delete methods instead run on a dac the caller
 * passes in, so one caller can group several writes inside a transaction it began. Parameters bind
 * by position to the ? markers, so in every method the order of the Parameters.Add calls, not the
 * parameter names, decides which value fills which marker.
 */
using System;
using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 商品販売ページ（DT_PAGE_ITEM_SALE、DT_PARTS_ITEM）のデータアクセスクラスです。
    /// </summary>
    public class S0205DataAccess
    {
        /// <summary>
        /// レイアウトパターン情報を取得する
        /// </summary>
        public DataSet SelectLayoutPattern(int site_id)
        {
            // Joins the site's DT_LAYOUT row to its pattern by LAYOUT_PATTERN_ID. It selects the
            // display flags and the menu position that S0205LayoutPattern.SetData reads through
            // the S0206LayoutPattern column constants.
            string sql =
                " SELECT P.HEADER_DISP_KBN, P.H_MENU_AREA_DISP_KBN, P.MAIN_IMAGE_DISP_KBN, "
                + " P.L_MENU1_DISP_KBN, P.L_MENU2_DISP_KBN, P.MAIN_ARTICLE_DISP_KBN, "
                + " P.FTTA_DISP_KBN, P.H_MENU_POSI_KBN "
                + " FROM DT_LAYOUT L, DT_LAYOUT_PATTERN P "
                + " WHERE L.LAYOUT_PATTERN_ID = P.LAYOUT_PATTERN_ID "
                + " AND L.SITE_ID = ? ";
            OleDbCommand cmd = new OleDbCommand(sql);
            cmd.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;
            return new AdvanceDataAcccessUtil().Search(cmd);
        }

        /// <summary>
        /// ページに並べた商品を表示順に取得する（商品マスタに無い商品は除く）
        /// </summary>
        public DataSet SelectPartsItemInfo(int site_id, int page_id)
        {
            // The comma join with equality on both SITE_ID and CMD_BASIC_ID acts as an inner join.
            // Matching on the site as well keeps a product ID that exists only on another site
            // from joining in.
            string sql =
                " SELECT P.PARTS_ID, P.CMD_BASIC_ID, P.MAIN_ARTICLE_DISP, I.NAME_ARTICLES, "
                + " I.CMD_IMAGE_URI_MAIN, I.CMD_IMAGE_URI_NAIL, I.EXPLANATION "
                + " FROM DT_PARTS_ITEM P, DT_ITEM I "
                + " WHERE P.SITE_ID = I.SITE_ID "
                + " AND P.CMD_BASIC_ID = I.CMD_BASIC_ID "
                + " AND P.SITE_ID = ? "
                + " AND P.PAGE_ID = ? "
                + " ORDER BY MAIN_ARTICLE_DISP ASC ";
            OleDbCommand cmd = new OleDbCommand(sql);
            cmd.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;
            cmd.Parameters.Add("PAGE_ID", OleDbType.Integer).Value = page_id;
            return new AdvanceDataAcccessUtil().Search(cmd);
        }

        /// <summary>
        /// 商品販売ページの設定を取得する
        /// </summary>
        public DataSet SelectPageItemSaleInfo(int site_id, int page_id)
        {
            // Selects, for one site and page, exactly the nine columns that
            // S0205PageItemSale.SetData indexes. Adding a column there means adding it here too.
            string sql =
                " SELECT PAGE_BGCOLOR, PAGE_BACKGROUND_FILE, COM_NUM_PAGE, CMD_ITEM_FRM_THICK, "
                + " CMD_ITEM_FRM_CLR, BKCOLOR_BRAND_NAME, BKCOLOR_CMD_ITEM_FRM, "
                + " PAGE_TURNING_NEXT, PAGE_TURNING_LAST "
                + " FROM DT_PAGE_ITEM_SALE "
                + " WHERE SITE_ID = ? "
                + " AND PAGE_ID = ? ";
            OleDbCommand cmd = new OleDbCommand(sql);
            cmd.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;
            cmd.Parameters.Add("PAGE_ID", OleDbType.Integer).Value = page_id;
            return new AdvanceDataAcccessUtil().Search(cmd);
        }

        /// <summary>
        /// 商品を1件追加する
        /// </summary>
        /// <returns>1件追加できた場合true</returns>
        public bool InsertPartsItemInfo(AdvanceDataAcccessUtil dac, S0205PartsItem parts)
        {
            // The column list runs SITE_ID, PARTS_ID, PAGE_ID, which differs from the property
            // order of S0205PartsItem. The Add calls below therefore follow the column list, not
            // the class.
            string sql =
                " INSERT INTO DT_PARTS_ITEM "
                + " ( SITE_ID, PARTS_ID, PAGE_ID, CMD_BASIC_ID, MAIN_ARTICLE_DISP ) "
                + " VALUES ( ?, ?, ?, ?, ? ) ";
            OleDbCommand cmd = new OleDbCommand(sql);
            cmd.Parameters.Add("SITE_ID", OleDbType.Integer).Value = parts.SiteId;
            cmd.Parameters.Add("PARTS_ID", OleDbType.Integer).Value = parts.PartsId;
            cmd.Parameters.Add("PAGE_ID", OleDbType.Integer).Value = parts.PageId;
            // The product ID is the only string value in the row and is bound as a character type
            // from CmdBasicId.
            cmd.Parameters.Add("CMD_BASIC_ID", OleDbType.Char).Value = parts.CmdBasicId;
            cmd.Parameters.Add("MAIN_ARTICLE_DISP", OleDbType.Integer).Value = parts.MainArticleDisp;
            return dac.Update(cmd) == 1;
        }

        /// <summary>
        /// 商品販売ページの設定を更新する（空の色は NULL にする）
        /// </summary>
        /// <returns>1件更新できた場合true</returns>
        public bool UpdatePageItemSaleInfo(AdvanceDataAcccessUtil dac, int site_id, int page_id, S0205PageItemSale item)
        {
            // This only updates and never inserts. If no DT_PAGE_ITEM_SALE row exists for the site
            // and page, zero rows are affected and the method returns false.
            string sql =
                " UPDATE DT_PAGE_ITEM_SALE SET "
                + " PAGE_BGCOLOR = ?, PAGE_BACKGROUND_FILE = ?, COM_NUM_PAGE = ?, CMD_ITEM_FRM_THICK = ?, "
                + " CMD_ITEM_FRM_CLR = ?, BKCOLOR_BRAND_NAME = ?, BKCOLOR_CMD_ITEM_FRM = ?, "
                + " PAGE_TURNING_NEXT = ?, PAGE_TURNING_LAST = ? "
                + " WHERE SITE_ID = ? "
                + " AND PAGE_ID = ? ";
            OleDbCommand cmd = new OleDbCommand(sql);
            // The page color, background file and page-turn labels are passed without EmptyToNull,
            // so only the three item colors below have an empty string turned into DBNull.
            cmd.Parameters.Add("PAGE_BGCOLOR", OleDbType.Char).Value = item.PageBgColor;
            cmd.Parameters.Add("PAGE_BACKGROUND_FILE", OleDbType.VarChar).Value = item.PageBackgroundFile;
            cmd.Parameters.Add("COM_NUM_PAGE", OleDbType.Integer).Value = item.ComNumPage;
            cmd.Parameters.Add("CMD_ITEM_FRM_THICK", OleDbType.Integer).Value = item.CmdItemFrmThick;
            cmd.Parameters.Add("CMD_ITEM_FRM_CLR", OleDbType.Char).Value = EmptyToNull(item.CmdItemFrmClr);
            cmd.Parameters.Add("BKCOLOR_BRAND_NAME", OleDbType.Char).Value = EmptyToNull(item.BkcolorBrandName);
            cmd.Parameters.Add("BKCOLOR_CMD_ITEM_FRM", OleDbType.Char).Value = EmptyToNull(item.BkcolorCmdItemFrm);
            cmd.Parameters.Add("PAGE_TURNING_NEXT", OleDbType.VarChar).Value = item.PageTurningNext;
            cmd.Parameters.Add("PAGE_TURNING_LAST", OleDbType.VarChar).Value = item.PageTurningLast;
            // The WHERE values are added last because their two markers follow the nine SET
            // markers. Adding them first would bind the site ID into PAGE_BGCOLOR and shift every
            // later value by two.
            cmd.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;
            cmd.Parameters.Add("PAGE_ID", OleDbType.Integer).Value = page_id;
            return dac.Update(cmd) == 1;
        }

        /// <summary>
        /// ページの商品をすべて削除する
        /// </summary>
        public bool DeleteAllPartsItemInfo(AdvanceDataAcccessUtil dac, int site_id, int page_id)
        {
            OleDbCommand cmd = new OleDbCommand(" DELETE FROM DT_PARTS_ITEM WHERE SITE_ID = ? AND PAGE_ID = ? ");
            cmd.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;
            cmd.Parameters.Add("PAGE_ID", OleDbType.Integer).Value = page_id;
            // The affected count is ignored and true is returned, so deleting from a page that has
            // no items, affecting 0 rows, still counts as success.
            dac.Update(cmd);
            return true;
        }

        /// <summary>
        /// 空文字を DBNull にする
        /// </summary>
        private static object EmptyToNull(string value)
        {
            // A null string is not equal to string.Empty, so null is returned unchanged. Only the
            // exact empty string becomes DBNull.Value. The object cast gives both branches one
            // type.
            return value == string.Empty ? (object)DBNull.Value : value;
        }
    }
}
