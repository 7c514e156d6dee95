/*
 * Runs a job on a background thread and reports its progress and outcome through delegates. A
 * caller sets the callbacks and the callback control, then calls Start; the thread calls the
 * subclass's Execute, which can call RunSteps to run each entry of steps through Perl with the
 * database path, site ID, site folder and data folder as arguments. Label, progress and result
 * callbacks all go through Notify, which runs them on the callback control's thread when one is
 * set. CancelFlag is shared between the caller's thread and the worker and is checked between
 * steps and every 100 ms while a script runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.SiteCreated.Properties;

namespace SHARP.Advance.Win.SiteCreated
{
    /// <summary>
    /// サイトデータの結合（B0101）・分解（B0201）スケジューラーの共通部分
    /// </summary>
    /// <remarks>
    /// ステップ（サイトビルダーの Perl スクリプト）を別スレッドで順に Perl で実行し、
    /// 進捗と結果をコールバックで通知する。コールバック用コントロールがあれば、そのスレッドで呼び出す。
    /// 各ステップには、データベースファイル・サイトID・サイトフォルダ・データフォルダを引数で渡す。
    /// </remarks>
    public abstract class SiteTaskScheduler
    {
        /// <summary>
        /// ログ出力クラス
        /// </summary>
        protected Logging log;

        /// <summary>
        /// アプリケーションフォルダ
        /// </summary>
        protected string appPath;

        /// <summary>
        /// サイトID
        /// </summary>
        protected int siteId;

        /// <summary>
        /// サイトのフォルダ（..\site\フォルダ名）
        /// </summary>
        protected string siteFolder = string.Empty;

        /// <summary>
        /// 実行するステップ（スクリプトのパスと進捗ラベル）
        /// </summary>
        protected List<KeyValuePair<string, string>> steps = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// 進捗ラベルのコールバック
        /// </summary>
        protected SetRateLabel labelTextCallBack;

        /// <summary>
        /// When this is null, or its thread is the current one, callbacks run directly on the
        /// worker thread.
        /// </summary>
        private Control callbackControl;
        private SetVal progressValueCallBack;
        private SetResultMessageDelegate resultMessageCallBack;
        private string successMessage;
        private string failureMessage;
        /// <summary>
        /// Marked volatile because the caller's thread writes it while the worker thread polls it
        /// in RunSteps and RunPerl.
        /// </summary>
        private volatile bool cancelFlag = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="appPath">アプリケーションフォルダ</param>
        /// <param name="siteId">サイトID</param>
        /// <param name="successMessage">成功時の結果メッセージ</param>
        /// <param name="failureMessage">失敗・中止時の結果メッセージ</param>
        protected SiteTaskScheduler(string appPath, int siteId, string successMessage, string failureMessage)
        {
            this.appPath = appPath;
            this.siteId = siteId;
            this.successMessage = successMessage;
            this.failureMessage = failureMessage;
            // GetType() gives the concrete subclass, so log entries carry that type rather than
            // this base class.
            log = new Logging(GetType());
        }

        /// <summary>
        /// キャンセルフラグ（立てると実行中のステップを止め、残りのステップを実行しない）
        /// </summary>
        public bool CancelFlag
        {
            get { return cancelFlag; }
            set { cancelFlag = value; }
        }

        /// <summary>
        /// 総補正量が閾値以上か（代替のステップスクリプトはレイアウトの補正をしないため、常に false）
        /// </summary>
        public bool IsCorrection
        {
            get { return false; }
        }

        /// <summary>
        /// コールバックを呼び出すスレッドのコントロールを設定する
        /// </summary>
        public void SetCallbackControl(Control control)
        {
            callbackControl = control;
        }

        /// <summary>
        /// 進捗率（0～100）のコールバックを設定する
        /// </summary>
        public void SetProgressValueCallBack(SetVal callBack)
        {
            progressValueCallBack = callBack;
        }

        /// <summary>
        /// 結果メッセージのコールバックを設定する
        /// </summary>
        public void SetResultMessageCallBack(SetResultMessageDelegate callBack)
        {
            resultMessageCallBack = callBack;
        }

        /// <summary>
        /// 別スレッドで実行を開始する。終わると結果メッセージを通知する。
        /// </summary>
        public void Start()
        {
            Thread thread = new Thread(Run);
            // A background thread does not keep the process alive, so if the application exits
            // during a job, the thread stops with it and no result message is sent.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// データベースファイルのパス
        /// </summary>
        protected string DatabasePath
        {
            get { return Path.Combine(appPath, Const.MDB_FOLDER, Const.MDB_NAME); }
        }

        /// <summary>
        /// スレッドで実行する処理
        /// </summary>
        /// <returns>成功：true</returns>
        protected abstract bool Execute();

        /// <summary>
        /// タスク一覧（Resources.taskList：1 行に「タスクID タブ 進捗ラベル」）を読む
        /// </summary>
        protected static Dictionary<string, string> ReadTaskLabels()
        {
            Dictionary<string, string> labels = new Dictionary<string, string>();
            // Splitting on '\n' and trimming '\r' accepts both LF and CRLF line ends. A line
            // "A<tab>B" maps A to B; lines without exactly one tab, blank ones included, are
            // skipped, and a repeated ID keeps its last label.
            foreach (string line in Resources.taskList.Split('\n'))
            {
                string[] item = line.TrimEnd('\r').Split('\t');
                if (item.Length == 2)
                {
                    labels[item[0]] = item[1];
                }
            }
            return labels;
        }

        /// <summary>
        /// ステップを順に実行し、1 ステップごとに進捗を通知する
        /// </summary>
        /// <param name="dataFolder">データフォルダ（生成先・分解元）</param>
        /// <returns>すべて成功：true、失敗・キャンセル：false</returns>
        protected bool RunSteps(string dataFolder)
        {
            // Progress is the share of finished steps as an integer percent: with 3 steps it goes
            // 33, 66, 100. With no steps the loop does nothing and the result depends only on
            // CancelFlag.
            for (int i = 0; i < steps.Count; i++)
            {
                // Checked before each step, so a cancel between steps stops before the next script
                // starts.
                if (CancelFlag)
                {
                    return false;
                }
                if (labelTextCallBack != null)
                {
                    Notify(labelTextCallBack, steps[i].Value);
                }
                // A failing step ends the run at once; later steps do not run and no progress is
                // reported for it.
                if (!RunPerl(steps[i].Key, DatabasePath, siteId.ToString(), siteFolder, dataFolder))
                {
                    return false;
                }
                // Sent after the step completes, so 100 is reached only when the last step
                // succeeds.
                Notify(progressValueCallBack, (i + 1) * 100 / steps.Count);
            }
            // A cancel set after the last script finished still turns the result into failure.
            return !CancelFlag;
        }

        /// <summary>
        /// フォルダを中身ごとコピーする
        /// </summary>
        protected static void CopyDirectory(string sourcePath, string destPath)
        {
            // A missing source copies nothing and does not create the destination.
            if (!Directory.Exists(sourcePath))
            {
                return;
            }
            Directory.CreateDirectory(destPath);
            foreach (string file in Directory.GetFiles(sourcePath))
            {
                // Files of the same name in the destination are overwritten; files only in the
                // destination are kept.
                File.Copy(file, Path.Combine(destPath, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(sourcePath))
            {
                CopyDirectory(dir, Path.Combine(destPath, Path.GetFileName(dir)));
            }
        }

        private void Run()
        {
            // An exception from Execute is logged and leaves this false, so the caller still gets
            // the failure message.
            bool result = false;
            try
            {
                result = Execute();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            Notify(resultMessageCallBack, result ? successMessage : failureMessage);
        }

        /// <summary>
        /// スクリプトを Perl（Const.PERL_EXE）で実行する。キャンセルされたら止める。
        /// </summary>
        private bool RunPerl(string script, params string[] args)
        {
            // Each argument is wrapped in double quotes so a path with spaces reaches Perl as one
            // argument.
            StringBuilder arguments = new StringBuilder("\"" + script + "\"");
            foreach (string arg in args)
            {
                arguments.Append(" \"" + arg + "\"");
            }
            ProcessStartInfo info = new ProcessStartInfo(Const.PERL_EXE, arguments.ToString());
            // UseShellExecute must be false for the output redirection below; CreateNoWindow hides
            // the console.
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            // Relative paths inside the scripts resolve from the application folder.
            info.WorkingDirectory = appPath;
            log.Debug(Const.PERL_EXE + " " + arguments);
            using (Process process = Process.Start(info))
            {
                // Both pipes are drained asynchronously into the log; a script writing a lot could
                // otherwise block on a full buffer and never exit.
                process.OutputDataReceived += (sender, e) => { if (e.Data != null) log.Debug(e.Data); };
                process.ErrorDataReceived += (sender, e) => { if (e.Data != null) log.Error(e.Data); };
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                // Polls every 100 ms so a cancel is noticed while a long script runs.
                while (!process.WaitForExit(100))
                {
                    if (CancelFlag)
                    {
                        process.Kill();
                        // Waiting after Kill makes sure the process has exited before the step
                        // reports failure.
                        process.WaitForExit();
                        return false;
                    }
                }
                // The parameterless wait also waits for the asynchronous output handlers to reach
                // end of stream, so the last lines are logged before returning.
                process.WaitForExit();
                // A non-zero exit code counts as a failed step.
                return process.ExitCode == 0;
            }
        }

        /// <summary>
        /// コールバックを呼び出す（コールバック用コントロールのスレッドで）
        /// </summary>
        private void Notify(Delegate callBack, object value)
        {
            // Any of the three callbacks can be left unset; it is then skipped.
            if (callBack == null)
            {
                return;
            }
            // Invoke is synchronous: the worker waits until the callback has run on the control's
            // thread.
            if (callbackControl != null && callbackControl.InvokeRequired)
            {
                callbackControl.Invoke(callBack, value);
            }
            else
            {
                callBack.DynamicInvoke(value);
            }
        }
    }
}
