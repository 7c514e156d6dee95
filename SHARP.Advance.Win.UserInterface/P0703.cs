/*
 * Asks for the site's administrator password and, when AdvanceProperties.IsPasswordSettingMode is
 * set, also changes it. The form builds its own controls, and Load hides the new-password rows
 * outside setting mode. OK always checks the current password through P0703Logic first. Only in
 * setting mode does it then check the two new entries and write the new password with an UPDATE on
 * DT_PASSWORD.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// [P0703:パスワード入力]
    /// 管理者モード選択時は管理者パスワードを確認し、パスワード設定（AdvanceProperties.IsPasswordSettingMode）時は変更する。
    /// </summary>
    public class P0703 : BasePopUpForm
    {
        private const string MESSAGE_ID_I001 = "I001";
        private const string MESSAGE_ID_W003 = "W003";

        private Label lblPassword;
        private TextBox txtPassword;
        private Label lblNewPassword;
        private TextBox txtNewPassword;
        private Label lblConfirmPassword;
        private TextBox txtConfirmPassword;
        private Button btnOK;
        private Button btnCancel;

        private P0703Logic _plogic;
        private Logging _log;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0703()
        {
            InitializeComponent();
            _plogic = new P0703Logic();
            _log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// The text boxes mask input and take up to 30 characters. AcceptButton and CancelButton
        /// let Enter run btnOK_Click and Esc close the form with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.lblNewPassword = new Label();
            this.txtNewPassword = new TextBox();
            this.lblConfirmPassword = new Label();
            this.txtConfirmPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 15);
            this.lblPassword.Text = "パスワード";
            this.txtPassword.Location = new System.Drawing.Point(170, 12);
            this.txtPassword.Size = new System.Drawing.Size(180, 21);
            this.txtPassword.MaxLength = 30;
            this.txtPassword.UseSystemPasswordChar = true;
            this.lblNewPassword.AutoSize = true;
            this.lblNewPassword.Location = new System.Drawing.Point(12, 45);
            this.lblNewPassword.Text = "新しいパスワード";
            this.txtNewPassword.Location = new System.Drawing.Point(170, 42);
            this.txtNewPassword.Size = new System.Drawing.Size(180, 21);
            this.txtNewPassword.MaxLength = 30;
            this.txtNewPassword.UseSystemPasswordChar = true;
            this.lblConfirmPassword.AutoSize = true;
            this.lblConfirmPassword.Location = new System.Drawing.Point(12, 75);
            this.lblConfirmPassword.Text = "新しいパスワード（確認）";
            this.txtConfirmPassword.Location = new System.Drawing.Point(170, 72);
            this.txtConfirmPassword.Size = new System.Drawing.Size(180, 21);
            this.txtConfirmPassword.MaxLength = 30;
            this.txtConfirmPassword.UseSystemPasswordChar = true;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(184, 105);
            this.btnOK.Size = new System.Drawing.Size(80, 27);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(270, 105);
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.Text = "キャンセル";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(362, 142);
            this.Controls.AddRange(new Control[] { this.lblPassword, this.txtPassword, this.lblNewPassword, this.txtNewPassword,
                this.lblConfirmPassword, this.txtConfirmPassword, this.btnOK, this.btnCancel });
            this.Name = "P0703";
            this.Text = "パスワード入力";
            this.Load += new EventHandler(this.P0703_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Load：パスワード設定時は現在・新しい・確認の3項目、それ以外は現在のパスワードのみ表示する
        /// </summary>
        private void P0703_Load(object sender, EventArgs e)
        {
            if (AdvanceProperties.IsPasswordSettingMode)
            {
                this.Text = "パスワードの変更";
                this.lblPassword.Text = "現在のパスワード";
            }
            else
            {
                // At design size the shrink is 93 − 33 = 60 pixels, so the client height goes from
                // 142 to 82 and the bottom-anchored buttons move from y=105 to y=45.
                this.lblNewPassword.Visible = this.txtNewPassword.Visible = false;
                this.lblConfirmPassword.Visible = this.txtConfirmPassword.Visible = false;
                // 隠した 2 行の分だけ縮める（ボタンは下に合わせて上がる）
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width,
                    this.ClientSize.Height - (this.txtConfirmPassword.Bottom - this.txtPassword.Bottom));
            }
        }

        /// <summary>
        /// OKボタン：パスワードを確認し、設定時は新しいパスワードを保存する
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                // The current password is checked in both modes. On failure, W003 is shown with
                // the label text and an empty detail, and the text is selected for retyping.
                if (!_plogic.IsAdminPassword(this.txtPassword.Text))
                {
                    msgBox.Show(MESSAGE_ID_W003, this.lblPassword.Text, string.Empty);
                    this.txtPassword.SelectAll();
                    this.txtPassword.Focus();
                    return;
                }
                if (AdvanceProperties.IsPasswordSettingMode)
                {
                    // A new password is rejected if it is empty, if IsValidMasterData returns true
                    // for it, or if it differs from the confirmation.
                    if (!_plogic.IsValidNewPassword(this.txtNewPassword.Text, this.txtConfirmPassword.Text))
                    {
                        msgBox.Show(MESSAGE_ID_W003, this.lblNewPassword.Text, "\n・必ず入力し、確認と同じ値にしてください。");
                        this.txtNewPassword.Focus();
                        return;
                    }
                    // This write uses its own AdvanceDataAcccessUtil without BeginTrans and
                    // schedules no job.
                    _plogic.SetAdminPassword(this.txtNewPassword.Text);
                    msgBox.Show(MESSAGE_ID_I001);
                }
                // Outside setting mode, a correct password closes the form with OK and shows no
                // I001 message.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }
    }

    /// <summary>
    /// P0703のロジック（DT_PASSWORD.ADMIN_PASSWORD）
    /// </summary>
    class P0703Logic
    {
        /// <summary>
        /// 入力されたパスワードが開いているサイトの管理者パスワードと一致するか
        /// </summary>
        public bool IsAdminPassword(string password)
        {
            // Compares with string ==, which is ordinal and case-sensitive, against the password
            // S0612Logic reads, with no trimming.
            return new S0612Logic().GetPasswordInfo().AdminPassword == password;
        }

        /// <summary>
        /// 新しいパスワードが使用できるか（必須、制御文字なし、確認入力と一致）
        /// </summary>
        public bool IsValidNewPassword(string newPassword, string confirmPassword)
        {
            // Nothing is trimmed, so a password made only of spaces passes the length test.
            return newPassword.Length > 0 && !AdvanceUtil.IsValidMasterData(newPassword, true) && newPassword == confirmPassword;
        }

        /// <summary>
        /// 管理者パスワードを更新する
        /// </summary>
        public void SetAdminPassword(string password)
        {
            // Parameters are added in marker order, password then site, because OLE DB binds by
            // position; the site ID is converted to an int.
            OleDbCommand cmd = new OleDbCommand("UPDATE DT_PASSWORD SET ADMIN_PASSWORD = ? WHERE SITE_ID = ?");
            cmd.Parameters.Add(S0612Password.COLUMN_ADMIN_PASSWORD, S0612Password.TYPE_ADMIN_PASSWORD).Value = password;
            cmd.Parameters.Add(S0612Password.COLUMN_SITE_ID, S0612Password.TYPE_SITE_ID).Value = AdvanceUtil.ConvInt(AdvanceProperties.SiteId);
            new AdvanceDataAcccessUtil().Update(cmd);
        }
    }
}
