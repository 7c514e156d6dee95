/*
 * Loads the stored page link module settings into the font, color and icon pickers when the form
 * loads, and lets the user edit them. On save it checks both colors, copies every control value
 * into a new DtModulePageLinkData, and passes it with one AdvanceDataAcccessUtil, whose
 * transaction was begun first, to P0114Logic and JobSchedule. Each icon picker gets its PictureBox
 * as preview before its path is set. The checkbox enables or disables the second-level group, both
 * on load and whenever it changes. Closing disposes the three preview images, and every handler
 * logs exceptions instead of letting them escape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;
namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// ページリンクモジュール設定画面
    /// </summary>
    public partial class P0114 : BasePopUpForm
    {
        #region "定数"
        /// <summary>常時表示　チェックON</summary>
        private const string CHECK_ON = "1";
        /// <summary>常時表示　チェックOFF</summary>
        private const string CHECK_OFF = "0";
        /// <summary>メッセージID　設定保存完了</summary>
        private const string MESSAGE_ID_I001 = "I001";
        /// <summary>メッセージID　未入力</summary>
        private const string MESSAGE_ID_W003 = "W003";
        #endregion

        #region "変数"
        /// <summary>ロジッククラス</summary>
        private P0114Logic _pLogic;
        /// <summary>ログ出力用</summary>
        private Logging log;

        #endregion

        /// <summary>
        /// Initializes a new instance of the P0114 class.
        /// </summary>
        public P0114()
        {
            // This must run first: the lines below read gpbSecond.Left and Top and use
            // ckbDispSecond, which are only created and placed here.
            InitializeComponent();
            // 画面上ここに配置しないとデザイナで作成したときのみ変な所に出てしまうため
            // コンストラクタで位置を戻す。
            this.ckbDispSecond.Location = new Point(this.gpbSecond.Left + 13, this.gpbSecond.Top + 20);
            // The checkbox belongs to the form, not to gpbSecond, so disabling the group never
            // disables the checkbox that turns it back on. It sits 13 right of and 20 below the
            // group's corner (the group is placed, and scaled to the font, by the designer code),
            // over the group, and must stay in front of the group to be drawn and clicked.
            this.ckbDispSecond.BringToFront();

            // ロジッククラスインスタンス化
            this._pLogic = new P0114Logic();
            
            // ログ出力用のインスタンス。
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        #region "イベント"
        /// <summary>
        /// [キャンセル]ボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, so the preview images are released through P0114_FormClosed
            // here too. Because btnCancel is the form's CancelButton, pressing Escape runs this
            // handler as well.
            try
            {
                // 画面のCLOSE処理(キャンセル時は何もせず終了)
                this.Close();
            }
            catch (Exception ex)
            {
                // On failure the error is logged and a generic message is shown, and the form
                // stays open.
                log.Error(ex);
                AdvanceMessageBox messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// [P0114]画面ロード時処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void P0114_Load(object sender, EventArgs e)
        {
            try
            {
                // The empty object only serves as the argument; every value read below comes from
                // the object GetModuleData returns.
                DtModulePageLinkData param = new DtModulePageLinkData();

                //ページリンクモジュール情報取得
                param = _pLogic.GetModuleData(param);

                #region "画面の初期化処理"
                // フォント種別
                this.ftbType.FontValue = param.FontKind;

                // フォントサイズ
                this.fsbSize.FontSizeValue = param.SizeKind;
                // テキスト色
                this.cibForeColor.SelectedColor = param.ForeColor;
                // 背景色
                this.cibBackColor.SelectedColor = param.BackColor;

                // ページアイコン
                this.fpbIcon.PreviewControl = this.pcbPreview;
                // The preview box is attached on the line above, before the path is assigned, so
                // the picker already has its preview target when the path arrives. The first and
                // second icons below use the same order.
                this.fpbIcon.FilePath = param.IconSetting;

                // 第1アイコン
                this.fpbFirstIcon.PreviewControl = this.pcbFirstPreview;
                this.fpbFirstIcon.FilePath = param.FirstIocnSet;

                // 第2アイコン
                this.fpbSecondIcon.PreviewControl = this.pcbSecondPreview;
                this.fpbSecondIcon.FilePath = param.SecondIconSet;

                // Only "1" enables the second level; "0", an empty string or any other code takes
                // the else branch. A null DispSetting throws here and ends up in the catch below.
                if (param.DispSetting.Equals(CHECK_ON))
                {
                    this.gpbSecond.Enabled = true;
                    this.ckbDispSecond.Checked = true;
                }
                else
                {
                    // Checked starts out false from the designer, so assigning false raises no
                    // CheckedChanged, and the group would stay enabled without this explicit line.
                    this.gpbSecond.Enabled = false;
                    this.ckbDispSecond.Checked = false;
                }
                #endregion // 画面の初期化処理

            }
            catch (Exception ex)
            {
                // Controls that were set before the failure keep their loaded values, and the form
                // still opens.
                log.Error(ex);
                AdvanceMessageBox messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }
        /// <summary>
        /// [設定保存]ボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The variable is declared outside the try so the catch block can assign it, although
            // the catch creates its own instance.
            AdvanceMessageBox messageBox;
            try
            {
                messageBox = new AdvanceMessageBox();

                #region "入力担保"
                // 入力チェック
                if (!this.InputCheck())
                {
                    // エラーだった場合はここでリターン
                    return;
                }
                #endregion // 入力担保

                // Values are taken from the controls only after InputCheck passes, so an invalid
                // color is never copied into param.
                DtModulePageLinkData param = new DtModulePageLinkData();

                #region "画面の初期化処理"
                // フォント種別
                param.FontKind = this.ftbType.FontValue;

                // フォントサイズ
                param.SizeKind = this.fsbSize.FontSizeValue;
                // テキスト色
                param.ForeColor = this.cibForeColor.SelectedColor;
                // 背景色
                param.BackColor = this.cibBackColor.SelectedColor;

                // ページアイコン
                param.IconSetting = this.fpbIcon.FilePath;
                // 第1アイコン
                param.FirstIocnSet = this.fpbFirstIcon.FilePath;

                if (this.ckbDispSecond.Checked)
                {
                    param.DispSetting = CHECK_ON;
                }
                else
                {
                    // These "1"/"0" codes match what P0114_Load compares against. The second icon
                    // path below is copied even when this is "0", so a disabled group keeps its
                    // stored path.
                    param.DispSetting = CHECK_OFF;
                }

                // 第2アイコン
                param.SecondIconSet = this.fpbSecondIcon.FilePath;

                #endregion // 画面の初期化処理

                #region "データアクセス処理"
                // Update and Schedule both receive this same util, so both work under the
                // transaction begun on it.
                AdvanceDataAcccessUtil util = new AdvanceDataAcccessUtil();
                util.BeginTrans();

                // ページリンクモジュール情報更新
                _pLogic.Update(param, util);

                // ジョブスケジュール登録
                JobSchedule schedule = new JobSchedule();
                // The form's own name is passed as the schedule key.
                schedule.Schedule("P0114", util);

                // 設定保存完了メッセージ
                messageBox.Show(MESSAGE_ID_I001);

                // 保存したら閉じるようにする
                this.Close();
                #endregion // データアクセス処理

            }
            catch (Exception ex)
            {
                log.Error(ex);
                // A new message box is created here because the exception may have been thrown
                // before the one in the try was assigned.
                messageBox = new Common.AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 入力担保
        /// </summary>
        /// <returns>true:エラー無し/false:エラー有り</returns>
        private bool InputCheck()
        {
            // Text color is checked before background color, and the first failure returns at
            // once, so at most one warning appears per save.
            AdvanceMessageBox messageBox;
            // 前景色
            bool result = this.cibForeColor.InputCheck();
            if (!result)
            {
                // エラー
                messageBox = new AdvanceMessageBox();
                // W003 is shown with the field's label text, then the RGB text is selected and
                // focused so the user can retype the value directly.
                messageBox.Show(MESSAGE_ID_W003, this.cibForeColor.GetWarningMessage("テキスト色"));
                this.cibForeColor.SelectAllRgbTextBox();
                this.cibForeColor.Focus();
                return false;
            }
            
            result = this.cibBackColor.InputCheck();
            if (!result)
            {
                // エラー
                messageBox = new AdvanceMessageBox();
                messageBox.Show(MESSAGE_ID_W003, this.cibBackColor.GetWarningMessage("背景色"));
                this.cibBackColor.SelectAllRgbTextBox();
                this.cibBackColor.Focus();
                return false;
            }

            // Reached only when both color checks pass.
            return true;
        }

        /// <summary>
        /// [2階層目を表示する]チェックボックス押下時の処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void ckbDispSecond_CheckedChanged(object sender, EventArgs e)
        {
            // Runs for every change, including the one made when Load assigns true, so the group
            // always follows the box.
            this.gpbSecond.Enabled = this.ckbDispSecond.Checked;
        }

        /// <summary>
        /// [P0114]画面クローズ時処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void P0114_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Each preview image is disposed and then cleared, so the box never keeps a
                // disposed image. Boxes that never received an image are skipped by the null
                // check.
                if (this.pcbPreview.Image != null)
                {
                    this.pcbPreview.Image.Dispose();
                    this.pcbPreview.Image = null;
                }
                if (this.pcbFirstPreview.Image != null)
                {
                    this.pcbFirstPreview.Image.Dispose();
                    this.pcbFirstPreview.Image = null;
                }
                if (this.pcbSecondPreview.Image != null)
                {
                    this.pcbSecondPreview.Image.Dispose();
                    this.pcbSecondPreview.Image = null;
                }
            }
            catch (Exception ex)
            {
                // Only logged; no message is shown while the form is closing.
                log.Error(ex);
            }
        }

        #endregion // イベント

    }
}
