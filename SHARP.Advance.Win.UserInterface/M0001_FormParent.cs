/*
 * The main form's partial class implements the IFormParent callbacks that sub forms call, fills
 * and saves the parts and module stocks, and handles the main buttons and menu links. Saving
 * always uses a data access object passed in by the caller, and each row's order number comes from
 * the position of its control in objectListBox1 or objectListBox2. Main buttons switch tabs of
 * ultraTabControl1 through ShowMainArea, and links open a sub form only after CloseSubForm lets
 * the current one go. Upload and download run through P0901 and P0902 popups. Check changes on the
 * site map are written inside a transaction and guarded by the isInitializingSiteMap and
 * isUpdatingSiteMap flags. Closing the form can hand a backup to backgroundWorker1, which closes
 * the form again when it finishes.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;

namespace SHARP.Advance.Win.UserInterface
{
    // The namespace SHARP.Advance.Win.SiteDesignModule (S0104Logic.cs) would hide the class here.
    using SiteDesignModule = SHARP.Advance.Win.UserControls.SiteDesignModule;

    /// <summary>
    /// アイスワン メイン画面クラス（定数、IFormParent、ストックの表示と保存、メインボタン）
    /// </summary>
    public partial class M0001 : BaseForm, IFormParent
    {
        #region 定数
        /// <summary>
        /// Message IDs are keys given to advanceMessageBox.Show; W040 is public and the rest are
        /// private to this class.
        /// </summary>
        public const string MESSAGE_ID_W040 = "W040";
        private const string MESSAGE_ID_W050 = "W050";
        private const string MESSAGE_ID_Q005 = "Q005";
        private const string MESSAGE_ID_I023 = "I023";
        private const string MESSAGE_ID_W068 = "W068";
        private const string MESSAGE_ID_Q004 = "Q004";
        private const string MESSAGE_ID_Q018 = "Q018";
        private const string MESSAGE_ID_Q029 = "Q029";
        private const string MESSAGE_ID_W014 = "W014";

        // メインボタンの名前
        private const string MAIN_CONTROL_NAME_SITEDESIGN = "pictureBoxSiteDesign";
        private const string MAIN_CONTROL_NAME_PAGEDESIGN = "pictureBoxPageDesign";
        private const string MAIN_CONTROL_NAME_CART = "pictureBoxCart";
        private const string MAIN_CONTROL_NAME_DATA = "pictureBoxData";
        private const string MAIN_CONTROL_NAME_UPLOAD = "pictureBoxUpload";
        private const string MAIN_CONTROL_NAME_DOWNLOAD = "pictureBoxDownload";
        private const string MAIN_CONTROL_NAME_BLOG = "pictureBoxBlog";
        private const string MAIN_CONTROL_NAME_CONFIG = "pictureBoxConfig";
        private const string MAIN_CONTROL_NAME_PREVIEW = "pictureBoxPreview";

        // ストックに置くパーツの型名
        private const string PAGEDESIGNPARTS_NAME = "PageDesignParts";
        private const string SITEDESIGNMODULE_NAME = "SiteDesignModule";

        // DT_PAGE の列名
        private const string COLUMN_PAGE_ID = "PAGE_ID";
        private const string COLUMN_PAGE_NAME = "PAGE_NAME";
        private const string COLUMN_PAGE_KIND = "PAGE_KIND";
        private const string COLUMN_TREE_ADDR = "TREE_ADDR";
        private const string COLUMN_OPENING_FLG = "OPENING_FLG";

        /// <summary>ツリーアドレス（9桁）の末尾：カテゴリ（後ろ6桁）</summary>
        public const string END_WORD_CATEGORY = "000000";

        /// <summary>ツリーアドレス（9桁）の末尾：1階層目のページ（後ろ3桁）</summary>
        public const string END_WORD_FIRST_LEVEL_PAGE = "000";
        #endregion

        /// <summary>
        /// サイトマップでマウスを押したノード（コンテキストメニューの対象）
        /// </summary>
        private TreeNode selectedNode;

        #region IFormParent
        /// <summary>
        /// 商品データの書き出し画面を表示する
        /// </summary>
        public void ShowCsvExport()
        {
            // The event args are null here, so linkLabel7_LinkClicked must not read them when
            // reached through ShowCsvExport.
            this.linkLabel7_LinkClicked(this, null);
        }

        /// <summary>
        /// サイトの素材フォルダ（img, doc）のファイル数と容量を表示する
        /// </summary>
        public void UpdateFolderInfo(string folderName)
        {
            // The folder is SitePath + LOCAL_FOLDER + "\\" + folderName; when it does not exist,
            // both count and size stay 0 and the labels show 0.
            DirectoryInfo dir = new DirectoryInfo(AdvanceProperties.SitePath + Const.LOCAL_FOLDER + "\\" + folderName);
            int count = 0;
            long size = 0;
            if (dir.Exists)
            {
                // GetFiles lists only the folder's own files, so files in subfolders are not
                // counted.
                foreach (FileInfo file in dir.GetFiles())
                {
                    count++;
                    size += file.Length;
                }
            }
            this.label7.Text = "ファイル数：" + count;
            // Integer division after adding 1023 rounds up to whole KB: 0 bytes gives 0 KB, 1 byte
            // gives 1 KB, 1024 gives 1 KB and 1025 gives 2 KB.
            this.label8.Text = "使用容量：" + (size + 1023) / 1024 + " KB";
        }

        /// <summary>
        /// モジュールストックを保存する（ストックの並び順、区分 S。複製したモジュールは新しいモジュールにする）
        /// </summary>
        public void SaveModuleStock(AdvanceDataAcccessUtil dac)
        {
            // Rows follow the on-screen order of objectListBox2, and each item must be a
            // LabelParts wrapping a SiteDesignModule or the casts throw.
            DataTable table = M0001Logic.GetModuleStockDataTable();
            foreach (Control item in this.objectListBox2.Controls)
            {
                SiteDesignModule module = (SiteDesignModule)((LabelParts)item).SourceControl;
                // CopyModuleData runs for each module before its row is added, inside the caller's
                // transaction on dac.
                M0001Logic.CopyModuleData(module, dac);
                // The second value is the order number: table.Rows.Count + 1 before the add gives
                // 1, 2, 3 for three modules.
                table.Rows.Add(Convert.ToInt32(module.Id), table.Rows.Count + 1, 0, "S");
            }
            M0001Logic.SaveModuleStockData(table, dac);
        }

        /// <summary>
        /// パーツストックを保存する（IDのないパーツには新しいIDを付ける）
        /// </summary>
        public void SavePartsStock(AdvanceDataAcccessUtil dac)
        {
            DataTable table = M0001Logic.GetPartsStockDataTable();
            // New IDs continue from the largest stored one: with a maximum of 10 and two parts
            // without IDs, they get 11 and 12.
            int maxId = M0001Logic.GetMaxPartsId(dac);
            for (int i = 0; i < this.objectListBox1.Controls.Count; i++)
            {
                PageDesignParts parts = (PageDesignParts)((LabelParts)this.objectListBox1.Controls[i]).SourceControl;
                // A part read from a row whose PARTS_ID was DBNull has an empty Id
                // (Convert.ToString gives string.Empty), so it receives a new ID here.
                if (string.IsNullOrEmpty(parts.Id))
                {
                    // The new ID is written back to the control, so a later save reuses it instead
                    // of numbering the part again.
                    parts.Id = Convert.ToString(++maxId);
                }
                // The order number is the list position plus one, so the first part saves as 1.
                table.Rows.Add(Convert.ToInt32(parts.Id), parts.PartsName, i + 1, 0, parts.PartsDocument);
            }
            M0001Logic.SavePartsStockData(table, dac);
        }

        /// <summary>
        /// 問合せパーツストックを保存する（パーツの Data は P0203PartsInquiry）
        /// </summary>
        public void SaveInquiryPartsStock(AdvanceDataAcccessUtil dac)
        {
            // objectListBox1 must hold the inquiry parts loaded by InitInquiryPartsStock;
            // PageDesignParts items from InitPartsStock would fail the SiteDesignModule cast.
            DataTable table = M0001Logic.GetInquiryPartsStockDataTable();
            int maxId = M0001Logic.GetMaxInquiryPartsId(dac);
            for (int i = 0; i < this.objectListBox1.Controls.Count; i++)
            {
                SiteDesignModule parts = (SiteDesignModule)((LabelParts)this.objectListBox1.Controls[i]).SourceControl;
                // A part with no P0203PartsInquiry in Data gets an empty one, so the fields below
                // can be read without a null check.
                P0203PartsInquiry data = parts.Data as P0203PartsInquiry ?? new P0203PartsInquiry();
                if (string.IsNullOrEmpty(parts.Id))
                {
                    // As in SavePartsStock, IDs continue from the current maximum, and the ID is
                    // written back to the control.
                    parts.Id = Convert.ToString(++maxId);
                }
                // 入力文字数・表示行数の -1 は未設定（NULL）
                table.Rows.Add(Convert.ToInt32(parts.Id), i + 1, 0, data.ItemName ?? parts.DispText, data.IconPath, data.InputType,
                    data.NumChar < 0 ? (object)DBNull.Value : data.NumChar, data.NumberLines < 0 ? (object)DBNull.Value : data.NumberLines,
                    data.Choices, data.IndispensableFlg, data.OpeningFlg);
            }
            // Whether the rows are committed is left to the caller that owns dac.
            M0001Logic.SaveInquiryPartsStockData(table, dac);
        }

        /// <summary>
        /// プレビューを開いていない状態にする
        /// </summary>
        public void ReleasePreview()
        {
            // Only the flag is reset; the preview form itself is not touched here.
            AdvanceProperties.PreviewOpened = false;
        }

        /// <summary>
        /// 復元後にサイトを読み直す
        /// </summary>
        public void RestorePostprocessing()
        {
            // Properties are read again first, then treeView1 is rebuilt as the site map.
            this.SetProperty();
            this.SetSiteMap(this.treeView1);
        }

        /// <summary>
        /// サイト名をタイトルに表示する
        /// </summary>
        public void SetSiteName(string siteName)
        {
            this.Text = "アイスワン - " + siteName;
        }

        /// <summary>
        /// プレビュー画面を閉じる
        /// </summary>
        public void ClosePreview()
        {
            // The flag guards the call, so this.preview is closed only while it is marked open.
            if (AdvanceProperties.PreviewOpened)
            {
                this.preview.Close();
            }
        }

        /// <summary>
        /// ダウンロードしたサイトを読み直す
        /// </summary>
        public void DownloadSuccess()
        {
            // A download ends the same way as a restore: the properties and the site map are read
            // again.
            this.RestorePostprocessing();
        }

        /// <summary>
        /// ページとパーツのデバッグ情報を出力する
        /// </summary>
        public void DebugDataDump(bool isBefore)
        {
            // isBefore is passed through unchanged to select which dump M0001Logic writes.
            M0001Logic.DebugPageAndPartsDump(this.log, isBefore);
        }
        #endregion

        #region ストックの表示
        /// <summary>
        /// パーツストックに自由編集パーツを表示する
        /// </summary>
        private void InitPartsStock()
        {
            // ClearStock also resets Tag, so no selection is left pointing at a removed item.
            this.ClearStock(this.objectListBox1);
            foreach (DataRow row in M0001Logic.GetPartsData().Rows)
            {
                PageDesignParts parts = new PageDesignParts();
                // Convert.ToString turns a DBNull PARTS_ID into an empty string, which
                // SavePartsStock later replaces with a new ID.
                parts.Id = Convert.ToString(row["PARTS_ID"]);
                parts.PartsName = AdvanceUtil.ConvString(row["PARTS_NAME"]);
                parts.PartsDocument = AdvanceUtil.ConvString(row["PART_DOC"]);
                this.objectListBox1.Add(parts);
            }
            // ShowPartsStock enables the stock and button2 once the items are in place.
            this.ShowPartsStock();
        }

        /// <summary>
        /// パーツストックに問合せパーツを表示する
        /// </summary>
        private void InitInquiryPartsStock()
        {
            // Inquiry parts share objectListBox1 with the free-edit parts, so loading one kind
            // replaces the other.
            this.ClearStock(this.objectListBox1);
            foreach (DataRow row in M0001Logic.GetInquiryPartsData().Rows)
            {
                P0203PartsInquiry data = new P0203PartsInquiry();
                // SetData fills the object from the whole row first; PartsId and ItemName are then
                // set explicitly from their columns.
                data.SetData(row);
                data.PartsId = AdvanceUtil.ConvInt(row["PARTS_ID"]);
                data.ItemName = AdvanceUtil.ConvString(row["ITEM_NAME"]);
                SiteDesignModule parts = new SiteDesignModule();
                parts.Id = Convert.ToString(data.PartsId);
                parts.DispText = data.ItemName;
                // The input type of the inquiry item is stored as the module type.
                parts.ModuleType = data.InputType;
                parts.Data = data;
                this.objectListBox1.Add(parts);
            }
            this.ShowPartsStock();
        }

        /// <summary>
        /// モジュールストックにモジュールを表示する
        /// </summary>
        private void InitModuleStock()
        {
            // Unlike the parts stocks, this does not call ShowPartsStock, so the enabled state of
            // the stock is left as it is.
            this.ClearStock(this.objectListBox2);
            foreach (DataRow row in M0001Logic.GetModuleData().Rows)
            {
                SiteDesignModule module = new SiteDesignModule();
                module.Id = Convert.ToString(row["MODULE_ID"]);
                module.DispText = AdvanceUtil.ConvString(row["MODULE_NAME"]);
                module.ModuleType = AdvanceUtil.ConvString(row["MODULE_TYPE"]);
                // 複製したモジュールは Data に複製元のIDを持つ（保存時に M0001Logic.CopyModuleData が写す）
                module.Data = module.Id;
                this.objectListBox2.Add(module);
            }
        }

        private void ClearStock(ObjectListBox stock)
        {
            // Tag holds the selected LabelParts, which button1_Click reads to find the module to
            // delete.
            stock.Tag = null;
            stock.Controls.Clear();
        }

        private void ShowPartsStock()
        {
            // button2 is enabled together with the list box each time a parts stock is shown.
            this.objectListBox1.Enabled = true;
            this.button2.Enabled = true;
            this.SetViewPartsStock(true);
        }
        #endregion

        #region イベント
        private void pictureBoxSiteDesign_Click(object sender, EventArgs e)
        {
            // The site design and page design buttons reuse the matching menu item handlers
            // instead of switching tabs here.
            this.ToolStripMenuItem30_Click(sender, e);
        }

        private void pictureBoxPageDesign_Click(object sender, EventArgs e)
        {
            this.ToolStripMenuItem31_Click(sender, e);
        }

        private void pictureBoxCart_Click(object sender, EventArgs e)
        {
            // Each button maps to a fixed tab index: cart 2, data 3, config 4, and blog 5, which
            // upload and download also use.
            this.ShowMainArea(this.pictureBoxCart, 2);
        }

        private void pictureBoxData_Click(object sender, EventArgs e)
        {
            this.ShowMainArea(this.pictureBoxData, 3);
        }

        private void pictureBoxConfig_Click(object sender, EventArgs e)
        {
            this.ShowMainArea(this.pictureBoxConfig, 4);
        }

        private void pictureBoxBlog_Click(object sender, EventArgs e)
        {
            // S0401 is opened only when the switch to the blog tab actually happened.
            if (this.ShowMainArea(this.pictureBoxBlog, 5))
            {
                this.ShowSubForm(new S0401());
            }
        }

        private void pictureBoxUpload_Click(object sender, EventArgs e)
        {
            this.TransferSite(this.pictureBoxUpload, P0902.PROCESS_MODE.FTP_UPLOAD);
        }

        private void pictureBoxDownload_Click(object sender, EventArgs e)
        {
            this.TransferSite(this.pictureBoxDownload, P0902.PROCESS_MODE.FTP_DOWNLOAD);
        }

        private void pictureBoxPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Any error from the preview is logged and shown as an unknown error, so it does
                // not escape the click handler.
                this.Preview();
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// メインボタンの領域（タブ）を表示する
        /// </summary>
        /// <returns>切り替えた場合：true</returns>
        private bool ShowMainArea(PictureBox button, int tab)
        {
            try
            {
                // ClickMainControlPanel returns false when the switch did not happen, and then
                // nothing else is done here.
                if (this.ClickMainControlPanel(button, this.ultraTabControl1.Tabs[tab]))
                {
                    this.LeaveMouseMainControlPanel();
                    // activeMainButton is read after ClickMainControlPanel has run, so it is the
                    // button just switched to.
                    this.SelectMainControlPanel(this.activeMainButton);
                    return true;
                }
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
            // False also comes back after an exception, so callers treat an error like a refused
            // switch.
            return false;
        }

        /// <summary>
        /// サイトのデータをサーバへアップロード（生成してから）、またはサーバからダウンロードする
        /// </summary>
        private void TransferSite(PictureBox button, P0902.PROCESS_MODE mode)
        {
            // If the clicked button is already active, no tab switch is attempted; otherwise a
            // failed switch ends the transfer before anything starts.
            if (this.activeMainButton != button && !this.ShowMainArea(button, 5))
            {
                return;
            }
            try
            {
                if (mode == P0902.PROCESS_MODE.FTP_UPLOAD)
                {
                    // Upload first runs P0901 with these two modes set; if that popup does not
                    // return OK, nothing is transferred.
                    AdvanceProperties.SiteCreateMode = "U";
                    AdvanceProperties.SiteUnionMode = "R";
                    if (this.ShowPopUp(new P0901()) != DialogResult.OK)
                    {
                        return;
                    }
                }
                // The connection values for P0902 are copied one by one from the stored server
                // settings.
                P0702Server server = new P0702Logic().GetServerSetting();
                P0902 transfer = new P0902();
                transfer.FtpServer = server.FtpAddr;
                transfer.FtpUser = server.Ftpid;
                transfer.FtpPassword = server.Passwd;
                transfer.FtpHtmlDir = server.HtmlInitFolder;
                transfer.FtpSslDir = server.SslSiteInitFolder;
                transfer.FtpSiteMaxCapacity = server.MaxCapaSite;
                transfer.Mode = mode;
                transfer.TargetSite = P0902.TARGET_SITE.MAIN_SITE;
                // Transfers work on the "server" folder under the site path.
                transfer.LocalSitePath = AdvanceProperties.SitePath + "server";
                transfer.TitleWindow = "データ転送中";
                transfer.TitleMain = mode == P0902.PROCESS_MODE.FTP_UPLOAD ? "サイトのデータをアップロードしています。" : "サイトのデータをダウンロードしています。";
                transfer.TitleRate = "転送率";
                // After an upload the result is not checked further; only a download that returns
                // OK goes on to the restore step.
                if (this.ShowPopUp(transfer) == DialogResult.OK && mode == P0902.PROCESS_MODE.FTP_DOWNLOAD)
                {
                    // ダウンロードしたデータからサイトを復元する
                    AdvanceProperties.SiteCreateMode = "R";
                    // The site is read again only if the restore popup also returns OK.
                    if (this.ShowPopUp(new P0901()) == DialogResult.OK)
                    {
                        this.DownloadSuccess();
                    }
                }
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// サーバの未使用ファイルメニュー処理
        /// </summary>
        private void ToolStripMenuItem402_Click(object sender, EventArgs e)
        {
            try
            {
                this.ShowPopUp(new P0702());
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// サーバ設定リンク処理
        /// </summary>
        private void linkLabel13_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only this link passes a mark from the menu (pictureBox69); the other settings links
            // pass a new PictureBox that is not on the form.
            this.ShowConfigForm(this.pictureBox69, new S0603());
        }

        /// <summary>
        /// サーバ情報リンク処理
        /// </summary>
        private void linkLabel22_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ShowConfigForm(new PictureBox(), new S0607());
        }

        /// <summary>
        /// サイトの復元リンク処理
        /// </summary>
        private void linkLabel23_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ShowConfigForm(new PictureBox(), new S0611());
        }

        /// <summary>
        /// パスワード設定リンク処理
        /// </summary>
        private void linkLabel24_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ShowConfigForm(new PictureBox(), new S0612());
        }

        /// <summary>
        /// ユーザー認証設定の確認リンク処理
        /// </summary>
        private void linkLabel26_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ShowConfigForm(new PictureBox(), new S0606());
        }

        /// <summary>
        /// 各種設定の画面を表示する
        /// </summary>
        private void ShowConfigForm(PictureBox mark, Form subForm)
        {
            try
            {
                // CloseSubForm returning false means the current sub form stays open.
                if (this.CloseSubForm())
                {
                    this.ChangeMenuMark(mark);
                    this.ShowSubForm(subForm);
                    this.treeView2.Nodes.Clear();
                }
                else
                {
                    // The new sub form was never shown, so it is disposed here rather than left
                    // unused.
                    subForm.Dispose();
                }
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// サイト構造・レイアウトリンク処理
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The factory delays creating the form until the current sub form has closed; the
            // empty prefix gives help names such as "Layout".
            this.ShowSiteDesign(this.pictureBox54, string.Empty, () => new S0101());
        }

        /// <summary>
        /// スタイルシートリンク処理
        /// </summary>
        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With this prefix the first help page name becomes "Style_Layout".
            this.ShowSiteDesign(this.pictureBox55, "Style_", () => new S0103());
        }

        /// <summary>
        /// 機能選択リンク処理
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ShowSiteDesign(this.pictureBox56, "FuncSelect_", () => new S0104());
        }

        /// <summary>
        /// 機能追加リンク処理（新しいモジュールはモジュールストックに入る）
        /// </summary>
        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // ModuleId is cleared before P0111 opens, so the popup does not start from a
                // previously chosen module.
                AdvanceProperties.ModuleId = string.Empty;
                this.ShowPopUp(new P0111());
                // The module stock is loaded again only while it is visible, which is when S0104
                // is shown.
                if (this.objectListBox2.Visible)
                {
                    this.InitModuleStock();
                }
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// サイト設計の画面（S0101 レイアウト、S0103 スタイルシート、S0104 機能選択とモジュールストック）を表示する。
        /// 画面は表示中の画面を閉じてから作る（S0104 は作るときに編集中の印を付ける）
        /// </summary>
        private void ShowSiteDesign(PictureBox mark, string prefix, Func<Form> newSubForm)
        {
            try
            {
                if (!this.CloseSubForm())
                {
                    return;
                }
                Form subForm = newSubForm();
                // Only S0104 shows the module stock; every other sub form hides it.
                bool isFunctionSelect = subForm is S0104;
                this.ChangeMenuMark(mark);
                this.helpIcon1.HelpFilePath = HelpUrlSet("Site", prefix + "Layout");
                this.helpIcon2.HelpFilePath = HelpUrlSet("Site", prefix + "Free");
                this.helpIcon3.HelpFilePath = HelpUrlSet("Site", prefix + "Side");
                this.helpIcon4.HelpFilePath = HelpUrlSet("Site", prefix + "Module");
                this.ShowSubForm(subForm);
                // Visibility is set after the sub form is shown, and the stock is loaded only for
                // S0104.
                this.ChangeModuleStockVisible(isFunctionSelect);
                if (isFunctionSelect)
                {
                    this.InitModuleStock();
                }
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// モジュールストックから削除を実行する
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // A null Tag means no module is selected in the stock, and W014 is shown instead.
                if (this.objectListBox2.Tag == null)
                {
                    this.advanceMessageBox.Show(MESSAGE_ID_W014);
                    return;
                }
                // Button2 is the default, so only an explicit Yes goes on to delete.
                if (this.advanceMessageBox.Show(MESSAGE_ID_Q018, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }
                // The module is taken from the selection before SelectControlDelete removes it
                // from the list.
                SiteDesignModule module = (SiteDesignModule)((LabelParts)this.objectListBox2.Tag).SourceControl;
                this.objectListBox2.SelectControlDelete();

                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                dac.BeginTrans();
                // A module without an ID has no stored row, so only the stock is saved again.
                if (!string.IsNullOrEmpty(module.Id))
                {
                    M0001Logic.DeleteModuleStockData(Convert.ToInt32(module.Id), dac);
                }
                // Saving the remaining stock rewrites the order numbers without a gap where the
                // deleted module was.
                this.SaveModuleStock(dac);
                new JobSchedule().Schedule("M0001", "02", dac);
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// モジュールストックに置いたモジュールをダブルクリックで設定できるようにする
        /// </summary>
        private void objectListBox2_ControlAdded(object sender, ControlEventArgs e)
        {
            // Every control added to the stock, including those from InitModuleStock, gets the
            // double-click handler.
            e.Control.DoubleClick += new EventHandler(this.ModuleStock_DoubleClick);
        }

        /// <summary>
        /// モジュールストックのモジュールの設定画面を開き、閉じたら表示名を読み直す
        /// </summary>
        private void ModuleStock_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                LabelParts item = (LabelParts)sender;
                S0104.ShowModuleSetting((SiteDesignModule)item.SourceControl, this);
                // The label text is copied from the module after the settings dialog, since the
                // dialog may change its name.
                item.Text = item.SourceControl.Text;
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// サイトマップでマウスを押したノードを覚える（右クリックではコンテキストメニューがノードの選択より先に開く）
        /// </summary>
        private void treeView1_SelectNode(object sender, MouseEventArgs e)
        {
            // GetNodeAt returns null when the mouse is not over a node, so selectedNode can be
            // null.
            this.selectedNode = this.treeView1.GetNodeAt(e.X, e.Y);
        }

        /// <summary>
        /// サイトマップのチェック（公開・非公開）を変更したとき
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // サイトマップ生成中・更新中（下位ノードへの反映を含む）の変更は対象外
            if (this.isInitializingSiteMap || this.isUpdatingSiteMap)
            {
                return;
            }
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            try
            {
                // The flag is set before MatchCorrespondence, so AfterCheck events raised by its
                // own check changes return at once.
                this.isUpdatingSiteMap = true;
                dac.BeginTrans();
                this.MatchCorrespondence(e.Node, dac);
                new JobSchedule().Schedule("M0001", "01", dac);
            }
            catch (Exception exception)
            {
                // Rollback is called only while a transaction is active, since the error may come
                // before BeginTrans or after it ends.
                if (dac.IsTransaction())
                {
                    dac.Rollback();
                }
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
            finally
            {
                // The flag is reset in finally, so one failure does not block later check changes.
                this.isUpdatingSiteMap = false;
            }
        }

        /// <summary>
        /// 終了時：サイトを開いていればバックアップを確認し、バックアップは CloseBar を出して backgroundWorker1 で行う
        /// </summary>
        private void M0001_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // バックアップ後の終了、またはサイトを開いていない
                if (this.isLoopBackMainClosed || string.IsNullOrEmpty(AdvanceProperties.SiteId))
                {
                    return;
                }
                // While a backup is still running, closing is refused without asking again.
                if (this.backgroundWorker1.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
                // W068 has three answers: Cancel keeps the form open, Yes backs up first, and the
                // other answer closes without a backup.
                DialogResult ret = this.advanceMessageBox.Show(MESSAGE_ID_W068, MessageBoxDefaultButton.Button1);
                // Because of the short-circuit, CloseSubForm runs only when the answer is not
                // Cancel, and a sub form that refuses to close keeps the main form open.
                if (ret == DialogResult.Cancel || !this.CloseSubForm())
                {
                    e.Cancel = true;
                }
                else if (ret == DialogResult.Yes)
                {
                    // バックアップが終わると backgroundWorker1_RunWorkerCompleted がもう一度閉じる
                    e.Cancel = true;
                    this.closeBar.Show(this);
                    // This close is cancelled, and the worker is started with argument 1 while
                    // closeBar is shown over the form.
                    this.backgroundWorker1.RunWorkerAsync(1);
                }
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }
        #endregion
    }
}
