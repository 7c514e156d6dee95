/*
 * Edits the cart's order-mail settings for the current site, which are a receiving address,
 * subject, header and footer held in four text boxes. On load it fills the boxes from the DT_CART
 * row that S0304DataAccess returns, box i from column i, and clears the shared
 * AdvanceProperties.IsEditedSubForm flag that SettingValueChanged raises. The save button and the
 * closing handler both call SaveData, which validates every box before it writes anything.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;
using System.Reflection;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// カート設定（注文メール）
    /// </summary>
    public partial class S0304 : BaseSubForm
    {
        private const String MESSAGE_ID_W003 = "W003";

        private Logging log;

        public S0304()
        {
            InitializeComponent();

            log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// S0304画面ロード
        /// </summary>
        private void S0304_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first row is read; if the site has no DT_CART row the indexer throws
                // and the catch below shows the unknown-error box. Convert.ToString turns a DBNull
                // column into an empty string.
                DataRow row = S0304DataAccess.LoadCart().Rows[0];
                TextBox[] texts = GetTextBoxes();
                for (int i = 0; i < texts.Length; i++)
                {
                    texts[i].Text = Convert.ToString(row[i]);
                }
                // 表示で立った変更フラグを戻す
                AdvanceProperties.IsEditedSubForm = false;
            }
            catch (Exception ex)
            {
                log.Error(ex);

                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        /// <summary>
        /// コントロールの変更後に、変更フラグをオンにします。
        /// </summary>
        private void SettingValueChanged(object sender, EventArgs e)
        {
            AdvanceProperties.IsEditedSubForm = true;
        }

        /// <summary>
        /// 設定保存ボタンのクリックイベント
        /// </summary>
        private void btnSettingSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveData();
            }
            catch (Exception ex)
            {
                log.Error(ex);

                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 画面を閉じるときのイベント（編集中なら保存するか尋ねる）
        /// </summary>
        private void S0304_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (AdvanceProperties.IsEditedSubForm)
                {
                    AdvanceMessageBox mb = new AdvanceMessageBox();
                    DialogResult result = mb.Show("Q005");
                    if (result == DialogResult.Yes)
                    {
                        // Yes: save, and keep the form open when SaveData returns false because a
                        // field failed validation.
                        e.Cancel = !this.SaveData();
                    }
                    else if (result == DialogResult.No)
                    {
                        // No: drop the edits and clear the flag so the form closes without saving.
                        AdvanceProperties.IsEditedSubForm = false;
                    }
                    else
                    {
                        // Any other answer, such as Cancel, keeps the form open.
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // A failure while asking or saving keeps the form open, so unsaved edits are not
                // lost.
                e.Cancel = true;

                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        /// <summary>
        /// データを保存する
        /// </summary>
        public override bool SaveData()
        {
            TextBox[] texts = GetTextBoxes();
            string[] values = new string[texts.Length];
            for (int i = 0; i < texts.Length; i++)
            {
                // シングルクオートと制御文字（複数行の欄の改行を除く）は使えない
                if (AdvanceUtil.IsValidConfigData(texts[i].Text) || AdvanceUtil.IsValidMasterData(texts[i].Text, !texts[i].Multiline))
                {
                    AdvanceMessageBox amb = new AdvanceMessageBox();
                    // The label is found by swapping the three-letter prefix of the box name, e.g.
                    // txbMailSubject becomes lblMailSubject, so each box needs a label named that
                    // way.
                    amb.Show(MESSAGE_ID_W003, this.Controls["lbl" + texts[i].Name.Substring(3)].Text, "\n" + "・シングルクオートは使えません。" + "\n" + "・制御文字は使えません。");
                    texts[i].Focus();
                    texts[i].SelectAll();
                    // Stops at the first bad field, which is left focused and selected, and
                    // nothing is written.
                    return false;
                }
                values[i] = texts[i].Text;
            }
            // Only the receiving address (column 0) is trimmed; subject, header and footer keep
            // their whitespace and line breaks.
            values[0] = values[0].Trim();

            var dac = new AdvanceDataAcccessUtil();
            // The update and the job scheduling share dac, so both run in the transaction begun
            // here.
            dac.BeginTrans();
            S0304DataAccess.WriteData(values, dac);

            JobSchedule job = new JobSchedule();
            job.Schedule("S0304", dac);

            AdvanceProperties.IsEditedSubForm = false;

            AdvanceMessageBox box = new AdvanceMessageBox();
            box.Show("I001");
            return true;
        }

        /// <summary>
        /// 設定の入力欄（S0304DataAccess.COLUMNS の順）
        /// </summary>
        private TextBox[] GetTextBoxes()
        {
            return new TextBox[] { txbRecieveMail, txbMailSubject, txbMailHeader, txbMailFooter };
        }
    }
}
