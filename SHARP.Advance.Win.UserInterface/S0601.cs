/*
 * Edits the open site's title, description, ten keywords and extra header text. Load copies the
 * first row of S0601Logic.GetSiteData into the boxes, and any edit raises the shared
 * AdvanceProperties.IsEditedSubForm flag through EditForm. Closing with the flag set asks whether
 * to save. SaveData, reached from the button or the close prompt, packs the boxes into one new row
 * and passes it, inside a transaction, to S0601Logic.SaveSiteData and JobSchedule.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// [S0601:サイト基本情報] サイトのタイトル、説明、キーワード、ヘッダー追加記述（DT_SITE）
    /// </summary>
    public class S0601 : BaseSubForm
    {
        private const string MESSAGE_ID_I001 = "I001";
        private const string MESSAGE_ID_Q005 = "Q005";

        private Label lblTitle;
        private TextBox txtTitle;
        private Label lblOutlineSite;
        private TextBox txtOutlineSite;
        private Label lblKeyword;
        private TextBox[] txtKeywords;
        private Label lblHeaderAddition;
        private TextBox txtHeaderAddition;
        private Button btnSetting;

        private Logging log;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S0601()
        {
            InitializeComponent();
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// Keyword boxes are laid out two per row, box i in column i % 2 and row i / 2. For
        /// example, box 3 sits at (395, 148) and box 9 at (395, 232).
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.txtTitle = new TextBox();
            this.lblOutlineSite = new Label();
            this.txtOutlineSite = new TextBox();
            this.lblKeyword = new Label();
            this.txtKeywords = new TextBox[10];
            this.lblHeaderAddition = new Label();
            this.txtHeaderAddition = new TextBox();
            this.btnSetting = new Button();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(35, 23);
            this.lblTitle.Text = "サイトのタイトル";
            this.txtTitle.Location = new Point(180, 20);
            this.txtTitle.MaxLength = 255;
            this.txtTitle.Size = new Size(420, 21);
            this.lblOutlineSite.AutoSize = true;
            this.lblOutlineSite.Location = new Point(35, 53);
            this.lblOutlineSite.Text = "サイトの説明";
            this.txtOutlineSite.Location = new Point(180, 50);
            this.txtOutlineSite.MaxLength = 255;
            this.txtOutlineSite.Multiline = true;
            this.txtOutlineSite.Size = new Size(420, 60);
            this.lblKeyword.AutoSize = true;
            this.lblKeyword.Location = new Point(35, 123);
            this.lblKeyword.Text = "キーワード";
            this.Controls.AddRange(new Control[] { this.lblTitle, this.txtTitle, this.lblOutlineSite, this.txtOutlineSite, this.lblKeyword });
            for (int i = 0; i < this.txtKeywords.Length; i++)
            {
                this.txtKeywords[i] = new TextBox();
                this.txtKeywords[i].Location = new Point(180 + (i % 2) * 215, 120 + (i / 2) * 28);
                this.txtKeywords[i].MaxLength = 255;
                this.txtKeywords[i].Size = new Size(205, 21);
                this.txtKeywords[i].TextChanged += new EventHandler(this.EditForm);
                this.Controls.Add(this.txtKeywords[i]);
            }
            this.lblHeaderAddition.AutoSize = true;
            this.lblHeaderAddition.Location = new Point(35, 263);
            this.lblHeaderAddition.Text = "ヘッダー追加記述";
            this.txtHeaderAddition.Location = new Point(180, 260);
            this.txtHeaderAddition.Multiline = true;
            this.txtHeaderAddition.ScrollBars = ScrollBars.Both;
            this.txtHeaderAddition.Size = new Size(420, 150);
            this.btnSetting.Location = new Point(520, 425);
            this.btnSetting.Size = new Size(80, 27);
            this.btnSetting.Text = "設定保存";
            this.btnSetting.Click += new EventHandler(this.btnSetting_Click);
            this.txtTitle.TextChanged += new EventHandler(this.EditForm);
            this.txtOutlineSite.TextChanged += new EventHandler(this.EditForm);
            this.txtHeaderAddition.TextChanged += new EventHandler(this.EditForm);
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.ClientSize = new Size(776, 634);
            this.Controls.AddRange(new Control[] { this.lblHeaderAddition, this.txtHeaderAddition, this.btnSetting });
            this.Name = "S0601";
            this.FormClosing += new FormClosingEventHandler(this.S0601_FormClosing);
            this.Load += new EventHandler(this.S0601_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Load：サイト情報を表示する
        /// </summary>
        private void S0601_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first row is used; if there is none, the boxes stay empty.
                DataTable siteData = S0601Logic.GetSiteData();
                if (siteData.Rows.Count > 0)
                {
                    DataRow row = siteData.Rows[0];
                    txtTitle.Text = AdvanceUtil.ConvString(row["TITLE"]);
                    txtOutlineSite.Text = AdvanceUtil.ConvString(row["OUTLINE_SITE"]);
                    for (int i = 0; i < txtKeywords.Length; i++)
                    {
                        // Box i reads column KEYWORD(i+1), so the ten boxes cover KEYWORD1 to
                        // KEYWORD10, and SaveData writes them back the same way.
                        txtKeywords[i].Text = AdvanceUtil.ConvString(row["KEYWORD" + (i + 1)]);
                    }
                    txtHeaderAddition.Text = AdvanceUtil.ConvString(row["HEADER_ADDITION"]);
                }
                // 表示で立った編集フラグを戻す
                AdvanceProperties.IsEditedSubForm = false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        /// <summary>
        /// 編集時、編集中フラグを立てる
        /// </summary>
        private void EditForm(object sender, EventArgs e)
        {
            AdvanceProperties.IsEditedSubForm = true;
        }

        /// <summary>
        /// 終了時、編集中なら保存を確認する
        /// </summary>
        private void S0601_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (AdvanceProperties.IsEditedSubForm)
                {
                    // Yes saves and keeps the form open if the save fails. No drops the edits by
                    // clearing the flag, and Cancel keeps the form open. Any other result leaves
                    // e.Cancel unchanged.
                    switch (new AdvanceMessageBox().Show(MESSAGE_ID_Q005))
                    {
                        case DialogResult.Yes:
                            e.Cancel = !this.SaveData();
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
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        /// <summary>
        /// 設定保存ボタン
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// サイト情報を保存する
        /// </summary>
        /// <returns>保存できた場合true</returns>
        public override bool SaveData()
        {
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The new row is built on the table from GetSiteDataTable, not on the loaded row,
                // so every column the form sets is written from the current box text.
                DataTable siteData = S0601Logic.GetSiteDataTable();
                DataRow row = siteData.NewRow();
                row["TITLE"] = txtTitle.Text;
                row["OUTLINE_SITE"] = txtOutlineSite.Text;
                for (int i = 0; i < txtKeywords.Length; i++)
                {
                    row["KEYWORD" + (i + 1)] = txtKeywords[i].Text;
                }
                row["HEADER_ADDITION"] = txtHeaderAddition.Text;
                siteData.Rows.Add(row);

                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                // The same dac carries the transaction begun here into both SaveSiteData and the
                // S0601 job scheduling.
                dac.BeginTrans();
                S0601Logic.SaveSiteData(siteData, dac);
                new JobSchedule().Schedule("S0601", dac);
                // The flag is cleared only after both calls return. After an exception it stays
                // set and false is returned, so a close answered Yes keeps the form open.
                AdvanceProperties.IsEditedSubForm = false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
                return false;
            }
            finally
            {
                Cursor.Current = cursor;
            }
            // The completion message comes after finally, so the cursor has already been restored
            // when it appears.
            new AdvanceMessageBox().Show(MESSAGE_ID_I001);
            return true;
        }
    }
}
