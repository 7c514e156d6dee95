/*
 * Applies the data changes for version 1.10.00 and reports its version string. Update first calls
 * the base class UpdateVersion twice, then adds missing rows to DT_UNITING_JOB_SCHEDULE_PATTERN
 * for five job and step pairs, and finally rewrites TASK_ID on one existing row. Each insert first
 * counts matching rows through GetDtUnitingJobSchedulePattern and inserts only when the count is
 * zero, so rerunning the inserts adds no duplicates. Every step returns false on failure, and
 * Update stops at the first false; steps already run are not undone here.
 */
using System;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    ///  【ver1.10_00】更新処理クラス
    /// </summary>
    class AppUpdate_1_10_00 : AppUpdateBase
    {
        /// <summary>
        /// These four parts make up the version string built by GetVersion; MINOR_VERSION is also
        /// passed to UpdateVersion.
        /// </summary>
        public const int MAJOR_VERSION = 1;
        public const int MINOR_VERSION = 10;
        public const int RELEASE_VERSION = 0;
        public const int BUILD_VERSION = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataAccess"></param>
        public AppUpdate_1_10_00(AdvanceDataAcccessUtil dataAccess)
            : base(dataAccess)
        {}

        /// <summary>
        /// バージョンアップ
        /// </summary>
        /// <returns></returns>
        public override bool Update()
        {
            //ver1.10_00
            if (!UpdateVersion(this.dac, 0, 1, MINOR_VERSION, 0)) return false;
            // The same call is made again with first argument 1 instead of 0; a false from either
            // one ends Update before any table rows are touched.
            if (!UpdateVersion(this.dac, 1, 1, MINOR_VERSION, 0)) return false;
            // Each pair is (JOB_ID, STEP_NO); pairs already present are skipped, so only missing
            // rows are added.
            if (!InsertUnitingJobSchedulePattern(this.dac, 10 , 44)) return false;
            if (!InsertUnitingJobSchedulePattern(this.dac, 36,  4))  return false;
            if (!InsertUnitingJobSchedulePattern(this.dac, 40 , 44)) return false;
            if (!InsertUnitingJobSchedulePattern(this.dac, 48 , 25)) return false;
            if (!InsertUnitingJobSchedulePattern(this.dac, 51 , 25)) return false;
            // Runs after the inserts and needs exactly one existing row with JOB_ID 48 and STEP_NO
            // 33; zero or several matching rows make Update return false. It sets TASK_ID to the
            // step number, 33.
            if (!UpdateUnitingJobSchedulePattern(this.dac, 48 , 33)) return false;
            

            return true;
        }

        /// <summary>
        /// バージョン情報を返します
        /// </summary>
        /// <returns></returns>
        public override string GetVersion()
        {
            // Pads minor, release and build to four digits each and leaves major unpadded: 1, 10,
            // 0, 0 gives "1" + "0010" + "0000" + "0000" = "1001000000000".
            return MAJOR_VERSION.ToString("0") +
                   MINOR_VERSION.ToString("0000") +
                   RELEASE_VERSION.ToString("0000") +
                   BUILD_VERSION.ToString("0000");
        }

        #region インサート処理
        /// <summary>
        /// 該当する企画／構築データ定義マスタにデータが存在しない場合インサートクエリを発行する
        /// </summary>
        /// <param name="jobId"></param>
        /// <returns></returns>
        private bool InsertUnitingJobSchedulePattern(AdvanceDataAcccessUtil dac, int jobId, int stepno)
        {
            int ret;
            
            // 該当する企画／構築データ定義マスタにデータが存在するかを数量で確認
            // 0件だった場合はインサート 
            if (GetDtUnitingJobSchedulePattern(jobId, stepno) == 0)
            {
                //INSERTクエリ作成
                string sql = (" INSERT INTO DT_UNITING_JOB_SCHEDULE_PATTERN " +
                              " ( JOB_ID, STEP_NO, TASK_ID, RELATIVE_PATH, FILE_NAME, SEQ_NO ) " +
                              " VALUES (?,?,?,?,?,?)");

                //DbCommandの作成
                OleDbCommand oleDbCommand = new OleDbCommand(sql);
                // OleDbCommand binds ? placeholders by position, not by parameter name, so these
                // Add calls must stay in the same order as the column list in the INSERT.
                oleDbCommand.Parameters.Add(new OleDbParameter("JOB_ID"      , jobId));
                oleDbCommand.Parameters.Add(new OleDbParameter("STEP_NO"     , stepno));
                // TASK_ID and SEQ_NO both take the step number, the same value as STEP_NO.
                oleDbCommand.Parameters.Add(new OleDbParameter("TASK_ID"     , stepno));
                oleDbCommand.Parameters.Add(new OleDbParameter("RELATIVE_PATH", "make\\uniting\\perl\\"));
                oleDbCommand.Parameters.Add(new OleDbParameter("FILE_NAME"   , "step" + stepno + ".pl"));
                oleDbCommand.Parameters.Add(new OleDbParameter("SEQ_NO"      , stepno));

                //UPDATE文の実行
                ret = dac.Update(oleDbCommand);

                //１件以外の場合はエラー
                if (ret <= 0 || ret  > 1)
                {
                    // Only exactly one affected row counts as success; any other count from
                    // dac.Update fails the insert and, through Update, the whole version step.
                    return false;
                }
            }
            
            return true;
        }


        /// <summary>
        /// 該当する企画／構築データ定義マスタにデータが存在するかを数量で確認器ます
        /// </summary>
        /// <param name="jobId"></param>
        /// <returns></returns>
        private int GetDtUnitingJobSchedulePattern(int jobId, int stepno)
        {
            //SELECTクエリ作成
            string sql = (" SELECT " +
                          "   COUNT(JOB_ID) AS COUNT_JOB " +
                          "FROM " +
                          "     DT_UNITING_JOB_SCHEDULE_PATTERN " +
                          "WHERE " +
                          "    JOB_ID = ? " +
                          "AND " +
                          "    STEP_NO = ?");

            //DbCommandの作成
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            // The count is read through this newly created AdvanceDataAcccessUtil, not through the
            // dac passed to the insert method.
            OleDbCommand oleDbCommand = new OleDbCommand(sql);
            oleDbCommand.Parameters.Add(new OleDbParameter("JOB_ID", jobId));
            oleDbCommand.Parameters.Add(new OleDbParameter("STEP_NO", stepno));

            //SELECT文の実行
            return (Convert.ToInt16((dac.Search(oleDbCommand)).Tables[0].Rows[0][0]));  
        }
        #endregion


        #region アプデート

        /// <summary>
        /// 該当する企画／構築データ定義マスタデータを更新する
        /// </summary>
        /// <param name="jobId"></param>
        /// <returns></returns>
        private bool UpdateUnitingJobSchedulePattern(AdvanceDataAcccessUtil dac, int jobId, int stepno)
        {
            //UPDATEクエリ作成
            string sql = (" UPDATE " +
                          "  DT_UNITING_JOB_SCHEDULE_PATTERN " +
                          " SET " +
                          "  TASK_ID = ? " +
                          " WHERE " +
                          "  JOB_ID = ? " +
                          " AND " +
                          "  STEP_NO = ? ");

            //DbCommandの作成
            OleDbCommand oleDbCommand = new OleDbCommand(sql);
            // Positional binding again: TASK_ID comes first because its ? appears in SET before
            // the two WHERE placeholders, and the step number fills both TASK_ID and STEP_NO.
            oleDbCommand.Parameters.Add(new OleDbParameter("TASK_ID"     , stepno));
            oleDbCommand.Parameters.Add(new OleDbParameter("JOB_ID"      , jobId));
            oleDbCommand.Parameters.Add(new OleDbParameter("STEP_NO"     , stepno));

            //UPDATE文の実行
            int ret  = dac.Update(oleDbCommand);

            //１件以外の場合はエラー
            if (ret <= 0 || ret > 1)
            {
                // As with the insert, anything other than one updated row is a failure, including
                // zero rows when the pair is absent.
                return false;
            }
            
            return true;
        }

        #endregion
    }
}
