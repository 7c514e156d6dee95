/*
 * Edits the consumption-tax settings in a sub form. On Load it reads one S0307Data through
 * S0307Logic.GetData and maps its codes onto the radio buttons, the rate editor, the notation text
 * box and the colour box. Every edit handler sets the shared AdvanceProperties.IsEditedSubForm
 * flag; Load clears it after filling the controls, and a successful save clears it again. SaveData
 * checks the notation text and the colour, turns the controls back into codes, and passes the data
 * and a job schedule entry to one data-access object after beginning its transaction. Closing with
 * unsaved edits asks whether to save, discard or stay.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using SHARP.Advance.Win.Common;
using System.Reflection;

namespace SHARP.Advance.Win.UserInterface
{
    public partial class S0307 : BaseSubForm
    {
        private const String MESSAGE_ID_W003 = "W003";

        /// <summary>
        /// Created in the constructor after InitializeComponent; each catch block in this form
        /// writes its exception here before showing the generic error box.
        /// </summary>
        private Logging log;

        public S0307()
        {
            InitializeComponent();

            log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }

        protected override void Dispose(bool disposing)
        {
            // components starts as null in the designer part, so it is disposed only when
            // something has assigned it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// S0307画面ロード
        /// </summary>
        private void S0307_Load(object sender, EventArgs e)
        {
            try
            {
                //データ取得
                S0307Data s0307data = S0307Logic.GetData();

                //画面に表示
                //消費税計算方法
                if (s0307data.Tax == "I")
                {
                    // A Tax code other than "I" or "O", including null when GetData found no rows,
                    // leaves both radio buttons unchecked, so the rate editor and both sub-panels
                    // stay disabled.
                    this.rdbTaxIncluded.Checked = true;
                }
                else if (s0307data.Tax == "O")
                {
                    // Checking this raises rdbTaxExcluded_CheckedChanged, which enables the rate
                    // editor and both sub-panels.
                    this.rdbTaxExcluded.Checked = true;
                }

                //消費税率
                this.uneTaxRate.Value = s0307data.TaxRate;

                //端数計算方法
                if (s0307data.FractionCompuMethod == "D")
                {
                    // As with Tax, a fraction code other than D, R or U leaves all three rounding
                    // buttons unchecked.
                    this.rdbCuttingOff.Checked = true;
                }
                else if (s0307data.FractionCompuMethod == "R")
                {
                    this.rdbRoundingOff.Checked = true;
                }
                else if (s0307data.FractionCompuMethod == "U")
                {
                    this.rdbRoundUp.Checked = true;
                }

                //税抜き価格
                if (s0307data.DispPrice == true)
                {
                    this.rdbPriceDispSuru.Checked = true;
                }
                else
                {
                    this.rdbPriceDispShinai.Checked = true;
                }

                //消費税についての表記
                this.txbMarkTax.Text = s0307data.MarkTax;

                //文字色
                this.cibCharColor.SelectedColor = Microsoft.VisualBasic.Strings.Trim(s0307data.CharColor);
                // Filling the controls fires SettingValueChanged and
                // rdbTaxExcluded_CheckedChanged, and both set the flag; clearing it last makes the
                // loaded state count as unedited, so closing right after Load does not prompt.
                AdvanceProperties.IsEditedSubForm = false;
            }
            //システムエラー
            catch (Exception ex)
            {
                log.Error(ex);

                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 消費税計算方法にて（全て外税）の変更が発生したとき
        /// </summary>
        private void rdbTaxExcluded_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //消費税計算方法にて（全て外税）がチェックされたとき
                this.uneTaxRate.Enabled = this.rdbTaxExcluded.Checked;

                // The three dependent inputs start disabled in the designer and follow the 外税
                // button. For example, choosing 内税 unchecks this button, fires this handler again
                // and disables all three.
                this.pnlFractionCompu.Enabled = this.rdbTaxExcluded.Checked;

                this.pnlPriceDisp.Enabled = this.rdbTaxExcluded.Checked;

                // This also runs on the load-time check, but Load clears the flag afterwards.
                AdvanceProperties.IsEditedSubForm = true;
            }
            //システムエラー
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
            // Shared target of the TextChanged, CheckedChanged, ValueChanged and RgbChange events
            // wired in the designer; it only sets the flag and never clears it.
            AdvanceProperties.IsEditedSubForm = true;
        }

        /// <summary>
        /// 設定保存ボタンのクリックイベント
        /// </summary>
        private void btnSettingSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The bool result is ignored because SaveData shows its own success or warning
                // message; exceptions it throws are caught below.
                this.SaveData();
            }
            //システムエラー
            catch (Exception ex)
            {
                log.Error(ex);

                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }


        /// <summary>
        /// 画面を閉じるときのイベント
        /// </summary>
        private void S0307_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Without unsaved edits the close goes ahead with no prompt.
                if (AdvanceProperties.IsEditedSubForm)
                {

                    AdvanceMessageBox mb = new AdvanceMessageBox();
                    DialogResult result = mb.Show("Q005");

                    //「はい」をされた場合
                    if (result == DialogResult.Yes)
                    {
                        //入力チェック
                        e.Cancel = !this.SaveData();

                    }
                    else
                        //「いいえ」をされた場合
                        if (result == DialogResult.No)
                        {
                            // Discards the edits: clearing the flag means later checks see no
                            // pending change.
                            e.Cancel = false;
                            AdvanceProperties.IsEditedSubForm = false;
                        }
                        else
                            //「元に戻る」をされた場合
                            if (result == DialogResult.Cancel)
                            {
                                // Stays on the form; a result other than Yes, No or Cancel leaves
                                // e.Cancel as it was.
                                e.Cancel = true;
                            }

                }
            }
            //システムエラー
            catch (Exception ex)
            {
                log.Error(ex);
                // Keeps the form open with its edits when the prompt or the save throws.
                e.Cancel = true;

                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        /// <summary>
        /// データを保存する
        /// </summary>
        /// <returns></returns>
        public override bool SaveData()
        {
            // Order of checks: the notation text first, then the colour. Each failure shows its
            // own W003 warning and returns false before any data object is built.
            if (this.IsValidData())
            {

                //文字色
                bool flg = cibCharColor.InputCheck();
                if (flg)
                {
                    //データクラス生成
                    S0307Data s0307data = new S0307Data();

                    // Every state other than 内税 checked is saved as "O".
                    if (this.rdbTaxIncluded.Checked == true)
                    {
                        s0307data.Tax = "I";
                    }
                    else
                    {
                        s0307data.Tax = "O";
                    }

                    // The designer limits uneTaxRate to 0–100; Convert.ToDecimal turns a null
                    // Value into 0.
                    s0307data.TaxRate = Convert.ToDecimal(this.uneTaxRate.Value);

                    // If no rounding button is checked, FractionCompuMethod stays null in the new
                    // data object.
                    if (this.rdbCuttingOff.Checked == true)
                    {
                        s0307data.FractionCompuMethod = "D";
                    }
                    else if (this.rdbRoundingOff.Checked == true)
                    {
                        s0307data.FractionCompuMethod = "R";
                    }
                    else if (this.rdbRoundUp.Checked == true)
                    {
                        s0307data.FractionCompuMethod = "U";
                    }

                    if (this.rdbPriceDispSuru.Checked == true)
                    {
                        s0307data.DispPrice = true;
                    }
                    else
                    {
                        s0307data.DispPrice = false;
                    }

                    s0307data.MarkTax = this.txbMarkTax.Text;

                    s0307data.CharColor = cibCharColor.SelectedColor;

                    // The same dac gets BeginTrans, the tax write and the job schedule entry, so
                    // both operations go through the transaction begun here.
                    var dac = new AdvanceDataAcccessUtil();
                    dac.BeginTrans();
                    S0307Logic.SaveData(s0307data, dac);

                    JobSchedule job = new JobSchedule();
                    job.Schedule("S0307", dac);

                    // Cleared only after both calls return without throwing, so a save that throws
                    // leaves the form marked as edited.
                    AdvanceProperties.IsEditedSubForm = false;

                    AdvanceMessageBox amb = new AdvanceMessageBox();
                    amb.Show("I001");
                    return true;
                }
                else
                {
                    // The warning names the colour label's caption; selecting the RGB text lets
                    // the user retype the value.
                    AdvanceMessageBox amb = new AdvanceMessageBox();
                    amb.Show(MESSAGE_ID_W003, cibCharColor.GetWarningMessage(lblCharColor.Text));
                    cibCharColor.SelectAllRgbTextBox();
                    return false;
                }

            }
            // Reached only after IsValidData has shown its warning and focused the text box.
            return false;


        }
        /// <summary>
        /// 消費税についての表記データに入力禁止文字が入っていないかを検証する
        /// </summary>
        /// <returns>入力禁止文字が入っていなければ戻り値はtrue,入っていればfalse</returns>
        private bool IsValidData()
        {
            //テキストボックスの文字列に、入力禁止文字を含んでいるか否かを比較   
            if (!AdvanceUtil.IsValidConfigData(this.txbMarkTax.Text) &&
                !AdvanceUtil.IsValidMasterData(this.txbMarkTax.Text, false))
            {
                // The text is accepted only when both AdvanceUtil checks return false for it.
                return true;
            }
            else
            {
                AdvanceMessageBox amb = new AdvanceMessageBox();
                // Focus and SelectAll put the cursor on the rejected text so the user can correct
                // it in place.
                amb.Show(MESSAGE_ID_W003, "消費税についての表記", "\n" + "・シングルクオートは使えません。" + "\n" + "・制御文字は使えません。");
                this.txbMarkTax.Focus();
                this.txbMarkTax.SelectAll();
                return false;
            }
        }
    }
}
