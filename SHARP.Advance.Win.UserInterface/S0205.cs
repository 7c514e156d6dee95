/*
 * Drives a sub-form with two tabs: a layout tab that mocks up page regions (header, menu bar, main
 * image, side menus, main article, footer) and holds a list of item parts, and a settings tab for
 * page colours, background image, item count, frame width and page-turn labels. On load,
 * S0205Logic supplies the layout pattern, the saved item rows and the page settings. Any edit sets
 * AdvanceProperties.IsEditedSubForm, which closing checks before offering to save. SaveData
 * validates, then passes one AdvanceDataAcccessUtil, after BeginTrans, to the item-list write, the
 * settings write and the job schedule. extractItemBaseId tracks listed item ids so the same item
 * is never listed twice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Data;

namespace SHARP.Advance.Win.UserInterface
{
	public class S0205 : BaseSubForm
	{
		/// <summary>
		/// Builds the control tree: the layout tab docks FunctionArea on top and LayoutArea below
		/// it, and the settings tab places labels at x=31 and editors at x=222; every settings
		/// editor reports changes to EditForm, and M_MainArticle reports added, removed and paint
		/// events to this form.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(S0205));
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.pnlLayoutAreaBase = new System.Windows.Forms.Panel();
			this.LayoutArea = new System.Windows.Forms.Panel();
			this.MainArea = new System.Windows.Forms.Panel();
			this.M_MainArticleBase = new System.Windows.Forms.Panel();
			this.M_MainArticle = new ObjectListBox();
			this.itemParts1 = new ItemParts();
			this.L_Menu1 = new System.Windows.Forms.Panel();
			this.L_Menu2 = new System.Windows.Forms.Panel();
			this.FooterArea = new System.Windows.Forms.Panel();
			this.F_Ftta = new System.Windows.Forms.Panel();
			this.HeaderArea = new System.Windows.Forms.Panel();
			this.MainImage = new System.Windows.Forms.Panel();
			this.H_Menu = new System.Windows.Forms.Panel();
			this.H_Menu_Base = new System.Windows.Forms.Panel();
			this.Header = new System.Windows.Forms.Panel();
			this.FunctionArea = new System.Windows.Forms.Panel();
			this.btnViewSetting = new System.Windows.Forms.Button();
			this.btnItemExtract = new System.Windows.Forms.Button();
			this.btnRemoveAll = new System.Windows.Forms.Button();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.pnlSettingAreaBase = new System.Windows.Forms.Panel();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.txbPrevPage = new System.Windows.Forms.TextBox();
			this.txbNextPage = new System.Windows.Forms.TextBox();
			this.cmbItemFrameWidth = new System.Windows.Forms.ComboBox();
			this.uneItemNum = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.fpbBackImage = new FilePathButton();
			this.cibItemFrameBackColor = new ColorImageBox();
			this.cibItemNameBackColor = new ColorImageBox();
			this.cibItemFrameColor = new ColorImageBox();
			this.cibBackColor = new ColorImageBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.utcItemSale = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.SettingArea = new System.Windows.Forms.Panel();
			this.btnSetting = new System.Windows.Forms.Button();
			this.simpleComment1 = new SimpleComment();
			this.ultraTabPageControl1.SuspendLayout();
			this.pnlLayoutAreaBase.SuspendLayout();
			this.LayoutArea.SuspendLayout();
			this.MainArea.SuspendLayout();
			this.M_MainArticleBase.SuspendLayout();
			this.M_MainArticle.SuspendLayout();
			this.FooterArea.SuspendLayout();
			this.HeaderArea.SuspendLayout();
			this.H_Menu.SuspendLayout();
			this.FunctionArea.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			this.pnlSettingAreaBase.SuspendLayout();
			((ISupportInitialize)this.uneItemNum).BeginInit();
			((ISupportInitialize)this.utcItemSale).BeginInit();
			this.utcItemSale.SuspendLayout();
			this.SettingArea.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.pnlLayoutAreaBase);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(762, 549);
			// 
			// pnlLayoutAreaBase
			// 
			this.pnlLayoutAreaBase.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left));
			this.pnlLayoutAreaBase.BackColor = System.Drawing.Color.Transparent;
			this.pnlLayoutAreaBase.Controls.Add(this.LayoutArea);
			this.pnlLayoutAreaBase.Controls.Add(this.FunctionArea);
			this.pnlLayoutAreaBase.Location = new System.Drawing.Point(0, 3);
			this.pnlLayoutAreaBase.Name = "pnlLayoutAreaBase";
			this.pnlLayoutAreaBase.Size = new System.Drawing.Size(766, 546);
			this.pnlLayoutAreaBase.TabIndex = 0;
			// 
			// LayoutArea
			// 
			this.LayoutArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LayoutArea.Controls.Add(this.MainArea);
			this.LayoutArea.Controls.Add(this.FooterArea);
			this.LayoutArea.Controls.Add(this.HeaderArea);
			this.LayoutArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LayoutArea.Location = new System.Drawing.Point(0, 40);
			this.LayoutArea.Name = "LayoutArea";
			this.LayoutArea.Padding = new System.Windows.Forms.Padding(5);
			this.LayoutArea.Size = new System.Drawing.Size(766, 506);
			this.LayoutArea.TabIndex = 1;
			// 
			// MainArea
			// 
			this.MainArea.Controls.Add(this.M_MainArticleBase);
			this.MainArea.Controls.Add(this.L_Menu1);
			this.MainArea.Controls.Add(this.L_Menu2);
			this.MainArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MainArea.Location = new System.Drawing.Point(5, 65);
			this.MainArea.Name = "MainArea";
			this.MainArea.Size = new System.Drawing.Size(754, 414);
			this.MainArea.TabIndex = 4;
			// 
			// M_MainArticleBase
			// 
			this.M_MainArticleBase.Controls.Add(this.M_MainArticle);
			this.M_MainArticleBase.Dock = System.Windows.Forms.DockStyle.Fill;
			this.M_MainArticleBase.Location = new System.Drawing.Point(60, 0);
			this.M_MainArticleBase.Margin = new System.Windows.Forms.Padding(0);
			this.M_MainArticleBase.Name = "M_MainArticleBase";
			this.M_MainArticleBase.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.M_MainArticleBase.Size = new System.Drawing.Size(634, 414);
			this.M_MainArticleBase.TabIndex = 4;
			// 
			// M_MainArticle
			// 
			this.M_MainArticle.AllowDrop = true;
			this.M_MainArticle.AutoScroll = true;
			this.M_MainArticle.BackColor = System.Drawing.Color.Transparent;
			this.M_MainArticle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.M_MainArticle.Controls.Add(this.itemParts1);
			this.M_MainArticle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.M_MainArticle.Location = new System.Drawing.Point(1, 0);
			this.M_MainArticle.Name = "M_MainArticle";
			this.M_MainArticle.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
			this.M_MainArticle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.M_MainArticle.Size = new System.Drawing.Size(632, 414);
			this.M_MainArticle.TabIndex = 0;
			this.M_MainArticle.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.ObjectListBox_ControlAddRemoved);
			this.M_MainArticle.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.ObjectListBox_ControlAddRemoved);
			this.M_MainArticle.Paint += new System.Windows.Forms.PaintEventHandler(this.ObjectListBox_Paint);
			// 
			// itemParts1
			// 
			itemParts1.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
			itemParts1.BodySize = new System.Drawing.Size(579, 68);
			itemParts1.Data = null;
			this.M_MainArticle.SetFlowBreak(itemParts1, true);
			itemParts1.Font = new System.Drawing.Font("MS UI Gothic", 10.0f);
			itemParts1.FrameColor = System.Drawing.Color.Orange;
			itemParts1.Id = "";
			itemParts1.IsConvert = false;
			itemParts1.ItemBasicId = "";
			itemParts1.ItemExposition = "";
			itemParts1.ItemImage = null;
			itemParts1.ItemName = "";
			itemParts1.Location = new System.Drawing.Point(25, 10);
			itemParts1.Margin = new System.Windows.Forms.Padding(25, 0, 0, 10);
			itemParts1.Name = "itemParts1";
			itemParts1.Size = new System.Drawing.Size(579, 68);
			itemParts1.TabIndex = 0;
			// 
			// L_Menu1
			// 
			this.L_Menu1.BackColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.L_Menu1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.L_Menu1.Dock = System.Windows.Forms.DockStyle.Left;
			this.L_Menu1.Location = new System.Drawing.Point(0, 0);
			this.L_Menu1.Name = "L_Menu1";
			this.L_Menu1.Size = new System.Drawing.Size(60, 414);
			this.L_Menu1.TabIndex = 0;
			// 
			// L_Menu2
			// 
			this.L_Menu2.BackColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.L_Menu2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.L_Menu2.Dock = System.Windows.Forms.DockStyle.Right;
			this.L_Menu2.Location = new System.Drawing.Point(694, 0);
			this.L_Menu2.Name = "L_Menu2";
			this.L_Menu2.Size = new System.Drawing.Size(60, 414);
			this.L_Menu2.TabIndex = 1;
			// 
			// FooterArea
			// 
			this.FooterArea.Controls.Add(this.F_Ftta);
			this.FooterArea.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.FooterArea.Location = new System.Drawing.Point(5, 479);
			this.FooterArea.Name = "FooterArea";
			this.FooterArea.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.FooterArea.Size = new System.Drawing.Size(754, 20);
			this.FooterArea.TabIndex = 3;
			// 
			// F_Ftta
			// 
			this.F_Ftta.BackColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.F_Ftta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.F_Ftta.Dock = System.Windows.Forms.DockStyle.Fill;
			this.F_Ftta.Location = new System.Drawing.Point(0, 1);
			this.F_Ftta.Margin = new System.Windows.Forms.Padding(0);
			this.F_Ftta.Name = "F_Ftta";
			this.F_Ftta.Size = new System.Drawing.Size(754, 19);
			this.F_Ftta.TabIndex = 0;
			// 
			// HeaderArea
			// 
			this.HeaderArea.Controls.Add(this.MainImage);
			this.HeaderArea.Controls.Add(this.H_Menu);
			this.HeaderArea.Controls.Add(this.Header);
			this.HeaderArea.Dock = System.Windows.Forms.DockStyle.Top;
			this.HeaderArea.Location = new System.Drawing.Point(5, 5);
			this.HeaderArea.Name = "HeaderArea";
			this.HeaderArea.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.HeaderArea.Size = new System.Drawing.Size(754, 60);
			this.HeaderArea.TabIndex = 2;
			// 
			// MainImage
			// 
			this.MainImage.BackColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.MainImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.MainImage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MainImage.Location = new System.Drawing.Point(0, 37);
			this.MainImage.Margin = new System.Windows.Forms.Padding(0);
			this.MainImage.Name = "MainImage";
			this.MainImage.Size = new System.Drawing.Size(754, 22);
			this.MainImage.TabIndex = 1;
			// 
			// H_Menu
			// 
			this.H_Menu.Controls.Add(this.H_Menu_Base);
			this.H_Menu.Dock = System.Windows.Forms.DockStyle.Top;
			this.H_Menu.Location = new System.Drawing.Point(0, 22);
			this.H_Menu.Margin = new System.Windows.Forms.Padding(0);
			this.H_Menu.Name = "H_Menu";
			this.H_Menu.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.H_Menu.Size = new System.Drawing.Size(754, 15);
			this.H_Menu.TabIndex = 2;
			// 
			// H_Menu_Base
			// 
			this.H_Menu_Base.BackColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.H_Menu_Base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.H_Menu_Base.Dock = System.Windows.Forms.DockStyle.Fill;
			this.H_Menu_Base.Location = new System.Drawing.Point(0, 1);
			this.H_Menu_Base.Name = "H_Menu_Base";
			this.H_Menu_Base.Size = new System.Drawing.Size(754, 13);
			this.H_Menu_Base.TabIndex = 0;
			// 
			// Header
			// 
			this.Header.BackColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.Header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Header.Dock = System.Windows.Forms.DockStyle.Top;
			this.Header.Location = new System.Drawing.Point(0, 0);
			this.Header.Margin = new System.Windows.Forms.Padding(0);
			this.Header.Name = "Header";
			this.Header.Size = new System.Drawing.Size(754, 22);
			this.Header.TabIndex = 0;
			// 
			// FunctionArea
			// 
			this.FunctionArea.BackColor = System.Drawing.Color.Transparent;
			this.FunctionArea.Controls.Add(this.btnViewSetting);
			this.FunctionArea.Controls.Add(this.btnItemExtract);
			this.FunctionArea.Controls.Add(this.btnRemoveAll);
			this.FunctionArea.Dock = System.Windows.Forms.DockStyle.Top;
			this.FunctionArea.Location = new System.Drawing.Point(0, 0);
			this.FunctionArea.Name = "FunctionArea";
			this.FunctionArea.Size = new System.Drawing.Size(766, 40);
			this.FunctionArea.TabIndex = 0;
			// 
			// btnViewSetting
			// 
			this.btnViewSetting.Location = new System.Drawing.Point(554, 7);
			this.btnViewSetting.Name = "btnViewSetting";
			this.btnViewSetting.Size = new System.Drawing.Size(100, 27);
			this.btnViewSetting.TabIndex = 1;
			this.btnViewSetting.Text = "表示項目設定";
			this.btnViewSetting.UseVisualStyleBackColor = true;
			this.btnViewSetting.Click += new System.EventHandler(this.btnViewSetting_Click);
			// 
			// btnItemExtract
			// 
			this.btnItemExtract.Location = new System.Drawing.Point(660, 7);
			this.btnItemExtract.Name = "btnItemExtract";
			this.btnItemExtract.Size = new System.Drawing.Size(100, 27);
			this.btnItemExtract.TabIndex = 2;
			this.btnItemExtract.Text = "商品抽出";
			this.btnItemExtract.UseVisualStyleBackColor = true;
			this.btnItemExtract.Click += new System.EventHandler(this.btnItemExtract_Click);
			// 
			// btnRemoveAll
			// 
			this.btnRemoveAll.Location = new System.Drawing.Point(6, 7);
			this.btnRemoveAll.Name = "btnRemoveAll";
			this.btnRemoveAll.Size = new System.Drawing.Size(100, 27);
			this.btnRemoveAll.TabIndex = 0;
			this.btnRemoveAll.Text = "すべて削除";
			this.btnRemoveAll.UseVisualStyleBackColor = true;
			this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.pnlSettingAreaBase);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(762, 549);
			// 
			// pnlSettingAreaBase
			// 
			this.pnlSettingAreaBase.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left));
			this.pnlSettingAreaBase.BackColor = System.Drawing.Color.Transparent;
			this.pnlSettingAreaBase.Controls.Add(this.label11);
			this.pnlSettingAreaBase.Controls.Add(this.label10);
			this.pnlSettingAreaBase.Controls.Add(this.txbPrevPage);
			this.pnlSettingAreaBase.Controls.Add(this.txbNextPage);
			this.pnlSettingAreaBase.Controls.Add(this.cmbItemFrameWidth);
			this.pnlSettingAreaBase.Controls.Add(this.uneItemNum);
			this.pnlSettingAreaBase.Controls.Add(this.fpbBackImage);
			this.pnlSettingAreaBase.Controls.Add(this.cibItemFrameBackColor);
			this.pnlSettingAreaBase.Controls.Add(this.cibItemNameBackColor);
			this.pnlSettingAreaBase.Controls.Add(this.cibItemFrameColor);
			this.pnlSettingAreaBase.Controls.Add(this.cibBackColor);
			this.pnlSettingAreaBase.Controls.Add(this.label6);
			this.pnlSettingAreaBase.Controls.Add(this.label9);
			this.pnlSettingAreaBase.Controls.Add(this.label8);
			this.pnlSettingAreaBase.Controls.Add(this.label7);
			this.pnlSettingAreaBase.Controls.Add(this.label5);
			this.pnlSettingAreaBase.Controls.Add(this.label4);
			this.pnlSettingAreaBase.Controls.Add(this.label3);
			this.pnlSettingAreaBase.Controls.Add(this.label2);
			this.pnlSettingAreaBase.Controls.Add(this.label1);
			this.pnlSettingAreaBase.Location = new System.Drawing.Point(3, 0);
			this.pnlSettingAreaBase.Name = "pnlSettingAreaBase";
			this.pnlSettingAreaBase.Size = new System.Drawing.Size(625, 546);
			this.pnlSettingAreaBase.TabIndex = 0;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(424, 330);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(88, 14);
			this.label11.TabIndex = 19;
			this.label11.Text = "例) 前ページへ";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(424, 295);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(88, 14);
			this.label10.TabIndex = 16;
			this.label10.Text = "例) 次ページへ";
			// 
			// txbPrevPage
			// 
			this.txbPrevPage.Location = new System.Drawing.Point(222, 327);
			this.txbPrevPage.MaxLength = 16;
			this.txbPrevPage.Name = "txbPrevPage";
			this.txbPrevPage.Size = new System.Drawing.Size(196, 21);
			this.txbPrevPage.TabIndex = 18;
			this.txbPrevPage.TextChanged += new System.EventHandler(this.EditForm);
			// 
			// txbNextPage
			// 
			this.txbNextPage.Location = new System.Drawing.Point(222, 292);
			this.txbNextPage.MaxLength = 16;
			this.txbNextPage.Name = "txbNextPage";
			this.txbNextPage.Size = new System.Drawing.Size(196, 21);
			this.txbNextPage.TabIndex = 15;
			this.txbNextPage.TextChanged += new System.EventHandler(this.EditForm);
			// 
			// cmbItemFrameWidth
			// 
			this.cmbItemFrameWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbItemFrameWidth.FormattingEnabled = true;
			this.cmbItemFrameWidth.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5"});
			this.cmbItemFrameWidth.Location = new System.Drawing.Point(222, 140);
			this.cmbItemFrameWidth.Name = "cmbItemFrameWidth";
			this.cmbItemFrameWidth.Size = new System.Drawing.Size(39, 21);
			this.cmbItemFrameWidth.TabIndex = 7;
			this.cmbItemFrameWidth.SelectedIndexChanged += new System.EventHandler(this.EditForm);
			// 
			// uneItemNum
			// 
			this.uneItemNum.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.uneItemNum.Location = new System.Drawing.Point(222, 104);
			this.uneItemNum.MaskInput = "nnn";
			this.uneItemNum.MaxValue = 100;
			this.uneItemNum.MinValue = 0;
			this.uneItemNum.Name = "uneItemNum";
			this.uneItemNum.Nullable = true;
			this.uneItemNum.PromptChar = ' ';
			this.uneItemNum.Size = new System.Drawing.Size(39, 22);
			this.uneItemNum.TabIndex = 5;
			this.uneItemNum.ValueChanged += new EventHandler(this.EditForm);
			// 
			// fpbBackImage
			// 
			this.fpbBackImage.BackColor = System.Drawing.Color.Transparent;
			this.fpbBackImage.FilePath = "./img/image.jpg";
			this.fpbBackImage.FileTypeText = "画像パス";
			this.fpbBackImage.Font = new System.Drawing.Font("MS UI Gothic", 10.0f);
			this.fpbBackImage.Location = new System.Drawing.Point(222, 67);
			this.fpbBackImage.Name = "fpbBackImage";
			this.fpbBackImage.PreviewControl = null;
			this.fpbBackImage.ShowClearButton = true;
			this.fpbBackImage.ShowPathText = true;
			this.fpbBackImage.Size = new System.Drawing.Size(255, 23);
			this.fpbBackImage.TabIndex = 3;
			this.fpbBackImage.FileSelected += new SHARP.Advance.Win.UserControls.FileSelectedEventhandler(this.EditForm);
			this.fpbBackImage.FileCleared += new SHARP.Advance.Win.UserControls.FileClearedEventhandler(this.EditForm);
			// 
			// cibItemFrameBackColor
			// 
			this.cibItemFrameBackColor.BackColor = System.Drawing.Color.Transparent;
			this.cibItemFrameBackColor.Font = new System.Drawing.Font("MS UI Gothic", 10.0f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.cibItemFrameBackColor.Location = new System.Drawing.Point(222, 253);
			this.cibItemFrameBackColor.Name = "cibItemFrameBackColor";
			this.cibItemFrameBackColor.SelectedColor = null;
			this.cibItemFrameBackColor.Size = new System.Drawing.Size(157, 25);
			this.cibItemFrameBackColor.TabIndex = 13;
			this.cibItemFrameBackColor.RgbChange += new SHARP.Advance.Win.UserControls.RgbChangeEventHandler(this.EditForm);
			// 
			// cibItemNameBackColor
			// 
			this.cibItemNameBackColor.BackColor = System.Drawing.Color.Transparent;
			this.cibItemNameBackColor.Font = new System.Drawing.Font("MS UI Gothic", 10.0f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.cibItemNameBackColor.Location = new System.Drawing.Point(222, 214);
			this.cibItemNameBackColor.Name = "cibItemNameBackColor";
			this.cibItemNameBackColor.SelectedColor = null;
			this.cibItemNameBackColor.Size = new System.Drawing.Size(157, 25);
			this.cibItemNameBackColor.TabIndex = 11;
			this.cibItemNameBackColor.RgbChange += new SHARP.Advance.Win.UserControls.RgbChangeEventHandler(this.EditForm);
			// 
			// cibItemFrameColor
			// 
			this.cibItemFrameColor.BackColor = System.Drawing.Color.Transparent;
			this.cibItemFrameColor.Font = new System.Drawing.Font("MS UI Gothic", 10.0f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.cibItemFrameColor.Location = new System.Drawing.Point(222, 175);
			this.cibItemFrameColor.Name = "cibItemFrameColor";
			this.cibItemFrameColor.SelectedColor = null;
			this.cibItemFrameColor.Size = new System.Drawing.Size(157, 25);
			this.cibItemFrameColor.TabIndex = 9;
			this.cibItemFrameColor.RgbChange += new SHARP.Advance.Win.UserControls.RgbChangeEventHandler(this.EditForm);
			// 
			// cibBackColor
			// 
			this.cibBackColor.BackColor = System.Drawing.Color.Transparent;
			this.cibBackColor.Font = new System.Drawing.Font("MS UI Gothic", 10.0f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.cibBackColor.Location = new System.Drawing.Point(222, 28);
			this.cibBackColor.Name = "cibBackColor";
			this.cibBackColor.SelectedColor = null;
			this.cibBackColor.Size = new System.Drawing.Size(157, 25);
			this.cibBackColor.TabIndex = 1;
			this.cibBackColor.RgbChange += new SHARP.Advance.Win.UserControls.RgbChangeEventHandler(this.EditForm);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(31, 219);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(102, 14);
			this.label6.TabIndex = 10;
			this.label6.Text = "商品名の背景色";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(31, 330);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(118, 14);
			this.label9.TabIndex = 17;
			this.label9.Text = "ページ繰りボタン(前)";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(31, 295);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(118, 14);
			this.label8.TabIndex = 14;
			this.label8.Text = "ページ繰りボタン(次)";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(31, 258);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(145, 14);
			this.label7.TabIndex = 12;
			this.label7.Text = "商品アイテム枠の背景色";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(31, 180);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(117, 14);
			this.label5.TabIndex = 8;
			this.label5.Text = "商品アイテム枠の色";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(31, 143);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(127, 14);
			this.label4.TabIndex = 6;
			this.label4.Text = "商品アイテム枠の太さ";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(31, 108);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(152, 14);
			this.label3.TabIndex = 4;
			this.label3.Text = "1ページに表示する商品数";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(31, 71);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 14);
			this.label2.TabIndex = 2;
			this.label2.Text = "背景画像";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(31, 33);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(49, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "背景色";
			// 
			// utcItemSale
			// 
			this.utcItemSale.Controls.Add(this.ultraTabSharedControlsPage1);
			this.utcItemSale.Controls.Add(this.ultraTabPageControl1);
			this.utcItemSale.Controls.Add(this.ultraTabPageControl2);
			this.utcItemSale.Location = new System.Drawing.Point(5, 5);
			this.utcItemSale.Name = "utcItemSale";
			this.utcItemSale.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.utcItemSale.Size = new System.Drawing.Size(766, 575);
			this.utcItemSale.TabIndex = 0;
			ultraTab.TabPage = this.ultraTabPageControl1;
			ultraTab.Text = "レイアウト";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "設定";
			this.utcItemSale.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { ultraTab, ultraTab2 });
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(762, 549);
			// 
			// SettingArea
			// 
			this.SettingArea.BackColor = System.Drawing.Color.Transparent;
			this.SettingArea.Controls.Add(this.simpleComment1);
			this.SettingArea.Controls.Add(this.btnSetting);
			this.SettingArea.Location = new System.Drawing.Point(5, 580);
			this.SettingArea.Name = "SettingArea";
			this.SettingArea.Size = new System.Drawing.Size(766, 47);
			this.SettingArea.TabIndex = 1;
			// 
			// btnSetting
			// 
			this.btnSetting.Location = new System.Drawing.Point(681, 10);
			this.btnSetting.Name = "btnSetting";
			this.btnSetting.Size = new System.Drawing.Size(80, 27);
			this.btnSetting.TabIndex = 0;
			this.btnSetting.Text = "設定保存";
			this.btnSetting.UseVisualStyleBackColor = true;
			this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
			// 
			// simpleComment1
			// 
			this.simpleComment1.AutoSize = true;
			this.simpleComment1.BackColor = System.Drawing.Color.Transparent;
			this.simpleComment1.Comment = "商品の表示項目・選択・並び替えができます。\r\n[商品抽出]ボタンから商品を選択し、「表示項目設定」ボタンを押して、表示する内容を設定して" +
                "ください。";
			this.simpleComment1.CommentFont = new System.Drawing.Font("MS UI Gothic", 10.0f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.simpleComment1.CommentForeColor = System.Drawing.SystemColors.ControlText;
			this.simpleComment1.IconAlign = SimpleComment.IMAGE_ALIGN.TOP;
			this.simpleComment1.IconImage = ((System.Drawing.Image)(resources.GetObject("simpleComment1.IconImage")));
			this.simpleComment1.Location = new System.Drawing.Point(7, 3);
			this.simpleComment1.Name = "simpleComment1";
			this.simpleComment1.Size = new System.Drawing.Size(613, 36);
			this.simpleComment1.TabIndex = 1;
			// 
			// S0205
			// 
			base.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			base.ClientSize = new System.Drawing.Size(776, 634);
			base.Controls.Add(this.utcItemSale);
			base.Controls.Add(this.SettingArea);
			base.Name = "S0205";
			base.Padding = new System.Windows.Forms.Padding(5);
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S0205_FormClosing);
			base.ResizeEnd += new EventHandler(this.S0205_ResizeEnd);
			base.Load += new System.EventHandler(this.S0205_Load);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.pnlLayoutAreaBase.ResumeLayout(false);
			this.LayoutArea.ResumeLayout(false);
			this.MainArea.ResumeLayout(false);
			this.M_MainArticleBase.ResumeLayout(false);
			this.M_MainArticle.ResumeLayout(false);
			this.FooterArea.ResumeLayout(false);
			this.HeaderArea.ResumeLayout(false);
			this.H_Menu.ResumeLayout(false);
			this.FunctionArea.ResumeLayout(false);
			this.ultraTabPageControl2.ResumeLayout(false);
			this.pnlSettingAreaBase.ResumeLayout(false);
			this.pnlSettingAreaBase.PerformLayout();
			((ISupportInitialize)this.uneItemNum).EndInit();
			((ISupportInitialize)this.utcItemSale).EndInit();
			this.utcItemSale.ResumeLayout(false);
			this.SettingArea.ResumeLayout(false);
			this.SettingArea.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Width reserved for the list's vertical scroll bar when AddPartsItem sizes each item
		/// body.
		/// </summary>
		private const int SCROLL_BAR_WIDTH = 25;
		/// <summary>
		/// Indexes into utcItemSale.Tabs; InputCheck uses TAB_SETTING to switch to the settings tab
		/// when a field fails.
		/// </summary>
		private const int TAB_LAYOUT = 0;
		private const int TAB_SETTING = 1;
		/// <summary>
		/// Message ids passed to AdvanceMessageBox: I001 after a successful save, Q005 when closing
		/// with edits, Q018 before deleting items, W003 for validation warnings.
		/// </summary>
		private const string MESSAGE_ID_I001 = "I001";
		private const string MESSAGE_ID_Q005 = "Q005";
		private const string MESSAGE_ID_Q018 = "Q018";
		private const string MESSAGE_ID_W003 = "W003";
		private Infragistics.Win.UltraWinTabControl.UltraTabControl utcItemSale;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Panel pnlSettingAreaBase;
		private Label label11;
		private Label label10;
		private TextBox txbPrevPage;
		private TextBox txbNextPage;
		private ComboBox cmbItemFrameWidth;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneItemNum;
		private FilePathButton fpbBackImage;
		private ColorImageBox cibItemFrameBackColor;
		private ColorImageBox cibItemNameBackColor;
		private ColorImageBox cibItemFrameColor;
		private ColorImageBox cibBackColor;
		private Label label6;
		private Label label9;
		private Label label8;
		private Label label7;
		private Label label5;
		private Label label4;
		private Label label3;
		private Label label2;
		private Label label1;
		private Panel pnlLayoutAreaBase;
		private Panel LayoutArea;
		private Panel MainArea;
		private Panel FooterArea;
		private Panel F_Ftta;
		private Panel HeaderArea;
		private Panel MainImage;
		private Panel H_Menu;
		private Panel H_Menu_Base;
		private Panel Header;
		private Panel FunctionArea;
		private Button btnViewSetting;
		private Button btnItemExtract;
		private Button btnRemoveAll;
		private Panel M_MainArticleBase;
		private Panel L_Menu1;
		private ObjectListBox M_MainArticle;
		private ItemParts itemParts1;
		private Panel L_Menu2;
		private Panel SettingArea;
		private Button btnSetting;
		private SimpleComment simpleComment1;
		private Logging log;
		/// <summary>
		/// True only while S0205_Load fills the form, so items added by loading do not mark the
		/// form as edited.
		/// </summary>
		private bool isLayoutModuleFlg = false;
		/// <summary>
		/// Basic ids of the items now in M_MainArticle; AddPartsItem skips rows whose id is already
		/// here, and deletions remove ids so those items can be extracted again.
		/// </summary>
		private StringCollection extractItemBaseId = null;
		private IContainer components = null;
		/// <summary>
		/// Transparent marks the region where items are placed; grey marks regions that only show
		/// the page structure.
		/// </summary>
		private static Color LAYOUT_AREA_POSSIBLE_COLOR = Color.Transparent;
		private static Color LAYOUT_AREA_IMPOSSIBLE_COLOR = Color.FromArgb(212, 212, 212);
		private static Size LAYOUT_AREA_SIZE = new Size(776, 633);
		/// <summary>
		/// Region heights used by SetLayoutPanel when it resizes the header panels that stay
		/// visible.
		/// </summary>
		private static int LAYOUT_HEADER_HEIGHT = 22;
		private static int LAYOUT_H_MENU_HEIGHT = 15;
		private static int LAYOUT_MAIN_IMAGE_HEIGHT = 22;
		private static int LAYOUT_L_MENU1 = 60;
		private static int LAYOUT_L_MENU2 = 60;
		private static Size ITEM_PARTS_SIZE = new Size(300, 40);
		/// <summary>
		/// Standard item margin; ITEM_PARTS_MARGIN_BOTTOM gives the last item 20 pixels of bottom
		/// space instead of 10.
		/// </summary>
		private static Padding ITEM_PARTS_MARGIN = new Padding(25, 0, 0, 10);
		private static Padding ITEM_PARTS_MARGIN_BOTTOM = new Padding(25, 0, 0, 20);

		public S0205()
		{
			InitializeComponent();
			Header.BackColor = LAYOUT_AREA_IMPOSSIBLE_COLOR;
			H_Menu_Base.BackColor = LAYOUT_AREA_IMPOSSIBLE_COLOR;
			MainImage.BackColor = LAYOUT_AREA_IMPOSSIBLE_COLOR;
			L_Menu1.BackColor = LAYOUT_AREA_IMPOSSIBLE_COLOR;
			L_Menu2.BackColor = LAYOUT_AREA_IMPOSSIBLE_COLOR;
			F_Ftta.BackColor = LAYOUT_AREA_IMPOSSIBLE_COLOR;
			M_MainArticleBase.BackColor = LAYOUT_AREA_POSSIBLE_COLOR;
			L_Menu1.Size = new Size(LAYOUT_L_MENU1, L_Menu1.Size.Height);
			// Main article width is what remains after both side menus, e.g. 754 - 60 - 60 = 634.
			M_MainArticleBase.Size = new Size(MainArea.Size.Width - LAYOUT_L_MENU1 - LAYOUT_L_MENU2, M_MainArticleBase.Size.Height);
			L_Menu2.Size = new Size(LAYOUT_L_MENU2, L_Menu2.Size.Height);
			// Removes the design-time itemParts1 so the list starts empty before saved items load.
			M_MainArticle.Controls.Clear();
			log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
			extractItemBaseId = new StringCollection();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void S0205_Load(object sender, EventArgs e)
		{
			try
			{
				S0205Logic logic = new S0205Logic();
				// The flag must be set before SetPartsItem adds controls, because ControlAdded
				// would otherwise mark the form edited.
				isLayoutModuleFlg = true;
				SetLayoutPanel(logic);
				SetPartsItem(logic);
				SetPageItemSale(logic);
				isLayoutModuleFlg = false;
				// Reset after loading because filling the settings controls fires EditForm through
				// TextChanged, ValueChanged and SelectedIndexChanged.
				AdvanceProperties.IsEditedSubForm = false;
			}
			catch (Exception ex)
			{
				log.Error(ex);
				AdvanceMessageBox msgBox = new AdvanceMessageBox();
				msgBox.ShowUnKnownError();
			}
		}

		private void S0205_ResizeEnd(object sender, EventArgs e)
		{
		}

		private void S0205_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				if (AdvanceProperties.IsEditedSubForm)
				{
					AdvanceMessageBox msgBox = new AdvanceMessageBox();
					// Yes saves and keeps the form open if saving fails; No discards edits by
					// clearing the flag; Cancel keeps the form open.
					switch (msgBox.Show(MESSAGE_ID_Q005))
					{
						case DialogResult.Yes:
							if (!SaveData())
							{
								e.Cancel = true;
							}
							break;
						case DialogResult.No:
							AdvanceProperties.IsEditedSubForm = false;
							break;
						case DialogResult.Cancel:
							e.Cancel = true;
							break;
					}
				}
			}
			catch (Exception ex)
			{
				log.Error(ex);
				AdvanceMessageBox msgBox = new AdvanceMessageBox();
				msgBox.ShowUnKnownError();
			}
		}

		/// <summary>
		/// Shared handler for every settings editor; it only raises the edited flag, which SaveData
		/// clears.
		/// </summary>
		private void EditForm(object sender, EventArgs e)
		{
			AdvanceProperties.IsEditedSubForm = true;
		}

		/// <summary>
		/// Fires for both additions and removals; it resets the affected item to the standard
		/// margin so any item no longer last loses the larger bottom margin, and
		/// ObjectListBox_Paint reapplies it to the current last item.
		/// </summary>
		private void ObjectListBox_ControlAddRemoved(object sender, ControlEventArgs e)
		{
			try
			{
				if (!isLayoutModuleFlg)
				{
					AdvanceProperties.IsEditedSubForm = true;
				}
				e.Control.Margin = ITEM_PARTS_MARGIN;
			}
			catch (Exception ex)
			{
				log.Error(ex);
				AdvanceMessageBox msgBox = new AdvanceMessageBox();
				msgBox.ShowUnKnownError();
			}
		}

		/// <summary>
		/// Keeps spacing correct after reordering: with 3 items, index 1 gets the 10-pixel bottom
		/// margin and index 2 gets 20.
		/// </summary>
		private void ObjectListBox_Paint(object sender, PaintEventArgs e)
		{
			int count = M_MainArticle.Controls.Count;
			if (count > 0)
			{
				if (count > 1)
				{
					M_MainArticle.Controls[count - 2].Margin = ITEM_PARTS_MARGIN;
				}
				M_MainArticle.Controls[count - 1].Margin = ITEM_PARTS_MARGIN_BOTTOM;
			}
		}

		private void btnRemoveAll_Click(object sender, EventArgs e)
		{
			try
			{
				AdvanceMessageBox msgBox = new AdvanceMessageBox();
				// Button2 makes the second button the default, so Enter does not confirm the
				// deletion.
				if (msgBox.Show(MESSAGE_ID_Q018, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					try
					{
						M_MainArticle.SuspendLayout();
						M_MainArticle.Controls.Clear();
						// Clearing the ids together with the controls lets the same items be
						// extracted again.
						extractItemBaseId.Clear();
					}
					finally
					{
						M_MainArticle.ResumeLayout();
					}
				}
			}
			catch (Exception ex)
			{
				log.Error(ex);
				AdvanceMessageBox msgBox = new AdvanceMessageBox();
				msgBox.ShowUnKnownError();
			}
		}

		private void btnViewSetting_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens the display-item settings dialog modally; this form reads nothing back
				// from it.
				P0205 viewSettingForm = new P0205();
				viewSettingForm.ShowDialog(this);
			}
			catch (Exception ex)
			{
				log.Error(ex);
				AdvanceMessageBox msgBox = new AdvanceMessageBox();
				msgBox.ShowUnKnownError();
			}
		}

		private void btnItemExtract_Click(object sender, EventArgs e)
		{
			try
			{
				P0204 extractForm = new P0204();
				// The extraction dialog returns its rows through
				// AdvanceProperties.SearchOptionDataSet, used only on OK and when not null.
				if (extractForm.ShowDialog(this) == DialogResult.OK
					&& AdvanceProperties.SearchOptionDataSet != null)
				{
					AddPartsItem(AdvanceProperties.SearchOptionDataSet);
				}
			}
			catch (Exception ex)
			{
				log.Error(ex);
				AdvanceMessageBox msgBox = new AdvanceMessageBox();
				msgBox.ShowUnKnownError();
			}
		}

		private void btnSetting_Click(object sender, EventArgs e)
		{
			try
			{
				// SaveData shows its own success or error message, so its result is not needed
				// here.
				SaveData();
			}
			catch (Exception ex)
			{
				log.Error(ex);
				AdvanceMessageBox msgBox = new AdvanceMessageBox();
				msgBox.ShowUnKnownError();
			}
		}

		private void ItemParts_DeleteEvent(object sender, EventArgs e)
		{
			try
			{
				AdvanceMessageBox msgBox = new AdvanceMessageBox();
				if (msgBox.Show(MESSAGE_ID_Q018, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					// sender is the ItemParts that raised the event; an index of -1 means it is no
					// longer in the list and nothing is removed.
					ItemParts parts = (ItemParts)sender;
					int index = M_MainArticle.Controls.IndexOf(parts);
					if (index >= 0)
					{
						M_MainArticle.Delete(index);
						if (extractItemBaseId.IndexOf(parts.ItemBasicId) > -1)
						{
							extractItemBaseId.Remove(parts.ItemBasicId);
						}
					}
				}
			}
			catch (Exception ex)
			{
				log.Error(ex.Message);
				AdvanceMessageBox msgBox = new AdvanceMessageBox();
				msgBox.ShowUnKnownError(this);
			}
		}

		/// <summary>
		/// Validates before any data access, so a failed check returns false without opening a
		/// data-access object. The layout write, settings write and job schedule share one dac
		/// after BeginTrans. The cursor is restored in finally on every path, including the early
		/// return, and the success message appears only after that.
		/// </summary>
		public override bool SaveData()
		{
			Cursor currentCursor = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				S0205Logic logic = new S0205Logic();
				if (!InputCheck())
				{
					return false;
				}
				AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
				dac.BeginTrans();
				SaveLayoutData(logic, dac);
				SaveSettingData(logic, dac);
				JobSchedule jobSchedule = new JobSchedule();
				jobSchedule.Schedule("S0205", dac);
				AdvanceProperties.IsEditedSubForm = false;
			}
			catch (Exception ex)
			{
				log.Error(ex.Message);
				AdvanceMessageBox errorBox = new AdvanceMessageBox();
				errorBox.ShowUnKnownError(this);
				return false;
			}
			finally
			{
				Cursor.Current = currentCursor;
			}
			AdvanceMessageBox msgBox = new AdvanceMessageBox();
			msgBox.Show(MESSAGE_ID_I001);
			return true;
		}

		/// <summary>
		/// Applies the saved layout pattern to the preview; a null pattern leaves the designer
		/// layout. Among the three header panels, when only one remains visible it is docked to
		/// fill HeaderArea, and when two remain the top one is resized.
		/// </summary>
		private void SetLayoutPanel(S0205Logic logic)
		{
			S0205LayoutPattern pattern = logic.GetLayoutPattern();
			if (pattern == null)
			{
				return;
			}

			Header.Visible = pattern.HeaderDispKbn;
			H_Menu.Visible = pattern.HMenuAreaDispKbn;
			MainImage.Visible = pattern.MainImageDispKbn;

			if (!pattern.HeaderDispKbn && !pattern.HMenuAreaDispKbn && !pattern.MainImageDispKbn)
			{
				HeaderArea.Visible = false;
			}
			else if (!pattern.HeaderDispKbn && !pattern.HMenuAreaDispKbn)
			{
				MainImage.Dock = DockStyle.Fill;
			}
			else if (!pattern.HeaderDispKbn && !pattern.MainImageDispKbn)
			{
				H_Menu.Dock = DockStyle.Fill;
			}
			else if (!pattern.HMenuAreaDispKbn && !pattern.MainImageDispKbn)
			{
				Header.Dock = DockStyle.Fill;
			}
			else if (!pattern.HeaderDispKbn)
			{
				// Header hidden: with HMenuPosiKbn "1" the menu bar is 15 high on top and the main
				// image fills; otherwise the menu bar grows to 22 + 22 = 44 above the image.
				H_Menu.Dock = DockStyle.Top;
				if (pattern.HMenuPosiKbn == "1")
				{
					H_Menu.Size = new Size(H_Menu.Size.Width, LAYOUT_H_MENU_HEIGHT);
				}
				else
				{
					H_Menu.Size = new Size(H_Menu.Size.Width, LAYOUT_HEADER_HEIGHT + LAYOUT_MAIN_IMAGE_HEIGHT);
				}
				MainImage.Dock = DockStyle.Fill;
			}
			else if (!pattern.HMenuAreaDispKbn)
			{
				Header.Dock = DockStyle.Top;
				// Menu bar hidden: the header takes both heights, 22 + 15 = 37, and the main image
				// fills the rest.
				Header.Size = new Size(Header.Size.Width, LAYOUT_HEADER_HEIGHT + LAYOUT_H_MENU_HEIGHT);
				MainImage.Dock = DockStyle.Fill;
			}
			else if (!pattern.MainImageDispKbn)
			{
				Header.Dock = DockStyle.Top;
				Header.Size = new Size(Header.Size.Width, LAYOUT_HEADER_HEIGHT + LAYOUT_MAIN_IMAGE_HEIGHT);
				H_Menu.Dock = DockStyle.Fill;
			}
			else if (pattern.HMenuPosiKbn == "1")
			{
				// All three visible: position "1" keeps the menu bar at 15, otherwise the main
				// image is set to the menu-bar height of 15.
				H_Menu.Size = new Size(H_Menu.Size.Width, LAYOUT_H_MENU_HEIGHT);
			}
			else
			{
				MainImage.Size = new Size(MainImage.Size.Width, LAYOUT_H_MENU_HEIGHT);
			}

			L_Menu1.Visible = pattern.LMenu1DispKbn;
			M_MainArticleBase.Visible = pattern.MainArticleDispKbn;
			L_Menu2.Visible = pattern.LMenu2DispKbn;

			// When a side menu is hidden, the main article is docked to fill so it takes that
			// menu's width.
			if (!pattern.LMenu1DispKbn && !pattern.LMenu2DispKbn)
			{
				M_MainArticleBase.Dock = DockStyle.Fill;
			}
			else if (!pattern.LMenu1DispKbn)
			{
				M_MainArticleBase.Dock = DockStyle.Fill;
				L_Menu2.Dock = DockStyle.Right;
			}
			else if (!pattern.LMenu2DispKbn)
			{
				L_Menu1.Dock = DockStyle.Left;
				M_MainArticleBase.Dock = DockStyle.Fill;
			}

			F_Ftta.Visible = pattern.FttaDispKbn;
			// Hiding the whole FooterArea, not just F_Ftta, lets MainArea fill the space.
			if (!pattern.FttaDispKbn)
			{
				FooterArea.Visible = false;
			}
		}

		private void SetPartsItem(S0205Logic logic)
		{
			DataSet ds = logic.GetPartsItemInfo();
			AddPartsItem(ds);
		}

		/// <summary>
		/// Reads only the first table. One S0205PartsItem is refilled by SetData for each row, and
		/// the id is recorded before the control is built. An exception stops the remaining rows,
		/// but items already added stay in the list.
		/// </summary>
		private void AddPartsItem(DataSet ds)
		{
			Cursor currentCursor = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				S0205PartsItem partsItem = new S0205PartsItem();
				foreach (DataRow row in ds.Tables[0].Rows)
				{
					partsItem.SetData(row);
					if (extractItemBaseId.IndexOf(partsItem.CmdBasicId) >= 0)
					{
						continue;
					}
					extractItemBaseId.Add(partsItem.CmdBasicId);

					ItemParts parts = new ItemParts();
					parts.Margin = ITEM_PARTS_MARGIN;
					parts.Anchor = AnchorStyles.Left | AnchorStyles.Right;
					// Body width, e.g. list width 632 with no horizontal padding, margin 25 left
					// and 0 right, minus 25 for the scroll bar: 632 - 25 - 25 = 582; the height
					// stays the part's default.
					parts.BodySize = new Size(
						M_MainArticle.Size.Width
						- M_MainArticle.Padding.Left
						- M_MainArticle.Padding.Right
						- parts.Margin.Left
						- parts.Margin.Right
						- SCROLL_BAR_WIDTH,
						parts.Size.Height);
					parts.ItemBasicId = partsItem.CmdBasicId;
					parts.ItemName = partsItem.NameArticles;
					parts.ItemExposition = partsItem.CmdExplanation;
					parts.DeleteEvent += new DeletedEventHandler(ItemParts_DeleteEvent);

					// A blank image column gives no image; a resolved path that does not exist
					// gives an empty ImagePath; an ArgumentException from path building is logged
					// at info level and the item is still added.
					if (partsItem.CmdImage.Trim() == string.Empty)
					{
						parts.ItemImage = null;
					}
					else
					{
						try
						{
							string imagePath = AdvanceUtil.CreateImgWinPath(partsItem.CmdImage);
							if (File.Exists(imagePath))
							{
								parts.ImagePath = imagePath;
							}
							else
							{
								parts.ImagePath = string.Empty;
							}
						}
						catch (ArgumentException ex)
						{
							log.Info(ex.Message);
						}
					}
					M_MainArticle.Add(parts);
				}
			}
			catch (Exception ex)
			{
				log.Error(ex.Message);
				AdvanceMessageBox msgBox = new AdvanceMessageBox();
				msgBox.ShowUnKnownError(this);
			}
			finally
			{
				Cursor.Current = currentCursor;
			}
		}

		private void SetPageItemSale(S0205Logic logic)
		{
			S0205PageItemSale pageItemSale = logic.GetPageItemSaleInfo();
			if (pageItemSale != null)
			{
				cibBackColor.SelectedColor = pageItemSale.PageBgColor;
				fpbBackImage.FilePath = pageItemSale.PageBackgroundFile;
				// A negative stored count shows as an empty editor, which InputCheck later
				// rejects.
				if (pageItemSale.ComNumPage < 0)
				{
					uneItemNum.Value = null;
				}
				else
				{
					uneItemNum.Value = pageItemSale.ComNumPage;
				}
				// SelectedIndex equals the thickness because the combo holds "0" to "5" in order;
				// SaveSettingData stores the index back the same way.
				cmbItemFrameWidth.SelectedIndex = pageItemSale.CmdItemFrmThick;
				cibItemFrameColor.SelectedColor = pageItemSale.CmdItemFrmClr;
				cibItemNameBackColor.SelectedColor = pageItemSale.BkcolorBrandName;
				cibItemFrameBackColor.SelectedColor = pageItemSale.BkcolorCmdItemFrm;
				txbNextPage.Text = pageItemSale.PageTurningNext;
				txbPrevPage.Text = pageItemSale.PageTurningLast;
			}
			else
			{
				// Defaults when nothing is saved: no colours or image, one item per page, frame
				// thickness 1, empty page-turn labels.
				cibBackColor.SelectedColor = string.Empty;
				fpbBackImage.FilePath = string.Empty;
				uneItemNum.Value = 1;
				cmbItemFrameWidth.SelectedIndex = 1;
				cibItemFrameColor.SelectedColor = string.Empty;
				cibItemNameBackColor.SelectedColor = string.Empty;
				cibItemFrameBackColor.SelectedColor = string.Empty;
				txbNextPage.Text = string.Empty;
				txbPrevPage.Text = string.Empty;
			}
		}

		/// <summary>
		/// Checks fields in screen order and stops at the first failure, which shows W003, switches
		/// to the settings tab, selects the bad field and returns false.
		/// </summary>
		private bool InputCheck()
		{
			string[] messageArgs;
			AdvanceMessageBox msgBox;

			if (!cibBackColor.InputCheck())
			{
				messageArgs = cibBackColor.GetWarningMessage("背景色");
				msgBox = new AdvanceMessageBox();
				msgBox.Show(MESSAGE_ID_W003, messageArgs);
				utcItemSale.SelectedTab = utcItemSale.Tabs[TAB_SETTING];
				cibBackColor.SelectAllRgbTextBox();
				return false;
			}

			// Empty or zero is rejected; the editor already limits input to 0 to 100.
			if (AdvanceUtil.ConvDBNullToNull(uneItemNum.Value) == null || Convert.ToInt32(uneItemNum.Value) == 0)
			{
				messageArgs = new string[] {
					"１ページに表示する商品数",
					Environment.NewLine + "・１以上を入力してください。" };
				msgBox = new AdvanceMessageBox();
				msgBox.Show(MESSAGE_ID_W003, messageArgs);
				utcItemSale.SelectedTab = utcItemSale.Tabs[TAB_SETTING];
				uneItemNum.Focus();
				uneItemNum.SelectAll();
				return false;
			}

			if (!cibItemFrameColor.InputCheck())
			{
				messageArgs = cibItemFrameColor.GetWarningMessage("商品アイテム枠の色");
				msgBox = new AdvanceMessageBox();
				msgBox.Show(MESSAGE_ID_W003, messageArgs);
				utcItemSale.SelectedTab = utcItemSale.Tabs[TAB_SETTING];
				cibItemFrameColor.SelectAllRgbTextBox();
				return false;
			}

			if (!cibItemNameBackColor.InputCheck())
			{
				messageArgs = cibItemNameBackColor.GetWarningMessage("商品名の背景色");
				msgBox = new AdvanceMessageBox();
				msgBox.Show(MESSAGE_ID_W003, messageArgs);
				utcItemSale.SelectedTab = utcItemSale.Tabs[TAB_SETTING];
				cibItemNameBackColor.SelectAllRgbTextBox();
				return false;
			}

			if (!cibItemFrameBackColor.InputCheck())
			{
				messageArgs = cibItemFrameBackColor.GetWarningMessage("商品アイテム枠の背景色");
				msgBox = new AdvanceMessageBox();
				msgBox.Show(MESSAGE_ID_W003, messageArgs);
				utcItemSale.SelectedTab = utcItemSale.Tabs[TAB_SETTING];
				cibItemFrameBackColor.SelectAllRgbTextBox();
				return false;
			}

			// Fails when the text exceeds 16 characters or when IsValidMasterData returns true for
			// it.
			if (txbNextPage.TextLength > txbNextPage.MaxLength || AdvanceUtil.IsValidMasterData(txbNextPage.Text, true))
			{
				messageArgs = new string[] {
					"ページ繰りボタン(次)",
					Environment.NewLine + "・16文字以内で入力してください。" + Environment.NewLine + "・制御文字は使えません。" };
				msgBox = new AdvanceMessageBox();
				msgBox.Show(MESSAGE_ID_W003, messageArgs);
				utcItemSale.SelectedTab = utcItemSale.Tabs[TAB_SETTING];
				txbNextPage.SelectAll();
				return false;
			}

			if (txbPrevPage.TextLength > txbPrevPage.MaxLength || AdvanceUtil.IsValidMasterData(txbPrevPage.Text, true))
			{
				messageArgs = new string[] {
					"ページ繰りボタン(前)",
					Environment.NewLine + "・16文字以内で入力してください。" + Environment.NewLine + "・制御文字は使えません。" };
				msgBox = new AdvanceMessageBox();
				msgBox.Show(MESSAGE_ID_W003, messageArgs);
				utcItemSale.SelectedTab = utcItemSale.Tabs[TAB_SETTING];
				txbPrevPage.SelectAll();
				return false;
			}

			return true;
		}

		private void SaveLayoutData(S0205Logic logic, AdvanceDataAcccessUtil dac)
		{
			// Passes the live control collection, so items are written in their current display
			// order.
			logic.SetPartsItemInfo(M_MainArticle.Controls, dac);
		}

		private void SaveSettingData(S0205Logic logic, AdvanceDataAcccessUtil dac)
		{
			S0205PageItemSale pageItemSale = new S0205PageItemSale();
			// String values are trimmed before conversion, and the item count goes through
			// ConvInt.
			pageItemSale.PageBgColor = AdvanceUtil.ConvString(cibBackColor.SelectedColor.Trim());
			pageItemSale.PageBackgroundFile = AdvanceUtil.ConvString(fpbBackImage.FilePath.Trim());
			pageItemSale.ComNumPage = AdvanceUtil.ConvInt(uneItemNum.Value);
			pageItemSale.CmdItemFrmThick = cmbItemFrameWidth.SelectedIndex;
			pageItemSale.CmdItemFrmClr = AdvanceUtil.ConvString(cibItemFrameColor.SelectedColor.Trim());
			pageItemSale.BkcolorBrandName = AdvanceUtil.ConvString(cibItemNameBackColor.SelectedColor.Trim());
			pageItemSale.BkcolorCmdItemFrm = AdvanceUtil.ConvString(cibItemFrameBackColor.SelectedColor.Trim());
			pageItemSale.PageTurningNext = txbNextPage.Text.Trim();
			pageItemSale.PageTurningLast = txbPrevPage.Text.Trim();
			logic.SetPageItemSaleInfo(pageItemSale, dac);
		}
	}
}
