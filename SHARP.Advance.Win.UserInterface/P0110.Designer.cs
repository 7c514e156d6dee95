namespace SHARP.Advance.Win.UserInterface
{
    partial class P0110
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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnConfig = new System.Windows.Forms.Button();
            this.pnlPlate6 = new System.Windows.Forms.Panel();
            this.pnlBackColor6 = new System.Windows.Forms.Panel();
            this.lblLinkVisited6 = new System.Windows.Forms.Label();
            this.lblText6 = new System.Windows.Forms.Label();
            this.lblLinkSelect6 = new System.Windows.Forms.Label();
            this.lblLinkUnVisit6 = new System.Windows.Forms.Label();
            this.pnlPlate5 = new System.Windows.Forms.Panel();
            this.pnlBackColor5 = new System.Windows.Forms.Panel();
            this.lblLinkVisited5 = new System.Windows.Forms.Label();
            this.lblText5 = new System.Windows.Forms.Label();
            this.lblLinkSelect5 = new System.Windows.Forms.Label();
            this.lblLinkUnVisit5 = new System.Windows.Forms.Label();
            this.pnlPlate4 = new System.Windows.Forms.Panel();
            this.pnlBackColor4 = new System.Windows.Forms.Panel();
            this.lblLinkVisited4 = new System.Windows.Forms.Label();
            this.lblText4 = new System.Windows.Forms.Label();
            this.lblLinkSelect4 = new System.Windows.Forms.Label();
            this.lblLinkUnVisit4 = new System.Windows.Forms.Label();
            this.pnlPlate3 = new System.Windows.Forms.Panel();
            this.pnlBackColor3 = new System.Windows.Forms.Panel();
            this.lblLinkVisited3 = new System.Windows.Forms.Label();
            this.lblText3 = new System.Windows.Forms.Label();
            this.lblLinkSelect3 = new System.Windows.Forms.Label();
            this.lblLinkUnVisit3 = new System.Windows.Forms.Label();
            this.pnlPlate2 = new System.Windows.Forms.Panel();
            this.pnlBackColor2 = new System.Windows.Forms.Panel();
            this.lblLinkVisited2 = new System.Windows.Forms.Label();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lblLinkSelect2 = new System.Windows.Forms.Label();
            this.lblLinkUnVisit2 = new System.Windows.Forms.Label();
            this.pnlPlate1 = new System.Windows.Forms.Panel();
            this.pnlBackColor1 = new System.Windows.Forms.Panel();
            this.lblLinkVisited1 = new System.Windows.Forms.Label();
            this.lblText1 = new System.Windows.Forms.Label();
            this.lblLinkSelect1 = new System.Windows.Forms.Label();
            this.lblLinkUnVisit1 = new System.Windows.Forms.Label();
            this.lsbTheme = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlPlate6.SuspendLayout();
            this.pnlBackColor6.SuspendLayout();
            this.pnlPlate5.SuspendLayout();
            this.pnlBackColor5.SuspendLayout();
            this.pnlPlate4.SuspendLayout();
            this.pnlBackColor4.SuspendLayout();
            this.pnlPlate3.SuspendLayout();
            this.pnlBackColor3.SuspendLayout();
            this.pnlPlate2.SuspendLayout();
            this.pnlBackColor2.SuspendLayout();
            this.pnlPlate1.SuspendLayout();
            this.pnlBackColor1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(426, 282);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.Location = new System.Drawing.Point(340, 282);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(80, 27);
            this.btnConfig.TabIndex = 9;
            this.btnConfig.Text = "設定";
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // pnlPlate6
            // 
            this.pnlPlate6.BackColor = System.Drawing.Color.Transparent;
            this.pnlPlate6.Controls.Add(this.pnlBackColor6);
            this.pnlPlate6.Location = new System.Drawing.Point(379, 147);
            this.pnlPlate6.Name = "pnlPlate6";
            this.pnlPlate6.Size = new System.Drawing.Size(127, 118);
            this.pnlPlate6.TabIndex = 8;
            this.pnlPlate6.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.pnlPlate6.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.pnlPlate6.Click += new System.EventHandler(this.ColorSet_Click);
            this.pnlPlate6.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // pnlBackColor6
            // 
            this.pnlBackColor6.BackColor = System.Drawing.Color.White;
            this.pnlBackColor6.Controls.Add(this.lblLinkVisited6);
            this.pnlBackColor6.Controls.Add(this.lblText6);
            this.pnlBackColor6.Controls.Add(this.lblLinkSelect6);
            this.pnlBackColor6.Controls.Add(this.lblLinkUnVisit6);
            this.pnlBackColor6.Location = new System.Drawing.Point(3, 3);
            this.pnlBackColor6.Name = "pnlBackColor6";
            this.pnlBackColor6.Size = new System.Drawing.Size(121, 112);
            this.pnlBackColor6.TabIndex = 0;
            this.pnlBackColor6.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.pnlBackColor6.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.pnlBackColor6.Click += new System.EventHandler(this.ColorSet_Click);
            this.pnlBackColor6.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblLinkVisited6
            // 
            this.lblLinkVisited6.AutoSize = true;
            this.lblLinkVisited6.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkVisited6.Location = new System.Drawing.Point(15, 80);
            this.lblLinkVisited6.Name = "lblLinkVisited6";
            this.lblLinkVisited6.Size = new System.Drawing.Size(91, 14);
            this.lblLinkVisited6.TabIndex = 3;
            this.lblLinkVisited6.Text = "リンク（既訪問）";
            this.lblLinkVisited6.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblLinkVisited6.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblLinkVisited6.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblLinkVisited6.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblText6
            // 
            this.lblText6.AutoSize = true;
            this.lblText6.BackColor = System.Drawing.Color.Transparent;
            this.lblText6.Location = new System.Drawing.Point(33, 20);
            this.lblText6.Name = "lblText6";
            this.lblText6.Size = new System.Drawing.Size(50, 14);
            this.lblText6.TabIndex = 0;
            this.lblText6.Text = "テキスト";
            this.lblText6.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblText6.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblText6.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblText6.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblLinkSelect6
            // 
            this.lblLinkSelect6.AutoSize = true;
            this.lblLinkSelect6.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkSelect6.Location = new System.Drawing.Point(15, 60);
            this.lblLinkSelect6.Name = "lblLinkSelect6";
            this.lblLinkSelect6.Size = new System.Drawing.Size(91, 14);
            this.lblLinkSelect6.TabIndex = 2;
            this.lblLinkSelect6.Text = "リンク（選択中）";
            this.lblLinkSelect6.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblLinkSelect6.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblLinkSelect6.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblLinkSelect6.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblLinkUnVisit6
            // 
            this.lblLinkUnVisit6.AutoSize = true;
            this.lblLinkUnVisit6.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkUnVisit6.Location = new System.Drawing.Point(15, 40);
            this.lblLinkUnVisit6.Name = "lblLinkUnVisit6";
            this.lblLinkUnVisit6.Size = new System.Drawing.Size(91, 14);
            this.lblLinkUnVisit6.TabIndex = 1;
            this.lblLinkUnVisit6.Text = "リンク（未訪問）";
            this.lblLinkUnVisit6.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblLinkUnVisit6.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblLinkUnVisit6.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblLinkUnVisit6.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // pnlPlate5
            // 
            this.pnlPlate5.BackColor = System.Drawing.Color.Transparent;
            this.pnlPlate5.Controls.Add(this.pnlBackColor5);
            this.pnlPlate5.Location = new System.Drawing.Point(246, 147);
            this.pnlPlate5.Name = "pnlPlate5";
            this.pnlPlate5.Size = new System.Drawing.Size(127, 118);
            this.pnlPlate5.TabIndex = 7;
            this.pnlPlate5.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.pnlPlate5.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.pnlPlate5.Click += new System.EventHandler(this.ColorSet_Click);
            this.pnlPlate5.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // pnlBackColor5
            // 
            this.pnlBackColor5.BackColor = System.Drawing.Color.White;
            this.pnlBackColor5.Controls.Add(this.lblLinkVisited5);
            this.pnlBackColor5.Controls.Add(this.lblText5);
            this.pnlBackColor5.Controls.Add(this.lblLinkSelect5);
            this.pnlBackColor5.Controls.Add(this.lblLinkUnVisit5);
            this.pnlBackColor5.Location = new System.Drawing.Point(3, 3);
            this.pnlBackColor5.Name = "pnlBackColor5";
            this.pnlBackColor5.Size = new System.Drawing.Size(121, 112);
            this.pnlBackColor5.TabIndex = 0;
            this.pnlBackColor5.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.pnlBackColor5.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.pnlBackColor5.Click += new System.EventHandler(this.ColorSet_Click);
            this.pnlBackColor5.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblLinkVisited5
            // 
            this.lblLinkVisited5.AutoSize = true;
            this.lblLinkVisited5.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkVisited5.Location = new System.Drawing.Point(15, 80);
            this.lblLinkVisited5.Name = "lblLinkVisited5";
            this.lblLinkVisited5.Size = new System.Drawing.Size(91, 14);
            this.lblLinkVisited5.TabIndex = 3;
            this.lblLinkVisited5.Text = "リンク（既訪問）";
            this.lblLinkVisited5.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblLinkVisited5.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblLinkVisited5.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblLinkVisited5.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblText5
            // 
            this.lblText5.AutoSize = true;
            this.lblText5.BackColor = System.Drawing.Color.Transparent;
            this.lblText5.Location = new System.Drawing.Point(33, 20);
            this.lblText5.Name = "lblText5";
            this.lblText5.Size = new System.Drawing.Size(50, 14);
            this.lblText5.TabIndex = 0;
            this.lblText5.Text = "テキスト";
            this.lblText5.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblText5.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblText5.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblText5.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblLinkSelect5
            // 
            this.lblLinkSelect5.AutoSize = true;
            this.lblLinkSelect5.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkSelect5.Location = new System.Drawing.Point(15, 60);
            this.lblLinkSelect5.Name = "lblLinkSelect5";
            this.lblLinkSelect5.Size = new System.Drawing.Size(91, 14);
            this.lblLinkSelect5.TabIndex = 2;
            this.lblLinkSelect5.Text = "リンク（選択中）";
            this.lblLinkSelect5.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblLinkSelect5.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblLinkSelect5.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblLinkSelect5.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblLinkUnVisit5
            // 
            this.lblLinkUnVisit5.AutoSize = true;
            this.lblLinkUnVisit5.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkUnVisit5.Location = new System.Drawing.Point(15, 40);
            this.lblLinkUnVisit5.Name = "lblLinkUnVisit5";
            this.lblLinkUnVisit5.Size = new System.Drawing.Size(91, 14);
            this.lblLinkUnVisit5.TabIndex = 1;
            this.lblLinkUnVisit5.Text = "リンク（未訪問）";
            this.lblLinkUnVisit5.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblLinkUnVisit5.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblLinkUnVisit5.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblLinkUnVisit5.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // pnlPlate4
            // 
            this.pnlPlate4.BackColor = System.Drawing.Color.Transparent;
            this.pnlPlate4.Controls.Add(this.pnlBackColor4);
            this.pnlPlate4.Location = new System.Drawing.Point(113, 147);
            this.pnlPlate4.Name = "pnlPlate4";
            this.pnlPlate4.Size = new System.Drawing.Size(127, 118);
            this.pnlPlate4.TabIndex = 6;
            this.pnlPlate4.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.pnlPlate4.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.pnlPlate4.Click += new System.EventHandler(this.ColorSet_Click);
            this.pnlPlate4.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // pnlBackColor4
            // 
            this.pnlBackColor4.BackColor = System.Drawing.Color.White;
            this.pnlBackColor4.Controls.Add(this.lblLinkVisited4);
            this.pnlBackColor4.Controls.Add(this.lblText4);
            this.pnlBackColor4.Controls.Add(this.lblLinkSelect4);
            this.pnlBackColor4.Controls.Add(this.lblLinkUnVisit4);
            this.pnlBackColor4.Location = new System.Drawing.Point(3, 3);
            this.pnlBackColor4.Name = "pnlBackColor4";
            this.pnlBackColor4.Size = new System.Drawing.Size(121, 112);
            this.pnlBackColor4.TabIndex = 0;
            this.pnlBackColor4.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.pnlBackColor4.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.pnlBackColor4.Click += new System.EventHandler(this.ColorSet_Click);
            this.pnlBackColor4.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblLinkVisited4
            // 
            this.lblLinkVisited4.AutoSize = true;
            this.lblLinkVisited4.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkVisited4.Location = new System.Drawing.Point(15, 80);
            this.lblLinkVisited4.Name = "lblLinkVisited4";
            this.lblLinkVisited4.Size = new System.Drawing.Size(91, 14);
            this.lblLinkVisited4.TabIndex = 3;
            this.lblLinkVisited4.Text = "リンク（既訪問）";
            this.lblLinkVisited4.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblLinkVisited4.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblLinkVisited4.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblLinkVisited4.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblText4
            // 
            this.lblText4.AutoSize = true;
            this.lblText4.BackColor = System.Drawing.Color.Transparent;
            this.lblText4.Location = new System.Drawing.Point(33, 20);
            this.lblText4.Name = "lblText4";
            this.lblText4.Size = new System.Drawing.Size(50, 14);
            this.lblText4.TabIndex = 0;
            this.lblText4.Text = "テキスト";
            this.lblText4.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblText4.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblText4.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblText4.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblLinkSelect4
            // 
            this.lblLinkSelect4.AutoSize = true;
            this.lblLinkSelect4.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkSelect4.Location = new System.Drawing.Point(15, 60);
            this.lblLinkSelect4.Name = "lblLinkSelect4";
            this.lblLinkSelect4.Size = new System.Drawing.Size(91, 14);
            this.lblLinkSelect4.TabIndex = 2;
            this.lblLinkSelect4.Text = "リンク（選択中）";
            this.lblLinkSelect4.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblLinkSelect4.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblLinkSelect4.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblLinkSelect4.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblLinkUnVisit4
            // 
            this.lblLinkUnVisit4.AutoSize = true;
            this.lblLinkUnVisit4.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkUnVisit4.Location = new System.Drawing.Point(15, 40);
            this.lblLinkUnVisit4.Name = "lblLinkUnVisit4";
            this.lblLinkUnVisit4.Size = new System.Drawing.Size(91, 14);
            this.lblLinkUnVisit4.TabIndex = 1;
            this.lblLinkUnVisit4.Text = "リンク（未訪問）";
            this.lblLinkUnVisit4.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblLinkUnVisit4.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblLinkUnVisit4.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblLinkUnVisit4.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // pnlPlate3
            // 
            this.pnlPlate3.BackColor = System.Drawing.Color.Transparent;
            this.pnlPlate3.Controls.Add(this.pnlBackColor3);
            this.pnlPlate3.Location = new System.Drawing.Point(379, 26);
            this.pnlPlate3.Name = "pnlPlate3";
            this.pnlPlate3.Size = new System.Drawing.Size(127, 118);
            this.pnlPlate3.TabIndex = 5;
            this.pnlPlate3.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.pnlPlate3.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.pnlPlate3.Click += new System.EventHandler(this.ColorSet_Click);
            this.pnlPlate3.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // pnlBackColor3
            // 
            this.pnlBackColor3.BackColor = System.Drawing.Color.White;
            this.pnlBackColor3.Controls.Add(this.lblLinkVisited3);
            this.pnlBackColor3.Controls.Add(this.lblText3);
            this.pnlBackColor3.Controls.Add(this.lblLinkSelect3);
            this.pnlBackColor3.Controls.Add(this.lblLinkUnVisit3);
            this.pnlBackColor3.Location = new System.Drawing.Point(3, 3);
            this.pnlBackColor3.Name = "pnlBackColor3";
            this.pnlBackColor3.Size = new System.Drawing.Size(121, 112);
            this.pnlBackColor3.TabIndex = 0;
            this.pnlBackColor3.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.pnlBackColor3.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.pnlBackColor3.Click += new System.EventHandler(this.ColorSet_Click);
            this.pnlBackColor3.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblLinkVisited3
            // 
            this.lblLinkVisited3.AutoSize = true;
            this.lblLinkVisited3.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkVisited3.Location = new System.Drawing.Point(15, 80);
            this.lblLinkVisited3.Name = "lblLinkVisited3";
            this.lblLinkVisited3.Size = new System.Drawing.Size(91, 14);
            this.lblLinkVisited3.TabIndex = 3;
            this.lblLinkVisited3.Text = "リンク（既訪問）";
            this.lblLinkVisited3.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblLinkVisited3.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblLinkVisited3.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblLinkVisited3.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblText3
            // 
            this.lblText3.AutoSize = true;
            this.lblText3.BackColor = System.Drawing.Color.Transparent;
            this.lblText3.Location = new System.Drawing.Point(33, 20);
            this.lblText3.Name = "lblText3";
            this.lblText3.Size = new System.Drawing.Size(50, 14);
            this.lblText3.TabIndex = 0;
            this.lblText3.Text = "テキスト";
            this.lblText3.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblText3.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblText3.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblText3.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblLinkSelect3
            // 
            this.lblLinkSelect3.AutoSize = true;
            this.lblLinkSelect3.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkSelect3.Location = new System.Drawing.Point(15, 60);
            this.lblLinkSelect3.Name = "lblLinkSelect3";
            this.lblLinkSelect3.Size = new System.Drawing.Size(91, 14);
            this.lblLinkSelect3.TabIndex = 2;
            this.lblLinkSelect3.Text = "リンク（選択中）";
            this.lblLinkSelect3.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblLinkSelect3.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblLinkSelect3.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblLinkSelect3.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblLinkUnVisit3
            // 
            this.lblLinkUnVisit3.AutoSize = true;
            this.lblLinkUnVisit3.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkUnVisit3.Location = new System.Drawing.Point(15, 40);
            this.lblLinkUnVisit3.Name = "lblLinkUnVisit3";
            this.lblLinkUnVisit3.Size = new System.Drawing.Size(91, 14);
            this.lblLinkUnVisit3.TabIndex = 1;
            this.lblLinkUnVisit3.Text = "リンク（未訪問）";
            this.lblLinkUnVisit3.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblLinkUnVisit3.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblLinkUnVisit3.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblLinkUnVisit3.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // pnlPlate2
            // 
            this.pnlPlate2.BackColor = System.Drawing.SystemColors.Control;
            this.pnlPlate2.Controls.Add(this.pnlBackColor2);
            this.pnlPlate2.Location = new System.Drawing.Point(246, 26);
            this.pnlPlate2.Name = "pnlPlate2";
            this.pnlPlate2.Size = new System.Drawing.Size(127, 118);
            this.pnlPlate2.TabIndex = 4;
            this.pnlPlate2.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.pnlPlate2.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.pnlPlate2.Click += new System.EventHandler(this.ColorSet_Click);
            this.pnlPlate2.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // pnlBackColor2
            // 
            this.pnlBackColor2.BackColor = System.Drawing.Color.White;
            this.pnlBackColor2.Controls.Add(this.lblLinkVisited2);
            this.pnlBackColor2.Controls.Add(this.lblText2);
            this.pnlBackColor2.Controls.Add(this.lblLinkSelect2);
            this.pnlBackColor2.Controls.Add(this.lblLinkUnVisit2);
            this.pnlBackColor2.Location = new System.Drawing.Point(3, 3);
            this.pnlBackColor2.Name = "pnlBackColor2";
            this.pnlBackColor2.Size = new System.Drawing.Size(121, 112);
            this.pnlBackColor2.TabIndex = 0;
            this.pnlBackColor2.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.pnlBackColor2.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.pnlBackColor2.Click += new System.EventHandler(this.ColorSet_Click);
            this.pnlBackColor2.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblLinkVisited2
            // 
            this.lblLinkVisited2.AutoSize = true;
            this.lblLinkVisited2.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkVisited2.Location = new System.Drawing.Point(15, 80);
            this.lblLinkVisited2.Name = "lblLinkVisited2";
            this.lblLinkVisited2.Size = new System.Drawing.Size(91, 14);
            this.lblLinkVisited2.TabIndex = 3;
            this.lblLinkVisited2.Text = "リンク（既訪問）";
            this.lblLinkVisited2.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblLinkVisited2.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblLinkVisited2.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblLinkVisited2.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblText2
            // 
            this.lblText2.AutoSize = true;
            this.lblText2.BackColor = System.Drawing.Color.Transparent;
            this.lblText2.Location = new System.Drawing.Point(33, 20);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(50, 14);
            this.lblText2.TabIndex = 0;
            this.lblText2.Text = "テキスト";
            this.lblText2.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblText2.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblText2.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblText2.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblLinkSelect2
            // 
            this.lblLinkSelect2.AutoSize = true;
            this.lblLinkSelect2.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkSelect2.Location = new System.Drawing.Point(15, 60);
            this.lblLinkSelect2.Name = "lblLinkSelect2";
            this.lblLinkSelect2.Size = new System.Drawing.Size(91, 14);
            this.lblLinkSelect2.TabIndex = 2;
            this.lblLinkSelect2.Text = "リンク（選択中）";
            this.lblLinkSelect2.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblLinkSelect2.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblLinkSelect2.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblLinkSelect2.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblLinkUnVisit2
            // 
            this.lblLinkUnVisit2.AutoSize = true;
            this.lblLinkUnVisit2.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkUnVisit2.Location = new System.Drawing.Point(15, 40);
            this.lblLinkUnVisit2.Name = "lblLinkUnVisit2";
            this.lblLinkUnVisit2.Size = new System.Drawing.Size(91, 14);
            this.lblLinkUnVisit2.TabIndex = 1;
            this.lblLinkUnVisit2.Text = "リンク（未訪問）";
            this.lblLinkUnVisit2.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblLinkUnVisit2.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblLinkUnVisit2.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblLinkUnVisit2.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // pnlPlate1
            // 
            this.pnlPlate1.BackColor = System.Drawing.Color.Transparent;
            this.pnlPlate1.Controls.Add(this.pnlBackColor1);
            this.pnlPlate1.Location = new System.Drawing.Point(113, 26);
            this.pnlPlate1.Name = "pnlPlate1";
            this.pnlPlate1.Size = new System.Drawing.Size(127, 118);
            this.pnlPlate1.TabIndex = 3;
            this.pnlPlate1.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.pnlPlate1.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.pnlPlate1.Click += new System.EventHandler(this.ColorSet_Click);
            this.pnlPlate1.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // pnlBackColor1
            // 
            this.pnlBackColor1.BackColor = System.Drawing.Color.White;
            this.pnlBackColor1.Controls.Add(this.lblLinkVisited1);
            this.pnlBackColor1.Controls.Add(this.lblText1);
            this.pnlBackColor1.Controls.Add(this.lblLinkSelect1);
            this.pnlBackColor1.Controls.Add(this.lblLinkUnVisit1);
            this.pnlBackColor1.Location = new System.Drawing.Point(3, 3);
            this.pnlBackColor1.Name = "pnlBackColor1";
            this.pnlBackColor1.Size = new System.Drawing.Size(121, 112);
            this.pnlBackColor1.TabIndex = 0;
            this.pnlBackColor1.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.pnlBackColor1.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.pnlBackColor1.Click += new System.EventHandler(this.ColorSet_Click);
            this.pnlBackColor1.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblLinkVisited1
            // 
            this.lblLinkVisited1.AutoSize = true;
            this.lblLinkVisited1.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkVisited1.Location = new System.Drawing.Point(15, 80);
            this.lblLinkVisited1.Name = "lblLinkVisited1";
            this.lblLinkVisited1.Size = new System.Drawing.Size(91, 14);
            this.lblLinkVisited1.TabIndex = 3;
            this.lblLinkVisited1.Text = "リンク（既訪問）";
            this.lblLinkVisited1.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblLinkVisited1.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblLinkVisited1.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblLinkVisited1.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblText1
            // 
            this.lblText1.AutoSize = true;
            this.lblText1.BackColor = System.Drawing.Color.Transparent;
            this.lblText1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblText1.Location = new System.Drawing.Point(33, 20);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new System.Drawing.Size(50, 14);
            this.lblText1.TabIndex = 0;
            this.lblText1.Text = "テキスト";
            this.lblText1.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblText1.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblText1.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblText1.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblLinkSelect1
            // 
            this.lblLinkSelect1.AutoSize = true;
            this.lblLinkSelect1.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkSelect1.Location = new System.Drawing.Point(15, 60);
            this.lblLinkSelect1.Name = "lblLinkSelect1";
            this.lblLinkSelect1.Size = new System.Drawing.Size(91, 14);
            this.lblLinkSelect1.TabIndex = 2;
            this.lblLinkSelect1.Text = "リンク（選択中）";
            this.lblLinkSelect1.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblLinkSelect1.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblLinkSelect1.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblLinkSelect1.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lblLinkUnVisit1
            // 
            this.lblLinkUnVisit1.AutoSize = true;
            this.lblLinkUnVisit1.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkUnVisit1.Location = new System.Drawing.Point(15, 40);
            this.lblLinkUnVisit1.Name = "lblLinkUnVisit1";
            this.lblLinkUnVisit1.Size = new System.Drawing.Size(91, 14);
            this.lblLinkUnVisit1.TabIndex = 1;
            this.lblLinkUnVisit1.Text = "リンク（未訪問）";
            this.lblLinkUnVisit1.DoubleClick += new System.EventHandler(this.ColorSet_DblClick);
            this.lblLinkUnVisit1.MouseLeave += new System.EventHandler(this.ChangeBackColor_MouseLeave);
            this.lblLinkUnVisit1.Click += new System.EventHandler(this.ColorSet_Click);
            this.lblLinkUnVisit1.MouseEnter += new System.EventHandler(this.ChangeBackColor_MouseEnter);
            // 
            // lsbTheme
            // 
            this.lsbTheme.FormattingEnabled = true;
            this.lsbTheme.HorizontalScrollbar = true;
            this.lsbTheme.Location = new System.Drawing.Point(15, 26);
            this.lsbTheme.Name = "lsbTheme";
            this.lsbTheme.Size = new System.Drawing.Size(80, 160);
            this.lsbTheme.TabIndex = 1;
            this.lsbTheme.Click += new System.EventHandler(this.ThemeSelect);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(113, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "配色パターン";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "テーマ";
            // 
            // P0110
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(524, 321);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.pnlPlate6);
            this.Controls.Add(this.pnlPlate5);
            this.Controls.Add(this.pnlPlate4);
            this.Controls.Add(this.pnlPlate3);
            this.Controls.Add(this.pnlPlate2);
            this.Controls.Add(this.pnlPlate1);
            this.Controls.Add(this.lsbTheme);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "P0110";
            this.Text = "カラーセット";
            this.Load += new System.EventHandler(this.P0110_Load);
            this.pnlPlate6.ResumeLayout(false);
            this.pnlBackColor6.ResumeLayout(false);
            this.pnlBackColor6.PerformLayout();
            this.pnlPlate5.ResumeLayout(false);
            this.pnlBackColor5.ResumeLayout(false);
            this.pnlBackColor5.PerformLayout();
            this.pnlPlate4.ResumeLayout(false);
            this.pnlBackColor4.ResumeLayout(false);
            this.pnlBackColor4.PerformLayout();
            this.pnlPlate3.ResumeLayout(false);
            this.pnlBackColor3.ResumeLayout(false);
            this.pnlBackColor3.PerformLayout();
            this.pnlPlate2.ResumeLayout(false);
            this.pnlBackColor2.ResumeLayout(false);
            this.pnlBackColor2.PerformLayout();
            this.pnlPlate1.ResumeLayout(false);
            this.pnlBackColor1.ResumeLayout(false);
            this.pnlBackColor1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.Panel pnlPlate6;
        private System.Windows.Forms.Panel pnlBackColor6;
        private System.Windows.Forms.Label lblLinkVisited6;
        private System.Windows.Forms.Label lblText6;
        private System.Windows.Forms.Label lblLinkSelect6;
        private System.Windows.Forms.Label lblLinkUnVisit6;
        private System.Windows.Forms.Panel pnlPlate5;
        private System.Windows.Forms.Panel pnlBackColor5;
        private System.Windows.Forms.Label lblLinkVisited5;
        private System.Windows.Forms.Label lblText5;
        private System.Windows.Forms.Label lblLinkSelect5;
        private System.Windows.Forms.Label lblLinkUnVisit5;
        private System.Windows.Forms.Panel pnlPlate4;
        private System.Windows.Forms.Panel pnlBackColor4;
        private System.Windows.Forms.Label lblLinkVisited4;
        private System.Windows.Forms.Label lblText4;
        private System.Windows.Forms.Label lblLinkSelect4;
        private System.Windows.Forms.Label lblLinkUnVisit4;
        private System.Windows.Forms.Panel pnlPlate3;
        private System.Windows.Forms.Panel pnlBackColor3;
        private System.Windows.Forms.Label lblLinkVisited3;
        private System.Windows.Forms.Label lblText3;
        private System.Windows.Forms.Label lblLinkSelect3;
        private System.Windows.Forms.Label lblLinkUnVisit3;
        private System.Windows.Forms.Panel pnlPlate2;
        private System.Windows.Forms.Panel pnlBackColor2;
        private System.Windows.Forms.Label lblLinkVisited2;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.Label lblLinkSelect2;
        private System.Windows.Forms.Label lblLinkUnVisit2;
        private System.Windows.Forms.Panel pnlPlate1;
        private System.Windows.Forms.Panel pnlBackColor1;
        private System.Windows.Forms.Label lblLinkVisited1;
        private System.Windows.Forms.Label lblText1;
        private System.Windows.Forms.Label lblLinkSelect1;
        private System.Windows.Forms.Label lblLinkUnVisit1;
        private System.Windows.Forms.ListBox lsbTheme;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
