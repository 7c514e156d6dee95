/*
 * Edits the site's layout footer in a pop-up with a 設定 tab of text, font, size, alignment and
 * colour fields and a フリー設定 tab holding an HTML editor. Load reads DtLayoutFooterData through
 * P0109Logic, fills the tab that matches SetMode and selects that tab. SelectedTabChanging asks
 * for confirmation before leaving a tab once _inputChange is set or the editor differs from its
 * loaded value, and SelectedTabChanged tracks the index in _currenTab. Save validates and writes
 * only the selected tab's settings, together with a job registration. FormClosed releases the
 * editor.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// フッター編集[P0109]
    /// </summary>
    /// <remarks>
    /// フッターの文字・フォント・サイズ・位置・色（設定）、またはフッターの HTML（フリー設定）を
    /// DT_LAYOUT_FOOTER に保存する。保存するのは表示しているタブの設定だけ（P0105 と同じ）。
    /// </remarks>
    public class P0109 : BasePopUpForm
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
        private P0109Logic _plogic;
        private Logging log;
        /// <summary>フリー設定で読み込んだときのエディタの値（変更の検知に使う）</summary>
        private string _as6ConfigData = string.Empty;
        /// <summary>
        /// Index of the tab on screen. It changes only after a switch completes, so during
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
        private TextBox txtFooterText;
        private FontBox ftbType;
        private FontSizeBox fsbSize;
        private AlignBox albDispAlign;
        private ColorImageBox cibForeColor;
        private ColorImageBox cibBackColor;
        private AxTeldaDex.AxBrilevexWeCtl as6FreeConfig;
        private SimpleComment simpleComment1;
        private Button btnSave;
        private Button btnCancel;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0109()
        {
            // InitializeComponent must run first because it creates as6FreeConfig, which
            // InitializeHtmlEditor then prepares.
            InitializeComponent();
            // フリー設定のエディタの構造を初期化
            AdvanceActiveSquareUtil.InitializeHtmlEditor(this.as6FreeConfig);
            this._plogic = new P0109Logic();
            this.log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// The footer text box is multi-line and accepts Enter, so line breaks can be part of the
        /// up to 255 characters that are saved.
        /// </summary>
        private void InitializeComponent()
        {
            this.utcConfig = new UltraTabControl();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.ultraTabPageControl2 = new UltraTabPageControl();
            this.txtFooterText = new TextBox();
            this.ftbType = new FontBox();
            this.fsbSize = new FontSizeBox();
            this.albDispAlign = new AlignBox();
            this.cibForeColor = new ColorImageBox();
            this.cibBackColor = new ColorImageBox();
            this.as6FreeConfig = new AxTeldaDex.AxBrilevexWeCtl();
            this.simpleComment1 = new SimpleComment();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 設定タブ
            this.AddLabel("フッターテキスト", 12, 25);
            this.txtFooterText.AcceptsReturn = true;
            this.txtFooterText.Location = new Point(124, 22);
            this.txtFooterText.MaxLength = 255;
            this.txtFooterText.Multiline = true;
            this.txtFooterText.ScrollBars = ScrollBars.Vertical;
            this.txtFooterText.Size = new Size(391, 80);
            this.AddLabel("フォント", 12, 115);
            this.ftbType.Location = new Point(124, 112);
            this.AddLabel("文字サイズ", 12, 145);
            this.fsbSize.Location = new Point(124, 142);
            this.AddLabel("表示位置", 12, 175);
            this.albDispAlign.Location = new Point(124, 172);
            this.AddLabel("文字色", 12, 205);
            this.cibForeColor.Location = new Point(124, 200);
            this.AddLabel("背景色", 12, 235);
            this.cibBackColor.Location = new Point(124, 230);
            this.ultraTabPageControl1.Controls.AddRange(new Control[] { this.txtFooterText, this.ftbType, this.fsbSize,
                this.albDispAlign, this.cibForeColor, this.cibBackColor });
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
            this.simpleComment1.Comment = "フッター情報を設定します。";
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
            // P0109
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.ClientSize = new Size(627, 501);
            this.Controls.AddRange(new Control[] { this.simpleComment1, this.utcConfig, this.btnCancel, this.btnSave });
            this.Name = "P0109";
            this.ShowIcon = false;
            this.Text = "フッター編集";
            this.FormClosed += new FormClosedEventHandler(this.P0109_FormClosed);
            this.Load += new EventHandler(this.P0109_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 設定タブに項目名のラベルを置く
        /// </summary>
        private void AddLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.BackColor = Color.Transparent;
            label.Location = new Point(x, y);
            label.Text = text;
            // Labels go onto the 設定 tab page rather than the form, with a transparent background
            // so the page shows through.
            this.ultraTabPageControl1.Controls.Add(label);
        }

        #region イベントハンドラ
        /// <summary>
        /// 画面ロード：保存されている設定を表示し、そのモードのタブを開く
        /// </summary>
        private void P0109_Load(object sender, EventArgs e)
        {
            try
            {
                // A non-numeric SiteId throws here and ends in the catch, which leaves the form
                // unfilled and shows an unknown-error message.
                DtLayoutFooterData data = this._plogic.GetLayoutFooterData(int.Parse(AdvanceProperties.SiteId));
                // Only SetMode "0" fills the 設定 tab. Any other value, not just "1", loads the HTML
                // and opens the フリー設定 tab. A null SetMode throws into the catch.
                if (data.SetMode.Equals("0"))
                {
                    this.txtFooterText.Text = data.FooterText;
                    this.ftbType.FontValue = data.FontKind;
                    this.fsbSize.FontSizeValue = data.SizeKind;
                    this.albDispAlign.AlignValue = data.DispPosition;
                    this.cibForeColor.SelectedColor = data.CahrColor;
                    this.cibBackColor.SelectedColor = data.BkColor;
                    this.utcConfig.SelectedTab = this.utcConfig.Tabs[TAB_NORMAL];
                    this._currenTab = TAB_NORMAL;
                    // フリー設定に切り替えたときのために、エディタにはテンプレートを入れておく
                    AdvanceActiveSquareUtil.SetTemplateFile(this.as6FreeConfig);
                }
                else
                {
                    AdvanceActiveSquareUtil.SetActiveSquareData(this.as6FreeConfig, data.FreeSetContent);
                    // _currenTab still holds its default 0 and _inputChange is false here, so no
                    // confirmation appears if this selection raises SelectedTabChanging.
                    this.utcConfig.SelectedTab = this.utcConfig.Tabs[TAB_FREE];
                    this._currenTab = TAB_FREE;
                    // The snapshot is taken after the saved HTML is loaded, and later edits are
                    // detected by comparing against it. In the 設定 branch the snapshot stays an
                    // empty string, so any other editor value counts as a change.
                    this._as6ConfigData = this.as6FreeConfig.Value;
                }
                this._inputChange = true;

                // 値を表示し終わってから入力の変更を検知する
                this.txtFooterText.TextChanged += new EventHandler(this.InputChange);
                // None of these handlers covers the HTML editor; its changes are found only by the
                // snapshot comparison in SelectedTabChanging.
                this.ftbType.FontChange += new FontChangeEventHandler(this.InputChange);
                this.fsbSize.FontSizeChange += new FontSizeChangeEventHandler(this.InputChange);
                this.albDispAlign.AlignChange += new AlignChangeEventHandler(this.InputChange);
                this.cibForeColor.RgbChange += new RgbChangeEventHandler(this.InputChange);
                this.cibBackColor.RgbChange += new RgbChangeEventHandler(this.InputChange);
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
                // Q023 warns about leaving the 設定 tab and Q022 about leaving the フリー設定 tab. The
                // choice depends on _currenTab, which still names the tab being left.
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
                DtLayoutFooterData data = new DtLayoutFooterData();
                // Only the selected tab is validated and saved; values on the other tab are not
                // written.
                if (this.utcConfig.SelectedTab.Equals(this.utcConfig.Tabs[TAB_NORMAL]))
                {
                    // A true result rejects the text. This call passes false as the second
                    // argument, whereas the header form passes true for its single-line text.
                    if (AdvanceUtil.IsValidMasterData(this.txtFooterText.Text, false))
                    {
                        messageBox.Show(MESSAGE_ID_W003, new string[] { "フッターテキスト", Environment.NewLine + "・制御文字は使えません。" });
                        this.txtFooterText.Focus();
                        this.txtFooterText.SelectAll();
                        return;
                    }
                    // The foreground colour is checked before the background colour. Only the
                    // first failing box is reported, with its label chosen by reference comparison
                    // and its RGB text selected.
                    foreach (ColorImageBox box in new ColorImageBox[] { this.cibForeColor, this.cibBackColor })
                    {
                        if (!box.InputCheck())
                        {
                            messageBox.Show(MESSAGE_ID_W003, box.GetWarningMessage(box == this.cibForeColor ? "文字色" : "背景色"));
                            box.SelectAllRgbTextBox();
                            return;
                        }
                    }
                    data.SetMode = "0";
                    data.FooterText = this.txtFooterText.Text;
                    data.FontKind = this.ftbType.FontValue;
                    data.SizeKind = this.fsbSize.FontSizeValue;
                    data.DispPosition = this.albDispAlign.AlignValue;
                    data.CahrColor = this.cibForeColor.SelectedColor;
                    data.BkColor = this.cibBackColor.SelectedColor;
                }
                else
                {
                    data.SetMode = "1";
                    // The editor content is converted and trimmed before the size check, so
                    // surrounding whitespace does not count towards the W017 limit.
                    string html = AdvanceActiveSquareUtil.ConvertSiteBase(this.as6FreeConfig).Trim();
                    if (!P0109Logic.IsLengthForHtml(html))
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
                    data.FreeSetContent = html;
                }

                // 更新とジョブ登録を一つのトランザクションで行う（Schedule がコミットする）
                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                // If Update or Schedule throws, the catch logs the error and the form stays open.
                // The success message and Close run only after both calls return.
                dac.BeginTrans();
                this._plogic.Update(data, dac);
                new JobSchedule().Schedule("P0109", dac);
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
        /// 画面を閉じたとき：エディタを解放する
        /// </summary>
        private void P0109_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Only the editor is released here, because this form has no preview image.
                AdvanceActiveSquareUtil.CloseHtmlEditor(this.as6FreeConfig);
                this.as6FreeConfig.Dispose();
            }
            catch (Exception ex)
            {
                // Errors while releasing the editor are only logged, with no message, because the
                // form is already closed.
                log.Error(ex);
            }
        }
        #endregion
    }
}
