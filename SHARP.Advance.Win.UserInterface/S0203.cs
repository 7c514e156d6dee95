/*
 * Form for the inquiry page. The layout tab holds one SiteDesignModule card per inquiry part in
 * display order, and the settings tab holds the background colour and image plus the mail address,
 * subject, header and footer. Load fills both tabs from S0203Logic and then clears
 * AdvanceProperties.IsEditedSubForm; later changes (cards added, removed or sorted, text, colour
 * or file changes, a P0203 edit) set it again. Items are created and edited in the P0203 dialog,
 * with AdvanceProperties.PartsData and IsNewEntry carrying the data in and out. SaveData validates
 * the fields and then writes the page settings, the cards, the parent's inquiry parts stock and a
 * job through one access object, and FormClosing uses the flag to decide whether to ask about
 * saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 申し込みページの設定画面（S0201 自由編集ページの対）。レイアウトタブに問い合わせ項目（問い合わせパーツ）を
    /// 表示順に並べ、設定タブにページの背景と申し込みメールの送信先・件名・本文を持つ。
    /// パーツはメイン画面の問い合わせパーツストックとドラッグで出し入れする（SiteDesignModule、Data に P0203PartsInquiry）。
    /// </summary>
    public class S0203 : BaseSubForm
    {
        private const string MESSAGE_ID_I001 = "I001";
        private const string MESSAGE_ID_Q005 = "Q005";
        private const string MESSAGE_ID_W003 = "W003";

        private UltraTabControl ultraTabControl1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private Button button1;
        private ObjectListBox MainArticle;
        private ColorImageBox colorImageBox1;
        private FilePathButton filePathButton1;
        private TextBox txbRecieveMail;
        private TextBox txbMailSubject;
        private TextBox txbMailHeader;
        private TextBox txbMailFooter;
        private Button button2;
        private Logging log;

        public S0203()
        {
            InitializeComponent();
            log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// ControlRemoved, ObjectSorted and the file and colour events all go to EditForm, so
        /// removing or reordering cards or changing settings marks the form edited; ControlAdded
        /// goes to MainArticle_ControlAdded, which also wires up double-click editing.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraTabControl1 = new UltraTabControl();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.ultraTabPageControl2 = new UltraTabPageControl();
            this.button1 = new Button();
            this.MainArticle = new ObjectListBox();
            this.colorImageBox1 = new ColorImageBox();
            this.filePathButton1 = new FilePathButton();
            this.txbRecieveMail = new TextBox();
            this.txbMailSubject = new TextBox();
            this.txbMailHeader = new TextBox();
            this.txbMailFooter = new TextBox();
            this.button2 = new Button();
            ((System.ComponentModel.ISupportInitialize)this.ultraTabControl1).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1（レイアウト）
            // 
            this.button1.Location = new Point(576, 2);
            this.button1.Name = "button1";
            this.button1.Size = new Size(126, 27);
            this.button1.Text = "項目の新規登録";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.MainArticle.AllowDrop = true;
            this.MainArticle.AutoScroll = true;
            this.MainArticle.BorderStyle = BorderStyle.FixedSingle;
            this.MainArticle.Location = new Point(15, 30);
            this.MainArticle.Name = "MainArticle";
            this.MainArticle.Padding = new Padding(0, 5, 0, 0);
            this.MainArticle.Size = new Size(687, 515);
            this.MainArticle.ControlAdded += new ControlEventHandler(this.MainArticle_ControlAdded);
            this.MainArticle.ControlRemoved += new ControlEventHandler(this.EditForm);
            this.MainArticle.ObjectSorted += new ObjectSortedEventHandler(this.EditForm);
            this.ultraTabPageControl1.Controls.Add(this.button1);
            this.ultraTabPageControl1.Controls.Add(this.MainArticle);
            // 
            // ultraTabPageControl2（設定）
            // 
            this.filePathButton1.FileTypeText = "画像パス";
            this.filePathButton1.ShowClearButton = true;
            this.filePathButton1.ShowPathText = true;
            this.filePathButton1.Size = new Size(254, 23);
            this.filePathButton1.FileSelected += new FileSelectedEventhandler(this.EditForm);
            this.filePathButton1.FileCleared += new FileClearedEventhandler(this.EditForm);
            this.colorImageBox1.Size = new Size(171, 25);
            this.colorImageBox1.RgbChange += new RgbChangeEventHandler(this.EditForm);
            this.txbMailHeader.Multiline = true;
            this.txbMailFooter.Multiline = true;
            AddSetting("背景色", this.colorImageBox1, 20);
            AddSetting("背景画像", this.filePathButton1, 56);
            AddSetting("申し込みメールの送信先", this.txbRecieveMail, 92);
            AddSetting("申し込みメールの件名", this.txbMailSubject, 128);
            AddSetting("申し込みメールのヘッダ", this.txbMailHeader, 164);
            AddSetting("申し込みメールのフッタ", this.txbMailFooter, 248);
            // 
            // ultraTabControl1
            // 
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "レイアウト";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "設定";
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Location = new Point(12, 12);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.Size = new Size(721, 583);
            this.ultraTabControl1.Tabs.AddRange(new UltraTab[] { ultraTab1, ultraTab2 });
            // 
            // button2
            // 
            this.button2.Location = new Point(653, 601);
            this.button2.Name = "button2";
            this.button2.Size = new Size(80, 27);
            this.button2.Text = "設定保存";
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // S0203
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(744, 637);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.ultraTabControl1);
            this.Name = "S0203";
            this.FormClosing += new FormClosingEventHandler(this.S0203_FormClosing);
            this.Load += new EventHandler(this.S0203_Load);
            ((System.ComponentModel.ISupportInitialize)this.ultraTabControl1).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 設定タブに項目名と入力部品を1行置く（テキストは最大文字数と変更時の処理も設定）
        /// </summary>
        private void AddSetting(string text, Control control, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            // Each label sits 4 px below its control's top at x 66 and the control sits at x 230;
            // the caller picks y, leaving 84 px between the header row (y 164, 72 px tall) and the
            // footer row.
            label.Location = new Point(66, y + 4);
            label.Text = text;
            control.Location = new Point(230, y);
            TextBox textBox = control as TextBox;
            if (textBox != null)
            {
                // Multiline boxes (header and footer) allow 2000 characters and are 72 px tall,
                // and single-line boxes allow 255 and are 21 px tall; SaveData's length check
                // reads this same MaxLength.
                textBox.MaxLength = textBox.Multiline ? 2000 : 255;
                textBox.Size = new Size(400, textBox.Multiline ? 72 : 21);
                // Only text boxes are wired here, because the colour box and the file button get
                // their change events in InitializeComponent.
                textBox.TextChanged += new EventHandler(this.EditForm);
            }
            this.ultraTabPageControl2.Controls.Add(label);
            this.ultraTabPageControl2.Controls.Add(control);
        }

        private void S0203_Load(object sender, EventArgs e)
        {
            try
            {
                // Cards arrive in MAIN_ARTICLE_DISP order, and each Add raises ControlAdded.
                foreach (P0203PartsInquiry parts in S0203Logic.GetPartsInquiryData())
                {
                    this.MainArticle.Add(CreateModule(parts));
                }
                // Expects a DT_PAGE_INQUIRY row for the page; with none, Rows[0] throws and the
                // catch shows the unknown error.
                DataRow page = S0203Logic.GetPageInquiryData().Rows[0];
                this.colorImageBox1.SelectedColor = Convert.ToString(page["BKCOLOR"]);
                this.filePathButton1.FilePath = Convert.ToString(page["BKGRND_IMG_PATH"]);
                this.txbRecieveMail.Text = Convert.ToString(page["RECIEVE_MAIL"]);
                this.txbMailSubject.Text = Convert.ToString(page["MAIL_SUBJECT"]);
                this.txbMailHeader.Text = Convert.ToString(page["MAIL_HEADER"]);
                this.txbMailFooter.Text = Convert.ToString(page["MAIL_FOOTER"]);
                // Cleared last because filling the cards and controls above fires ControlAdded and
                // TextChanged, which set the flag.
                AdvanceProperties.IsEditedSubForm = false;
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        private void EditForm(object sender, EventArgs e)
        {
            AdvanceProperties.IsEditedSubForm = true;
        }

        /// <summary>
        /// 編集中なら保存を確認する。編集していなくても、問い合わせパーツストックは保存する（S0201 と同じ）
        /// </summary>
        private void S0203_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (AdvanceProperties.IsEditedSubForm)
                {
                    AdvanceMessageBox amb = new AdvanceMessageBox();
                    switch (amb.Show(MESSAGE_ID_Q005))
                    {
                        case DialogResult.Yes:
                            // A failed input check makes SaveData return false and the form stays
                            // open; an exception goes to the catch, which also cancels.
                            if (!SaveData())
                            {
                                e.Cancel = true;
                            }
                            break;
                        case DialogResult.No:
                            // Resets the flag and lets the form close without saving.
                            AdvanceProperties.IsEditedSubForm = false;
                            break;
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;
                    }
                }
                else
                {
                    // With no edits, only the parent's inquiry parts stock is saved, in its own
                    // transaction that is committed here.
                    AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                    dac.BeginTrans();
                    ((IFormParent)this.ParentForm).SaveInquiryPartsStock(dac);
                    dac.Commit();
                }
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                // Any failure, including one inside SaveData, keeps the form open.
                e.Cancel = true;
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // The bool result is not needed here, since SaveData itself shows either the
                // warning or the completion message.
                SaveData();
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 項目の新規登録ボタン：P0203 で作った項目を記事エリアの最後に加える
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // PartsData is cleared and IsNewEntry set before P0203 opens; after OK, the new item
            // is read back from PartsData.
            AdvanceProperties.PartsData = null;
            AdvanceProperties.IsNewEntry = true;
            using (P0203 p0203 = new P0203())
            {
                if (p0203.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            // Adding the card raises ControlAdded, which marks the form edited and wires up
            // double-click.
            this.MainArticle.Add(CreateModule((P0203PartsInquiry)AdvanceProperties.PartsData));
        }

        /// <summary>
        /// 項目のダブルクリック：P0203 で編集する
        /// </summary>
        private void Module_DoubleClick(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            // The handler is attached both to the card and to its first child, so sender is either
            // the card or a child whose Parent is the card.
            UserControls.SiteDesignModule module = control as UserControls.SiteDesignModule ?? (UserControls.SiteDesignModule)control.Parent;
            AdvanceProperties.PartsData = module.Data;
            AdvanceProperties.IsNewEntry = false;
            using (P0203 p0203 = new P0203())
            {
                if (p0203.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            module.Data = AdvanceProperties.PartsData;
            // The card text follows the edited ItemName while its Id stays as it was, so the part
            // keeps its ID on save.
            module.DispText = ((P0203PartsInquiry)module.Data).ItemName;
            AdvanceProperties.IsEditedSubForm = true;
        }

        /// <summary>
        /// 記事エリアに加わった項目（ストックからのドロップを含む）：ダブルクリックで編集できるようにする
        /// </summary>
        private void MainArticle_ControlAdded(object sender, ControlEventArgs e)
        {
            e.Control.DoubleClick += new EventHandler(this.Module_DoubleClick);
            // Controls[0] is wired as well, because a double-click on a child control does not
            // raise the card's own DoubleClick.
            e.Control.Controls[0].DoubleClick += new EventHandler(this.Module_DoubleClick);
            // Each card is stretched to the list width less 25 px.
            e.Control.Size = new Size(this.MainArticle.Width - 25, e.Control.Height);
            AdvanceProperties.IsEditedSubForm = true;
        }

        /// <summary>
        /// 問い合わせパーツのカードを作る
        /// </summary>
        private UserControls.SiteDesignModule CreateModule(P0203PartsInquiry parts)
        {
            UserControls.SiteDesignModule module = new UserControls.SiteDesignModule();
            // Parts with an ID of 0 or less get an empty Id; SaveData reads it back with
            // ConvInt(module.Id, 0), so SavePartsInquiryData gives them a new ID.
            module.Id = parts.PartsId > 0 ? Convert.ToString(parts.PartsId) : string.Empty;
            module.DispText = parts.ItemName;
            module.Data = parts;
            return module;
        }

        /// <summary>
        /// 入力チェックの後、ページの設定・項目・問い合わせパーツストックを1つのトランザクションで保存する
        /// </summary>
        public override bool SaveData()
        {
            // The checks run in order and stop at the first failure; Warn shows W003 and switches
            // to the settings tab.
            if (!this.colorImageBox1.InputCheck())
            {
                return Warn(this.colorImageBox1.GetWarningMessage("背景色"));
            }
            if (!this.filePathButton1.InputCheck())
            {
                return Warn("背景画像", Environment.NewLine + "・画像ファイルを入力してください。");
            }
            TextBox[] texts = { txbRecieveMail, txbMailSubject, txbMailHeader, txbMailFooter };
            foreach (TextBox text in texts)
            {
                // A text is rejected when it is longer than its MaxLength or when
                // IsValidMasterData returns true, and the second argument is true for single-line
                // boxes.
                if (text.TextLength > text.MaxLength || AdvanceUtil.IsValidMasterData(text.Text, !text.Multiline))
                {
                    text.Select();
                    return Warn("申し込みメール", Environment.NewLine + "・" + text.MaxLength + "文字以内で入力してください。" + Environment.NewLine + "・制御文字は使えません。");
                }
            }

            // Cards are read in on-screen order, which becomes MAIN_ARTICLE_DISP 1, 2, 3 and so
            // on; each part comes from P0203.Copy of the card's data with the card's Id as
            // PartsId.
            List<P0203PartsInquiry> partsList = new List<P0203PartsInquiry>();
            foreach (Control control in this.MainArticle.Controls)
            {
                UserControls.SiteDesignModule module = (UserControls.SiteDesignModule)control;
                P0203PartsInquiry parts = P0203.Copy((P0203PartsInquiry)module.Data);
                parts.PartsId = AdvanceUtil.ConvInt(module.Id, 0);
                partsList.Add(parts);
            }

            // The page settings, the parts, the parent's inquiry parts stock and the job are all
            // written through this one dac; JobSchedule.Schedule is the last call on it, as in
            // S0101DataAccess.UpdateDtLayout.
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            dac.BeginTrans();
            // The six values must follow the order of S0203Logic.PAGE_COLUMNS, and only the mail
            // address is trimmed.
            S0203Logic.SavePageInquiryData(new string[] {
                this.colorImageBox1.SelectedColor, this.filePathButton1.FilePath, this.txbRecieveMail.Text.Trim(),
                this.txbMailSubject.Text, this.txbMailHeader.Text, this.txbMailFooter.Text }, dac);
            S0203Logic.SavePartsInquiryData(partsList, dac);
            ((IFormParent)this.ParentForm).SaveInquiryPartsStock(dac);
            JobSchedule sc = new JobSchedule();
            sc.Schedule("S0203", dac);
            // 新しい項目に振ったIDをカードに戻す
            for (int i = 0; i < partsList.Count; i++)
            {
                ((UserControls.SiteDesignModule)this.MainArticle.Controls[i]).Id = Convert.ToString(partsList[i].PartsId);
            }

            AdvanceMessageBox amb = new AdvanceMessageBox();
            amb.Show(MESSAGE_ID_I001);
            // Cleared only after every write has returned, so an exception leaves the form marked
            // edited.
            AdvanceProperties.IsEditedSubForm = false;
            return true;
        }

        /// <summary>
        /// 警告を出して設定タブを開く
        /// </summary>
        private bool Warn(params string[] messageArgs)
        {
            AdvanceMessageBox amb = new AdvanceMessageBox();
            amb.Show(MESSAGE_ID_W003, messageArgs);
            // Tabs[1] is the settings tab, where every checked field lives; returning false lets
            // SaveData return the call directly.
            this.ultraTabControl1.SelectedTab = this.ultraTabControl1.Tabs[1];
            return false;
        }
    }
}
