namespace SHARP.Advance.Win.UserInterface
{
    partial class P0307
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(P0307));
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSettingSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.simpleComment1 = new SHARP.Advance.Win.UserControls.SimpleComment();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(152, 19);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(178, 21);
            this.comboBox1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "関連商品グループ";
            // 
            // btnSettingSave
            // 
            this.btnSettingSave.Location = new System.Drawing.Point(164, 63);
            this.btnSettingSave.Name = "btnSettingSave";
            this.btnSettingSave.Size = new System.Drawing.Size(80, 27);
            this.btnSettingSave.TabIndex = 2;
            this.btnSettingSave.Text = "設定保存";
            this.btnSettingSave.UseVisualStyleBackColor = true;
            this.btnSettingSave.Click += new System.EventHandler(this.btnSettingSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(250, 63);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // simpleComment1
            // 
            this.simpleComment1.AutoSize = true;
            this.simpleComment1.BackColor = System.Drawing.Color.Transparent;
            this.simpleComment1.Comment = "関連商品グループを\r\n一括設定します。";
            this.simpleComment1.CommentFont = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simpleComment1.CommentForeColor = System.Drawing.SystemColors.ControlText;
            this.simpleComment1.IconAlign = SHARP.Advance.Win.UserControls.SimpleComment.IMAGE_ALIGN.NW;
            this.simpleComment1.IconImage = ((System.Drawing.Image)(resources.GetObject("simpleComment1.IconImage")));
            this.simpleComment1.Location = new System.Drawing.Point(10, 58);
            this.simpleComment1.Name = "simpleComment1";
            this.simpleComment1.Size = new System.Drawing.Size(149, 36);
            this.simpleComment1.TabIndex = 4;
            // 
            // P0307
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(342, 102);
            this.Controls.Add(this.simpleComment1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSettingSave);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.Name = "P0307";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "グループ一括設定";
            this.Load += new System.EventHandler(this.P0307_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSettingSave;
        private System.Windows.Forms.Button btnCancel;
        private SHARP.Advance.Win.UserControls.SimpleComment simpleComment1;
    }
}
