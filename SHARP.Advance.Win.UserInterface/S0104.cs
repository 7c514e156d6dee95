/*
 * Form for editing a site's page layout. The fixed-size layout area has a header band, two module
 * columns on either side of a main-article pane, and a footer. On Load, a stored layout pattern
 * decides which panels show and how they dock. Stored modules are then added as SiteDesignModule
 * controls to the column named by their side code. Adding or removing modules later marks the form
 * as edited, except while isLayoutModuleFlg is raised during loading. Saving writes each visible
 * column's modules with their positions, then the parent's module stock and a job-schedule notice,
 * all through one AdvanceDataAcccessUtil with a rollback on error; closing while edited asks
 * whether to save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;

namespace SHARP.Advance.Win.UserInterface
{
    // The namespace SHARP.Advance.Win.SiteDesignModule (S0104Logic.cs) would hide the class here.
    using SiteDesignModule = SHARP.Advance.Win.UserControls.SiteDesignModule;
    /// <summary>
    /// レイアウト編集画面
    /// </summary>
    public class S0104 : BaseSubForm
    {
        #region 定数
        /// <summary>
        /// スクロールバー幅
        /// </summary>
        private const int SCROLL_BAR_WIDTH = 25;

        /// <summary>
        /// サイトデザインモジュールデフォルト高
        /// </summary>
        private const int SITE_DESIGN_MODULE_HEIGHT = 40;
        #endregion

        #region 独自定数
        /// <summary>
        /// レイアウト編集エリア左モジュール欄の色
        /// </summary>
        private static Color LAYOUT_AREA_L_MENU_COLOR = Color.FromArgb(143, 209, 41);

        /// <summary>
        /// レイアウト編集エリア右モジュール欄の色
        /// </summary>
        private static Color LAYOUT_AREA_R_MENU_COLOR = Color.FromArgb(248, 240, 10);

        /// <summary>
        /// レイアウト編集エリア移動不可領域の色
        /// </summary>
        private static Color LAYOUT_AREA_IMPOSSIBLE_COLOR = Color.FromArgb(212, 212, 212);

        /// <summary>
        /// レイアウト編集エリアサイズ
        /// </summary>
        private static Size LAYOUT_AREA_SIZE = new Size(776, 570);

        /// <summary>
        /// メイン記事ペイン幅
        /// </summary>
        private static int LAYOUT_MAIN_ARTICLE_WIDTH = 282;

        /// <summary>
        /// ヘッダーペイン高さ
        /// </summary>
        private static int LAYOUT_HEADER_HEIGHT = 22;

        /// <summary>
        /// ヘッダーメニューペイン高さ(メニューのみモード時)
        /// </summary>
        private static int LAYOUT_H_MENU_HEIGHT = 15;

        /// <summary>
        /// メインイメージペイン高さ
        /// </summary>
        private static int LAYOUT_MAIN_IMAGE_HEIGHT = 22;

        /// <summary>
        /// サイトデザインモジュールマージン
        /// </summary>
        private static Padding SITE_DESIGN_MODULE_MARGIN = new Padding(25, 5, 0, 5);

        /// <summary>
        /// メッセージID：更新しました
        /// </summary>
        private const string MESSAGE_ID_I001 = "I001";

        /// <summary>
        /// メッセージID：編集中データを保存しますか？
        /// </summary>
        private const string MESSAGE_ID_Q005 = "Q005";
        #endregion

        #region メンバ変数
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// レイアウト編集エリア
        /// </summary>
        private Panel LayoutArea;

        /// <summary>
        /// フッター欄
        /// </summary>
        private Panel F_Ftta;

        /// <summary>
        /// ヘッダーエリア
        /// </summary>
        private Panel HeaderArea;

        /// <summary>
        /// ヘッダー欄
        /// </summary>
        private Panel Header;

        /// <summary>
        /// メインイメージ欄
        /// </summary>
        private Panel MainImage;

        /// <summary>
        /// ヘッダーメニュー欄
        /// </summary>
        private Panel H_Menu;

        /// <summary>
        /// メインエリア
        /// </summary>
        private Panel MainArea;

        /// <summary>
        /// フッターエリア
        /// </summary>
        private Panel FooterArea;

        /// <summary>
        /// メイン記事欄
        /// </summary>
        private Panel M_MainArticle;

        /// <summary>
        /// 左コラム２欄
        /// </summary>
        private ObjectListBox L_Menu2;

        /// <summary>
        /// 左コラム１欄
        /// </summary>
        private ObjectListBox L_Menu1;

        /// <summary>
        /// サイトデザインモジュール
        /// </summary>
        private SiteDesignModule siteDesignModule1;

        /// <summary>
        /// サイトデザインモジュール
        /// </summary>
        private SiteDesignModule siteDesignModule2;

        /// <summary>
        /// サイトデザインモジュール
        /// </summary>
        private SiteDesignModule siteDesignModule3;

        /// <summary>
        /// メイン記事欄底面
        /// </summary>
        private Panel M_MainArticle_Base;

        /// <summary>
        /// ヘッダーメニュー欄底面
        /// </summary>
        private Panel H_Menu_Base;
        /// <summary>
        /// Strip below the layout area that holds the guidance comment and the save button.
        /// </summary>
        private Panel SettingArea;
        /// <summary>
        /// Save button; its Click runs SaveData through btnSetting_Click.
        /// </summary>
        private Button btnSetting;
        /// <summary>
        /// Guidance text shown next to the save button, with an icon from the form's resources.
        /// </summary>
        private SimpleComment simpleComment1;

        /// <summary>
        /// ロガー
        /// </summary>
        private Logging log;
        #endregion

        #region 破棄処理
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, never from the finalizer path
            // where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S0104));
            this.LayoutArea = new System.Windows.Forms.Panel();
            this.MainArea = new System.Windows.Forms.Panel();
            this.L_Menu2 = new SHARP.Advance.Win.UserControls.ObjectListBox();
            this.siteDesignModule1 = new SHARP.Advance.Win.UserControls.SiteDesignModule();
            this.siteDesignModule2 = new SHARP.Advance.Win.UserControls.SiteDesignModule();
            this.siteDesignModule3 = new SHARP.Advance.Win.UserControls.SiteDesignModule();
            this.M_MainArticle = new System.Windows.Forms.Panel();
            this.M_MainArticle_Base = new System.Windows.Forms.Panel();
            this.L_Menu1 = new SHARP.Advance.Win.UserControls.ObjectListBox();
            this.FooterArea = new System.Windows.Forms.Panel();
            this.F_Ftta = new System.Windows.Forms.Panel();
            this.HeaderArea = new System.Windows.Forms.Panel();
            this.MainImage = new System.Windows.Forms.Panel();
            this.H_Menu = new System.Windows.Forms.Panel();
            this.H_Menu_Base = new System.Windows.Forms.Panel();
            this.Header = new System.Windows.Forms.Panel();
            this.SettingArea = new System.Windows.Forms.Panel();
            this.simpleComment1 = new SHARP.Advance.Win.UserControls.SimpleComment();
            this.btnSetting = new System.Windows.Forms.Button();
            this.LayoutArea.SuspendLayout();
            this.MainArea.SuspendLayout();
            this.L_Menu2.SuspendLayout();
            this.M_MainArticle.SuspendLayout();
            this.FooterArea.SuspendLayout();
            this.HeaderArea.SuspendLayout();
            this.H_Menu.SuspendLayout();
            this.SettingArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // LayoutArea
            // 
            this.LayoutArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LayoutArea.Controls.Add(this.MainArea);
            this.LayoutArea.Controls.Add(this.FooterArea);
            this.LayoutArea.Controls.Add(this.HeaderArea);
            this.LayoutArea.Location = new System.Drawing.Point(0, 0);
            this.LayoutArea.Name = "LayoutArea";
            this.LayoutArea.Padding = new System.Windows.Forms.Padding(5);
            this.LayoutArea.Size = new System.Drawing.Size(776, 570);
            this.LayoutArea.TabIndex = 0;
            // 
            // MainArea
            // 
            this.MainArea.Controls.Add(this.L_Menu2);
            this.MainArea.Controls.Add(this.M_MainArticle);
            this.MainArea.Controls.Add(this.L_Menu1);
            this.MainArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainArea.Location = new System.Drawing.Point(5, 65);
            this.MainArea.Name = "MainArea";
            this.MainArea.Size = new System.Drawing.Size(764, 478);
            this.MainArea.TabIndex = 4;
            // 
            // L_Menu2
            // 
            this.L_Menu2.AllowDrop = true;
            this.L_Menu2.AutoScroll = true;
            this.L_Menu2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(240)))), ((int)(((byte)(10)))));
            this.L_Menu2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.L_Menu2.Controls.Add(this.siteDesignModule1);
            this.L_Menu2.Controls.Add(this.siteDesignModule2);
            this.L_Menu2.Controls.Add(this.siteDesignModule3);
            this.L_Menu2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_Menu2.Location = new System.Drawing.Point(524, 0);
            this.L_Menu2.Margin = new System.Windows.Forms.Padding(0);
            this.L_Menu2.Name = "L_Menu2";
            this.L_Menu2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.L_Menu2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.L_Menu2.Size = new System.Drawing.Size(240, 478);
            this.L_Menu2.TabIndex = 1;
            this.L_Menu2.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.ObjectListBox_ControlRemoved);
            this.L_Menu2.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.ObjectListBox_ControlAdded);
            // 
            // siteDesignModule1
            // 
            this.siteDesignModule1.BackColor = System.Drawing.Color.Black;
            this.siteDesignModule1.BodySize = new System.Drawing.Size(310, 40);
            this.siteDesignModule1.Data = null;
            this.siteDesignModule1.DispText = "TestModule1";
            this.L_Menu2.SetFlowBreak(this.siteDesignModule1, true);
            this.siteDesignModule1.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.siteDesignModule1.FrameColor = System.Drawing.Color.Orange;
            this.siteDesignModule1.Id = "";
            this.siteDesignModule1.IsConvert = false;
            this.siteDesignModule1.Location = new System.Drawing.Point(25, 10);
            this.siteDesignModule1.Margin = new System.Windows.Forms.Padding(25, 5, 5, 5);
            this.siteDesignModule1.ModuleType = "";
            this.siteDesignModule1.Name = "siteDesignModule1";
            this.siteDesignModule1.Size = new System.Drawing.Size(294, 40);
            this.siteDesignModule1.TabIndex = 0;
            // 
            // siteDesignModule2
            // 
            this.siteDesignModule2.BackColor = System.Drawing.Color.Black;
            this.siteDesignModule2.BodySize = new System.Drawing.Size(310, 40);
            this.siteDesignModule2.Data = null;
            this.siteDesignModule2.DispText = "TestModule2";
            this.L_Menu2.SetFlowBreak(this.siteDesignModule2, true);
            this.siteDesignModule2.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.siteDesignModule2.FrameColor = System.Drawing.Color.Orange;
            this.siteDesignModule2.Id = "";
            this.siteDesignModule2.IsConvert = false;
            this.siteDesignModule2.Location = new System.Drawing.Point(25, 60);
            this.siteDesignModule2.Margin = new System.Windows.Forms.Padding(25, 5, 5, 5);
            this.siteDesignModule2.ModuleType = "";
            this.siteDesignModule2.Name = "siteDesignModule2";
            this.siteDesignModule2.Size = new System.Drawing.Size(310, 40);
            this.siteDesignModule2.TabIndex = 1;
            // 
            // siteDesignModule3
            // 
            this.siteDesignModule3.BackColor = System.Drawing.Color.Black;
            this.siteDesignModule3.BodySize = new System.Drawing.Size(310, 40);
            this.siteDesignModule3.Data = null;
            this.siteDesignModule3.DispText = "TestModule3";
            this.L_Menu2.SetFlowBreak(this.siteDesignModule3, true);
            this.siteDesignModule3.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.siteDesignModule3.FrameColor = System.Drawing.Color.Orange;
            this.siteDesignModule3.Id = "";
            this.siteDesignModule3.IsConvert = false;
            this.siteDesignModule3.Location = new System.Drawing.Point(25, 110);
            this.siteDesignModule3.Margin = new System.Windows.Forms.Padding(25, 5, 5, 5);
            this.siteDesignModule3.ModuleType = "";
            this.siteDesignModule3.Name = "siteDesignModule3";
            this.siteDesignModule3.Size = new System.Drawing.Size(310, 40);
            this.siteDesignModule3.TabIndex = 2;
            // 
            // M_MainArticle
            // 
            this.M_MainArticle.Controls.Add(this.M_MainArticle_Base);
            this.M_MainArticle.Dock = System.Windows.Forms.DockStyle.Left;
            this.M_MainArticle.Location = new System.Drawing.Point(240, 0);
            this.M_MainArticle.Margin = new System.Windows.Forms.Padding(0);
            this.M_MainArticle.Name = "M_MainArticle";
            this.M_MainArticle.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.M_MainArticle.Size = new System.Drawing.Size(284, 478);
            this.M_MainArticle.TabIndex = 2;
            // 
            // M_MainArticle_Base
            // 
            this.M_MainArticle_Base.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.M_MainArticle_Base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.M_MainArticle_Base.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M_MainArticle_Base.Location = new System.Drawing.Point(1, 0);
            this.M_MainArticle_Base.Name = "M_MainArticle_Base";
            this.M_MainArticle_Base.Size = new System.Drawing.Size(282, 478);
            this.M_MainArticle_Base.TabIndex = 0;
            // 
            // L_Menu1
            // 
            this.L_Menu1.AllowDrop = true;
            this.L_Menu1.AutoScroll = true;
            this.L_Menu1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(209)))), ((int)(((byte)(41)))));
            this.L_Menu1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.L_Menu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Menu1.Location = new System.Drawing.Point(0, 0);
            this.L_Menu1.Margin = new System.Windows.Forms.Padding(0);
            this.L_Menu1.Name = "L_Menu1";
            this.L_Menu1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.L_Menu1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.L_Menu1.Size = new System.Drawing.Size(240, 478);
            this.L_Menu1.TabIndex = 0;
            this.L_Menu1.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.ObjectListBox_ControlRemoved);
            this.L_Menu1.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.ObjectListBox_ControlAdded);
            // 
            // FooterArea
            // 
            this.FooterArea.Controls.Add(this.F_Ftta);
            this.FooterArea.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FooterArea.Location = new System.Drawing.Point(5, 543);
            this.FooterArea.Name = "FooterArea";
            this.FooterArea.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.FooterArea.Size = new System.Drawing.Size(764, 20);
            this.FooterArea.TabIndex = 3;
            // 
            // F_Ftta
            // 
            this.F_Ftta.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.F_Ftta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.F_Ftta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.F_Ftta.Location = new System.Drawing.Point(0, 1);
            this.F_Ftta.Margin = new System.Windows.Forms.Padding(0);
            this.F_Ftta.Name = "F_Ftta";
            this.F_Ftta.Size = new System.Drawing.Size(764, 19);
            this.F_Ftta.TabIndex = 0;
            // 
            // HeaderArea
            // 
            this.HeaderArea.Controls.Add(this.MainImage);
            this.HeaderArea.Controls.Add(this.H_Menu);
            this.HeaderArea.Controls.Add(this.Header);
            this.HeaderArea.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderArea.Location = new System.Drawing.Point(5, 5);
            this.HeaderArea.Name = "HeaderArea";
            this.HeaderArea.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.HeaderArea.Size = new System.Drawing.Size(764, 60);
            this.HeaderArea.TabIndex = 2;
            // 
            // MainImage
            // 
            this.MainImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.MainImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MainImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainImage.Location = new System.Drawing.Point(0, 37);
            this.MainImage.Margin = new System.Windows.Forms.Padding(0);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(764, 22);
            this.MainImage.TabIndex = 1;
            // 
            // H_Menu
            // 
            this.H_Menu.Controls.Add(this.H_Menu_Base);
            this.H_Menu.Dock = System.Windows.Forms.DockStyle.Top;
            this.H_Menu.Location = new System.Drawing.Point(0, 22);
            this.H_Menu.Margin = new System.Windows.Forms.Padding(0);
            this.H_Menu.Name = "H_Menu";
            this.H_Menu.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.H_Menu.Size = new System.Drawing.Size(764, 15);
            this.H_Menu.TabIndex = 2;
            // 
            // H_Menu_Base
            // 
            this.H_Menu_Base.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.H_Menu_Base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.H_Menu_Base.Dock = System.Windows.Forms.DockStyle.Fill;
            this.H_Menu_Base.Location = new System.Drawing.Point(0, 1);
            this.H_Menu_Base.Name = "H_Menu_Base";
            this.H_Menu_Base.Size = new System.Drawing.Size(764, 13);
            this.H_Menu_Base.TabIndex = 0;
            // 
            // Header
            // 
            this.Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.Header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.Header.Location = new System.Drawing.Point(0, 0);
            this.Header.Margin = new System.Windows.Forms.Padding(0);
            this.Header.Name = "Header";
            this.Header.Size = new System.Drawing.Size(764, 22);
            this.Header.TabIndex = 0;
            // 
            // SettingArea
            // 
            this.SettingArea.Controls.Add(this.simpleComment1);
            this.SettingArea.Controls.Add(this.btnSetting);
            this.SettingArea.Location = new System.Drawing.Point(0, 569);
            this.SettingArea.Name = "SettingArea";
            this.SettingArea.Size = new System.Drawing.Size(776, 65);
            this.SettingArea.TabIndex = 1;
            // 
            // simpleComment1
            // 
            this.simpleComment1.AutoSize = true;
            this.simpleComment1.BackColor = System.Drawing.Color.Transparent;
            this.simpleComment1.Comment = "各モジュールの選択、並び替えをすることができます。\r\n機能名の書かれたボックスをドラッグア" +
                "ンドドロップして移動させてください。\r\n使用しないモジュールは「モジュールストック」へ移動す" +
                "るとサイトに表示されません。";
            this.simpleComment1.CommentFont = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simpleComment1.CommentForeColor = System.Drawing.SystemColors.ControlText;
            this.simpleComment1.IconAlign = SHARP.Advance.Win.UserControls.SimpleComment.IMAGE_ALIGN.TOP;
            this.simpleComment1.IconImage = ((System.Drawing.Image)(resources.GetObject("simpleComment1.IconImage")));
            this.simpleComment1.Location = new System.Drawing.Point(6, 7);
            this.simpleComment1.Name = "simpleComment1";
            this.simpleComment1.Size = new System.Drawing.Size(478, 50);
            this.simpleComment1.TabIndex = 1;
            // 
            // btnSetting
            // 
            this.btnSetting.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSetting.Location = new System.Drawing.Point(690, 19);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(80, 27);
            this.btnSetting.TabIndex = 0;
            this.btnSetting.Text = "設定保存";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // S0104
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(776, 634);
            this.Controls.Add(this.LayoutArea);
            this.Controls.Add(this.SettingArea);
            this.Name = "S0104";
            this.Resize += new System.EventHandler(this.S0104_Resize);
            this.MinimumSizeChanged += new System.EventHandler(this.S0104_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S0104_FormClosing);
            this.Load += new System.EventHandler(this.S0104_Load);
            this.MaximumSizeChanged += new System.EventHandler(this.S0104_Resize);
            this.LayoutArea.ResumeLayout(false);
            this.MainArea.ResumeLayout(false);
            this.L_Menu2.ResumeLayout(false);
            this.M_MainArticle.ResumeLayout(false);
            this.FooterArea.ResumeLayout(false);
            this.HeaderArea.ResumeLayout(false);
            this.H_Menu.ResumeLayout(false);
            this.SettingArea.ResumeLayout(false);
            this.SettingArea.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Windows フォーム デザイナで生成されたコード

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S0104()
        {
            // Must run first, because every line below works on controls that InitializeComponent
            // creates.
            InitializeComponent();

            // 各エリアの色設定
            L_Menu1.BackColor = LAYOUT_AREA_L_MENU_COLOR;
            // These colors match the designer values, so the static color fields are the place to
            // change them.
            L_Menu2.BackColor = LAYOUT_AREA_R_MENU_COLOR;
            Header.BackColor = LAYOUT_AREA_IMPOSSIBLE_COLOR;
            H_Menu_Base.BackColor = LAYOUT_AREA_IMPOSSIBLE_COLOR;
            MainImage.BackColor = LAYOUT_AREA_IMPOSSIBLE_COLOR;
            M_MainArticle_Base.BackColor = LAYOUT_AREA_IMPOSSIBLE_COLOR;
            F_Ftta.BackColor = LAYOUT_AREA_IMPOSSIBLE_COLOR;

            // レイアウト編集エリアとメイン記事欄以外のエリアサイズを設定（サイズによってエリア外領域を作らないため）
            LayoutArea.Size = LAYOUT_AREA_SIZE;
            // Width left for the two columns: 776 - 5 - 5 - 282 = 484, so each column gets 242;
            // with an odd remainder, integer division would drop one pixel.
            int layoutWidth = LayoutArea.Size.Width - LayoutArea.Padding.Left - LayoutArea.Padding.Right - LAYOUT_MAIN_ARTICLE_WIDTH;
            L_Menu1.Size = new Size(layoutWidth / 2, L_Menu1.Size.Height);
            M_MainArticle.Size = new Size(LAYOUT_MAIN_ARTICLE_WIDTH, M_MainArticle.Size.Height);
            L_Menu2.Size = new Size(layoutWidth / 2, L_Menu2.Size.Height);

            // サイトデザインモジュールをクリア（デザイナで触っているので念のため）
            L_Menu1.Controls.Clear();
            // Removes the three test modules placed in L_Menu2 by the designer. If this raises
            // ControlRemoved, isLayoutModuleFlg is still false and IsEditedSubForm gets set, but
            // S0104_Load clears it again in its finally.
            L_Menu2.Controls.Clear();

            // Logger named after this class; every catch block in the form writes to it.
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }
        #endregion

        #region メンバ変数
        /// <summary>
        /// 編集中のレイアウト編集エリアコントロールかの区分
        /// </summary>
        private bool isLayoutModuleFlg = false;
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// Form Load Event
        /// </summary>
        /// <param name="sender">The Object sender</param>
        /// <param name="e">EventArgs</param>
        private void S0104_Load(object sender, EventArgs e)
        {
            // Panels are arranged before modules are added, because ControlAdded sizes each module
            // from its parent column's width. Raising isLayoutModuleFlg keeps the loaded modules
            // from counting as user edits.
            try
            {
                // One logic instance serves both the layout-pattern read and the module read.
                S0104Logic logic = new S0104Logic();

                // 編集中のレイアウト編集エリアコントロールにする
                isLayoutModuleFlg = true;

                // レイアウトパネルを設定
                SetLayoutPanel(logic);

                // レイアウトモジュールを設定
                SetLayoutModule(logic);

            }
            catch (Exception ex)
            {
                // Any load failure is logged and shown as an unknown error, and the finally block
                // still clears both flags.
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
            finally
            {
                // 編集中のレイアウト編集エリアコントロールでない
                isLayoutModuleFlg = false;

                // フォーム編集フラグをリセット
                AdvanceProperties.IsEditedSubForm = false;
            }
        }

        /// <summary>
        /// Form FormCLosingEvent
        /// </summary>
        /// <param name="sender">The Object sender</param>
        /// <param name="e">EventArgs</param>
        private void S0104_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prompts only when a module was added or removed after loading, or a save has not yet
            // cleared the flag.
            try
            {
                //編集フラグを参照し、編集中の場合は保存確認
                if (AdvanceProperties.IsEditedSubForm)
                {
                    // メッセージボックス(「保存して更新」「保存しないで更新」「キャンセル」)
                    AdvanceMessageBox box = new AdvanceMessageBox();
                    // Q005 offers save, discard, or cancel.
                    switch (box.Show(MESSAGE_ID_Q005))
                    {
                        case DialogResult.Yes:
                            // SaveData shows its own success or error message and returns false on
                            // failure, so the form stays open and nothing is lost.
                            bool ret = SaveData();
                            if (!ret)
                            {
                                // 遷移キャンセル
                                e.Cancel = true;
                            }
                            break;
                        // Discarding clears the flag so the form closes without asking again.
                        case DialogResult.No:
                            // フォーム編集フラグをリセット
                            AdvanceProperties.IsEditedSubForm = false;
                            break;
                        // Cancelling keeps the form open with the edits still in place.
                        case DialogResult.Cancel:
                            // 遷移キャンセル
                            e.Cancel = true;
                            break;
                        // Any other result leaves e.Cancel alone, so closing goes ahead and the
                        // flag stays as it was.
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Cancel is not set here, so an error while prompting lets the close proceed
                // unless it had already been cancelled.
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }

        /// <summary>
        /// Form FormResizeEvent
        /// </summary>
        /// <param name="sender">The Object sender</param>
        /// <param name="e">EventArgs</param>
        private void S0104_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 設定保存ボタンクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">The Object sender</param>
        /// <param name="e">EventArgs</param>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            // The return value is not needed here because SaveData reports success or failure
            // itself and clears the edited flag only on success.
            try
            {
                // 一括登録処理
                SaveData();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }

        /// <summary>
        /// I0005：左コラム１及び左コラム２に追加されたときのイベント
        /// </summary>
        /// <param name="sender">The Object sender</param>
        /// <param name="e">ControlEventArgs</param>
        private void ObjectListBox_ControlAdded(object sender, ControlEventArgs e)
        {
            // Runs for every control added to either column, both during loading and on a user's
            // drag and drop.
            SiteDesignModule siteDesignModule;

            // A control that is not a SiteDesignModule fails the cast below and ends up in the
            // catch as an unknown error.
            try
            {
                // サイトデザインモジュールを取得
                siteDesignModule = (SiteDesignModule)e.Control;
                // ダブルクリックでモジュールの設定画面を開く（同じモジュールが追加し直されても一度だけ）
                siteDesignModule.DoubleClick -= new EventHandler(this.SiteDesignModule_DoubleClick);
                // Removing first keeps exactly one subscription when a module moves between
                // columns. The -= works with a new delegate because delegates compare equal by
                // target and method.
                siteDesignModule.DoubleClick += new EventHandler(this.SiteDesignModule_DoubleClick);

                // レスポンシブにする
                siteDesignModule.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                // Margin is 25 left, 5 top, 0 right and 5 bottom.
                siteDesignModule.Margin = SITE_DESIGN_MODULE_MARGIN;
                // Example for L_Menu1, which is 242 wide with no side padding: 242 - 0 - 0 - 25 -
                // 0 - 25 = 192, so the body is 192 by 40. Parent is already the column by the time
                // ControlAdded fires.
                siteDesignModule.BodySize = new Size(
                    siteDesignModule.Parent.Size.Width
                    - siteDesignModule.Parent.Padding.Left
                    - siteDesignModule.Parent.Padding.Right
                    - siteDesignModule.Margin.Left
                    - siteDesignModule.Margin.Right
                    - SCROLL_BAR_WIDTH,
                    SITE_DESIGN_MODULE_HEIGHT);

                // 編集中のレイアウト編集エリアコントロールでない
                if (!isLayoutModuleFlg)
                {
                    // フォーム編集フラグをセット
                    AdvanceProperties.IsEditedSubForm = true;
                }
            }
            catch (Exception ex)
            {
                // On an error the module stays in the column, and the form is not marked as
                // edited.
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 左コラム１及び左コラム２のモジュールをダブルクリックしたときのイベント
        /// </summary>
        /// <param name="sender">The Object sender</param>
        /// <param name="e">EventArgs</param>
        private void SiteDesignModule_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Passes this form as the owner so the settings dialog is modal over the layout
                // editor.
                ShowModuleSetting((SiteDesignModule)sender, this);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }

        /// <summary>
        /// モジュールの設定画面を開き（AdvanceProperties.ModuleId にモジュールのIDを入れる）、閉じたら表示名を読み直す。
        /// 複製して保存していないモジュール（IDなし）と設定の無いモジュールは開かない。モジュールストックからも使う。
        /// </summary>
        /// <param name="module">サイトデザインモジュール</param>
        /// <param name="owner">設定画面の親</param>
        internal static void ShowModuleSetting(SiteDesignModule module, IWin32Window owner)
        {
            // Without an Id the method returns before opening anything, and the display text is
            // left unchanged.
            if (string.IsNullOrEmpty(module.Id))
            {
                return;
            }
            // Set before the settings form is created, so it is already in place when that form is
            // built.
            AdvanceProperties.ModuleId = module.Id;
            S0104Logic logic = new S0104Logic();
            // The using block disposes the settings form once the modal dialog has closed.
            using (Form form = logic.CreateModuleSettingForm(module.Id, module.ModuleType))
            {
                // A null form means this module type has no settings screen, and the early return
                // also skips the name refresh.
                if (form == null)
                {
                    return;
                }
                // Blocks until the user closes the settings screen.
                form.ShowDialog(owner);
            }
            // The name is read again whatever the dialog result was, so a rename made in settings
            // shows on the box.
            module.DispText = logic.GetModuleName(module.Id);
        }

        /// <summary>
        /// I0005：左コラム１及び左コラム２から削除されたときのイベント
        /// </summary>
        /// <param name="sender">The Object sender</param>
        /// <param name="e">ControlEventArgs</param>
        private void ObjectListBox_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Both this and ControlAdded fire when a module is dragged between columns. Moving a
            // module out to the module stock also counts as an edit.
            try
            {
                // 編集中のレイアウト編集エリアコントロールでない
                if (!isLayoutModuleFlg)
                {
                    // フォーム編集フラグをセット
                    AdvanceProperties.IsEditedSubForm = true;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }
        #endregion

        #region 一括登録
        /// <summary>
        /// 一括登録処理
        /// </summary>
        /// <returns>一括登録結果</returns>
        public override bool SaveData()
        {
            // The current cursor is saved so the finally block can restore it on both the success
            // and the failure path.
            Cursor cur = Cursor.Current;
            // Stays null until construction succeeds, which tells the catch whether there is
            // anything to roll back.
            AdvanceDataAcccessUtil dac = null;

            try
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                S0104Logic logic = new S0104Logic();

                dac = new AdvanceDataAcccessUtil();
                // Every write below goes through this same dac, so one rollback undoes them all.
                dac.BeginTrans();

                // レイアウト編集エリアに登録されているモジュールの情報を登録する
                RegistModuleInfo(logic, dac);

                // ModuleStockになったサイトデザインモジュール情報を更新する
                IFormParent formParent = (IFormParent)ParentForm;
                // A missing parent, or one that does not implement IFormParent, throws here and
                // takes the rollback path.
                formParent.SaveModuleStock(dac);

                // ジョブスケジュールへ通知する
                JobSchedule js = new JobSchedule();
                // The notice is tagged with this screen's id and written through the same dac.
                js.Schedule("S0104", dac);

                // フォーム編集フラグをリセット
                AdvanceProperties.IsEditedSubForm = false;
            }
            catch (Exception ex)
            {
                // The rollback is attempted only when dac was created. A rollback failure is
                // logged and swallowed so the user still sees the error box.
                log.Error(ex);
                if (dac != null)
                {
                    try
                    {
                        dac.Rollback();
                    }
                    catch (Exception rbEx)
                    {
                        log.Error(rbEx);
                    }
                }
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
                // The finally block restores the cursor before this false reaches the caller.
                return false;
            }
            finally
            {
                Cursor.Current = cur;
            }

            // Reached only on success, after the cursor is restored; I001 confirms the update.
            AdvanceMessageBox box2 = new AdvanceMessageBox();
            box2.Show(MESSAGE_ID_I001);

            return true;
        }
        #endregion

        #region ここからレイアウトモジュール／レイアウトパネル設定関連
        /// <summary>
        /// レイアウトパネルを設定
        /// </summary>
        /// <param name="logic">ビジネスロジッククラス</param>
        private void SetLayoutPanel(S0104Logic logic)
        {
            // サイトレイアウト情報を取得する
            S0104LayoutPattern data = logic.GetLayoutPattern();

            // サイトレイアウト情報が存在する
            if (data != null)
            {
                // レイアウトパネルの表示設定をする（表示フラグと各情報を合わせて使い、パネルのサイズも考慮に入れて表示制御）
                // ヘッダー欄
                Header.Visible = data.HeaderDispKbn;

                // ヘッダーメニュー欄
                H_Menu.Visible = data.HMenuAreaDispKbn;

                // メインイメージ欄
                MainImage.Visible = data.MainImageDispKbn;

                // ヘッダーエリア
                // パネルより上部の3パネルが非表示
                if (!data.HeaderDispKbn && !data.HMenuAreaDispKbn && !data.MainImageDispKbn)
                {
                    // With all three top panels hidden, the whole 60-pixel HeaderArea is hidden
                    // and the Fill-docked MainArea takes its height.
                    HeaderArea.Visible = false;
                }
                else
                {
                    // ヘッダー欄とヘッダーメニュー欄が非表示
                    if (!data.HeaderDispKbn && !data.HMenuAreaDispKbn)
                    {
                        // The single visible top panel fills the header band, which is 59 pixels
                        // inside the 1-pixel bottom padding.
                        MainImage.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        // ヘッダー欄とメインイメージ欄が非表示
                        if (!data.HeaderDispKbn && !data.MainImageDispKbn)
                        {
                            // Only the menu is shown, so it fills the band.
                            H_Menu.Dock = DockStyle.Fill;
                        }
                        else
                        {
                            // ヘッダーメニュー欄とメインイメージ欄が非表示
                            if (!data.HMenuAreaDispKbn && !data.MainImageDispKbn)
                            {
                                // Only the header is shown, so it fills the band.
                                Header.Dock = DockStyle.Fill;
                            }
                            else
                            {
                                // ヘッダー欄が非表示
                                if (!data.HeaderDispKbn)
                                {
                                    // Header hidden, menu and image shown. In menu-only mode ("1")
                                    // the menu is 15 high and the image fills the other 44;
                                    // otherwise the menu is 22 + 22 = 44 and the image gets 15.
                                    H_Menu.Dock = DockStyle.Top;
                                    // メニューのみ表示モード時は高さを調整
                                    if (data.HMenuPosiKbn == "1")
                                    {
                                        H_Menu.Size = new Size(H_Menu.Size.Width, LAYOUT_H_MENU_HEIGHT);
                                    }
                                    else
                                    {
                                        H_Menu.Size = new Size(H_Menu.Size.Width, LAYOUT_HEADER_HEIGHT + LAYOUT_MAIN_IMAGE_HEIGHT);
                                    }
                                    // The image takes whatever height the menu leaves.
                                    MainImage.Dock = DockStyle.Fill;
                                }
                                else
                                {
                                    // ヘッダーメニュー欄が非表示
                                    if (!data.HMenuAreaDispKbn)
                                    {
                                        // Menu hidden: the header grows to 22 + 15 = 37, and the
                                        // image fills the remaining 22 of the 59-pixel band.
                                        Header.Dock = DockStyle.Top;
                                        Header.Size = new Size(Header.Size.Width, LAYOUT_HEADER_HEIGHT + LAYOUT_H_MENU_HEIGHT);
                                        MainImage.Dock = DockStyle.Fill;
                                    }
                                    else
                                    {
                                        // メインイメージ欄が非表示
                                        if (!data.MainImageDispKbn)
                                        {
                                            // Image hidden: the header is 22 + 22 = 44, and the
                                            // menu fills the last 15.
                                            Header.Dock = DockStyle.Top;
                                            Header.Size = new Size(Header.Size.Width, LAYOUT_HEADER_HEIGHT + LAYOUT_MAIN_IMAGE_HEIGHT);
                                            H_Menu.Dock = DockStyle.Fill;
                                        }
                                        else
                                        {
                                            // メニューのみ表示モード時は高さを調整
                                            if (data.HMenuPosiKbn == "1")
                                            {
                                                // All three shown: in menu-only mode the menu keeps
                                                // the 15-pixel height, and the image fills the rest.
                                                H_Menu.Size = new Size(H_Menu.Size.Width, LAYOUT_H_MENU_HEIGHT);
                                            }
                                            else
                                            {
                                                MainImage.Size = new Size(MainImage.Size.Width, LAYOUT_H_MENU_HEIGHT);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // 左コラム１
                L_Menu1.Visible = data.LMenu1DispKbn;
                // メイン記事欄
                M_MainArticle.Visible = data.MainArticleDispKbn;
                // 左コラム２
                L_Menu2.Visible = data.LMenu2DispKbn;

                // メインエリア
                if (!data.LMenu1DispKbn && !data.LMenu2DispKbn)
                {
                    // Both columns hidden, so the article pane takes the whole main area.
                    M_MainArticle.Dock = DockStyle.Fill;
                }
                else
                {
                    // 左コラム１が非表示
                    if (!data.LMenu1DispKbn)
                    {
                        // L_Menu1 hidden: L_Menu2 moves from Fill to the right edge at its current
                        // width, and the article fills the space left of it.
                        M_MainArticle.Dock = DockStyle.Fill;
                        L_Menu2.Dock = DockStyle.Right;
                    }
                    else
                    {
                        // 左コラム２が非表示
                        if (!data.LMenu2DispKbn)
                        {
                            // L_Menu2 hidden: L_Menu1 stays docked left and the article fills the
                            // rest. With both columns shown, the designer docking is kept
                            // unchanged.
                            L_Menu1.Dock = DockStyle.Left;
                            M_MainArticle.Dock = DockStyle.Fill;
                        }
                    }
                }

                // フッター欄
                F_Ftta.Visible = data.FttaDispKbn;

                // フッターエリア
                if (!data.FttaDispKbn)
                {
                    // Hiding the footer band lets MainArea extend to the bottom of the layout
                    // area.
                    FooterArea.Visible = false;
                }
            }
        }

        /// <summary>
        /// レイアウトモジュールを設定
        /// </summary>
        /// <param name="logic">ビジネスロジッククラス</param>
        private void SetLayoutModule(S0104Logic logic)
        {
            // 編集中のレイアウト編集エリアコントロールにする
            isLayoutModuleFlg = true;

            // Raises the flag itself so it also holds when this method is called on its own. Its
            // finally lowers the flag again, before S0104_Load's own finally runs.
            try
            {
                // レイアウトモジュール情報を取得する
                DataSet ds = logic.GetModuleInfo();
                // One info object is reused; SetData overwrites its values for each row.
                S0104ModuleInfo info = new S0104ModuleInfo();

                // レイアウトエリアに配置されているモジュール情報分ループして
                // 各エリアにサイトデザインモジュールを生成する
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Rows are read from the first table only; if the DataSet has no table, the
                    // catch below handles it.
                    info.SetData(dr);
                    // A new control is made for every row, so a module id that appears twice gives
                    // two boxes.
                    SiteDesignModule sdm = new SiteDesignModule();
                    sdm.Id = info.ModuleId;
                    // 複製したモジュールは Data に複製元のIDを持つ（保存時に M0001Logic.CopyModuleData が写す）
                    sdm.Data = info.ModuleId;
                    sdm.ModuleType = info.ModuleType;
                    sdm.DispText = info.ModuleName;

                    // Only "L" selects L_Menu1; any other side code, null included, puts the
                    // module in L_Menu2. Each add reaches ControlAdded while the flag is raised.
                    if (info.SideKbn == "L")
                    {
                        // 左コラム１のモジュール
                        L_Menu1.Add(sdm);
                    }
                    else
                    {
                        // 左コラム２のモジュール
                        L_Menu2.Add(sdm);
                    }
                }
            }
            catch (Exception ex)
            {
                // Modules added before the failure stay in the columns.
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
            finally
            {
                // 編集中のレイアウト編集エリアコントロールでない
                isLayoutModuleFlg = false;
            }
        }
        #endregion

        #region 一括登録処理
        /// <summary>
        /// レイアウトエリアに登録されているモジュールの情報を登録する
        /// </summary>
        /// <param name="logic">ビジネスロジッククラス</param>
        /// <param name="dac">AdvanceDataAcccessUtil</param>
        private void RegistModuleInfo(S0104Logic logic, AdvanceDataAcccessUtil dac)
        {
            // レイアウト編集エリアに表示されているとき
            if (L_Menu1.Visible)
            {
                // サイトデザインモジュールが一つでもあるとき
                if ((L_Menu1).Controls.Count > 0)
                {
                    // レイアウト編集エリアに追加されたサイトデザインモジュールのインデックスを取得
                    int index = 0;

                    // Positions count from 0 in the order of the column's Controls collection. A
                    // hidden column is skipped entirely, so its modules are not written.
                    foreach (Control c in L_Menu1.Controls)
                    {
                        // Runs before the position is stored, within the same dac, for each
                        // module.
                        M0001Logic.CopyModuleData((SiteDesignModule)c, dac);
                        // Side "L" is stored for L_Menu1; the load treats every code other than
                        // "L" as L_Menu2.
                        bool result = logic.SetModuleInfo(((SiteDesignModule)c).Id, index, "L", dac);
                        index++;
                    }
                }
            }

            // レイアウト編集エリアに表示されているとき
            if (L_Menu2.Visible)
            {
                // サイトデザインモジュールが一つでもあるとき
                if ((L_Menu2).Controls.Count > 0)
                {
                    // レイアウト編集エリアに追加されたサイトデザインモジュールのインデックスを取得
                    int index = 0;

                    foreach (Control c in L_Menu2.Controls)
                    {
                        // Same handling as the L_Menu1 loop above, with its own index starting at
                        // 0.
                        M0001Logic.CopyModuleData((SiteDesignModule)c, dac);
                        // Side "R" is stored for L_Menu2, which loads back into L_Menu2 because it
                        // is not "L".
                        bool result = logic.SetModuleInfo(((SiteDesignModule)c).Id, index, "R", dac);
                        index++;
                    }
                }
            }
        }
        #endregion
    }
}
