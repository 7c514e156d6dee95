namespace SHARP.Advance.Win.UserInterface {
    partial class S0301 {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("No.");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(" ");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("商品ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("商品名");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("カテゴリ");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("グループ");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("登録日");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("No.");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(" ");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("商品ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("商品名");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("カテゴリ");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("グループ");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("登録日");
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.txbSearchString = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnMasterRegistrationEditPopup = new System.Windows.Forms.Button();
            this.btnCommodityRegistrationEdit = new System.Windows.Forms.Button();
            this.btnCSVSave = new System.Windows.Forms.Button();
            this.btnSetGroup = new System.Windows.Forms.Button();
            this.llbSearchOption = new System.Windows.Forms.LinkLabel();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnUnselectAll = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblNumberDisplay = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ugdCommoList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.lblNumberDisplayUnit = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugdCommoList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbSearch
            // 
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Items.AddRange(new object[] {
            "すべて",
            "商品ID",
            "商品名",
            "カテゴリ名",
            "グループ名",
            "登録日"});
            this.cmbSearch.Location = new System.Drawing.Point(71, 12);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(121, 21);
            this.cmbSearch.TabIndex = 1;
            this.cmbSearch.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_SelectedIndexChanged);
            // 
            // txbSearchString
            // 
            this.txbSearchString.Enabled = false;
            this.txbSearchString.Location = new System.Drawing.Point(198, 12);
            this.txbSearchString.MaxLength = 100;
            this.txbSearchString.Name = "txbSearchString";
            this.txbSearchString.Size = new System.Drawing.Size(283, 21);
            this.txbSearchString.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "検索　：";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(487, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(113, 27);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "検索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnMasterRegistrationEditPopup
            // 
            this.btnMasterRegistrationEditPopup.Location = new System.Drawing.Point(17, 76);
            this.btnMasterRegistrationEditPopup.Name = "btnMasterRegistrationEditPopup";
            this.btnMasterRegistrationEditPopup.Size = new System.Drawing.Size(175, 27);
            this.btnMasterRegistrationEditPopup.TabIndex = 5;
            this.btnMasterRegistrationEditPopup.Text = "マスタ登録・編集";
            this.btnMasterRegistrationEditPopup.UseVisualStyleBackColor = true;
            this.btnMasterRegistrationEditPopup.Click += new System.EventHandler(this.btnMasterRegistrationEditPopup_Click);
            // 
            // btnCommodityRegistrationEdit
            // 
            this.btnCommodityRegistrationEdit.Location = new System.Drawing.Point(198, 76);
            this.btnCommodityRegistrationEdit.Name = "btnCommodityRegistrationEdit";
            this.btnCommodityRegistrationEdit.Size = new System.Drawing.Size(175, 27);
            this.btnCommodityRegistrationEdit.TabIndex = 6;
            this.btnCommodityRegistrationEdit.Text = "商品登録・編集";
            this.btnCommodityRegistrationEdit.UseVisualStyleBackColor = true;
            this.btnCommodityRegistrationEdit.Click += new System.EventHandler(this.btnCommodityRegistrationEdit_Click);
            // 
            // btnCSVSave
            // 
            this.btnCSVSave.Location = new System.Drawing.Point(198, 526);
            this.btnCSVSave.Name = "btnCSVSave";
            this.btnCSVSave.Size = new System.Drawing.Size(225, 27);
            this.btnCSVSave.TabIndex = 8;
            this.btnCSVSave.Text = "抽出したデータをCSV形式で保存";
            this.btnCSVSave.UseVisualStyleBackColor = true;
            this.btnCSVSave.Click += new System.EventHandler(this.btnCSVSave_Click);
            // 
            // btnSetGroup
            // 
            this.btnSetGroup.Location = new System.Drawing.Point(198, 555);
            this.btnSetGroup.Name = "btnSetGroup";
            this.btnSetGroup.Size = new System.Drawing.Size(225, 27);
            this.btnSetGroup.TabIndex = 9;
            this.btnSetGroup.Text = "抽出した商品にグループを設定する";
            this.btnSetGroup.UseVisualStyleBackColor = true;
            this.btnSetGroup.Click += new System.EventHandler(this.btnSetGroup_Click);
            // 
            // llbSearchOption
            // 
            this.llbSearchOption.AutoSize = true;
            this.llbSearchOption.Location = new System.Drawing.Point(515, 44);
            this.llbSearchOption.Name = "llbSearchOption";
            this.llbSearchOption.Size = new System.Drawing.Size(85, 14);
            this.llbSearchOption.TabIndex = 4;
            this.llbSearchOption.TabStop = true;
            this.llbSearchOption.Text = "検索オプション";
            this.llbSearchOption.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbSearchOption_LinkClicked);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(15, 7);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(80, 27);
            this.btnSelectAll.TabIndex = 0;
            this.btnSelectAll.Text = "すべて選択";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnUnselectAll
            // 
            this.btnUnselectAll.Location = new System.Drawing.Point(101, 7);
            this.btnUnselectAll.Name = "btnUnselectAll";
            this.btnUnselectAll.Size = new System.Drawing.Size(80, 27);
            this.btnUnselectAll.TabIndex = 1;
            this.btnUnselectAll.Text = "すべて解除";
            this.btnUnselectAll.UseVisualStyleBackColor = true;
            this.btnUnselectAll.Click += new System.EventHandler(this.btnUnselectAll_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(187, 7);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 27);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblNumberDisplay
            // 
            this.lblNumberDisplay.Location = new System.Drawing.Point(352, 18);
            this.lblNumberDisplay.Name = "lblNumberDisplay";
            this.lblNumberDisplay.Size = new System.Drawing.Size(100, 14);
            this.lblNumberDisplay.TabIndex = 3;
            this.lblNumberDisplay.Text = "0";
            this.lblNumberDisplay.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ugdCommoList);
            this.panel1.Controls.Add(this.btnSelectAll);
            this.panel1.Controls.Add(this.lblNumberDisplayUnit);
            this.panel1.Controls.Add(this.lblNumberDisplay);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnUnselectAll);
            this.panel1.Location = new System.Drawing.Point(17, 117);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(583, 391);
            this.panel1.TabIndex = 7;
            // 
            // ugdCommoList
            // 
            this.ugdCommoList.DataSource = this.ultraDataSource1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdCommoList.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 50;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 30;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 70;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 100;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 95;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 95;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn7.Format = "yyyy/MM/dd";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Width = 90;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            this.ugdCommoList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugdCommoList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdCommoList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdCommoList.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugdCommoList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugdCommoList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugdCommoList.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugdCommoList.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdCommoList.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdCommoList.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdCommoList.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugdCommoList.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugdCommoList.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugdCommoList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugdCommoList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdCommoList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugdCommoList.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdCommoList.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugdCommoList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugdCommoList.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdCommoList.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugdCommoList.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugdCommoList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdCommoList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugdCommoList.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugdCommoList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdCommoList.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugdCommoList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdCommoList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugdCommoList.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.ugdCommoList.Location = new System.Drawing.Point(15, 42);
            this.ugdCommoList.Name = "ugdCommoList";
            this.ugdCommoList.Size = new System.Drawing.Size(550, 335);
            this.ugdCommoList.TabIndex = 5;
            this.ugdCommoList.Text = "ultraGrid1";
            this.ugdCommoList.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugdCommodityList_DoubleClickCell);
            // 
            // ultraDataSource1
            // 
            ultraDataColumn1.DataType = typeof(int);
            ultraDataColumn1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn2.DataType = typeof(bool);
            ultraDataColumn3.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn4.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn5.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn6.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn7.DataType = typeof(System.DateTime);
            ultraDataColumn7.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7});
            // 
            // lblNumberDisplayUnit
            // 
            this.lblNumberDisplayUnit.AutoSize = true;
            this.lblNumberDisplayUnit.Location = new System.Drawing.Point(458, 18);
            this.lblNumberDisplayUnit.Name = "lblNumberDisplayUnit";
            this.lblNumberDisplayUnit.Size = new System.Drawing.Size(53, 14);
            this.lblNumberDisplayUnit.TabIndex = 4;
            this.lblNumberDisplayUnit.Text = "件 表示";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "csv";
            this.saveFileDialog1.Filter = "csv files (*.csv)|*.csv";
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // S0301
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(621, 594);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.llbSearchOption);
            this.Controls.Add(this.btnSetGroup);
            this.Controls.Add(this.btnCSVSave);
            this.Controls.Add(this.btnCommodityRegistrationEdit);
            this.Controls.Add(this.btnMasterRegistrationEditPopup);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txbSearchString);
            this.Controls.Add(this.cmbSearch);
            this.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.Name = "S0301";
            this.RightToLeftLayout = true;
            this.Load += new System.EventHandler(this.S0301_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugdCommoList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbSearch;
        private System.Windows.Forms.TextBox txbSearchString;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnMasterRegistrationEditPopup;
        private System.Windows.Forms.Button btnCommodityRegistrationEdit;
        private System.Windows.Forms.Button btnCSVSave;
        private System.Windows.Forms.Button btnSetGroup;
        private System.Windows.Forms.LinkLabel llbSearchOption;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnUnselectAll;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblNumberDisplay;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugdCommoList;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private System.Windows.Forms.Label lblNumberDisplayUnit;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
