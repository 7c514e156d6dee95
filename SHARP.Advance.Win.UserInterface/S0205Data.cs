/*
 * Each class holds one row as plain properties, and its SetData fills them from a DataRow.
 * S0205PageItemSale reads every column that S0205DataAccess.SelectPageItemSaleInfo selects, and
 * UpdatePageItemSaleInfo writes the same object back. S0205PartsItem reads only the product
 * columns of a row. Its site, page, parts ID and display order are left as the caller set them,
 * and those are the values InsertPartsItemInfo writes.
 */
using System.Data;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 商品販売ページ設定（DT_PAGE_ITEM_SALE）の情報クラスです。
    /// </summary>
    public class S0205PageItemSale
    {
        /// <summary>ページ背景色</summary>
        public string PageBgColor { get; set; }

        /// <summary>ページ背景ファイル</summary>
        public string PageBackgroundFile { get; set; }

        /// <summary>1ページに表示する商品数</summary>
        public int ComNumPage { get; set; }

        /// <summary>商品アイテム枠の太さ</summary>
        public int CmdItemFrmThick { get; set; }

        /// <summary>商品アイテム枠の色</summary>
        public string CmdItemFrmClr { get; set; }

        /// <summary>商品名の背景色</summary>
        public string BkcolorBrandName { get; set; }

        /// <summary>商品アイテム枠の背景色</summary>
        public string BkcolorCmdItemFrm { get; set; }

        /// <summary>ページ繰りボタン(次)</summary>
        public string PageTurningNext { get; set; }

        /// <summary>ページ繰りボタン(前)</summary>
        public string PageTurningLast { get; set; }

        /// <summary>
        /// DBテーブルから取得したDataRowをこのクラスのデータにセットします。
        /// </summary>
        /// <param name="row">テーブルから取得したDataRow</param>
        public void SetData(DataRow row)
        {
            // Every column name indexed here must exist in the row, or the DataRow indexer throws.
            // The names match the SELECT list of SelectPageItemSaleInfo.
            PageBgColor = AdvanceUtil.ConvString(row["PAGE_BGCOLOR"]);
            PageBackgroundFile = AdvanceUtil.ConvString(row["PAGE_BACKGROUND_FILE"]);
            // 未設定は -1（画面は表示数を空欄にする）
            ComNumPage = AdvanceUtil.ConvInt(row["COM_NUM_PAGE"], -1);
            // Frame thickness gets the same -1 fallback as the item count, so an unset thickness
            // stays distinct from a real thickness of 0.
            CmdItemFrmThick = AdvanceUtil.ConvInt(row["CMD_ITEM_FRM_THICK"], -1);
            CmdItemFrmClr = AdvanceUtil.ConvString(row["CMD_ITEM_FRM_CLR"]);
            BkcolorBrandName = AdvanceUtil.ConvString(row["BKCOLOR_BRAND_NAME"]);
            BkcolorCmdItemFrm = AdvanceUtil.ConvString(row["BKCOLOR_CMD_ITEM_FRM"]);
            PageTurningNext = AdvanceUtil.ConvString(row["PAGE_TURNING_NEXT"]);
            PageTurningLast = AdvanceUtil.ConvString(row["PAGE_TURNING_LAST"]);
        }
    }

    /// <summary>
    /// 商品販売ページの商品（DT_PARTS_ITEM と DT_ITEM）の情報クラスです。
    /// </summary>
    public class S0205PartsItem
    {
        /// <summary>サイトID</summary>
        public int SiteId { get; set; }

        /// <summary>ページID</summary>
        public int PageId { get; set; }

        /// <summary>パーツID</summary>
        public int PartsId { get; set; }

        /// <summary>商品基本ID</summary>
        public string CmdBasicId { get; set; }

        /// <summary>表示順</summary>
        public int MainArticleDisp { get; set; }

        /// <summary>商品名</summary>
        public string NameArticles { get; set; }

        /// <summary>商品画像（サムネイル、無ければメイン）</summary>
        public string CmdImage { get; set; }

        /// <summary>商品説明</summary>
        public string CmdExplanation { get; set; }

        /// <summary>
        /// DBテーブルまたは商品抽出の結果の DataRow をこのクラスのデータにセットします。
        /// </summary>
        /// <param name="row">商品の行</param>
        public void SetData(DataRow row)
        {
            // Only product columns are read, so any row carrying these column names works, such as
            // the page join or an extraction result. SiteId, PageId, PartsId and MainArticleDisp
            // keep whatever the caller assigned.
            CmdBasicId = AdvanceUtil.ConvString(row["CMD_BASIC_ID"]);
            NameArticles = AdvanceUtil.ConvString(row["NAME_ARTICLES"]);
            CmdImage = AdvanceUtil.ConvString(row["CMD_IMAGE_URI_NAIL"]);
            // When the converted thumbnail is an empty string, the main image is used instead. For
            // example, an empty thumbnail and a main image of x.jpg give x.jpg; if both are empty,
            // CmdImage stays empty.
            if (CmdImage == string.Empty)
            {
                CmdImage = AdvanceUtil.ConvString(row["CMD_IMAGE_URI_MAIN"]);
            }
            // EXPLANATION must also be present in the row, which the SelectPartsItemInfo query
            // supplies.
            CmdExplanation = AdvanceUtil.ConvString(row["EXPLANATION"]);
        }
    }
}
