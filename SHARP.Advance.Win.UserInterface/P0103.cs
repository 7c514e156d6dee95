/*
 * Edits the site's layout header in a pop-up with a 設定 tab of individual fields and a フリー設定 tab
 * holding an HTML editor. Load reads the saved record through P0103Logic, fills the tab that
 * matches its SetMode and selects that tab. SelectedTabChanging asks for confirmation before
 * leaving a tab once _inputChange is set or the editor differs from its loaded value, and
 * SelectedTabChanged then records the new index in _currenTab. Save validates only the selected
 * tab and writes one DtLayoutHeaderData with SetMode "0" or "1", registering a job in the same
 * transaction. FormClosed releases the editor and the preview image.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// ヘッダー編集[P0103]
    /// </summary>
    /// <remarks>
    /// ヘッダーの文字・位置・高さ・画像・リンク（設定）、またはヘッダーの HTML（フリー設定）を
    /// DT_LAYOUT_HEADER に保存する。保存するのは表示しているタブの設定だけ（P0105 と同じ）。
    /// </remarks>
    public class P0103 : BasePopUpForm
    {
        #region 定数
        /// <summary>タブのインデックス（設定、フリー設定の順に追加する）</summary>
        private const int TAB_NORMAL = 0;
        /// <summary>
        /// These indexes must match the AddRange order in InitializeComponent, where the tab keyed
        /// "0" (設定) is added before the tab keyed "1" (フリー設定).
        /// </summary>
        private const int TAB_FREE = 1;

        /// <summary>設定しました。</summary>
        private const string MESSAGE_ID_I001 = "I001";
        /// <summary>フリー設定で行った変更は破棄されますが、よろしいですか？</summary>
        private const string MESSAGE_ID_Q022 = "Q022";
        /// <summary>フリー設定で行った変更は保存されません。よろしいですか？</summary>
        private const string MESSAGE_ID_Q023 = "Q023";
        /// <summary>{0}この値は正しくありません。{1}</summary>
        private const string MESSAGE_ID_W003 = "W003";
        /// <summary>HTML記述は64KB以内で入力してください。</summary>
        private const string MESSAGE_ID_W017 = "W017";
        /// <summary>[src]でのローカルファイル参照は指定できません。</summary>
        private const string MESSAGE_ID_W066 = "W066";
        #endregion

        #region フィールド
        private P0103Logic _plogic;
        private Logging log;
        /// <summary>フリー設定で読み込んだときのエディタの値（変更の検知に使う）</summary>
        private string _as6ConfigData = string.Empty;
        /// <summary>
        /// Index of the tab on screen. It is updated only after a switch completes, so during
        /// SelectedTabChanging it still names the tab being left.
        /// </summary>
        private int _currenTab;
        /// <summary>入力で値が変更されたか</summary>
        private bool _inputChange;
        #endregion

        #region コントロール
        private UltraTabControl utcConfig;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private TextBox txtHeaderText;
        private AlignBox albTextPosition;
        private UltraNumericEditor uneHeight;
        private FilePathButton fpbImage;
        private PictureBox pcbPreview;
        private TextBox txtLink;
        private CheckBox ckbWindow;
        private AxTeldaDex.AxBrilevexWeCtl as6FreeConfig;
        private SimpleComment simpleComment1;
        private Button btnSave;
        private Button btnCancel;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0103()
        {
            // InitializeComponent must run first because it creates as6FreeConfig, which
            // InitializeHtmlEditor then prepares.
            InitializeComponent();
            // フリー設定のエディタの構造を初期化
            AdvanceActiveSquareUtil.InitializeHtmlEditor(this.as6FreeConfig);
            this._plogic = new P0103Logic();
            this.log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }

        private void InitializeComponent()
        {
            this.utcConfig = new UltraTabControl();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.ultraTabPageControl2 = new UltraTabPageControl();
            this.txtHeaderText = new TextBox();
            this.albTextPosition = new AlignBox();
            this.uneHeight = new UltraNumericEditor();
            this.fpbImage = new FilePathButton();
            this.pcbPreview = new PictureBox();
            this.txtLink = new TextBox();
            this.ckbWindow = new CheckBox();
            this.as6FreeConfig = new AxTeldaDex.AxBrilevexWeCtl();
            this.simpleComment1 = new SimpleComment();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 設定タブ
            this.AddLabel("ヘッダーテキスト", 12, 25);
            this.txtHeaderText.Location = new Point(124, 22);
            this.txtHeaderText.MaxLength = 100;
            this.txtHeaderText.Size = new Size(391, 21);
            this.AddLabel("文字の位置", 12, 53);
            this.albTextPosition.Location = new Point(124, 50);
            this.AddLabel("ヘッダーの高さ", 12, 81);
            this.uneHeight.Location = new Point(124, 78);
            this.uneHeight.MaskInput = "nnn";
            this.uneHeight.MinValue = 0;
            this.uneHeight.MaxValue = 999;
            this.uneHeight.Size = new Size(64, 22);
            this.AddLabel("ピクセル", 194, 81);
            this.AddLabel("画像設定", 12, 110);
            this.fpbImage.FileTypeText = "画像パス";
            this.fpbImage.Location = new Point(124, 106);
            this.AddLabel("プレビュー", 15, 138);
            this.pcbPreview.BorderStyle = BorderStyle.FixedSingle;
            this.pcbPreview.Location = new Point(15, 155);
            this.pcbPreview.Size = new Size(500, 80);
            this.pcbPreview.SizeMode = PictureBoxSizeMode.CenterImage;
            this.AddLabel("リンク設定", 15, 243);
            this.AddLabel("URL(パス)", 15, 262);
            this.txtLink.Location = new Point(124, 259);
            this.txtLink.MaxLength = 150;
            this.txtLink.Size = new Size(391, 21);
            this.ckbWindow.AutoSize = true;
            this.ckbWindow.Location = new Point(127, 286);
            this.ckbWindow.Text = "別ウィンドウで表示する";
            this.ultraTabPageControl1.Controls.AddRange(new Control[] { this.txtHeaderText, this.albTextPosition, this.uneHeight,
                this.fpbImage, this.pcbPreview, this.txtLink, this.ckbWindow });
            // フリー設定タブ
            this.as6FreeConfig.Dock = DockStyle.Fill;
            this.ultraTabPageControl2.Controls.Add(this.as6FreeConfig);
            // utcConfig
            this.utcConfig.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.utcConfig.Controls.Add(this.ultraTabPageControl1);
            this.utcConfig.Controls.Add(this.ultraTabPageControl2);
            this.utcConfig.Location = new Point(12, 12);
            this.utcConfig.Size = new Size(609, 432);
            UltraTab ultraTab1 = new UltraTab();
            ultraTab1.Key = "0";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "設定";
            UltraTab ultraTab2 = new UltraTab();
            ultraTab2.Key = "1";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "フリー設定";
            this.utcConfig.Tabs.AddRange(new UltraTab[] { ultraTab1, ultraTab2 });
            this.utcConfig.SelectedTabChanging += new SelectedTabChangingEventHandler(this.utcConfig_SelectedTabChanging);
            this.utcConfig.SelectedTabChanged += new SelectedTabChangedEventHandler(this.utcConfig_SelectedTabChanged);
            // simpleComment1
            this.simpleComment1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.simpleComment1.AutoSize = true;
            this.simpleComment1.Comment = "ヘッダー情報を設定します。";
            this.simpleComment1.Location = new Point(10, 462);
            // btnSave
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(449, 460);
            this.btnSave.Size = new Size(80, 27);
            this.btnSave.Text = "設定保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // btnCancel
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(535, 460);
            this.btnCancel.Size = new Size(80, 27);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // P0103
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.ClientSize = new Size(627, 501);
            this.Controls.AddRange(new Control[] { this.simpleComment1, this.utcConfig, this.btnCancel, this.btnSave });
            this.Name = "P0103";
            this.ShowIcon = false;
            this.Text = "ヘッダー編集";
            this.FormClosed += new FormClosedEventHandler(this.P0103_FormClosed);
            this.Load += new EventHandler(this.P0103_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 設定タブに項目名のラベルを置く
        /// </summary>
        private void AddLabel(string text, int x, int y)
        {
            // Labels go onto the 設定 tab page rather than the form, with a transparent background
            // so the page shows through.
            Label label = new Label();
            label.AutoSize = true;
            label.BackColor = Color.Transparent;
            label.Location = new Point(x, y);
            label.Text = text;
            this.ultraTabPageControl1.Controls.Add(label);
        }

        #region イベントハンドラ
        /// <summary>
        /// 画面ロード：保存されている設定を表示し、そのモードのタブを開く
        /// </summary>
        private void P0103_Load(object sender, EventArgs e)
        {
            try
            {
                // The preview box is linked before the saved image path is assigned below.
                this.fpbImage.PreviewControl = this.pcbPreview;
                // A non-numeric SiteId throws here and ends in the catch, which leaves the form
                // unfilled and shows an unknown-error message.
                DtLayoutHeaderData data = this._plogic.GetLayoutHeaderData(int.Parse(AdvanceProperties.SiteId));
                // Only SetMode "0" fills the 設定 tab. Any other value, not just "1", loads the HTML
                // into the editor and opens the フリー設定 tab. A null SetMode throws and is handled by
                // the catch.
                if (data.SetMode.Equals("0"))
                {
                    this.txtHeaderText.Text = data.HeaderText;
                    this.albTextPosition.AlignValue = data.TextPosition;
                    this.uneHeight.Value = data.HeaderHeight;
                    this.fpbImage.FilePath = data.ImageSetting;
                    this.txtLink.Text = data.LinkAhead;
                    this.ckbWindow.Checked = data.WindowOpr;
                    this.utcConfig.SelectedTab = this.utcConfig.Tabs[TAB_NORMAL];
                    this._currenTab = TAB_NORMAL;
                    // フリー設定に切り替えたときのために、エディタにはテンプレートを入れておく
                    AdvanceActiveSquareUtil.SetTemplateFile(this.as6FreeConfig);
                }
                else
                {
                    AdvanceActiveSquareUtil.SetActiveSquareData(this.as6FreeConfig, data.FreeSetContetnt);
                    // _currenTab still holds its default 0 and _inputChange is false here, so no
                    // confirmation appears if this selection raises SelectedTabChanging.
                    this.utcConfig.SelectedTab = this.utcConfig.Tabs[TAB_FREE];
                    this._currenTab = TAB_FREE;
                    // The editor value is captured after the saved HTML is loaded, and later edits
                    // are detected by comparing against it. In the 設定 branch this snapshot stays
                    // an empty string, so any other editor value counts as a change.
                    this._as6ConfigData = this.as6FreeConfig.Value;
                }
                this._inputChange = true;

                // 値を表示し終わってから入力の変更を検知する
                this.txtHeaderText.TextChanged += new EventHandler(this.InputChange);
                // None of these handlers covers the HTML editor; its changes are found only by the
                // snapshot comparison in SelectedTabChanging.
                this.albTextPosition.AlignChange += new AlignChangeEventHandler(this.InputChange);
                this.uneHeight.ValueChanged += new EventHandler(this.InputChange);
                this.fpbImage.FileSelected += new FileSelectedEventhandler(this.InputChange);
                this.txtLink.TextChanged += new EventHandler(this.InputChange);
                this.ckbWindow.CheckedChanged += new EventHandler(this.InputChange);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        /// <summary>
        /// タブを切り替える前：表示中のタブの入力が破棄されることを確認する
        /// </summary>
        private void utcConfig_SelectedTabChanging(object sender, SelectedTabChangingEventArgs e)
        {
            try
            {
                // Q023 warns about leaving the 設定 tab and Q022 about leaving the フリー設定 tab.
                // _currenTab still names the tab being left, because SelectedTabChanged has not
                // run yet.
                string messageId = MESSAGE_ID_Q023;
                if (this._currenTab == TAB_FREE)
                {
                    messageId = MESSAGE_ID_Q022;
                    // エディタの変更は読み込んだときの値と比べて検知する
                    if (!this._as6ConfigData.Equals(this.as6FreeConfig.Value))
                    {
                        this._inputChange = true;
                    }
                }
                // The dialog defaults to its second button, and answering No cancels the switch.
                // Nothing in this form resets _inputChange to false, so once it is set every later
                // switch asks again.
                if (this._inputChange
                    && new AdvanceMessageBox().Show(messageId, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        private void utcConfig_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // This runs only for a switch that was allowed, so a cancelled switch leaves
            // _currenTab unchanged.
            this._currenTab = e.Tab.Index;
        }

        /// <summary>
        /// [設定保存]ボタン：表示しているタブの設定を入力チェックして保存する
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                AdvanceMessageBox messageBox = new AdvanceMessageBox();
                DtLayoutHeaderData data = new DtLayoutHeaderData();
                if (this.utcConfig.SelectedTab.Equals(this.utcConfig.Tabs[TAB_NORMAL]))
                {
                    // When IsValidMasterData returns true, the text is rejected with a
                    // control-character warning, and the field is focused and selected.
                    if (AdvanceUtil.IsValidMasterData(this.txtHeaderText.Text, true))
                    {
                        messageBox.Show(MESSAGE_ID_W003, new string[] { "ヘッダーテキスト", Environment.NewLine + "・制御文字は使えません。" });
                        this.txtHeaderText.Focus();
                        this.txtHeaderText.SelectAll();
                        return;
                    }
                    if (AdvanceUtil.IsValidMasterData(this.txtLink.Text, true))
                    {
                        messageBox.Show(MESSAGE_ID_W003, new string[] { "URL(パス)", Environment.NewLine + "・制御文字は使えません。" });
                        this.txtLink.Focus();
                        this.txtLink.SelectAll();
                        return;
                    }
                    data.SetMode = "0";
                    data.HeaderText = this.txtHeaderText.Text;
                    data.TextPosition = this.albTextPosition.AlignValue;
                    data.HeaderHeight = AdvanceUtil.ConvInt(this.uneHeight.Value, 0);
                    data.ImageSetting = this.fpbImage.FilePath;
                    data.LinkAhead = this.txtLink.Text;
                    data.WindowOpr = this.ckbWindow.Checked;
                }
                else
                {
                    data.SetMode = "1";
                    // The editor content is converted and trimmed before the size check, so
                    // surrounding whitespace does not count towards the W017 limit.
                    string html = AdvanceActiveSquareUtil.ConvertSiteBase(this.as6FreeConfig).Trim();
                    if (!P0103Logic.IsLengthForHtml(html))
                    {
                        messageBox.Show(MESSAGE_ID_W017);
                        return;
                    }
                    // Local src references are checked on the editor itself, after the size check.
                    // Either failure returns without saving.
                    if (!AdvanceActiveSquareUtil.IsAllowLocalFilePath(this.as6FreeConfig))
                    {
                        messageBox.Show(MESSAGE_ID_W066);
                        return;
                    }
                    data.FreeSetContetnt = html;
                }

                // 更新とジョブ登録を一つのトランザクションで行う（Schedule がコミットする）
                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                // If Update or Schedule throws, the catch logs the error and the form stays open.
                // The success message and Close run only after both calls return.
                dac.BeginTrans();
                this._plogic.Update(data, dac);
                new JobSchedule().Schedule("P0103", dac);
                messageBox.Show(MESSAGE_ID_I001);
                this.Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError(this);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InputChange(object sender, EventArgs e)
        {
            this._inputChange = true;
        }

        /// <summary>
        /// 画面を閉じたとき：エディタとプレビュー画像を解放する
        /// </summary>
        private void P0103_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The editor is closed through AdvanceActiveSquareUtil before it is disposed. The
                // preview image is disposed and the reference cleared, so the picture box no
                // longer holds it.
                AdvanceActiveSquareUtil.CloseHtmlEditor(this.as6FreeConfig);
                this.as6FreeConfig.Dispose();
                if (this.pcbPreview.Image != null)
                {
                    this.pcbPreview.Image.Dispose();
                    this.pcbPreview.Image = null;
                }
            }
            catch (Exception ex)
            {
                // Errors while releasing resources are only logged, with no message, because the
                // form is already closed.
                log.Error(ex);
            }
        }
        #endregion
    }
}
