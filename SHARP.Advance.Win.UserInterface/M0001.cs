/*
 * Acts as the main MDI parent window. On load it calls BootAnHttpd, shows the splash and an
 * optional version notice, lets the user pick a site, and then opens the server settings panel or
 * the page design panel according to what the popups left in the shared static AdvanceProperties.
 * Most menu handlers follow one pattern: close or save the current work, show a popup, refresh the
 * menus with SetMode, ChangeModeSet or SetLayout, switch the main panel through
 * ClickMainControlPanel, LeaveMouseMainControlPanel and SelectMainControlPanel, and show a sub
 * form inside this window. Unsaved edits are tracked by the single flag
 * AdvanceProperties.IsEditedSubForm and guarded by a Yes, No or Cancel prompt against the first
 * MDI child. The load and menu handlers log any exception and show a generic error message, while
 * the two parts handlers discard theirs.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Xml.XPath;
using System.Diagnostics;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;
using SHARP.Advance.Win.UserInterface;

namespace SHARP.Advance.Win.UserInterface
{
    // The namespace SHARP.Advance.Win.SiteDesignModule (S0104Logic.cs) would hide the class here.
    using SiteDesignModule = SHARP.Advance.Win.UserControls.SiteDesignModule;
    public partial class M0001 : BaseForm, IFormParent
    {
        #region フィールド

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created with the form and shown modally during load; its IsShowVersionNotify is read
        /// only after that dialog has closed.
        /// </summary>
        private readonly Splash splash = new Splash();

        private CloseBar closeBar = new CloseBar();

        //プレビュー画面
        private P0003 preview = new P0003();
        // サイトマップ生成中フラグ
        private bool isInitializingSiteMap = false;

        // サイトマップ更新中を検知するフラグ
        private bool isUpdatingSiteMap = false;

        /// <summary>
        /// Holds the main panel button currently selected. It starts as a fresh PictureBox that
        /// equals none of the panel buttons, so the first check against pictureBoxPageDesign or
        /// pictureBoxSiteDesign finds a difference and performs the switch.
        /// </summary>
        private PictureBox activeMainButton = new PictureBox();

        /// <summary>
        /// The menu mark currently shown; the layout selection handler saves it before P0002 so it
        /// can hide that mark after the popup.
        /// </summary>
        private PictureBox activeMenuMark = new PictureBox();

        /// <summary>
        /// Shared message box for warnings and the generic error; the unsaved-edit prompts create
        /// their own local instance instead.
        /// </summary>
        private AdvanceMessageBox advanceMessageBox = new AdvanceMessageBox();

        private bool isClosed = false;

        private bool isDownloadRestore = false;

        private bool _SiteMap1doubleClicked = false;

        /// <summary>
        /// Set only by the public constructor; when true, load skips the site selection popup and
        /// starts with no site open.
        /// </summary>
        private bool isDBVersionBig = false;

        private bool isLoopBackMainClosed = false;

        /// <summary>
        /// Assigned near the end of load, so it stays null when load returns early or fails before
        /// that point.
        /// </summary>
        private WndProcHook treeViewWndProkHook = null;

        private bool isClear = false;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// The parameterless constructor is private so that every caller must state whether the
        /// database version is newer.
        /// </summary>
        private M0001()
        {
            // Creates the designer controls that every handler below reads, such as treeView1, the
            // menu items and the help icons.
            InitializeComponent();
            // The logger must exist before any event handler runs, since every catch block writes
            // to it.
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// The only public constructor; it chains to the private one, so the controls and the
        /// logger exist before the flag is stored.
        /// </summary>
        public M0001(bool DBVersionBig)
            : this()
        {
            this.isDBVersionBig = DBVersionBig;            
        }
        #endregion

        #region プロパティ

        #endregion

        #region イベント・デリゲート
        /// <summary>
        /// Startup ends in one of several states: a site with an empty folder name opens on the
        /// server settings panel, a site with a folder name and a preview policy opens on page
        /// design, and with no site both branches are skipped and load goes straight to
        /// SetProperty.
        /// </summary>
        private void M0001_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "アイスワン";
                // The help file path is the application folder joined with a fixed relative path;
                // helpProvider1 uses it for F1 help on this form.
                helpProvider1.HelpNamespace = AdvanceProperties.AppPath + "\\help\\ais1.chm";

                // BootAnHttpd returns before the splash is shown, so whatever it sets up is in
                // place before any site is opened.
                BootAnHttpd();

                this.Activate();
                splash.TopMost = true;
                // ShowDialog blocks the rest of load until the splash closes; TopMost, set just
                // before, keeps the splash above other windows in the meantime.
                splash.ShowDialog(this);
                
                // The notice appears only when the splash asked for it, and the using block
                // disposes the form once its modal dialog closes.
                if (splash.IsShowVersionNotify)
                {
                    using (VersionNotify f1 = new VersionNotify())
                    {
                        // Unlike the splash before it, the notice is not kept topmost.
                        f1.TopMost = false;
                        f1.ShowDialog(this);
                    }
                }

                // When the database version is newer, no site is opened: SiteId and EditMode are
                // cleared, and the branches below that need a site are skipped.
                if (this.isDBVersionBig == false)
                {
                    // Startup passes "0" for both select modes, while the site start menu passes
                    // SiteSelectMode "1", so P0001 is opened from the two places with different
                    // mode values.
                    AdvanceProperties.SiteSelectMode = "0";
                    AdvanceProperties.ModeSelectMode = "0";

                    // The popup's dialog result is not used; the chosen site is read from
                    // AdvanceProperties.SiteId afterwards.
                    ShowPopUp(new P0001());
                }
                else
                {
                    AdvanceProperties.SiteId = string.Empty;
                    AdvanceProperties.EditMode = string.Empty;
                }

                // SetMode runs after the site selection popup, so the menus reflect the SiteId and
                // EditMode the popup left behind, or the empty values set when the database
                // version is newer.
                SetMode();

                //旧バージョンで作成したdeploy_dirを使用すると、問い合わせ、アンケートが使用できないため。
                if (!string.IsNullOrEmpty(AdvanceProperties.SiteId) && string.IsNullOrEmpty(M0001Logic.GetSiteFolderName()))
                {
                    //サーバ環境層を表示
                    this.ClickMainControlPanel(this.pictureBoxConfig, this.ultraTabControl1.Tabs[4]);

                    //サイト制作層は参照権限に落とすので制御を行う
                    this.LeaveMouseMainControlPanel();
                    // After a panel switch, LeaveMouseMainControlPanel and SelectMainControlPanel
                    // redraw the panel buttons with activeMainButton as the selected one; every
                    // panel switch in this class is followed by this pair.
                    this.SelectMainControlPanel(this.activeMainButton);

                    // pictureBox69 is the menu mark used with the server settings panel in all
                    // three places that open it.
                    ChangeMenuMark(this.pictureBox69);

                    //メニュー制御を行う
                    this.ToolStripMenuItem14.Enabled = false;
                    // ToolStripMenuItem14 is the preview menu handled further down; both items are
                    // disabled while the site has an empty folder name.
                    this.ToolStripMenuItem36.Enabled = false;

                    //ボタン、メニュー制御を行う
                    this.pictureBoxPreview.Enabled = false;
                    // The preview button is disabled first, and then InvalidateMainControlPanel is
                    // called on it so the button is repainted after the change.
                    this.InvalidateMainControlPanel(this.pictureBoxPreview);

                    //ヘルプアイコンのパス設定
                    this.helpIcon12.HelpFilePath = BaseForm.HelpUrlSet("Config", "ServerOpen");
                    // The five server settings help icons are pointed at their topics before S0603
                    // opens; the same five assignments appear in each server settings path.
                    this.helpIcon13.HelpFilePath = BaseForm.HelpUrlSet("Config", "ServerVarious");
                    this.helpIcon14.HelpFilePath = BaseForm.HelpUrlSet("Config", "ServerData");
                    this.helpIcon15.HelpFilePath = BaseForm.HelpUrlSet("Config", "ServerPassword");
                    this.helpIcon16.HelpFilePath = BaseForm.HelpUrlSet("Config", "ServerSite");

                    // S0603 is opened after the menus, buttons and help paths are set, and the
                    // site map is filled only after it is shown.
                    ShowSubForm(new S0603());

                    //サイトマップ表示
                    this.SetSiteMap(this.treeView1);

                    //編集中のページを装飾する
                    this.SetEditPageColor();
                }
                else if (AdvanceProperties.SiteId != string.Empty)
                {
                    //プレビューポリシーが存在しない場合は、メッセージを表示して、終了する。
                    if (string.IsNullOrEmpty(AdvanceProperties.PatternId))
                    {
                        // Returning here skips SetProperty and the hook and event setup below, so
                        // a site without a preview policy starts with neither the tree view scroll
                        // hook nor the parts logging.
                        advanceMessageBox.Show(MESSAGE_ID_W050);
                        return;
                    }

                    //ページ制作層を閉じていない状態で終了した場合
                    if (this.activeMainButton != this.pictureBoxPageDesign)
                    {
                        // ClickMainControlPanel returns false when the switch is refused, and the
                        // rest of the page design setup must not run over a panel that did not
                        // change.
                        if (! this.ClickMainControlPanel(this.pictureBoxPageDesign, this.ultraTabControl1.Tabs[1]))
                        {
                            return;
                        }

                        // Called right after the switch to page design and before the parts stock
                        // is touched; every page design path keeps this same order.
                        this.ActivateMenuArea();

                        // The stock is invalidated here and filled again by InitPartsStock only
                        // after the site map selection and colouring are done.
                        this.InvalidatePartsStock();

                        //サイトマップ表示
                        this.SetSiteMap(this.treeView1);

                        //ヘルプアイコンのパス設定
                        this.helpIcon5.HelpFilePath = BaseForm.HelpUrlSet("Page", "Site");
                        this.helpIcon6.HelpFilePath = BaseForm.HelpUrlSet("Page", "Parts");

                        //ナビゲータのオーバーラップを制御
                        this.LeaveMouseMainControlPanel();
                        this.SelectMainControlPanel(this.activeMainButton);

                        //パーツストックを参照権限に制御
                        this.SetViewPartsStock(false);

                        //サイトマップを制御
                        this.treeView1.SelectedNode = this.treeView1.Nodes[0];

                        //編集中のページを装飾する
                        this.SetEditPageColor();
                        
                        //パーツストックの表示処理
                        this.InitPartsStock();

                        // PageId "0" is set before S0201 is created, so the page design form opens
                        // on the page chosen here rather than on one left over from before.
                        AdvanceProperties.PageId = "0";

                        // ページ設計画面を表示
                        this.ShowSubForm(new S0201());
                    }
                }

                //プロパティ制御
                this.SetProperty();

                #region フック設定

                //サイトマップのツリーリストのスクロールイベントをフック対象に設定
                treeViewWndProkHook = new WndProcHook(treeView1, CommonWndProc.HookTreeViewWndProc);
                #endregion

                // パーツ追加、削除をログにロギングする際、直接参照できないプロパティからパーツ情報を取得するイベントを作成
                objectListBox1.ControlAdded += new ControlEventHandler(objectListBox1_ControlAdded);
                // The Load event fires once per form, so each handler is attached a single time.
                objectListBox1.ControlRemoved += new ControlEventHandler(objectListBox1_ControlRemoved);

                // Reached only when every step above has finished without an early return or an
                // exception.
                log.Info("アイスワンを起動しました。:" + Application.ExecutablePath);
            }
            catch (Exception exception)
            {
                // An exception skips the remaining setup steps, including the tree view hook and
                // the parts logging, and the form stays open in whatever state it had reached.
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// リストボックスからパーツを削除した際に呼び出されます。
        /// </summary>
        void objectListBox1_ControlRemoved(object sender, ControlEventArgs e)
        {
            // The handler only writes debug log lines; any exception is discarded, so the list box
            // change goes on unaffected.
            try
            {
                // A control that is not a LabelParts gives null here and is ignored, as is one
                // that has no source control.
                LabelParts item = e.Control as LabelParts;
                if (item != null && item.SourceControl != null)
                {
                    // 自由編集パーツの場合
                    if (item.SourceControl is PageDesignParts)
                    {
                        PageDesignParts source = item.SourceControl as PageDesignParts;
                        if (source != null)
                        {
                            // Each removal is logged at debug level with the part's Id and
                            // PartsName.
                            log.Debug(string.Format("[自由編集パーツストック]パーツの削除, PartsId={0}, PartsName={1}",
                            source.Id, source.PartsName));
                        }
                    }
                    // 問い合わせパーツの場合
                    else if (item.SourceControl is SiteDesignModule)
                    {
                        // In this branch the source is cast to PageDesignParts, so a
                        // SiteDesignModule that is not also a PageDesignParts gives null and is
                        // not logged.
                        PageDesignParts source = item.SourceControl as PageDesignParts;
                        if (source != null)
                        {
                            // Logged under the inquiry parts stock label with the same two fields.
                            log.Debug(string.Format("[問い合わせパーツストック]パーツの削除, PartsId={0}, PartsName={1}",
                            source.Id, source.PartsName));
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// リストボックスにパーツを追加した際に呼び出されます。
        /// </summary>
        void objectListBox1_ControlAdded(object sender, ControlEventArgs e)
        {
            // Mirrors the removal handler; only the message text differs, saying the part was
            // added.
            try
            {
                LabelParts item = e.Control as LabelParts;
                if (item != null && item.SourceControl != null)
                {
                    // 自由編集パーツの場合
                    if (item.SourceControl is PageDesignParts)
                    {
                        PageDesignParts source = item.SourceControl as PageDesignParts;
                        if (source != null)
                        {
                            log.Debug(string.Format("[自由編集パーツストック]パーツの追加, PartsId={0}, PartsName={1}",
                            source.Id, source.PartsName));
                        }
                    }
                    // 問い合わせパーツの場合
                    else if (item.SourceControl is SiteDesignModule)
                    {
                        // As in the removal handler, only a SiteDesignModule that is also a
                        // PageDesignParts is logged.
                        PageDesignParts source = item.SourceControl as PageDesignParts;
                        if (source != null)
                        {
                            log.Debug(string.Format("[問い合わせパーツストック]パーツの追加, PartsId={0}, PartsName={1}",
                            source.Id, source.PartsName));
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 環境設定クリックイベント
        /// </summary>
        private void ToolStripMenuItem10_Click(object sender, EventArgs e)
        {
            // A non-empty EditMode means a site, or the state reached through settings, is still
            // open, so it is closed before the settings popup.
            try
            {
                //サイト未クローズ
                if (!string.IsNullOrEmpty(AdvanceProperties.EditMode))
                {
                    //サイトクローズ処理
                    bool result = this.CloseSite();

                    //処理失敗
                    if (!result)
                    {
                        // A failed close leaves the current state and menus unchanged.
                        return;
                    }
                }

                //環境設定ポップアップ表示
                DialogResult dialogResult = ShowPopUp(new P0008());

                // EditMode "A" marks the state reached through the settings popup; any result
                // other than OK leaves no site in edit.
                if (dialogResult == DialogResult.OK)
                {
                    AdvanceProperties.EditMode = "A";
                }
                else
                {
                    AdvanceProperties.EditMode = string.Empty;
                }

                //メニュー制御
                SetMode();

                //サイトオープンされていれば、
                if (!string.IsNullOrEmpty(AdvanceProperties.EditMode))
                {
                    // treeView2 is cleared before the server settings screen is shown, so no nodes
                    // from the previous site remain.
                    this.treeView2.Nodes.Clear();

                    //サーバ環境層を表示
                    this.ClickMainControlPanel(this.pictureBoxConfig, this.ultraTabControl1.Tabs[4]);

                    //サイト制作層は参照権限に落とすので制御を行う
                    this.LeaveMouseMainControlPanel();
                    this.SelectMainControlPanel(this.activeMainButton);

                    // From here to the site map colouring, the steps match the server settings
                    // path in load and in the site start handler, so a change to one copy belongs
                    // in all three.
                    ChangeMenuMark(this.pictureBox69);

                    //メニュー制御を行う
                    this.ToolStripMenuItem14.Enabled = false;
                    this.ToolStripMenuItem36.Enabled = false;

                    //ボタン、メニュー制御を行う
                    this.pictureBoxPreview.Enabled = false;
                    this.InvalidateMainControlPanel(this.pictureBoxPreview);

                    //ヘルプアイコンのパス設定
                    this.helpIcon12.HelpFilePath = BaseForm.HelpUrlSet("Config", "ServerOpen");
                    this.helpIcon13.HelpFilePath = BaseForm.HelpUrlSet("Config", "ServerVarious");
                    this.helpIcon14.HelpFilePath = BaseForm.HelpUrlSet("Config", "ServerData");
                    this.helpIcon15.HelpFilePath = BaseForm.HelpUrlSet("Config", "ServerPassword");
                    this.helpIcon16.HelpFilePath = BaseForm.HelpUrlSet("Config", "ServerSite");

                    ShowSubForm(new S0603());

                    //サイトマップ表示
                    this.SetSiteMap(this.treeView1);

                    //編集中のページを装飾する
                    this.SetEditPageColor();
                }
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// サイト開始クリックイベント
        /// </summary>
        private void ToolStripMenuItem11_Click(object sender, EventArgs e)
        {
            // Site start closes any open site, lets the user choose one in P0001, and then routes
            // to server settings or page design much as load does.
            try
            {
                // A site that is already open is closed before a different one is chosen; a failed
                // close cancels the switch.
                if (!string.IsNullOrEmpty(AdvanceProperties.SiteId))
                {
                    bool result = this.CloseSite();
                    if (!result)
                    {
                        return;
                    }
                }

                //モード選択ポップアップ表示
                AdvanceProperties.SiteSelectMode = "1";

                // The dialog result is ignored; whether a site was chosen is read from
                // AdvanceProperties.SiteId after SetMode.
                ShowPopUp(new P0001());

                //メニュー制御
                SetMode();

                //旧バージョンで作成したdeploy_dirを使用すると、問い合わせ、アンケートが使用できないため。
                if (!string.IsNullOrEmpty(AdvanceProperties.SiteId) && string.IsNullOrEmpty(M0001Logic.GetSiteFolderName()))
                {
                    //サーバ環境層を表示
                    this.ClickMainControlPanel(this.pictureBoxConfig, this.ultraTabControl1.Tabs[4]);

                    //サイト制作層は参照権限に落とすので制御を行う
                    this.LeaveMouseMainControlPanel();
                    this.SelectMainControlPanel(this.activeMainButton);

                    ChangeMenuMark(this.pictureBox69);

                    //メニュー制御を行う
                    this.ToolStripMenuItem14.Enabled = false;
                    this.ToolStripMenuItem36.Enabled = false;

                    //ボタン、メニュー制御を行う
                    this.pictureBoxPreview.Enabled = false;
                    this.InvalidateMainControlPanel(this.pictureBoxPreview);

                    //ヘルプアイコンのパス設定
                    this.helpIcon12.HelpFilePath = BaseForm.HelpUrlSet("Config", "ServerOpen");
                    this.helpIcon13.HelpFilePath = BaseForm.HelpUrlSet("Config", "ServerVarious");
                    this.helpIcon14.HelpFilePath = BaseForm.HelpUrlSet("Config", "ServerData");
                    this.helpIcon15.HelpFilePath = BaseForm.HelpUrlSet("Config", "ServerPassword");
                    this.helpIcon16.HelpFilePath = BaseForm.HelpUrlSet("Config", "ServerSite");

                    ShowSubForm(new S0603());

                    //サイトマップ表示
                    this.SetSiteMap(this.treeView1);

                    //編集中のページを装飾する
                    this.SetEditPageColor();
                }
                else if (AdvanceProperties.SiteId != string.Empty)
                {
                    //プレビューポリシーが存在しない場合は、メッセージを表示して、終了する。
                    if (string.IsNullOrEmpty(AdvanceProperties.PatternId))
                    {
                        // As in load, this message appears when the chosen site has no preview
                        // policy, and the return also skips SetProperty at the end.
                        advanceMessageBox.Show(MESSAGE_ID_W050);
                        return;
                    }

                    //ページ制作層を閉じていない状態で終了した場合
                    if (this.activeMainButton != this.pictureBoxPageDesign)
                    {
                        // Tabs[1] is the page design tab, paired with pictureBoxPageDesign here
                        // and in each of the other page design paths.
                        if (!this.ClickMainControlPanel(this.pictureBoxPageDesign, this.ultraTabControl1.Tabs[1]))
                        {
                            return;
                        }

                        this.ActivateMenuArea();

                        this.InvalidatePartsStock();

                        //サイトマップ表示
                        this.SetSiteMap(this.treeView1);

                        //ヘルプアイコンのパス設定
                        this.helpIcon5.HelpFilePath = BaseForm.HelpUrlSet("Page", "Site");
                        this.helpIcon6.HelpFilePath = BaseForm.HelpUrlSet("Page", "Parts");

                        //ナビゲータのオーバーラップを制御
                        this.LeaveMouseMainControlPanel();
                        this.SelectMainControlPanel(this.activeMainButton);

                        //パーツストックを参照権限に制御
                        this.SetViewPartsStock(false);

                        //サイトマップを制御
                        this.treeView1.SelectedNode = this.treeView1.Nodes[0];
                        // This path colours the root node directly and expands the tree, where the
                        // load and page design handlers call SetEditPageColor instead.
                        this.treeView1.SelectedNode.ForeColor = SITEMAP_FORE_COLOR_EDITPAGE;
                        this.treeView1.SelectedNode.BackColor = SITEMAP_BACK_COLOR_EDITPAGE;

                        //パーツストックの表示処理
                        this.InitPartsStock();

                        //サイトマップを展開
                        this.treeView1.ExpandAll();

                        // As in the other page design paths, PageId is reset just before S0201 is
                        // created.
                        AdvanceProperties.PageId = "0";

                        // ページ設計画面を表示
                        this.ShowSubForm(new S0201());
                    }
                }

                //プロパティ制御
                this.SetProperty();

            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// サイト終了クリックイベント
        /// </summary>
        private void ToolStripMenuItem12_Click(object sender, EventArgs e)
        {
            // Site end closes the site and then refreshes the menus.
            try
            {
                // SetMode runs only after a successful close; on failure the menus keep showing
                // the site as open.
                bool result = this.CloseSite();
                if (!result)
                {
                    return;
                }
                //メニュー制御
                SetMode();
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// プレビュークリックイベント
        /// </summary>
        private void ToolStripMenuItem14_Click(object sender, EventArgs e)
        {
            // Preview first settles any unsaved edits in the first MDI child and then opens P0007.
            try
            {
                // Unsaved edits are checked only for the first MDI child, MdiChildren[0], on the
                // assumption that it is the single editing form.
                if (base.MdiChildren.Length > 0)
                {
                    // IsEditedSubForm is one shared flag in AdvanceProperties, not a property of
                    // the child form, so it covers whichever child set it.
                    if (AdvanceProperties.IsEditedSubForm)
                    {
                        //中画面のインタフェースを取得する
                        AdvanceMessageBox messageBox = new AdvanceMessageBox();
                        // A new local message box asks the question, while the field instance is
                        // kept for errors.
                        switch (messageBox.Show(MESSAGE_ID_Q005))
                        {
                            // On Yes the preview goes ahead only if the save succeeds; a failed
                            // save cancels it.
                            case DialogResult.Yes:
                                // The child is cast to ISubForm; a child that does not implement
                                // it throws here and ends in the generic error box.
                                ISubForm subForm = (ISubForm)base.MdiChildren[0];
                                if (!subForm.SaveData())
                                {
                                    return;
                                }
                                // 共通処理は閉じない
                                break;

                            // On No the edits are not saved, but the sub form is left open and the
                            // preview still runs.
                            case DialogResult.No:
                                // 共通処理は閉じない
                                break;

                            case DialogResult.Cancel:
                                // Cancel ends the handler before the preview popup opens.
                                return;
                        }
                    }
                }

                // サイト指定はなしでサイトマップを表示する
                DialogResult result = ShowPopUp(new P0007());
                // The confirmation message is shown only when the preview popup returns OK.
                if(result==DialogResult.OK)
                {
                    advanceMessageBox.Show(MESSAGE_ID_I023);
                }
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// レイアウト選択クリックイベント
        /// </summary>
        private void ToolStripMenuItem17_Click(object sender, EventArgs e)
        {
            // Layout selection settles unsaved edits in the first MDI child and then switches
            // mode; under No, the follow-up is chosen by the child's type name.
            try
            {
                // The prompt appears only when an MDI child exists and has unsaved edits;
                // otherwise the mode changes at once.
                if (base.MdiChildren.Length > 0 && AdvanceProperties.IsEditedSubForm)
                {
                    AdvanceMessageBox messageBox = new AdvanceMessageBox();
                    // strName is the child's simple runtime type name, for example "S0201", and it
                    // picks the branch taken under No.
                    string strName = base.MdiChildren.GetValue(0).GetType().Name;
                    Form SelectedForm = (Form)base.MdiChildren.GetValue(0);

                    switch (messageBox.Show(MESSAGE_ID_Q005))
                    {
                        case DialogResult.Yes:

                            // On Yes the child saves through ISubForm, and ChangeModeSet runs only
                            // when SaveData returns true.
                            ISubForm subForm = (ISubForm)base.MdiChildren[0];

                            //編集中データがある場合
                            if (!subForm.SaveData())
                            {
                                return;
                            }
                            else
                            {
                                //処理成功時は、メニュー表示を切り替える処理をここで行う。
                                ChangeModeSet();
                            }
                            
                            break;

                        case DialogResult.No:

                            //問い合わせ/アンケートパーツ編集画面の場合
                            if (strName == "S0104")
                            {
                                //メンバの初期化
                                AdvanceProperties.IsEditedSubForm = false;
                                // ModeSelectMode "1" is set before P0002 opens, where startup sets
                                // "0".
                                AdvanceProperties.ModeSelectMode = "1";

                                // The current menu mark is kept before the popup, because the
                                // popup can move activeMenuMark and the old mark has to be hidden
                                // afterwards.
                                PictureBox prevMark = activeMenuMark;

                                P0002 p0002 = new P0002();
                                
                                //モード選択ポップアップ表示
                                DialogResult r = p0002.ShowDialog(this);
                                // On OK the flag is cleared again and the menus are refreshed; any
                                // other result sets the flag back to true, so the unsaved S0104
                                // edits still count as pending.
                                if (r == DialogResult.OK)
                                {
                                    //メンバの初期化
                                    AdvanceProperties.IsEditedSubForm = false;

                                    //メニュー制御
                                    SetMode();

                                    //コンテンツ情報がない場合は、メッセージを表示して、終了する。
                                    if (string.IsNullOrEmpty(AdvanceProperties.PatternId))
                                    {
                                        //メッセージ表示
                                        messageBox.Show(MESSAGE_ID_W050);
                                        // This return comes after SetMode, so the menus already
                                        // reflect the new mode.
                                        return;
                                    }

                                    //ページ制作層を閉じていない状態で終了した場合
                                    if (this.activeMainButton != this.pictureBoxPageDesign)
                                    {
                                        //メイン画面が別メニューの時は、サイトオープンでも元に戻す。
                                        prevMark.Visible = false;

                                        // Unlike load and the site start handler, this page design
                                        // path does not call SetSiteMap, so the tree keeps its
                                        // current nodes when Nodes[0] is selected below.
                                        if (!this.ClickMainControlPanel(this.pictureBoxPageDesign, this.ultraTabControl1.Tabs[1]))
                                        {
                                            return;
                                        }

                                        this.ActivateMenuArea();

                                        this.InvalidatePartsStock();

                                        //ヘルプアイコンのパス設定
                                        this.helpIcon5.HelpFilePath = BaseForm.HelpUrlSet("Page", "Site");
                                        this.helpIcon6.HelpFilePath = BaseForm.HelpUrlSet("Page", "Parts");

                                        //ナビゲータのオーバーラップを制御
                                        this.LeaveMouseMainControlPanel();
                                        this.SelectMainControlPanel(this.activeMainButton);

                                        //パーツストックを参照権限に制御
                                        this.SetViewPartsStock(false);

                                        //サイトマップを制御
                                        this.treeView1.SelectedNode = this.treeView1.Nodes[0];

                                        //編集中のページを装飾する
                                        this.SetEditPageColor();

                                        //パーツストックの表示処理
                                        this.InitPartsStock();

                                        AdvanceProperties.PageId = "0";

                                        // ページ設計画面を表示
                                        this.ShowSubForm(new S0201());
                                    }
                                }
                                else
                                {
                                    //メンバの復元
                                    AdvanceProperties.IsEditedSubForm = true;
                                }
                            }
                            //ページ設計パーツ編集画面の場合
                            else if (strName == "S0201")
                            {
                                //編集中データの初期化
                                AdvanceProperties.IsEditedSubForm = false;

                                //パーツストックの再表示処理
                                this.InitPartsStock();

                                //編集ページ情報を取得する(システムサイト編集)
                                this.EditPage();

                                //処理成功時は、メニュー表示を切り替える処理をここで行う。
                                ChangeModeSet();
                            }
                            //アンケートパーツ編集画面の場合
                            else if (strName == "S0203")
                            {
                                //編集中データの初期化
                                AdvanceProperties.IsEditedSubForm = false;

                                //パーツストックの再表示処理
                                this.InitInquiryPartsStock();

                                //編集ページ情報を取得する(システムサイト編集)
                                this.EditPage();

                                //処理成功時は、メニュー表示を切り替える処理をここで行う。
                                ChangeModeSet();
                            }
                            else
                            {
                                // Other forms change mode without clearing IsEditedSubForm.
                                ChangeModeSet();
                            }

                            break;

                        case DialogResult.Cancel:
                            // Cancel leaves the child and the mode as they were.
                            return;
                    }
                }
                else
                {
                    // With no child or no unsaved edits, the mode changes without any prompt.
                    ChangeModeSet();
                }
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// プレビュー選択クリックイベント
        /// </summary>
        private void ToolStripMenuItem110_Click(object sender, EventArgs e)
        {
            // Preview selection uses the same prompt as layout selection; each path that goes
            // ahead ends in SetLayout, except S0104, which opens the layout popup P0101 itself.
            try
            {
                // Same unsaved-edit prompt as the layout selection handler, but each branch ends
                // in SetLayout.
                if (base.MdiChildren.Length > 0 && AdvanceProperties.IsEditedSubForm)
                {
                    //中画面のインタフェースを取得する
                    AdvanceMessageBox messageBox = new AdvanceMessageBox();
                    string strName = base.MdiChildren.GetValue(0).GetType().Name;
                    Form SelectedForm = (Form)base.MdiChildren.GetValue(0);

                    switch (messageBox.Show(MESSAGE_ID_Q005))
                    {
                        case DialogResult.Yes:

                            ISubForm subForm = (ISubForm)base.MdiChildren[0];

                            //編集中データがある場合
                            if (!subForm.SaveData())
                            {
                                return;
                            }
                            else
                            {
                                //処理成功時は、メニュー表示を切り替える処理をここで行う。
                                SetLayout();
                            }
                           
                            break;

                        case DialogResult.No:

                            //問い合わせ/アンケートパーツ編集画面の場合
                            if (strName == "S0104")
                            {
                                //メンバの初期化
                                AdvanceProperties.IsEditedSubForm = false;

                                //レイアウト選択ポップアップ表示
                                P0101 p0101 = new P0101();
                                // For S0104 the layout popup is opened here rather than through
                                // SetLayout, and its result is checked only after the PatternId
                                // test below.
                                DialogResult r = p0101.ShowDialog(this);

                                // The PatternId check comes before the dialog result, so a missing
                                // pattern returns even when the user pressed OK.
                                if (string.IsNullOrEmpty(AdvanceProperties.PatternId))
                                {
                                    // This return leaves IsEditedSubForm false, as it was cleared
                                    // just before the popup.
                                    return;
                                }

                                if (r == DialogResult.OK)
                                {
                                    //メンバの初期化
                                    AdvanceProperties.IsEditedSubForm = false;
                                    
                                    // The pattern ID is saved before the sub form is closed; if
                                    // CloseSubForm then fails, the new pattern stays stored while
                                    // the old form remains open.
                                    S0101Logic.UpdatePatternId();

                                    //中画面を閉じる
                                    if (!this.CloseSubForm())
                                    {
                                        return;
                                    }

                                    // pictureBox56 becomes the menu mark for the S0104 screen
                                    // opened below.
                                    ChangeMenuMark(this.pictureBox56);

                                    //ヘルプアイコンのパス設定
                                    this.helpIcon1.HelpFilePath = BaseForm.HelpUrlSet("Site", "FuncSelect_Layout");
                                    // The four site help icons get their function selection topics
                                    // here, unlike the plain topics set when the site design panel
                                    // opens.
                                    this.helpIcon2.HelpFilePath = BaseForm.HelpUrlSet("Site", "FuncSelect_Free");
                                    this.helpIcon3.HelpFilePath = BaseForm.HelpUrlSet("Site", "FuncSelect_Side");
                                    this.helpIcon4.HelpFilePath = BaseForm.HelpUrlSet("Site", "FuncSelect_Module");

                                    // The module stock is made visible and filled only after S0104
                                    // is shown.
                                    ShowSubForm(new S0104());

                                    // システムのパーツを表示
                                    ChangeModuleStockVisible(true);

                                    // パーツストックの初期化処理
                                    InitModuleStock();
                                }
                                else
                                {
                                    //メンバの復元
                                    AdvanceProperties.IsEditedSubForm = true;
                                }
                            }
                            //ページ設計パーツ編集画面の場合
                            else if (strName == "S0201")
                            {
                                //編集中データの初期化
                                AdvanceProperties.IsEditedSubForm = false;

                                //パーツストックの再表示処理
                                this.InitPartsStock();

                                //編集ページ情報を取得する(システムサイト編集)
                                this.EditPage();

                                //処理成功時は、メニュー表示を切り替える処理をここで行う。
                                SetLayout();
                            }
                            //アンケートパーツ編集画面の場合
                            else if (strName == "S0203")
                            {
                                //編集中データの初期化
                                AdvanceProperties.IsEditedSubForm = false;

                                //パーツストックの再表示処理
                                this.InitInquiryPartsStock();

                                //編集ページ情報を取得する(システムサイト編集)
                                this.EditPage();

                                //処理成功時は、メニュー表示を切り替える処理をここで行う。
                                SetLayout();
                            }
                            else if (strName == "S0204" || strName == "S0205" || strName == "S0206")
                            {
                                //処理成功時は、メニュー表示を切り替える処理をここで行う。 
                                SetLayout();
                            }
                            else
                            {
                                //処理成功時は、メニュー表示を切り替える処理をここで行う。 
                                SetLayout();
                                // For forms not named above the unsaved flag is set to true again
                                // after SetLayout, so they still count as having pending edits.
                                AdvanceProperties.IsEditedSubForm = true;
                            }
                            break;

                        case DialogResult.Cancel:
                            // Cancel returns with nothing saved and no change of layout.
                            return;
                    }
                }
                else
                {
                    // Without a child or without unsaved edits, SetLayout runs at once.
                    SetLayout();
                }
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 終了クリックイベント
        /// </summary>
        private void ToolStripMenuItem19_Click(object sender, EventArgs e)
        {
            try
            {
                // Close goes through the normal closing events, so any check on closing runs there
                // rather than here.
                this.Close();
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }        
        }

        /// <summary>
        /// 切り取りクリックイベント
        /// </summary>
        private void ToolStripMenuItem20_Click(object sender, EventArgs e)
        {
            // Cut ends quietly both when there is no active MDI child and when that child has no
            // focused control.
            try
            {
                if (this.ActiveMdiChild == null)
                {
                    return;
                }
                System.Windows.Forms.Form f = this.ActiveMdiChild;

                if (f.ActiveControl == null)
                {
                    return;
                }

                System.Windows.Forms.TextBox textbox;
                
                // The type is matched by its full name, so subclasses of these controls match no
                // case and nothing happens.
                switch (f.ActiveControl.GetType().ToString())
                {
                    // A ColorImageBox holds its own controls, so the text box inside it is reached
                    // through the box's own ActiveControl.
                    case "SHARP.Advance.Win.UserControls.ColorImageBox":
                        ColorImageBox colorImageBox = (ColorImageBox)f.ActiveControl;

                        // A ColorImageBox is handled only when its inner active control is a plain
                        // TextBox; ActiveControl is not checked for null, so a null inner control
                        // throws and ends in the generic error box.
                        if (colorImageBox.ActiveControl.GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            textbox = (System.Windows.Forms.TextBox)colorImageBox.ActiveControl;
                            // TextBox.Cut moves the selected text to the clipboard; with no
                            // selection nothing changes.
                            textbox.Cut();
                        }
                        break;
                    
                    // Only the exact TextBox type matches; other text controls, such as a
                    // RichTextBox, fall through the switch.
                    case "System.Windows.Forms.TextBox":
                        textbox = (System.Windows.Forms.TextBox)f.ActiveControl;
                        textbox.Cut();
                        break;
                }
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 貼り付けクリックイベント
        /// </summary>
        private void ToolStripMenuItem22_Click(object sender, EventArgs e)
        {
            // Paste makes the same checks and accepts the same control types as cut.
            try
            {
                if (this.ActiveMdiChild == null)
                {
                    return;
                }
                System.Windows.Forms.Form f = this.ActiveMdiChild;

                if (f.ActiveControl == null)
                {
                    return;
                }

                System.Windows.Forms.TextBox textbox;

                switch (f.ActiveControl.GetType().ToString())
                {
                    case "SHARP.Advance.Win.UserControls.ColorImageBox":
                        ColorImageBox colorImageBox = (ColorImageBox)f.ActiveControl;

                        if (colorImageBox.ActiveControl.GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            textbox = (System.Windows.Forms.TextBox)colorImageBox.ActiveControl;
                            // TextBox.Paste replaces the current selection with the clipboard
                            // text.
                            textbox.Paste();
                        }
                        break;

                    case "System.Windows.Forms.TextBox":
                        textbox = (System.Windows.Forms.TextBox)f.ActiveControl;
                        textbox.Paste();
                        break;
                }
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// コピークリックイベント
        /// </summary>
        private void ToolStripMenuItem21_Click(object sender, EventArgs e)
        {
            // Copy makes the same checks as cut and paste, but also accepts an UltraNumericEditor.
            try
            {
                if (this.ActiveMdiChild == null)
                {
                    return;
                }

                System.Windows.Forms.Form f = this.ActiveMdiChild;

                if (f.ActiveControl == null)
                {
                    return;
                }
                
                System.Windows.Forms.TextBox textbox;
                UserControls.ColorImageBox colorImageBox;

                switch (f.ActiveControl.GetType().ToString())
                {
                    case "SHARP.Advance.Win.UserControls.ColorImageBox":
                        colorImageBox = (UserControls.ColorImageBox)f.ActiveControl;

                        if (colorImageBox.ActiveControl.GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            textbox = (System.Windows.Forms.TextBox)colorImageBox.ActiveControl;
                            // Copy puts the selection on the clipboard and leaves the text
                            // unchanged.
                            textbox.Copy();
                        }
                        break;
                    
                    case "System.Windows.Forms.TextBox":
                        textbox = (System.Windows.Forms.TextBox)f.ActiveControl;
                        textbox.Copy();
                        break;
                    
                    // Only copy handles UltraNumericEditor; cut and paste do nothing for it.
                    case "Infragistics.Win.UltraWinEditors.UltraNumericEditor":
                        Infragistics.Win.UltraWinEditors.UltraNumericEditor
                            temp = (Infragistics.Win.UltraWinEditors.UltraNumericEditor)f.ActiveControl;

                        temp.Copy();
                        break;
                }
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// システムサイト編集クリックイベント
        /// </summary>
        private void ToolStripMenuItem30_Click(object sender, EventArgs e)
        {
            // Site design runs only when another panel is active; choosing it while site design is
            // already shown does nothing.
            try
            {
                //サイトマップ編集層を閉じていない状態で終了した場合
                if (this.activeMainButton != this.pictureBoxSiteDesign)
                {
                    // Tabs[0] goes with pictureBoxSiteDesign, just as Tabs[1] goes with page
                    // design and Tabs[4] with server settings.
                    if (!this.ClickMainControlPanel(this.pictureBoxSiteDesign, this.ultraTabControl1.Tabs[0]))
                    {
                        return;
                    }

                    //サイト構造設定画面を表示
                    ChangeMenuMark(this.pictureBox54);

                    //ヘルプアイコンのパス設定
                    this.helpIcon1.HelpFilePath = BaseForm.HelpUrlSet("Site", "Layout");
                    this.helpIcon2.HelpFilePath = BaseForm.HelpUrlSet("Site", "Free");
                    this.helpIcon3.HelpFilePath = BaseForm.HelpUrlSet("Site", "Side");
                    this.helpIcon4.HelpFilePath = BaseForm.HelpUrlSet("Site", "Module");

                    // S0101 is shown before the layout section stock is hidden, and menu
                    // activation follows both.
                    ShowSubForm(new S0101());

                    //レイアウト区画ストックを非表示にする
                    this.ChangeModuleStockVisible(false);					
                    
                    // Here ActivateMenuArea comes after the sub form is shown, whereas the page
                    // design paths call it right after the panel switch.
                    this.ActivateMenuArea();

                    this.LeaveMouseMainControlPanel();
                    this.SelectMainControlPanel(this.activeMainButton);
                }
            }
            catch (Exception exception)
            {
                log.Error(exception);
                this.advanceMessageBox.ShowUnKnownError();
            }        
        }

        /// <summary>
        /// ページ制作層クリックイベント 
        /// </summary>
        private void ToolStripMenuItem31_Click(object sender, EventArgs e)
        {
            // In page design the preview policy check comes before any panel switch, so a missing
            // PatternId leaves the current panel in place.
            try
            {
                //プレビューポリシー領域Ｉｄを判定する
                if (string.IsNullOrEmpty(AdvanceProperties.PatternId))
                {
                    this.advanceMessageBox.Show(MESSAGE_ID_W050);
                    // Shows the same W050 warning as load and the other page design paths.
                    return;
                }

                //ページ制作層を閉じていない状態で終了した場合
                if (this.activeMainButton != this.pictureBoxPageDesign)
                {
                    if (!this.ClickMainControlPanel(this.pictureBoxPageDesign, this.ultraTabControl1.Tabs[1]))
                    {
                        return;
                    }

                    this.ActivateMenuArea();

                    this.InvalidatePartsStock();

                    //ヘルプアイコンのパス設定
                    this.helpIcon5.HelpFilePath = BaseForm.HelpUrlSet("Page", "Site");
                    this.helpIcon6.HelpFilePath = BaseForm.HelpUrlSet("Page", "Parts");

                    //ナビゲータのオーバーラップを制御
                    this.LeaveMouseMainControlPanel();
                    this.SelectMainControlPanel(this.activeMainButton);

                    //パーツストックを参照権限に制御
                    this.SetViewPartsStock(false);

                    //サイトマップを制御
                    this.treeView1.SelectedNode = this.treeView1.Nodes[0];

                    //編集中のページを装飾する
                    this.SetEditPageColor();

                    //パーツストックの表示処理
                    this.InitPartsStock();

                    AdvanceProperties.PageId = "0";

                    // ページ設計画面を表示
                    this.ShowSubForm(new S0201());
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
