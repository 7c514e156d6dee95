/*
 * Holds a site's layout-pattern flags for the product-sales page and fills them from one row
 * returned by S0205DataAccess.SelectLayoutPattern. Each display flag is converted to a bool, and
 * the menu position is kept as a string.
 */
using System.Data;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// レイアウトパターンクラス（商品販売ページ）
    /// </summary>
    public class S0205LayoutPattern
    {
        /// <summary>ヘッダ表示区分</summary>
        public bool HeaderDispKbn { get; set; }

        /// <summary>横メニュー表示区分</summary>
        public bool HMenuAreaDispKbn { get; set; }

        /// <summary>メイン画像表示区分</summary>
        public bool MainImageDispKbn { get; set; }

        /// <summary>左メニュー１表示区分</summary>
        public bool LMenu1DispKbn { get; set; }

        /// <summary>左メニュー２表示区分</summary>
        public bool LMenu2DispKbn { get; set; }

        /// <summary>内容表示区分</summary>
        public bool MainArticleDispKbn { get; set; }

        /// <summary>FTTA表示区分</summary>
        public bool FttaDispKbn { get; set; }

        /// <summary>横メニュー位置区分（"1":上 "2":下）</summary>
        public string HMenuPosiKbn { get; set; }

        /// <summary>
        /// データ格納処理
        /// </summary>
        /// <param name="row">S0205DataAccess.SelectLayoutPattern の行</param>
        public void SetData(DataRow row)
        {
            // Column names come from S0206LayoutPattern constants, so the row must carry the
            // columns those constants name. This is how both pattern classes read the same names
            // from the same query shape.
            this.HeaderDispKbn = AdvanceUtil.ConvBoolean(row[S0206LayoutPattern.COLUMN_HEADER_DISP_KBN]);
            this.HMenuAreaDispKbn = AdvanceUtil.ConvBoolean(row[S0206LayoutPattern.COLUMN_H_MENU_AREA_DISP_KBN]);
            this.MainImageDispKbn = AdvanceUtil.ConvBoolean(row[S0206LayoutPattern.COLUMN_MAIN_IMAGE_DISP_KBN]);
            this.LMenu1DispKbn = AdvanceUtil.ConvBoolean(row[S0206LayoutPattern.COLUMN_L_MENU1_DISP_KBN]);
            this.LMenu2DispKbn = AdvanceUtil.ConvBoolean(row[S0206LayoutPattern.COLUMN_L_MENU2_DISP_KBN]);
            this.MainArticleDispKbn = AdvanceUtil.ConvBoolean(row[S0206LayoutPattern.COLUMN_MAIN_ARTICLE_DISP_KBN]);
            this.FttaDispKbn = AdvanceUtil.ConvBoolean(row[S0206LayoutPattern.COLUMN_FTTA_DISP_KBN]);
            // The position is kept exactly as stored, with no check that it is one of the two
            // documented values.
            this.HMenuPosiKbn = AdvanceUtil.ConvString(row[S0206LayoutPattern.COLUMN_H_MENU_POSI_KBN]);
        }
    }
}
