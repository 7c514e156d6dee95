/*
 * Upgrade step for version 1.20.1. After stamping the version into the databases at indexes 0 and
 * 1, Update adds step-definition rows for job 53, steps 33 to 36 and 39, to
 * DT_UNITING_JOB_SCHEDULE_PATTERN. Each insert first counts the existing rows for that job and
 * step, so running the step again skips rows already present. Update returns false at the first
 * failing stage and leaves the later stages undone, and GetVersion gives the version as a
 * fixed-width digit string.
 */
using System;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// アプリケーション更新
    /// 　Ver 1.20.01
    /// </summary>
    public class AppUpdate_1_20_01 : AppUpdateBase
    {
        /// <summary>バージョン(メジャー)</summary>
        public const int MAJOR_VERSION = 1;
        /// <summary>バージョン(マイナー)</summary>
        public const int MINOR_VERSION = 20;
        /// <summary>バージョン(リリース)</summary>
        public const int RELEASE_VERSION = 1;
        /// <summary>バージョン(ビルド)</summary>
        public const int BUILD_VERSION = 0;

        public AppUpdate_1_20_01(AdvanceDataAcccessUtil dataAccess)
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
            if (!InsertUnitingJobSchedulePattern(dac, 53, 33))
            {
                return false;
            }
            if (!InsertUnitingJobSchedulePattern(dac, 53, 34))
            {
                return false;
            }
            if (!InsertUnitingJobSchedulePattern(dac, 53, 35))
            {
                return false;
            }
            if (!InsertUnitingJobSchedulePattern(dac, 53, 36))
            {
                return false;
            }
            // The list jumps from 36 to 39, so steps 37 and 38 are not added here.
            if (!InsertUnitingJobSchedulePattern(dac, 53, 39))
            {
                return false;
            }

            return true;
        }

        public override string GetVersion()
        {
            // Gives "1002000010000".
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
                    // Runs only when the count is zero. The new row uses stepno for STEP_NO,
                    // TASK_ID and SEQ_NO alike, a fixed perl folder and the file name
                    // step<stepno>.pl, so step 33 becomes step33.pl.
                    string sql = " INSERT INTO DT_UNITING_JOB_SCHEDULE_PATTERN " +
                        " ( JOB_ID, STEP_NO, TASK_ID, RELATIVE_PATH, FILE_NAME, SEQ_NO ) " +
                        " VALUES (?,?,?,?,?,?)";
                    // OleDb binds "?" markers by position, so the Add calls must stay in the same
                    // order as the column list.
                    OleDbCommand cmd1 = new OleDbCommand(sql);
                    cmd1.Parameters.Add(new OleDbParameter("JOB_ID", jobId));
                    cmd1.Parameters.Add(new OleDbParameter("STEP_NO", stepno));
                    cmd1.Parameters.Add(new OleDbParameter("TASK_ID", stepno));
                    cmd1.Parameters.Add(new OleDbParameter("RELATIVE_PATH", "make\\uniting\\perl\\"));
                    cmd1.Parameters.Add(new OleDbParameter("FILE_NAME", "step" + stepno + ".pl"));
                    cmd1.Parameters.Add(new OleDbParameter("SEQ_NO", stepno));

                    int result_1 = dac.Update(cmd1);
                    // Anything other than exactly one affected row counts as failure.
                    if (result_1 <= 0 ||
                        result_1 > 1)
                    {
                        return false;
                    }
                }
            }
            // A row that already exists is treated as success, so repeated runs add no duplicates.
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


            // The count runs through a new AdvanceDataAcccessUtil instance of its own rather than
            // the dac passed to the insert.
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            OleDbCommand cmd = new OleDbCommand(sql);
            cmd.Parameters.Add(new OleDbParameter("JOB_ID", jobId));
            cmd.Parameters.Add(new OleDbParameter("STEP_NO", stepno));

            // COUNT without GROUP BY always returns exactly one row, so Rows[0][0] is the number
            // of matches, converted to a 16-bit integer.
            return Convert.ToInt16(dac.Search(cmd).Tables[0].Rows[0][0]);
        }
        #endregion

    }
}
