/*
 * Edits the horizontal menu settings for the current site in one of two modes: a standard tab with
 * a background colour and five page-link combo boxes, or a free tab holding HTML in an embedded
 * editor control. Load reads the stored record through P0104Logic and selects the tab from its
 * SetMode. The change flag and an editor snapshot decide whether switching tabs asks for
 * confirmation. Save builds a DtLayoutWMenuData from the selected tab only, validates it, then
 * passes it with one data-access object to Update and JobSchedule before closing.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// P0104【横メニュー出力設定】 
    /// </summary>
    public partial class P0104 : BasePopUpForm
    {
        // タブ制御（0:標準　1:フリー）
        private const int TAB_NORMAL = 0;
        /// <summary>
        /// Tab indexes follow the order of utcConfig.Tabs: index 0 is the 設定 tab and 1 is the フリー設定
        /// tab.
        /// </summary>
        private const int TAB_FREE = 1;

        //メッセージコード
        private const string MESSAGE_ID_I001 = "I001"; // 確定成功メッセージ
        /// <summary>
        /// Q023 is asked when leaving the standard tab and Q022 when leaving the free tab. W019
        /// reports duplicate page links, W017 a failed HTML length check and W066 a local file path
        /// in the editor.
        /// </summary>
        private const string MESSAGE_ID_Q022 = "Q022"; // 確認メッセージ
        private const string MESSAGE_ID_Q023 = "Q023"; // 確認メッセージ
        private const string MESSAGE_ID_W017 = "W017"; // 入力文字エラー
        private const string MESSAGE_ID_W019 = "W019"; // 入力文字エラー
        private const string MESSAGE_ID_W066 = "W066"; // フリー入力エリア禁止エラー

        //ロジック(部品)
        P0104Logic _plogic;
        private Logging log;

        /// <summary>
        /// Index of the tab being shown. It is set by Load and updated only after a switch
        /// completes, so SelectedTabChanging reads it as the tab being left.
        /// </summary>
        int _currenTab;
        /// <summary>
        /// Once true, a tab switch shows a confirmation; nothing in this class sets it back to
        /// false.
        /// </summary>
        bool _inputChange;
        /// <summary>
        /// Kept in on-screen order 1 to 5, because btnSave_Click reads the links in this order to
        /// fill PageLinkAhead1 to 5.
        /// </summary>
        ComboBox[] _cmbPageLinks; 

        // 初期値退避用
        private string _as6ConfigData = string.Empty; // as6コンフィグ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0104()
        {
            // Must run first, because the editor setup and the combo box array below use the
            // controls it creates.
            InitializeComponent();
            
            // エディター初期設定
            AdvanceActiveSquareUtil.InitializeHtmlEditor(this.as6FreeConfig);

            _plogic = new P0104Logic();
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            // 入力変更フラグ
            _inputChange = false;
            // ページリンク
            _cmbPageLinks = new ComboBox[] { cmbPageLink1, cmbPageLink2, cmbPageLink3, cmbPageLink4, cmbPageLink5 };

            // Holds the editor value captured at load in free mode; leaving the free tab compares
            // the editor against it to detect edits.
            _as6ConfigData = string.Empty;
        }

        #region イベント

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender">e</param>
        /// <param name="e">e</param>
        private void P0104_Load(object sender, EventArgs e)
        {
            try
            {
                // A SiteId that is not numeric makes int.Parse throw, so the catch shows the
                // unknown-error message and the controls keep their designer defaults.
                DtLayoutWMenuData data = this._plogic.GetLayoutWMenuData(int.Parse(AdvanceProperties.SiteId));

                // 背景色
                this.cibBackColor.SelectedColor = data.BkColor;

                // ページリンク
                this._plogic.SetPageLinkData(this.cmbPageLink1, data.PageLinkAhead1);
                this._plogic.SetPageLinkData(this.cmbPageLink2, data.PageLinkAhead2);
                this._plogic.SetPageLinkData(this.cmbPageLink3, data.PageLinkAhead3);
                this._plogic.SetPageLinkData(this.cmbPageLink4, data.PageLinkAhead4);
                this._plogic.SetPageLinkData(this.cmbPageLink5, data.PageLinkAhead5);

                // The template is applied before stored content, so content loaded in free mode
                // goes into an editor that already has it.
                AdvanceActiveSquareUtil.SetTemplateFile(as6FreeConfig);

                // Only "1" selects free mode; any other value opens the standard tab. A null
                // SetMode throws and ends in the catch.
                if (data.SetMode.Equals("1"))
                {
                    AdvanceActiveSquareUtil.SetActiveSquareData(this.as6FreeConfig, data.FreeSetContent);
                    utcConfig.SelectedTab = utcConfig.Tabs[1];
                    _currenTab = 1;
                    // The snapshot is taken after the content is loaded, so only later edits
                    // differ from it.
                    _as6ConfigData = this.as6FreeConfig.Value;
                }
                else
                {
                    utcConfig.SelectedTab = utcConfig.Tabs[0];
                    _currenTab = 0;
                }

                // Set before the handlers are attached, so after a successful load every tab
                // switch finds a change and shows the confirmation.
                _inputChange = true;
                // Handlers are attached only after the controls are filled, so setting the loaded
                // values does not raise InputChange.
                cibBackColor.RgbChange += new RgbChangeEventHandler(InputChange);
                cmbPageLink1.SelectedIndexChanged += new EventHandler(InputChange);
                cmbPageLink2.SelectedIndexChanged += new EventHandler(InputChange);
                cmbPageLink3.SelectedIndexChanged += new EventHandler(InputChange);
                cmbPageLink4.SelectedIndexChanged += new EventHandler(InputChange);
                cmbPageLink5.SelectedIndexChanged += new EventHandler(InputChange);

            }
            catch (Exception ex)
            {
                // ログを出力
                log.Error(ex);
                // 以下、デフォルトのエラー処理(固定でメッセージ表示)
                AdvanceMessageBox messagebox = new AdvanceMessageBox();
                messagebox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 画面が閉じられた場合のイベント
        /// </summary>
        /// <param name="sender">イベントの送り先</param>
        /// <param name="e">FormClosedイベントのパラメータ</param>
        private void P0104_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The editor is closed before it is disposed. Failures are only logged because the
                // form is already closing.
                AdvanceActiveSquareUtil.CloseHtmlEditor(this.as6FreeConfig);
                this.as6FreeConfig.Dispose();

            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void InputChange(object sender, EventArgs e)
        {
            _inputChange = true;
        }

        /// <summary>
        /// Runs before the switch takes effect. Setting e.Cancel keeps the user on the current tab.
        /// </summary>
        private void utcConfig_SelectedTabChanging(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventArgs e)
        {
            try
            {
                AdvanceMessageBox advanceMessageBox = new AdvanceMessageBox();
                string messageId = string.Empty;

                // メッセージ処理 ---------------------------------
                if (_currenTab == TAB_NORMAL)
                {
                    // 「通常設定→フリー設定」は無条件でメッセージ表示
                    messageId = MESSAGE_ID_Q023;
                }
                else
                {
                    // 「フリー設定→通常設定」へ画面変更した場合は変更内容チェックを行う
                    messageId = MESSAGE_ID_Q022;
                    
                    // 変更チェック
                    if (!_as6ConfigData.Equals(this.as6FreeConfig.Value))
                    {
                        // A detected edit sets the flag permanently, even if the text is later
                        // changed back.
                        _inputChange = true;
                    }
                }

                // 入力チェック
                if (_inputChange)
                {
                    // The second button is the default; answering No cancels the switch.
                    if (advanceMessageBox.Show(messageId, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // ログを出力
                log.Error(ex);
                // 以下、デフォルトのエラー処理(固定でメッセージ表示)
                AdvanceMessageBox messagebox = new AdvanceMessageBox();
                messagebox.ShowUnKnownError();
            }
        }

        private void utcConfig_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            _currenTab = e.Tab.Index;
        }
        /// <summary>
        /// 設定ボタン押下時のイベント
        /// </summary>
        /// <param name="sender">イベントの送り先</param>
        /// <param name="e">Clickイベントのパラメータ</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                AdvanceMessageBox messagebox = new AdvanceMessageBox();
                bool complete = true;

                // 保存用パラメータ
                DtLayoutWMenuData param = new DtLayoutWMenuData();

                // Only the selected tab's inputs are saved; the other mode's fields are left at
                // the defaults of a new DtLayoutWMenuData.
                if (utcConfig.SelectedTab.Equals(utcConfig.Tabs[TAB_NORMAL]))
                {
                    param.SetMode = "0";
                    param.BkColor = cibBackColor.SelectedColor;

                    ArrayList al = new ArrayList();
                    for (int i = 0; i < _cmbPageLinks.Length; i++)
                    {
                        // A SelectedValue that converts to -999 is left out. A null SelectedValue
                        // converts to 0 and is kept.
                        if (Convert.ToInt32(_cmbPageLinks[i].SelectedValue) != -999)
                        {
                            al.Add(Convert.ToInt32(_cmbPageLinks[i].SelectedValue));
                        }
                    }

                    // Compares every pair at different positions, so "distinct" becomes true when
                    // a value repeats. Example: [3, 5, 3] matches at j=0, k=2, and the search
                    // stops at the first match.
                    ArrayList al2 = (ArrayList)al.Clone();
                    bool distinct = false;
                    for (int j = 0; j < al.Count; j++)
                    {
                        for (int k = 0; k < al2.Count; k++)
                        {
                            if (al[j].Equals(al2[k]) && j != k)
                            {
                                distinct = true;
                                break;
                            }
                        }

                        if (distinct)
                        {
                            break;
                        }
                    }

                    // The colour check runs before the duplicate result is reported. An invalid
                    // colour shows W003, selects the RGB text and returns without saving.
                    if (!cibBackColor.InputCheck())
                    {
                        string[] items = this.cibBackColor.GetWarningMessage("背景色");
                        messagebox.Show("W003", items);
                        cibBackColor.SelectAllRgbTextBox();
                        return;
                    }

                    if (distinct)
                    {
                        messagebox.Show(MESSAGE_ID_W019);
                        complete = false;
                    }
                    else
                    {
                        // Kept links are packed to the front. Combo values [-999, 4, -999, 7, 2]
                        // give al = [4, 7, 2], so PageLinkAhead1 = 4, PageLinkAhead2 = 7 and
                        // PageLinkAhead3 = 2; PageLinkAhead4 and 5 stay at their defaults.
                        for (int i = 0; i < al.Count; i++)
                        {
                            if (i == 0) { param.PageLinkAhead1 = Convert.ToInt32(al[i]); }
                            if (i == 1) { param.PageLinkAhead2 = Convert.ToInt32(al[i]); }
                            if (i == 2) { param.PageLinkAhead3 = Convert.ToInt32(al[i]); }
                            if (i == 3) { param.PageLinkAhead4 = Convert.ToInt32(al[i]); }
                            if (i == 4) { param.PageLinkAhead5 = Convert.ToInt32(al[i]); }
                        }
                    }
                }
                else
                {
                    // In free mode the background colour and page links are not set on param.
                    param.SetMode = "1";

                    // エディタの本文をHTMLに変換し、不要な文字を削除
                    string html = AdvanceActiveSquareUtil.ConvertSiteBase(this.as6FreeConfig).Trim();

                    // 本文容量チェック
                    if (!P0104Logic.IsLengthForHtml(html))
                    {
                        AdvanceMessageBox ams = new AdvanceMessageBox();
                        ams.Show(MESSAGE_ID_W017);
                        complete = false;
                    }
                    // ローカルファイルパス指定がされていないかチェック
                    else if (!AdvanceActiveSquareUtil.IsAllowLocalFilePath(this.as6FreeConfig))
                    {
                        AdvanceMessageBox ams = new AdvanceMessageBox();
                        ams.Show(MESSAGE_ID_W066);
                        complete = false;
                    }

                    // Assigned even after a failed check, but complete is then false, so nothing
                    // is saved.
                    param.FreeSetContent = html;
                }

                // On a failed check the form stays open so the user can correct the input.
                if (complete)
                {
                    AdvanceDataAcccessUtil db = new AdvanceDataAcccessUtil();
                    // The same db object, with BeginTrans called on it, is passed to Update and to
                    // Schedule.
                    db.BeginTrans();
                    this._plogic.Update(param, db);

                    JobSchedule job = new JobSchedule();
                    job.Schedule("P0104", db);

                    messagebox.Show(MESSAGE_ID_I001);
                    // The form closes only after the success message has been shown.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // ログを出力
                log.Error(ex);
                // 以下、デフォルトのエラー処理(固定でメッセージ表示)
                AdvanceMessageBox messagebox = new AdvanceMessageBox();
                messagebox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// キャンセルボタン押下時のイベント
        /// </summary>
        /// <param name="sender">イベントの送り先</param>
        /// <param name="e">Clickイベントのパラメータ</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // 画面を閉じる
                this.Close();
            }
            catch (Exception ex)
            {
                // ログを出力 
                log.Error(ex);
                // 以下、デフォルトのエラー処理(固定でメッセージ表示)
                AdvanceMessageBox messagebox = new AdvanceMessageBox();
                messagebox.ShowUnKnownError();
            }
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components; the editor control is disposed separately in
            // P0104_FormClosed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(P0104));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.label2 = new System.Windows.Forms.Label();
            this.cibBackColor = new SHARP.Advance.Win.UserControls.ColorImageBox();
            this.cmbPageLink5 = new System.Windows.Forms.ComboBox();
            this.cmbPageLink4 = new System.Windows.Forms.ComboBox();
            this.cmbPageLink3 = new System.Windows.Forms.ComboBox();
            this.cmbPageLink2 = new System.Windows.Forms.ComboBox();
            this.cmbPageLink1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.as6FreeConfig = new AxTeldaDex.AxBrilevexWeCtl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.utcConfig = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.simpleComment1 = new SHARP.Advance.Win.UserControls.SimpleComment();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.as6FreeConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcConfig)).BeginInit();
            this.utcConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.label2);
            this.ultraTabPageControl3.Controls.Add(this.cibBackColor);
            this.ultraTabPageControl3.Controls.Add(this.cmbPageLink5);
            this.ultraTabPageControl3.Controls.Add(this.cmbPageLink4);
            this.ultraTabPageControl3.Controls.Add(this.cmbPageLink3);
            this.ultraTabPageControl3.Controls.Add(this.cmbPageLink2);
            this.ultraTabPageControl3.Controls.Add(this.cmbPageLink1);
            this.ultraTabPageControl3.Controls.Add(this.label1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(605, 408);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(16, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "ページリンク先";
            // 
            // cibBackColor
            // 
            this.cibBackColor.BackColor = System.Drawing.Color.Transparent;
            this.cibBackColor.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cibBackColor.Location = new System.Drawing.Point(135, 20);
            this.cibBackColor.Name = "cibBackColor";
            this.cibBackColor.SelectedColor = "";
            this.cibBackColor.Size = new System.Drawing.Size(157, 25);
            this.cibBackColor.TabIndex = 1;
            // 
            // cmbPageLink5
            // 
            this.cmbPageLink5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageLink5.FormattingEnabled = true;
            this.cmbPageLink5.Items.AddRange(new object[] {
            "",
            "トップページ",
            "サービス内容",
            "料金",
            "お店のご紹介",
            "営業時間",
            "店長挨拶",
            "特商法について",
            "プライバシーポリシー"});
            this.cmbPageLink5.Location = new System.Drawing.Point(19, 177);
            this.cmbPageLink5.Name = "cmbPageLink5";
            this.cmbPageLink5.Size = new System.Drawing.Size(273, 21);
            this.cmbPageLink5.TabIndex = 7;
            // 
            // cmbPageLink4
            // 
            this.cmbPageLink4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageLink4.FormattingEnabled = true;
            this.cmbPageLink4.Items.AddRange(new object[] {
            "",
            "トップページ",
            "サービス内容",
            "料金",
            "お店のご紹介",
            "営業時間",
            "店長挨拶",
            "特商法について",
            "プライバシーポリシー"});
            this.cmbPageLink4.Location = new System.Drawing.Point(19, 150);
            this.cmbPageLink4.Name = "cmbPageLink4";
            this.cmbPageLink4.Size = new System.Drawing.Size(273, 21);
            this.cmbPageLink4.TabIndex = 6;
            // 
            // cmbPageLink3
            // 
            this.cmbPageLink3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageLink3.FormattingEnabled = true;
            this.cmbPageLink3.Items.AddRange(new object[] {
            "",
            "トップページ",
            "サービス内容",
            "料金",
            "お店のご紹介",
            "営業時間",
            "店長挨拶",
            "特商法について",
            "プライバシーポリシー"});
            this.cmbPageLink3.Location = new System.Drawing.Point(19, 123);
            this.cmbPageLink3.Name = "cmbPageLink3";
            this.cmbPageLink3.Size = new System.Drawing.Size(273, 21);
            this.cmbPageLink3.TabIndex = 5;
            // 
            // cmbPageLink2
            // 
            this.cmbPageLink2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageLink2.FormattingEnabled = true;
            this.cmbPageLink2.Items.AddRange(new object[] {
            "",
            "トップページ",
            "サービス内容",
            "料金",
            "お店のご紹介",
            "営業時間",
            "店長挨拶",
            "特商法について",
            "プライバシーポリシー"});
            this.cmbPageLink2.Location = new System.Drawing.Point(19, 96);
            this.cmbPageLink2.Name = "cmbPageLink2";
            this.cmbPageLink2.Size = new System.Drawing.Size(273, 21);
            this.cmbPageLink2.TabIndex = 4;
            // 
            // cmbPageLink1
            // 
            this.cmbPageLink1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageLink1.FormattingEnabled = true;
            this.cmbPageLink1.Items.AddRange(new object[] {
            "",
            "トップページ",
            "サービス内容",
            "料金",
            "お店のご紹介",
            "営業時間",
            "店長挨拶",
            "特商法について",
            "プライバシーポリシー"});
            this.cmbPageLink1.Location = new System.Drawing.Point(19, 69);
            this.cmbPageLink1.Name = "cmbPageLink1";
            this.cmbPageLink1.Size = new System.Drawing.Size(273, 21);
            this.cmbPageLink1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(16, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "背景色";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.as6FreeConfig);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(605, 408);
            // 
            // as6FreeConfig
            // 
            this.as6FreeConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.as6FreeConfig.Enabled = true;
            this.as6FreeConfig.Location = new System.Drawing.Point(0, 0);
            this.as6FreeConfig.Name = "as6FreeConfig";
            this.as6FreeConfig.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("as6FreeConfig.OcxState")));
            this.as6FreeConfig.Size = new System.Drawing.Size(605, 408);
            this.as6FreeConfig.TabIndex = 0;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(605, 408);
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
            this.utcConfig.Size = new System.Drawing.Size(609, 434);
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
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(535, 462);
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
            this.btnSave.Location = new System.Drawing.Point(449, 462);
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
            this.simpleComment1.Comment = "横メニュー情報を設定します。";
            this.simpleComment1.CommentFont = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simpleComment1.CommentForeColor = System.Drawing.SystemColors.ControlText;
            this.simpleComment1.IconAlign = SHARP.Advance.Win.UserControls.SimpleComment.IMAGE_ALIGN.LEFT;
            this.simpleComment1.IconImage = ((System.Drawing.Image)(resources.GetObject("simpleComment1.IconImage")));
            this.simpleComment1.Location = new System.Drawing.Point(10, 464);
            this.simpleComment1.Name = "simpleComment1";
            this.simpleComment1.Size = new System.Drawing.Size(201, 22);
            this.simpleComment1.TabIndex = 3;
            // 
            // P0104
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
            this.Name = "P0104";
            this.ShowIcon = false;
            this.Text = "横メニュー編集";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.P0104_FormClosed);
            this.Load += new System.EventHandler(this.P0104_Load);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.as6FreeConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcConfig)).EndInit();
            this.utcConfig.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region コントロール定義
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcConfig;
        private Button btnCancel;
        private Button btnSave;
        private ComboBox cmbPageLink5;
        private ComboBox cmbPageLink4;
        private ComboBox cmbPageLink3;
        private ComboBox cmbPageLink2;
        private ComboBox cmbPageLink1;
        private Label label1;
        private Label label2;
        private ColorImageBox cibBackColor;
        private SimpleComment simpleComment1;
        /// <summary>
        /// ActiveX editor on the free tab. It is initialized in the constructor, given its template
        /// and content in Load, and closed and disposed in P0104_FormClosed.
        /// </summary>
        private AxTeldaDex.AxBrilevexWeCtl as6FreeConfig;        // フリー入力エリア
        #endregion

    }
}
