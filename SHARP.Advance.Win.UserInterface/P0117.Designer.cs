namespace SHARP.Advance.Win.UserInterface
{
    partial class P0117
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(P0117));
            this.fpbImage = new SHARP.Advance.Win.UserControls.FilePathButton();
            this.cibBackColor = new SHARP.Advance.Win.UserControls.ColorImageBox();
            this.cibForeColor = new SHARP.Advance.Win.UserControls.ColorImageBox();
            this.fsbSize = new SHARP.Advance.Win.UserControls.FontSizeBox();
            this.ftbType = new SHARP.Advance.Win.UserControls.FontBox();
            this.pcbPreview = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCompanyPage = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.simpleComment1 = new SHARP.Advance.Win.UserControls.SimpleComment();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // fpbImage
            // 
            this.fpbImage.BackColor = System.Drawing.Color.Transparent;
            this.fpbImage.FilePath = "";
            this.fpbImage.FileTypeText = "画像パス";
            this.fpbImage.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.fpbImage.Location = new System.Drawing.Point(115, 123);
            this.fpbImage.Name = "fpbImage";
            this.fpbImage.PreviewControl = null;
            this.fpbImage.ShowClearButton = true;
            this.fpbImage.ShowPathText = true;
            this.fpbImage.Size = new System.Drawing.Size(157, 23);
            this.fpbImage.TabIndex = 9;
            // 
            // cibBackColor
            // 
            this.cibBackColor.BackColor = System.Drawing.Color.Transparent;
            this.cibBackColor.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cibBackColor.Location = new System.Drawing.Point(115, 92);
            this.cibBackColor.Name = "cibBackColor";
            this.cibBackColor.SelectedColor = "";
            this.cibBackColor.Size = new System.Drawing.Size(157, 25);
            this.cibBackColor.TabIndex = 7;
            // 
            // cibForeColor
            // 
            this.cibForeColor.BackColor = System.Drawing.Color.Transparent;
            this.cibForeColor.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cibForeColor.Location = new System.Drawing.Point(115, 64);
            this.cibForeColor.Name = "cibForeColor";
            this.cibForeColor.SelectedColor = "";
            this.cibForeColor.Size = new System.Drawing.Size(157, 25);
            this.cibForeColor.TabIndex = 5;
            // 
            // fsbSize
            // 
            this.fsbSize.BackColor = System.Drawing.Color.Transparent;
            this.fsbSize.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.fsbSize.FontSizeValue = "";
            this.fsbSize.Location = new System.Drawing.Point(115, 39);
            this.fsbSize.Name = "fsbSize";
            this.fsbSize.Size = new System.Drawing.Size(85, 21);
            this.fsbSize.TabIndex = 3;
            // 
            // ftbType
            // 
            this.ftbType.BackColor = System.Drawing.Color.Transparent;
            this.ftbType.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.ftbType.FontValue = "";
            this.ftbType.Location = new System.Drawing.Point(115, 12);
            this.ftbType.Name = "ftbType";
            this.ftbType.Size = new System.Drawing.Size(130, 21);
            this.ftbType.TabIndex = 1;
            // 
            // pcbPreview
            // 
            this.pcbPreview.Location = new System.Drawing.Point(115, 153);
            this.pcbPreview.Name = "pcbPreview";
            this.pcbPreview.Size = new System.Drawing.Size(345, 70);
            this.pcbPreview.TabIndex = 56;
            this.pcbPreview.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 154);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 14);
            this.label8.TabIndex = 10;
            this.label8.Text = "プレビュー";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 127);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 14);
            this.label9.TabIndex = 8;
            this.label9.Text = "画像設定";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "テキスト色";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "フォント 種類：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "サイズ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "背景色";
            // 
            // cmbCompanyPage
            // 
            this.cmbCompanyPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompanyPage.FormattingEnabled = true;
            this.cmbCompanyPage.Items.AddRange(new object[] {
            "設定しない"});
            this.cmbCompanyPage.Location = new System.Drawing.Point(115, 229);
            this.cmbCompanyPage.Name = "cmbCompanyPage";
            this.cmbCompanyPage.Size = new System.Drawing.Size(141, 21);
            this.cmbCompanyPage.TabIndex = 12;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 232);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(97, 14);
            this.label10.TabIndex = 11;
            this.label10.Text = "会社概要ページ";
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(115, 260);
            this.txtComment.MaxLength = 512;
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComment.Size = new System.Drawing.Size(345, 95);
            this.txtComment.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 263);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 14);
            this.label5.TabIndex = 13;
            this.label5.Text = "表示コメント";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(294, 369);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 27);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(380, 369);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // simpleComment1
            // 
            this.simpleComment1.AutoSize = true;
            this.simpleComment1.BackColor = System.Drawing.Color.Transparent;
            this.simpleComment1.Comment = "プロフィールモジュールを設定します。";
            this.simpleComment1.CommentFont = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simpleComment1.CommentForeColor = System.Drawing.SystemColors.ControlText;
            this.simpleComment1.IconAlign = SHARP.Advance.Win.UserControls.SimpleComment.IMAGE_ALIGN.LEFT;
            this.simpleComment1.IconImage = ((System.Drawing.Image)(resources.GetObject("simpleComment1.IconImage")));
            this.simpleComment1.Location = new System.Drawing.Point(10, 371);
            this.simpleComment1.Name = "simpleComment1";
            this.simpleComment1.Size = new System.Drawing.Size(231, 22);
            this.simpleComment1.TabIndex = 57;
            // 
            // P0117
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScroll = false;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(472, 408);
            this.Controls.Add(this.simpleComment1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cmbCompanyPage);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.fpbImage);
            this.Controls.Add(this.cibBackColor);
            this.Controls.Add(this.cibForeColor);
            this.Controls.Add(this.fsbSize);
            this.Controls.Add(this.ftbType);
            this.Controls.Add(this.pcbPreview);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "P0117";
            this.Text = "プロフィールモジュール設定";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.P0117_FormClosed);
            this.Load += new System.EventHandler(this.P0117_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pcbPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SHARP.Advance.Win.UserControls.FilePathButton fpbImage;
        private SHARP.Advance.Win.UserControls.ColorImageBox cibBackColor;
        private SHARP.Advance.Win.UserControls.ColorImageBox cibForeColor;
        private SHARP.Advance.Win.UserControls.FontSizeBox fsbSize;
        private SHARP.Advance.Win.UserControls.FontBox ftbType;
        private System.Windows.Forms.PictureBox pcbPreview;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbCompanyPage;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private SHARP.Advance.Win.UserControls.SimpleComment simpleComment1;
    }
}
