namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 進捗率表示フォーム
    /// </summary>
    partial class P0901
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblRate = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 81);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(370, 25);
            this.progressBar1.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(9, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(268, 14);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "アップロードするサイトのデータを生成しています。";
            // 
            // lblRate
            // 
            this.lblRate.AutoSize = true;
            this.lblRate.Location = new System.Drawing.Point(12, 51);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(56, 14);
            this.lblRate.TabIndex = 3;
            this.lblRate.Text = "生成率：";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(302, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // P0901
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(394, 148);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblRate);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.progressBar1);
            this.Name = "P0901";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データ生成中";
            this.Shown += new System.EventHandler(this.P0901_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.P0901_FormClosing);
            this.Load += new System.EventHandler(this.P0901_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// ProgressBar
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar1;

        /// <summary>
        /// タイトルラベル
        /// </summary>
        private System.Windows.Forms.Label lblTitle;

        /// <summary>
        /// 進捗率ラベル
        /// </summary>
        private System.Windows.Forms.Label lblRate;
        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
    }
}
