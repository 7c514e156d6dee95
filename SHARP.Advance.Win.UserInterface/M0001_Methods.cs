/*
 * Drives the main window's state: which menu items, main panel buttons and guide links are usable
 * for the current AdvanceProperties.EditMode, which image each panel button shows, and which MDI
 * child form fills the client area. Most flows close first and then open: CloseSubForm closes the
 * first MDI child and undoes that form's side effects, and only when it succeeds does ShowSubForm
 * dock a new child and hide the logo panel. The fields activeMainButton and activeMenuMark are
 * shared by these methods, and SetMode and InitProperty replace them with detached PictureBox
 * objects. InitProperty, SetProperty and CloseSite cover the site lifecycle, while Preview saves
 * pending edits, runs the P0901 dialog and opens the built site in a P0003 window.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabControl;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserInterface.Properties;
using System.Diagnostics;
using SHARP.Advance.Module.SiteDesignModule;
using SHARP.Advance.Module.DragDropSupport;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// アイスワン メイン画面クラス
    /// </summary>
    public partial class M0001 : BaseForm, IFormParent
    {
        #region メソッド

        /// <summary>
        /// 編集モードによって画面のetc処理を行います。
        /// </summary>
        private void SetMode()
        {
            // There are three outcomes. "A" and "N" first enable every drop-down item and then
            // override specific ones. Any other value, including the empty string InitProperty
            // leaves behind, disables every drop-down item and re-enables a short list. Example:
            // after CloseSite, EditMode is empty, so the default branch runs and all nine panel
            // buttons end up disabled with their _d images.
            switch (AdvanceProperties.EditMode)
            {
                case "A":

                    // Only the direct DropDownItems of each top-level menu are touched, so nested
                    // sub-items keep whatever state they already had.
                    foreach (ToolStripMenuItem item1 in this.menuStrip1.Items)
                    {
                        foreach (ToolStripItem item2 in item1.DropDownItems)
                        {
                            item2.Enabled = true;
                        }
                    }

                    //メニューの各項目を制御
                    this.ToolStripMenuItem10.Enabled = true;
                    this.ToolStripMenuItem11.Enabled = true;
                    this.ToolStripMenuItem14.Enabled = true;
                    this.ToolStripMenuItem30.Enabled = true;
                    this.ToolStripMenuItem33.Enabled = true;
                    this.ToolStripMenuItem402.Enabled = true;
                    this.ToolStripMenuItem410.Enabled = true;
                    this.ToolStripMenuItem411.Enabled = true;

                    //「各メイン画面の処理表示を制御
                    this.pictureBoxSiteDesign.Enabled = true;
                    this.pictureBoxPageDesign.Enabled = true;
                    this.pictureBoxCart.Enabled = true;
                    this.pictureBoxData.Enabled = true;
                    this.pictureBoxUpload.Enabled = true;
                    this.pictureBoxDownload.Enabled = true;
                    this.pictureBoxBlog.Enabled = true;
                    this.pictureBoxConfig.Enabled = true;
                    this.pictureBoxPreview.Enabled = true;

                    // Setting Enabled does not change the picture, so each panel is given its
                    // normal _a image explicitly. Without this, a panel re-enabled after the
                    // default branch would keep showing its disabled _d image.
                    this.LeaveMouseMainControlPanel(this.pictureBoxSiteDesign);
                    this.LeaveMouseMainControlPanel(this.pictureBoxPageDesign);
                    this.LeaveMouseMainControlPanel(this.pictureBoxCart);
                    this.LeaveMouseMainControlPanel(this.pictureBoxData);
                    this.LeaveMouseMainControlPanel(this.pictureBoxUpload);
                    this.LeaveMouseMainControlPanel(this.pictureBoxDownload);
                    this.LeaveMouseMainControlPanel(this.pictureBoxBlog);
                    this.LeaveMouseMainControlPanel(this.pictureBoxConfig);
                    this.LeaveMouseMainControlPanel(this.pictureBoxPreview);

                    //機能案内表示
                    this.ultraTabControl1.SelectedTab = this.ultraTabControl1.Tabs[5];

                    // Mode "A" enables the thirteen guide links and mode "N" disables them. The
                    // default branch does not call this, so the links keep their previous state
                    // there.
                    this.ChangeModeMenuArea(true);

                    break;
                case "N":

                    // The same sweep as mode "A", after which this mode turns off the site design
                    // panel and a longer list of menu items.
                    foreach (ToolStripMenuItem item1 in this.menuStrip1.Items)
                    {
                        foreach (ToolStripItem item2 in item1.DropDownItems)
                        {
                            item2.Enabled = true;
                        }
                    }

                    //メニューの各項目を制御
                    this.ToolStripMenuItem10.Enabled = false;
                    this.ToolStripMenuItem11.Enabled = false;
                    this.ToolStripMenuItem14.Enabled = false;
                    this.ToolStripMenuItem110.Enabled = false;
                    this.ToolStripMenuItem30.Enabled = false;
                    this.ToolStripMenuItem33.Enabled = false;
                    this.ToolStripMenuItem402.Enabled = false;
                    this.ToolStripMenuItem410.Enabled = false;
                    this.ToolStripMenuItem411.Enabled = false;

                    //「各メイン画面の処理表示を制御
                    this.pictureBoxSiteDesign.Enabled = false;
                    this.pictureBoxPageDesign.Enabled = true;
                    this.pictureBoxCart.Enabled = true;
                    this.pictureBoxData.Enabled = true;
                    this.pictureBoxUpload.Enabled = true;
                    this.pictureBoxDownload.Enabled = true;
                    this.pictureBoxBlog.Enabled = true;
                    this.pictureBoxConfig.Enabled = true;
                    this.pictureBoxPreview.Enabled = true;

                    // Site design is the only panel disabled in this mode, so it alone gets the _d
                    // image while the rest get _a.
                    this.InvalidateMainControlPanel(this.pictureBoxSiteDesign);
                    this.LeaveMouseMainControlPanel(this.pictureBoxPageDesign);
                    this.LeaveMouseMainControlPanel(this.pictureBoxCart);
                    this.LeaveMouseMainControlPanel(this.pictureBoxData);
                    this.LeaveMouseMainControlPanel(this.pictureBoxUpload);
                    this.LeaveMouseMainControlPanel(this.pictureBoxDownload);
                    this.LeaveMouseMainControlPanel(this.pictureBoxBlog);
                    this.LeaveMouseMainControlPanel(this.pictureBoxConfig);
                    this.LeaveMouseMainControlPanel(this.pictureBoxPreview);

                    //機能案内表示
                    this.ultraTabControl1.SelectedTab = this.ultraTabControl1.Tabs[5];

                    this.ChangeModeMenuArea(false);
                    break;
                default:
                    // In this branch every drop-down item starts disabled, and only the items
                    // listed next are re-enabled.
                    foreach (ToolStripMenuItem item1 in this.menuStrip1.Items)
                    {
                        foreach (ToolStripItem item2 in item1.DropDownItems)
                        {
                            item2.Enabled = false;
                        }
                    }
                    //メニューの各項目を制御
                    this.ToolStripMenuItem10.Enabled = true;
                    this.ToolStripMenuItem11.Enabled = true;
                    this.ToolStripMenuItem19.Enabled = true;
                    this.ToolStripMenuItem60.Enabled = true;
                    this.ToolStripMenuItem62.Enabled = true;
                    this.ToolStripMenuItem64.Enabled = true;

                    // This check must stay after the re-enable block above, because it overrides
                    // items 10 and 11. Moving it earlier would leave them enabled.
                    if (this.isDBVersionBig)
                    {
                        // 旧ｻｲﾄから開いた場合は「上書き保存」「名前をつけて保存」を利用不可とする。
                        this.ToolStripMenuItem10.Enabled = false;
                        this.ToolStripMenuItem11.Enabled = false;
                    }

                    // 各メイン画面の処理表示を制御
                    this.pictureBoxSiteDesign.Enabled = false;
                    this.pictureBoxPageDesign.Enabled = false;
                    this.pictureBoxCart.Enabled = false;
                    this.pictureBoxData.Enabled = false;
                    this.pictureBoxUpload.Enabled = false;
                    this.pictureBoxDownload.Enabled = false;
                    this.pictureBoxBlog.Enabled = false;
                    this.pictureBoxConfig.Enabled = false;
                    this.pictureBoxPreview.Enabled = false;

                    // Every panel is disabled here, so all of them get their _d image.
                    this.InvalidateMainControlPanel(this.pictureBoxSiteDesign);
                    this.InvalidateMainControlPanel(this.pictureBoxPageDesign);
                    this.InvalidateMainControlPanel(this.pictureBoxCart);
                    this.InvalidateMainControlPanel(this.pictureBoxData);
                    this.InvalidateMainControlPanel(this.pictureBoxUpload);
                    this.InvalidateMainControlPanel(this.pictureBoxDownload);
                    this.InvalidateMainControlPanel(this.pictureBoxBlog);
                    this.InvalidateMainControlPanel(this.pictureBoxConfig);
                    this.InvalidateMainControlPanel(this.pictureBoxPreview);

                    //機能案内表示
                    this.ultraTabControl1.SelectedTab = this.ultraTabControl1.Tabs[5];
                    break;
            }

            //初期化
            this.activeMainButton = new PictureBox();
            // Both shared fields become detached PictureBox objects that belong to no form.
            // ClickMainControlPanel therefore never treats the previous button as already active,
            // and later Visible toggles act on an off-form box. The old menu mark is not hidden
            // here, which is why ChangeModeSet keeps its own reference to it.
            this.activeMenuMark = new PictureBox();
        }

        /// <summary>
        /// 機能案内リンクのEnableを変更します。
        /// </summary>
        /// <param name="enabled">trueの場合：活性、falseの場合：非活性</param>
        private void ChangeModeMenuArea(Boolean enabled)
        {
            // All thirteen links share one flag and nothing else is changed, so callers choose
            // when they are usable.
            this.linkLabel8.Enabled = enabled;
            this.linkLabel9.Enabled = enabled;
            this.linkLabel10.Enabled = enabled;
            this.linkLabel25.Enabled = enabled;
            this.linkLabel15.Enabled = enabled;
            this.linkLabel14.Enabled = enabled;
            this.linkLabel13.Enabled = enabled;
            this.linkLabel22.Enabled = enabled;
            this.linkLabel23.Enabled = enabled;
            this.linkLabel24.Enabled = enabled;
            this.linkLabel26.Enabled = enabled;
            this.linkLabel5.Enabled = enabled;
            this.linkLabel7.Enabled = enabled;
        }

        /// <summary>
        /// プロパティの初期化
        /// </summary>
        private void InitProperty()
        {
            // Clearing EditMode sends the next SetMode call into its default branch. SetProperty
            // refills PatternId and SiteFolderName only when EditMode is non-empty, so after this
            // they stay empty until a mode is set.
            AdvanceProperties.SiteId = string.Empty;
            AdvanceProperties.EditMode = string.Empty;
            AdvanceProperties.PatternId = string.Empty;
            AdvanceProperties.ItemId = string.Empty;
            AdvanceProperties.ModuleId = string.Empty;
            AdvanceProperties.PageId = string.Empty;
            AdvanceProperties.PageKind = string.Empty;
            AdvanceProperties.PartsDoc = string.Empty;
            AdvanceProperties.PartsID = string.Empty;
            AdvanceProperties.SiteFolderName = string.Empty;
            AdvanceProperties.PictureFolderPath = string.Empty;
            AdvanceProperties.DocumentFolderPath = string.Empty;

            // The shared fields are reset here as well, so the first panel click after a site
            // closes always passes ClickMainControlPanel's same-button check.
            this.activeMainButton = new PictureBox();
            this.activeMenuMark = new PictureBox();
        }

        /// <summary>
        /// プロパティの設定
        /// </summary>
        private void SetProperty()
        {
            //レイアウトパターンと、フォルダ名を取得する
            if (!string.IsNullOrEmpty(AdvanceProperties.EditMode))
            {
                // With an empty EditMode both values keep their previous contents. SiteFolderName
                // is the one path segment of the preview address that varies, as Preview builds
                // it.
                AdvanceProperties.PatternId = M0001Logic.GetLayoutPattern();
                AdvanceProperties.SiteFolderName = M0001Logic.GetSiteFolderName();
            }
        }

        /// <summary>
        /// サイトを閉じたとき
        /// </summary>
        /// <returns>適切に終了できたかどうか</returns>
        private bool CloseSite()
        {
            // Cancel closes nothing. Yes closes the site and runs the backup. Any other result
            // closes the site without a backup.
            DialogResult ret = this.advanceMessageBox.Show(MESSAGE_ID_W068, MessageBoxDefaultButton.Button1);
            if (ret == DialogResult.Cancel)
            {
                return false;
            }
            else if (!this.CloseSubForm())
            {
                // The open child form has to close first. If it refuses, the site stays open and
                // no property is reset.
                return false;
            }
            else
            {
                // The wait cursor is shown only around the backup call, and only for a Yes answer.
                if (ret == DialogResult.Yes)
                {
                    // 2012/12/08 Redmine#17990対応 Start
                    this.Cursor = Cursors.WaitCursor;
                    // 2012/12/08 Redmine#17990対応 End

                    M0001Logic.BackUp();

                    // 2012/12/08 Redmine#17990対応 Start
                    this.Cursor = Cursors.Default;
                    // 2012/12/08 Redmine#17990対応 End
                }
                // Resetting the properties here means a later SetMode call falls into its default
                // branch. Returning true tells the caller the site is closed.
                this.InitProperty();

                //キャプションの変更
                this.Text = "アイスワン";

                //画面の再描画を行う
                this.Refresh();

                return true;
            }
        }

        /// <summary>
        /// プレビューを表示する
        /// </summary>
        private void Preview()
        {
            // IsPreview stays raised for the whole method and is lowered in finally. That covers
            // the early returns and the swallowed COM exception too.
            AdvanceProperties.IsPreview = true;
            Cursor oldCursor = System.Windows.Forms.Cursor.Current;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                //編集中だった場合は一時保存する
                if (this.MdiChildren.Length > 0 && AdvanceProperties.IsEditedSubForm)
                {
                    // Only the first MDI child is saved, and only when IsEditedSubForm is set. If
                    // SaveData fails, the preview is abandoned and the child stays open.
                    ISubForm subform = (ISubForm)this.MdiChildren[0];
                    if (!subform.SaveData())
                    {
                        return;
                    }
                }

                //P0901のプロパティを決める
                AdvanceProperties.SiteCreateMode = "U";
                // These two values are set immediately before the modal P0901 dialog. An Abort or
                // Cancel result from it ends the preview before any file is copied.
                AdvanceProperties.SiteUnionMode = "P";
                P0901 SiteCreate = new P0901();

                DialogResult ret = SiteCreate.ShowDialog(this);

                //Dialogの結果の判定
                if (ret == DialogResult.Abort || ret == DialogResult.Cancel)
                {
                    SiteCreate.Close();
                    return;
                }

                AdvanceUtil.CopyNewDefaultImageToMySite();

                // The address is fixed except for AdvanceProperties.SiteFolderName, which
                // SetProperty fills from M0001Logic.
                Uri uri = new Uri(@"http://127.0.0.1:11213/" + AdvanceProperties.SiteFolderName +
                                    @"/local/index.html");
                System.Windows.Forms.WebBrowser previewWebBrowser = new System.Windows.Forms.WebBrowser();

                //プレビューが Openしていたら、もう一度立ち上げなおす
                if (AdvanceProperties.PreviewOpened)
                {
                    // An open preview window is closed before a new P0003 replaces it, so the
                    // preview field only ever holds the latest window.
                    this.preview.Close();
                }

                //プレビューを閉じて再度開く
                this.preview = new P0003();

                //プレビュー部分多重化に対応のため修正 2013/07/17
                for (int i = 0; i < this.preview.Controls.Count; i++)
                {
                    // The loop leaves previewWebBrowser holding the first direct child whose
                    // runtime type name is exactly "WebBrowser". Each non-matching child before it
                    // sets the variable to null, and break stops the loop at the match. Because
                    // the comparison is by name, a subclass with a different name does not match.
                    string Control = this.preview.Controls[i].GetType().Name; //コントロールの名前
                    string targetType = "WebBrowser";//比較する名前
                    if (Control.Equals(targetType))
                    {
                        previewWebBrowser = (System.Windows.Forms.WebBrowser)this.preview.Controls[i];
                        break;
                    }
                    else
                    {
                        previewWebBrowser = null;
                    }
                }

                // The URL is assigned first, then a complete refresh reloads the page without
                // using the cache, and only then is the window shown.
                previewWebBrowser.Url = uri;
                previewWebBrowser.Refresh(WebBrowserRefreshOption.Completely);
                this.preview.Show();
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                //Webブラウザのキャンセルなので何もしない。
            }
            finally
            {
                // The cursor captured on entry is restored here whether the method returned early,
                // succeeded, or hit a COM exception.
                System.Windows.Forms.Cursor.Current = oldCursor;
                AdvanceProperties.IsPreview = false;
            }
        }

        /// <summary>
        /// httpデーモンを起動する場合に使用する。
        /// </summary>
        private void BootAnHttpd()
        {
            // アプリケーション用apacheを起動
            if (Process.GetProcessesByName("httpd").Length > 0)
            {
                //起動していない場合起動する
            }
            else
                Process.Start(AdvanceProperties.AppPath + @"\httpd\httpd.exe");
        }

        /// <summary>
        /// メインコントロールパネルのMouseLeaveイベント処理
        /// </summary>
        /// <param name="picBox">対象のPictureBox</param>
        private void LeaveMouseMainControlPanel(PictureBox picBox)
        {
            //対象のPictureBoxの名称により、画像を変更する
            switch (picBox.Name)
            {
                // The image is chosen by matching the box's Name against the MAIN_CONTROL_NAME_
                // constants. A name that matches none leaves the image unchanged. The _a images
                // are the normal state.
                case MAIN_CONTROL_NAME_SITEDESIGN:
                    picBox.Image = Resources.sitedesign_a;
                    break;
                case MAIN_CONTROL_NAME_PAGEDESIGN:
                    picBox.Image = Resources.pagedesign_a;
                    break;
                case MAIN_CONTROL_NAME_CART:
                    picBox.Image = Resources.cart_a;
                    break;
                case MAIN_CONTROL_NAME_DATA:
                    picBox.Image = Resources.data_a;
                    break;
                case MAIN_CONTROL_NAME_UPLOAD:
                    picBox.Image = Resources.upload_a;
                    break;
                case MAIN_CONTROL_NAME_DOWNLOAD:
                    picBox.Image = Resources.download_a;
                    break;
                case MAIN_CONTROL_NAME_BLOG:
                    picBox.Image = Resources.blog_a;
                    break;
                case MAIN_CONTROL_NAME_CONFIG:
                    picBox.Image = Resources.config_a;
                    break;
                case MAIN_CONTROL_NAME_PREVIEW:
                    picBox.Image = Resources.preview_a;
                    break;
            }
        }

        /// <summary>
        /// メインコントロールパネルのMouseLeaveイベント処理
        /// </summary>
        private void LeaveMouseMainControlPanel()
        {
            //各ピクチャーボックスにセットする
            //サイト設計
            if (this.pictureBoxSiteDesign.Enabled)
            {
                // Site design is reset only while it is enabled, so in mode "N" it keeps its
                // disabled _d image. Every other panel is reset unconditionally.
                this.pictureBoxSiteDesign.Image = Resources.sitedesign_a;
            }

            this.pictureBoxPageDesign.Image = Resources.pagedesign_a;
            this.pictureBoxCart.Image = Resources.cart_a;
            this.pictureBoxData.Image = Resources.data_a;
            this.pictureBoxUpload.Image = Resources.upload_a;
            this.pictureBoxDownload.Image = Resources.download_a;
            this.pictureBoxBlog.Image = Resources.blog_a;
            this.pictureBoxConfig.Image = Resources.config_a;
            this.pictureBoxPreview.Image = Resources.preview_a;
        }

        /// <summary>
        ///  メインコントロールパネルのMouseEnterイベント処理
        /// </summary>
        /// <param name="picBox">対象のPictureBox</param>
        private void OnMouseMainControlPanel(PictureBox picBox)
        {
            //対象のPictureBoxの名称により、画像を変更する
            switch (picBox.Name)
            {
                // Same name matching as the leave handler, but with the _b images shown while the
                // pointer is over a panel.
                case MAIN_CONTROL_NAME_SITEDESIGN:
                    picBox.Image = Resources.sitedesign_b;
                    break;
                case MAIN_CONTROL_NAME_PAGEDESIGN:
                    picBox.Image = Resources.pagedesign_b;
                    break;
                case MAIN_CONTROL_NAME_CART:
                    picBox.Image = Resources.cart_b;
                    break;
                case MAIN_CONTROL_NAME_DATA:
                    picBox.Image = Resources.data_b;
                    break;
                case MAIN_CONTROL_NAME_UPLOAD:
                    picBox.Image = Resources.upload_b;
                    break;
                case MAIN_CONTROL_NAME_DOWNLOAD:
                    picBox.Image = Resources.download_b;
                    break;
                case MAIN_CONTROL_NAME_BLOG:
                    picBox.Image = Resources.blog_b;
                    break;
                case MAIN_CONTROL_NAME_CONFIG:
                    picBox.Image = Resources.config_b;
                    break;
                case MAIN_CONTROL_NAME_PREVIEW:
                    picBox.Image = Resources.preview_b;
                    break;
            }
        }

        /// <summary>
        /// メインコントロールパネルの選択状態を表示状態に変更
        /// </summary>
        /// <param name="picBox">対象のPictureBox</param>
        private void SelectMainControlPanel(PictureBox picBox)
        {
            //対象のPictureBoxの名称により、画像を変更する
            switch (picBox.Name)
            {
                // Same name matching, using the _c images. ChangeModeSet calls this after
                // resetting all panels to _a, so only the active panel looks selected.
                case MAIN_CONTROL_NAME_SITEDESIGN:
                    picBox.Image = Resources.sitedesign_c;
                    break;
                case MAIN_CONTROL_NAME_PAGEDESIGN:
                    picBox.Image = Resources.pagedesign_c;
                    break;
                case MAIN_CONTROL_NAME_CART:
                    picBox.Image = Resources.cart_c;
                    break;
                case MAIN_CONTROL_NAME_DATA:
                    picBox.Image = Resources.data_c;
                    break;
                case MAIN_CONTROL_NAME_UPLOAD:
                    picBox.Image = Resources.upload_c;
                    break;
                case MAIN_CONTROL_NAME_DOWNLOAD:
                    picBox.Image = Resources.download_c;
                    break;
                case MAIN_CONTROL_NAME_BLOG:
                    picBox.Image = Resources.blog_c;
                    break;
                case MAIN_CONTROL_NAME_CONFIG:
                    picBox.Image = Resources.config_c;
                    break;
                case MAIN_CONTROL_NAME_PREVIEW:
                    picBox.Image = Resources.preview_c;
                    break;
            }
        }

        /// <summary>
        /// メインコントロールパネルを使用不可に変更
        /// </summary>
        /// <param name="picBox">対象のPictureBox</param>
        private void InvalidateMainControlPanel(PictureBox picBox)
        {
            //対象のPictureBoxの名称により、画像を変更する
            switch (picBox.Name)
            {
                // Same name matching, using the _d images. SetMode pairs this with Enabled =
                // false.
                case MAIN_CONTROL_NAME_SITEDESIGN:
                    picBox.Image = Resources.sitedesign_d;
                    break;
                case MAIN_CONTROL_NAME_PAGEDESIGN:
                    picBox.Image = Resources.pagedesign_d;
                    break;
                case MAIN_CONTROL_NAME_CART:
                    picBox.Image = Resources.cart_d;
                    break;
                case MAIN_CONTROL_NAME_DATA:
                    picBox.Image = Resources.data_d;
                    break;
                case MAIN_CONTROL_NAME_UPLOAD:
                    picBox.Image = Resources.upload_d;
                    break;
                case MAIN_CONTROL_NAME_DOWNLOAD:
                    picBox.Image = Resources.download_d;
                    break;
                case MAIN_CONTROL_NAME_BLOG:
                    picBox.Image = Resources.blog_d;
                    break;
                case MAIN_CONTROL_NAME_CONFIG:
                    picBox.Image = Resources.config_d;
                    break;
                case MAIN_CONTROL_NAME_PREVIEW:
                    picBox.Image = Resources.preview_d;
                    break;
            }
        }

        /// <summary>
        /// メインコントロールパネルのClickイベント処理(各メニューを開く)
        /// </summary>
        /// <param name="button">対象のPictureBox</param>
        /// <param name="tab">表示するタブ</param>
        /// <returns>処理が行われたかどうか</returns>
        private bool ClickMainControlPanel(PictureBox button, UltraTab tab)
        {
            // A click on the already active button does nothing and returns false, so callers skip
            // the reload.
            if (this.activeMainButton == button)
            {
                return false;
            }

            // If the open child refuses to close, the active button and the selected tab stay as
            // they were.
            if (!this.CloseSubForm())
            {
                return false;
            }

            // The button is recorded only after the child has closed, so a refused close leaves it
            // free to be clicked again.
            this.activeMainButton = button;
            this.ultraTabControl1.SelectedTab = tab;

            return true;
        }

        /// <summary>
        /// メインメニュー項目画像(activeMenuMark)を変更します。
        /// </summary>
        /// <param name="newMark">新しいメニュー</param>
        private void ChangeMenuMark(PictureBox newMark)
        {
            // The current mark is hidden before the field is swapped, so only one mark is visible
            // at a time. The field must not be null here.
            this.activeMenuMark.Visible = false;
            this.activeMenuMark = newMark;
            this.activeMenuMark.Visible = true;
        }

        /// <summary>
        /// メインメニュー項目画像(activeMenuMark)を非表示にします。
        /// </summary>
        private void ClearMenuMark()
        {
            // The field keeps pointing at the hidden mark, so a later ChangeMenuMark hides it
            // again without harm.
            this.activeMenuMark.Visible = false;
        }

        /// <summary>
        /// メインメニュー(パーツをドラッグする部分)を常時表示します。
        /// </summary>
        private void ActivateMenuArea()
        {
            // Nothing happens when the first control pane is already pinned. Otherwise the lock
            // image is set and that pane is activated.
            if (!(this.ultraDockManager1.ControlPanes[0].Pinned))
            {
                this.pictureBox3.Image = Resources.lock01;
                this.ultraDockManager1.ControlPanes[0].Activate();
            }
        }

        /// <summary>
        /// 編集中の子フォームを閉じます。
        /// </summary>
        /// <returns>成功した場合：true、失敗した場合：false</returns>
        private bool CloseSubForm()
        {
            // The default overload also clears the menu mark after a successful close.
            return this.CloseSubForm(true);
        }

        /// <summary>
        /// 編集中の子フォームを閉じます。
        /// </summary>
        /// <param name="isClearMenuMark">メインメニュー項目画像をクリアするかどうか</param>
        /// <returns>成功した場合：true、失敗した場合：false</returns>
        private bool CloseSubForm(bool isClearMenuMark)
        {
            // With no child open, nothing is cleaned up and true is returned straight away.
            if (this.MdiChildren.Length > 0)
            {
                // The type name is taken before Close, so the cleanup switch below can still pick
                // the right branch once the child has gone.
                string formName = this.MdiChildren.GetValue(0).GetType().Name;
                Form form = (Form)this.MdiChildren.GetValue(0);

                form.Close();

                // If a child is still listed after Close, the close did not complete. False is
                // returned before any cleanup, so the panels still match the open form.
                if (this.MdiChildren.Length > 0)
                {
                    return false;
                }

                // Each case undoes what its form needed. S0201 and S0203 reload the stocks that
                // EditPage loads for them. S0501 and S0502 clear the tree, the labels and button3.
                // S0603 re-enables the preview controls.
                switch (formName)
                {
                    case "S0201":
                        this.InitPartsStock();
                        break;
                    case "S0203":
                        this.InitInquiryPartsStock();
                        break;
                    case "S0501":
                        this.button3.Enabled = false;
                        try
                        {
                            // isClear is raised only while treeView3 is cleared, and finally
                            // lowers it even if Clear throws.
                            this.isClear = true;
                            this.treeView3.Nodes.Clear();
                        }
                        finally
                        {
                            this.isClear = false;
                        }
                        this.label7.Text = string.Empty;
                        this.label8.Text = string.Empty;
                        break;
                    case "S0502": // 2012/12/08 Redmine#17825対応
                        this.button3.Enabled = false;
                        try
                        {
                            this.isClear = true;
                            this.treeView3.Nodes.Clear();
                        }
                        finally
                        {
                            this.isClear = false;
                        }
                        this.label7.Text = string.Empty;
                        this.label8.Text = string.Empty;
                        break;
                    case "S0603":
                        // The preview menu items and panel are re-enabled, and the panel is given
                        // its normal _a image, because Enabled alone does not change it.
                        this.ToolStripMenuItem14.Enabled = true;
                        this.ToolStripMenuItem36.Enabled = true;
                        this.pictureBoxPreview.Enabled = true;
                        this.LeaveMouseMainControlPanel(this.pictureBoxPreview);
                        break;
                }

                // Callers that are about to set a new mark can pass false. ChangeMenuMark hides
                // the previous mark in any case.
                if (isClearMenuMark)
                {
                    this.ClearMenuMark();
                }

                // The logo panel is shown again to fill the space the closed child leaves.
                // ShowSubForm hides it when the next child opens.
                this.panelLogo.Controls[0].Visible = false;
                this.panelLogo.Visible = true;
                this.panelLogo.Controls[0].Visible = true;

                // A full garbage collection is forced after every successful close.
                System.GC.Collect();
            }

            return true;
        }

        /// <summary>
        /// サブフォームを表示します。
        /// </summary>
        /// <param name="subForm">表示するサブフォーム</param>
        private void ShowSubForm(object subForm)
        {
            // An argument that is not a Form throws InvalidCastException here. MdiParent is set
            // before Show, so the form opens inside the main window and fills it.
            Form form = (Form)subForm;
            form.MdiParent = this;
            form.Dock = DockStyle.Fill;
            form.Show();
            this.panelLogo.Visible = false;
        }

        /// <summary>
        /// ポップアップフォームを表示します。
        /// </summary>
        /// <param name="popUp">表示するポップアップフォーム</param>
        /// <returns>ダイアログの結果</returns>
        private DialogResult ShowPopUp(object popUp)
        {
            // The dialog is modal, and the form is closed before its result is returned to the
            // caller.
            Form form = (Form)popUp;
            DialogResult result = form.ShowDialog(this);
            form.Close();

            return result;
        }

        /// <summary>
        /// 編集モードを設定します。
        /// </summary>
        private void ChangeModeSet()
        {
            try
            {
                // The select mode is set before P0002 is created, so it is already in place when
                // the dialog opens.
                AdvanceProperties.ModeSelectMode = "1";
                // The old mark is saved here because SetMode will replace activeMenuMark, and this
                // reference is the only way left to hide it.
                PictureBox oldMark = this.activeMenuMark;

                P0002 P0002 = new P0002();
                // Only OK continues. Any other result leaves the mode and the screen untouched.
                DialogResult ret = P0002.ShowDialog(this);
                if (ret == DialogResult.OK)
                {
                    //編集モードの設定
                    this.SetMode();

                    if (string.IsNullOrEmpty(AdvanceProperties.PatternId))
                    {
                        // With no pattern, the new mode is already applied but only the warning is
                        // shown and no page form opens.
                        advanceMessageBox.Show(MESSAGE_ID_W050);
                    }
                    else if (this.activeMainButton != this.pictureBoxPageDesign)
                    {
                        AdvanceProperties.IsEditedSubForm = false;

                        //初期化
                        oldMark.Visible = false;

                        // 2012/12/12 Redmine#17990対応 Start
                        //メインメニュー押下
                        if (!this.ClickMainControlPanel(this.pictureBoxPageDesign, this.ultraTabControl1.Tabs[1]))
                        {
                            // ClickMainControlPanel returns false when the child form won't close.
                            // The new mode then stays applied, but page design is not opened.
                            return;
                        }

                        // The order is: pin the menu area, disable the parts stock, set the help
                        // paths, reset all panel images, then mark page design as selected.
                        this.ActivateMenuArea();
                        this.InvalidatePartsStock();
                        //サイト情報Helpボタンのファイルパス設定
                        this.helpIcon5.HelpFilePath = HelpUrlSet("Page", "Site");
                        //写真・動画ツールHelpボタンのファイルパス設定
                        this.helpIcon6.HelpFilePath = HelpUrlSet("Page", "Parts");

                        //メニュー項目をクリア
                        this.LeaveMouseMainControlPanel();

                        //メニュー項目の設定
                        this.SelectMainControlPanel(this.activeMainButton);

                        //トップページを選択
                        this.SetViewPartsStock(false);
                        // The first tree node is selected and coloured before the parts stock is
                        // loaded for it.
                        this.treeView1.SelectedNode = this.treeView1.Nodes[0];
                        this.SetEditPageColor();

                        // 部品ストックの表示初期化(部品の読込)
                        this.InitPartsStock();

                        //0はページフォーム内で使用されないが、セットしておく（多重起動に備えて）
                        AdvanceProperties.PageId = "0";
                        // S0201 is opened last, after PageId and the parts stock are already in
                        // place.
                        this.ShowSubForm(new S0201());
                        // 2012/12/12 Redmine#17990対応 End
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any exception in this flow is logged and shown as a generic error instead of
                // propagating to the caller.
                log.Error(e);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// レイアウト・機能選択設定します。
        /// </summary>
        private void SetLayout()
        {
            try
            {
                P0101 p0101 = new P0101();
                DialogResult ret = p0101.ShowDialog(this);
                // An empty PatternId returns before the dialog result is checked, so even OK does
                // nothing without a pattern. With a pattern, only OK continues.
                if (string.IsNullOrEmpty(AdvanceProperties.PatternId))
                {
                    return;
                }
                else if (ret == DialogResult.OK)
                {
                    // formName stays empty when no child is open, so neither of the form-name
                    // reloads below runs.
                    string formName = string.Empty;
                    if (this.MdiChildren.Length > 0)
                    {
                        formName = this.MdiChildren.GetValue(0).GetType().Name;
                    }

                    AdvanceProperties.IsEditedSubForm = false;

                    // The edited flag is cleared and the pattern stored before any reload, so the
                    // close calls below run with the flag already cleared.
                    S0101Logic.UpdatePatternId();

                    //表示しているコンテンツがレイアウトならリロードする
                    if (formName == "S0101")
                    {
                        // Each reload closes the child and reopens it. A refused close returns at
                        // once and skips every later reload.
                        if (!this.CloseSubForm())
                        {
                            return;
                        }

                        // The default CloseSubForm has just cleared the mark, and here it is set
                        // to the layout mark before the layout help paths.
                        this.ChangeMenuMark(this.pictureBox54);

                        //サイト設計　レイアウト

                        //レイアウトHelpボタンのファイルパス設定
                        this.helpIcon1.HelpFilePath = HelpUrlSet("Site", "Layout");
                        //レイアウトHelpボタンのファイルパス設定
                        this.helpIcon2.HelpFilePath = HelpUrlSet("Site", "Free");
                        //レイアウトHelpボタンのファイルパス設定
                        this.helpIcon3.HelpFilePath = HelpUrlSet("Site", "Side");
                        //レイアウトHelpボタンのファイルパス設定
                        this.helpIcon4.HelpFilePath = HelpUrlSet("Site", "Module");

                        // The layout form is recreated, so it is built after the pattern update
                        // above.
                        this.ShowSubForm(new S0101());

                    }

                    //表示しているコンテンツが機能選択ならリロードする
                    if (formName == "S0104")
                    {
                        if (!this.CloseSubForm())
                        {
                            return;
                        }

                        // Same reload for S0104, using its own mark and the FuncSelect help paths.
                        this.ChangeMenuMark(this.pictureBox56);

                        //サイト設計　機能選択

                        //レイアウトHelpボタンのファイルパス設定
                        this.helpIcon1.HelpFilePath = HelpUrlSet("Site", "FuncSelect_Layout");
                        //レイアウトHelpボタンのファイルパス設定
                        this.helpIcon2.HelpFilePath = HelpUrlSet("Site", "FuncSelect_Free");
                        //レイアウトHelpボタンのファイルパス設定
                        this.helpIcon3.HelpFilePath = HelpUrlSet("Site", "FuncSelect_Side");
                        //レイアウトHelpボタンのファイルパス設定
                        this.helpIcon4.HelpFilePath = HelpUrlSet("Site", "FuncSelect_Module");

                        this.ShowSubForm(new S0104());
                        // The module stock controls are shown and filled only after S0104 is on
                        // screen.
                        this.ChangeModuleStockVisible(true);
                        this.InitModuleStock();
                    }

                    //表示しているコンテンツがページならリロードする
                    if (this.activeMainButton == this.pictureBoxPageDesign)
                    {
                        // This test uses activeMainButton rather than the form name, so any page
                        // child open under page design is replaced by S0201 on the top page.
                        if (!this.CloseSubForm())
                        {
                            return;
                        }
                        //ページ設計　サイトパーツ

                        //レイアウトHelpボタンのファイルパス設定
                        this.helpIcon5.HelpFilePath = HelpUrlSet("Page", "Site");
                        //パーツ管理Helpボタンのファイルパス設定
                        this.helpIcon6.HelpFilePath = HelpUrlSet("Page", "Parts");

                        //トップページを選択
                        this.treeView1.SelectedNode = this.treeView1.Nodes[0];
                        // The top node is coloured and the parts stock reloaded before S0201
                        // reopens.
                        this.SetEditPageColor();

                        // 部品ストックの表示初期化(部品の読込)
                        this.InitPartsStock();

                        //0はページフォーム内で使用されないが、セットしておく（多重起動に備えて）
                        AdvanceProperties.PageId = "0";
                        // PageId is set before S0201 is created, matching ChangeModeSet.
                        this.ShowSubForm(new S0201());
                    }
                }
            }
            catch (System.Exception e)
            {
                // Exceptions here are logged and reported the same way as in ChangeModeSet.
                log.Error(e);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 機能選択までの間に存在するモジュール部品の表示を切り替える
        /// </summary>
        /// <param name="visible">表示・非表示</param>
        private void ChangeModuleStockVisible(bool visible)
        {
            // All six module stock controls take the same visibility together.
            this.pictureBox13.Visible = visible;
            this.pictureBox14.Visible = visible;
            this.pictureBox15.Visible = visible;
            this.helpIcon4.Visible = visible;
            this.button1.Visible = visible;
            this.objectListBox2.Visible = visible;
        }

        /// <summary>
        /// ページ編集を行います。
        /// </summary>
        private void EditPage()
        {
            // The parts stock view is switched off before the close attempt, so it stays off even
            // if the child refuses to close.
            this.SetViewPartsStock(false);
            //編集中の子画面を閉じる
            if (!this.CloseSubForm())
            {
                //閉じられなかったら終了する
                return;
            }

            //ページに色を付ける
            this.SetEditPageColor();

            // PageId is taken from the selected node's Name before the new form is created.
            AdvanceProperties.PageId = this.treeView1.SelectedNode.Name;

            // The node Tag is converted to an int to pick the form. Example: Tag "4" loads the
            // inquiry stock and opens S0203. A null Tag converts to 0 and matches no case, so the
            // child is closed and PageId changed but no form opens. A non-numeric string throws
            // FormatException.
            switch (Convert.ToInt32(this.treeView1.SelectedNode.Tag))
            {
                case 1: //トップページ
                case 2: //詳細ページ
                case 3: //下層ページ
                    // 部品ストックの表示初期化(部品の読込)
                    this.InitPartsStock();
                    // Pages 1 to 3 share S0201 with the normal parts stock, which CloseSubForm
                    // reloads again when that form closes.
                    this.ShowSubForm(new S0201());
                    break;
                case 4: //申し込みページ
                    // 部品ストックの表示初期化(部品の読込)
                    this.InitInquiryPartsStock();
                    // The inquiry page uses its own stock, which CloseSubForm reloads for S0203.
                    this.ShowSubForm(new S0203());
                    break;
                case 5: // カートページ
                    // The cart and order pages, cases 5 to 7, use no parts stock, so it is
                    // disabled before their form opens.
                    this.InvalidatePartsStock();
                    this.ShowSubForm(new S0204());
                    break;
                case 6: //注文ページ
                    this.InvalidatePartsStock();
                    this.ShowSubForm(new S0205());
                    break;
                case 7: //注文完了ページ
                    this.InvalidatePartsStock();
                    this.ShowSubForm(new S0206());
                    break;
            }
        }

        #endregion
    }
}
