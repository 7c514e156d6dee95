/*
 * Loads and saves the free-edit page S0201: the site's layout pattern flags, the page's
 * DT_PAGE_FREE settings and the DT_PARTS rows placed on the page. Reads go through Search, which
 * creates its own AdvanceDataAcccessUtil and returns the first table. Saves take the caller's
 * access object so several saves can share one transaction. AddPageKey appends SITE_ID and, on
 * request, PAGE_ID as integer parameters, and each statement here puts those keys where they are
 * added (last for selects and updates, first for the insert) because OLE DB binds ? by position.
 * The two Get...TabDataTable methods build the empty tables whose column order the save methods
 * depend on.
 */
using System;
using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 自由編集ページ（S0201）の業務論理クラス
    /// </summary>
    /// <remarks>
    /// 開いているサイト・ページ（AdvanceProperties.SiteId、PageId）の DT_PAGE_FREE と DT_PARTS を読み書きする。
    /// </remarks>
    public class S0201Logic
    {
        /// <summary>
        /// Warningメッセージの呼出ID
        /// </summary>
        private const string MESSAGE_ID_W003 = "W003";

        /// <summary>
        /// サイトのレイアウトパターン（各エリアの表示区分）を取得する
        /// </summary>
        public static DataTable GetLayoutPatternData()
        {
            // Joins DT_LAYOUT to DT_LAYOUT_PATTERN on the pattern ID, so the flags come from
            // whichever pattern the site currently uses; only SITE_ID is bound.
            return Search(" SELECT P.HEADER_DISP_KBN, P.H_MENU_AREA_DISP_KBN, P.MAIN_IMAGE_DISP_KBN, P.L_MENU1_DISP_KBN, P.L_MENU2_DISP_KBN "
                        + " FROM DT_LAYOUT L, DT_LAYOUT_PATTERN P "
                        + " WHERE L.LAYOUT_PATTERN_ID = P.LAYOUT_PATTERN_ID AND L.SITE_ID = ? ", false);
        }

        /// <summary>
        /// ページに置いたパーツを表示順に取得する
        /// </summary>
        public static DataTable GetPartsData()
        {
            return Search(" SELECT PARTS_ID, PARTS_NAME, PART_DOC FROM DT_PARTS "
                        + " WHERE SITE_ID = ? AND PAGE_ID = ? ORDER BY MAIN_ARTICLE_DISP ", true);
        }

        /// <summary>
        /// ページの基本レイアウト設定を取得する
        /// </summary>
        public static DataTable GetFreePageData()
        {
            return Search(" SELECT BKCOLOR, BKGRND_IMG_PATH, DIS_NUM_PAGE, PAGE_TURNING_NEXT, PAGE_TURNING_LAST "
                        + " FROM DT_PAGE_FREE WHERE SITE_ID = ? AND PAGE_ID = ? ", true);
        }

        /// <summary>
        /// サイトのパーツIDの最大値を取得する（パーツが無ければ 0）
        /// </summary>
        public static int GetMaxPartsId()
        {
            DataTable dt = Search(" SELECT MAX(PARTS_ID) FROM DT_PARTS WHERE SITE_ID = ? ", false);
            // MAX over no rows still returns one row holding NULL, so Rows[0][0] exists, and
            // ConvInt then yields the fallback 0.
            return AdvanceUtil.ConvInt(dt.Rows[0][0], 0);
        }

        /// <summary>
        /// 設定タブ（DT_PAGE_FREE）の保存用テーブルの雛形
        /// </summary>
        public static DataTable GetSetUpTabDataTable()
        {
            // Column order here must match the SET order in SaveSetUpTabData, because that method
            // adds one parameter per column in table order.
            DataTable dt = new DataTable();
            dt.Columns.Add(S0201.COLUMN_BKCOLOR, typeof(string));
            dt.Columns.Add(S0201.COLUMN_BKGRND_IMG_PATH, typeof(string));
            dt.Columns.Add(S0201.COLUMN_DIS_NUM_PAGE, typeof(int));
            dt.Columns.Add(S0201.COLUMN_PAGE_TURNING_NEXT, typeof(string));
            dt.Columns.Add(S0201.COLUMN_PAGE_TURNING_LAST, typeof(string));
            return dt;
        }

        /// <summary>
        /// レイアウトタブ（DT_PARTS）の保存用テーブルの雛形
        /// </summary>
        public static DataTable GetLayoutTabDataTable()
        {
            // Column order must match the INSERT column list in SaveLayoutTabData that follows
            // SITE_ID and PAGE_ID.
            DataTable dt = new DataTable();
            dt.Columns.Add(S0201.COLUMN_PARTS_ID, typeof(int));
            dt.Columns.Add(S0201.COLUMN_PARTS_NAME, typeof(string));
            dt.Columns.Add(S0201.COLUMN_PARTS_STOCK_DISP, typeof(int));
            dt.Columns.Add(S0201.COLUMN_MAIN_ARTICLE_DISP, typeof(int));
            dt.Columns.Add(S0201.COLUMN_PART_DOC, typeof(string));
            return dt;
        }

        /// <summary>
        /// 設定タブの1行目でページの基本レイアウトを更新する（空文字は NULL）
        /// </summary>
        public static void SaveSetUpTabData(DataTable setUpTabDataTable, AdvanceDataAcccessUtil dac)
        {
            // Only row 0 is used, so an empty table throws here before any SQL runs.
            DataRow row = setUpTabDataTable.Rows[0];
            OleDbCommand cmd = new OleDbCommand(" UPDATE DT_PAGE_FREE SET BKCOLOR = ?, BKGRND_IMG_PATH = ?, DIS_NUM_PAGE = ?, "
                                              + " PAGE_TURNING_NEXT = ?, PAGE_TURNING_LAST = ? WHERE SITE_ID = ? AND PAGE_ID = ? ");
            foreach (DataColumn column in setUpTabDataTable.Columns)
            {
                // Empty strings and DBNull both become DBNull, so a cleared field is stored as
                // NULL; a DIS_NUM_PAGE of 0 converts to "0" and is kept.
                cmd.Parameters.Add(new OleDbParameter(column.ColumnName, EmptyToNull(row[column])));
            }
            // The keys go after the five values to match WHERE SITE_ID = ? AND PAGE_ID = ?.
            AddPageKey(cmd, true);
            dac.Update(cmd);
        }

        /// <summary>
        /// ページに置いたパーツを、レイアウトタブの行で置き換える
        /// </summary>
        /// <remarks>
        /// ページの DT_PARTS 行を消してから、行ごとにページIDを付けて追加する。
        /// ストックのパーツ（ページIDの無い行）には触れない。
        /// </remarks>
        public static void SaveLayoutTabData(DataTable layoutTabDataTable, AdvanceDataAcccessUtil dac)
        {
            // Every DT_PARTS row of this page is deleted first, so rows removed from the table
            // disappear; with an empty table the page ends up with no parts.
            OleDbCommand delete = new OleDbCommand(" DELETE FROM DT_PARTS WHERE SITE_ID = ? AND PAGE_ID = ? ");
            AddPageKey(delete, true);
            dac.Update(delete);

            foreach (DataRow row in layoutTabDataTable.Rows)
            {
                OleDbCommand insert = new OleDbCommand(" INSERT INTO DT_PARTS (SITE_ID, PAGE_ID, PARTS_ID, PARTS_NAME, PARTS_STOCK_DISP, MAIN_ARTICLE_DISP, PART_DOC) "
                                                     + " VALUES (?, ?, ?, ?, ?, ?, ?) ");
                // The page keys fill the first two placeholders and the row's five columns fill
                // the rest in table order; a new command is built for each row so parameters do
                // not pile up.
                AddPageKey(insert, true);
                foreach (DataColumn column in layoutTabDataTable.Columns)
                {
                    insert.Parameters.Add(new OleDbParameter(column.ColumnName, EmptyToNull(row[column])));
                }
                dac.Update(insert);
            }
        }

        /// <summary>
        /// 警告ダイアログボックスの表示処理
        /// </summary>
        /// <param name="replaceItem">置換する値の配列</param>
        public static void ShowWarningMessage(string[] replaceItem)
        {
            AdvanceMessageBox aml = new AdvanceMessageBox();
            aml.Show(MESSAGE_ID_W003, replaceItem);
        }

        /// <summary>
        /// サイトID（とページID）で検索し、1つ目のテーブルを返す
        /// </summary>
        private static DataTable Search(string sql, bool withPage)
        {
            OleDbCommand cmd = new OleDbCommand(sql);
            AddPageKey(cmd, withPage);
            return new AdvanceDataAcccessUtil().Search(cmd).Tables[0];
        }

        /// <summary>
        /// サイトID（とページID）のパラメータをこの順に加える
        /// </summary>
        private static void AddPageKey(OleDbCommand cmd, bool withPage)
        {
            cmd.Parameters.Add("SITE_ID", OleDbType.Integer).Value = AdvanceUtil.ConvInt(AdvanceProperties.SiteId);
            if (withPage)
            {
                cmd.Parameters.Add("PAGE_ID", OleDbType.Integer).Value = AdvanceUtil.ConvInt(AdvanceProperties.PageId);
            }
        }

        /// <summary>
        /// 空文字を DBNull にする
        /// </summary>
        private static object EmptyToNull(object value)
        {
            // Convert.ToString returns an empty string for null and DBNull, so both become DBNull
            // just as "" does; any other value, including 0, passes through unchanged.
            return string.IsNullOrEmpty(Convert.ToString(value)) ? DBNull.Value : value;
        }
    }
}
