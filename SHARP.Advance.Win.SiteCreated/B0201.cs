/*
 * Restores a site's data from its published files. Execute reads VERSION from the site's config
 * file and refuses data newer than the local site version. It then runs the R-numbered resolution
 * scripts against the data folder, stores the layout pattern, and flags all uniting jobs in all
 * three modes. SiteInfoSetting must run before Execute because it sets siteFolder and, when none
 * was given, dataFolder; ReadTaskList fills the inherited step list.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.SiteCreated.DAO;

namespace SHARP.Advance.Win.SiteCreated
{
    /// <summary>
    /// サイトデータの分解（サーバから取得したサイトのデータをデータベースへ戻す）タスクスケジューラー
    /// </summary>
    /// <remarks>
    /// データフォルダ（既定はサイトの server\www）の cgi-bin\config_data.cgi でバージョンを確かめ、
    /// タスク一覧の分解ステップ（タスクID R&lt;n&gt; → make\resolution\perl\step&lt;n&gt;.pl）を実行する。
    /// 戻したデータで作り直すよう、すべての連結ジョブの実行フラグを立てる。
    /// </remarks>
    public class B0201 : SiteTaskScheduler
    {
        /// <summary>
        /// 分解ステップのフォルダ
        /// </summary>
        private const string RESOLUTION_STEP_PATH = @"make\resolution\perl\";

        /// <summary>
        /// サイトの設定ファイル（データフォルダからの相対パス）
        /// </summary>
        private const string SITE_CONFIG_FILE = @"cgi-bin\config_data.cgi";

        /// <summary>
        /// データフォルダ
        /// </summary>
        private string dataFolder;

        /// <summary>
        /// 戻したサイトのレイアウトパターンID
        /// </summary>
        public int LayoutPatternId { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="appPath">アプリケーションフォルダ</param>
        /// <param name="siteId">サイトID</param>
        /// <param name="siteCreateMode">サイト作成モード（R：分解）</param>
        /// <param name="dataFolder">データフォルダ（空ならサイトの server\www）</param>
        public B0201(string appPath, int siteId, string siteCreateMode, string dataFolder)
            : base(appPath, siteId, "分解成功", "分解失敗")
        {
            // A null or empty folder is resolved later by SiteInfoSetting.
            this.dataFolder = dataFolder;
        }

        /// <summary>
        /// サイトのフォルダを読む
        /// </summary>
        public void SiteInfoSetting()
        {
            string folderName = new B0101ServerDataAccess().SelectFOolderName(siteId);
            if (folderName.Length == 0)
            {
                throw new AdvanceException("サイトのフォルダ名がありません。");
            }
            // The site folder sits in a "site" folder next to the application folder.
            siteFolder = Path.GetFullPath(Path.Combine(appPath, "..", "site", folderName));
            if (string.IsNullOrEmpty(dataFolder))
            {
                // The default data folder is server\www inside that site folder.
                dataFolder = Path.Combine(siteFolder, Const.SERVR_FOLDER, "www");
            }
        }

        /// <summary>
        /// 分解ステップをタスク一覧から読む
        /// </summary>
        public void ReadTaskList()
        {
            // Steps are added in the order ReadTaskLabels enumerates them; no sorting is done
            // here.
            foreach (KeyValuePair<string, string> task in ReadTaskLabels())
            {
                // Only task IDs starting with R are resolution steps: R3 maps to
                // make\resolution\perl\step3.pl with the task's label, and other keys are ignored.
                if (task.Key.StartsWith("R"))
                {
                    steps.Add(new KeyValuePair<string, string>(Path.Combine(appPath,
                        RESOLUTION_STEP_PATH.Replace('\\', Path.DirectorySeparatorChar), "step" + task.Key.Substring(1) + ".pl"), task.Value));
                }
            }
        }

        /// <summary>
        /// サイトのデータが、このアプリケーションで戻せるバージョンか（サイト作成のバージョン以下か）
        /// </summary>
        /// <param name="siteVersionFilePath">サイトの設定ファイル（config_data.cgi）</param>
        /// <returns>戻せる：true</returns>
        public static bool SiteVersionCheck(string siteVersionFilePath)
        {
            // VERSION must be exactly three dot-separated numbers such as 1.60.6; a missing file,
            // a missing entry or any other form returns false.
            Match site = Regex.Match(ReadConfigValue(siteVersionFilePath, "VERSION"), @"^(\d+)\.(\d+)\.(\d+)$");
            if (!site.Success)
            {
                return false;
            }
            // Reads the first row of the site version record, so the lookup expects at least one
            // row.
            DataRow local = new B0101VersionDataAccess().SelectSiteVersion(B0101VersionDataAccess.SITE_ORDER_ID).Tables[0].Rows[0];
            int[] siteVersion = { int.Parse(site.Groups[1].Value), int.Parse(site.Groups[2].Value), int.Parse(site.Groups[3].Value) };
            int[] localVersion = { AdvanceUtil.ConvInt(local[B0101VersionDataAccess.COLUMN_MAJOR_VERSION]),
                AdvanceUtil.ConvInt(local[B0101VersionDataAccess.COLUMN_MINOR_VERSION]), AdvanceUtil.ConvInt(local[B0101VersionDataAccess.COLUMN_RELEASE_VERSION]) };
            // Compares part by part and decides at the first difference. Site 1.60.6 against local
            // 1.61.0 returns true at the minor part, and site 1.62.0 against local 1.61.9 returns
            // false; equal versions are accepted.
            for (int i = 0; i < siteVersion.Length; i++)
            {
                if (siteVersion[i] != localVersion[i])
                {
                    return siteVersion[i] < localVersion[i];
                }
            }
            return true;
        }

        /// <summary>
        /// バージョンを確かめ、分解ステップを実行する
        /// </summary>
        protected override bool Execute()
        {
            string config = Path.Combine(dataFolder, SITE_CONFIG_FILE.Replace('\\', Path.DirectorySeparatorChar));
            // Because of the short-circuit, the scripts never run when the version check fails.
            if (!SiteVersionCheck(config) || !RunSteps(dataFolder))
            {
                return false;
            }
            // A missing or non-numeric LAYOUT_PATTERN_ID becomes 0.
            LayoutPatternId = AdvanceUtil.ConvInt(ReadConfigValue(config, "LAYOUT_PATTERN_ID"));
            B0101UnitingJobScheduleDataAcsess schedule = new B0101UnitingJobScheduleDataAcsess();
            // Preview, production and test jobs are all flagged, so the next generation in each
            // mode rebuilds from the restored data.
            foreach (string mode in new string[] { "P", "R", "T" })
            {
                schedule.AllExecFlg(siteId, true, mode);
            }
            return true;
        }

        /// <summary>
        /// 設定ファイルの「$名前 = '値';」の値（なければ空文字）
        /// </summary>
        private static string ReadConfigValue(string path, string name)
        {
            if (!File.Exists(path))
            {
                return string.Empty;
            }
            // Multiline lets ^ match at the start of each line, so the line $VERSION = '1.60.6';
            // yields 1.60.6. The value cannot contain a single quote, and the name goes into the
            // pattern as is.
            Match m = Regex.Match(File.ReadAllText(path), @"^\$" + name + @"\s*=\s*'([^']*)';", RegexOptions.Multiline);
            // The Value of an unmatched group is empty, so no match returns an empty string
            // without a separate check.
            return m.Groups[1].Value;
        }
    }
}
