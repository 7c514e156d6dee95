/*
 * Edits a part's name and HTML content in a dialog. On Load it fills an HTML editor from a
 * template for a new entry, or from AdvanceProperties.PartsDoc otherwise. On save it checks the
 * name, the content length and local file paths, then puts the trimmed name and converted HTML
 * into AdvanceProperties and ends with OK. A failed check or Cancel leaves AdvanceProperties
 * untouched, and the editor is closed whenever the form closes.
 */
using System;
using System.Windows.Forms;
using AxTeldaDex;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// P0202 - パーツの登録・編集
    /// </summary>
    /// <remarks>
    /// パーツ名と内容（HTMLエディタ）を編集し、AdvanceProperties.PartsName、PartsDoc で呼び出し元（S0201）へ返す。
    /// 新規（AdvanceProperties.IsNewEntry）はテンプレートから始める。データベースへは呼び出し元が保存する。
    /// </remarks>
    public class P0202 : BasePopUpForm
    {
        #region 定数
        private const string MESSAGE_ID_W003 = "W003";
        private const string MESSAGE_ID_W021 = "W021";
        private const string MESSAGE_ID_W066 = "W066";
        #endregion

        #region 部品の定義
        private Label label1;
        private Label label2;
        private TextBox txtName;
        private Panel panel1;
        private AxBrilevexWeCtl as6PartsDoc;
        private Button btnSave;
        private Button btnCancel;
        private Logging log;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0202()
        {
            InitializeComponent();
            // This call must follow InitializeComponent, which creates the editor control.
            AdvanceActiveSquareUtil.InitializeHtmlEditor(as6PartsDoc);
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtName = new TextBox();
            this.panel1 = new Panel();
            this.as6PartsDoc = new AxBrilevexWeCtl();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Text = "パーツ名";
            // txtName
            this.txtName.Location = new System.Drawing.Point(80, 9);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(264, 21);
            this.txtName.TabIndex = 1;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Text = "内容";
            // panel1
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.Controls.Add(this.as6PartsDoc);
            this.panel1.Location = new System.Drawing.Point(12, 61);
            this.panel1.Size = new System.Drawing.Size(603, 380);
            // as6PartsDoc
            this.as6PartsDoc.Dock = DockStyle.Fill;
            this.as6PartsDoc.Name = "as6PartsDoc";
            this.as6PartsDoc.TabIndex = 2;
            // btnSave
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new System.Drawing.Point(449, 460);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 27);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "設定";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // btnCancel
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(535, 460);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            // P0202
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(627, 501);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MinimumSize = new System.Drawing.Size(635, 535);
            this.Name = "P0202";
            this.Text = "パーツの登録・編集";
            this.Load += new EventHandler(this.P0202_Load);
            this.FormClosed += new FormClosedEventHandler(this.P0202_FormClosed);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 画面ロード：新規はテンプレート、編集は渡されたパーツを表示する
        /// </summary>
        private void P0202_Load(object sender, EventArgs e)
        {
            try
            {
                if (AdvanceProperties.IsNewEntry)
                {
                    AdvanceActiveSquareUtil.SetTemplateFile(as6PartsDoc);
                    // A new entry always starts with an empty name, even if PartsName still holds
                    // an earlier value.
                    txtName.Text = string.Empty;
                }
                else
                {
                    AdvanceActiveSquareUtil.SetActiveSquareData(as6PartsDoc, AdvanceProperties.PartsDoc);
                    txtName.Text = AdvanceProperties.PartsName;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 設定ボタン：入力チェックの後、パーツ名と内容を返して閉じる
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                AdvanceMessageBox amb = new AdvanceMessageBox();
                // The editor content is converted once up front, and this same string is both
                // length-checked and returned.
                string html = AdvanceActiveSquareUtil.ConvertSiteBase(as6PartsDoc);
                // Emptiness is tested on the trimmed name, but IsValidMasterData receives the
                // untrimmed text, and a true result from it counts as invalid input.
                if (string.IsNullOrEmpty(txtName.Text.Trim()) || AdvanceUtil.IsValidMasterData(txtName.Text, true))
                {
                    amb.Show(MESSAGE_ID_W003, "パーツ名", Environment.NewLine + "・必ず入力してください。" + Environment.NewLine + "・制御文字は使えません。");
                    txtName.SelectAll();
                    return;
                }
                // The checks run in order: name, then length, then local paths. Each failure shows
                // its own message and returns with the dialog still open and nothing stored.
                if (html.Length > Const.STRING_MAX_LENGTH)
                {
                    amb.Show(MESSAGE_ID_W021);
                    return;
                }
                if (!AdvanceActiveSquareUtil.IsAllowLocalFilePath(as6PartsDoc))
                {
                    amb.Show(MESSAGE_ID_W066);
                    return;
                }
                AdvanceProperties.PartsName = txtName.Text.Trim();
                AdvanceProperties.PartsDoc = html;
                // Setting DialogResult closes a modally shown form. Example: a name typed as "
                // Header " is stored as "Header".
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
        /// エディタを閉じる
        /// </summary>
        private void P0202_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs on every close, whether through OK, Cancel or the window frame.
            AdvanceActiveSquareUtil.CloseHtmlEditor(as6PartsDoc);
        }
    }
}
