/*
 * Reads and writes the item layout data of one site and page for screen S0205 through
 * S0205DataAccess, with the site and page ids taken from AdvanceProperties. The read methods take
 * the first row of the first returned table and load it into a model object, returning null when
 * that table is empty. SetPartsItemInfo replaces the page's stored item rows by deleting them and
 * then inserting one row per control. Both write methods run their statements through the
 * AdvanceDataAcccessUtil passed in by the caller.
 */
using System;
using System.Data;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;
using SHARP.Advance.Win.UserInterface;


namespace SHARP.Advance.Win.UserInterface
{
    public class S0205Logic
    {
        /**
         * コンストラクタ
         */
        public S0205Logic()
        {
        }

        /**
         * 配置情報を取得します。
         */
        public S0205LayoutPattern GetLayoutPattern()
        {
            S0205DataAccess dac = new S0205DataAccess();
            DataSet layoutInfo = dac.SelectLayoutPattern(Convert.ToInt32(AdvanceProperties.SiteId));
            // Only the first row is used; any further rows are ignored.
            if (layoutInfo.Tables[0].Rows.Count > 0)
            {
                DataRow row = layoutInfo.Tables[0].Rows[0];
                S0205LayoutPattern layoutPattern = new S0205LayoutPattern();
                layoutPattern.SetData(row);
                return layoutPattern;
            }
            return null;
        }

        public DataSet GetPartsItemInfo()
        {
            S0205DataAccess dac = new S0205DataAccess();

            DataSet partsItemInfo = dac.SelectPartsItemInfo(Convert.ToInt32(AdvanceProperties.SiteId), Convert.ToInt32(AdvanceProperties.PageId));

            return partsItemInfo;
        }

        public S0205PageItemSale GetPageItemSaleInfo()
        {
            S0205DataAccess dac = new S0205DataAccess();

            DataSet pageItemInfo = dac.SelectPageItemSaleInfo(Convert.ToInt32(AdvanceProperties.SiteId), Convert.ToInt32(AdvanceProperties.PageId));
            if (pageItemInfo.Tables[0].Rows.Count > 0)
            {
                DataRow row = pageItemInfo.Tables[0].Rows[0];
                S0205PageItemSale itemSale = new S0205PageItemSale();
                itemSale.SetData(row);
                return itemSale;
            }
            return null;
        }
       

        /**
        * 商品情報をDBへ登録します。
        */
        public void SetPartsItemInfo(System.Windows.Forms.Control.ControlCollection list, AdvanceDataAcccessUtil dac)
        {
            // The counter is 1-based and gives both PartsId and MainArticleDisp, so the third
            // control in the collection is stored with PartsId 3 and display order 3.
            int i = 1;
            S0205DataAccess pUC0403dac = new S0205DataAccess();
            int siteId = Convert.ToInt32(AdvanceProperties.SiteId);
            int pageId = Convert.ToInt32(AdvanceProperties.PageId);

            // A single S0205PartsItem is reused, and each pass overwrites its part id, item id and
            // display order before the insert.
            S0205PartsItem itemParts = new S0205PartsItem();

            //商品情報を全てクリア
            pUC0403dac.DeleteAllPartsItemInfo(dac,siteId, pageId);

            itemParts.SiteId = siteId;
            itemParts.PageId = pageId;

            // Every control must be an ItemParts, or the cast throws InvalidCastException after
            // the delete has already run.
            foreach (System.Windows.Forms.Control itemPartsCmd in list)
            {
                itemParts.PartsId = i;
                itemParts.CmdBasicId = ((ItemParts)itemPartsCmd).ItemBasicId;
                itemParts.MainArticleDisp = i;

                bool ret = pUC0403dac.InsertPartsItemInfo(dac, itemParts);

                i++;
            }
        }

        public void SetPageItemSaleInfo(S0205PageItemSale itemSale, AdvanceDataAcccessUtil dac)
        {
            S0205DataAccess pUC0403dac = new S0205DataAccess();

            pUC0403dac.UpdatePageItemSaleInfo(dac, Convert.ToInt32(AdvanceProperties.SiteId), Convert.ToInt32(AdvanceProperties.PageId), itemSale);
        }
    }
}
