using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabControl;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;
using SHARP.Advance.Win.UserInterface.Properties;

namespace SHARP.Advance.Win.UserInterface
{
    partial class M0001
    {
        #region コントロール
        private MenuStrip menuStrip1;
        private ToolStripMenuItem ToolStripMenuItem1;
        private ToolStripMenuItem ToolStripMenuItem2;
        private ToolStripMenuItem ToolStripMenuItem3;
        private ToolStripMenuItem ToolStripMenuItem10;
        private ToolStripMenuItem ToolStripMenuItem11;
        private ToolStripMenuItem ToolStripMenuItem12;
        private ToolStripMenuItem ToolStripMenuItem14;
        private ToolStripMenuItem ToolStripMenuItem17;
        private ToolStripMenuItem ToolStripMenuItem19;
        private ToolStripMenuItem ToolStripMenuItem20;
        private ToolStripMenuItem ToolStripMenuItem21;
        private ToolStripMenuItem ToolStripMenuItem22;
        private ToolStripMenuItem ToolStripMenuItem30;
        private ToolStripMenuItem ToolStripMenuItem31;
        private ToolStripMenuItem ToolStripMenuItem110;
        // 役割が分からない項目（SetMode が Enabled を切り替えるだけ）。表示しない。
        private ToolStripMenuItem ToolStripMenuItem33;
        private ToolStripMenuItem ToolStripMenuItem36;
        private ToolStripMenuItem ToolStripMenuItem60;
        private ToolStripMenuItem ToolStripMenuItem62;
        private ToolStripMenuItem ToolStripMenuItem64;
        private ToolStripMenuItem ToolStripMenuItem402;
        private ToolStripMenuItem ToolStripMenuItem410;
        private ToolStripMenuItem ToolStripMenuItem411;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItemNew;
        private ToolStripMenuItem toolStripMenuItemEdit;
        private ToolStripMenuItem toolStripMenuItemCopy;
        private ToolStripMenuItem toolStripMenuItemDelete;
        private ToolStripMenuItem toolStripMenuItemRename;
        private ToolStripMenuItem toolStripMenuItemSort;
        private Panel panelMenu;
        private Panel panelNavi;
        private Panel panelLogo;
        private PictureBox pictureBoxSiteDesign;
        private PictureBox pictureBoxPageDesign;
        private PictureBox pictureBoxCart;
        private PictureBox pictureBoxData;
        private PictureBox pictureBoxUpload;
        private PictureBox pictureBoxDownload;
        private PictureBox pictureBoxBlog;
        private PictureBox pictureBoxConfig;
        private PictureBox pictureBoxPreview;
        private PictureBox pictureBox3;
        private PictureBox pictureBox13;
        private PictureBox pictureBox14;
        private PictureBox pictureBox15;
        private PictureBox pictureBox19;
        private PictureBox pictureBox20;
        private PictureBox pictureBox21;
        private PictureBox pictureBox54;
        private PictureBox pictureBox55;
        private PictureBox pictureBox56;
        private PictureBox pictureBox57;
        private PictureBox pictureBox58;
        private PictureBox pictureBox59;
        private PictureBox pictureBox60;
        private PictureBox pictureBox61;
        private PictureBox pictureBox62;
        private PictureBox pictureBox63;
        private PictureBox pictureBox64;
        private PictureBox pictureBox65;
        private PictureBox pictureBox66;
        private PictureBox pictureBox67;
        private PictureBox pictureBox68;
        private PictureBox pictureBox69;
        private UltraTabControl ultraTabControl1;
        private UltraDockManager ultraDockManager1;
        private TreeView treeView1;
        private TreeView treeView2;
        private TreeView treeView3;
        private ObjectListBox objectListBox1;
        private ObjectListBox objectListBox2;
        private Button button1;
        private Button button2;
        private Button button3;
        private Label label7;
        private Label label8;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel3;
        private LinkLabel linkLabel4;
        private LinkLabel linkLabel5;
        private LinkLabel linkLabel6;
        private LinkLabel linkLabel7;
        private LinkLabel linkLabel8;
        private LinkLabel linkLabel9;
        private LinkLabel linkLabel10;
        private LinkLabel linkLabel11;
        private LinkLabel linkLabel12;
        private LinkLabel linkLabel13;
        private LinkLabel linkLabel14;
        private LinkLabel linkLabel15;
        private LinkLabel linkLabel22;
        private LinkLabel linkLabel23;
        private LinkLabel linkLabel24;
        private LinkLabel linkLabel25;
        private LinkLabel linkLabel26;
        private HelpIcon helpIcon1;
        private HelpIcon helpIcon2;
        private HelpIcon helpIcon3;
        private HelpIcon helpIcon4;
        private HelpIcon helpIcon5;
        private HelpIcon helpIcon6;
        private HelpIcon helpIcon7;
        private HelpIcon helpIcon8;
        private HelpIcon helpIcon9;
        private HelpIcon helpIcon10;
        private HelpIcon helpIcon11;
        private HelpIcon helpIcon12;
        private HelpIcon helpIcon13;
        private HelpIcon helpIcon14;
        private HelpIcon helpIcon15;
        private HelpIcon helpIcon16;
        private HelpProvider helpProvider1;
        private ToolTip toolTip1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        #endregion

