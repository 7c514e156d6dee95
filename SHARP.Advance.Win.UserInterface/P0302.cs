/*
 * Modal information box that shows the text of message MsgId with ProcNumber filled in, plus the
 * system information icon and an OK button. P0302_Load reads both public fields, so the caller
 * must set them before showing the form.
 */
namespace SHARP.Advance.Win.UserInterface
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using SHARP.Advance.Win.Common;

    /// <summary>
    /// 処理件数を示す情報メッセージ（MsgId のメッセージの #1# に ProcNumber を入れて表示する）
    /// </summary>
    public class P0302 : BasePopUpForm
    {
        private PictureBox picIcon;
        private Label lblMessage;
        private Button btnOk;

        /// <summary>
        /// 処理件数
        /// </summary>
        public int ProcNumber;

        /// <summary>
        /// メッセージID
        /// </summary>
        public string MsgId;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0302()
        {
            InitializeComponent();
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.picIcon.Location = new System.Drawing.Point(20, 20);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(32, 32);
            this.lblMessage.Location = new System.Drawing.Point(65, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(330, 50);
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(160, 80);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 27);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 120);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.picIcon);
            this.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.Name = "P0302";
            this.Text = "アイスワン";
            this.Load += new System.EventHandler(this.P0302_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// メッセージを表示する
        /// </summary>
        private void P0302_Load(object sender, EventArgs e)
        {
            // ProcNumber goes in as the only replacement string; for example, 25 becomes "25".
            AdvanceMessageInfo info = new AdvanceMessageFactory().GetMessage(this.MsgId, new string[] { this.ProcNumber.ToString() });
            this.lblMessage.Text = info.Message;
            // The icon is converted to a bitmap so the PictureBox can display it.
            this.picIcon.Image = SystemIcons.Information.ToBitmap();
        }
    }
}
