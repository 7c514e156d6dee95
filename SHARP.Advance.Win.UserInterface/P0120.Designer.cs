namespace SHARP.Advance.Win.UserInterface
{
    partial class P0120
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(P0120));
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbInterval = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnImageDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlPlate8 = new System.Windows.Forms.Panel();
            this.ckbDel8 = new System.Windows.Forms.CheckBox();
            this.picImage8 = new System.Windows.Forms.PictureBox();
            this.lblImageName8 = new System.Windows.Forms.Label();
            this.pnlPlate7 = new System.Windows.Forms.Panel();
            this.ckbDel7 = new System.Windows.Forms.CheckBox();
            this.picImage7 = new System.Windows.Forms.PictureBox();
            this.lblImageName7 = new System.Windows.Forms.Label();
            this.pnlPlate6 = new System.Windows.Forms.Panel();
            this.ckbDel6 = new System.Windows.Forms.CheckBox();
            this.picImage6 = new System.Windows.Forms.PictureBox();
            this.lblImageName6 = new System.Windows.Forms.Label();
            this.pnlPlate5 = new System.Windows.Forms.Panel();
            this.ckbDel5 = new System.Windows.Forms.CheckBox();
            this.picImage5 = new System.Windows.Forms.PictureBox();
            this.lblImageName5 = new System.Windows.Forms.Label();
            this.pnlPlate4 = new System.Windows.Forms.Panel();
            this.ckbDel4 = new System.Windows.Forms.CheckBox();
            this.picImage4 = new System.Windows.Forms.PictureBox();
            this.lblImageName4 = new System.Windows.Forms.Label();
            this.pnlPlate3 = new System.Windows.Forms.Panel();
            this.ckbDel3 = new System.Windows.Forms.CheckBox();
            this.picImage3 = new System.Windows.Forms.PictureBox();
            this.lblImageName3 = new System.Windows.Forms.Label();
            this.pnlPlate2 = new System.Windows.Forms.Panel();
            this.ckbDel2 = new System.Windows.Forms.CheckBox();
            this.picImage2 = new System.Windows.Forms.PictureBox();
            this.lblImageName2 = new System.Windows.Forms.Label();
            this.pnlPlate1 = new System.Windows.Forms.Panel();
            this.ckbDel1 = new System.Windows.Forms.CheckBox();
            this.picImage1 = new System.Windows.Forms.PictureBox();
            this.lblImageName1 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.fpbImage8 = new SHARP.Advance.Win.UserControls.FilePathButton();
            this.fpbImage7 = new SHARP.Advance.Win.UserControls.FilePathButton();
            this.fpbImage6 = new SHARP.Advance.Win.UserControls.FilePathButton();
            this.fpbImage5 = new SHARP.Advance.Win.UserControls.FilePathButton();
            this.fpbImage4 = new SHARP.Advance.Win.UserControls.FilePathButton();
            this.fpbImage3 = new SHARP.Advance.Win.UserControls.FilePathButton();
            this.fpbImage2 = new SHARP.Advance.Win.UserControls.FilePathButton();
            this.fpbImage1 = new SHARP.Advance.Win.UserControls.FilePathButton();
            this.simpleComment1 = new SHARP.Advance.Win.UserControls.SimpleComment();
            this.pnlPlate8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage8)).BeginInit();
            this.pnlPlate7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage7)).BeginInit();
            this.pnlPlate6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage6)).BeginInit();
            this.pnlPlate5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage5)).BeginInit();
            this.pnlPlate4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage4)).BeginInit();
            this.pnlPlate3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage3)).BeginInit();
            this.pnlPlate2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage2)).BeginInit();
            this.pnlPlate1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(153, 6);
            this.txtTitle.MaxLength = 30;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(280, 21);
            this.txtTitle.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "スライドショータイトル";
            // 
            // cmbInterval
            // 
            this.cmbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInterval.FormattingEnabled = true;
            this.cmbInterval.Items.AddRange(new object[] {
            " 5秒",
            "10秒",
            "15秒"});
            this.cmbInterval.Location = new System.Drawing.Point(153, 33);
            this.cmbInterval.Name = "cmbInterval";
            this.cmbInterval.Size = new System.Drawing.Size(76, 21);
            this.cmbInterval.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "切り替えの間隔";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 242);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(70, 14);
            this.label24.TabIndex = 18;
            this.label24.Text = "画像設定8";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(13, 217);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(70, 14);
            this.label21.TabIndex = 16;
            this.label21.Text = "画像設定7";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 192);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 14);
            this.label18.TabIndex = 14;
            this.label18.Text = "画像設定6";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 167);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 14);
            this.label15.TabIndex = 12;
            this.label15.Text = "画像設定5";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 142);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 14);
            this.label12.TabIndex = 10;
            this.label12.Text = "画像設定4";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 117);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 14);
            this.label9.TabIndex = 8;
            this.label9.Text = "画像設定3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "画像設定2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "画像設定1";
            // 
            // btnImageDelete
            // 
            this.btnImageDelete.Location = new System.Drawing.Point(453, 268);
            this.btnImageDelete.Name = "btnImageDelete";
            this.btnImageDelete.Size = new System.Drawing.Size(145, 27);
            this.btnImageDelete.TabIndex = 20;
            this.btnImageDelete.Text = "選択した画像を削除";
            this.btnImageDelete.UseVisualStyleBackColor = true;
            this.btnImageDelete.Click += new System.EventHandler(this.btnImageDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(433, 644);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 27);
            this.btnSave.TabIndex = 30;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(519, 644);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlPlate8
            // 
            this.pnlPlate8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPlate8.Controls.Add(this.ckbDel8);
            this.pnlPlate8.Controls.Add(this.picImage8);
            this.pnlPlate8.Controls.Add(this.lblImageName8);
            this.pnlPlate8.Location = new System.Drawing.Point(457, 468);
            this.pnlPlate8.Name = "pnlPlate8";
            this.pnlPlate8.Size = new System.Drawing.Size(142, 161);
            this.pnlPlate8.TabIndex = 29;
            // 
            // ckbDel8
            // 
            this.ckbDel8.AutoSize = true;
            this.ckbDel8.Location = new System.Drawing.Point(3, 3);
            this.ckbDel8.Name = "ckbDel8";
            this.ckbDel8.Size = new System.Drawing.Size(15, 14);
            this.ckbDel8.TabIndex = 0;
            this.ckbDel8.UseVisualStyleBackColor = true;
            this.ckbDel8.CheckedChanged += new System.EventHandler(this.CheckedChange);
            // 
            // picImage8
            // 
            this.picImage8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage8.Location = new System.Drawing.Point(0, 0);
            this.picImage8.Name = "picImage8";
            this.picImage8.Size = new System.Drawing.Size(140, 140);
            this.picImage8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage8.TabIndex = 0;
            this.picImage8.TabStop = false;
            // 
            // lblImageName8
            // 
            this.lblImageName8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblImageName8.Location = new System.Drawing.Point(0, 140);
            this.lblImageName8.Name = "lblImageName8";
            this.lblImageName8.Size = new System.Drawing.Size(140, 19);
            this.lblImageName8.TabIndex = 1;
            this.lblImageName8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPlate7
            // 
            this.pnlPlate7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPlate7.Controls.Add(this.ckbDel7);
            this.pnlPlate7.Controls.Add(this.picImage7);
            this.pnlPlate7.Controls.Add(this.lblImageName7);
            this.pnlPlate7.Location = new System.Drawing.Point(310, 468);
            this.pnlPlate7.Name = "pnlPlate7";
            this.pnlPlate7.Size = new System.Drawing.Size(142, 161);
            this.pnlPlate7.TabIndex = 28;
            // 
            // ckbDel7
            // 
            this.ckbDel7.AutoSize = true;
            this.ckbDel7.Location = new System.Drawing.Point(3, 3);
            this.ckbDel7.Name = "ckbDel7";
            this.ckbDel7.Size = new System.Drawing.Size(15, 14);
            this.ckbDel7.TabIndex = 0;
            this.ckbDel7.UseVisualStyleBackColor = true;
            this.ckbDel7.CheckedChanged += new System.EventHandler(this.CheckedChange);
            // 
            // picImage7
            // 
            this.picImage7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage7.Location = new System.Drawing.Point(0, 0);
            this.picImage7.Name = "picImage7";
            this.picImage7.Size = new System.Drawing.Size(140, 140);
            this.picImage7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage7.TabIndex = 0;
            this.picImage7.TabStop = false;
            // 
            // lblImageName7
            // 
            this.lblImageName7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblImageName7.Location = new System.Drawing.Point(0, 140);
            this.lblImageName7.Name = "lblImageName7";
            this.lblImageName7.Size = new System.Drawing.Size(140, 19);
            this.lblImageName7.TabIndex = 1;
            this.lblImageName7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPlate6
            // 
            this.pnlPlate6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPlate6.Controls.Add(this.ckbDel6);
            this.pnlPlate6.Controls.Add(this.picImage6);
            this.pnlPlate6.Controls.Add(this.lblImageName6);
            this.pnlPlate6.Location = new System.Drawing.Point(163, 468);
            this.pnlPlate6.Name = "pnlPlate6";
            this.pnlPlate6.Size = new System.Drawing.Size(142, 161);
            this.pnlPlate6.TabIndex = 27;
            // 
            // ckbDel6
            // 
            this.ckbDel6.AutoSize = true;
            this.ckbDel6.Location = new System.Drawing.Point(3, 3);
            this.ckbDel6.Name = "ckbDel6";
            this.ckbDel6.Size = new System.Drawing.Size(15, 14);
            this.ckbDel6.TabIndex = 0;
            this.ckbDel6.UseVisualStyleBackColor = true;
            this.ckbDel6.CheckedChanged += new System.EventHandler(this.CheckedChange);
            // 
            // picImage6
            // 
            this.picImage6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage6.Location = new System.Drawing.Point(0, 0);
            this.picImage6.Name = "picImage6";
            this.picImage6.Size = new System.Drawing.Size(140, 140);
            this.picImage6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage6.TabIndex = 0;
            this.picImage6.TabStop = false;
            // 
            // lblImageName6
            // 
            this.lblImageName6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblImageName6.Location = new System.Drawing.Point(0, 140);
            this.lblImageName6.Name = "lblImageName6";
            this.lblImageName6.Size = new System.Drawing.Size(140, 19);
            this.lblImageName6.TabIndex = 1;
            this.lblImageName6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPlate5
            // 
            this.pnlPlate5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPlate5.Controls.Add(this.ckbDel5);
            this.pnlPlate5.Controls.Add(this.picImage5);
            this.pnlPlate5.Controls.Add(this.lblImageName5);
            this.pnlPlate5.Location = new System.Drawing.Point(16, 468);
            this.pnlPlate5.Name = "pnlPlate5";
            this.pnlPlate5.Size = new System.Drawing.Size(142, 161);
            this.pnlPlate5.TabIndex = 26;
            // 
            // ckbDel5
            // 
            this.ckbDel5.AutoSize = true;
            this.ckbDel5.Location = new System.Drawing.Point(3, 3);
            this.ckbDel5.Name = "ckbDel5";
            this.ckbDel5.Size = new System.Drawing.Size(15, 14);
            this.ckbDel5.TabIndex = 0;
            this.ckbDel5.UseVisualStyleBackColor = true;
            this.ckbDel5.CheckedChanged += new System.EventHandler(this.CheckedChange);
            // 
            // picImage5
            // 
            this.picImage5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage5.Location = new System.Drawing.Point(0, 0);
            this.picImage5.Name = "picImage5";
            this.picImage5.Size = new System.Drawing.Size(140, 140);
            this.picImage5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage5.TabIndex = 0;
            this.picImage5.TabStop = false;
            // 
            // lblImageName5
            // 
            this.lblImageName5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblImageName5.Location = new System.Drawing.Point(0, 140);
            this.lblImageName5.Name = "lblImageName5";
            this.lblImageName5.Size = new System.Drawing.Size(140, 19);
            this.lblImageName5.TabIndex = 1;
            this.lblImageName5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPlate4
            // 
            this.pnlPlate4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPlate4.Controls.Add(this.ckbDel4);
            this.pnlPlate4.Controls.Add(this.picImage4);
            this.pnlPlate4.Controls.Add(this.lblImageName4);
            this.pnlPlate4.Location = new System.Drawing.Point(457, 301);
            this.pnlPlate4.Name = "pnlPlate4";
            this.pnlPlate4.Size = new System.Drawing.Size(142, 161);
            this.pnlPlate4.TabIndex = 25;
            // 
            // ckbDel4
            // 
            this.ckbDel4.AutoSize = true;
            this.ckbDel4.Location = new System.Drawing.Point(3, 3);
            this.ckbDel4.Name = "ckbDel4";
            this.ckbDel4.Size = new System.Drawing.Size(15, 14);
            this.ckbDel4.TabIndex = 0;
            this.ckbDel4.UseVisualStyleBackColor = true;
            this.ckbDel4.CheckedChanged += new System.EventHandler(this.CheckedChange);
            // 
            // picImage4
            // 
            this.picImage4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage4.Location = new System.Drawing.Point(0, 0);
            this.picImage4.Name = "picImage4";
            this.picImage4.Size = new System.Drawing.Size(140, 140);
            this.picImage4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage4.TabIndex = 0;
            this.picImage4.TabStop = false;
            // 
            // lblImageName4
            // 
            this.lblImageName4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblImageName4.Location = new System.Drawing.Point(0, 140);
            this.lblImageName4.Name = "lblImageName4";
            this.lblImageName4.Size = new System.Drawing.Size(140, 19);
            this.lblImageName4.TabIndex = 1;
            this.lblImageName4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPlate3
            // 
            this.pnlPlate3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPlate3.Controls.Add(this.ckbDel3);
            this.pnlPlate3.Controls.Add(this.picImage3);
            this.pnlPlate3.Controls.Add(this.lblImageName3);
            this.pnlPlate3.Location = new System.Drawing.Point(310, 301);
            this.pnlPlate3.Name = "pnlPlate3";
            this.pnlPlate3.Size = new System.Drawing.Size(142, 161);
            this.pnlPlate3.TabIndex = 24;
            // 
            // ckbDel3
            // 
            this.ckbDel3.AutoSize = true;
            this.ckbDel3.Location = new System.Drawing.Point(3, 3);
            this.ckbDel3.Name = "ckbDel3";
            this.ckbDel3.Size = new System.Drawing.Size(15, 14);
            this.ckbDel3.TabIndex = 0;
            this.ckbDel3.UseVisualStyleBackColor = true;
            this.ckbDel3.CheckedChanged += new System.EventHandler(this.CheckedChange);
            // 
            // picImage3
            // 
            this.picImage3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage3.Location = new System.Drawing.Point(0, 0);
            this.picImage3.Name = "picImage3";
            this.picImage3.Size = new System.Drawing.Size(140, 140);
            this.picImage3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage3.TabIndex = 0;
            this.picImage3.TabStop = false;
            // 
            // lblImageName3
            // 
            this.lblImageName3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblImageName3.Location = new System.Drawing.Point(0, 140);
            this.lblImageName3.Name = "lblImageName3";
            this.lblImageName3.Size = new System.Drawing.Size(140, 19);
            this.lblImageName3.TabIndex = 1;
            this.lblImageName3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPlate2
            // 
            this.pnlPlate2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPlate2.Controls.Add(this.ckbDel2);
            this.pnlPlate2.Controls.Add(this.picImage2);
            this.pnlPlate2.Controls.Add(this.lblImageName2);
            this.pnlPlate2.Location = new System.Drawing.Point(163, 301);
            this.pnlPlate2.Name = "pnlPlate2";
            this.pnlPlate2.Size = new System.Drawing.Size(142, 161);
            this.pnlPlate2.TabIndex = 23;
            // 
            // ckbDel2
            // 
            this.ckbDel2.AutoSize = true;
            this.ckbDel2.Location = new System.Drawing.Point(3, 3);
            this.ckbDel2.Name = "ckbDel2";
            this.ckbDel2.Size = new System.Drawing.Size(15, 14);
            this.ckbDel2.TabIndex = 0;
            this.ckbDel2.UseVisualStyleBackColor = true;
            this.ckbDel2.CheckedChanged += new System.EventHandler(this.CheckedChange);
            // 
            // picImage2
            // 
            this.picImage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage2.Location = new System.Drawing.Point(0, 0);
            this.picImage2.Name = "picImage2";
            this.picImage2.Size = new System.Drawing.Size(140, 140);
            this.picImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage2.TabIndex = 0;
            this.picImage2.TabStop = false;
            // 
            // lblImageName2
            // 
            this.lblImageName2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblImageName2.Location = new System.Drawing.Point(0, 140);
            this.lblImageName2.Name = "lblImageName2";
            this.lblImageName2.Size = new System.Drawing.Size(140, 19);
            this.lblImageName2.TabIndex = 1;
            this.lblImageName2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPlate1
            // 
            this.pnlPlate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPlate1.Controls.Add(this.ckbDel1);
            this.pnlPlate1.Controls.Add(this.picImage1);
            this.pnlPlate1.Controls.Add(this.lblImageName1);
            this.pnlPlate1.Location = new System.Drawing.Point(16, 301);
            this.pnlPlate1.Name = "pnlPlate1";
            this.pnlPlate1.Size = new System.Drawing.Size(142, 161);
            this.pnlPlate1.TabIndex = 22;
            // 
            // ckbDel1
            // 
            this.ckbDel1.AutoSize = true;
            this.ckbDel1.Location = new System.Drawing.Point(3, 3);
            this.ckbDel1.Name = "ckbDel1";
            this.ckbDel1.Size = new System.Drawing.Size(15, 14);
            this.ckbDel1.TabIndex = 0;
            this.ckbDel1.UseVisualStyleBackColor = true;
            this.ckbDel1.CheckedChanged += new System.EventHandler(this.CheckedChange);
            // 
            // picImage1
            // 
            this.picImage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage1.Location = new System.Drawing.Point(0, 0);
            this.picImage1.Name = "picImage1";
            this.picImage1.Size = new System.Drawing.Size(140, 140);
            this.picImage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage1.TabIndex = 0;
            this.picImage1.TabStop = false;
            // 
            // lblImageName1
            // 
            this.lblImageName1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblImageName1.Location = new System.Drawing.Point(0, 140);
            this.lblImageName1.Name = "lblImageName1";
            this.lblImageName1.Size = new System.Drawing.Size(140, 19);
            this.lblImageName1.TabIndex = 1;
            this.lblImageName1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(13, 279);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(59, 14);
            this.label27.TabIndex = 21;
            this.label27.Text = "プレビュー";
            // 
            // fpbImage8
            // 
            this.fpbImage8.BackColor = System.Drawing.Color.Transparent;
            this.fpbImage8.FilePath = "";
            this.fpbImage8.FileTypeText = "画像パス";
            this.fpbImage8.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.fpbImage8.Location = new System.Drawing.Point(153, 237);
            this.fpbImage8.Name = "fpbImage8";
            this.fpbImage8.PreviewControl = null;
            this.fpbImage8.ShowClearButton = true;
            this.fpbImage8.ShowPathText = true;
            this.fpbImage8.Size = new System.Drawing.Size(152, 23);
            this.fpbImage8.TabIndex = 19;
            this.fpbImage8.Tag = "8";
            this.fpbImage8.FileSelected += new SHARP.Advance.Win.UserControls.FileSelectedEventhandler(this.FileSelected);
            this.fpbImage8.FileCleared += new SHARP.Advance.Win.UserControls.FileClearedEventhandler(this.FileCleared);
            // 
            // fpbImage7
            // 
            this.fpbImage7.BackColor = System.Drawing.Color.Transparent;
            this.fpbImage7.FilePath = "";
            this.fpbImage7.FileTypeText = "画像パス";
            this.fpbImage7.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.fpbImage7.Location = new System.Drawing.Point(153, 212);
            this.fpbImage7.Name = "fpbImage7";
            this.fpbImage7.PreviewControl = null;
            this.fpbImage7.ShowClearButton = true;
            this.fpbImage7.ShowPathText = true;
            this.fpbImage7.Size = new System.Drawing.Size(149, 23);
            this.fpbImage7.TabIndex = 17;
            this.fpbImage7.Tag = "7";
            this.fpbImage7.FileSelected += new SHARP.Advance.Win.UserControls.FileSelectedEventhandler(this.FileSelected);
            this.fpbImage7.FileCleared += new SHARP.Advance.Win.UserControls.FileClearedEventhandler(this.FileCleared);
            // 
            // fpbImage6
            // 
            this.fpbImage6.BackColor = System.Drawing.Color.Transparent;
            this.fpbImage6.FilePath = "";
            this.fpbImage6.FileTypeText = "画像パス";
            this.fpbImage6.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.fpbImage6.Location = new System.Drawing.Point(153, 187);
            this.fpbImage6.Name = "fpbImage6";
            this.fpbImage6.PreviewControl = null;
            this.fpbImage6.ShowClearButton = true;
            this.fpbImage6.ShowPathText = true;
            this.fpbImage6.Size = new System.Drawing.Size(149, 23);
            this.fpbImage6.TabIndex = 15;
            this.fpbImage6.Tag = "6";
            this.fpbImage6.FileSelected += new SHARP.Advance.Win.UserControls.FileSelectedEventhandler(this.FileSelected);
            this.fpbImage6.FileCleared += new SHARP.Advance.Win.UserControls.FileClearedEventhandler(this.FileCleared);
            // 
            // fpbImage5
            // 
            this.fpbImage5.BackColor = System.Drawing.Color.Transparent;
            this.fpbImage5.FilePath = "";
            this.fpbImage5.FileTypeText = "画像パス";
            this.fpbImage5.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.fpbImage5.Location = new System.Drawing.Point(153, 162);
            this.fpbImage5.Name = "fpbImage5";
            this.fpbImage5.PreviewControl = null;
            this.fpbImage5.ShowClearButton = true;
            this.fpbImage5.ShowPathText = true;
            this.fpbImage5.Size = new System.Drawing.Size(149, 23);
            this.fpbImage5.TabIndex = 13;
            this.fpbImage5.Tag = "5";
            this.fpbImage5.FileSelected += new SHARP.Advance.Win.UserControls.FileSelectedEventhandler(this.FileSelected);
            this.fpbImage5.FileCleared += new SHARP.Advance.Win.UserControls.FileClearedEventhandler(this.FileCleared);
            // 
            // fpbImage4
            // 
            this.fpbImage4.BackColor = System.Drawing.Color.Transparent;
            this.fpbImage4.FilePath = "";
            this.fpbImage4.FileTypeText = "画像パス";
            this.fpbImage4.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.fpbImage4.Location = new System.Drawing.Point(153, 137);
            this.fpbImage4.Name = "fpbImage4";
            this.fpbImage4.PreviewControl = null;
            this.fpbImage4.ShowClearButton = true;
            this.fpbImage4.ShowPathText = true;
            this.fpbImage4.Size = new System.Drawing.Size(149, 23);
            this.fpbImage4.TabIndex = 11;
            this.fpbImage4.Tag = "4";
            this.fpbImage4.FileSelected += new SHARP.Advance.Win.UserControls.FileSelectedEventhandler(this.FileSelected);
            this.fpbImage4.FileCleared += new SHARP.Advance.Win.UserControls.FileClearedEventhandler(this.FileCleared);
            // 
            // fpbImage3
            // 
            this.fpbImage3.BackColor = System.Drawing.Color.Transparent;
            this.fpbImage3.FilePath = "";
            this.fpbImage3.FileTypeText = "画像パス";
            this.fpbImage3.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.fpbImage3.Location = new System.Drawing.Point(153, 112);
            this.fpbImage3.Name = "fpbImage3";
            this.fpbImage3.PreviewControl = null;
            this.fpbImage3.ShowClearButton = true;
            this.fpbImage3.ShowPathText = true;
            this.fpbImage3.Size = new System.Drawing.Size(149, 23);
            this.fpbImage3.TabIndex = 9;
            this.fpbImage3.Tag = "3";
            this.fpbImage3.FileSelected += new SHARP.Advance.Win.UserControls.FileSelectedEventhandler(this.FileSelected);
            this.fpbImage3.FileCleared += new SHARP.Advance.Win.UserControls.FileClearedEventhandler(this.FileCleared);
            // 
            // fpbImage2
            // 
            this.fpbImage2.BackColor = System.Drawing.Color.Transparent;
            this.fpbImage2.FilePath = "";
            this.fpbImage2.FileTypeText = "画像パス";
            this.fpbImage2.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.fpbImage2.Location = new System.Drawing.Point(153, 87);
            this.fpbImage2.Name = "fpbImage2";
            this.fpbImage2.PreviewControl = null;
            this.fpbImage2.ShowClearButton = true;
            this.fpbImage2.ShowPathText = true;
            this.fpbImage2.Size = new System.Drawing.Size(149, 23);
            this.fpbImage2.TabIndex = 7;
            this.fpbImage2.Tag = "2";
            this.fpbImage2.FileSelected += new SHARP.Advance.Win.UserControls.FileSelectedEventhandler(this.FileSelected);
            this.fpbImage2.FileCleared += new SHARP.Advance.Win.UserControls.FileClearedEventhandler(this.FileCleared);
            // 
            // fpbImage1
            // 
            this.fpbImage1.BackColor = System.Drawing.Color.Transparent;
            this.fpbImage1.FilePath = "";
            this.fpbImage1.FileTypeText = "画像パス";
            this.fpbImage1.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.fpbImage1.Location = new System.Drawing.Point(153, 62);
            this.fpbImage1.Name = "fpbImage1";
            this.fpbImage1.PreviewControl = null;
            this.fpbImage1.ShowClearButton = true;
            this.fpbImage1.ShowPathText = true;
            this.fpbImage1.Size = new System.Drawing.Size(149, 23);
            this.fpbImage1.TabIndex = 5;
            this.fpbImage1.Tag = "1";
            this.fpbImage1.FileSelected += new SHARP.Advance.Win.UserControls.FileSelectedEventhandler(this.FileSelected);
            this.fpbImage1.FileCleared += new SHARP.Advance.Win.UserControls.FileClearedEventhandler(this.FileCleared);
            // 
            // simpleComment1
            // 
            this.simpleComment1.AutoSize = true;
            this.simpleComment1.BackColor = System.Drawing.Color.Transparent;
            this.simpleComment1.Comment = "スライドショーモジュールを設定します。";
            this.simpleComment1.CommentFont = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simpleComment1.CommentForeColor = System.Drawing.SystemColors.ControlText;
            this.simpleComment1.IconAlign = SHARP.Advance.Win.UserControls.SimpleComment.IMAGE_ALIGN.LEFT;
            this.simpleComment1.IconImage = ((System.Drawing.Image)(resources.GetObject("simpleComment1.IconImage")));
            this.simpleComment1.Location = new System.Drawing.Point(10, 646);
            this.simpleComment1.Name = "simpleComment1";
            this.simpleComment1.Size = new System.Drawing.Size(241, 22);
            this.simpleComment1.TabIndex = 32;
            // 
            // P0120
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScroll = false;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(611, 683);
            this.Controls.Add(this.simpleComment1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlPlate8);
            this.Controls.Add(this.pnlPlate7);
            this.Controls.Add(this.pnlPlate6);
            this.Controls.Add(this.pnlPlate5);
            this.Controls.Add(this.pnlPlate4);
            this.Controls.Add(this.pnlPlate3);
            this.Controls.Add(this.pnlPlate2);
            this.Controls.Add(this.pnlPlate1);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.btnImageDelete);
            this.Controls.Add(this.fpbImage8);
            this.Controls.Add(this.fpbImage7);
            this.Controls.Add(this.fpbImage6);
            this.Controls.Add(this.fpbImage5);
            this.Controls.Add(this.fpbImage4);
            this.Controls.Add(this.fpbImage3);
            this.Controls.Add(this.fpbImage2);
            this.Controls.Add(this.fpbImage1);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbInterval);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.label1);
            this.Name = "P0120";
            this.Text = "スライドショーモジュール設定";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.P0120_FormClosed);
            this.Load += new System.EventHandler(this.P0120_Load);
            this.pnlPlate8.ResumeLayout(false);
            this.pnlPlate8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage8)).EndInit();
            this.pnlPlate7.ResumeLayout(false);
            this.pnlPlate7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage7)).EndInit();
            this.pnlPlate6.ResumeLayout(false);
            this.pnlPlate6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage6)).EndInit();
            this.pnlPlate5.ResumeLayout(false);
            this.pnlPlate5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage5)).EndInit();
            this.pnlPlate4.ResumeLayout(false);
            this.pnlPlate4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage4)).EndInit();
            this.pnlPlate3.ResumeLayout(false);
            this.pnlPlate3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage3)).EndInit();
            this.pnlPlate2.ResumeLayout(false);
            this.pnlPlate2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage2)).EndInit();
            this.pnlPlate1.ResumeLayout(false);
            this.pnlPlate1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbInterval;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private SHARP.Advance.Win.UserControls.FilePathButton fpbImage1;
        private SHARP.Advance.Win.UserControls.FilePathButton fpbImage2;
        private SHARP.Advance.Win.UserControls.FilePathButton fpbImage3;
        private SHARP.Advance.Win.UserControls.FilePathButton fpbImage4;
        private SHARP.Advance.Win.UserControls.FilePathButton fpbImage5;
        private SHARP.Advance.Win.UserControls.FilePathButton fpbImage6;
        private SHARP.Advance.Win.UserControls.FilePathButton fpbImage7;
        private SHARP.Advance.Win.UserControls.FilePathButton fpbImage8;
        private System.Windows.Forms.Button btnImageDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlPlate8;
        private System.Windows.Forms.CheckBox ckbDel8;
        private System.Windows.Forms.PictureBox picImage8;
        private System.Windows.Forms.Label lblImageName8;
        private System.Windows.Forms.Panel pnlPlate7;
        private System.Windows.Forms.CheckBox ckbDel7;
        private System.Windows.Forms.PictureBox picImage7;
        private System.Windows.Forms.Label lblImageName7;
        private System.Windows.Forms.Panel pnlPlate6;
        private System.Windows.Forms.CheckBox ckbDel6;
        private System.Windows.Forms.PictureBox picImage6;
        private System.Windows.Forms.Label lblImageName6;
        private System.Windows.Forms.Panel pnlPlate5;
        private System.Windows.Forms.CheckBox ckbDel5;
        private System.Windows.Forms.PictureBox picImage5;
        private System.Windows.Forms.Label lblImageName5;
        private System.Windows.Forms.Panel pnlPlate4;
        private System.Windows.Forms.CheckBox ckbDel4;
        private System.Windows.Forms.PictureBox picImage4;
        private System.Windows.Forms.Label lblImageName4;
        private System.Windows.Forms.Panel pnlPlate3;
        private System.Windows.Forms.CheckBox ckbDel3;
        private System.Windows.Forms.PictureBox picImage3;
        private System.Windows.Forms.Label lblImageName3;
        private System.Windows.Forms.Panel pnlPlate2;
        private System.Windows.Forms.CheckBox ckbDel2;
        private System.Windows.Forms.PictureBox picImage2;
        private System.Windows.Forms.Label lblImageName2;
        private System.Windows.Forms.Panel pnlPlate1;
        private System.Windows.Forms.CheckBox ckbDel1;
        private System.Windows.Forms.PictureBox picImage1;
        private System.Windows.Forms.Label lblImageName1;
        private System.Windows.Forms.Label label27;
        private SHARP.Advance.Win.UserControls.SimpleComment simpleComment1;
    }
}
