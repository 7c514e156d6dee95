/*
 * Two-tab settings form for an item-inquiry page. On load, S0206Logic supplies the site layout
 * pattern, which hides gray panels, then the stored products for the list, then the page settings
 * for the controls. Every change event raises the shared AdvanceProperties.IsEditedSubForm flag;
 * loading clears it at the end, and FormClosing checks it to offer a save. SaveData validates,
 * then writes the product list and settings and schedules a job on one transaction, while
 * extractItemBaseId keeps repeated products out of the list.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 商品問い合わせページの設定画面（S0205 商品販売ページの対）。レイアウトタブに問い合わせを受ける商品を
    /// 並べ、設定タブにページの色・背景・表示数・ページ繰りと、問い合わせメールの送信先・件名・本文を持つ。
    /// </summary>
    public class S0206 : BaseSubForm
    {
        /// <summary>
        /// Width reserved for the list's vertical scroll bar when AddPartsItem sizes each item
        /// body.
        /// </summary>
        private const int SCROLL_BAR_WIDTH = 25;
        /// <summary>
        /// Index of the settings tab in utcItemInquiry.Tabs. It matches the order the tabs are
        /// added in InitializeComponent, and Warn uses it to switch tabs.
        /// </summary>
        private const int TAB_SETTING = 1;
        private const string MESSAGE_ID_I001 = "I001";
        private const string MESSAGE_ID_Q005 = "Q005";
        private const string MESSAGE_ID_Q018 = "Q018";
        private const string MESSAGE_ID_W003 = "W003";
        /// <summary>
        /// Gray that SetArea gives every layout panel except the product list, marking where items
        /// cannot be placed.
        /// </summary>
        private static Color LAYOUT_AREA_IMPOSSIBLE_COLOR = Color.FromArgb(212, 212, 212);
        /// <summary>
        /// Left margin 25 and bottom margin 10 for each item. It is set when an item is built and
        /// again on every add to or remove from the list.
        /// </summary>
        private static Padding ITEM_PARTS_MARGIN = new Padding(25, 0, 0, 10);

        private UltraTabControl utcItemInquiry;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private Panel FunctionArea;
        private Button btnRemoveAll;
        private Button btnViewSetting;
        private Button btnItemExtract;
        private Panel LayoutArea;
        private Panel HeaderArea;
        private Panel Header;
        private Panel H_Menu;
        private Panel MainImage;
        private Panel MainArea;
        private Panel L_Menu1;
        private Panel L_Menu2;
        private Panel M_MainArticleBase;
        private ObjectListBox M_MainArticle;
        private Panel FooterArea;
        private Panel F_Ftta;
        private ColorImageBox cibBackColor;
        private FilePathButton fpbBackImage;
        private UltraNumericEditor uneItemNum;
        private ComboBox cmbItemFrameWidth;
        private ColorImageBox cibItemFrameColor;
        private ColorImageBox cibItemNameBackColor;
        private ColorImageBox cibItemFrameBackColor;
        private TextBox txbNextPage;
        private TextBox txbPrevPage;
        private TextBox txbRecieveMail;
        private TextBox txbMailSubject;
        private TextBox txbMailHeader;
        private TextBox txbMailFooter;
        private TextBox txbComment1;
        private Button btnSetting;
        private Logging log;
        /// <summary>
        /// True only while S0206_Load fills the list, so items added then do not count as user
        /// edits.
        /// </summary>
        private bool isLayoutModuleFlg = false;
        /// <summary>
        /// Basic IDs of the products now in the list. AddPartsItem skips any ID already here, and
        /// every removal path must take the ID out so the product can be added again.
        /// </summary>
        private StringCollection extractItemBaseId = new StringCollection();

        public S0206()
        {
            InitializeComponent();
            log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// Order matters in two places here. Multiline is set on the mail and remark boxes before
        /// AddSetting sizes them. In each docking container the Fill panel is added first, so the
        /// panels added after it dock to the edges first and the Fill panel takes the space left
        /// over.
        /// </summary>
        private void InitializeComponent()
        {
            this.utcItemInquiry = new UltraTabControl();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.ultraTabPageControl2 = new UltraTabPageControl();
            this.FunctionArea = new Panel();
            this.btnRemoveAll = new Button();
            this.btnViewSetting = new Button();
            this.btnItemExtract = new Button();
            this.LayoutArea = new Panel();
            this.HeaderArea = new Panel();
            this.Header = new Panel();
            this.H_Menu = new Panel();
            this.MainImage = new Panel();
            this.MainArea = new Panel();
            this.L_Menu1 = new Panel();
            this.L_Menu2 = new Panel();
            this.M_MainArticleBase = new Panel();
            this.M_MainArticle = new ObjectListBox();
            this.FooterArea = new Panel();
            this.F_Ftta = new Panel();
            this.cibBackColor = new ColorImageBox();
            this.fpbBackImage = new FilePathButton();
            this.uneItemNum = new UltraNumericEditor();
            this.cmbItemFrameWidth = new ComboBox();
            this.cibItemFrameColor = new ColorImageBox();
            this.cibItemNameBackColor = new ColorImageBox();
            this.cibItemFrameBackColor = new ColorImageBox();
            this.txbNextPage = new TextBox();
            this.txbPrevPage = new TextBox();
            this.txbRecieveMail = new TextBox();
            this.txbMailSubject = new TextBox();
            this.txbMailHeader = new TextBox();
            this.txbMailFooter = new TextBox();
            this.txbComment1 = new TextBox();
            this.btnSetting = new Button();
            ((System.ComponentModel.ISupportInitialize)this.uneItemNum).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.utcItemInquiry).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionArea
            // 
            this.FunctionArea.Size = new Size(760, 40);
            this.FunctionArea.Controls.Add(this.btnRemoveAll);
            this.FunctionArea.Controls.Add(this.btnViewSetting);
            this.FunctionArea.Controls.Add(this.btnItemExtract);
            SetButton(this.btnRemoveAll, "btnRemoveAll", "すべて削除", new Point(6, 7), this.btnRemoveAll_Click);
            SetButton(this.btnViewSetting, "btnViewSetting", "表示項目設定", new Point(554, 7), this.btnViewSetting_Click);
            SetButton(this.btnItemExtract, "btnItemExtract", "商品抽出", new Point(660, 7), this.btnItemExtract_Click);
            // 
            // LayoutArea: ヘッダ（ヘッダ・横メニュー・メイン画像）、メイン（左メニュー１・商品・左メニュー２）、フッタ
            // 
            this.LayoutArea.BorderStyle = BorderStyle.FixedSingle;
            this.LayoutArea.Location = new Point(0, 40);
            this.LayoutArea.Size = new Size(760, 506);
            this.LayoutArea.Padding = new Padding(5);
            this.LayoutArea.Controls.Add(this.MainArea);
            this.LayoutArea.Controls.Add(this.FooterArea);
            this.LayoutArea.Controls.Add(this.HeaderArea);
            this.HeaderArea.Dock = DockStyle.Top;
            this.HeaderArea.Size = new Size(754, 60);
            this.HeaderArea.Padding = new Padding(0, 0, 0, 1);
            this.HeaderArea.Controls.Add(this.MainImage);
            this.HeaderArea.Controls.Add(this.H_Menu);
            this.HeaderArea.Controls.Add(this.Header);
            SetArea(this.Header, "Header", DockStyle.Top, new Size(754, 22));
            SetArea(this.H_Menu, "H_Menu", DockStyle.Top, new Size(754, 15));
            SetArea(this.MainImage, "MainImage", DockStyle.Fill, new Size(754, 22));
            this.MainArea.Dock = DockStyle.Fill;
            this.MainArea.Controls.Add(this.M_MainArticleBase);
            this.MainArea.Controls.Add(this.L_Menu1);
            this.MainArea.Controls.Add(this.L_Menu2);
            SetArea(this.L_Menu1, "L_Menu1", DockStyle.Left, new Size(60, 414));
            SetArea(this.L_Menu2, "L_Menu2", DockStyle.Right, new Size(60, 414));
            this.M_MainArticleBase.Dock = DockStyle.Fill;
            this.M_MainArticleBase.Padding = new Padding(1, 0, 1, 0);
            this.M_MainArticleBase.Controls.Add(this.M_MainArticle);
            this.M_MainArticle.AllowDrop = true;
            this.M_MainArticle.AutoScroll = true;
            this.M_MainArticle.BorderStyle = BorderStyle.FixedSingle;
            this.M_MainArticle.Dock = DockStyle.Fill;
            this.M_MainArticle.Name = "M_MainArticle";
            this.M_MainArticle.Padding = new Padding(0, 10, 0, 10);
            this.M_MainArticle.ControlAdded += new ControlEventHandler(this.ObjectListBox_ControlAddRemoved);
            this.M_MainArticle.ControlRemoved += new ControlEventHandler(this.ObjectListBox_ControlAddRemoved);
            this.M_MainArticle.ObjectSorted += new ObjectSortedEventHandler(this.EditForm);
            this.FooterArea.Dock = DockStyle.Bottom;
            this.FooterArea.Size = new Size(754, 20);
            this.FooterArea.Padding = new Padding(0, 1, 0, 0);
            this.FooterArea.Controls.Add(this.F_Ftta);
            SetArea(this.F_Ftta, "F_Ftta", DockStyle.Fill, new Size(754, 19));
            // 
            // ultraTabPageControl1（レイアウト）
            // 
            this.ultraTabPageControl1.Controls.Add(this.LayoutArea);
            this.ultraTabPageControl1.Controls.Add(this.FunctionArea);
            // 
            // ultraTabPageControl2（設定）
            // 
            this.ultraTabPageControl2.AutoScroll = true;
            this.cmbItemFrameWidth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbItemFrameWidth.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5" });
            this.cmbItemFrameWidth.Size = new Size(39, 21);
            this.cmbItemFrameWidth.SelectedIndexChanged += new EventHandler(this.EditForm);
            this.uneItemNum.MaskInput = "nnn";
            this.uneItemNum.MaxValue = 100;
            this.uneItemNum.MinValue = 0;
            this.uneItemNum.Nullable = true;
            this.uneItemNum.Size = new Size(39, 22);
            this.uneItemNum.ValueChanged += new EventHandler(this.EditForm);
            this.fpbBackImage.FileTypeText = "画像パス";
            this.fpbBackImage.ShowClearButton = true;
            this.fpbBackImage.ShowPathText = true;
            this.fpbBackImage.Size = new Size(255, 23);
            this.fpbBackImage.FileSelected += new FileSelectedEventhandler(this.EditForm);
            this.fpbBackImage.FileCleared += new FileClearedEventhandler(this.EditForm);
            this.txbMailHeader.Multiline = true;
            this.txbMailFooter.Multiline = true;
            this.txbComment1.Multiline = true;
            int y = 20;
            y = AddSetting("背景色", this.cibBackColor, y);
            y = AddSetting("背景画像", this.fpbBackImage, y);
            y = AddSetting("1ページに表示する商品数", this.uneItemNum, y);
            y = AddSetting("商品アイテム枠の太さ", this.cmbItemFrameWidth, y);
            y = AddSetting("商品アイテム枠の色", this.cibItemFrameColor, y);
            y = AddSetting("商品名の背景色", this.cibItemNameBackColor, y);
            y = AddSetting("商品アイテム枠の背景色", this.cibItemFrameBackColor, y);
            y = AddSetting("ページ繰りボタン(次)", this.txbNextPage, y, 16);
            y = AddSetting("ページ繰りボタン(前)", this.txbPrevPage, y, 16);
            y = AddSetting("問い合わせメールの送信先", this.txbRecieveMail, y, 255);
            y = AddSetting("問い合わせメールの件名", this.txbMailSubject, y, 255);
            y = AddSetting("問い合わせメールのヘッダ", this.txbMailHeader, y, 2000);
            y = AddSetting("問い合わせメールのフッタ", this.txbMailFooter, y, 2000);
            AddSetting("備考", this.txbComment1, y, 2000);
            // 
            // utcItemInquiry
            // 
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "レイアウト";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "設定";
            this.utcItemInquiry.Controls.Add(this.ultraTabPageControl1);
            this.utcItemInquiry.Controls.Add(this.ultraTabPageControl2);
            this.utcItemInquiry.Location = new Point(5, 5);
            this.utcItemInquiry.Name = "utcItemInquiry";
            this.utcItemInquiry.Size = new Size(766, 575);
            this.utcItemInquiry.Tabs.AddRange(new UltraTab[] { ultraTab1, ultraTab2 });
            // 
            // btnSetting
            // 
            SetButton(this.btnSetting, "btnSetting", "設定保存", new Point(686, 590), this.btnSetting_Click);
            this.btnSetting.Width = 80;
            // 
            // S0206
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.ClientSize = new Size(776, 634);
            this.Controls.Add(this.utcItemInquiry);
            this.Controls.Add(this.btnSetting);
            this.Name = "S0206";
            this.FormClosing += new FormClosingEventHandler(this.S0206_FormClosing);
            this.Load += new EventHandler(this.S0206_Load);
            ((System.ComponentModel.ISupportInitialize)this.uneItemNum).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.utcItemInquiry).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// ボタンの設定
        /// </summary>
        private static void SetButton(Button button, string name, string text, Point location, EventHandler click)
        {
            button.Name = name;
            button.Text = text;
            button.Location = location;
            // Every button gets the same 100 by 27 size; btnSetting's width is changed to 80 after
            // this call.
            button.Size = new Size(100, 27);
            button.UseVisualStyleBackColor = true;
            button.Click += click;
        }

        /// <summary>
        /// レイアウトの配置できないエリアの設定
        /// </summary>
        private static void SetArea(Panel area, string name, DockStyle dock, Size size)
        {
            area.Name = name;
            area.BackColor = LAYOUT_AREA_IMPOSSIBLE_COLOR;
            area.BorderStyle = BorderStyle.FixedSingle;
            area.Dock = dock;
            area.Size = size;
        }

        /// <summary>
        /// 設定タブに項目名と入力部品を1行置き、次の行の位置を返す（テキストは最大文字数と変更時の処理も設定）
        /// </summary>
        private int AddSetting(string text, Control control, int y, int maxLength = 0)
        {
            // Example: a color box at y = 20 gets its label at y = 24 and sits at x 222, y 20.
            // With its height set to 25 below, the next row starts at 20 + 25 + 8 = 53.
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(31, y + 4);
            label.Text = text;
            control.Location = new Point(222, y);
            TextBox textBox = control as TextBox;
            // maxLength is passed only for TextBox controls, since the cast above is null for any
            // other control. Multi-line boxes become 400 by 48 and single-line ones 196 by 21.
            if (maxLength > 0)
            {
                textBox.MaxLength = maxLength;
                textBox.Size = new Size(textBox.Multiline ? 400 : 196, textBox.Multiline ? 48 : 21);
                textBox.TextChanged += new EventHandler(this.EditForm);
            }
            ColorImageBox colorBox = control as ColorImageBox;
            if (colorBox != null)
            {
                colorBox.Size = new Size(157, 25);
                // Color boxes report edits through RgbChange, so they mark the form edited without
                // a TextChanged handler.
                colorBox.RgbChange += new RgbChangeEventHandler(this.EditForm);
            }
            this.ultraTabPageControl2.Controls.Add(label);
            this.ultraTabPageControl2.Controls.Add(control);
            return y + control.Height + 8;
        }

        private void S0206_Load(object sender, EventArgs e)
        {
            try
            {
                S0206Logic logic = new S0206Logic();
                // This flag keeps ControlAdded from marking the form edited while the stored items
                // are added.
                isLayoutModuleFlg = true;
                SetLayoutPanel(logic.GetLayoutPattern());
                AddPartsItem(logic.GetPartsItemInfo());
                SetPageItemInquiry(logic.GetPageItemSaleInfo());
                isLayoutModuleFlg = false;
                // Filling the settings controls can raise the change events wired to EditForm, so
                // the edited flag is cleared only after everything is loaded.
                AdvanceProperties.IsEditedSubForm = false;
            }
            catch (Exception ex)
            {
                // A failure is logged and shown with the generic error box, and the form stays
                // open with whatever was filled so far.
                log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        private void S0206_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (AdvanceProperties.IsEditedSubForm)
                {
                    AdvanceMessageBox msgBox = new AdvanceMessageBox();
                    switch (msgBox.Show(MESSAGE_ID_Q005))
                    {
                        case DialogResult.Yes:
                            // Yes saves first and keeps the form open when SaveData returns false,
                            // for example after a failed input check.
                            if (!SaveData())
                            {
                                e.Cancel = true;
                            }
                            break;
                        case DialogResult.No:
                            // No closes without saving and clears the shared edited flag.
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

        private void EditForm(object sender, EventArgs e)
        {
            // Shared handler for every settings control and for list reordering; it only raises
            // the shared edited flag.
            AdvanceProperties.IsEditedSubForm = true;
        }

        private void ObjectListBox_ControlAddRemoved(object sender, ControlEventArgs e)
        {
            // Adds and removes during load are not edits; after load, each one is.
            if (!isLayoutModuleFlg)
            {
                AdvanceProperties.IsEditedSubForm = true;
            }
            // Runs for both adds and removes, so every item in the list carries ITEM_PARTS_MARGIN
            // whichever path added it.
            e.Control.Margin = ITEM_PARTS_MARGIN;
        }

        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            AdvanceMessageBox msgBox = new AdvanceMessageBox();
            if (msgBox.Show(MESSAGE_ID_Q018, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                M_MainArticle.Controls.Clear();
                // Clearing the ID list together with the controls lets the same products be
                // extracted again.
                extractItemBaseId.Clear();
            }
        }

        private void btnViewSetting_Click(object sender, EventArgs e)
        {
            try
            {
                P0205 viewSettingForm = new P0205();
                viewSettingForm.IsInquiry = true;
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
                extractForm.SearchMode = P0004.SERACH_MODE.ITEM_INQUIRY;
                // Results come back through the shared AdvanceProperties.SearchOptionDataSet.
                // Nothing is added unless the dialog returns OK and that set is non-null, and
                // AddPartsItem then drops IDs already listed.
                if (extractForm.ShowDialog(this) == DialogResult.OK && AdvanceProperties.SearchOptionDataSet != null)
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
            // The result is not used here because SaveData shows its own warning, error or
            // completion message.
            SaveData();
        }

        private void ItemParts_DeleteEvent(object sender, EventArgs e)
        {
            AdvanceMessageBox msgBox = new AdvanceMessageBox();
            if (msgBox.Show(MESSAGE_ID_Q018, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                ItemParts parts = (ItemParts)sender;
                // The sender is the ItemParts whose delete was requested. The index check skips a
                // part that is no longer in the list.
                int index = M_MainArticle.Controls.IndexOf(parts);
                if (index >= 0)
                {
                    M_MainArticle.Delete(index);
                    // Removing its ID lets the same product be extracted again later.
                    extractItemBaseId.Remove(parts.ItemBasicId);
                }
            }
        }

        /// <summary>
        /// 入力チェックの後、商品の並びとページの設定を1つのトランザクションで保存する
        /// </summary>
        public override bool SaveData()
        {
            // The cursor is restored in finally, whether the check fails, a write throws or all
            // steps succeed.
            Cursor currentCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Validation runs before any transaction begins, so a failed check writes nothing.
                if (!InputCheck())
                {
                    return false;
                }
                S0206Logic logic = new S0206Logic();
                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                // One dac carries the transaction through the item rows, the page settings and the
                // job schedule, in that order.
                dac.BeginTrans();
                logic.SetPartsItemInfo(M_MainArticle.Controls, dac);
                logic.SetPageItemSaleInfo(GetPageItemInquiry(), dac);
                JobSchedule jobSchedule = new JobSchedule();
                jobSchedule.Schedule("S0206", dac);
                // The edited flag is cleared only after all three calls return without throwing.
                AdvanceProperties.IsEditedSubForm = false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox errorBox = new AdvanceMessageBox();
                errorBox.ShowUnKnownError(this);
                // Returning false here makes FormClosing cancel the close when the user chose to
                // save.
                return false;
            }
            finally
            {
                Cursor.Current = currentCursor;
            }
            // The completion message is shown only on the success path, after the cursor has been
            // restored.
            AdvanceMessageBox msgBox = new AdvanceMessageBox();
            msgBox.Show(MESSAGE_ID_I001);
            return true;
        }

        /// <summary>
        /// サイトのレイアウトパターンで、表示しないエリアを隠す
        /// </summary>
        private void SetLayoutPanel(S0206LayoutPattern pattern)
        {
            // With no pattern, every area keeps its current visibility.
            if (pattern == null)
            {
                return;
            }
            Header.Visible = pattern.HeaderDispKbn;
            H_Menu.Visible = pattern.HMenuAreaDispKbn;
            MainImage.Visible = pattern.MainImageDispKbn;
            // The header strip is hidden only when all three of its panels are hidden. For
            // example, header off and menu on still shows the strip with the menu alone.
            HeaderArea.Visible = pattern.HeaderDispKbn || pattern.HMenuAreaDispKbn || pattern.MainImageDispKbn;
            // Docking H_Menu at the bottom of HeaderArea moves it under MainImage. Any other value
            // leaves it docked at the top, under Header.
            if (pattern.HMenuPosiKbn == "2")
            {
                // 横メニューがメイン画像の下
                H_Menu.Dock = DockStyle.Bottom;
            }
            L_Menu1.Visible = pattern.LMenu1DispKbn;
            L_Menu2.Visible = pattern.LMenu2DispKbn;
            M_MainArticleBase.Visible = pattern.MainArticleDispKbn;
            FooterArea.Visible = pattern.FttaDispKbn;
        }

        /// <summary>
        /// 商品を記事エリアに加える（既に並んでいる商品は加えない）
        /// </summary>
        private void AddPartsItem(DataSet ds)
        {
            // One S0206PartsItemInquiry is reused for every row, so its fields hold only the row
            // last passed to SetData.
            S0206PartsItemInquiry partsItem = new S0206PartsItemInquiry();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                partsItem.SetData(row);
                // A repeated ID is skipped whether it appeared earlier in this DataSet or is
                // already in the list, so the first occurrence wins.
                if (extractItemBaseId.IndexOf(partsItem.CmdBasicId) >= 0)
                {
                    continue;
                }
                extractItemBaseId.Add(partsItem.CmdBasicId);

                ItemParts parts = new ItemParts();
                parts.Margin = ITEM_PARTS_MARGIN;
                parts.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                // Example: list width 632, horizontal padding 0, margin 25 + 0 and scroll bar 25
                // give a body width of 632 - 0 - 25 - 25 = 582.
                parts.BodySize = new Size(M_MainArticle.Width - M_MainArticle.Padding.Horizontal - parts.Margin.Horizontal - SCROLL_BAR_WIDTH, parts.Size.Height);
                parts.ItemBasicId = partsItem.CmdBasicId;
                parts.ItemName = partsItem.NameArticles;
                parts.ItemExposition = partsItem.CmdExplanation;
                parts.DeleteEvent += new DeletedEventHandler(ItemParts_DeleteEvent);
                // Only a non-blank image value is turned into a local path. If that file does not
                // exist, the part gets an empty image path.
                if (partsItem.CmdImage.Trim() != string.Empty)
                {
                    string imagePath = AdvanceUtil.CreateImgWinPath(partsItem.CmdImage);
                    parts.ImagePath = File.Exists(imagePath) ? imagePath : string.Empty;
                }
                M_MainArticle.Add(parts);
            }
        }

        /// <summary>
        /// ページの設定を表示する（設定が無ければ既定値）
        /// </summary>
        private void SetPageItemInquiry(S0206PageItemInquiry item)
        {
            // With no settings row, the form shows one item per page and frame thickness 1 instead
            // of the -1 unset markers.
            if (item == null)
            {
                item = new S0206PageItemInquiry();
                item.ComNumPage = 1;
                item.CmdItemFrmThick = 1;
            }
            cibBackColor.SelectedColor = AdvanceUtil.ConvString(item.PageBgColor);
            fpbBackImage.FilePath = AdvanceUtil.ConvString(item.PageBackgroundFile);
            // A negative count leaves the nullable editor empty, which InputCheck rejects until a
            // count is entered.
            uneItemNum.Value = item.ComNumPage < 0 ? null : (object)item.ComNumPage;
            // The combo items are 0 to 5, so the index equals the thickness. A negative thickness
            // selects index 1, which is thickness 1.
            cmbItemFrameWidth.SelectedIndex = item.CmdItemFrmThick < 0 ? 1 : item.CmdItemFrmThick;
            cibItemFrameColor.SelectedColor = AdvanceUtil.ConvString(item.CmdItemFrmClr);
            cibItemNameBackColor.SelectedColor = AdvanceUtil.ConvString(item.BkcolorBrandName);
            cibItemFrameBackColor.SelectedColor = AdvanceUtil.ConvString(item.BkcolorCmdItemFrm);
            txbNextPage.Text = item.PageTurningNext;
            txbPrevPage.Text = item.PageTurningLast;
            txbRecieveMail.Text = item.RecieveMail;
            txbMailSubject.Text = item.MailSubject;
            txbMailHeader.Text = item.MailHeader;
            txbMailFooter.Text = item.MailFooter;
            txbComment1.Text = item.Comment1;
        }

        /// <summary>
        /// 画面の設定からページの設定を作る
        /// </summary>
        private S0206PageItemInquiry GetPageItemInquiry()
        {
            S0206PageItemInquiry item = new S0206PageItemInquiry();
            // Colors, paths, page-turn labels and the mail address are trimmed. The mail subject,
            // header, footer and remark keep their spaces.
            item.PageBgColor = AdvanceUtil.ConvString(cibBackColor.SelectedColor).Trim();
            item.PageBackgroundFile = AdvanceUtil.ConvString(fpbBackImage.FilePath).Trim();
            item.ComNumPage = AdvanceUtil.ConvInt(uneItemNum.Value);
            // SelectedIndex is stored as the thickness because item i has the text i.
            item.CmdItemFrmThick = cmbItemFrameWidth.SelectedIndex;
            item.CmdItemFrmClr = AdvanceUtil.ConvString(cibItemFrameColor.SelectedColor).Trim();
            item.BkcolorBrandName = AdvanceUtil.ConvString(cibItemNameBackColor.SelectedColor).Trim();
            item.BkcolorCmdItemFrm = AdvanceUtil.ConvString(cibItemFrameBackColor.SelectedColor).Trim();
            item.PageTurningNext = txbNextPage.Text.Trim();
            item.PageTurningLast = txbPrevPage.Text.Trim();
            item.RecieveMail = txbRecieveMail.Text.Trim();
            item.MailSubject = txbMailSubject.Text;
            item.MailHeader = txbMailHeader.Text;
            item.MailFooter = txbMailFooter.Text;
            item.Comment1 = txbComment1.Text;
            return item;
        }

        /// <summary>
        /// 入力チェック（最初の誤りで設定タブを開き、警告を出して止まる）
        /// </summary>
        private bool InputCheck()
        {
            // Colors are checked first, in screen order, and the first failing one ends the check.
            ColorImageBox[] colors = { cibBackColor, cibItemFrameColor, cibItemNameBackColor, cibItemFrameBackColor };
            string[] colorNames = { "背景色", "商品アイテム枠の色", "商品名の背景色", "商品アイテム枠の背景色" };
            for (int i = 0; i < colors.Length; i++)
            {
                if (!colors[i].InputCheck())
                {
                    return Warn(colors[i], colors[i].GetWarningMessage(colorNames[i]));
                }
            }
            // The editor allows 0 to 100 and may be empty. Empty and 0 both fail, so a valid count
            // is 1 to 100.
            if (AdvanceUtil.ConvDBNullToNull(uneItemNum.Value) == null || Convert.ToInt32(uneItemNum.Value) == 0)
            {
                return Warn(uneItemNum, "１ページに表示する商品数", Environment.NewLine + "・１以上を入力してください。");
            }
            TextBox[] texts = { txbNextPage, txbPrevPage, txbRecieveMail, txbMailSubject, txbMailHeader, txbMailFooter, txbComment1 };
            string[] textNames = { "ページ繰りボタン(次)", "ページ繰りボタン(前)", "問い合わせメールの送信先", "問い合わせメールの件名", "問い合わせメールのヘッダ", "問い合わせメールのフッタ", "備考" };
            for (int i = 0; i < texts.Length; i++)
            {
                // A text fails when it is longer than its MaxLength or when IsValidMasterData
                // returns true for it, with !Multiline as the second argument. The warning names
                // both the length limit and the control-character rule.
                if (texts[i].TextLength > texts[i].MaxLength || AdvanceUtil.IsValidMasterData(texts[i].Text, !texts[i].Multiline))
                {
                    return Warn(texts[i], textNames[i], Environment.NewLine + "・" + texts[i].MaxLength + "文字以内で入力してください。" + Environment.NewLine + "・制御文字は使えません。");
                }
            }
            return true;
        }

        /// <summary>
        /// 警告を出して設定タブの項目を選ぶ
        /// </summary>
        private bool Warn(Control control, params string[] messageArgs)
        {
            AdvanceMessageBox msgBox = new AdvanceMessageBox();
            msgBox.Show(MESSAGE_ID_W003, messageArgs);
            // Switching to the settings tab makes the failing control visible before it is
            // focused.
            utcItemInquiry.SelectedTab = utcItemInquiry.Tabs[TAB_SETTING];
            // A color box selects all of its RGB text rather than taking plain focus.
            if (control is ColorImageBox)
            {
                ((ColorImageBox)control).SelectAllRgbTextBox();
            }
            else
            {
                control.Select();
            }
            // Always false, so callers can return Warn(...) directly.
            return false;
        }
    }
}
