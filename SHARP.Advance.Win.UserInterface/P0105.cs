/*
 * Loads, edits and saves one site's main-image layout row in DT_LAYOUT_MAIN through a popup with
 * two tabs: a normal tab (image path, link URL, new-window checkbox) and a free tab whose HTML is
 * edited in an ActiveX editor. On load, P0105Logic reads the row for AdvanceProperties.SiteId, and
 * the stored SET_MODE decides which tab is filled and selected. Tab switches ask for confirmation
 * once input counts as changed. Save validates only the selected tab and builds a
 * DtLayoutMainData. It then passes one AdvanceDataAcccessUtil, after BeginTrans, to both the row
 * update and the job-schedule call. DtLayoutMainDataAccess builds OleDb SQL with positional ?
 * parameters, so the order in which parameters are added must follow the SQL text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using SHARP.Advance.Win.UserControls;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// メインマスタ登録
    /// </summary>
    public class P0105 : BasePopUpForm
    {
        #region 定数

        /// <summary>
        /// Tab indexes follow the order of Tabs.AddRange in InitializeComponent: 0 is the "設定" page
        /// and 1 the "フリー設定" page. Their tab keys "0" and "1" match the SetMode values.
        /// </summary>
        private const int TAB_NORMAL = 0;
        private const int TAB_FREE = 1;

        //="設定しました。"
        private const string MESSAGE_ID_I001 = "I001";

        //="フリー設定で行った変更は破棄されますが、よろしいですか？"
        private const string MESSAGE_ID_Q022 = "Q022";

        //="フリー設定で行った変更は保存されません。よろしいですか？"
        private const string MESSAGE_ID_Q023 = "Q023";

        //="必須入力項目が入力されていません。"
        private const string MESSAGE_ID_W017 = "W017";

        //="ローカルパスは登録できません。"
        private const string MESSAGE_ID_W066 = "W066";
        #endregion

        #region フィールド
        private P0105Logic _plogic = null;
        private Logging log = null;

        /// <summary>
        /// Snapshot of the editor's Value, taken on load only when the row is in free mode;
        /// otherwise it stays empty. SelectedTabChanging compares it with the current Value because
        /// the editor has no change handler attached here.
        /// </summary>
        private string _as6ConfigData = string.Empty;
        /// <summary>
        /// Index of the tab in use. SelectedTabChanging runs before the index changes, so there it
        /// still names the tab being left.
        /// </summary>
        private int _currenTab;

        private ImageToolTip imgToolTip = new ImageToolTip();

        /// <summary>
        /// Dirty flag read before a tab switch. Load sets it to true at its end and nothing sets it
        /// back to false, so after a successful load every tab switch asks for confirmation.
        /// </summary>
        private bool _inputChange = false;
        #endregion

        #region コントロール
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcConfig;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private FilePathButton fpbImage;
        private System.Windows.Forms.CheckBox ckbWindow;
        private System.Windows.Forms.PictureBox pcbPreview;
        private System.Windows.Forms.TextBox txtLink;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private AxTeldaDex.AxBrilevexWeCtl as6FreeConfig;
        private SimpleComment simpleComment1;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region コンストラクタ
        public P0105()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates as6FreeConfig.
            AdvanceActiveSquareUtil.InitializeHtmlEditor(as6FreeConfig);

            this._plogic = new P0105Logic();
            this.log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            this._inputChange = false;
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// P0105
        /// </summary>
        private void P0105_Load(object sender, EventArgs e)
        {
            try
            {
                //プレビュー画像ピクチャーボックスの追加
                fpbImage.PreviewControl = this.pcbPreview;

                // メインレイアウト情報を取得
                DtLayoutMainData info = _plogic.GetLayoutMainData(int.Parse(AdvanceProperties.SiteId));

                // "0" selects the normal tab; any other SetMode value is handled as free mode.
                if (info.SetMode.Equals("0"))
                {
                    // 通常入力設定
                    fpbImage.FilePath = info.ImageSetting;
                    // The tooltip is attached to the preview box that fpbImage fills after
                    // FilePath is set.
                    this.imgToolTip.SetToolTip(this.pcbPreview);
                    this.txtLink.Text = info.LinkAhead;
                    this.ckbWindow.Checked = info.WindowOpr;
                    utcConfig.SelectedTab = utcConfig.Tabs[TAB_NORMAL];
                    _currenTab = TAB_NORMAL;

                    // In normal mode the free editor still gets a template, so switching to the
                    // free tab shows starting content instead of a blank editor.
                    AdvanceActiveSquareUtil.SetTemplateFile(this.as6FreeConfig);
                }
                else
                {
                    // フリー設定
                    AdvanceActiveSquareUtil.SetActiveSquareData(as6FreeConfig, info.FreeSetContent);
                    utcConfig.SelectedTab = utcConfig.Tabs[TAB_FREE];
                    _currenTab = TAB_FREE;

                    // Taken after the stored HTML is loaded, so only later edits make the
                    // comparison in SelectedTabChanging differ.
                    _as6ConfigData = as6FreeConfig.Value;
                }

                // 入力有フラグON
                this._inputChange = true;

                //event
                fpbImage.FileSelected += new FileSelectedEventhandler(InputChange);
                // Handlers are attached only after the fields are filled, so the assignments made
                // during load do not call InputChange.
                ckbWindow.CheckedChanged += new EventHandler(InputChange);
                txtLink.TextChanged += new EventHandler(InputChange);
            }
            catch (Exception ex) 
            {
                // A load failure is logged and reported, but the form stays open with whatever
                // fields were filled before the exception.
                log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }


        /// <summary>
        /// サイトのタブを変更する前
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void utcConfig_SelectedTabChanging(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventArgs e)
        {
            try
            {
                AdvanceMessageBox amb = new AdvanceMessageBox();

                string messageId = string.Empty;

                // The message depends on the tab being left: Q023 when leaving the normal tab,
                // Q022 when leaving the free tab.
                if (_currenTab == TAB_NORMAL)
                {
                    messageId = MESSAGE_ID_Q023;
                }
                else
                {
                    messageId = MESSAGE_ID_Q022;

                    //ASカードモジュールの値が変わっただけで入力有とみなす
                    if (!_as6ConfigData.Equals(as6FreeConfig.Value))
                    {
                        // Any difference from the load snapshot counts as input, even if the text
                        // was edited back to an equal-looking form.
                        _inputChange = true;
                    }
                }

                if (_inputChange)
                {
                    // Button2 makes the second button the default. Answering No cancels the
                    // switch, so SelectedTabChanged does not run and _currenTab keeps its value.
                    // Any other answer lets the switch happen, but the controls of the tab being
                    // left keep their contents; only the selected tab is saved.
                    if (amb.Show(messageId, MessageBoxDefaultButton.Button2).Equals(DialogResult.No))
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }


        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void utcConfig_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Keeps _currenTab in step with the tab that actually became selected.
            _currenTab = e.Tab.Index;
        }


        /// <summary>
        /// ULBTNSaveClick
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                AdvanceMessageBox amb = new AdvanceMessageBox();
                // Free-mode failures clear this flag so the update is skipped; a normal-mode
                // failure leaves the method through its own return instead.
                bool check = true;

                // The constructor already sets SiteId and empty defaults, so each branch only
                // fills the fields of its own mode.
                DtLayoutMainData info = new DtLayoutMainData();

                // タブ判定
                if (utcConfig.SelectedTab.Equals(utcConfig.Tabs[TAB_NORMAL]))
                {
                    // 通常入力チェック
                    if (AdvanceUtil.IsValidMasterData(this.txtLink.Text, true))
                    {
                        // IsValidMasterData returning true is handled as a rejection. W003 gets
                        // the field label and a note about control characters, then the focus goes
                        // back to the text box with its text selected.
                        string[] args = new string[] { "URL(パス)", Environment.NewLine + "・制御文字は使えません。" };
                        amb.Show("W003", args);
                        this.txtLink.Focus();
                        this.txtLink.SelectAll();
                        return;
                    }

                    // Only normal-mode fields are filled here; FreeSetContent keeps its empty
                    // default, and Update writes DBNull for it in this mode.
                    info.SetMode = "0";
                    info.ImageSetting = fpbImage.FilePath;
                    info.LinkAhead = txtLink.Text;
                    info.WindowOpr = ckbWindow.Checked;
                }
                else
                {
                    // フリー設定
                    info.SetMode = "1";

                    // フリー情報を変換
                    string html = AdvanceActiveSquareUtil.ConvertSiteBase(as6FreeConfig).Trim();

                    // html 文字列サイズチェック
                    if (!P0105Logic.IsLengthForHtml(html))
                    {
                        // IsLengthForHtml fails above 65,536 characters, and this path reports it
                        // with W017. The local-path check below runs only when the length passes,
                        // so at most one warning is shown per save.
                        amb.Show(MESSAGE_ID_W017);
                        check = false;
                    }
                    else
                    {
                        // ローカルパスのへの埋め込みチェック
                        if (!AdvanceActiveSquareUtil.IsAllowLocalFilePath(as6FreeConfig))
                        {
                            // Free HTML that embeds a local file path is refused with W066.
                            amb.Show(MESSAGE_ID_W066);
                            check = false;
                        }
                    }

                    // Assigned even when a check failed, but then check is false and info is not
                    // written.
                    info.FreeSetContent = html;
                }

                if (check)
                {
                    // 更新処理
                    AdvanceDataAcccessUtil adau = new AdvanceDataAcccessUtil();

                    // The same adau goes to Update and Schedule, so both statements run on the
                    // transaction started here.
                    adau.BeginTrans();
                    
                    // Update writes to the row for info.SiteId, which the DtLayoutMainData
                    // constructor set from AdvanceProperties.SiteId.
                    _plogic.Update(info, adau);

                    //ジョブスケジューリング処理
                    JobSchedule js = new JobSchedule();
                    // Schedule receives the same adau after the layout row update.
                    js.Schedule("P0105", adau);

                    // The success message and Close are reached only if Update and Schedule both
                    // return; an exception goes to the catch, and the form stays open.
                    amb.Show(MESSAGE_ID_I001);

                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one logs ex.ToString() and passes the form as
                // the owner of the error box.
                log.Error(ex.ToString());
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError(this);
            }
        }
 


        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // btnCancel is also the form's CancelButton with DialogResult Cancel, so Esc
                // reaches this same handler.
                this.Close();
            }
            catch(Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }
        #endregion

        /// <summary>
        /// 入力変更イベント
        /// </summary>
        private void InputChange(object sender, EventArgs e)
        {
            // A single handler for fpbImage.FileSelected, ckbWindow.CheckedChanged and
            // txtLink.TextChanged; it only raises the dirty flag.
            _inputChange = true;
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void P0105_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The HTML editor is closed before the ActiveX control is disposed.
                AdvanceActiveSquareUtil.CloseHtmlEditor(as6FreeConfig);
                as6FreeConfig.Dispose();

                this.imgToolTip.Dispose();

                //プレビュー用画像のメモリ開放
                if (pcbPreview.Image != null)
                {
                    // The image is disposed and then cleared, so the PictureBox keeps no reference
                    // to a disposed bitmap.
                    pcbPreview.Image.Dispose();
                    pcbPreview.Image = null;
                }
            }
            catch(Exception ex)
            {
                // Errors during cleanup are only logged, because the form is already closed.
                this.log.Error(ex);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-managed components, then lets the base form release its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Designer layout: it builds both tab pages, registers the tab-change handlers, and wires
        /// Load, FormClosed and the two button clicks to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(P0105));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.fpbImage = new SHARP.Advance.Win.UserControls.FilePathButton();
            this.ckbWindow = new System.Windows.Forms.CheckBox();
            this.pcbPreview = new System.Windows.Forms.PictureBox();
            this.txtLink = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.as6FreeConfig = new AxTeldaDex.AxBrilevexWeCtl();
            this.utcConfig = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.simpleComment1 = new SHARP.Advance.Win.UserControls.SimpleComment();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPreview)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.as6FreeConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcConfig)).BeginInit();
            this.utcConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.fpbImage);
            this.ultraTabPageControl3.Controls.Add(this.ckbWindow);
            this.ultraTabPageControl3.Controls.Add(this.pcbPreview);
            this.ultraTabPageControl3.Controls.Add(this.txtLink);
            this.ultraTabPageControl3.Controls.Add(this.label6);
            this.ultraTabPageControl3.Controls.Add(this.label3);
            this.ultraTabPageControl3.Controls.Add(this.label8);
            this.ultraTabPageControl3.Controls.Add(this.label7);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(605, 406);
            // 
            // fpbImage
            // 
            this.fpbImage.BackColor = System.Drawing.Color.Transparent;
            this.fpbImage.FilePath = "";
            this.fpbImage.FileTypeText = "画像パス";
            this.fpbImage.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.fpbImage.Location = new System.Drawing.Point(124, 20);
            this.fpbImage.Name = "fpbImage";
            this.fpbImage.PreviewControl = null;
            this.fpbImage.ShowClearButton = true;
            this.fpbImage.ShowPathText = true;
            this.fpbImage.Size = new System.Drawing.Size(153, 23);
            this.fpbImage.TabIndex = 1;
            // 
            // ckbWindow
            // 
            this.ckbWindow.AutoSize = true;
            this.ckbWindow.BackColor = System.Drawing.Color.Transparent;
            this.ckbWindow.Location = new System.Drawing.Point(127, 204);
            this.ckbWindow.Name = "ckbWindow";
            this.ckbWindow.Size = new System.Drawing.Size(150, 18);
            this.ckbWindow.TabIndex = 6;
            this.ckbWindow.Text = "別ウィンドウで表示する";
            this.ckbWindow.UseVisualStyleBackColor = false;
            // 
            // pcbPreview
            // 
            this.pcbPreview.BackColor = System.Drawing.Color.Transparent;
            this.pcbPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcbPreview.Location = new System.Drawing.Point(15, 73);
            this.pcbPreview.Name = "pcbPreview";
            this.pcbPreview.Size = new System.Drawing.Size(500, 80);
            this.pcbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbPreview.TabIndex = 35;
            this.pcbPreview.TabStop = false;
            // 
            // txtLink
            // 
            this.txtLink.Location = new System.Drawing.Point(124, 177);
            this.txtLink.MaxLength = 150;
            this.txtLink.Name = "txtLink";
            this.txtLink.Size = new System.Drawing.Size(391, 21);
            this.txtLink.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(15, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 14);
            this.label6.TabIndex = 2;
            this.label6.Text = "プレビュー";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(12, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "画像設定";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(15, 161);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 14);
            this.label8.TabIndex = 5;
            this.label8.Text = "リンク設定";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(15, 180);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 14);
            this.label7.TabIndex = 3;
            this.label7.Text = "URL(パス)";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.as6FreeConfig);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(605, 406);
            // 
            // as6FreeConfig
            // 
            this.as6FreeConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.as6FreeConfig.Enabled = true;
            this.as6FreeConfig.Location = new System.Drawing.Point(0, 0);
            this.as6FreeConfig.Name = "as6FreeConfig";
            this.as6FreeConfig.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("as6FreeConfig.OcxState")));
            this.as6FreeConfig.Size = new System.Drawing.Size(605, 406);
            this.as6FreeConfig.TabIndex = 0;
            // 
            // utcConfig
            // 
            this.utcConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.utcConfig.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcConfig.Controls.Add(this.ultraTabPageControl3);
            this.utcConfig.Controls.Add(this.ultraTabPageControl4);
            this.utcConfig.Location = new System.Drawing.Point(12, 12);
            this.utcConfig.Name = "utcConfig";
            this.utcConfig.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcConfig.Size = new System.Drawing.Size(609, 432);
            this.utcConfig.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Flat;
            this.utcConfig.TabIndex = 0;
            this.utcConfig.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.TopLeft;
            ultraTab1.Key = "0";
            ultraTab1.TabPage = this.ultraTabPageControl3;
            ultraTab1.Text = "設定";
            ultraTab2.Key = "1";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "フリー設定";
            this.utcConfig.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.utcConfig.UseHotTracking = Infragistics.Win.DefaultableBoolean.False;
            this.utcConfig.SelectedTabChanging += new Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventHandler(this.utcConfig_SelectedTabChanging);
            this.utcConfig.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.utcConfig_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(605, 406);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(535, 460);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(449, 460);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 27);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // simpleComment1
            // 
            this.simpleComment1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleComment1.AutoSize = true;
            this.simpleComment1.BackColor = System.Drawing.Color.Transparent;
            this.simpleComment1.Comment = "メインイメージ情報を設定します。";
            this.simpleComment1.CommentFont = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simpleComment1.CommentForeColor = System.Drawing.SystemColors.ControlText;
            this.simpleComment1.IconAlign = SHARP.Advance.Win.UserControls.SimpleComment.IMAGE_ALIGN.LEFT;
            this.simpleComment1.IconImage = ((System.Drawing.Image)(resources.GetObject("simpleComment1.IconImage")));
            this.simpleComment1.Location = new System.Drawing.Point(10, 462);
            this.simpleComment1.Name = "simpleComment1";
            this.simpleComment1.Size = new System.Drawing.Size(220, 22);
            this.simpleComment1.TabIndex = 3;
            // 
            // P0105
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(627, 501);
            this.Controls.Add(this.simpleComment1);
            this.Controls.Add(this.utcConfig);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(635, 535);
            this.Name = "P0105";
            this.ShowIcon = false;
            this.Text = "メインイメージ編集";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.P0105_FormClosed);
            this.Load += new System.EventHandler(this.P0105_Load);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPreview)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.as6FreeConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcConfig)).EndInit();
            this.utcConfig.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// A thin layer between the form and DtLayoutMainDataAccess, plus a static HTML length check.
    /// </summary>
    internal class P0105Logic
    {
        #region private メンバ

        /// <summary>
        /// データアクセス
        /// </summary>
        private DtLayoutMainDataAccess _da;

        #endregion

        #region public メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0105Logic()
        {
            // Each P0105Logic owns its own data-access object.
            this._da = new DtLayoutMainDataAccess();
        }

        /// <summary>
        /// メインレイアウト情報取得
        /// </summary>
        /// <param name="siteId"></param>
        /// <returns></returns>
        public DtLayoutMainData GetLayoutMainData(int siteId)
        {
            // Passes the call straight to the data-access read, which throws AdvanceException if
            // no DataSet comes back.
            return this._da.GetLayoutMainData(siteId);
        }


        /// <summary>
        /// データ更新
        /// </summary>
        /// <param name="data"></param>
        /// <param name="dac">共有のDBトランザクション</param>
        public void Update(DtLayoutMainData data, AdvanceDataAcccessUtil dac)
        {
            // Runs on the caller's dac instead of the data-access object's own utility, so the
            // update joins the transaction the form began.
            _da.Update(data, dac);
        }

        /// <summary>
        /// html文字列が規定サイズを超えていないかチェック
        /// </summary>
        /// <param name="html">HTML文字列</param>
        public static bool IsLengthForHtml(string html)
        {
            bool rltVal = false;

            // A null input is treated as an empty string and so passes the check.
            if (html == null)
            {
                html = string.Empty;
            }

            // The limit counts .NET characters, not bytes: 65,536 characters returns true and
            // 65,537 returns false.
            if (html.Length > 65536)
            {
                rltVal = false;
            }
            else
            {
                rltVal = true;
            }

            return rltVal;
        }
        #endregion
    }

    /// <summary>
    /// DT_LAYOUT_MAINテーブルのデータvalue格納用クラス
    /// </summary>
    internal class DtLayoutMainData
    {
        /// <summary>
        /// Each field maps one-to-one to a DT_LAYOUT_MAIN column, except _isConfig, which is
        /// derived when the row is read.
        /// </summary>
        private int _siteId;
        private string _setMode;
        private string _imageSetting;
        private string _linkAhead;
        private bool _windowOpr;        
        private string _freeSetContent;
        /// <summary>
        /// Set only by GetLayoutMainData; the form does not read it.
        /// </summary>
        private bool _isConfig;

        public int SiteId
        {
            get { return _siteId; }
            set { _siteId = value; }
        }
        public string SetMode
        {
            get { return _setMode; }
            set { _setMode = value; }
        }
        public string ImageSetting
        {
            get { return _imageSetting;}
            set { _imageSetting = value;}
        }
        public string LinkAhead
        {
            get { return _linkAhead; }
            set { _linkAhead = value; }
        }
        public bool WindowOpr
        {
            get { return _windowOpr; }
            set { _windowOpr = value; }
        }
        public string FreeSetContent
        {
            get { return _freeSetContent; }
            set { _freeSetContent = value; }
        }
        public bool IsConfig
        {
            get { return _isConfig; }
            set { _isConfig = value; }
        }

        /// <summary>
        /// int.Parse throws FormatException if AdvanceProperties.SiteId is not numeric. A new
        /// instance represents an empty normal-mode row for the current site.
        /// </summary>
        public DtLayoutMainData()
        {
            _siteId = int.Parse(AdvanceProperties.SiteId);
            _setMode = "0";
            _imageSetting = string.Empty;
            _linkAhead = string.Empty;
            _windowOpr = false;
            _freeSetContent = string.Empty;
            _isConfig = false;
        }
    }

    /// <summary>
    /// Reads and updates a site's row in DT_LAYOUT_MAIN through OleDb commands run by
    /// AdvanceDataAcccessUtil.
    /// </summary>
    internal class DtLayoutMainDataAccess
    {
        #region private定数

        /// <summary>
        /// 画像カラム数
        /// </summary>
        private const int MAX_COLUMN_NUMBER = 4;

        #endregion

        #region private メンバ

        /// <summary>
        /// 共通関数Util
        /// </summary>
        private AdvanceDataAcccessUtil _adau;

        #endregion

        #region public メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DtLayoutMainDataAccess()
        {
            // Used only for Search; updates go through the utility passed into Update.
            this._adau = new AdvanceDataAcccessUtil();
        }


        /// <summary>
        /// メインレイアウト情報を取得します。
        /// </summary>
        /// <param name="siteId">サイトID</param>
        /// <returns></returns>
        public DtLayoutMainData GetLayoutMainData(int siteId)
        {
            string SQL = string.Empty;
            SQL += "select * from DT_LAYOUT_MAIN ";
            // OleDb binds the single ? by position, and the SITE_ID parameter below fills it.
            SQL += " where SITE_ID = ?";

            OleDbCommand cmd = new OleDbCommand(SQL);
            cmd.Parameters.Clear();
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", siteId));

            DtLayoutMainData info = new DtLayoutMainData();

            // A null DataSet leads to the AdvanceException in the else branch.
            DataSet ds = _adau.Search(cmd);

            if (ds != null)
            {
                #region 検索結果
                
                // Only the first row is read. If the table comes back with no rows, this indexer
                // throws, and the form's Load handler catches the exception.
                DataRow dr = ds.Tables[0].Rows[0];

                info.SiteId = siteId;
                // A null SET_MODE falls back to "0", which opens the form in normal mode.
                info.SetMode = AdvanceUtil.ConvString(dr["SET_MODE"], "0");
                info.ImageSetting = AdvanceUtil.ConvString(dr["IMAGE_SETTING"]);
                info.LinkAhead = AdvanceUtil.ConvString(dr["LINK_AHEAD"]);
                info.WindowOpr = AdvanceUtil.ConvBoolean(dr["WINDOW_OPR"], false);
                info.FreeSetContent = AdvanceUtil.ConvString(dr["FREE_SET_CONTENT"]);
                // Computed from column ordinals of the select * result, so it depends on the
                // table's column order.
                info.IsConfig = IsConfig(dr);
                #endregion

            }
            else
            {
                #region 
                // The message includes the full type name to show where the read failed.
                throw new AdvanceException("database missing. : " + this.GetType().FullName);
                #endregion

            }

            return info;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="data"></param>
        /// <param name="dac">共有のDBトランザクション</param>
        public void Update(DtLayoutMainData data, AdvanceDataAcccessUtil dac)
        {
            #region 更新処理
            string SQL = string.Empty;
            SQL += "update DT_LAYOUT_MAIN set ";

            SQL += " SET_MODE = ?, ";
            SQL += " IMAGE_SETTING = ?, ";
            SQL += " LINK_AHEAD = ?, ";
            SQL += " WINDOW_OPR = ?, ";
            // Five SET placeholders come first and the WHERE placeholder last; the Add calls below
            // must follow exactly this order.
            SQL += " FREE_SET_CONTENT = ? ";

            SQL += " where SITE_ID = ?";

            OleDbCommand cmd = new OleDbCommand(SQL);
            cmd.Parameters.Clear();

            // In normal mode the free-content column is set to null; in free mode the three normal
            // columns are set to null. Either way only the chosen mode's columns keep values.
            if (data.SetMode.Equals("0"))
            {
                cmd.Parameters.Add(new OleDbParameter("SET_MODE", data.SetMode));

                // 通常入力

                if (!data.ImageSetting.Equals(string.Empty))
                {
                    // An empty image path is stored as DBNull, not as an empty string; the link
                    // uses the same rule.
                    cmd.Parameters.Add(new OleDbParameter("IMAGE_SETTING", data.ImageSetting));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("IMAGE_SETTING", System.DBNull.Value));
                }

                if (!data.LinkAhead.Equals(string.Empty))
                {
                    cmd.Parameters.Add(new OleDbParameter("LINK_AHEAD", data.LinkAhead));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("LINK_AHEAD", System.DBNull.Value));
                }

                // The boolean is bound as a value as it is; in free mode this column gets DBNull
                // instead.
                cmd.Parameters.Add(new OleDbParameter("WINDOW_OPR", data.WindowOpr));
                cmd.Parameters.Add(new OleDbParameter("FREE_SET_CONTENT", System.DBNull.Value));
            }
            else
            {
                cmd.Parameters.Add(new OleDbParameter("SET_MODE", data.SetMode));
                cmd.Parameters.Add(new OleDbParameter("IMAGE_SETTING", System.DBNull.Value));
                cmd.Parameters.Add(new OleDbParameter("LINK_AHEAD", System.DBNull.Value));
                cmd.Parameters.Add(new OleDbParameter("WINDOW_OPR", System.DBNull.Value));

                // フリー設定
                if (!data.FreeSetContent.Equals(string.Empty))
                {
                    // Non-empty HTML is stored, and an empty string becomes DBNull.
                    cmd.Parameters.Add(new OleDbParameter("FREE_SET_CONTENT", data.FreeSetContent));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("FREE_SET_CONTENT", System.DBNull.Value));
                }
            }
            // Added last to match the trailing ? in the WHERE clause; parameter names are not used
            // for binding here.
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", data.SiteId));

            // Runs the update on the shared dac so it joins the caller's transaction.
            dac.Update(cmd);

            #endregion
        }
        #endregion

        #region private メソッド

        /// <summary>
        /// 設定されているか判定します
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private bool IsConfig(DataRow dr)
        {
            // Checks column ordinals 2 through 5, which is MAX_COLUMN_NUMBER (four) columns. For
            // example, if ordinals 2, 3 and 5 are null but 4 holds a value, empty ends at 3 and
            // the result is true.
            object val = null;
            int empty = 0;
            // 最初の２項目はDBのプロパティのため
            for (int i = 2; i < (MAX_COLUMN_NUMBER + 2); i++)
            {
                val = AdvanceUtil.ConvDBNullToNull(dr[i]);
                if (val == null)
                {
                    empty++;
                }
            }

            // The result is false only when all four checked columns are null or DBNull.
            if (empty == MAX_COLUMN_NUMBER)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

    }
}
