/*
 * A child form for password settings. On load it reads the stored password info through S0612Logic
 * and shows the limiting-operation code ("P", "A" or "S") in a combo box and the cookie flag in a
 * checkbox. Any edit to those two controls sets the shared flag AdvanceProperties.IsEditedSubForm,
 * which the closing handler checks before offering to save. Saving validates the input, begins a
 * transaction on a data-access object, writes the password info, and registers a job schedule
 * under "S0612" on that same object. Changing the password itself is handed to the P0703 dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// [S0612:パスワード設定]子画面クラス
    /// </summary>
    public class S0612 : BaseSubForm
    {
        # region 定数

        private const string MESSAGE_ID_I001 = "I001";  // データを保存しました。

        private const string MESSAGE_ID_Q005 = "Q005";  // 保存されていない変更があります。終了してもよろしいですか？

        private const string MESSAGE_ID_Q018 = "Q018";

        private const string MESSAGE_ID_W005 = "W005";  // 制限時の動作を選択してください。

        /// <summary>
        /// These combo indexes follow the item order in InitializeComponent, so index 0, 1 and 2
        /// become "P", "A" and "S" in SavePasswordInfoData; SetPasswordInfo does the reverse
        /// mapping with literal indexes.
        /// </summary>
        private const int LIMIT_OPERATION_NO_NON_PASSWORD = 0;

        private const int LIMIT_OPERATION_NO_ADMIN = 1;

        private const int LIMIT_OPERATION_NO_SITE = 2;

        #endregion

        #region インスタンス変数

        private System.Windows.Forms.Button btnPasswordChange;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbLimitingOperation;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ckbAllowCookieProcess;
        private System.Windows.Forms.Button btnSetting;
        private SHARP.Advance.Win.UserControls.SimpleComment simpleComment1;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// ログ
        /// </summary>
        private Logging log;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region メソッド

        /// <summary>
        /// Dispose
        /// </summary>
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S0612));
            this.btnPasswordChange = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbLimitingOperation = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ckbAllowCookieProcess = new System.Windows.Forms.CheckBox();
            this.btnSetting = new System.Windows.Forms.Button();
            this.simpleComment1 = new SHARP.Advance.Win.UserControls.SimpleComment();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnPasswordChange
            // 
            this.btnPasswordChange.Location = new System.Drawing.Point(271, 44);
            this.btnPasswordChange.Name = "btnPasswordChange";
            this.btnPasswordChange.Size = new System.Drawing.Size(117, 27);
            this.btnPasswordChange.TabIndex = 0;
            this.btnPasswordChange.Text = "パスワードの変更";
            this.btnPasswordChange.UseVisualStyleBackColor = true;
            this.btnPasswordChange.Click += new System.EventHandler(this.btnPasswordChange_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "制限時の動作";
            // 
            // cmbLimitingOperation
            // 
            this.cmbLimitingOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLimitingOperation.FormattingEnabled = true;
            this.cmbLimitingOperation.Items.AddRange(new object[] {
            "パスワード無し",
            "管理者モード選択時のみ確認",
            "サイト選択時に毎回確認"});
            this.cmbLimitingOperation.Location = new System.Drawing.Point(180, 90);
            this.cmbLimitingOperation.Name = "cmbLimitingOperation";
            this.cmbLimitingOperation.Size = new System.Drawing.Size(208, 21);
            this.cmbLimitingOperation.TabIndex = 2;
            this.cmbLimitingOperation.SelectedIndexChanged += new System.EventHandler(this.EditForm);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 127);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "クッキー処理";
            // 
            // ckbAllowCookieProcess
            // 
            this.ckbAllowCookieProcess.AutoSize = true;
            this.ckbAllowCookieProcess.Location = new System.Drawing.Point(180, 125);
            this.ckbAllowCookieProcess.Name = "ckbAllowCookieProcess";
            this.ckbAllowCookieProcess.Size = new System.Drawing.Size(54, 18);
            this.ckbAllowCookieProcess.TabIndex = 4;
            this.ckbAllowCookieProcess.Text = "有効";
            this.ckbAllowCookieProcess.UseVisualStyleBackColor = true;
            this.ckbAllowCookieProcess.CheckedChanged += new System.EventHandler(this.EditForm);
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new System.Drawing.Point(271, 595);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(80, 27);
            this.btnSetting.TabIndex = 5;
            this.btnSetting.Text = "設定保存";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // simpleComment1
            // 
            this.simpleComment1.AutoSize = true;
            this.simpleComment1.BackColor = System.Drawing.Color.Transparent;
            this.simpleComment1.Comment = "管理モードのパスワード情報を設定できます。";
            this.simpleComment1.CommentFont = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simpleComment1.CommentForeColor = System.Drawing.SystemColors.ControlText;
            this.simpleComment1.IconAlign = SHARP.Advance.Win.UserControls.SimpleComment.IMAGE_ALIGN.TOP;
            this.simpleComment1.IconImage = ((System.Drawing.Image)(resources.GetObject("simpleComment1.IconImage")));
            this.simpleComment1.Location = new System.Drawing.Point(38, 16);
            this.simpleComment1.Name = "simpleComment1";
            this.simpleComment1.Size = new System.Drawing.Size(283, 22);
            this.simpleComment1.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(93, 159);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(295, 28);
            this.label3.TabIndex = 3;
            this.label3.Text = "※「クッキー処理」を「有効」にすると\r\n次回からパスワードを入力する手間が省略されます。";
            // 
            // S0612
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(776, 634);
            this.Controls.Add(this.simpleComment1);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.ckbAllowCookieProcess);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbLimitingOperation);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnPasswordChange);
            this.Name = "S0612";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S0612_FormClosing);
            this.Load += new System.EventHandler(this.S0612_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// [S0612:パスワード設定]子画面クラスのコンストラクタ
        /// </summary>
        public S0612()
        {
            InitializeComponent();
            // The logger is named after the type that declares the constructor, which is S0612.
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// [S0612:パスワード設定]子画面が読み込まれたときに実行します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        /// Load処理
        /// </remarks>
        private void S0612_Load(object sender, EventArgs e)
        {
            // The edit flag is cleared after SetPasswordInfo because setting SelectedIndex and
            // Checked fires SelectedIndexChanged and CheckedChanged, and both call EditForm and
            // set the flag; clearing it afterwards makes a freshly loaded form count as unedited.
            try
            {
                // 画面Ｌｏｇｉｃインスタンス化
                var s0612Logic = new S0612Logic();

                // パスワード情報の設定
                SetPasswordInfo(s0612Logic);

                // 編集フラグOFF
                AdvanceProperties.IsEditedSubForm = false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                var msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// [S0612:パスワード設定]子画面が FormClosing イベントの時に実行します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        /// FormClosing処理
        /// </remarks>
        private void S0612_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when the shared edit flag is set; otherwise the form closes
            // without a question.
            try
            {
                // 編集フラグONはチェック
                if (AdvanceProperties.IsEditedSubForm)
                {
                    // 確認メッセージ
                    var msgBox = new AdvanceMessageBox();
                    // The answer decides whether the close goes ahead; any result other than Yes,
                    // No or Cancel falls through and lets the form close.
                    switch (msgBox.Show(MESSAGE_ID_Q005))
                    {
                        // If SaveData fails, either on validation (such as no limiting operation
                        // chosen) or on an exception, e.Cancel keeps the form open so the edits
                        // are not lost.
                        case DialogResult.Yes:
                            // 保存を実行
                            if (!this.SaveData())
                            {
                                // 保存失敗⇒閉じない
                                e.Cancel = true;
                            }
                            break;
                        // Because the flag lives in shared AdvanceProperties, it is cleared on
                        // discard so it is not left set after this form closes.
                        case DialogResult.No:
                            // 編集フラグOFF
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
                var msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 押下時、P0703:パスワード入力を起動する
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void btnPasswordChange_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The flag is set before P0703 is created so that dialog can see it is being
                // opened for password setting; ShowDialog blocks, with this form as owner, until
                // the dialog returns.
                AdvanceProperties.IsPasswordSettingMode = true;
                var p0703 = new P0703();
                p0703.ShowDialog(this);
                p0703.Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                var msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 押下時、設定内容を保存。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void btnSetting_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The result is ignored because SaveData itself shows either the success message
                // or the error or validation message.
                SaveData();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                var msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 編集時、編集中フラグを立てる
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void EditForm(object sender, EventArgs e)
        {
            // Shared handler for the combo box and the checkbox; the flag it sets is what the
            // closing handler tests.
            AdvanceProperties.IsEditedSubForm = true;
        }

        /// <summary>
        /// [S0612:パスワード設定]登録処理
        /// 
        /// パスワード設定を行う。
        /// </summary>
        /// <returns>結果（登録成功=True、登録失敗=False）</returns>
        public override Boolean SaveData()
        {
            // マウスカーソルを砂時計にする
            var instanceMouseCursor = System.Windows.Forms.Cursor.Current;

            // The previous cursor is captured before the try, so the finally block restores it on
            // every path, including the early validation return and the exception return.
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // 画面Logicインスタンス化
                var s0612Logic = new S0612Logic();

                // 入力チェック
                if (!InputCheck())
                {
                    // Returning here still passes through the finally block; InputCheck has
                    // already shown W005 and focused the combo box.
                    return false;
                }

                // ＤＡＣインスタンス化
                var dac = new AdvanceDataAcccessUtil();

                // トランザクション開始
                dac.BeginTrans();

                // パスワード情報の登録
                SavePasswordInfoData(s0612Logic, dac);

                // ジョブスケジュール情報を登録する
                var jobSchedule = new JobSchedule();
                // The schedule is registered with the same dac as the password write, so both run
                // after the single BeginTrans call.
                jobSchedule.Schedule("S0612", dac);

                // 編集フラグOFF
                AdvanceProperties.IsEditedSubForm = false;
            }
            catch (Exception ex)
            {
                // ログ出力
                log.Error(ex.Message);

                // [E006]予期せぬエラー
                var msgBox = new AdvanceMessageBox();
                // Only the exception message is logged; the error box is owned by this form and
                // false goes back to FormClosing, which then cancels the close.
                msgBox.ShowUnKnownError(this);
                return false;
            }
            finally
            {
                // マウスカーソルを元に戻す
                System.Windows.Forms.Cursor.Current = instanceMouseCursor;
            }

            // 正常終了時のメッセージを表示
            var mb = new AdvanceMessageBox();
            // The success message is reached only when the try block completes without returning,
            // and it appears after the cursor has been restored.
            mb.Show(MESSAGE_ID_I001);
            return true;
        }

        /// <summary>
        /// パスワード情報の設定
        /// </summary>
        /// <param name="logic">Logic</param>
        private void SetPasswordInfo(S0612Logic logic)
        {
            // パスワード情報の取得
            var password = logic.GetPasswordInfo();

            // 制限時の動作
            switch (password.LimitingOperation)
            {
                // Maps the stored code to a combo index; for example "A" selects index 1, the
                // admin-mode-only item.
                case "P":
                    cmbLimitingOperation.SelectedIndex = 0;
                    break;
                case "A":
                    cmbLimitingOperation.SelectedIndex = 1;
                    break;
                case "S":
                    cmbLimitingOperation.SelectedIndex = 2;
                    break;
                default:
                    // An unknown or missing code leaves nothing selected, which InputCheck later
                    // rejects until the user picks an item.
                    cmbLimitingOperation.SelectedIndex = -1;
                    break;
            }

            // クッキー有効／無効
            ckbAllowCookieProcess.Checked = password.CookieProcess;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        private Boolean InputCheck()
        {
            // 制限時の動作の未選択チェック
            if (cmbLimitingOperation.SelectedIndex < 0)
            {
                // Warns that no limiting operation is selected and moves focus to the combo box so
                // the user can correct it.
                var msgBox = new AdvanceMessageBox();
                msgBox.Show(MESSAGE_ID_W005);
                cmbLimitingOperation.Select();
                return false;
            }

            return true;
        }

        /// <summary>
        /// パスワード情報の登録
        /// </summary>
        /// <param name="logic">Logic</param>
        /// <param name="dac">ＤＡＣ</param>
        private void SavePasswordInfoData(S0612Logic logic, AdvanceDataAcccessUtil dac)
        {
            // パスワード情報クラスのインスタンス化
            var password = new S0612Password();

            // 制限時の動作
            switch (cmbLimitingOperation.SelectedIndex)
            {
                // SavePasswordInfoData is called only from SaveData after InputCheck has passed,
                // so only indexes 0 to 2 arrive here.
                case LIMIT_OPERATION_NO_NON_PASSWORD:
                    password.LimitingOperation = "P";
                    break;
                case LIMIT_OPERATION_NO_ADMIN:
                    password.LimitingOperation = "A";
                    break;
                case LIMIT_OPERATION_NO_SITE:
                    password.LimitingOperation = "S";
                    break;
            }

            password.CookieProcess = ckbAllowCookieProcess.Checked;

            // The write goes through the caller's dac, so it shares the transaction that SaveData
            // began.
            logic.SetPasswordInfo(password, dac);
        }

        #endregion 
    }
}
