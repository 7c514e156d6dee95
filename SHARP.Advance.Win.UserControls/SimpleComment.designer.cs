namespace SHARP.Advance.Win.UserControls
{
    partial class SimpleComment
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定してください。false の場合は、アンマネージ リソースのみを破棄します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSimpleComment = new System.Windows.Forms.Label();
            this.picSimpleCommentIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picSimpleCommentIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSimpleComment
            // 
            this.lblSimpleComment.AutoSize = true;
            this.lblSimpleComment.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSimpleComment.Location = new System.Drawing.Point(24, 5);
            this.lblSimpleComment.Margin = new System.Windows.Forms.Padding(3);
            this.lblSimpleComment.Name = "lblSimpleComment";
            this.lblSimpleComment.Size = new System.Drawing.Size(247, 14);
            this.lblSimpleComment.TabIndex = 1;
            this.lblSimpleComment.Text = "ここに簡単なコメント(説明)を表示できます。";
            // 
            // picSimpleCommentIcon
            // 
            this.picSimpleCommentIcon.Image = global::SHARP.Advance.Win.UserControls.Properties.Resources.excla;
            this.picSimpleCommentIcon.Location = new System.Drawing.Point(3, 3);
            this.picSimpleCommentIcon.Name = "picSimpleCommentIcon";
            this.picSimpleCommentIcon.Size = new System.Drawing.Size(15, 16);
            this.picSimpleCommentIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSimpleCommentIcon.TabIndex = 0;
            this.picSimpleCommentIcon.TabStop = false;
            // 
            // SimpleComment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblSimpleComment);
            this.Controls.Add(this.picSimpleCommentIcon);
            this.Name = "SimpleComment";
            this.Size = new System.Drawing.Size(274, 22);
            ((System.ComponentModel.ISupportInitialize)(this.picSimpleCommentIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picSimpleCommentIcon;
        private System.Windows.Forms.Label lblSimpleComment;
    }
}
