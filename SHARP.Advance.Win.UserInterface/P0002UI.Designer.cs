namespace SHARP.Advance.Win.UserInterface
{
    partial class P0002
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkNextOpen;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grpModeSelect;
        private System.Windows.Forms.RadioButton rdbAdmin;
        private System.Windows.Forms.RadioButton rdbNomal;
        private SHARP.Advance.Win.UserControls.HelpIcon hpiAdmin;
        private SHARP.Advance.Win.UserControls.HelpIcon hpiNormal;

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

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkNextOpen = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpModeSelect = new System.Windows.Forms.GroupBox();
            this.hpiAdmin = new SHARP.Advance.Win.UserControls.HelpIcon();
            this.hpiNormal = new SHARP.Advance.Win.UserControls.HelpIcon();
            this.rdbAdmin = new System.Windows.Forms.RadioButton();
            this.rdbNomal = new System.Windows.Forms.RadioButton();
            this.grpModeSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(156, 109);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkNextOpen
            // 
            this.chkNextOpen.AutoSize = true;
            this.chkNextOpen.Location = new System.Drawing.Point(12, 147);
            this.chkNextOpen.Name = "chkNextOpen";
            this.chkNextOpen.Size = new System.Drawing.Size(282, 18);
            this.chkNextOpen.TabIndex = 3;
            this.chkNextOpen.Text = "次回から起動時にこのダイアログを表示しない。";
            this.chkNextOpen.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(70, 109);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 27);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpModeSelect
            // 
            this.grpModeSelect.Controls.Add(this.hpiAdmin);
            this.grpModeSelect.Controls.Add(this.hpiNormal);
            this.grpModeSelect.Controls.Add(this.rdbAdmin);
            this.grpModeSelect.Controls.Add(this.rdbNomal);
            this.grpModeSelect.Location = new System.Drawing.Point(12, 12);
            this.grpModeSelect.Name = "grpModeSelect";
            this.grpModeSelect.Size = new System.Drawing.Size(282, 86);
            this.grpModeSelect.TabIndex = 0;
            this.grpModeSelect.TabStop = false;
            // 
            // hpiAdmin
            // 
            this.hpiAdmin.BackColor = System.Drawing.Color.Transparent;
            this.hpiAdmin.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hpiAdmin.HelpFilePath = null;
            this.hpiAdmin.Location = new System.Drawing.Point(208, 49);
            this.hpiAdmin.Name = "hpiAdmin";
            this.hpiAdmin.Size = new System.Drawing.Size(29, 27);
            this.hpiAdmin.TabIndex = 3;
            // 
            // hpiNormal
            // 
            this.hpiNormal.BackColor = System.Drawing.Color.Transparent;
            this.hpiNormal.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hpiNormal.HelpFilePath = null;
            this.hpiNormal.Location = new System.Drawing.Point(208, 19);
            this.hpiNormal.Name = "hpiNormal";
            this.hpiNormal.Size = new System.Drawing.Size(29, 27);
            this.hpiNormal.TabIndex = 1;
            // 
            // rdbAdmin
            // 
            this.rdbAdmin.AutoSize = true;
            this.rdbAdmin.Location = new System.Drawing.Point(60, 50);
            this.rdbAdmin.Name = "rdbAdmin";
            this.rdbAdmin.Size = new System.Drawing.Size(131, 18);
            this.rdbAdmin.TabIndex = 2;
            this.rdbAdmin.Text = "管理者モードで開く";
            this.rdbAdmin.UseVisualStyleBackColor = true;
            // 
            // rdbNomal
            // 
            this.rdbNomal.AutoSize = true;
            this.rdbNomal.Checked = true;
            this.rdbNomal.Location = new System.Drawing.Point(60, 26);
            this.rdbNomal.Name = "rdbNomal";
            this.rdbNomal.Size = new System.Drawing.Size(117, 18);
            this.rdbNomal.TabIndex = 0;
            this.rdbNomal.TabStop = true;
            this.rdbNomal.Text = "標準モードで開く";
            this.rdbNomal.UseVisualStyleBackColor = true;
            // 
            // P0002
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(308, 174);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.chkNextOpen);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpModeSelect);
            this.Name = "P0002";
            this.Text = "モード選択";
            this.Load += new System.EventHandler(this.P0002_Load);
            this.grpModeSelect.ResumeLayout(false);
            this.grpModeSelect.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
