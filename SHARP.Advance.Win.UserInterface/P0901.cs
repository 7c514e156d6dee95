/*
 * Shows a progress dialog for one of two background jobs, chosen by
 * AdvanceProperties.SiteCreateMode: a B0101 job when the mode is "U" and a B0201 job when it is
 * "R". Load sets the caption and labels, and Shown paints the form and then calls Run. Run builds
 * the scheduler, registers this form and its methods as the scheduler's callbacks, reads the task
 * list and starts the job. The static RunFlg marks a job as running from Run until the result
 * callback, and FormClosing uses it to refuse user closes in that window. SetResultMessage turns
 * the job's outcome into the DialogResult that ends the dialog.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.SiteCreated;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 進捗率表示フォームクラスです。
    /// </summary>
    public partial class P0901 : BasePopUpForm
    {
        #region メッセージコード

        /// <summary>
        /// 反映済サイトメッセージID
        /// </summary>
        private const string MESSAGE_ID_E005 = "E005";

        /// <summary>
        /// サイトのデータを生成したメッセージコード
        /// </summary>
        private const string MESSAGE_ID_W069 = "W069";

        #endregion

        /// <summary>
        /// 結合スケジューラー
        /// </summary>
        private B0101 unionTaskScheduler;

        /// <summary>
        /// 分解スケジューラー
        /// </summary>
        private B0201 resolutionTaskScheduler;

        /// <summary>
        /// ログ出力クラス
        /// </summary>
        Logging log;

        /// <summary>
        /// 進捗率タイトル
        /// </summary>
        private string rateTitle = string.Empty;

        /// <summary>
        /// 実行フラグ
        /// </summary>
        public static bool RunFlg = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0901()
        {
            // InitializeComponent must run first so the labels, button and progress bar exist
            // before Load changes them.
            InitializeComponent();
            // The logger is tagged with the declaring type found by reflection, which is P0901
            // here.
            log = new Logging(MethodInfo.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// ロード時のイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">ロード情報</param>        
        private void P0901_Load(object sender, EventArgs e)
        {
            // Only the form's texts are set here; the job itself is started later from Shown. Any
            // exception is logged and the dialog result is set to Abort.
            try
            {  
                // 引数でデータ生成の場合
                #region データ生成
                if (AdvanceProperties.SiteCreateMode.Equals("U"))
                {
                    // The cancel button is shown by default and hidden only in the preview case
                    // below.
                    btnCancel.Visible = true;
                    this.Text = "データ生成中";
                    rateTitle = "生成率";
                    this.lblRate.Text = this.rateTitle;

                    // テストサイト作成の場合
                    if (AdvanceProperties.SiteUnionMode.Equals("T"))
                    {
                        this.lblTitle.Text = "テストサイトのデータを生成しています。";
                    }
                    // 本番サイトの場合
                    else if (AdvanceProperties.SiteUnionMode.Equals("R"))
                    {
                        this.lblTitle.Text = "サイトのデータを生成しています。";
                    }
                    // プレビューサイトの場合
                    else
                    {
                        // Any SiteUnionMode other than "T" or "R" is treated as preview, for
                        // example "P": the rate label is cleared and cancel is hidden, so a
                        // preview run cannot be cancelled from this form.
                        this.lblTitle.Text = "プレビューするサイトのデータを生成しています。";
                        this.lblRate.Text = "";
                        this.btnCancel.Visible = false;
                    }
                }
                #endregion
                // 引数でデータ保存の場合
                else
                {
                    // Every SiteCreateMode other than "U" takes this save branch, even though Run
                    // only starts a job for "R".
                    btnCancel.Visible = true;
                    this.Text = "データ保存中";
                    rateTitle = "保存率";
                    this.lblRate.Text = this.rateTitle;

                    // When SiteUnionMode is null, or is neither "T" nor "R", lblTitle keeps the
                    // text set by the designer.
                    if (AdvanceProperties.SiteUnionMode != null)
                    {
                        // テストサイトの場合
                        if (AdvanceProperties.SiteUnionMode.Equals("T"))
                        {
                            this.lblTitle.Text = "テストサイトのデータを保存しています。";
                        }
                        // 本番サイトの場合
                        else if (AdvanceProperties.SiteUnionMode.Equals("R"))
                        {
                            this.lblTitle.Text = "サイトのデータを保存しています。";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                this.DialogResult = DialogResult.Abort;
            }
        }

        /// <summary>
        /// 初回表示時のイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">ロード情報</param>        
        private void P0901_Shown(object sender, EventArgs e)
        {
            // The job is started from Shown rather than Load so the form is already on screen;
            // Refresh and DoEvents paint it before Run does its setup on this thread.
            try
            {
                // ============================================
                // 表示の更新
                // ============================================
                Refresh();
                Application.DoEvents();
                // Exceptions thrown out of Run land in the catch below and end the dialog with
                // Abort. Examples are a FormatException from int.Parse on a non-numeric SiteId and
                // the AdvanceException raised when save setup fails.
                Run();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                this.DialogResult = DialogResult.Abort;
            }
        }

        /// <summary>
        /// 終了処理のイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">終了情報</param>        
        private void P0901_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes with CloseReason.UserClosing are blocked, and only while RunFlg is set;
            // closes for other reasons are let through.
            try
            {
                // ============================================
                // ユーザーの操作でクローズされた場合
                // ============================================
                if (RunFlg && e.CloseReason == CloseReason.UserClosing)
                {
                    // ============================================
                    // 実行中はクローズしない
                    // ============================================
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                this.DialogResult = DialogResult.Abort;
            }
        }

        #region Button Event
        /// <summary>
        /// キャンセルボタン押下のイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The flag is only a request, and this handler does not wait for the job;
            // SetResultMessage later checks CancelFlag first and returns Cancel. If Run has not
            // yet created the scheduler for the current mode, the field is null, and the resulting
            // exception is logged and the dialog ends with Abort.
            try
            {
                //データ生成
                if (AdvanceProperties.SiteCreateMode.Equals("U"))
                {
                    unionTaskScheduler.CancelFlag = true;
                }
                //データ保存
                else
                {
                    resolutionTaskScheduler.CancelFlag = true;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                this.DialogResult = DialogResult.Abort;
            }
        }
        #endregion

        /// <summary>
        /// 終了結果をセットする
        /// </summary>
        /// <param name="resultMessag">終了メッセージ</param>
        private void SetResultMessage(string resultMessag)
        {
            // The job has reported, so the dialog may close from here on (Mono raises FormClosing
            // as soon as DialogResult is set).
            RunFlg = false;
            // isCorrection collects the chosen scheduler's IsCorrection so that one W069 check
            // serves both modes.
            bool isCorrection = false;
            try
            {
                #region データ生成
                // CancelFlag is tested before the result text, so a cancelled run ends with Cancel
                // whatever message the job reported.
                if (AdvanceProperties.SiteCreateMode.Equals("U"))
                {
                    // ============================================
                    // キャンセルによる終了の場合
                    // ============================================
                    if (unionTaskScheduler.CancelFlag)
                    {
                        DialogResult = DialogResult.Cancel;
                        return;
                    }

                    // ============================================
                    // 失敗の場合
                    // ============================================
                    else if (resultMessag.Equals("結合失敗"))
                    {
                        // 反映の場合
                        if (AdvanceProperties.SiteUnionMode.Equals("P"))
                        {
                            unionTaskScheduler.EndingJobExec(true);
                            AdvanceMessageBox msgBox = new AdvanceMessageBox();

                            // サイトデータ生成済メッセージ表示
                            msgBox.Show(MESSAGE_ID_E005);
                        }

                        unionTaskScheduler.EndingJobExec(true);
                        // A failure ends the dialog with Abort and skips the correction warning.
                        this.DialogResult = DialogResult.Abort;
                        return;
                    }
                    else if (resultMessag.Equals("結合成功"))
                    {
                        // 終了処理
                        unionTaskScheduler.EndingJobExec(false);
                        // 一時フォルダ移動
                        unionTaskScheduler.MoveTmpServer();
                    }

                    // A result text that is neither "結合失敗" nor "結合成功" skips the ending job and the
                    // folder move, but still reaches the warning check and ends as OK.
                    isCorrection = this.unionTaskScheduler.IsCorrection;
                }
                #endregion
                #region データ保存
                else
                {
                    // ============================================
                    // キャンセルによる終了の場合
                    // ============================================
                    if (resolutionTaskScheduler.CancelFlag)
                    {
                        DialogResult = DialogResult.Cancel;
                        return;
                    }
                    // ============================================
                    // 失敗の場合
                    // ============================================
                    else if (resultMessag.Equals("分解失敗"))
                    {
                        // Only the exact text "分解失敗" counts as a failure; any other text from the
                        // save job is treated as success.
                        this.DialogResult = DialogResult.Abort;
                        return;
                    }

                    // On success, the layout pattern id from the save job is stored as a string in
                    // AdvanceProperties.PatternId.
                    AdvanceProperties.PatternId = resolutionTaskScheduler.LayoutPatternId.ToString();
                    isCorrection = this.resolutionTaskScheduler.IsCorrection;
                }
                #endregion

                // ============================================
                // 総補正量が閾値以上なら警告
                // ============================================
                if (isCorrection)
                {
                    // The warning comes before the OK result is set, so a run that needed
                    // correction still ends as OK after the message.
                    AdvanceMessageBox msg = new AdvanceMessageBox();
                    msg.Show(MESSAGE_ID_W069);
                }

                // ============================================
                // 終了処理
                // ============================================
                DialogResult = DialogResult.OK;
            }
            finally
            {
                // Clears the flag again on every exit path, including the early returns for cancel
                // and failure and any exception, which then propagates to the caller.
                RunFlg = false;
            }
        }

        /// <summary>
        /// ProgressBarに値を設定する。
        /// </summary>
        /// <param name="val">ProgressBarに設定する値</param>
        private void SetValue(int val)
        {
            // The designer leaves the bar at its default range of 0 to 100, so val is a
            // percentage, and a value outside that range throws. Example: val 42 with rateTitle
            // "生成率" shows 42 on the bar and "生成率:42% 完了" on the label.
            progressBar1.Value = val;
            this.lblRate.Text = this.rateTitle + ":" + val.ToString() + "% 完了";
        }

        /// <summary>
        /// 進捗率ラベルに値を設定する。
        /// </summary>
        /// <param name="text">進捗率ラベルに設定する値</param>
        private void SetRateLabelText(string text)
        {
            // Replaces the whole label, rate title included, with the text the scheduler sends;
            // only the generate job registers this callback.
            this.lblRate.Text = text;
        }

        /// <summary>
        /// 計算を実行する。
        /// </summary>
        public void Run()
        {
            // RunFlg is static, so it is shared by every P0901 instance; a call made while a job
            // is marked running closes this form instead of starting another job.
            if (RunFlg == false)
            {
                // started records whether Start was reached, so the finally block can tell a
                // failed setup from a running job.
                bool started = false;
                try
                {
                    RunFlg = true;

                    // データ生成ならば
                    if (AdvanceProperties.SiteCreateMode.Equals("U"))
                    {
                        // int.Parse throws FormatException when SiteId is not a whole number; the
                        // finally block then clears RunFlg.
                        unionTaskScheduler = new B0101(
                            AdvanceProperties.AppPath,
                            int.Parse(AdvanceProperties.SiteId),
                            AdvanceProperties.SiteUnionMode);
                        // Every callback is registered before SiteInfoSetting and Start, so
                        // progress, label text and the final result can reach this form once the
                        // job runs.
                        unionTaskScheduler.SetCallbackControl(this);
                        unionTaskScheduler.SetProgressValueCallBack(new SetVal(SetValue));
                        unionTaskScheduler.SetLabelTextCallBack(new SetRateLabel(SetRateLabelText));
                        unionTaskScheduler.UploadMode = AdvanceProperties.SiteUploadMode;
                        unionTaskScheduler.SetResultMessageCallBack(new SetResultMessageDelegate(SetResultMessage));
                        try
                        {
                            unionTaskScheduler.SiteInfoSetting();
                        }
                        catch (Exception ex)
                        {
                            log.Error(ex);
                            // Only preview mode shows E005 and closes the form. Other modes end the
                            // dialog with Abort without reading the task list or starting the job.
                            if (AdvanceProperties.SiteCreateMode.Equals("U") &&
                                AdvanceProperties.SiteUnionMode.Equals("P"))
                            {
                                AdvanceMessageBox msgBox = new AdvanceMessageBox();

                                // サイトデータ生成済メッセージ表示
                                msgBox.Show(MESSAGE_ID_E005);
                                // Close is used here instead of setting a result; for a form shown
                                // with ShowDialog, this ends with DialogResult.Cancel unless a
                                // result was already set.
                                this.Close();
                            }
                            else
                            {
                                this.DialogResult = DialogResult.Abort;
                            }
                            return;
                        }
                        // ReadTaskList runs only after SiteInfoSetting has succeeded; Start then
                        // launches the job whose callbacks drive the rest of the form.
                        unionTaskScheduler.ReadTaskList();
                        unionTaskScheduler.Start();
                        started = true;
                    }
                    else if (AdvanceProperties.SiteCreateMode.Equals("R"))
                    {
                        // The save scheduler receives SiteCreateMode, which is "R" on this branch,
                        // and an empty string as its last argument.
                        resolutionTaskScheduler = new B0201(
                            AdvanceProperties.AppPath,
                            int.Parse(AdvanceProperties.SiteId),
                            AdvanceProperties.SiteCreateMode,
                            "");
                        resolutionTaskScheduler.SetCallbackControl(this);
                        resolutionTaskScheduler.SetProgressValueCallBack(new SetVal(SetValue));
                        resolutionTaskScheduler.SetResultMessageCallBack(new SetResultMessageDelegate(SetResultMessage));

                        try
                        {
                            resolutionTaskScheduler.SiteInfoSetting();
                        }
                        catch (Exception ex)
                        {
                            // Unlike the generate branch, a setup failure here is rethrown wrapped
                            // in AdvanceException, so it reaches Shown's catch, which logs it and
                            // sets Abort.
                            throw new AdvanceException("フォルダ名取得に失敗しました。", ex);
                        }

                        resolutionTaskScheduler.ReadTaskList();
                        resolutionTaskScheduler.Start();
                        started = true;
                    }
                }
                finally
                {
                    // This runs on every exit from the setup, including the early return and
                    // thrown exceptions, so RunFlg never stays set because setup failed. Once the
                    // job has started, SetResultMessage clears RunFlg when the job reports.
                    if (!started)
                    {
                        RunFlg = false;
                    }
                }
            }
            else
            {
                // Reached when RunFlg is already set, for example by another P0901 instance whose
                // job has not reported yet.
                this.Close();
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">Whether to release managed resources</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless designer code assigns it, so the check avoids a
            // NullReferenceException; base.Dispose then releases the form and its controls.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
