/*
 * Lets the user edit one link setting for the current site and page: a URL and a flag for showing
 * it in a separate window. On load, the saved values come through S0204Logic from
 * DT_PAGE_OUTSIDE_LINK into the text box and check box. Any edit sets the shared
 * AdvanceProperties.IsEditedSubForm flag. SaveData validates the URL, copies both values into a
 * one-row table, and passes that table with a single data access object to S0204Logic and
 * JobSchedule; it clears the flag on success. The save button and the closing prompt both call
 * SaveData, and closing uses a false result to keep the form open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;
using System.Text.RegularExpressions;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 外部リンク設定
    /// </summary>
    /// <remarks>
    /// パーツの外部リンク設定を行う画面
    /// </remarks>
    public partial class S0204 : BaseSubForm
    {
        /// <summary>
        /// サイトIDプロパティ
        /// </summary>
        public const string COLUMN_SITE_ID = "SITE_ID";
        /// <summary>
        /// ページIDプロパティ
        /// </summary>
        public const string COLUMN_PAGE_ID = "PAGE_ID";
        /// <summary>
        /// 先頭リンクURLプロパティ
        /// </summary>
        public const string COLUMN_LINK_AHEAD = "LINK_AHEAD";
        /// <summary>
        /// 別ウィンドウ表示プロパティ
        /// </summary>
        public const string COLUMN_WINDOW_OPR = "WINDOW_OPR";

        #region <<定数宣言>>
        /// <summary>
        /// Infomationメッセージの呼出ID
        /// </summary>
        private const string MESSAGE_ID_I001 = "I001";
        /// <summary>
        /// Questionメッセージの呼出ID
        /// </summary>
        private const string MESSAGE_ID_Q005 = "Q005";
        #endregion

        /// <summary>
        /// ログ出力
        /// </summary>
        private Logging log;

        /// <summary>
        /// 外部リンク設定制御クラス
        /// </summary>
        public S0204()
        {
            // InitializeComponent must run first, because it creates the controls and wires the
            // TextChanged, CheckedChanged, Load and FormClosing handlers.
            InitializeComponent();
            // GetCurrentMethod here is the constructor, so its declaring type, S0204, becomes the
            // logger's type.
            this.log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        #region <<Loadイベント>>
        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        /// <remarks>
        /// 画面表示時の処理を行う
        /// </remarks>
        private void S0204_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = S0204Logic.GetOutSideLinkData();
                // Only the first row is read. With no matching row, Rows[0] throws and the catch
                // below shows the unknown error. A DBNull link becomes an empty string through
                // Convert.ToString.
                this.textBox1.Text = Convert.ToString(dt.Rows[0][COLUMN_LINK_AHEAD]);
                // Convert.ToBoolean throws on DBNull, which also lands in the catch. Filling these
                // two controls can raise EditForm, which is why the edit flag is cleared only
                // after both are set.
                this.checkBox1.Checked = Convert.ToBoolean(dt.Rows[0][COLUMN_WINDOW_OPR]);
                //編集フラグをFalseにする。
                AdvanceProperties.IsEditedSubForm = false;
            }
            catch (Exception ex)
            {
                //ログ出力
                log.Error(ex);

                AdvanceMessageBox aml = new AdvanceMessageBox();
                aml.ShowUnKnownError();
            }
        }
        #endregion
        #region <<EditFormイベント>>
        /// <summary>
        /// EditFormイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        /// <remarks>
        /// 編集フラグをセットする
        /// </remarks>
        private void EditForm(object sender, EventArgs e)
        {
            //編集フラグセット
            AdvanceProperties.IsEditedSubForm = true;
        }
        #endregion

        #region <<FormClosingイベント>>
        /// <summary>
        /// FormClosingイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        /// <remarks>
        /// フォーム終了時の処理を行う
        /// 編集フラグが立っている場合、確認メッセージを出力する
        /// </remarks>
        private void S0204_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //編集フラグが立っているかチェック
                if (AdvanceProperties.IsEditedSubForm == true)
                {
                    //問い合わせメッセージ出力
                    AdvanceMessageBox aml = new AdvanceMessageBox();
                    // Asks whether to save before closing. The switch acts on Yes, No and Cancel;
                    // any other result lets the close go ahead unchanged.
                    switch (aml.Show(MESSAGE_ID_Q005))
                    {
                        case DialogResult.Yes:
                            // A false result means validation failed and a warning was already
                            // shown, so the close is cancelled to let the user correct the URL. On
                            // true, SaveData has already cleared the flag.
                            if (SaveData() == false)
                            {
                                e.Cancel = true;
                                break;
                            }
                            break;
                        case DialogResult.No:
                            // Discarding the edits clears the shared flag, so it does not stay
                            // true after this form has closed.
                            AdvanceProperties.IsEditedSubForm = false;
                            break;
                        case DialogResult.Cancel:
                            // Cancel keeps the form open with its edits intact.
                            e.Cancel = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                //ログ出力
                log.Error(ex);
                e.Cancel = true;

                // If SaveData throws while closing, this message is shown and the close is
                // cancelled, so the edits stay.
                AdvanceMessageBox aml = new AdvanceMessageBox();
                aml.ShowUnKnownError();
            }
        }
        #endregion

        #region <<Clickイベント>>
        /// <summary>
        /// Commitボタンのクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント引数</param>
        /// <remarks>
        /// 確定ボタンの処理を行う
        /// </remarks>
        private void button1_Click(object sender, EventArgs e)
        {
            // The Boolean result is ignored here, because a failed validation has already shown
            // its warning and leaves the form as it is.
            try
            {
                //保存処理
                this.SaveData();
            }
            catch (Exception ex)
            {
                //ログ出力
                log.Error(ex);

                AdvanceMessageBox aml = new AdvanceMessageBox();
                aml.ShowUnKnownError();
            }
        }
        #endregion

        #region <<SaveDataメソッド>>
        /// <summary>
        /// 保存処理実行
        /// </summary>
        /// <remarks>
        /// 外部リンク設定(DT_PAGE_OUTSIDE_LINK)の更新処理と
        /// ジョブの登録を行う
        /// </remarks>
        public override bool SaveData()
        {
            // The previous cursor is kept so the finally block can restore it on every exit: both
            // validation returns, success, and an exception, which SaveData does not catch but
            // leaves to its callers.
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                #region  <<未入力チェック>>
                // Empty text fails here, before the format check. The two strings fill the
                // placeholders of warning W003.
                if (string.IsNullOrEmpty(this.textBox1.Text) == true)
                {
                    string[] replaceItem = { "リンク先", System.Environment.NewLine + "・必ず入力してください。" };
                    S0204Logic.ShowWarningMessage(replaceItem);
                    //入力フォーカスを設定する
                    this.textBox1.Focus();
                    //選択状態にする
                    this.textBox1.SelectAll();

                    return false;
                }
                //形式チェック
                if (Regex.IsMatch(this.textBox1.Text, @"^(https?|ftp)(:\/\/[-_.!~*\'()a-zA-Z0-9;\/?:\@&=+\$,%#]+)$") == false)
                {
                    string[] replaceItem = { "リンク先", System.Environment.NewLine + "・URLの形式で入力してください。" };
                    S0204Logic.ShowWarningMessage(replaceItem);
                    //入力フォーカスを設定する
                    this.textBox1.Focus();
                    //選択状態にする
                    this.textBox1.SelectAll();

                    return false;
                }
                #endregion

                // A fresh single-row table holding only the two edited columns is built. Site and
                // page IDs are not in it; they are taken from AdvanceProperties when the UPDATE
                // runs.
                DataTable outSideLinkDataTable = S0204Logic.GetOutSideLinkDataTable();
                //設定値を保持
                DataRow dr = outSideLinkDataTable.NewRow();
                dr[COLUMN_LINK_AHEAD] = textBox1.Text;
                dr[COLUMN_WINDOW_OPR] = checkBox1.Checked;
                outSideLinkDataTable.Rows.Add(dr);

                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                // The same access object, with its transaction begun, is passed to both the table
                // update and the job scheduling, so both work through it.
                dac.BeginTrans();
                //DT_PAGE_OUTSIDE_LINKデータ保存
                S0204Logic.SaveOutSideLinkData(outSideLinkDataTable, dac);
                //ジョブ登録
                JobSchedule js = new JobSchedule();
                js.Schedule("S0204", dac); 
                //保存確認メッセージ
                AdvanceMessageBox aml = new AdvanceMessageBox();
                aml.Show(MESSAGE_ID_I001);
                // Clearing the flag here is what lets FormClosing skip its prompt after a
                // successful save.
                AdvanceProperties.IsEditedSubForm = false;
                return true;
            }
            finally
            {
                Cursor.Current = currentCursor;
            }
        }
        #endregion
    }
}
