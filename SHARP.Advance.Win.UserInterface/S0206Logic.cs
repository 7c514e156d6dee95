/*
 * Links form data to S0206DataAccess for the site and page currently held in AdvanceProperties,
 * converting both ids with AdvanceUtil.ConvInt on every call. Getters run one query and either
 * wrap the first row in a holder object, returning null when there is no row, or hand back the raw
 * DataSet for the item list. Setters take the caller's AdvanceDataAcccessUtil, so writes go
 * through an object the caller controls. S0206PageItemInquiry carries the page settings in both
 * directions. S0206PartsItemInquiry carries one part, either filled from a query row or set field
 * by field for an insert.
 */
using System;
using SHARP.Advance.Win.Common;
using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.UserControls;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// Holds no state: each method creates its own S0206DataAccess and reads the ids afresh, so a
    /// change to AdvanceProperties takes effect on the next call.
    /// </summary>
    public class S0206Logic
    {
        public S0206Logic()
        {
        }

        #region 取得処理

        /// <summary>
        /// Returns the layout pattern assigned to the current site, or null when the join finds
        /// none, so callers must check for null before use.
        /// </summary>
        public S0206LayoutPattern GetLayoutPattern()
        {
            S0206DataAccess dac = new S0206DataAccess();
            // Only the site id is passed, because the query does not filter by page.
            DataSet retDs = dac.SelectLayoutPattern(AdvanceUtil.ConvInt(AdvanceProperties.SiteId));

            // Any rows beyond the first are ignored.
            if (retDs.Tables[0].Rows.Count > 0)
            {
                DataRow row = retDs.Tables[0].Rows[0];
                // The holder's SetData receives a row that carries the eight flag columns selected
                // by SelectLayoutPattern.
                S0206LayoutPattern wk = new S0206LayoutPattern();
                wk.SetData(row);
                return wk;
            }

            return null;
        }

        /// <summary>
        /// Returns the Search result untouched so the caller can walk or bind its rows, which
        /// arrive ordered by display number.
        /// </summary>
        public DataSet GetPartsItemInfo()
        {
            S0206DataAccess dac = new S0206DataAccess();
            // Both ids are read from AdvanceProperties at call time.
            DataSet retDs = dac.SelectPartsItemInfo(AdvanceUtil.ConvInt(AdvanceProperties.SiteId), AdvanceUtil.ConvInt(AdvanceProperties.PageId));

            return retDs;
        }

        /// <summary>
        /// Returns the current page's settings, or null when DT_PAGE_ITEM_INQUIRY has no row for
        /// that site and page.
        /// </summary>
        public S0206PageItemInquiry GetPageItemSaleInfo()
        {
            S0206DataAccess dac = new S0206DataAccess();
            DataSet retDs = dac.SelectPageItemSaleInfo(AdvanceUtil.ConvInt(AdvanceProperties.SiteId), AdvanceUtil.ConvInt(AdvanceProperties.PageId));

            // Follows the same first-row-or-null rule as GetLayoutPattern.
            if (retDs.Tables[0].Rows.Count > 0)
            {
                DataRow row = retDs.Tables[0].Rows[0];
                S0206PageItemInquiry wk = new S0206PageItemInquiry();
                // SetData reads columns by name, so the SELECT list in SelectPageItemSaleInfo and
                // the COLUMN_ constants must agree.
                wk.SetData(row);
                return wk;
            }

            return null;
        }


        #endregion

        #region 設定処理

        /// <summary>
        /// Replaces the page's stored part list with the controls in list, in collection order:
        /// every existing row is deleted first, then one row is inserted per control. For three
        /// controls holding items A, B and C, the rows get part id and display order 1, 2 and 3,
        /// and a later SelectPartsItemInfo returns them as A, B, C.
        /// </summary>
        public void SetPartsItemInfo(Control.ControlCollection list, AdvanceDataAcccessUtil dac)
        {
            S0206DataAccess dbAccess = new S0206DataAccess();

            // Part ids restart at 1 on every save, which works only because the delete below
            // empties the page first; moving the delete after the loop would remove the rows just
            // inserted.
            int parts_id = 1;

            int site_id = AdvanceUtil.ConvInt(AdvanceProperties.SiteId);
            int page_id = AdvanceUtil.ConvInt(AdvanceProperties.PageId);
            // One holder is reused for every control; InsertPartsItemInfo reads its values into
            // command parameters and runs the command before the next iteration overwrites them.
            S0206PartsItemInquiry wk = new S0206PartsItemInquiry();

            // Runs through the caller's dac, the same object the inserts use.
            dbAccess.DeleteAllPartsItemInfo(dac, site_id, page_id);

            // Iterates list in index order; an empty list leaves the page with no part rows once
            // the delete has run.
            foreach (Control parts in list)
            {
                wk.SiteId = site_id;
                wk.PageId = page_id;
                wk.PartsId = parts_id;
                // Every control in list must be an ItemParts; any other control type makes this
                // cast throw InvalidCastException part-way through, after the delete and any
                // earlier inserts have run.
                wk.CmdBasicId = ((ItemParts)parts).ItemBasicId;
                // Display order is set equal to the part id, so the order saved is the collection
                // order that SelectPartsItemInfo sorts by.
                wk.MainArticleDisp = parts_id;

                // The boolean result is not looked at, so the loop goes on to the next control
                // whatever the insert reports.
                dbAccess.InsertPartsItemInfo(dac, wk);
                parts_id = parts_id + 1;

            }
        }

        /// <summary>
        /// Writes the settings held in itemSale to the current site and page through the caller's
        /// dac; the object's own SiteId and PageId are not consulted.
        /// </summary>
        public void SetPageItemSaleInfo(S0206PageItemInquiry itemSale, AdvanceDataAcccessUtil dac)
        {
            S0206DataAccess dbAccess = new S0206DataAccess();

            // The boolean result is discarded, so when the page has no settings row the call ends
            // without creating one or signalling it.
            dbAccess.UpdatePageItemSaleInfo(
                dac,
                AdvanceUtil.ConvInt(AdvanceProperties.SiteId),
                AdvanceUtil.ConvInt(AdvanceProperties.PageId), itemSale);


        }

        #endregion
    }


    #region 格納クラス

    /// <summary>
    /// ページアイテム情報テーブルの情報リストクラスです。
    /// </summary>
    public class S0206PageItemInquiry
    {
        /// <summary>
        /// サイトIDの列名です
        /// </summary>
        public const string COLUMN_SITE_ID = "SITE_ID";
        /// <summary>
        /// ページIDの列名です
        /// </summary>
        public const string COLUMN_PAGE_ID = "PAGE_ID";
        /// <summary>
        /// ページ背景色の列名です
        /// </summary>
        public const string COLUMN_PAGE_BGCOLOR = "PAGE_BGCOLOR";
        /// <summary>
        /// ページ背景ファイルの列名です
        /// </summary>
        public const string COLUMN_PAGE_BACKGROUND_FILE = "PAGE_BACKGROUND_FILE";
        /// <summary>
        /// 商品比較ページ数の列名です
        /// </summary>
        public const string COLUMN_COM_NUM_PAGE = "COM_NUM_PAGE";
        /// <summary>
        /// 商品固有枠線の太さの列名です
        /// </summary>
        public const string COLUMN_CMD_ITEM_FRM_THICK = "CMD_ITEM_FRM_THICK";
        /// <summary>
        /// 商品固有枠線の色の列名です
        /// </summary>
        public const string COLUMN_CMD_ITEM_FRM_CLR = "CMD_ITEM_FRM_CLR";
        /// <summary>
        /// ブランド背景色の列名です
        /// </summary>
        public const string COLUMN_BKCOLOR_BRAND_NAME = "BKCOLOR_BRAND_NAME";
        /// <summary>
        /// アイテム固有枠色の列名です
        /// </summary>
        public const string COLUMN_BKCOLOR_CMD_ITEM_FRM = "BKCOLOR_CMD_ITEM_FRM";
        /// <summary>
        /// 次ページ送り文言の列名です
        /// </summary>
        public const string COLUMN_PAGE_TURNING_NEXT = "PAGE_TURNING_NEXT";
        /// <summary>
        /// 前ページ送り文言の列名です
        /// </summary>
        public const string COLUMN_PAGE_TURNING_LAST = "PAGE_TURNING_LAST";
        /// <summary>
        /// 購入決定/試乗申込メールの送信先の列名です
        /// </summary>
        public const string COLUMN_RECIEVE_MAIL = "RECIEVE_MAIL";
        /// <summary>
        /// 購入決定/試乗申込メールの件名の列名です
        /// </summary>
        public const string COLUMN_MAIL_SUBJECT = "MAIL_SUBJECT";
        /// <summary>
        /// 購入決定/試乗申込メールのヘッダ本文の列名です
        /// </summary>
        public const string COLUMN_MAIL_HEADER = "MAIL_HEADER";
        /// <summary>
        /// 購入決定/試乗申込メールのフッタ本文の列名です
        /// </summary>
        public const string COLUMN_MAIL_FOOTER = "MAIL_FOOTER";
        /// <summary>
        /// 備考1の列名です
        /// </summary>
        public const string COLUMN_COMMENT1 = "COMMENT1";

        /// <summary>
        /// サイトIDの列の型です
        /// </summary>
        public const OleDbType TYPE_SITE_ID = OleDbType.Integer;
        /// <summary>
        /// ページIDの列の型です
        /// </summary>
        public const OleDbType TYPE_PAGE_ID = OleDbType.Integer;
        /// <summary>
        /// ページ背景色の列の型です
        /// </summary>
        public const OleDbType TYPE_PAGE_BGCOLOR = OleDbType.Char;
        /// <summary>
        /// ページ背景ファイルの列の型です
        /// </summary>
        public const OleDbType TYPE_PAGE_BACKGROUND_FILE = OleDbType.VarChar;
        /// <summary>
        /// 商品比較ページ数の列の型です
        /// </summary>
        public const OleDbType TYPE_COM_NUM_PAGE = OleDbType.Integer;
        /// <summary>
        /// 商品固有枠線の太さの列の型です
        /// </summary>
        public const OleDbType TYPE_CMD_ITEM_FRM_THICK = OleDbType.Integer;
        /// <summary>
        /// 商品固有枠線の色の列の型です
        /// </summary>
        public const OleDbType TYPE_CMD_ITEM_FRM_CLR = OleDbType.Char;
        /// <summary>
        /// ブランド背景色の列の型です
        /// </summary>
        public const OleDbType TYPE_BKCOLOR_BRAND_NAME = OleDbType.Char;
        /// <summary>
        /// アイテム固有枠色の列の型です
        /// </summary>
        public const OleDbType TYPE_BKCOLOR_CMD_ITEM_FRM = OleDbType.Char;
        /// <summary>
        /// 次ページ送り文言の列の型です
        /// </summary>
        public const OleDbType TYPE_PAGE_TURNING_NEXT = OleDbType.VarChar;
        /// <summary>
        /// 前ページ送り文言の列の型です
        /// </summary>
        public const OleDbType TYPE_PAGE_TURNING_LAST = OleDbType.VarChar;
        /// <summary>
        /// 購入決定/試乗申込メールの送信先の列の型です
        /// </summary>
        public const OleDbType TYPE_RECIEVE_MAIL = OleDbType.VarChar;
        /// <summary>
        /// 購入決定/試乗申込メールの件名の列の型です
        /// </summary>
        public const OleDbType TYPE_MAIL_SUBJECT = OleDbType.VarChar;
        /// <summary>
        /// 購入決定/試乗申込メールのヘッダ本文の列の型です
        /// </summary>
        public const OleDbType TYPE_MAIL_HEADER = OleDbType.VarChar;
        /// <summary>
        /// 購入決定/試乗申込メールのフッタ本文の列の型です
        /// </summary>
        public const OleDbType TYPE_MAIL_FOOTER = OleDbType.VarChar;
        /// <summary>
        /// 備考1の列の型です
        /// </summary>
        public const OleDbType TYPE_COMMENT1 = OleDbType.VarChar;

        /// <summary>
        /// サイトID
        /// </summary>
        private int siteId;
        /// <summary>
        /// ページID
        /// </summary>
        private int pageId;
        /// <summary>
        /// ページ背景色
        /// </summary>
        private string pageBgColor;
        /// <summary>
        /// ページ背景ファイル
        /// </summary>
        private string pageBackgroundFile;
        /// <summary>
        /// 商品比較ページ数
        /// </summary>
        private int comNumPage;
        /// <summary>
        /// 商品固有枠線の太さ
        /// </summary>
        private int cmdItemFrmThick;
        /// <summary>
        /// 商品固有枠線の色
        /// </summary>
        private string cmdItemFrmClr;
        /// <summary>
        /// ブランド背景色
        /// </summary>
        private string bkcolorBrandName;
        /// <summary>
        /// アイテム固有枠色
        /// </summary>
        private string bkcolorCmdItemFrm;
        /// <summary>
        /// 次ページ送り文言
        /// </summary>
        private string pageTurningNext;
        /// <summary>
        /// 前ページ送り文言
        /// </summary>
        private string pageTurningLast;
        /// <summary>
        /// 購入決定/試乗申込メールの送信先
        /// </summary>
        private string recieveMail;
        /// <summary>
        /// 購入決定/試乗申込メールの件名
        /// </summary>
        private string mailSubject;
        /// <summary>
        /// 購入決定/試乗申込メールのヘッダ本文
        /// </summary>
        private string mailHeader;
        /// <summary>
        /// 購入決定/試乗申込メールのフッタ本文
        /// </summary>
        private string mailFooter;
        /// <summary>
        /// 備考1
        /// </summary>
        private string comment1;

        /// <summary>
        /// サイトID
        /// </summary>
        public int SiteId
        {
            get { return siteId; }
            set { siteId = value; }
        }
        /// <summary>
        /// ページID
        /// </summary>
        public int PageId
        {
            get { return pageId; }
            set { pageId = value; }
        }
        /// <summary>
        /// ページ背景色
        /// </summary>
        public string PageBgColor
        {
            get { return pageBgColor; }
            set { pageBgColor = value; }
        }
        /// <summary>
        /// ページ背景ファイル
        /// </summary>
        public string PageBackgroundFile
        {
            get { return pageBackgroundFile; }
            set { pageBackgroundFile = value; }
        }
        /// <summary>
        /// 商品比較ページ数
        /// </summary>
        public int ComNumPage
        {
            get { return comNumPage; }
            set { comNumPage = value; }
        }
        /// <summary>
        /// 商品固有枠線の太さ
        /// </summary>
        public int CmdItemFrmThick
        {
            get { return cmdItemFrmThick; }
            set { cmdItemFrmThick = value; }
        }
        /// <summary>
        /// 商品固有枠線の色
        /// </summary>
        public string CmdItemFrmClr
        {
            get { return cmdItemFrmClr; }
            set { cmdItemFrmClr = value; }
        }
        /// <summary>
        /// ブランド背景色
        /// </summary>
        public string BkcolorBrandName
        {
            get { return bkcolorBrandName; }
            set { bkcolorBrandName = value; }
        }
        /// <summary>
        /// アイテム固有枠色
        /// </summary>
        public string BkcolorCmdItemFrm
        {
            get { return bkcolorCmdItemFrm; }
            set { bkcolorCmdItemFrm = value; }
        }
        /// <summary>
        /// 次ページ送り文言
        /// </summary>
        public string PageTurningNext
        {
            get { return pageTurningNext; }
            set { pageTurningNext = value; }
        }
        /// <summary>
        /// 前ページ送り文言
        /// </summary>
        public string PageTurningLast
        {
            get { return pageTurningLast; }
            set { pageTurningLast = value; }
        }
        /// <summary>
        /// 購入決定/試乗申込メールの送信先
        /// </summary>
        public string RecieveMail
        {
            get { return recieveMail; }
            set { recieveMail = value; }
        }
        /// <summary>
        /// 購入決定/試乗申込メールの件名
        /// </summary>
        public string MailSubject
        {
            get { return mailSubject; }
            set { mailSubject = value; }
        }
        /// <summary>
        /// 購入決定/試乗申込メールのヘッダ本文
        /// </summary>
        public string MailHeader
        {
            get { return mailHeader; }
            set { mailHeader = value; }
        }
        /// <summary>
        /// 購入決定/試乗申込メールのフッタ本文
        /// </summary>
        public string MailFooter
        {
            get { return mailFooter; }
            set { mailFooter = value; }
        }
        /// <summary>
        /// 備考1
        /// </summary>
        public string Comment1
        {
            get { return comment1; }
            set { comment1 = value; }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public S0206PageItemInquiry()
        {

        }

        /// <summary>
        /// DBテーブルから取得したDataRowをこのクラスのデータにセットします。
        /// </summary>
        /// <param name="row">テーブルから取得したDataRow</param>
        public void SetData(DataRow row)
        {
            // Fills every settings field from a SelectPageItemSaleInfo row by column name; SiteId
            // and PageId are not among the selected columns and keep their values, which is 0 for
            // a new object.
            PageBgColor = AdvanceUtil.ConvString(row[S0206PageItemInquiry.COLUMN_PAGE_BGCOLOR]);
            pageBackgroundFile = AdvanceUtil.ConvString(row[S0206PageItemInquiry.COLUMN_PAGE_BACKGROUND_FILE]);
            // The two numeric fields pass -1 as a second argument to ConvInt, unlike the
            // one-argument calls S0206Logic uses for the ids.
            comNumPage = AdvanceUtil.ConvInt(row[S0206PageItemInquiry.COLUMN_COM_NUM_PAGE], -1);
            cmdItemFrmThick = AdvanceUtil.ConvInt(row[S0206PageItemInquiry.COLUMN_CMD_ITEM_FRM_THICK], -1);
            // Whenever one of these three colour fields is an empty string at save time,
            // UpdatePageItemSaleInfo writes NULL for it.
            cmdItemFrmClr = AdvanceUtil.ConvString(row[S0206PageItemInquiry.COLUMN_CMD_ITEM_FRM_CLR]);
            bkcolorBrandName = AdvanceUtil.ConvString(row[S0206PageItemInquiry.COLUMN_BKCOLOR_BRAND_NAME]);
            bkcolorCmdItemFrm = AdvanceUtil.ConvString(row[S0206PageItemInquiry.COLUMN_BKCOLOR_CMD_ITEM_FRM]);
            pageTurningNext = AdvanceUtil.ConvString(row[S0206PageItemInquiry.COLUMN_PAGE_TURNING_NEXT]);
            pageTurningLast = AdvanceUtil.ConvString(row[S0206PageItemInquiry.COLUMN_PAGE_TURNING_LAST]);
            recieveMail = AdvanceUtil.ConvString(row[S0206PageItemInquiry.COLUMN_RECIEVE_MAIL]);
            mailSubject = AdvanceUtil.ConvString(row[S0206PageItemInquiry.COLUMN_MAIL_SUBJECT]);
            mailHeader = AdvanceUtil.ConvString(row[S0206PageItemInquiry.COLUMN_MAIL_HEADER]);
            mailFooter = AdvanceUtil.ConvString(row[S0206PageItemInquiry.COLUMN_MAIL_FOOTER]);
            comment1 = AdvanceUtil.ConvString(row[S0206PageItemInquiry.COLUMN_COMMENT1]);
        }
    }

    /// <summary>
    /// パーツアイテム情報テーブルの情報リストクラスです。
    /// </summary>
    public class S0206PartsItemInquiry
    {
        /// <summary>
        /// サイトIDの列名です
        /// </summary>
        public const string COLUMN_SITE_ID = "SITE_ID";
        /// <summary>
        /// パーツIDの列名です
        /// </summary>
        public const string COLUMN_PARTS_ID = "PARTS_ID";
        /// <summary>
        /// ページIDの列名です
        /// </summary>
        public const string COLUMN_PAGE_ID = "PAGE_ID";
        /// <summary>
        /// 商品基本IDの列名です
        /// </summary>
        public const string COLUMN_CMD_BASIC_ID = "CMD_BASIC_ID";
        /// <summary>
        /// 主要項目表示順序の列名です
        /// </summary>
        public const string COLUMN_MAIN_ARTICLE_DISP = "MAIN_ARTICLE_DISP";
        /// <summary>
        /// 「アイテム」名称の列名です
        /// </summary>
        public const string COLUMN_NAME_ARTICLES = "NAME_ARTICLES";
        /// <summary>
        /// 「アイテム」画像(メイン)の列名です
        /// </summary>
        public const string COLUMN_CMD_IMAGE_URI_MAIN = "CMD_IMAGE_URI_MAIN";
        /// <summary>
        /// 「アイテム」画像(サムネイル)の列名です
        /// </summary>
        public const string COLUMN_CMD_IMAGE_URI_NAIL = "CMD_IMAGE_URI_NAIL";
        /// <summary>
        /// 「アイテム」説明文の列名です
        /// </summary>
        public const string COLUMN_CMD_EXPLANATION = "EXPLANATION";

        /// <summary>
        /// サイトIDの列型です
        /// </summary>
        public const OleDbType TYPE_SITE_ID = OleDbType.Integer;
        /// <summary>
        /// パーツIDの列型です
        /// </summary>
        public const OleDbType TYPE_PARTS_ID = OleDbType.Integer;
        /// <summary>
        /// ページIDの列型です
        /// </summary>
        public const OleDbType TYPE_PAGE_ID = OleDbType.Integer;
        /// <summary>
        /// 商品基本IDの列型です
        /// </summary>
        public const OleDbType TYPE_CMD_BASIC_ID = OleDbType.Char;
        /// <summary>
        /// 主要項目表示順序の列型です
        /// </summary>
        public const OleDbType TYPE_MAIN_ARTICLE_DISP = OleDbType.Integer;
        /// <summary>
        /// 「アイテム」名称の列型です
        /// </summary>
        public const OleDbType TYPE_NAME_ARTICLES = OleDbType.VarChar;
        /// <summary>
        /// 「アイテム」画像(メイン)の列型です
        /// </summary>
        public const OleDbType TYPE_CMD_IMAGE_URI_MAIN = OleDbType.VarChar;
        /// <summary>
        /// 「アイテム」画像(サムネイル)の列型です
        /// </summary>
        public const OleDbType TYPE_CMD_IMAGE_URI_NAIL = OleDbType.VarChar;
        /// <summary>
        /// 「アイテム」説明文の列型です
        /// </summary>
        public const OleDbType TYPE_CMD_EXPLANATION = OleDbType.VarChar;

        /// <summary>
        /// SiteId, PartsId, PageId and MainArticleDisp are set by the caller before an insert,
        /// while SetData fills cmdBasicId, nameArticles, cmdImage and cmdExplanation.
        /// </summary>
        private int siteId;
        private int partsId;
        private int pageId;
        private string cmdBasicId;
        private int mainArticleDisp;
        private string nameArticles;
        /// <summary>
        /// Holds a single image path, which SetData takes from the thumbnail column or from the
        /// main image column.
        /// </summary>
        private string cmdImage;
        private string cmdExplanation;

        public int SiteId
        {
            get { return siteId; }
            set { siteId = value; }
        }
        public int PartsId
        {
            get { return partsId; }
            set { partsId = value; }
        }
        public int PageId
        {
            get { return pageId; }
            set { pageId = value; }
        }
        public string CmdBasicId
        {
            get { return cmdBasicId; }
            set { cmdBasicId = value; }
        }
        public int MainArticleDisp
        {
            get { return mainArticleDisp; }
            set { mainArticleDisp = value; }
        }
        public string NameArticles
        {
            get { return nameArticles; }
            set { nameArticles = value; }
        }
        public string CmdImage
        {
            get { return cmdImage; }
            set { cmdImage = value; }
        }
        public string CmdExplanation
        {
            get { return cmdExplanation; }
            set { cmdExplanation = value; }
        }

        public S0206PartsItemInquiry()
        {
        }

        /// <summary>
        /// DBテーブルから取得したDataRowをこのクラスのデータにセットします。
        /// </summary>
        /// <param name="row">テーブルから取得したDataRow</param>
        public void SetData(DataRow row)
        {
            // Fills the item fields from a SelectPartsItemInfo row; PARTS_ID and MAIN_ARTICLE_DISP
            // are in that row but are not read, so those properties keep their earlier values.
            cmdBasicId = AdvanceUtil.ConvString(row[S0206PartsItemInquiry.COLUMN_CMD_BASIC_ID]);
            nameArticles = AdvanceUtil.ConvString(row[S0206PartsItemInquiry.COLUMN_NAME_ARTICLES]);
            // Prefers the thumbnail. If CMD_IMAGE_URI_NAIL converts to an empty string, the main
            // image path is used; with both columns set, the thumbnail path wins.
            if (AdvanceUtil.ConvString(row[S0206PartsItemInquiry.COLUMN_CMD_IMAGE_URI_NAIL]) == string.Empty)
            {
                cmdImage = AdvanceUtil.ConvString(row[S0206PartsItemInquiry.COLUMN_CMD_IMAGE_URI_MAIN]);
            }
            else
            {
                cmdImage = AdvanceUtil.ConvString(row[S0206PartsItemInquiry.COLUMN_CMD_IMAGE_URI_NAIL]);
            }
            cmdExplanation = AdvanceUtil.ConvString(row[S0206PartsItemInquiry.COLUMN_CMD_EXPLANATION]);
        }
    }

    #endregion

}
