/*
 * Generates a site's output for one mode by running the script steps of its flagged uniting jobs.
 * Instance methods share inherited state: SiteInfoSetting sets siteFolder, which Execute and
 * MoveTmpServer both need, so it must run first. ReadTaskList adds script paths and labels to
 * steps, and EndingJobExec writes the outcome back into the job flags. For R and T, Execute builds
 * into a copy of the server folder that only MoveTmpServer puts in place.
 */
using System.Collections.Generic;
using System.IO;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.SiteCreated.DAO;
using SHARP.Advance.Win.SiteCreated.Parameter;

namespace SHARP.Advance.Win.SiteCreated
{
    /// <summary>
    /// サイトデータの結合（生成）タスクスケジューラー
    /// </summary>
    /// <remarks>
    /// 連結モード P（プレビュー）・R（本番）・T（テスト）の、実行フラグの立っているジョブのステップを実行する。
    /// プレビューはサイトの local フォルダへ生成する。本番・テストは server フォルダの写し（tmp）の www へ生成し、
    /// 成功したら MoveTmpServer で server フォルダと置き換える。
    /// </remarks>
    public class B0101 : SiteTaskScheduler
    {
        /// <summary>
        /// アップロードモード：上書き（変更したジョブだけを実行する）
        /// </summary>
        public const string UPLOAD_MODE_UPDATE_OVERWRITE = "1";

        /// <summary>
        /// 一時フォルダ名
        /// </summary>
        private const string TMP_FOLDER = "tmp";

        /// <summary>
        /// 公開フォルダ名
        /// </summary>
        private const string WWW_FOLDER = "www";

        /// <summary>
        /// 連結モード
        /// </summary>
        private string siteUnionMode;

        /// <summary>
        /// アップロードモード（上書き以外では、すべてのジョブを実行する）
        /// </summary>
        public string UploadMode { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="appPath">アプリケーションフォルダ</param>
        /// <param name="siteId">サイトID</param>
        /// <param name="siteUnionMode">連結モード P:プレビュー R:本番 T:テスト</param>
        public B0101(string appPath, int siteId, string siteUnionMode)
            : base(appPath, siteId, "結合成功", "結合失敗")
        {
            this.siteUnionMode = siteUnionMode;
        }

        /// <summary>
        /// 進捗ラベル（実行中のステップ名）のコールバックを設定する
        /// </summary>
        public void SetLabelTextCallBack(SetRateLabel callBack)
        {
            labelTextCallBack = callBack;
        }

        /// <summary>
        /// サイト情報を読む（フォルダ名とページ）。生成できるサイトでなければ例外。
        /// </summary>
        public void SiteInfoSetting()
        {
            B0101ServerDataAccess server = new B0101ServerDataAccess();
            server.Select(siteId);
            // Fails before any folder is touched when the site has no folder name or no pages.
            if (server.FolderName.Length == 0 || new B0101PageDataAcsess().SelectPageID(siteId).Length == 0)
            {
                throw new AdvanceException("生成するサイトのフォルダ名またはページがありません。");
            }
            // The site folder is a sibling "site" folder of the application folder: for appPath
            // C:\App\bin and folder name demo this resolves to C:\App\site\demo.
            siteFolder = Path.GetFullPath(Path.Combine(appPath, "..", "site", server.FolderName));
        }

        /// <summary>
        /// 実行するステップ（実行フラグの立っているジョブのステップ）を読む
        /// </summary>
        public void ReadTaskList()
        {
            // Any upload mode other than empty or "1" first flags every job of this mode, so the
            // query below returns all steps. An empty mode behaves like overwrite and runs only
            // the jobs already flagged.
            if (!string.IsNullOrEmpty(UploadMode) && UploadMode != UPLOAD_MODE_UPDATE_OVERWRITE)
            {
                new B0101UnitingJobScheduleDataAcsess().AllExecFlg(siteId, true, siteUnionMode);
            }
            B0101UnitingJobSchedulePatternDataAcsess pattern = new B0101UnitingJobSchedulePatternDataAcsess();
            // Preview and upload read their steps through different queries; R and T pass the mode
            // on.
            B0101UnitingJobSchedulePatternData[] list = siteUnionMode == "P"
                ? pattern.SelectStepPreview(siteId)
                : pattern.SelectStepUpload(siteId, siteUnionMode);
            Dictionary<string, string> labels = ReadTaskLabels();
            foreach (B0101UnitingJobSchedulePatternData step in list)
            {
                string label;
                // A task with no label leaves label null, so the script file name is shown
                // instead.
                labels.TryGetValue(step.TaskId, out label);
                // Stored backslashes become the platform separator: FilePass make\perl with
                // FileName step1.pl becomes appPath\make\perl\step1.pl, paired with its label.
                steps.Add(new KeyValuePair<string, string>(
                    Path.Combine(appPath, step.FilePass.Replace('\\', Path.DirectorySeparatorChar), step.FileName), label ?? step.FileName));
            }
        }

        /// <summary>
        /// 終了処理：連結モードのジョブの実行フラグを設定する
        /// </summary>
        /// <param name="execFlg">成功したら false（実行済み）、失敗したら true（次回すべて実行）</param>
        public void EndingJobExec(bool execFlg)
        {
            // Covers every job of this site in the current mode only.
            new B0101UnitingJobScheduleDataAcsess().AllExecFlg(siteId, execFlg, siteUnionMode);
        }

        /// <summary>
        /// 本番・テストで生成した一時フォルダを server フォルダにする
        /// </summary>
        public void MoveTmpServer()
        {
            // Preview generated straight into local, so there is nothing to swap.
            if (siteUnionMode == "P")
            {
                return;
            }
            string server = Path.Combine(siteFolder, Const.SERVR_FOLDER);
            if (Directory.Exists(server))
            {
                // The old server folder is deleted with its contents before the rename, because
                // Directory.Move fails when the destination already exists.
                Directory.Delete(server, true);
            }
            // Expects the tmp folder left by Execute.
            Directory.Move(Path.Combine(siteFolder, TMP_FOLDER), server);
        }

        /// <summary>
        /// ステップを生成先のフォルダへ実行する
        /// </summary>
        protected override bool Execute()
        {
            string output = Path.Combine(siteFolder, Const.LOCAL_FOLDER);
            if (siteUnionMode != "P")
            {
                // Any tmp left from an earlier run is removed first, so the copy starts from the
                // current server folder only.
                string tmp = Path.Combine(siteFolder, TMP_FOLDER);
                if (Directory.Exists(tmp))
                {
                    Directory.Delete(tmp, true);
                }
                CopyDirectory(Path.Combine(siteFolder, Const.SERVR_FOLDER), tmp);
                // Steps write into the copy, so the server folder stays as it was until
                // MoveTmpServer.
                output = Path.Combine(tmp, WWW_FOLDER);
            }
            // Ensures the output folder exists; nothing happens if it already does.
            Directory.CreateDirectory(output);
            // A false result leaves tmp in place and the server folder unchanged.
            return RunSteps(output);
        }
    }
}