        /// <summary>
        /// ログ出力
        /// </summary>
        private Logging log;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new MenuStrip();
            this.ToolStripMenuItem1 = new ToolStripMenuItem("ファイル(&F)");
            this.ToolStripMenuItem2 = new ToolStripMenuItem("編集(&E)");
            this.ToolStripMenuItem3 = new ToolStripMenuItem("制作(&S)");
            this.ToolStripMenuItem10 = new ToolStripMenuItem("環境設定(&O)...");
            this.ToolStripMenuItem11 = new ToolStripMenuItem("サイトを開く(&O)...");
            this.ToolStripMenuItem12 = new ToolStripMenuItem("サイトを閉じる(&C)");
            this.ToolStripMenuItem14 = new ToolStripMenuItem("名前を付けて保存(&A)...");
            this.ToolStripMenuItem17 = new ToolStripMenuItem("モード選択(&M)...");
            this.ToolStripMenuItem19 = new ToolStripMenuItem("終了(&X)");
            this.ToolStripMenuItem20 = new ToolStripMenuItem("切り取り(&T)");
            this.ToolStripMenuItem21 = new ToolStripMenuItem("コピー(&C)");
            this.ToolStripMenuItem22 = new ToolStripMenuItem("貼り付け(&P)");
            this.ToolStripMenuItem30 = new ToolStripMenuItem("システムサイト編集(&S)");
            this.ToolStripMenuItem31 = new ToolStripMenuItem("ページ制作(&P)");
            this.ToolStripMenuItem110 = new ToolStripMenuItem("レイアウト・機能選択(&L)...");
            this.ToolStripMenuItem33 = new ToolStripMenuItem();
            this.ToolStripMenuItem36 = new ToolStripMenuItem();
            this.ToolStripMenuItem60 = new ToolStripMenuItem();
            this.ToolStripMenuItem62 = new ToolStripMenuItem();
            this.ToolStripMenuItem64 = new ToolStripMenuItem();
            this.ToolStripMenuItem402 = new ToolStripMenuItem();
            this.ToolStripMenuItem410 = new ToolStripMenuItem();
            this.ToolStripMenuItem411 = new ToolStripMenuItem();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItemNew = new ToolStripMenuItem("新規作成(&N)...");
            this.toolStripMenuItemEdit = new ToolStripMenuItem("編集(&E)");
            this.toolStripMenuItemCopy = new ToolStripMenuItem("コピー(&C)");
            this.toolStripMenuItemDelete = new ToolStripMenuItem("削除(&D)");
            this.toolStripMenuItemRename = new ToolStripMenuItem("名前の変更(&R)...");
            this.toolStripMenuItemSort = new ToolStripMenuItem("並び替え(&S)...");
            this.panelMenu = new Panel();
            this.panelNavi = new Panel();
            this.panelLogo = new Panel();
            this.pictureBoxSiteDesign = new PictureBox();
            this.pictureBoxPageDesign = new PictureBox();
            this.pictureBoxCart = new PictureBox();
            this.pictureBoxData = new PictureBox();
            this.pictureBoxUpload = new PictureBox();
            this.pictureBoxDownload = new PictureBox();
            this.pictureBoxBlog = new PictureBox();
            this.pictureBoxConfig = new PictureBox();
            this.pictureBoxPreview = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox13 = new PictureBox();
            this.pictureBox14 = new PictureBox();
            this.pictureBox15 = new PictureBox();
            this.pictureBox19 = new PictureBox();
            this.pictureBox20 = new PictureBox();
            this.pictureBox21 = new PictureBox();
            this.pictureBox54 = new PictureBox();
            this.pictureBox55 = new PictureBox();
            this.pictureBox56 = new PictureBox();
            this.pictureBox57 = new PictureBox();
            this.pictureBox58 = new PictureBox();
            this.pictureBox59 = new PictureBox();
            this.pictureBox60 = new PictureBox();
            this.pictureBox61 = new PictureBox();
            this.pictureBox62 = new PictureBox();
            this.pictureBox63 = new PictureBox();
            this.pictureBox64 = new PictureBox();
            this.pictureBox65 = new PictureBox();
            this.pictureBox66 = new PictureBox();
            this.pictureBox67 = new PictureBox();
            this.pictureBox68 = new PictureBox();
            this.pictureBox69 = new PictureBox();
            this.ultraTabControl1 = new UltraTabControl();
            this.ultraDockManager1 = new UltraDockManager(this.components);
            this.treeView1 = new TreeView();
            this.treeView2 = new TreeView();
            this.treeView3 = new TreeView();
            this.objectListBox1 = new ObjectListBox();
            this.objectListBox2 = new ObjectListBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.label7 = new Label();
            this.label8 = new Label();
            this.linkLabel1 = new LinkLabel();
            this.linkLabel2 = new LinkLabel();
            this.linkLabel3 = new LinkLabel();
            this.linkLabel4 = new LinkLabel();
            this.linkLabel5 = new LinkLabel();
            this.linkLabel6 = new LinkLabel();
            this.linkLabel7 = new LinkLabel();
            this.linkLabel8 = new LinkLabel();
            this.linkLabel9 = new LinkLabel();
            this.linkLabel10 = new LinkLabel();
            this.linkLabel11 = new LinkLabel();
            this.linkLabel12 = new LinkLabel();
            this.linkLabel13 = new LinkLabel();
            this.linkLabel14 = new LinkLabel();
            this.linkLabel15 = new LinkLabel();
            this.linkLabel22 = new LinkLabel();
            this.linkLabel23 = new LinkLabel();
            this.linkLabel24 = new LinkLabel();
            this.linkLabel25 = new LinkLabel();
            this.linkLabel26 = new LinkLabel();
            this.helpIcon1 = new HelpIcon();
            this.helpIcon2 = new HelpIcon();
            this.helpIcon3 = new HelpIcon();
            this.helpIcon4 = new HelpIcon();
            this.helpIcon5 = new HelpIcon();
            this.helpIcon6 = new HelpIcon();
            this.helpIcon7 = new HelpIcon();
            this.helpIcon8 = new HelpIcon();
            this.helpIcon9 = new HelpIcon();
            this.helpIcon10 = new HelpIcon();
            this.helpIcon11 = new HelpIcon();
            this.helpIcon12 = new HelpIcon();
            this.helpIcon13 = new HelpIcon();
            this.helpIcon14 = new HelpIcon();
            this.helpIcon15 = new HelpIcon();
            this.helpIcon16 = new HelpIcon();
            this.helpProvider1 = new HelpProvider();
            this.toolTip1 = new ToolTip(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            UltraTabPageControl tabPageSite = new UltraTabPageControl();
            UltraTabPageControl tabPagePage = new UltraTabPageControl();
            UltraTabPageControl tabPageCart = new UltraTabPageControl();
            UltraTabPageControl tabPageData = new UltraTabPageControl();
            UltraTabPageControl tabPageConfig = new UltraTabPageControl();
            UltraTabPageControl tabPageGuide = new UltraTabPageControl();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panelMenu.SuspendLayout();
            this.panelNavi.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.ToolStripMenuItem1, this.ToolStripMenuItem2, this.ToolStripMenuItem3 });
            this.menuStrip1.Name = "menuStrip1";
            this.ToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
                this.ToolStripMenuItem11, this.ToolStripMenuItem12, this.ToolStripMenuItem14, new ToolStripSeparator(),
                this.ToolStripMenuItem10, new ToolStripSeparator(), this.ToolStripMenuItem19,
                this.ToolStripMenuItem33, this.ToolStripMenuItem36, this.ToolStripMenuItem60, this.ToolStripMenuItem62, this.ToolStripMenuItem64 });
            this.ToolStripMenuItem2.DropDownItems.AddRange(new ToolStripItem[] { this.ToolStripMenuItem20, this.ToolStripMenuItem21, this.ToolStripMenuItem22 });
            this.ToolStripMenuItem3.DropDownItems.AddRange(new ToolStripItem[] {
                this.ToolStripMenuItem17, this.ToolStripMenuItem110, new ToolStripSeparator(), this.ToolStripMenuItem30, this.ToolStripMenuItem31,
                this.ToolStripMenuItem402, this.ToolStripMenuItem410, this.ToolStripMenuItem411 });
            foreach (ToolStripMenuItem unknown in new ToolStripMenuItem[] { this.ToolStripMenuItem33, this.ToolStripMenuItem36, this.ToolStripMenuItem60,
                this.ToolStripMenuItem62, this.ToolStripMenuItem64, this.ToolStripMenuItem410, this.ToolStripMenuItem411 })
            {
                unknown.Visible = false;
            }
            this.ToolStripMenuItem402.Text = "サーバの未使用ファイル";
            this.ToolStripMenuItem402.Click += new System.EventHandler(this.ToolStripMenuItem402_Click);
            this.ToolStripMenuItem10.Click += new System.EventHandler(this.ToolStripMenuItem10_Click);
            this.ToolStripMenuItem11.Click += new System.EventHandler(this.ToolStripMenuItem11_Click);
            this.ToolStripMenuItem12.Click += new System.EventHandler(this.ToolStripMenuItem12_Click);
            this.ToolStripMenuItem14.Click += new System.EventHandler(this.ToolStripMenuItem14_Click);
            this.ToolStripMenuItem17.Click += new System.EventHandler(this.ToolStripMenuItem17_Click);
            this.ToolStripMenuItem19.Click += new System.EventHandler(this.ToolStripMenuItem19_Click);
            this.ToolStripMenuItem20.Click += new System.EventHandler(this.ToolStripMenuItem20_Click);
            this.ToolStripMenuItem21.Click += new System.EventHandler(this.ToolStripMenuItem21_Click);
            this.ToolStripMenuItem22.Click += new System.EventHandler(this.ToolStripMenuItem22_Click);
            this.ToolStripMenuItem30.Click += new System.EventHandler(this.ToolStripMenuItem30_Click);
            this.ToolStripMenuItem31.Click += new System.EventHandler(this.ToolStripMenuItem31_Click);
            this.ToolStripMenuItem110.Click += new System.EventHandler(this.ToolStripMenuItem110_Click);
            // 
            // contextMenuStrip1（サイトマップ）
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItemNew, this.toolStripMenuItemEdit, this.toolStripMenuItemCopy,
                this.toolStripMenuItemDelete, this.toolStripMenuItemRename, this.toolStripMenuItemSort });
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.toolStripMenuItemNew.Click += new System.EventHandler(this.toolStripMenuItemNew_Click);
            this.toolStripMenuItemEdit.Click += new System.EventHandler(this.toolStripMenuItemEdit_Click);
            this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            this.toolStripMenuItemRename.Click += new System.EventHandler(this.toolStripMenuItemRename_Click);
            this.toolStripMenuItemSort.Click += new System.EventHandler(this.toolStripMenuItemSort_Click);
            // 
            // panelNavi（メインボタン：画像の代わりに色と枠とツールチップで見分ける）
            // 
            this.panelNavi.Dock = DockStyle.Top;
            this.panelNavi.Size = new Size(250, 130);
            this.panelNavi.Controls.AddRange(new Control[] { this.pictureBoxSiteDesign, this.pictureBoxPageDesign, this.pictureBoxCart, this.pictureBoxData,
                this.pictureBoxUpload, this.pictureBoxDownload, this.pictureBoxBlog, this.pictureBoxConfig, this.pictureBoxPreview, this.pictureBox3 });
            this.InitMainButton(this.pictureBoxSiteDesign, MAIN_CONTROL_NAME_SITEDESIGN, 0, Color.LightSkyBlue, "サイト設計");
            this.InitMainButton(this.pictureBoxPageDesign, MAIN_CONTROL_NAME_PAGEDESIGN, 1, Color.LightGreen, "ページ制作");
            this.InitMainButton(this.pictureBoxCart, MAIN_CONTROL_NAME_CART, 2, Color.Khaki, "カート");
            this.InitMainButton(this.pictureBoxData, MAIN_CONTROL_NAME_DATA, 3, Color.LightSalmon, "素材データ");
            this.InitMainButton(this.pictureBoxUpload, MAIN_CONTROL_NAME_UPLOAD, 4, Color.Plum, "アップロード");
            this.InitMainButton(this.pictureBoxDownload, MAIN_CONTROL_NAME_DOWNLOAD, 5, Color.Thistle, "ダウンロード");
            this.InitMainButton(this.pictureBoxBlog, MAIN_CONTROL_NAME_BLOG, 6, Color.PeachPuff, "ブログ");
            this.InitMainButton(this.pictureBoxConfig, MAIN_CONTROL_NAME_CONFIG, 7, Color.Silver, "各種設定");
            this.InitMainButton(this.pictureBoxPreview, MAIN_CONTROL_NAME_PREVIEW, 8, Color.LightPink, "プレビュー");
            this.pictureBoxSiteDesign.Click += new System.EventHandler(this.pictureBoxSiteDesign_Click);
            this.pictureBoxPageDesign.Click += new System.EventHandler(this.pictureBoxPageDesign_Click);
            this.pictureBoxCart.Click += new System.EventHandler(this.pictureBoxCart_Click);
            this.pictureBoxData.Click += new System.EventHandler(this.pictureBoxData_Click);
            this.pictureBoxUpload.Click += new System.EventHandler(this.pictureBoxUpload_Click);
            this.pictureBoxDownload.Click += new System.EventHandler(this.pictureBoxDownload_Click);
            this.pictureBoxBlog.Click += new System.EventHandler(this.pictureBoxBlog_Click);
            this.pictureBoxConfig.Click += new System.EventHandler(this.pictureBoxConfig_Click);
            this.pictureBoxPreview.Click += new System.EventHandler(this.pictureBoxPreview_Click);
            this.pictureBox3.Location = new Point(226, 110);
            this.pictureBox3.Size = new Size(16, 16);
            // 
            // ultraTabControl1（0 サイト設計, 1 ページ制作, 2 カート, 3 素材データ, 4 各種設定, 5 機能案内）
            // 
            this.ultraTabControl1.Dock = DockStyle.Fill;
            this.ultraTabControl1.Tabs.AddRange(new UltraTab[] {
                new UltraTab { Key = "SiteDesign", Text = "サイト設計", TabPage = tabPageSite },
                new UltraTab { Key = "PageDesign", Text = "ページ制作", TabPage = tabPagePage },
                new UltraTab { Key = "Cart", Text = "カート", TabPage = tabPageCart },
                new UltraTab { Key = "Data", Text = "素材データ", TabPage = tabPageData },
                new UltraTab { Key = "Config", Text = "各種設定", TabPage = tabPageConfig },
                new UltraTab { Key = "Guide", Text = "機能案内", TabPage = tabPageGuide } });
            // サイト設計
            tabPageSite.Controls.AddRange(new Control[] { this.pictureBox54, this.pictureBox55, this.pictureBox56, this.pictureBox57, this.helpIcon1, this.helpIcon2, this.helpIcon3,
                this.pictureBox13, this.pictureBox14, this.pictureBox15, this.helpIcon4, this.objectListBox2, this.button1,
                this.linkLabel1, this.linkLabel3, this.linkLabel2, this.linkLabel4 });
            this.InitLink(this.linkLabel1, this.pictureBox54, "サイト構造・レイアウト", 0, this.linkLabel1_LinkClicked);
            this.InitLink(this.linkLabel3, this.pictureBox55, "スタイルシート", 1, this.linkLabel3_LinkClicked);
            this.InitLink(this.linkLabel2, this.pictureBox56, "機能選択", 2, this.linkLabel2_LinkClicked);
            this.InitLink(this.linkLabel4, this.pictureBox57, "機能追加", 3, this.linkLabel4_LinkClicked);
            this.InitHelpIcon(this.helpIcon1, 8, 98);
            this.InitHelpIcon(this.helpIcon2, 40, 98);
            this.InitHelpIcon(this.helpIcon3, 72, 98);
            this.InitStock(this.pictureBox13, this.pictureBox14, this.pictureBox15, this.helpIcon4, this.objectListBox2, this.button1, "モジュールストック", 134);
            this.objectListBox2.Name = "objectListBox2";
            this.objectListBox2.ControlAdded += new ControlEventHandler(this.objectListBox2_ControlAdded);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // ページ制作
            this.treeView1.CheckBoxes = true;
            this.treeView1.HideSelection = false;
            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.Location = new Point(6, 6);
            this.treeView1.Size = new Size(200, 230);
            this.treeView1.Name = "treeView1";
            this.treeView1.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            this.treeView1.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.treeView1.MouseDown += new MouseEventHandler(this.treeView1_MouseDown);
            this.treeView1.MouseDown += new MouseEventHandler(this.treeView1_SelectNode);
            this.treeView1.BeforeExpand += new TreeViewCancelEventHandler(this.treeView1_BeforeExpandAndCollapse);
            this.treeView1.BeforeCollapse += new TreeViewCancelEventHandler(this.treeView1_BeforeExpandAndCollapse);
            this.treeView1.AfterCheck += new TreeViewEventHandler(this.treeView1_AfterCheck);
            tabPagePage.Controls.AddRange(new Control[] { this.treeView1, this.helpIcon5,
                this.pictureBox19, this.pictureBox20, this.pictureBox21, this.helpIcon6, this.objectListBox1, this.button2 });
            this.InitHelpIcon(this.helpIcon5, 210, 6);
            this.InitStock(this.pictureBox19, this.pictureBox20, this.pictureBox21, this.helpIcon6, this.objectListBox1, this.button2, "パーツストック", 242);
            this.objectListBox1.Name = "objectListBox1";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // カート
            tabPageCart.Controls.AddRange(new Control[] { this.linkLabel6, this.linkLabel5, this.linkLabel7, this.linkLabel8, this.linkLabel9,
                this.linkLabel10, this.linkLabel25, this.pictureBox58, this.pictureBox59, this.pictureBox60, this.pictureBox61, this.pictureBox62,
                this.pictureBox63, this.pictureBox64, this.helpIcon7, this.helpIcon8 });
            this.InitLink(this.linkLabel6, this.pictureBox58, "商品一覧", 0, this.linkLabel6_LinkClicked);
            this.InitLink(this.linkLabel5, this.pictureBox59, "商品データ取りこみ", 1, this.linkLabel5_LinkClicked);
            this.InitLink(this.linkLabel7, this.pictureBox60, "商品データ書き出し", 2, this.linkLabel7_LinkClicked);
            this.InitLink(this.linkLabel8, this.pictureBox61, "カート設定", 3, this.linkLabel8_LinkClicked);
            this.InitLink(this.linkLabel9, this.pictureBox62, "送付先種類設定", 4, this.linkLabel9_LinkClicked);
            this.InitLink(this.linkLabel10, this.pictureBox63, "支払方法種類設定", 5, this.linkLabel10_LinkClicked);
            this.InitLink(this.linkLabel25, this.pictureBox64, "消費税設定", 6, this.linkLabel25_LinkClicked);
            this.InitHelpIcon(this.helpIcon7, 8, 170);
            this.InitHelpIcon(this.helpIcon8, 40, 170);
            // 素材データ
            this.treeView3.HideSelection = false;
            this.treeView3.Location = new Point(6, 80);
            this.treeView3.Size = new Size(230, 220);
            this.treeView3.Name = "treeView3";
            this.treeView3.BeforeExpand += new TreeViewCancelEventHandler(this.treeView3_BeforeExpand);
            this.treeView3.BeforeSelect += new TreeViewCancelEventHandler(this.treeView3_BeforeSelect);
            this.treeView3.AfterSelect += new TreeViewEventHandler(this.treeView3_AfterSelect);
            this.button3.Enabled = false;
            this.button3.Location = new Point(6, 306);
            this.button3.Size = new Size(100, 24);
            this.button3.AutoSize = true;
            this.button3.Text = "参照解除";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.label7.Location = new Point(6, 336);
            this.label7.Size = new Size(230, 18);
            this.label8.Location = new Point(6, 356);
            this.label8.Size = new Size(230, 18);
            tabPageData.Controls.AddRange(new Control[] { this.linkLabel12, this.linkLabel11, this.pictureBox65, this.pictureBox66,
                this.treeView3, this.button3, this.label7, this.label8, this.helpIcon9, this.helpIcon10, this.helpIcon11 });
            this.InitLink(this.linkLabel12, this.pictureBox65, "画像データ", 0, this.linkLabel12_LinkClicked);
            this.InitLink(this.linkLabel11, this.pictureBox66, "ファイルデータ", 1, this.linkLabel11_LinkClicked);
            this.InitHelpIcon(this.helpIcon9, 8, 48);
            this.InitHelpIcon(this.helpIcon10, 40, 48);
            this.InitHelpIcon(this.helpIcon11, 72, 48);
            // 各種設定
            this.treeView2.HideSelection = false;
            this.treeView2.Location = new Point(6, 202);
            this.treeView2.Size = new Size(230, 180);
            this.treeView2.Name = "treeView2";
            tabPageConfig.Controls.AddRange(new Control[] { this.linkLabel15, this.linkLabel14, this.pictureBox67, this.pictureBox68, this.pictureBox69,
                this.treeView2, this.linkLabel13, this.linkLabel22, this.linkLabel23, this.linkLabel24, this.linkLabel26,
                this.helpIcon12, this.helpIcon13, this.helpIcon14, this.helpIcon15, this.helpIcon16 });
            this.InitLink(this.linkLabel15, this.pictureBox67, "サイト基本情報", 0, this.linkLabel15_LinkClicked);
            this.InitLink(this.linkLabel14, this.pictureBox68, "ページ情報", 1, this.linkLabel14_LinkClicked);
            this.InitLink(this.linkLabel13, this.pictureBox69, "サーバ設定", 2, this.linkLabel13_LinkClicked);
            this.InitLink(this.linkLabel22, new PictureBox(), "サーバ情報", 3, this.linkLabel22_LinkClicked);
            this.InitLink(this.linkLabel23, new PictureBox(), "サイトの復元", 4, this.linkLabel23_LinkClicked);
            this.InitLink(this.linkLabel24, new PictureBox(), "パスワード設定", 5, this.linkLabel24_LinkClicked);
            this.InitLink(this.linkLabel26, new PictureBox(), "ユーザー認証設定の確認", 6, this.linkLabel26_LinkClicked);
            this.InitHelpIcon(this.helpIcon12, 8, 168);
            this.InitHelpIcon(this.helpIcon13, 40, 168);
            this.InitHelpIcon(this.helpIcon14, 72, 168);
            this.InitHelpIcon(this.helpIcon15, 104, 168);
            this.InitHelpIcon(this.helpIcon16, 136, 168);
            // 機能案内
            tabPageGuide.Controls.Add(NewLabel("上のボタンで作業を選びます。\n\n"
                + "サイト設計・ページ制作・カート・\n素材データ・各種設定：作業の画面\n"
                + "アップロード・ダウンロード：\nサーバとのデータ転送\nブログ：ブログの開設\nプレビュー：サイトの確認", 6, 6));
            // 
            // panelMenu（左の作業メニュー。ドッキングマネージャのペイン）
            // 
            this.panelMenu.Controls.Add(this.ultraTabControl1);
            this.panelMenu.Controls.Add(this.panelNavi);
            this.panelMenu.Dock = DockStyle.Left;
            this.panelMenu.Size = new Size(250, 600);
            this.ultraDockManager1.ControlPanes.Add(new DockableControlPane(this.panelMenu));
            // 
            // panelLogo（子画面がないときに表示。Controls[0] がロゴ）
            // 
            this.panelLogo.Controls.Add(NewLabel("アイスワン", 0, 0));
            this.panelLogo.Controls[0].AutoSize = false;
            this.panelLogo.Controls[0].Dock = DockStyle.Fill;
            this.panelLogo.Controls[0].Font = new Font(this.Font.FontFamily, 28F, FontStyle.Bold);
            ((Label)this.panelLogo.Controls[0]).TextAlign = ContentAlignment.MiddleCenter;
            this.panelLogo.Dock = DockStyle.Fill;
            this.panelLogo.BackColor = Color.WhiteSmoke;
            // 
            // backgroundWorker1（終了時のバックアップ）
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // M0001
            // 
            this.ClientSize = new Size(1200, 860);
            this.Controls.Add(this.panelLogo);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "M0001";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "アイスワン";
            this.Load += new System.EventHandler(this.M0001_Load);
            this.FormClosing += new FormClosingEventHandler(this.M0001_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelNavi.ResumeLayout(false);
            this.panelMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// メインボタン（3 列）を配置する
        /// </summary>
        private void InitMainButton(PictureBox button, string name, int index, Color color, string text)
        {
            button.Name = name;
            button.Location = new Point(6 + index % 3 * 80, 6 + index / 3 * 34);
            button.Size = new Size(76, 30);
            button.BackColor = color;
            button.BorderStyle = BorderStyle.FixedSingle;
            button.Cursor = Cursors.Hand;
            this.toolTip1.SetToolTip(button, text);
        }

        /// <summary>
        /// メニュー項目の印を配置する（表示中の項目だけ見える）
        /// </summary>
        private void InitMark(PictureBox mark, int top)
        {
            mark.Location = new Point(6, top);
            mark.Size = new Size(8, 8);
            mark.BackColor = Color.OrangeRed;
            mark.Visible = false;
        }

        /// <summary>
        /// リンクと印を行（0～）に配置する
        /// </summary>
        private void InitLink(LinkLabel link, PictureBox mark, string text, int row, LinkLabelLinkClickedEventHandler clicked)
        {
            link.AutoSize = true;
            link.Location = new Point(18, 8 + row * 22);
            link.Text = text;
            link.LinkClicked += clicked;
            this.InitMark(mark, 11 + row * 22);
        }

        private void InitHelpIcon(HelpIcon helpIcon, int left, int top)
        {
            helpIcon.Location = new Point(left, top);
        }

        /// <summary>
        /// ストック（見出し・枠・ヘルプ・一覧・削除ボタン）を配置する
        /// </summary>
        private void InitStock(PictureBox title, PictureBox left, PictureBox right, HelpIcon helpIcon, ObjectListBox list, Button delete, string text, int top)
        {
            title.Location = new Point(6, top);
            title.Size = new Size(200, 22);
            title.BackColor = Color.SteelBlue;
            title.Controls.Add(NewLabel(text, 4, 4));
            title.Controls[0].ForeColor = Color.White;
            left.Location = new Point(6, top + 22);
            left.Size = new Size(3, 200);
            right.Location = new Point(233, top + 22);
            right.Size = new Size(3, 200);
            left.BackColor = right.BackColor = Color.SteelBlue;
            this.InitHelpIcon(helpIcon, 208, top - 3);
            list.Location = new Point(9, top + 22);
            list.Size = new Size(224, 200);
            list.AutoScroll = true;
            list.BorderStyle = BorderStyle.FixedSingle;
            list.ViewMode = ObjectListBox.VIEW_MODE.DragDropList;
            list.ShowMenuControl = true;
            list.AddControlWidthFit = true;
            delete.Location = new Point(6, top + 226);
            delete.Size = new Size(80, 24);
            delete.AutoSize = true;
            delete.Text = "削除";
        }

        private static Label NewLabel(string text, int left, int top)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(left, top);
            label.Text = text;
            return label;
        }

        #endregion
    }
}
