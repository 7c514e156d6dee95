/*
 * Edits one inquiry form item held in AdvanceProperties.PartsData: its name, input type, character
 * count, line count, choices and required flag. Load reads the item, or creates and stores a blank
 * one when none is usable, and fills the controls. The settings button validates the name and
 * choices, writes the control values into a copy of the item, replaces PartsData with that copy
 * and ends with OK. Copy defines which fields the copy carries over.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// P0203 - 問い合わせ項目（問い合わせパーツ）の登録・編集
    /// </summary>
    /// <remarks>
    /// AdvanceProperties.PartsData の P0203PartsInquiry を編集し、OK で閉じる。
    /// 新規（AdvanceProperties.IsNewEntry）は空の項目から始める。データベースへは呼び出し元（S0203）が保存する。
    /// </remarks>
    public class P0203 : BasePopUpForm
    {
        #region 定数
        private const string MESSAGE_ID_W003 = "W003";
        /// <summary>
        /// 入力タイプ（INPUT_TYPE の値、コンボの並び順）：1行テキスト、複数行テキスト、ラジオボタン、チェックボックス、プルダウン
        /// </summary>
        public static readonly string[] INPUT_TYPES = { "T", "M", "R", "C", "S" };
        /// <summary>
        /// 選択肢を使う入力タイプ
        /// </summary>
        private const string CHOICE_INPUT_TYPES = "RCS";
        #endregion

        #region 部品の定義
        private TextBox txtItemName;
        private ComboBox cmbInputType;
        private NumericUpDown nudNumChar;
        private NumericUpDown nudNumberLines;
        private TextBox txtChoices;
        private CheckBox chkIndispensable;
        private Button btnSetting;
        private Button btnCancel;
        private Logging log;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0203()
        {
            InitializeComponent();
            log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }

        private void InitializeComponent()
        {
            this.txtItemName = new TextBox();
            this.cmbInputType = new ComboBox();
            this.nudNumChar = new NumericUpDown();
            this.nudNumberLines = new NumericUpDown();
            this.txtChoices = new TextBox();
            this.chkIndispensable = new CheckBox();
            this.btnSetting = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.txtItemName.MaxLength = 64;
            this.txtItemName.Size = new System.Drawing.Size(250, 21);
            this.cmbInputType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbInputType.Items.AddRange(new object[] { "テキスト（1行）", "テキスト（複数行）", "ラジオボタン", "チェックボックス", "プルダウン" });
            this.cmbInputType.Size = new System.Drawing.Size(150, 21);
            this.nudNumChar.Maximum = 9999;
            this.nudNumChar.Size = new System.Drawing.Size(60, 21);
            this.nudNumberLines.Maximum = 99;
            this.nudNumberLines.Size = new System.Drawing.Size(60, 21);
            this.txtChoices.Multiline = true;
            this.txtChoices.ScrollBars = ScrollBars.Vertical;
            this.txtChoices.Size = new System.Drawing.Size(250, 80);
            this.chkIndispensable.AutoSize = true;
            this.chkIndispensable.Text = "入力必須";
            AddRow("項目名", this.txtItemName, 12);
            AddRow("入力タイプ", this.cmbInputType, 42);
            AddRow("入力文字数", this.nudNumChar, 72);
            AddRow("表示行数", this.nudNumberLines, 102);
            AddRow("選択肢（1行に1つ）", this.txtChoices, 132);
            AddRow(string.Empty, this.chkIndispensable, 222);
            // btnSetting
            this.btnSetting.Location = new System.Drawing.Point(206, 255);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(80, 27);
            this.btnSetting.Text = "設定";
            this.btnSetting.Click += new EventHandler(this.btnSetting_Click);
            // btnCancel
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(292, 255);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.Text = "キャンセル";
            // P0203
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 294);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnCancel);
            this.Name = "P0203";
            this.Text = "問い合わせ項目の登録・編集";
            this.Load += new EventHandler(this.P0203_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 項目名と入力部品を1行置く
        /// </summary>
        private void AddRow(string text, Control control, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(12, y + 3);
            label.Text = text;
            control.Location = new System.Drawing.Point(122, y);
            // The count is taken before the label and control are added, so each row's control
            // gets the number of controls already present. Rows are added top to bottom, so tab
            // order follows the layout. Example: the first row gives txtItemName 0, and the second
            // gives cmbInputType 2.
            control.TabIndex = this.Controls.Count;
            this.Controls.Add(label);
            this.Controls.Add(control);
        }

        /// <summary>
        /// 画面ロード：渡された項目を表示する（新規は空の1行テキスト）
        /// </summary>
        private void P0203_Load(object sender, EventArgs e)
        {
            try
            {
                P0203PartsInquiry parts = AdvanceProperties.PartsData as P0203PartsInquiry;
                // A missing PartsData, or one of another type, is replaced and stored back, so the
                // cast in btnSetting_Click finds a P0203PartsInquiry.
                if (AdvanceProperties.IsNewEntry || parts == null)
                {
                    parts = new P0203PartsInquiry();
                    AdvanceProperties.PartsData = parts;
                }
                txtItemName.Text = parts.ItemName;
                // An input type not found in INPUT_TYPES gives IndexOf -1, which Math.Max turns
                // into 0, the one-line text entry.
                cmbInputType.SelectedIndex = Math.Max(0, Array.IndexOf(INPUT_TYPES, parts.InputType));
                // Negative counts are shown as 0.
                nudNumChar.Value = Math.Max(0, parts.NumChar);
                nudNumberLines.Value = Math.Max(0, parts.NumberLines);
                txtChoices.Text = parts.Choices;
                chkIndispensable.Checked = parts.IndispensableFlg;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 設定ボタン：入力チェックの後、項目に書き戻して閉じる
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            try
            {
                AdvanceMessageBox amb = new AdvanceMessageBox();
                // The code is read before validation, so both checks below and the write use the
                // same value.
                string inputType = INPUT_TYPES[cmbInputType.SelectedIndex];
                if (string.IsNullOrEmpty(txtItemName.Text.Trim()) || AdvanceUtil.IsValidMasterData(txtItemName.Text, true))
                {
                    amb.Show(MESSAGE_ID_W003, "項目名", Environment.NewLine + "・必ず入力してください。" + Environment.NewLine + "・制御文字は使えません。");
                    txtItemName.SelectAll();
                    return;
                }
                // The blank-choices rule applies only to choice types, but the IsValidMasterData
                // check runs on the choices text for every type. Example: "C" with only spaces is
                // rejected, while "T" with empty choices passes.
                if ((CHOICE_INPUT_TYPES.Contains(inputType) && txtChoices.Text.Trim().Length == 0) || AdvanceUtil.IsValidMasterData(txtChoices.Text, false))
                {
                    amb.Show(MESSAGE_ID_W003, "選択肢", Environment.NewLine + "・ラジオボタン、チェックボックス、プルダウンは必ず入力してください。" + Environment.NewLine + "・制御文字は使えません。");
                    txtChoices.Select();
                    return;
                }
                // 元の項目は書き換えない（ストックの複写と共有していることがある）
                P0203PartsInquiry parts = Copy((P0203PartsInquiry)AdvanceProperties.PartsData);
                parts.ItemName = txtItemName.Text.Trim();
                parts.InputType = inputType;
                parts.NumChar = (int)nudNumChar.Value;
                parts.NumberLines = (int)nudNumberLines.Value;
                // Choices are stored exactly as typed, while the item name is stored trimmed.
                parts.Choices = txtChoices.Text;
                parts.IndispensableFlg = chkIndispensable.Checked;
                AdvanceProperties.PartsData = parts;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 問い合わせパーツの複写を作る
        /// </summary>
        public static P0203PartsInquiry Copy(P0203PartsInquiry source)
        {
            // A new object is filled property by property. Any property not listed here keeps its
            // default in the copy, and a null source throws when its first property is read.
            P0203PartsInquiry parts = new P0203PartsInquiry();
            parts.SiteId = source.SiteId;
            parts.PartsId = source.PartsId;
            parts.PageId = source.PageId;
            parts.PartsStockDisp = source.PartsStockDisp;
            parts.MainArticleDisp = source.MainArticleDisp;
            parts.ItemName = source.ItemName;
            parts.IconPath = source.IconPath;
            parts.InputType = source.InputType;
            parts.NumChar = source.NumChar;
            parts.NumberLines = source.NumberLines;
            parts.Choices = source.Choices;
            parts.IndispensableFlg = source.IndispensableFlg;
            parts.OpeningFlg = source.OpeningFlg;
            return parts;
        }
    }
}
