namespace SHARP.Advance.Win.UserInterface
{
    partial class P0309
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("グループ");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("商品カテゴリ");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("関連商品グループ名");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("グループ");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("商品カテゴリ");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("関連商品グループ名");
            this.components = new System.ComponentModel.Container();
            this.vlCategory = new Infragistics.Win.ValueList();
            this.udsList = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.udsList)).BeginInit();
            this.ugdList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnSettingSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ugdList)).BeginInit();
            this.SuspendLayout();
            this.ugdList.Location = new System.Drawing.Point(15, 15);
            this.ugdList.Name = "ugdList";
            this.ugdList.Size = new System.Drawing.Size(490, 330);
            this.ugdList.TabIndex = 0;
            this.ugdList.DataSource = this.udsList;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 120;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.ValueList = this.vlCategory;
            ultraGridColumn3.Width = 140;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 200;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            this.ugdList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugdList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ultraDataColumn1.DataType = typeof(int);
            ultraDataColumn1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn2.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn3.DataType = typeof(int);
            this.udsList.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4});
            this.btnSettingSave.Location = new System.Drawing.Point(335, 357);
            this.btnSettingSave.Name = "btnSettingSave";
            this.btnSettingSave.Size = new System.Drawing.Size(80, 27);
            this.btnSettingSave.TabIndex = 1;
            this.btnSettingSave.Text = "設定保存";
            this.btnSettingSave.Click += new System.EventHandler(this.btnSettingSave_Click);
            this.btnSettingSave.UseVisualStyleBackColor = true;
            this.btnCancel.Location = new System.Drawing.Point(425, 357);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(520, 397);
            this.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.Name = "P0309";
            this.Text = "関連商品グループマスタ";
            this.Load += new System.EventHandler(this.P0309_Load);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSettingSave);
            this.Controls.Add(this.ugdList);
            ((System.ComponentModel.ISupportInitialize)(this.ugdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid ugdList;
        private System.Windows.Forms.Button btnSettingSave;
        private System.Windows.Forms.Button btnCancel;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsList;
        private Infragistics.Win.ValueList vlCategory;
    }
}
