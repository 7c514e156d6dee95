namespace SHARP.Advance.Win.UserInterface
{
    partial class S0307
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.btnSettingSave = new System.Windows.Forms.Button();
            this.lblCharColor = new System.Windows.Forms.Label();
            this.txbMarkTax = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.rdbPriceDispShinai = new System.Windows.Forms.RadioButton();
            this.rdbPriceDispSuru = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlTaxExcluded = new System.Windows.Forms.Panel();
            this.pnlFractionCompu = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.rdbCuttingOff = new System.Windows.Forms.RadioButton();
            this.rdbRoundingOff = new System.Windows.Forms.RadioButton();
            this.rdbRoundUp = new System.Windows.Forms.RadioButton();
            this.pnlPriceDisp = new System.Windows.Forms.Panel();
            this.uneTaxRate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rdbTaxExcluded = new System.Windows.Forms.RadioButton();
            this.rdbTaxIncluded = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cibCharColor = new SHARP.Advance.Win.UserControls.ColorImageBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlTaxExcluded.SuspendLayout();
            this.pnlFractionCompu.SuspendLayout();
            this.pnlPriceDisp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneTaxRate)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSettingSave
            // 
            this.btnSettingSave.Location = new System.Drawing.Point(212, 534);
            this.btnSettingSave.Name = "btnSettingSave";
            this.btnSettingSave.Size = new System.Drawing.Size(80, 27);
            this.btnSettingSave.TabIndex = 7;
            this.btnSettingSave.Text = "設定保存";
            this.btnSettingSave.UseVisualStyleBackColor = true;
            this.btnSettingSave.Click += new System.EventHandler(this.btnSettingSave_Click);
            // 
            // lblCharColor
            // 
            this.lblCharColor.AutoSize = true;
            this.lblCharColor.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.lblCharColor.Location = new System.Drawing.Point(33, 440);
            this.lblCharColor.Name = "lblCharColor";
            this.lblCharColor.Size = new System.Drawing.Size(52, 14);
            this.lblCharColor.TabIndex = 5;
            this.lblCharColor.Text = "文字色";
            // 
            // txbMarkTax
            // 
            this.txbMarkTax.Location = new System.Drawing.Point(53, 354);
            this.txbMarkTax.MaxLength = 128;
            this.txbMarkTax.Multiline = true;
            this.txbMarkTax.Name = "txbMarkTax";
            this.txbMarkTax.Size = new System.Drawing.Size(417, 74);
            this.txbMarkTax.TabIndex = 4;
            this.txbMarkTax.TextChanged += new System.EventHandler(this.SettingValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(33, 321);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(142, 14);
            this.label8.TabIndex = 3;
            this.label8.Text = "消費税についての表記";
            // 
            // rdbPriceDispShinai
            // 
            this.rdbPriceDispShinai.AutoSize = true;
            this.rdbPriceDispShinai.Location = new System.Drawing.Point(198, 13);
            this.rdbPriceDispShinai.Name = "rdbPriceDispShinai";
            this.rdbPriceDispShinai.Size = new System.Drawing.Size(58, 18);
            this.rdbPriceDispShinai.TabIndex = 2;
            this.rdbPriceDispShinai.TabStop = true;
            this.rdbPriceDispShinai.Text = "しない";
            this.rdbPriceDispShinai.UseVisualStyleBackColor = true;
            this.rdbPriceDispShinai.CheckedChanged += new System.EventHandler(this.SettingValueChanged);
            // 
            // rdbPriceDispSuru
            // 
            this.rdbPriceDispSuru.AutoSize = true;
            this.rdbPriceDispSuru.Location = new System.Drawing.Point(110, 13);
            this.rdbPriceDispSuru.Name = "rdbPriceDispSuru";
            this.rdbPriceDispSuru.Size = new System.Drawing.Size(48, 18);
            this.rdbPriceDispSuru.TabIndex = 1;
            this.rdbPriceDispSuru.TabStop = true;
            this.rdbPriceDispSuru.Text = "する";
            this.rdbPriceDispSuru.UseVisualStyleBackColor = true;
            this.rdbPriceDispSuru.CheckedChanged += new System.EventHandler(this.SettingValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(2, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(102, 14);
            this.label7.TabIndex = 0;
            this.label7.Text = "税抜き価格表示";
            // 
            // pnlTaxExcluded
            // 
            this.pnlTaxExcluded.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlTaxExcluded.Controls.Add(this.pnlFractionCompu);
            this.pnlTaxExcluded.Controls.Add(this.pnlPriceDisp);
            this.pnlTaxExcluded.Controls.Add(this.uneTaxRate);
            this.pnlTaxExcluded.Controls.Add(this.label4);
            this.pnlTaxExcluded.Controls.Add(this.label3);
            this.pnlTaxExcluded.Location = new System.Drawing.Point(36, 121);
            this.pnlTaxExcluded.Name = "pnlTaxExcluded";
            this.pnlTaxExcluded.Size = new System.Drawing.Size(434, 183);
            this.pnlTaxExcluded.TabIndex = 3;
            // 
            // pnlFractionCompu
            // 
            this.pnlFractionCompu.Controls.Add(this.label5);
            this.pnlFractionCompu.Controls.Add(this.rdbCuttingOff);
            this.pnlFractionCompu.Controls.Add(this.rdbRoundingOff);
            this.pnlFractionCompu.Controls.Add(this.rdbRoundUp);
            this.pnlFractionCompu.Enabled = false;
            this.pnlFractionCompu.Location = new System.Drawing.Point(13, 62);
            this.pnlFractionCompu.Name = "pnlFractionCompu";
            this.pnlFractionCompu.Size = new System.Drawing.Size(391, 40);
            this.pnlFractionCompu.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(2, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "端数計算方法";
            // 
            // rdbCuttingOff
            // 
            this.rdbCuttingOff.AutoSize = true;
            this.rdbCuttingOff.Location = new System.Drawing.Point(111, 9);
            this.rdbCuttingOff.Name = "rdbCuttingOff";
            this.rdbCuttingOff.Size = new System.Drawing.Size(73, 18);
            this.rdbCuttingOff.TabIndex = 1;
            this.rdbCuttingOff.TabStop = true;
            this.rdbCuttingOff.Text = "切り捨て";
            this.rdbCuttingOff.UseVisualStyleBackColor = true;
            this.rdbCuttingOff.CheckedChanged += new System.EventHandler(this.SettingValueChanged);
            // 
            // rdbRoundingOff
            // 
            this.rdbRoundingOff.AutoSize = true;
            this.rdbRoundingOff.Location = new System.Drawing.Point(198, 9);
            this.rdbRoundingOff.Name = "rdbRoundingOff";
            this.rdbRoundingOff.Size = new System.Drawing.Size(81, 18);
            this.rdbRoundingOff.TabIndex = 2;
            this.rdbRoundingOff.TabStop = true;
            this.rdbRoundingOff.Text = "四捨五入";
            this.rdbRoundingOff.UseVisualStyleBackColor = true;
            this.rdbRoundingOff.CheckedChanged += new System.EventHandler(this.SettingValueChanged);
            // 
            // rdbRoundUp
            // 
            this.rdbRoundUp.AutoSize = true;
            this.rdbRoundUp.Location = new System.Drawing.Point(290, 9);
            this.rdbRoundUp.Name = "rdbRoundUp";
            this.rdbRoundUp.Size = new System.Drawing.Size(74, 18);
            this.rdbRoundUp.TabIndex = 3;
            this.rdbRoundUp.TabStop = true;
            this.rdbRoundUp.Text = "切り上げ";
            this.rdbRoundUp.UseVisualStyleBackColor = true;
            this.rdbRoundUp.CheckedChanged += new System.EventHandler(this.SettingValueChanged);
            // 
            // pnlPriceDisp
            // 
            this.pnlPriceDisp.Controls.Add(this.label7);
            this.pnlPriceDisp.Controls.Add(this.rdbPriceDispSuru);
            this.pnlPriceDisp.Controls.Add(this.rdbPriceDispShinai);
            this.pnlPriceDisp.Enabled = false;
            this.pnlPriceDisp.Location = new System.Drawing.Point(13, 123);
            this.pnlPriceDisp.Name = "pnlPriceDisp";
            this.pnlPriceDisp.Size = new System.Drawing.Size(391, 40);
            this.pnlPriceDisp.TabIndex = 4;
            // 
            // uneTaxRate
            // 
            this.uneTaxRate.Enabled = false;
            this.uneTaxRate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.uneTaxRate.Location = new System.Drawing.Point(123, 34);
            this.uneTaxRate.MaxValue = 100;
            this.uneTaxRate.MinValue = 0;
            this.uneTaxRate.Name = "uneTaxRate";
            this.uneTaxRate.PromptChar = ' ';
            this.uneTaxRate.Size = new System.Drawing.Size(100, 22);
            this.uneTaxRate.TabIndex = 1;
            this.uneTaxRate.ValueChanged += new System.EventHandler(this.SettingValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(230, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 14);
            this.label4.TabIndex = 2;
            this.label4.Text = "%";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "消費税率";
            // 
            // rdbTaxExcluded
            // 
            this.rdbTaxExcluded.AutoSize = true;
            this.rdbTaxExcluded.BackColor = System.Drawing.Color.Gainsboro;
            this.rdbTaxExcluded.Location = new System.Drawing.Point(17, 54);
            this.rdbTaxExcluded.Name = "rdbTaxExcluded";
            this.rdbTaxExcluded.Size = new System.Drawing.Size(78, 18);
            this.rdbTaxExcluded.TabIndex = 1;
            this.rdbTaxExcluded.Text = "全て外税";
            this.rdbTaxExcluded.UseVisualStyleBackColor = false;
            this.rdbTaxExcluded.CheckedChanged += new System.EventHandler(this.rdbTaxExcluded_CheckedChanged);
            // 
            // rdbTaxIncluded
            // 
            this.rdbTaxIncluded.AutoSize = true;
            this.rdbTaxIncluded.Location = new System.Drawing.Point(17, 11);
            this.rdbTaxIncluded.Name = "rdbTaxIncluded";
            this.rdbTaxIncluded.Size = new System.Drawing.Size(78, 18);
            this.rdbTaxIncluded.TabIndex = 0;
            this.rdbTaxIncluded.Text = "全て内税";
            this.rdbTaxIncluded.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(33, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "消費税";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "消費税計算方法を設定";
            // 
            // cibCharColor
            // 
            this.cibCharColor.BackColor = System.Drawing.Color.Transparent;
            this.cibCharColor.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cibCharColor.Location = new System.Drawing.Point(53, 471);
            this.cibCharColor.Name = "cibCharColor";
            this.cibCharColor.SelectedColor = null;
            this.cibCharColor.Size = new System.Drawing.Size(157, 25);
            this.cibCharColor.TabIndex = 6;
            this.cibCharColor.RgbChange += new SHARP.Advance.Win.UserControls.RgbChangeEventHandler(this.SettingValueChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.rdbTaxExcluded);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.rdbTaxIncluded);
            this.panel1.Location = new System.Drawing.Point(36, 76);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(197, 73);
            this.panel1.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Gainsboro;
            this.label6.Location = new System.Drawing.Point(0, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(213, 28);
            this.label6.TabIndex = 2;
            // 
            // S0307
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(505, 573);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cibCharColor);
            this.Controls.Add(this.btnSettingSave);
            this.Controls.Add(this.lblCharColor);
            this.Controls.Add(this.txbMarkTax);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.pnlTaxExcluded);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.Name = "S0307";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S0307_FormClosing);
            this.Load += new System.EventHandler(this.S0307_Load);
            this.pnlTaxExcluded.ResumeLayout(false);
            this.pnlTaxExcluded.PerformLayout();
            this.pnlFractionCompu.ResumeLayout(false);
            this.pnlFractionCompu.PerformLayout();
            this.pnlPriceDisp.ResumeLayout(false);
            this.pnlPriceDisp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneTaxRate)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSettingSave;
        private System.Windows.Forms.Label lblCharColor;
        private System.Windows.Forms.TextBox txbMarkTax;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton rdbPriceDispShinai;
        private System.Windows.Forms.RadioButton rdbPriceDispSuru;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pnlTaxExcluded;
        private System.Windows.Forms.RadioButton rdbRoundUp;
        private System.Windows.Forms.RadioButton rdbRoundingOff;
        private System.Windows.Forms.RadioButton rdbCuttingOff;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rdbTaxExcluded;
        private System.Windows.Forms.RadioButton rdbTaxIncluded;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneTaxRate;
        private SHARP.Advance.Win.UserControls.ColorImageBox cibCharColor;
        private System.Windows.Forms.Panel pnlFractionCompu;
        private System.Windows.Forms.Panel pnlPriceDisp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
    }
}
