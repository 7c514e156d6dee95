namespace SHARP.Advance.Win.UserInterface
{
    partial class P0107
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(P0107));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cibBackColor = new SHARP.Advance.Win.UserControls.ColorImageBox();
            this.wdbMenu = new SHARP.Advance.Win.UserControls.WidthBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.uneModule = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.albDispAlign = new SHARP.Advance.Win.UserControls.AlignBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.as6FreeConfig = new AxTeldaDex.AxBrilevexWeCtl();
            this.utcConfig = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.simpleComment1 = new SHARP.Advance.Win.UserControls.SimpleComment();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneModule)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.as6FreeConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcConfig)).BeginInit();
            this.utcConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.cibBackColor);
            this.ultraTabPageControl3.Controls.Add(this.wdbMenu);
            this.ultraTabPageControl3.Controls.Add(this.label3);
            this.ultraTabPageControl3.Controls.Add(this.label1);
            this.ultraTabPageControl3.Controls.Add(this.uneModule);
            this.ultraTabPageControl3.Controls.Add(this.albDispAlign);
            this.ultraTabPageControl3.Controls.Add(this.label10);
            this.ultraTabPageControl3.Controls.Add(this.label9);
            this.ultraTabPageControl3.Controls.Add(this.label2);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(605, 406);
            // 
            // cibBackColor
            // 
            this.cibBackColor.BackColor = System.Drawing.Color.Transparent;
            this.cibBackColor.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cibBackColor.Location = new System.Drawing.Point(124, 111);
            this.cibBackColor.Name = "cibBackColor";
            this.cibBackColor.SelectedColor = "";
            this.cibBackColor.Size = new System.Drawing.Size(157, 25);
            this.cibBackColor.TabIndex = 8;
            // 
            // wdbMenu
            // 
            this.wdbMenu.BackColor = System.Drawing.Color.Transparent;
            this.wdbMenu.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.wdbMenu.Location = new System.Drawing.Point(124, 83);
            this.wdbMenu.Name = "wdbMenu";
            this.wdbMenu.Size = new System.Drawing.Size(124, 22);
            this.wdbMenu.TabIndex = 6;
            this.wdbMenu.WidthMaxValue = 9999;
            this.wdbMenu.WidthUnit = null;
            this.wdbMenu.WidthValue = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(12, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 14);
            this.label3.TabIndex = 5;
            this.label3.Text = "メニューの幅";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(12, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 7;
            this.label1.Text = "背景色";
            // 
            // uneModule
            // 
            this.uneModule.FormatProvider = new System.Globalization.CultureInfo("ja-JP");
            this.uneModule.FormatString = "";
            this.uneModule.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.uneModule.Location = new System.Drawing.Point(124, 50);
            this.uneModule.MaskInput = "nnn";
            this.uneModule.MaxValue = 999;
            this.uneModule.MinValue = 0;
            this.uneModule.Name = "uneModule";
            this.uneModule.Nullable = true;
            this.uneModule.PromptChar = ' ';
            this.uneModule.Size = new System.Drawing.Size(64, 22);
            this.uneModule.TabIndex = 3;
            // 
            // albDispAlign
            // 
            this.albDispAlign.AlignValue = "";
            this.albDispAlign.BackColor = System.Drawing.Color.Transparent;
            this.albDispAlign.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.albDispAlign.Location = new System.Drawing.Point(124, 22);
            this.albDispAlign.Name = "albDispAlign";
            this.albDispAlign.Size = new System.Drawing.Size(77, 21);
            this.albDispAlign.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(194, 52);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 14);
            this.label10.TabIndex = 4;
            this.label10.Text = "ピクセル";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(12, 53);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 14);
            this.label9.TabIndex = 2;
            this.label9.Text = "モジュールの間隔";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(12, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "表示位置";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.as6FreeConfig);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(605, 406);
            // 
            // as6FreeConfig
            // 
            this.as6FreeConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.as6FreeConfig.Enabled = true;
            this.as6FreeConfig.Location = new System.Drawing.Point(0, 0);
            this.as6FreeConfig.Name = "as6FreeConfig";
            this.as6FreeConfig.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("as6FreeConfig.OcxState")));
            this.as6FreeConfig.Size = new System.Drawing.Size(605, 406);
            this.as6FreeConfig.TabIndex = 0;
            // 
            // utcConfig
            // 
            this.utcConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.utcConfig.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcConfig.Controls.Add(this.ultraTabPageControl3);
            this.utcConfig.Controls.Add(this.ultraTabPageControl4);
            this.utcConfig.Location = new System.Drawing.Point(12, 12);
            this.utcConfig.Name = "utcConfig";
            this.utcConfig.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcConfig.Size = new System.Drawing.Size(609, 432);
            this.utcConfig.Style = (Infragistics.Win.UltraWinTabControl.UltraTabControlStyle)1;
            this.utcConfig.TabIndex = 0;
            this.utcConfig.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.TopLeft;
            ultraTab1.Key = "0";
            ultraTab1.TabPage = this.ultraTabPageControl3;
            ultraTab1.Text = "設定";
            ultraTab2.Key = "1";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "フリー設定";
            this.utcConfig.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.utcConfig.UseHotTracking = Infragistics.Win.DefaultableBoolean.False;
            this.utcConfig.SelectedTabChanging += new Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventHandler(this.utcConfig_SelectedTabChanging);
            this.utcConfig.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.utcConfig_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(605, 406);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(535, 460);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(449, 460);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 27);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // simpleComment1
            // 
            this.simpleComment1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleComment1.AutoSize = true;
            this.simpleComment1.BackColor = System.Drawing.Color.Transparent;
            this.simpleComment1.Comment = "縦メニュー２情報を設定します。";
            this.simpleComment1.CommentFont = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simpleComment1.CommentForeColor = System.Drawing.SystemColors.ControlText;
            this.simpleComment1.IconAlign = SHARP.Advance.Win.UserControls.SimpleComment.IMAGE_ALIGN.LEFT;
            this.simpleComment1.IconImage = ((System.Drawing.Image)(resources.GetObject("simpleComment1.IconImage")));
            this.simpleComment1.Location = new System.Drawing.Point(10, 462);
            this.simpleComment1.Name = "simpleComment1";
            this.simpleComment1.Size = new System.Drawing.Size(211, 22);
            this.simpleComment1.TabIndex = 3;
            // 
            // P0107
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(627, 501);
            this.Controls.Add(this.simpleComment1);
            this.Controls.Add(this.utcConfig);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(635, 535);
            this.Name = "P0107";
            this.ShowIcon = false;
            this.Text = "縦メニュー2編集";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.P0107_FormClosed);
            this.Load += new System.EventHandler(this.P0107_Load);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneModule)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.as6FreeConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcConfig)).EndInit();
            this.utcConfig.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcConfig;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private SHARP.Advance.Win.UserControls.ColorImageBox cibBackColor;
        private SHARP.Advance.Win.UserControls.WidthBox wdbMenu;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneModule;
        private SHARP.Advance.Win.UserControls.AlignBox albDispAlign;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private AxTeldaDex.AxBrilevexWeCtl as6FreeConfig;
        private SHARP.Advance.Win.UserControls.SimpleComment simpleComment1;
    }
}
