namespace SHARP.Advance.Win.UserInterface
{
    partial class S0304
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblRecieveMail = new System.Windows.Forms.Label();
            this.txbRecieveMail = new System.Windows.Forms.TextBox();
            this.lblMailSubject = new System.Windows.Forms.Label();
            this.txbMailSubject = new System.Windows.Forms.TextBox();
            this.lblMailHeader = new System.Windows.Forms.Label();
            this.txbMailHeader = new System.Windows.Forms.TextBox();
            this.lblMailFooter = new System.Windows.Forms.Label();
            this.txbMailFooter = new System.Windows.Forms.TextBox();
            this.btnSettingSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 20);
            this.label1.Name = "label1";
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Text = "注文メール";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 45);
            this.label2.Name = "label2";
            this.label2.Text = "カートで注文を受けたときに送るメールの設定です。";
            this.lblRecieveMail.AutoSize = true;
            this.lblRecieveMail.Location = new System.Drawing.Point(30, 84);
            this.lblRecieveMail.Name = "lblRecieveMail";
            this.lblRecieveMail.Text = "注文メールの送信先";
            this.txbRecieveMail.Location = new System.Drawing.Point(170, 80);
            this.txbRecieveMail.Name = "txbRecieveMail";
            this.txbRecieveMail.Size = new System.Drawing.Size(360, 21);
            this.txbRecieveMail.TabIndex = 0;
            this.txbRecieveMail.MaxLength = 128;
            this.txbRecieveMail.TextChanged += new System.EventHandler(this.SettingValueChanged);
            this.lblMailSubject.AutoSize = true;
            this.lblMailSubject.Location = new System.Drawing.Point(30, 117);
            this.lblMailSubject.Name = "lblMailSubject";
            this.lblMailSubject.Text = "注文メールの件名";
            this.txbMailSubject.Location = new System.Drawing.Point(170, 113);
            this.txbMailSubject.Name = "txbMailSubject";
            this.txbMailSubject.Size = new System.Drawing.Size(360, 21);
            this.txbMailSubject.TabIndex = 1;
            this.txbMailSubject.MaxLength = 128;
            this.txbMailSubject.TextChanged += new System.EventHandler(this.SettingValueChanged);
            this.lblMailHeader.AutoSize = true;
            this.lblMailHeader.Location = new System.Drawing.Point(30, 150);
            this.lblMailHeader.Name = "lblMailHeader";
            this.lblMailHeader.Text = "注文メールのヘッダ";
            this.txbMailHeader.Location = new System.Drawing.Point(170, 146);
            this.txbMailHeader.Name = "txbMailHeader";
            this.txbMailHeader.Size = new System.Drawing.Size(360, 70);
            this.txbMailHeader.TabIndex = 2;
            this.txbMailHeader.MaxLength = 1024;
            this.txbMailHeader.TextChanged += new System.EventHandler(this.SettingValueChanged);
            this.txbMailHeader.Multiline = true;
            this.txbMailHeader.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lblMailFooter.AutoSize = true;
            this.lblMailFooter.Location = new System.Drawing.Point(30, 232);
            this.lblMailFooter.Name = "lblMailFooter";
            this.lblMailFooter.Text = "注文メールのフッタ";
            this.txbMailFooter.Location = new System.Drawing.Point(170, 228);
            this.txbMailFooter.Name = "txbMailFooter";
            this.txbMailFooter.Size = new System.Drawing.Size(360, 70);
            this.txbMailFooter.TabIndex = 3;
            this.txbMailFooter.MaxLength = 1024;
            this.txbMailFooter.TextChanged += new System.EventHandler(this.SettingValueChanged);
            this.txbMailFooter.Multiline = true;
            this.txbMailFooter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.btnSettingSave.Location = new System.Drawing.Point(250, 320);
            this.btnSettingSave.Name = "btnSettingSave";
            this.btnSettingSave.Size = new System.Drawing.Size(80, 27);
            this.btnSettingSave.TabIndex = 4;
            this.btnSettingSave.Text = "設定保存";
            this.btnSettingSave.Click += new System.EventHandler(this.btnSettingSave_Click);
            this.btnSettingSave.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(560, 370);
            this.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.Name = "S0304";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S0304_FormClosing);
            this.Load += new System.EventHandler(this.S0304_Load);
            this.Controls.Add(this.btnSettingSave);
            this.Controls.Add(this.txbMailFooter);
            this.Controls.Add(this.lblMailFooter);
            this.Controls.Add(this.txbMailHeader);
            this.Controls.Add(this.lblMailHeader);
            this.Controls.Add(this.txbMailSubject);
            this.Controls.Add(this.lblMailSubject);
            this.Controls.Add(this.txbRecieveMail);
            this.Controls.Add(this.lblRecieveMail);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblRecieveMail;
        private System.Windows.Forms.TextBox txbRecieveMail;
        private System.Windows.Forms.Label lblMailSubject;
        private System.Windows.Forms.TextBox txbMailSubject;
        private System.Windows.Forms.Label lblMailHeader;
        private System.Windows.Forms.TextBox txbMailHeader;
        private System.Windows.Forms.Label lblMailFooter;
        private System.Windows.Forms.TextBox txbMailFooter;
        private System.Windows.Forms.Button btnSettingSave;
    }
}
