namespace SHARP.Advance.Win.UserInterface
{
    partial class P0114
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(P0114));
            this.fpbIcon = new SHARP.Advance.Win.UserControls.FilePathButton();
            this.cibBackColor = new SHARP.Advance.Win.UserControls.ColorImageBox();
            this.cibForeColor = new SHARP.Advance.Win.UserControls.ColorImageBox();
            this.ftbType = new SHARP.Advance.Win.UserControls.FontBox();
            this.pcbPreview = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.fpbFirstIcon = new SHARP.Advance.Win.UserControls.FilePathButton();
            this.pcbFirstPreview = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ckbDispSecond = new System.Windows.Forms.CheckBox();
            this.gpbSecond = new System.Windows.Forms.GroupBox();
            this.fpbSecondIcon = new SHARP.Advance.Win.UserControls.FilePathButton();
            this.pcbSecondPreview = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.fsbSize = new SHARP.Advance.Win.UserControls.FontSizeBox();
            this.simpleComment1 = new SHARP.Advance.Win.UserControls.SimpleComment();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbFirstPreview)).BeginInit();
            this.gpbSecond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSecondPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // fpbIcon
            // 
            this.fpbIcon.BackColor = System.Drawing.Color.Transparent;
            this.fpbIcon.FilePath = "";
            this.fpbIcon.FileTypeText = "画像パス";
            this.fpbIcon.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.fpbIcon.Location = new System.Drawing.Point(143, 120);
            this.fpbIcon.Name = "fpbIcon";
            this.fpbIcon.PreviewControl = null;
            this.fpbIcon.ShowClearButton = false;
            this.fpbIcon.ShowPathText = true;
            this.fpbIcon.Size = new System.Drawing.Size(109, 23);
            this.fpbIcon.TabIndex = 63;
            // 
            // cibBackColor
            // 
            this.cibBackColor.BackColor = System.Drawing.Color.Transparent;
            this.cibBackColor.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cibBackColor.Location = new System.Drawing.Point(143, 89);
            this.cibBackColor.Name = "cibBackColor";
            this.cibBackColor.SelectedColor = "";
            this.cibBackColor.Size = new System.Drawing.Size(157, 25);
            this.cibBackColor.TabIndex = 62;
            // 
            // cibForeColor
            // 
            this.cibForeColor.BackColor = System.Drawing.Color.Transparent;
            this.cibForeColor.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cibForeColor.Location = new System.Drawing.Point(143, 61);
            this.cibForeColor.Name = "cibForeColor";
            this.cibForeColor.SelectedColor = "";
            this.cibForeColor.Size = new System.Drawing.Size(157, 25);
            this.cibForeColor.TabIndex = 61;
            // 
            // ftbType
            // 
            this.ftbType.BackColor = System.Drawing.Color.Transparent;
            this.ftbType.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.ftbType.FontValue = "";
            this.ftbType.Location = new System.Drawing.Point(143, 9);
            this.ftbType.Name = "ftbType";
            this.ftbType.Size = new System.Drawing.Size(130, 21);
            this.ftbType.TabIndex = 59;
            // 
            // pcbPreview
            // 
            this.pcbPreview.Location = new System.Drawing.Point(143, 148);
            this.pcbPreview.Name = "pcbPreview";
            this.pcbPreview.Size = new System.Drawing.Size(248, 21);
            this.pcbPreview.TabIndex = 58;
            this.pcbPreview.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 151);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 14);
            this.label8.TabIndex = 57;
            this.label8.Text = "プレビュー";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 124);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(116, 14);
            this.label9.TabIndex = 56;
            this.label9.Text = "カテゴリアイコン設定";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(295, 359);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 27);
            this.btnSave.TabIndex = 54;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(381, 359);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 55;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 14);
            this.label3.TabIndex = 52;
            this.label3.Text = "テキスト色";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 14);
            this.label4.TabIndex = 51;
            this.label4.Text = "フォント 種類：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 14);
            this.label2.TabIndex = 53;
            this.label2.Text = "サイズ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 50;
            this.label1.Text = "背景色";
            // 
            // fpbFirstIcon
            // 
            this.fpbFirstIcon.BackColor = System.Drawing.Color.Transparent;
            this.fpbFirstIcon.FilePath = "";
            this.fpbFirstIcon.FileTypeText = "画像パス";
            this.fpbFirstIcon.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.fpbFirstIcon.Location = new System.Drawing.Point(143, 183);
            this.fpbFirstIcon.Name = "fpbFirstIcon";
            this.fpbFirstIcon.PreviewControl = null;
            this.fpbFirstIcon.ShowClearButton = false;
            this.fpbFirstIcon.ShowPathText = true;
            this.fpbFirstIcon.Size = new System.Drawing.Size(109, 23);
            this.fpbFirstIcon.TabIndex = 67;
            // 
            // pcbFirstPreview
            // 
            this.pcbFirstPreview.Location = new System.Drawing.Point(143, 211);
            this.pcbFirstPreview.Name = "pcbFirstPreview";
            this.pcbFirstPreview.Size = new System.Drawing.Size(248, 21);
            this.pcbFirstPreview.TabIndex = 66;
            this.pcbFirstPreview.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 214);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 14);
            this.label5.TabIndex = 65;
            this.label5.Text = "プレビュー";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 187);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(125, 14);
            this.label6.TabIndex = 64;
            this.label6.Text = "第1階層アイコン設定";
            // 
            // ckbDispSecond
            // 
            this.ckbDispSecond.AutoSize = true;
            this.ckbDispSecond.Location = new System.Drawing.Point(323, 8);
            this.ckbDispSecond.Name = "ckbDispSecond";
            this.ckbDispSecond.Size = new System.Drawing.Size(137, 18);
            this.ckbDispSecond.TabIndex = 87;
            this.ckbDispSecond.Text = "2階層目も表示する";
            this.ckbDispSecond.UseVisualStyleBackColor = true;
            this.ckbDispSecond.CheckedChanged += new System.EventHandler(this.ckbDispSecond_CheckedChanged);
            // 
            // gpbSecond
            // 
            this.gpbSecond.Controls.Add(this.fpbSecondIcon);
            this.gpbSecond.Controls.Add(this.pcbSecondPreview);
            this.gpbSecond.Controls.Add(this.label10);
            this.gpbSecond.Controls.Add(this.label7);
            this.gpbSecond.Location = new System.Drawing.Point(4, 238);
            this.gpbSecond.Name = "gpbSecond";
            this.gpbSecond.Size = new System.Drawing.Size(456, 110);
            this.gpbSecond.TabIndex = 88;
            this.gpbSecond.TabStop = false;
            // 
            // fpbSecondIcon
            // 
            this.fpbSecondIcon.BackColor = System.Drawing.Color.Transparent;
            this.fpbSecondIcon.FilePath = "";
            this.fpbSecondIcon.FileTypeText = "画像パス";
            this.fpbSecondIcon.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.fpbSecondIcon.Location = new System.Drawing.Point(139, 40);
            this.fpbSecondIcon.Name = "fpbSecondIcon";
            this.fpbSecondIcon.PreviewControl = null;
            this.fpbSecondIcon.ShowClearButton = false;
            this.fpbSecondIcon.ShowPathText = true;
            this.fpbSecondIcon.Size = new System.Drawing.Size(109, 23);
            this.fpbSecondIcon.TabIndex = 92;
            // 
            // pcbSecondPreview
            // 
            this.pcbSecondPreview.Location = new System.Drawing.Point(139, 74);
            this.pcbSecondPreview.Name = "pcbSecondPreview";
            this.pcbSecondPreview.Size = new System.Drawing.Size(248, 21);
            this.pcbSecondPreview.TabIndex = 91;
            this.pcbSecondPreview.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 45);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(125, 14);
            this.label10.TabIndex = 89;
            this.label10.Text = "第2階層アイコン設定";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 14);
            this.label7.TabIndex = 90;
            this.label7.Text = "プレビュー";
            // 
            // fsbSize
            // 
            this.fsbSize.BackColor = System.Drawing.Color.Transparent;
            this.fsbSize.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.fsbSize.FontSizeValue = "";
            this.fsbSize.Location = new System.Drawing.Point(143, 36);
            this.fsbSize.Name = "fsbSize";
            this.fsbSize.Size = new System.Drawing.Size(85, 21);
            this.fsbSize.TabIndex = 60;
            // 
            // simpleComment1
            // 
            this.simpleComment1.AutoSize = true;
            this.simpleComment1.BackColor = System.Drawing.Color.Transparent;
            this.simpleComment1.Comment = "ページリンクモジュールを設定します。";
            this.simpleComment1.CommentFont = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simpleComment1.CommentForeColor = System.Drawing.SystemColors.ControlText;
            this.simpleComment1.IconAlign = SHARP.Advance.Win.UserControls.SimpleComment.IMAGE_ALIGN.TOP;
            this.simpleComment1.IconImage = ((System.Drawing.Image)(resources.GetObject("simpleComment1.IconImage")));
            this.simpleComment1.Location = new System.Drawing.Point(10, 361);
            this.simpleComment1.Name = "simpleComment1";
            this.simpleComment1.Size = new System.Drawing.Size(233, 22);
            this.simpleComment1.TabIndex = 89;
            // 
            // P0114
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScroll = false;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(473, 398);
            this.Controls.Add(this.simpleComment1);
            this.Controls.Add(this.ckbDispSecond);
            this.Controls.Add(this.fpbFirstIcon);
            this.Controls.Add(this.pcbFirstPreview);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.fpbIcon);
            this.Controls.Add(this.cibBackColor);
            this.Controls.Add(this.cibForeColor);
            this.Controls.Add(this.fsbSize);
            this.Controls.Add(this.ftbType);
            this.Controls.Add(this.pcbPreview);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gpbSecond);
            this.Name = "P0114";
            this.Text = "ページリンクモジュール設定";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.P0114_FormClosed);
            this.Load += new System.EventHandler(this.P0114_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pcbPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbFirstPreview)).EndInit();
            this.gpbSecond.ResumeLayout(false);
            this.gpbSecond.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSecondPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SHARP.Advance.Win.UserControls.FilePathButton fpbIcon;
        private SHARP.Advance.Win.UserControls.ColorImageBox cibBackColor;
        private SHARP.Advance.Win.UserControls.ColorImageBox cibForeColor;
        private SHARP.Advance.Win.UserControls.FontSizeBox fsbSize;
        private SHARP.Advance.Win.UserControls.FontBox ftbType;
        private System.Windows.Forms.PictureBox pcbPreview;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private SHARP.Advance.Win.UserControls.FilePathButton fpbFirstIcon;
        private System.Windows.Forms.PictureBox pcbFirstPreview;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox ckbDispSecond;
        private System.Windows.Forms.GroupBox gpbSecond;
        private SHARP.Advance.Win.UserControls.FilePathButton fpbSecondIcon;
        private System.Windows.Forms.PictureBox pcbSecondPreview;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private SHARP.Advance.Win.UserControls.SimpleComment simpleComment1;
    }
}
