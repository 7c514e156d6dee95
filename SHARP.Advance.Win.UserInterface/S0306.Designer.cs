namespace SHARP.Advance.Win.UserInterface
{
    partial class S0306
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
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("削除");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("支払方法名");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("削除");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("支払方法名");
            this.components = new System.ComponentModel.Container();
            this.udsList = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.udsList)).BeginInit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ugdList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSettingSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ugdList)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 20);
            this.label1.Name = "label1";
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Text = "支払方法の種類";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 45);
            this.label2.Name = "label2";
            this.label2.Text = "カートで選べる支払方法です。削除する行にはチェックを付けて保存します。";
            this.ugdList.Location = new System.Drawing.Point(15, 75);
            this.ugdList.Name = "ugdList";
            this.ugdList.Size = new System.Drawing.Size(430, 290);
            this.ugdList.TabIndex = 0;
            this.ugdList.DataSource = this.udsList;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 50;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 60;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 300;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.ugdList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugdList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ultraDataColumn1.DataType = typeof(bool);
            ultraDataColumn2.DataType = typeof(int);
            ultraDataColumn2.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            this.udsList.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3});
            this.btnAdd.Location = new System.Drawing.Point(275, 377);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 27);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "追加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnSettingSave.Location = new System.Drawing.Point(365, 377);
            this.btnSettingSave.Name = "btnSettingSave";
            this.btnSettingSave.Size = new System.Drawing.Size(80, 27);
            this.btnSettingSave.TabIndex = 2;
            this.btnSettingSave.Text = "設定保存";
            this.btnSettingSave.Click += new System.EventHandler(this.btnSettingSave_Click);
            this.btnSettingSave.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(460, 417);
            this.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.Name = "S0306";
            this.Load += new System.EventHandler(this.S0306_Load);
            this.Controls.Add(this.btnSettingSave);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.ugdList);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            ((System.ComponentModel.ISupportInitialize)(this.ugdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugdList;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnSettingSave;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsList;
    }
}
