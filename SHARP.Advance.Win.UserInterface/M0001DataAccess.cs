/*
 * Builds and runs the OleDb SQL behind the main screen for one site. It reads and edits the page
 * tree and each page kind's settings rows, the parts, inquiry parts and module stocks, the top
 * menu links and the layout. Every statement is limited to the site id from
 * AdvanceProperties.SiteId, and OleDb binds each ? by position, so parameters must be added in the
 * order their placeholders appear. Most methods run on an AdvanceDataAcccessUtil passed in by the
 * caller, which lets a caller chain them (read a max id, insert a page, add its kind rows and
 * default part). The layout, folder and stock readers create their own instead. New ids come from
 * a MAX read plus one or plus an offset, so that read has to come before the insert that uses it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// M0001（メイン画面）のデータアクセスクラスです。
    /// サイトマップ（DT_PAGE と種類ごとのページ表）、パーツ／問合せパーツ／モジュールのストック、
    /// レイアウトを扱います。ストックのパーツは PAGE_ID が NULL、PARTS_STOCK_DISP = 並び順（1～）、MAIN_ARTICLE_DISP = 0 の行です。
    /// </summary>
    public class M0001DataAccess
    {
        /// <summary>ページに付く表（ページ削除時に一緒に削除する）</summary>
        private static readonly string[] PAGE_TABLES = { "DT_PAGE_FREE", "DT_PAGE_INQUIRY", "DT_PAGE_OUTSIDE_LINK",
            "DT_PAGE_ITEM_SALE", "DT_PAGE_ITEM_SALE_VIEW", "DT_PAGE_ITEM_INQUIRY", "DT_PAGE_ITEM_INQUIRY_VIEW",
            "DT_PARTS", "DT_PARTS_INQUIRY", "DT_PARTS_ITEM", "DT_PARTS_ITEM_INQUIRY", "DT_PAGE" };

        /// <summary>モジュールに付く表（モジュール削除時に一緒に削除する）</summary>
        private static readonly string[] MODULE_TABLES = { "DT_MODULE_FREE", "DT_MODULE_PROFILE", "DT_MODULE_SLIDESHOW",
            "DT_MODULE_ITEM_LIST", "DT_MODULE_CATEGORY_LINK", "DT_MODULE_PAGE_LINK", "DT_MODULE_PICKUP_ITEM", "DT_MODULE" };

        /// <summary>トップメニューのページリンク列</summary>
        private static readonly string[] PAGE_LINK_COLUMNS = { "PAGE_LINK_AHEAD1", "PAGE_LINK_AHEAD2", "PAGE_LINK_AHEAD3",
            "PAGE_LINK_AHEAD4", "PAGE_LINK_AHEAD5" };

        /// <summary>ページ追加時の既定のパーツ（記事ページの会社概要）</summary>
        private const string COMPANY_PARTS_NAME = "会社概要";
        /// <summary>
        /// PART_DOC text that InsertDtPartsCompanyDefault stores, together with COMPANY_PARTS_NAME,
        /// as the default part of a newly added page.
        /// </summary>
        private const string COMPANY_PARTS_DOC = "<p><img src=\"img/zzzsmp_company_image.png\"></p><p>会社名<br>所在地<br>電話番号</p><p><img src=\"img/zzzsmp_map.png\"></p>";

        #region 共通
        /// <summary>
        /// SQL文（最初の ? がサイトID）と残りの ? の値からコマンドを作成する
        /// </summary>
        private static OleDbCommand Command(string sql, params object[] values)
        {
            // The parameter names given below are only labels; OleDb matches them to the ? marks
            // by position, so SITE_ID must be the first ? in every SQL passed here.
            OleDbCommand cmd = new OleDbCommand(sql);
            // SITE_ID goes in first, so it fills the first ? in the SQL.
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceUtil.ConvInt(AdvanceProperties.SiteId)));
            foreach (object value in values)
            {
                // Because SITE_ID is already at index 0, the caller's values are labelled P1, P2
                // and so on, in the order passed. For example, InsertDtPage's nine values fill the
                // second through tenth ? marks.
                cmd.Parameters.Add(new OleDbParameter("P" + cmd.Parameters.Count, value));
            }
            return cmd;
        }

        /// <summary>
        /// ページに付く行を別のページにコピーする（INSERT INTO 表 SELECT SITE_ID, 列 FROM 表 WHERE コピー元）。
        /// 列の ? には values を順に当てる。
        /// </summary>
        private static void CopyPageRows(string table, string columns, int srcPageId, AdvanceDataAcccessUtil dac, params int[] values)
        {
            // The copied row takes SITE_ID from the source row, and each ? in columns stands for a
            // new value, for example the destination PAGE_ID.
            OleDbCommand cmd = new OleDbCommand("INSERT INTO " + table + " SELECT SITE_ID, " + columns
                + " FROM " + table + " WHERE SITE_ID = ? AND PAGE_ID = ?");
            // The ? marks inside columns come before the WHERE ? marks in the SQL, so values must
            // be added first, in the order those ? marks appear in columns.
            foreach (int value in values)
            {
                cmd.Parameters.Add(new OleDbParameter("P" + cmd.Parameters.Count, value));
            }
            // SITE_ID and the source page id fill the two WHERE ? marks last. If the source page
            // has no row in the table, nothing is inserted.
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceUtil.ConvInt(AdvanceProperties.SiteId)));
            cmd.Parameters.Add(new OleDbParameter("PAGE_ID", srcPageId));
            dac.Update(cmd);
        }
        #endregion

        #region レイアウト・サイト
        /// <summary>
        /// サイトのレイアウトパターンIDを取得する
        /// </summary>
        public static DataSet GetDtLayout()
        {
            // Uses its own AdvanceDataAcccessUtil rather than a caller's, so it runs apart from
            // any statements the caller has made through a dac.
            return new AdvanceDataAcccessUtil().Search(Command("SELECT LAYOUT_PATTERN_ID FROM DT_LAYOUT WHERE SITE_ID = ?"));
        }

        /// <summary>
        /// サイトのフォルダ名を取得する（行がなければ空文字）
        /// </summary>
        public static string GetSiteFolderName()
        {
            // GetScalar reads only the first column of the first row, and ConvString turns the
            // result into the string that is returned.
            return AdvanceUtil.ConvString(new AdvanceDataAcccessUtil().GetScalar(Command("SELECT FOLDER_NAME FROM DT_SERVER WHERE SITE_ID = ?")));
        }

        /// <summary>
        /// トップメニューのページリンクから指定したページを外し、トップメニューの行を返す
        /// </summary>
        public static DataTable UpdateDtLayoutWmenu(int pageId, AdvanceDataAcccessUtil dac)
        {
            // Runs one UPDATE for each of the five link columns. Any column holding pageId is set
            // to NULL, and the other columns keep their values.
            foreach (string column in PAGE_LINK_COLUMNS)
            {
                dac.Update(Command("UPDATE DT_LAYOUT_WMENU SET " + column + " = NULL WHERE SITE_ID = ? AND " + column + " = ?", pageId));
            }
            // Returns every DT_LAYOUT_WMENU row of the site after the links have been cleared, not
            // only the rows that changed.
            return dac.Search(Command("SELECT * FROM DT_LAYOUT_WMENU WHERE SITE_ID = ?")).Tables[0];
        }

        /// <summary>
        /// トップメニューのページリンク（5つ）を更新する
        /// </summary>
        public static void UpdateDtLayoutWmenuPageLink(object[] pageLink, AdvanceDataAcccessUtil dac)
        {
            // The five link ? marks come before SITE_ID, so pageLink must hold exactly five
            // values, in AHEAD1 to AHEAD5 order. Any other count shifts SITE_ID to the wrong ?
            // mark.
            OleDbCommand cmd = new OleDbCommand("UPDATE DT_LAYOUT_WMENU SET PAGE_LINK_AHEAD1 = ?, PAGE_LINK_AHEAD2 = ?, "
                + "PAGE_LINK_AHEAD3 = ?, PAGE_LINK_AHEAD4 = ?, PAGE_LINK_AHEAD5 = ? WHERE SITE_ID = ?");
            foreach (object link in pageLink)
            {
                cmd.Parameters.Add(new OleDbParameter("PAGE_LINK", link));
            }
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceUtil.ConvInt(AdvanceProperties.SiteId)));
            dac.Update(cmd);
        }

        /// <summary>
        /// サイトの作成ジョブを全て実行対象にする
        /// </summary>
        public static void UpdateDtUnitingJobSchedule(AdvanceDataAcccessUtil dac)
        {
            // No job filter is applied, so every DT_UNITING_JOB_SCHEDULE row of the site gets
            // EXEC_FLG = true.
            OleDbCommand cmd = new OleDbCommand("UPDATE DT_UNITING_JOB_SCHEDULE SET EXEC_FLG = ? WHERE SITE_ID = ?");
            cmd.Parameters.Add(new OleDbParameter("EXEC_FLG", true));
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceUtil.ConvInt(AdvanceProperties.SiteId)));
            dac.Update(cmd);
        }
        #endregion

        #region ページ
        /// <summary>
        /// サイトのページを全件（ツリーアドレス順）取得する
        /// </summary>
        public static DataSet GetDtPage(AdvanceDataAcccessUtil dac)
        {
            // Ordered by TREE_ADDR, which is the row order UpdateDtPageTreeAddress relies on when
            // it renumbers addresses.
            return dac.Search(Command("SELECT PAGE_ID, PAGE_NAME, PAGE_KIND, TREE_ADDR, OPENING_FLG FROM DT_PAGE WHERE SITE_ID = ? ORDER BY TREE_ADDR"));
        }

        /// <summary>
        /// ページをページIDで取得する
        /// </summary>
        public static DataSet GetDtPage(AdvanceDataAcccessUtil dac, string pageId)
        {
            // pageId comes in as a string and is turned into an int by ConvInt before it is bound
            // to the second ?.
            return dac.Search(Command("SELECT PAGE_ID, PAGE_NAME, PAGE_KIND, TREE_ADDR, OPENING_FLG FROM DT_PAGE WHERE SITE_ID = ? AND PAGE_ID = ?",
                AdvanceUtil.ConvInt(pageId)));
        }

        /// <summary>
        /// ページIDの最大値を取得する
        /// </summary>
        public static DataSet GetDtPageMaxId(AdvanceDataAcccessUtil dac)
        {
            // Returns a one-row, one-column DataSet. Callers read Tables[0].Rows[0][0], which is
            // DBNull when the site has no pages.
            return dac.Search(Command("SELECT MAX(PAGE_ID) FROM DT_PAGE WHERE SITE_ID = ?"));
        }

        /// <summary>
        /// デバッグ出力用にページを取得する
        /// </summary>
        public static DataSet GetDtPageDebug(AdvanceDataAcccessUtil dac)
        {
            // Unlike GetDtPage, this also returns SITE_ID, SITE_INFO_INHERIT_FLG, TITLE and
            // ATTESTATION_FLG.
            return dac.Search(Command("SELECT SITE_ID, PAGE_ID, PAGE_NAME, PAGE_KIND, TREE_ADDR, OPENING_FLG, SITE_INFO_INHERIT_FLG, TITLE, ATTESTATION_FLG "
                + "FROM DT_PAGE WHERE SITE_ID = ? ORDER BY TREE_ADDR"));
        }

        /// <summary>
        /// ページを追加する（公開、サイト情報を継承）
        /// </summary>
        public static void InsertDtPage(int pageId, string pageName, int pageKind, string treeAddr, AdvanceDataAcccessUtil dac)
        {
            // After SITE_ID, the nine values fill PAGE_ID through SITE_HEADER_ADDITION_INHERIT_FLG
            // in column order. The page starts open, with ATTESTATION_FLG false, both inherit
            // flags true, and TITLE equal to the page name.
            dac.Update(Command("INSERT INTO DT_PAGE (SITE_ID, PAGE_ID, PAGE_NAME, PAGE_KIND, TREE_ADDR, OPENING_FLG, ATTESTATION_FLG, "
                + "SITE_INFO_INHERIT_FLG, TITLE, SITE_HEADER_ADDITION_INHERIT_FLG) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                pageId, pageName, pageKind, treeAddr, true, false, true, pageName, true));
        }

        /// <summary>
        /// 自由編集ページの設定を追加する
        /// </summary>
        public static void InsertDtPageFree(int pageId, AdvanceDataAcccessUtil dac)
        {
            // New free pages start with a white background, 10 for DIS_NUM_PAGE, and fixed next
            // and previous labels.
            dac.Update(Command("INSERT INTO DT_PAGE_FREE (SITE_ID, PAGE_ID, BKCOLOR, DIS_NUM_PAGE, PAGE_TURNING_NEXT, PAGE_TURNING_LAST) "
                + "VALUES (?, ?, ?, ?, ?, ?)", pageId, "#FFFFFF", 10, "次へ", "前へ"));
        }

        /// <summary>
        /// 記事ページの既定のパーツ（会社概要）を追加する
        /// </summary>
        public static void InsertDtPartsCompanyDefault(int pageId, AdvanceDataAcccessUtil dac)
        {
            // Takes the site's largest PARTS_ID plus one. An empty table converts to 0, so the
            // first part gets id 1; a maximum of 12 gives 13. The MAX read must run through the
            // same dac before the insert.
            int partsId = AdvanceUtil.ConvInt(GetDtPartsMaxId(dac).Tables[0].Rows[0][0], 0) + 1;
            // Unlike a stock row, this part gets the page's id, PARTS_STOCK_DISP 0 and
            // MAIN_ARTICLE_DISP 1.
            dac.Update(Command("INSERT INTO DT_PARTS (SITE_ID, PARTS_ID, PAGE_ID, PARTS_NAME, PARTS_STOCK_DISP, MAIN_ARTICLE_DISP, PART_DOC) "
                + "VALUES (?, ?, ?, ?, ?, ?, ?)", partsId, pageId, COMPANY_PARTS_NAME, 0, 1, COMPANY_PARTS_DOC));
        }

        /// <summary>
        /// 申し込みページの設定を追加する
        /// </summary>
        public static void InsertDtPageInquiry(int pageId, AdvanceDataAcccessUtil dac)
        {
            // Only BKCOLOR is set, to white. Other columns get no value from this insert.
            dac.Update(Command("INSERT INTO DT_PAGE_INQUIRY (SITE_ID, PAGE_ID, BKCOLOR) VALUES (?, ?, ?)", pageId, "#FFFFFF"));
        }

        /// <summary>
        /// 外部リンクページの設定を追加する
        /// </summary>
        public static void InsertDtPageOutsideLink(int pageId, AdvanceDataAcccessUtil dac)
        {
            // The link target starts as an empty string, and WINDOW_OPR starts as false.
            dac.Update(Command("INSERT INTO DT_PAGE_OUTSIDE_LINK (SITE_ID, PAGE_ID, LINK_AHEAD, WINDOW_OPR) VALUES (?, ?, ?, ?)", pageId, "", false));
        }

        /// <summary>
        /// 商品販売ページの設定を追加する
        /// </summary>
        public static void InsertDtPageItemSale(int pageId, AdvanceDataAcccessUtil dac)
        {
            // Sale pages and inquiry item pages share one insert, because their tables are filled
            // with the same columns and defaults.
            InsertDtPageItem("DT_PAGE_ITEM_SALE", pageId, dac);
        }

        /// <summary>
        /// 商品問合せページの設定を追加する
        /// </summary>
        public static void InsertDtPageItemInquiry(int pageId, AdvanceDataAcccessUtil dac)
        {
            // Same defaults as the sale page, written into DT_PAGE_ITEM_INQUIRY.
            InsertDtPageItem("DT_PAGE_ITEM_INQUIRY", pageId, dac);
        }

        /// <summary>
        /// Shared by the two item page kinds. The table name is joined into the SQL, while the
        /// values are bound as parameters.
        /// </summary>
        private static void InsertDtPageItem(string table, int pageId, AdvanceDataAcccessUtil dac)
        {
            // The defaults fill nine ? marks after SITE_ID: a white page, 10 items per page, a
            // 1-wide black item frame, white brand and frame backgrounds, and the next and
            // previous labels.
            dac.Update(Command("INSERT INTO " + table + " (SITE_ID, PAGE_ID, PAGE_BGCOLOR, COM_NUM_PAGE, CMD_ITEM_FRM_THICK, CMD_ITEM_FRM_CLR, "
                + "BKCOLOR_BRAND_NAME, BKCOLOR_CMD_ITEM_FRM, PAGE_TURNING_NEXT, PAGE_TURNING_LAST) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                pageId, "#FFFFFF", 10, 1, "#000000", "#FFFFFF", "#FFFFFF", "次へ", "前へ"));
        }

        /// <summary>
        /// 商品販売ページの任意項目表示を追加する（全て非表示）
        /// </summary>
        public static void InsertDtPageItemSaleView(int pageId, AdvanceDataAcccessUtil dac)
        {
            // Inserts the sale page's view row with every optional item switched off.
            InsertDtPageItemView("DT_PAGE_ITEM_SALE_VIEW", pageId, dac);
        }

        /// <summary>
        /// 商品問合せページの任意項目表示を追加する（全て非表示）
        /// </summary>
        public static void InsertDtPageItemInquiryView(int pageId, AdvanceDataAcccessUtil dac)
        {
            // Inserts the inquiry item page's view row with every optional item switched off.
            InsertDtPageItemView("DT_PAGE_ITEM_INQUIRY_VIEW", pageId, dac);
        }

        /// <summary>
        /// Shared by the two view tables. It fills them by column position, with no column list.
        /// </summary>
        private static void InsertDtPageItemView(string table, int pageId, AdvanceDataAcccessUtil dac)
        {
            // There is no column list, so the ten ? marks must match the table's columns in order:
            // SITE_ID, PAGE_ID, then eight false flags.
            dac.Update(Command("INSERT INTO " + table + " VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                pageId, false, false, false, false, false, false, false, false));
        }

        /// <summary>
        /// ページをコピーする（名前とツリーアドレスは新しい値）
        /// </summary>
        public static void CopyDtPage(int srcPageId, int dstPageId, string pageName, string treeAddr, AdvanceDataAcccessUtil dac)
        {
            // Only PAGE_ID, PAGE_NAME and TREE_ADDR get new values. Every other column, including
            // the kind, flags, title and keywords, is copied from the source row.
            OleDbCommand cmd = new OleDbCommand("INSERT INTO DT_PAGE SELECT SITE_ID, ?, ?, PAGE_KIND, ?, OPENING_FLG, ATTESTATION_FLG, "
                + "SITE_INFO_INHERIT_FLG, TITLE, OUTLINE_PAGE, KEYWORD1, KEYWORD2, KEYWORD3, KEYWORD4, KEYWORD5, KEYWORD6, KEYWORD7, "
                + "KEYWORD8, KEYWORD9, KEYWORD10, URL1, HEADER_ADDITION, SITE_HEADER_ADDITION_INHERIT_FLG FROM DT_PAGE WHERE SITE_ID = ? AND PAGE_ID = ?");
            // The parameters are added in ? order: the three new values, then SITE_ID and the
            // source id for the WHERE. Two parameters share the label PAGE_ID, which is harmless
            // because binding is by position.
            cmd.Parameters.Add(new OleDbParameter("PAGE_ID", dstPageId));
            cmd.Parameters.Add(new OleDbParameter("PAGE_NAME", pageName));
            cmd.Parameters.Add(new OleDbParameter("TREE_ADDR", treeAddr));
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceUtil.ConvInt(AdvanceProperties.SiteId)));
            cmd.Parameters.Add(new OleDbParameter("PAGE_ID", srcPageId));
            dac.Update(cmd);
        }

        // CopyPage：種類ごとのページの行をコピー元のページからコピーする
        public static void CopyDtPageFree(int srcPageId, int dstPageId, AdvanceDataAcccessUtil dac)
        {
            // The single ? in columns takes dstPageId as the new PAGE_ID. The remaining columns
            // are copied from the source page's DT_PAGE_FREE row.
            CopyPageRows("DT_PAGE_FREE", "?, BKCOLOR, BKGRND_IMG_PATH, DIS_NUM_PAGE, PAGE_TURNING_NEXT, PAGE_TURNING_LAST", srcPageId, dac, dstPageId);
        }

        public static void CopyDtPageInquiry(int srcPageId, int dstPageId, AdvanceDataAcccessUtil dac)
        {
            // Copies the source page's inquiry settings, including its mail fields, under
            // dstPageId.
            CopyPageRows("DT_PAGE_INQUIRY", "?, BKCOLOR, BKGRND_IMG_PATH, RECIEVE_MAIL, MAIL_SUBJECT, MAIL_HEADER, MAIL_FOOTER", srcPageId, dac, dstPageId);
        }

        public static void CopyDtPageOutsideLink(int srcPageId, int dstPageId, AdvanceDataAcccessUtil dac)
        {
            // Copies the link target and WINDOW_OPR onto the new page.
            CopyPageRows("DT_PAGE_OUTSIDE_LINK", "?, LINK_AHEAD, WINDOW_OPR", srcPageId, dac, dstPageId);
        }

        public static void CopyDtPageItemSale(int srcPageId, int dstPageId, AdvanceDataAcccessUtil dac)
        {
            // Copies the sale page's display settings under dstPageId. The column list must line
            // up with the table's column order, because INSERT INTO table SELECT has no target
            // column list.
            CopyPageRows("DT_PAGE_ITEM_SALE", "?, PAGE_BGCOLOR, PAGE_BACKGROUND_FILE, COM_NUM_PAGE, CMD_ITEM_FRM_THICK, CMD_ITEM_FRM_CLR, "
                + "BKCOLOR_BRAND_NAME, BKCOLOR_CMD_ITEM_FRM, PAGE_TURNING_NEXT, PAGE_TURNING_LAST", srcPageId, dac, dstPageId);
        }

        public static void CopyDtPageItemInquiry(int srcPageId, int dstPageId, AdvanceDataAcccessUtil dac)
        {
            // Copies the same display columns as the sale page, plus the mail fields and COMMENT1.
            CopyPageRows("DT_PAGE_ITEM_INQUIRY", "?, PAGE_BGCOLOR, PAGE_BACKGROUND_FILE, COM_NUM_PAGE, CMD_ITEM_FRM_THICK, CMD_ITEM_FRM_CLR, "
                + "BKCOLOR_BRAND_NAME, BKCOLOR_CMD_ITEM_FRM, PAGE_TURNING_NEXT, PAGE_TURNING_LAST, RECIEVE_MAIL, MAIL_SUBJECT, MAIL_HEADER, "
                + "MAIL_FOOTER, COMMENT1", srcPageId, dac, dstPageId);
        }

        public static void CopyDtPageItemSaleView(int srcPageId, int dstPageId, AdvanceDataAcccessUtil dac)
        {
            // Copies all eight ARBITRARY_ITEM flags under dstPageId.
            CopyPageRows("DT_PAGE_ITEM_SALE_VIEW", "?, ARBITRARY_ITEM1, ARBITRARY_ITEM2, ARBITRARY_ITEM3, ARBITRARY_ITEM4, ARBITRARY_ITEM5, "
                + "ARBITRARY_ITEM6, ARBITRARY_ITEM7, ARBITRARY_ITEM8", srcPageId, dac, dstPageId);
        }

        public static void CopyDtPageItemInquiryView(int srcPageId, int dstPageId, AdvanceDataAcccessUtil dac)
        {
            // Copies all eight ARBITRARY_ITEM flags for the inquiry item page under dstPageId.
            CopyPageRows("DT_PAGE_ITEM_INQUIRY_VIEW", "?, ARBITRARY_ITEM1, ARBITRARY_ITEM2, ARBITRARY_ITEM3, ARBITRARY_ITEM4, ARBITRARY_ITEM5, "
                + "ARBITRARY_ITEM6, ARBITRARY_ITEM7, ARBITRARY_ITEM8", srcPageId, dac, dstPageId);
        }

        public static void CopyDtPartsItem(int srcPageId, int dstPageId, AdvanceDataAcccessUtil dac)
        {
            // 商品パーツの PARTS_ID はページ内の番号なので、そのままコピーする
            CopyPageRows("DT_PARTS_ITEM", "PARTS_ID, ?, CMD_BASIC_ID, MAIN_ARTICLE_DISP", srcPageId, dac, dstPageId);
        }

        public static void CopyDtPartsItemInquiry(int srcPageId, int dstPageId, AdvanceDataAcccessUtil dac)
        {
            // Keeps each source PARTS_ID, as CopyDtPartsItem does. The only ? holds dstPageId.
            CopyPageRows("DT_PARTS_ITEM_INQUIRY", "PARTS_ID, ?, CMD_BASIC_ID, MAIN_ARTICLE_DISP", srcPageId, dac, dstPageId);
        }

        /// <summary>
        /// ページのパーツをコピーする（パーツIDはサイト内で一意なので、最大値を足した新しいIDにする）
        /// </summary>
        public static void CopyDtParts(int srcPageId, int dstPageId, AdvanceDataAcccessUtil dac)
        {
            // The offset is the site's current largest PARTS_ID, or 0 when there are none. It is
            // read before the copy so that every copied row gets the same offset.
            int offset = AdvanceUtil.ConvInt(GetDtPartsMaxId(dac).Tables[0].Rows[0][0], 0);
            // values fill the ? marks in order: offset for PARTS_ID + ?, then dstPageId. For
            // example, a maximum of 40 and source parts 3 and 7 give new parts 43 and 47.
            CopyPageRows("DT_PARTS", "PARTS_ID + ?, ?, PARTS_NAME, PARTS_STOCK_DISP, MAIN_ARTICLE_DISP, PART_DOC", srcPageId, dac, offset, dstPageId);
        }

        /// <summary>
        /// ページの問合せパーツをコピーする（パーツIDは最大値を足した新しいID）
        /// </summary>
        public static void CopyDtPartsInquiry(int srcPageId, int dstPageId, AdvanceDataAcccessUtil dac)
        {
            // Uses the maximum from DT_PARTS_INQUIRY, not DT_PARTS, because inquiry parts are
            // numbered in their own table.
            int offset = AdvanceUtil.ConvInt(GetDtPartsInquiryMaxId(dac).Tables[0].Rows[0][0], 0);
            // The same offset then dstPageId order as CopyDtParts: for example, a maximum of 15
            // and a source inquiry part 2 give new id 17.
            CopyPageRows("DT_PARTS_INQUIRY", "PARTS_ID + ?, ?, PARTS_STOCK_DISP, MAIN_ARTICLE_DISP, ITEM_NAME, ICON_PATH, INPUT_TYPE, NUM_CHAR, NUMBER_LINES, "
                + "CHOICES, INDISPENSABLE_FLG, OPENING_FLG", srcPageId, dac, offset, dstPageId);
        }

        /// <summary>
        /// ページとページに付く行を削除する
        /// </summary>
        public static void DeleteDtPage(int pageId, AdvanceDataAcccessUtil dac)
        {
            // DT_PAGE is last in PAGE_TABLES, so the page's own row is removed after the rows of
            // every other listed table. Tables with no row for the page are left unchanged.
            foreach (string table in PAGE_TABLES)
            {
                dac.Update(Command("DELETE FROM " + table + " WHERE SITE_ID = ? AND PAGE_ID = ?", pageId));
            }
        }

        /// <summary>
        /// ページの公開フラグを更新する
        /// </summary>
        public static void UpdateDtPageOpenFlag(int pageId, bool openingFlg, AdvanceDataAcccessUtil dac)
        {
            // Sets only the open flag of one page.
            OleDbCommand cmd = new OleDbCommand("UPDATE DT_PAGE SET OPENING_FLG = ? WHERE SITE_ID = ? AND PAGE_ID = ?");
            // Parameters are added in ? order: the flag, then SITE_ID, then pageId.
            cmd.Parameters.Add(new OleDbParameter("OPENING_FLG", openingFlg));
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceUtil.ConvInt(AdvanceProperties.SiteId)));
            cmd.Parameters.Add(new OleDbParameter("PAGE_ID", pageId));
            dac.Update(cmd);
        }

        /// <summary>
        /// ツリーアドレスを詰め直す（行はツリーアドレス順、先頭の行はトップページ）
        /// </summary>
        public static void UpdateDtPageTreeAddress(DataTable dtPage, AdvanceDataAcccessUtil dac)
        {
            // The three counters make up a nine-digit address, three digits each for category,
            // first-level page and second-level page. A lower counter restarts from 0 whenever a
            // higher one moves up.
            int category = 0, firstPage = 0, secondPage = 0;
            // Row 0 is the top page, so it is skipped and keeps its address.
            for (int i = 1; i < dtPage.Rows.Count; i++)
            {
                string addr = Convert.ToString(dtPage.Rows[i]["TREE_ADDR"]);
                // Detects a category row by its address from the fourth character on. The address
                // must have at least three characters, or Substring throws.
                if (addr.Substring(3) == M0001.END_WORD_CATEGORY)
                {
                    category++;
                    firstPage = 0;
                    secondPage = 0;
                }
                else if (addr.Substring(6) == M0001.END_WORD_FIRST_LEVEL_PAGE)
                {
                    firstPage++;
                    secondPage = 0;
                }
                else
                {
                    secondPage++;
                }
                OleDbCommand cmd = new OleDbCommand("UPDATE DT_PAGE SET TREE_ADDR = ? WHERE SITE_ID = ? AND PAGE_ID = ?");
                // Example after the top page, with rows category, first-level, second, second,
                // category: the addresses become 001000000, 001001000, 001001001, 001001002,
                // 002000000.
                cmd.Parameters.Add(new OleDbParameter("TREE_ADDR", category.ToString("000") + firstPage.ToString("000") + secondPage.ToString("000")));
                cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceUtil.ConvInt(AdvanceProperties.SiteId)));
                cmd.Parameters.Add(new OleDbParameter("PAGE_ID", dtPage.Rows[i]["PAGE_ID"]));
                // Every row after the top page gets an UPDATE, even when its address is already
                // correct.
                dac.Update(cmd);
            }
        }
        #endregion

        #region パーツストック
        /// <summary>
        /// パーツストックのパーツを取得する
        /// </summary>
        public static DataSet GetDtParts()
        {
            // Stock parts are the rows with no PAGE_ID. They are sorted by PARTS_STOCK_DISP, their
            // place in the stock.
            return new AdvanceDataAcccessUtil().Search(Command("SELECT PARTS_ID, PARTS_NAME, PARTS_STOCK_DISP, MAIN_ARTICLE_DISP, PART_DOC "
                + "FROM DT_PARTS WHERE SITE_ID = ? AND PAGE_ID IS NULL ORDER BY PARTS_STOCK_DISP"));
        }

        /// <summary>
        /// パーツIDの最大値を取得する
        /// </summary>
        public static DataSet GetDtPartsMaxId(AdvanceDataAcccessUtil dac)
        {
            // PARTS_ID numbering covers the whole site, stock and page parts alike, so this
            // maximum is used both for new ids and as the copy offset.
            return dac.Search(Command("SELECT MAX(PARTS_ID) FROM DT_PARTS WHERE SITE_ID = ?"));
        }

        /// <summary>
        /// デバッグ出力用にパーツを取得する
        /// </summary>
        public static DataSet GetDtPartsDebug(AdvanceDataAcccessUtil dac)
        {
            // Includes page parts as well as stock parts. Stock rows have a NULL PAGE_ID.
            return dac.Search(Command("SELECT SITE_ID, PARTS_ID, PAGE_ID, PARTS_NAME, PARTS_STOCK_DISP, MAIN_ARTICLE_DISP FROM DT_PARTS "
                + "WHERE SITE_ID = ? ORDER BY PAGE_ID, PARTS_ID"));
        }

        /// <summary>
        /// パーツストックのパーツを削除する
        /// </summary>
        public static void DeleteDtParts(int partsId, AdvanceDataAcccessUtil dac)
        {
            // The PAGE_ID IS NULL condition limits the delete to stock rows, so a part placed on a
            // page is not removed by its id.
            dac.Update(Command("DELETE FROM DT_PARTS WHERE SITE_ID = ? AND PAGE_ID IS NULL AND PARTS_ID = ?", partsId));
        }

        /// <summary>
        /// パーツストックを保存する（ストックの行を入れ替える。ページから移したパーツはページの行を消す）
        /// </summary>
        public static void SaveDtParts(DataTable parts, AdvanceDataAcccessUtil dac)
        {
            // Empties the stock first, so parts left out of the table are removed from the stock.
            // An empty table leaves the stock empty.
            dac.Update(Command("DELETE FROM DT_PARTS WHERE SITE_ID = ? AND PAGE_ID IS NULL"));
            foreach (DataRow row in parts.Rows)
            {
                // Removes any remaining row with this id, such as the page row of a part moved
                // into the stock. It also stops the insert below from duplicating the id. If the
                // same PARTS_ID appears twice in the table, the later row wins.
                dac.Update(Command("DELETE FROM DT_PARTS WHERE SITE_ID = ? AND PARTS_ID = ?", row["PARTS_ID"]));
                // Each row is written back as a stock part with PAGE_ID NULL. The display order
                // and the other columns are taken as given from the table.
                dac.Update(Command("INSERT INTO DT_PARTS (SITE_ID, PARTS_ID, PAGE_ID, PARTS_NAME, PARTS_STOCK_DISP, MAIN_ARTICLE_DISP, PART_DOC) "
                    + "VALUES (?, ?, NULL, ?, ?, ?, ?)", row["PARTS_ID"], row["PARTS_NAME"], row["PARTS_STOCK_DISP"], row["MAIN_ARTICLE_DISP"], row["PART_DOC"]));
            }
        }
        #endregion

        #region 問合せパーツストック
        /// <summary>
        /// 問合せパーツストックのパーツを取得する
        /// </summary>
        public static DataSet GetDtPartsInquiry()
        {
            // Returns every column, because SaveDtPartsInquiry writes the whole row back.
            return new AdvanceDataAcccessUtil().Search(Command("SELECT * FROM DT_PARTS_INQUIRY WHERE SITE_ID = ? AND PAGE_ID IS NULL ORDER BY PARTS_STOCK_DISP"));
        }

        /// <summary>
        /// 問合せパーツIDの最大値を取得する
        /// </summary>
        public static DataSet GetDtPartsInquiryMaxId(AdvanceDataAcccessUtil dac)
        {
            // Same one-cell result as GetDtPartsMaxId, read from the inquiry parts table.
            return dac.Search(Command("SELECT MAX(PARTS_ID) FROM DT_PARTS_INQUIRY WHERE SITE_ID = ?"));
        }

        /// <summary>
        /// 問合せパーツストックのパーツを削除する
        /// </summary>
        public static void DeleteDtPartsInquiry(int partsId, AdvanceDataAcccessUtil dac)
        {
            // Like DeleteDtParts, this removes the row only while it is in the stock (PAGE_ID IS
            // NULL).
            dac.Update(Command("DELETE FROM DT_PARTS_INQUIRY WHERE SITE_ID = ? AND PAGE_ID IS NULL AND PARTS_ID = ?", partsId));
        }

        /// <summary>
        /// 問合せパーツストックを保存する（ストックの行を入れ替える）
        /// </summary>
        public static void SaveDtPartsInquiry(DataTable parts, AdvanceDataAcccessUtil dac)
        {
            // The same replace steps as SaveDtParts: clear the stock, then per row remove any row
            // with that id and insert it again as a stock row.
            dac.Update(Command("DELETE FROM DT_PARTS_INQUIRY WHERE SITE_ID = ? AND PAGE_ID IS NULL"));
            foreach (DataRow row in parts.Rows)
            {
                dac.Update(Command("DELETE FROM DT_PARTS_INQUIRY WHERE SITE_ID = ? AND PARTS_ID = ?", row["PARTS_ID"]));
                // After SITE_ID, the eleven values fill the ? marks around the literal NULL for
                // PAGE_ID, in column order from PARTS_ID to OPENING_FLG.
                dac.Update(Command("INSERT INTO DT_PARTS_INQUIRY (SITE_ID, PARTS_ID, PAGE_ID, PARTS_STOCK_DISP, MAIN_ARTICLE_DISP, ITEM_NAME, ICON_PATH, "
                    + "INPUT_TYPE, NUM_CHAR, NUMBER_LINES, CHOICES, INDISPENSABLE_FLG, OPENING_FLG) VALUES (?, ?, NULL, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    row["PARTS_ID"], row["PARTS_STOCK_DISP"], row["MAIN_ARTICLE_DISP"], row["ITEM_NAME"], row["ICON_PATH"], row["INPUT_TYPE"],
                    row["NUM_CHAR"], row["NUMBER_LINES"], row["CHOICES"], row["INDISPENSABLE_FLG"], row["OPENING_FLG"]));
            }
        }
        #endregion

        #region モジュールストック
        /// <summary>
        /// モジュールストック（SIDE_KBN = 'S'）のモジュールを取得する
        /// </summary>
        public static DataSet GetDtModule()
        {
            // The value "S" is bound to the SIDE_KBN ?. Only modules with that value are returned,
            // ordered by MODULE_STOCK_DISP.
            return new AdvanceDataAcccessUtil().Search(Command("SELECT MODULE_ID, MODULE_NAME, MODULE_TYPE, MODULE_STOCK_DISP FROM DT_MODULE "
                + "WHERE SITE_ID = ? AND SIDE_KBN = ? ORDER BY MODULE_STOCK_DISP", "S"));
        }

        /// <summary>
        /// モジュールとモジュールの設定を削除する
        /// </summary>
        public static void DeleteDtModule(int moduleId, AdvanceDataAcccessUtil dac)
        {
            // DT_MODULE is last in MODULE_TABLES, so the module row is deleted after its settings
            // rows.
            foreach (string table in MODULE_TABLES)
            {
                dac.Update(Command("DELETE FROM " + table + " WHERE SITE_ID = ? AND MODULE_ID = ?", moduleId));
            }
        }

        /// <summary>
        /// モジュールを複製する（DT_MODULE と設定の行を新しいモジュールIDで写す）。新しいIDは複製元と同じ番号の範囲で、
        /// 自由・ピックアップのモジュール（F, P）は P0111 と同じく 101 からの続き番号、ほかのモジュールはその続き番号。
        /// </summary>
        /// <returns>新しいモジュールID</returns>
        public static int CopyDtModule(int srcModuleId, AdvanceDataAcccessUtil dac)
        {
            // Reads the source module's type. If the source module is missing, the type is an
            // empty string, which counts as a non-F/P module.
            string moduleType = AdvanceUtil.ConvString(dac.GetScalar(Command("SELECT MODULE_TYPE FROM DT_MODULE WHERE SITE_ID = ? AND MODULE_ID = ?", srcModuleId)));
            bool isFree = moduleType == "F" || moduleType == "P";
            // The maximum is taken only among modules on the same side of the F/P split as the
            // source, so the two groups are numbered separately.
            object maxId = dac.GetScalar(Command("SELECT MAX(MODULE_ID) FROM DT_MODULE WHERE SITE_ID = ? AND MODULE_TYPE "
                + (isFree ? "IN" : "NOT IN") + " (?, ?)", "F", "P"));
            // Adds one to that maximum, with 100 as the ConvInt fallback. For example, a group
            // with no modules gives 101, and a group whose maximum is 105 gives 106.
            int moduleId = AdvanceUtil.ConvInt(maxId, 100) + 1;
            foreach (string table in MODULE_TABLES)
            {
                // Copies every row the source module has in each listed table, so tables with no
                // rows for it are skipped.
                DataTable rows = dac.Search(Command("SELECT * FROM " + table + " WHERE SITE_ID = ? AND MODULE_ID = ?", srcModuleId)).Tables[0];
                foreach (DataRow row in rows.Rows)
                {
                    // SELECT * returns the table's columns in table order, so an INSERT with one ?
                    // per column and no column list lines up with them.
                    OleDbCommand cmd = new OleDbCommand("INSERT INTO " + table + " VALUES (" + string.Join(", ", Enumerable.Repeat("?", rows.Columns.Count)) + ")");
                    foreach (DataColumn column in rows.Columns)
                    {
                        // Every column value is copied as is, including SITE_ID, except MODULE_ID,
                        // which gets the new id.
                        cmd.Parameters.Add(new OleDbParameter(column.ColumnName, column.ColumnName == "MODULE_ID" ? moduleId : row[column]));
                    }
                    dac.Update(cmd);
                }
            }
            // Returns the new id so the caller can refer to the copy.
            return moduleId;
        }

        /// <summary>
        /// モジュールストックの並び順と区分を保存する
        /// </summary>
        public static void SaveDtModule(DataTable modules, AdvanceDataAcccessUtil dac)
        {
            // Runs one UPDATE per row and inserts nothing, so a row whose MODULE_ID is not in
            // DT_MODULE changes nothing.
            foreach (DataRow row in modules.Rows)
            {
                OleDbCommand cmd = new OleDbCommand("UPDATE DT_MODULE SET MODULE_STOCK_DISP = ?, SIDEBAR_DISP = ?, SIDE_KBN = ? WHERE SITE_ID = ? AND MODULE_ID = ?");
                // Parameters follow the order of the ? marks: the three SET values, then SITE_ID,
                // then MODULE_ID.
                cmd.Parameters.Add(new OleDbParameter("MODULE_STOCK_DISP", row["MODULE_STOCK_DISP"]));
                cmd.Parameters.Add(new OleDbParameter("SIDEBAR_DISP", row["SIDEBAR_DISP"]));
                cmd.Parameters.Add(new OleDbParameter("SIDE_KBN", row["SIDE_KBN"]));
                cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceUtil.ConvInt(AdvanceProperties.SiteId)));
                cmd.Parameters.Add(new OleDbParameter("MODULE_ID", row["MODULE_ID"]));
                dac.Update(cmd);
            }
        }
        #endregion
    }
}
