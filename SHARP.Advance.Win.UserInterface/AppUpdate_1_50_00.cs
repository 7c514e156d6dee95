/*
 * Upgrade step for version 1.50.0. Update stamps the version into the databases at indexes 0 and 1
 * and inserts the step rows job 27 step 22 and job 35 step 30 into DT_UNITING_JOB_SCHEDULE_PATTERN
 * when they are absent. It then writes an empty emulateIE7 marker file into the local folder of
 * each usable site listed in DT_SERVER and of each matching backup copy. Each stage returns false
 * on failure and the later stages are skipped, so marker files are written only after the database
 * work has succeeded.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// アプリケーション更新(画像差し替え機能)
    /// 　Ver 1.50.00
    /// </summary>
    public class AppUpdate_1_50_00 : AppUpdateBase
    {
        /// <summary>バージョン(メジャー)</summary>
        public const int MAJOR_VERSION = 1;
        /// <summary>バージョン(マイナー)</summary>
        public const int MINOR_VERSION = 50;
        /// <summary>バージョン(リリース)</summary>
        public const int RELEASE_VERSION = 0;
        /// <summary>バージョン(ビルド)</summary>
        public const int BUILD_VERSION = 0;
        /// <summary>フォルダ名</summary>
        private const string FOLDER_NAME_BACKUP = "backup";

        public AppUpdate_1_50_00(AdvanceDataAcccessUtil dataAccess)
            : base(dataAccess)
        {
        }

        public override bool Update()
        {
            // DBのバージョン更新
            if (!UpdateVersion(dac, 0, MAJOR_VERSION, MINOR_VERSION, RELEASE_VERSION))
            {
                return false;
            }
            // DB(ローカル)のバージョン更新
            if (!UpdateVersion(dac, 1, MAJOR_VERSION, MINOR_VERSION, RELEASE_VERSION))
            {
                return false;
            }
            // 統合ジョブ実行バッチステップ定義マスタ 
            if (!InsertUnitingJobSchedulePattern(dac, 27, 22))
            {
                return false;
            }
            if (!InsertUnitingJobSchedulePattern(dac, 35, 30))
            {
                return false;
            }

            if (!CreateEmulateIE7File())
            {
                return false;
            }

            return true;
        }

        public override string GetVersion()
        {
            // Gives "1005000000000".
            return MAJOR_VERSION.ToString("0") + MINOR_VERSION.ToString("0000") +
                   RELEASE_VERSION.ToString("0000") + BUILD_VERSION.ToString("0000");
        }

        #region 統合ジョブ実行バッチステップ定義マスタに情報を挿入する
        /// <summary>
        /// 統合ジョブ実行バッチステップ定義マスタに情報を挿入する
        /// </summary>
        /// <param name="dac"></param>
        /// <param name="jobId">統合ジョブ実行バッチ</param>
        /// <param name="stepno">ステップ数</param>
        /// <returns></returns>
        private bool InsertUnitingJobSchedulePattern(AdvanceDataAcccessUtil dac, int jobId, int stepno)
        {
            {
                // (ファイルの挿入) ************************************************************************
                if (GetDtUnitingJobSchedulePattern(jobId, stepno) == 0)
                {
                    // Inserted only when no row exists for the job and step. STEP_NO, TASK_ID and
                    // SEQ_NO all take stepno and FILE_NAME becomes step<stepno>.pl, so job 35 step
                    // 30 gets step30.pl.
                    string sql = " INSERT INTO DT_UNITING_JOB_SCHEDULE_PATTERN " +
                        " ( JOB_ID, STEP_NO, TASK_ID, RELATIVE_PATH, FILE_NAME, SEQ_NO ) " +
                        " VALUES (?,?,?,?,?,?)";
                    OleDbCommand cmd1 = new OleDbCommand(sql);
                    cmd1.Parameters.Add(new OleDbParameter("JOB_ID", jobId));
                    cmd1.Parameters.Add(new OleDbParameter("STEP_NO", stepno));
                    cmd1.Parameters.Add(new OleDbParameter("TASK_ID", stepno));
                    cmd1.Parameters.Add(new OleDbParameter("RELATIVE_PATH", "make\\uniting\\perl\\"));
                    cmd1.Parameters.Add(new OleDbParameter("FILE_NAME", "step" + stepno + ".pl"));
                    cmd1.Parameters.Add(new OleDbParameter("SEQ_NO", stepno));

                    // The positional "?" parameters mean the Add order above must match the column
                    // order; exactly one affected row is required, and anything else returns
                    // false.
                    int result_1 = dac.Update(cmd1);
                    if (result_1 <= 0 ||
                        result_1 > 1)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 統合ジョブ実行バッチステップ定義マスタの件数を取得
        /// </summary>
        /// <param name="jobId">統合ジョブ実行バッチ</param>
        /// <param name="stepno">ステップ数</param>
        /// <returns>件数</returns>
        private int GetDtUnitingJobSchedulePattern(int jobId, int stepno)
        {

            string sql =
                "SELECT " +
                "   COUNT(JOB_ID) AS COUNT_JOB " +
                "FROM " +
                "    DT_UNITING_JOB_SCHEDULE_PATTERN " +
                "WHERE " +
                "   JOB_ID = ? AND " +
                "     STEP_NO = ?";


            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            OleDbCommand cmd = new OleDbCommand(sql);
            cmd.Parameters.Add(new OleDbParameter("JOB_ID", jobId));
            cmd.Parameters.Add(new OleDbParameter("STEP_NO", stepno));

            // The aggregate always yields one row, so Rows[0][0] is the match count; the query
            // runs on its own new AdvanceDataAcccessUtil, not the caller's dac.
            return Convert.ToInt16(dac.Search(cmd).Tables[0].Rows[0][0]);
        }
        #endregion

        #region 「backup」の「emulateIE7」ファイルを作る
        /// <summary>
        /// 「backup」の「emulateIE7」ファイルを作る
        /// </summary>
        /// <returns>処理結果</returns>
        private bool CreateEmulateIE7File()
        {
            // Holds the last path being created so the catch block can name it; it stays empty if
            // the failure happens before any file work.
            string folderName = string.Empty;
            Logging log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);

            try
            {
                // 公開サイトの取得
                string sql =
                    "SELECT " +
                    "FOLDER_NAME " +
                    "FROM " +
                    " DT_SERVER";
                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                OleDbCommand cmd = new OleDbCommand(sql);
                DataTable serverT = dac.Search(cmd).Tables[0];

                // ファイルスペースの確保
                string[] fileN = new string[serverT.Rows.Count];

                // Set when any site has a blank folder name or a missing local directory. j counts
                // the valid paths packed at the front of fileN, which is sized to the row count,
                // so j never exceeds its length.
                bool isError = false;
                int j = 0;
                string dirName = string.Empty;
                for (int i = 0; i < serverT.Rows.Count; i++)
                {
                    if (string.IsNullOrEmpty(AdvanceUtil.ConvString(serverT.Rows[i]["FOLDER_NAME"]).Trim()))
                    {
                        log.Error("フォルダ名が未入力のサイトが存在します");
                        isError = true;
                        continue;
                    }

                    // GetFullPath resolves the ".." relative to AppPath, so FOLDER_NAME "a" gives
                    // a path ending in site\a\local.
                    dirName = Path.GetFullPath(AdvanceProperties.AppPath + "..\\site") + Path.DirectorySeparatorChar + AdvanceUtil.ConvString(serverT.Rows[i]["FOLDER_NAME"]) + Path.DirectorySeparatorChar + "local";
                    if (Directory.Exists(dirName))
                    {
                        fileN[j] = dirName + Path.DirectorySeparatorChar + "emulateIE7";
                        j++;
                    }
                    else
                    {
                        log.Error("ディレクトリが存在しません" + "(" + dirName + ")");
                        isError = true;
                        continue;
                    }
                }
                // Partial failure still proceeds: three sites with one blank name give j = 2, show
                // message W072 and create two files. If no site had a usable directory, the method
                // logs and returns false before creating anything.
                if (isError)
                {
                    if (j > 0)
                    {
                        AdvanceMessageBox msg = new AdvanceMessageBox();
                        msg.Show("W072");
                    }
                    else
                    {
                        log.Error("全サイトのディレクトリが存在しませんでした");
                        return false;
                    }

                }

                // File.Create overwrites any existing file, so each marker ends up empty and a
                // rerun simply recreates it. With no DT_SERVER rows, this loop and the next do
                // nothing and the method returns true.
                for (int i = 0; i < j; i++)
                {
                    folderName = fileN[i];
                    FileStream fs = File.Create(folderName);
                    fs.Close();
                }

                // The backup pass is anchored at the parent of the application base directory, not
                // at AppPath as the site folders were.
                string nowDir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.FullName;

                for (int i = 0; i < serverT.Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(AdvanceUtil.ConvString(serverT.Rows[i]["FOLDER_NAME"]).Trim()))
                    {
                        // Sites with a nonblank name are looked up in backup\<name> under that
                        // parent; a missing backup folder is skipped without logging, unlike a
                        // missing site folder.
                        string dirPath = nowDir + Path.DirectorySeparatorChar + FOLDER_NAME_BACKUP + Path.DirectorySeparatorChar + AdvanceUtil.ConvString(serverT.Rows[i]["FOLDER_NAME"]);
                        if (Directory.Exists(dirPath))
                        {
                            // Only the backup site folder is checked, so if it lacks a local
                            // subfolder File.Create throws and the catch returns false.
                            folderName = dirPath + Path.DirectorySeparatorChar + "local" + Path.DirectorySeparatorChar + "emulateIE7";
                            FileStream fs = File.Create(folderName);
                            fs.Close();
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception, from the query or from file creation, is logged with the last
                // path tried and becomes false, which stops Update.
                log.Error("ブラウザモード選択を保存できませんでした。" + "(" + folderName + "):" + ex.ToString());
                return false;
            }

        }
        #endregion
    }
}
