/*
 * A base Windows Forms form that sets up font-based scaling and scrolling, and holds a
 * settings-changed flag that is exposed through ConfigChange. It also offers a static lookup that
 * maps a menu ID and an icon ID to a relative help page path. The flag starts false in the
 * constructor and changes only through the property setter. HelpUrlSet joins its two arguments
 * with no separator and matches the result against fixed keys, returning null for any key it does
 * not know. Dispose releases the designer's component container before disposing the base form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// フォームクラスの基底クラス(ベースフォーム)
    /// </summary>
    public  class BaseForm : Form
    {
        /// <summary>
        /// Backing field for ConfigChange. BaseForm itself only ever sets it to false, so any true
        /// value comes from code that writes ConfigChange.
        /// </summary>
        private bool     ConfigurationChange;       //設定変更時用の変数

        /// <summary>
        /// フォームクラスの基底クラスコンストラクタ
        /// </summary>
        public BaseForm()
        {
            // Applies the designer layout (font scaling, auto scroll, client size) before the flag
            // is initialised.
            InitializeComponent();
            // Every new form starts with no recorded settings change.
            ConfigurationChange = false;
        }

        /// <summary>
        /// HELP表示で開くURLを設定する
        /// </summary>
        /// <param name="menuID">メニューID</param>
        /// <param name="iconID">アイコンID</param>
        /// <returns>URL</returns>
        public static string HelpUrlSet(string menuID, string iconID)
        {
            // Only the joined string is matched. For example, menuID "Cart" with iconID
            // "Sale_Cart" gives "CartSale_Cart", which selects the AMC_03 section page. A null
            // argument joins as an empty string, so HelpUrlSet("SiteLayout", null) still matches
            // "SiteLayout".
            switch (menuID + iconID) {
                // サイトメニュー
                case "SiteLayout":
                // The bare "SiteLayout" key and each site screen's "_Layout" variant all open the
                // same layout help page.
                case "SiteLayout_Layout":
                case "SiteStyle_Layout":
                case "SiteFuncSelect_Layout":
                case "SiteFuncAdd_Layout":
                    return @"02_AEF\02_AMC\AMC_01\AMC_0101\default.html";
                case "SiteFree":
                case "SiteLayout_Free":
                case "SiteStyle_Free":
                case "SiteFuncSelect_Free":
                case "SiteFuncAdd_Free":
                    return @"02_AEF\02_AMC\AMC_01\AMC_0102.html";
                // In the Side group, only the plain, Layout and Style keys share the section page;
                // FuncSelect_Side and FuncAdd_Side have pages of their own below.
                case "SiteSide":
                case "SiteLayout_Side":
                case "SiteStyle_Side":
                    return @"02_AEF\02_AMC\AMC_01\default.html";
                case "SiteFuncSelect_Side":
                    return @"02_AEF\02_AMC\AMC_01\AMC_0103.html";
                case "SiteFuncAdd_Side":
                    return @"02_AEF\02_AMC\AMC_01\AMC_0104\default.html";
                case "SiteModule":
                case "SiteLayout_Module":
                case "SiteStyle_Module":
                case "SiteFuncSelect_Module":
                case "SiteFuncAdd_Module":
                    // Every site screen's Module icon leads to a page under 01_ABI rather than the
                    // 02_AEF tree.
                    return @"01_ABI\ABI_05.html";
                case "PageSite":
                    return @"02_AEF\02_AMC\AMC_02\default.html";
                case "PageParts":
                    return @"01_ABI\ABI_06.html";
                // In the Cart menu, most Sale and Cart icon keys fall back to the section page.
                // Only the specific screen and icon pairs listed after this group get their own
                // pages.
                case "CartSale":
                case "CartCart_Sale":
                case "CartPostage_Sale":
                case "CartOrder_Sale":
                case "CartTax_Sale":
                case "CartCart":
                case "CartSale_Cart":
                case "CartImport_Cart":
                case "CartExport_Cart":
                    return @"02_AEF\02_AMC\AMC_03\default.html";
                case "CartSale_Sale":
                    return @"02_AEF\02_AMC\AMC_03\AMC_0301\default.html";
                case "CartImport_Sale":
                    return @"02_AEF\02_AMC\AMC_03\AMC_0303\default.html";
                case "CartExport_Sale":
                    return @"02_AEF\02_AMC\AMC_03\AMC_0304\default.html";
                case "CartCart_Cart":
                    return @"02_AEF\02_AMC\AMC_03\AMC_0305\default.html";
                case "CartPostage_Cart":
                    return @"02_AEF\02_AMC\AMC_03\AMC_0306\default.html";
                case "CartOrder_Cart":
                    return @"02_AEF\02_AMC\AMC_03\AMC_0307.html";
                case "CartTax_Cart":
                    return @"02_AEF\02_AMC\AMC_03\AMC_0308.html";
                case "DataData":
                    return @"02_AEF\02_AMC\AMC_04\default.html";
                case "DataImg_Data":
                    return @"02_AEF\02_AMC\AMC_04\AMC_0401\default.html";
                case "DataFile_Data":
                    return @"02_AEF\02_AMC\AMC_04\AMC_0402.html";
                case "DataUpload":
                case "DataImg_Upload":
                case "DataFile_Upload":
                    return @"01_ABI\ABI_07.html";
                case "DataSansyou":
                case "DataImg_Sansyou":
                case "DataFile_Sansyou":
                    return @"01_ABI\ABI_08.html";
                // These keys follow the concatenation exactly, so some have an underscore and some
                // do not; for example "ConfigServer" + "Various" gives "ConfigServerVarious". They
                // all go to the settings section page.
                case "ConfigOpen":
                case "ConfigVarious":
                case "ConfigData":
                case "ConfigSiteInfo_Various":
                case "ConfigSiteInfo_Data":
                case "ConfigPageInfo_Various":
                case "ConfigPageInfo_Data":
                case "ConfigServerVarious":
                case "ConfigServerData":
                case "ConfigSiteSetOpen":
                case "ConfigSiteSetData":
                case "ConfigCartSetOpen":
                case "ConfigCartSetData":
                case "ConfigUserSetOpen":
                case "ConfigUserSetData":
                case "ConfigDataTran_Open":
                case "ConfigDataTran_Data":
                case "ConfigFile_Open":
                case "ConfigFile_Data":
                case "ConfigPageAddress_Open":
                case "ConfigPageAddress_Data":
                case "ConfigSiteDelete_Open":
                case "ConfigSiteDelete_Various":
                case "ConfigSiteRec_Open":
                case "ConfigSiteRec_Various":
                case "ConfigPassChange_Open":
                case "ConfigPassChange_Various":
                case "ConfigPassChange_Data":
                    return @"02_AEF\02_AMC\AMC_07\default.html";
                // Each settings screen paired with its own icon opens that screen's specific page.
                case "ConfigSiteInfo_Open":
                    return @"02_AEF\02_AMC\AMC_07\AMC_0701.html";
                case "ConfigPageInfo_Open":
                    return @"02_AEF\02_AMC\AMC_07\AMC_0702.html";
                case "ConfigServerOpen":
                    return @"02_AEF\02_AMC\AMC_07\AMC_0703.html";
                case "ConfigSiteSetVarious":
                    return @"02_AEF\02_AMC\AMC_07\AMC_0704.html";
                case "ConfigCartSetVarious":
                    return @"02_AEF\02_AMC\AMC_07\AMC_0705\default.html";
                case "ConfigUserSetVarious":
                    return @"02_AEF\02_AMC\AMC_07\AMC_0706.html";
                case "ConfigDataTran_Various":
                    return @"02_AEF\02_AMC\AMC_07\AMC_0707.html";
                case "ConfigFile_Various":
                    return @"02_AEF\02_AMC\AMC_07\AMC_0708\default.html";
                case "ConfigPageAddress_Various":
                    return @"02_AEF\02_AMC\AMC_07\AMC_0709.html";
                case "ConfigSiteDelete_Data":
                    return @"02_AEF\02_AMC\AMC_07\AMC_0710\default.html";
                case "ConfigSiteRec_Data":
                    return @"02_AEF\02_AMC\AMC_07\AMC_0711.html";
                // The Password icon opens one shared page, whichever settings screen it comes
                // from.
                case "ConfigPassword":
                case "ConfigSiteInfo_Password":
                case "ConfigPageInfo_Password":
                case "ConfigServerPassword":
                case "ConfigSiteSetPassword":
                case "ConfigCartSetPassword":
                case "ConfigUserSetPassword":
                case "ConfigDataTran_Password":
                case "ConfigFile_Password":
                case "ConfigPageAddress_Password":
                case "ConfigSiteDelete_Password":
                case "ConfigSiteRec_Password":
                case "ConfigPassChange_Password":
                    return @"02_AEF\02_AMC\AMC_07\AMC_0712\default.html";
                // The Site icon from any settings screen returns the same path as
                // "ConfigPageInfo_Open".
                case "ConfigSite":
                case "ConfigSiteInfo_Site":
                case "ConfigPageInfo_Site":
                case "ConfigServerSite":
                case "ConfigSiteSetSite":
                case "ConfigCartSetSite":
                case "ConfigUserSetSite":
                case "ConfigDataTran_Site":
                case "ConfigFile_Site":
                case "ConfigPageAddress_Site":
                case "ConfigSiteDelete_Site":
                case "ConfigSiteRec_Site":
                case "ConfigPassChange_Site":
                    return @"02_AEF\02_AMC\AMC_07\AMC_0702.html";
                default:
                    // Any unknown combination returns null, so callers must check for null before
                    // they open a help page.
                    return null;
            }
        }

        /// <summary>
        /// 設定変更があったか調べる
        /// </summary>
        public bool ConfigChange
        {
            // A plain read and write with no change event; the value persists until something
            // assigns it again.
            get { return ConfigurationChange; }
            set { ConfigurationChange = value; }
        }


        #region Windows フォーム デザイナで生成されたコード 

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null if the designer adds components. InitializeComponent
            // here never creates it, so on this base form the check skips it.
            if (disposing && components != null) {
                components.Dispose();
            }
            // The base form is disposed whether or not the container existed.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(341, 288);
            this.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "BaseForm";
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }

}
