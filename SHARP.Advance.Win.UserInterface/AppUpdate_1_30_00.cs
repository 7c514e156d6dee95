/*
 * Brings the database to version 1.30.00. Update first passes indices 0 and 1 to the inherited
 * UpdateVersion, then makes sure fourteen rows exist in DT_UNITING_JOB_CONTROL for screen "M0001"
 * and function "05". Each row goes through InsertUnitingJobControl, which counts matching rows
 * with GetUnitingJobControl and inserts only when the count is zero, so running Update again adds
 * no duplicates. The first step that returns false ends Update at once.
 */
using SHARP.Advance.Win.Common;
using System.Data.OleDb;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// バージョン更新処理クラスです
    /// </summary>
    public class AppUpdate_1_30_00 : AppUpdateBase
    {
        /// <summary>メジャーバージョン</summary>
        public const int MAJOR_VERSION = 1;
        /// <summary>マイナーバージョン</summary>
        public const int MINOR_VERSION = 30;
        /// <summary>リリースバージョン</summary>
        public const int RELEASE_VERSION = 0;
        /// <summary>ビルドバージョン</summary>
        public const int BUILD_VERSION = 0;

        /// <summary>
        /// バージョン更新クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="dataAccess">AdvanceDataAccessのインスタンス</param>
        public AppUpdate_1_30_00(AdvanceDataAcccessUtil dataAccess)
            : base(dataAccess) {
        }

        /// <summary>
        /// アップデート処理を実行します。
        /// </summary>
        /// <returns>True -> 成功　False -> 失敗</returns>
        public override bool Update() {
            // DT_MAIN_CONTROLのアップデート
            if (!UpdateVersion(this.dac, 0, MAJOR_VERSION, MINOR_VERSION, RELEASE_VERSION)) {
                // If the first version step fails, neither the second version step nor any job
                // rows are attempted.
                return false;
            }

            // DT_BACK_CONTROLのアップデート
            if (!UpdateVersion(this.dac, 1, MAJOR_VERSION, MINOR_VERSION, RELEASE_VERSION)) {
                return false;
            }


            // DT_UNITING_JOB_CONTROLのアップデート

            if (!InsertUnitingJobControl(this.dac, "M0001", "05", 1)) {
                // The job ids run 1, 2, 10, 22, 25, 26, 36, 40, 44, 48, 49, 50, 51, 52. A failure
                // part-way leaves the version rows and the earlier job rows in place and the later
                // ones missing. Calling Update again fills in only the missing rows, because each
                // insert is skipped when its row already exists.
                return false;
            }
            if (!InsertUnitingJobControl(this.dac, "M0001", "05", 2)) {
                return false;
            }
            if (!InsertUnitingJobControl(this.dac, "M0001", "05", 10)) {
                return false;
            }
            if (!InsertUnitingJobControl(this.dac, "M0001", "05", 22)) {
                return false;
            }
            if (!InsertUnitingJobControl(this.dac, "M0001", "05", 25)) {
                return false;
            }
            if (!InsertUnitingJobControl(this.dac, "M0001", "05", 26)) {
                return false;
            }
            if (!InsertUnitingJobControl(this.dac, "M0001", "05", 36)) {
                return false;
            }
            if (!InsertUnitingJobControl(this.dac, "M0001", "05", 40)) {
                return false;
            }
            if (!InsertUnitingJobControl(this.dac, "M0001", "05", 44)) {
                return false;
            }
            if (!InsertUnitingJobControl(this.dac, "M0001", "05", 48)) {
                return false;
            }
            if (!InsertUnitingJobControl(this.dac, "M0001", "05", 49)) {
                return false;
            }
            if (!InsertUnitingJobControl(this.dac, "M0001", "05", 50)) {
                return false;
            }
            if (!InsertUnitingJobControl(this.dac, "M0001", "05", 51)) {
                return false;
            }
            if (!InsertUnitingJobControl(this.dac, "M0001", "05", 52)) {
                return false;
            }

            // Reached only when both version steps and all fourteen job-row steps have succeeded.
            return true;
        }

        /// <summary>
        /// アップデート後のバージョンを返します。
        /// </summary>
        /// <returns>アップデート後のバージョン</returns>
        public override string GetVersion() {
            // The parts are concatenated with no separator, the major part unpadded and the other
            // three padded to four digits: "1" + "0030" + "0000" + "0000" gives "1003000000000".
            return MAJOR_VERSION.ToString("0") +
                    MINOR_VERSION.ToString("0000") +
                    RELEASE_VERSION.ToString("0000") +
                    BUILD_VERSION.ToString("0000");
        }

        /// <summary>
        /// 統合作業管理テーブルを更新します。
        /// </summary>
        /// <param name="dac">AdvanceDataAccessのインスタンス</param>
        /// <param name="dispId">画面ID</param>
        /// <param name="functionId">機能ID</param>
        /// <param name="jobId">作業ID</param>
        /// <returns>True -> 成功　False -> 失敗</returns>
        private bool InsertUnitingJobControl(AdvanceDataAcccessUtil dac, string dispId, string functionId, int jobId) {
            // Any count other than zero, including a count above one, skips the insert and falls
            // through to return true.
            if (this.GetUnitingJobControl(dac, dispId, functionId, jobId) == 0) {
                // データが存在しない場合は新規登録

                string insertSql = " INSERT INTO DT_UNITING_JOB_CONTROL " +
                                   " ( DISP_ID, FUNCTION_ID, JOB_ID ) VALUES (?, ?, ?)";

                // OLE DB binds "?" placeholders by the order in which parameters are added, not by
                // their names, so these three Add calls must stay in the same order as the column
                // list.
                OleDbCommand insertCmd = new OleDbCommand(insertSql);
                insertCmd.Parameters.Add(new OleDbParameter("DISP_ID", dispId));
                insertCmd.Parameters.Add(new OleDbParameter("FUNCTION_ID", functionId));
                insertCmd.Parameters.Add(new OleDbParameter("JOB_ID", jobId));

                // Exactly one affected row counts as success; any other count makes the step fail.
                if (dac.Update(insertCmd) != 1) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 統合作業管理テーブルからデータを検索します。
        /// </summary>
        /// <param name="dac">AdvanceDataAccessのインスタンス</param>
        /// <param name="dispId">画面ID</param>
        /// <param name="functionId">機能ID</param>
        /// <param name="jobId">作業ID</param>
        /// <returns>検索した件数</returns>
        private int GetUnitingJobControl(AdvanceDataAcccessUtil dac, string dispId, string functionId, int jobId) {
            // Counts rows matching all three keys; only zero versus non-zero matters to the
            // caller.
            string sql = "SELECT COUNT(*) AS CNT " +
                         "  FROM DT_UNITING_JOB_CONTROL" +
                         " WHERE DISP_ID = ? " +
                         "   AND FUNCTION_ID = ? " +
                         "   AND JOB_ID = ? ";

            // The parameters are added in the same order as the three "?" placeholders in the
            // WHERE clause.
            OleDbCommand cmd = new OleDbCommand(sql);
            cmd.Parameters.Add(new OleDbParameter("DISP_ID", dispId));
            cmd.Parameters.Add(new OleDbParameter("FUNCTION_ID", functionId));
            cmd.Parameters.Add(new OleDbParameter("JOB_ID", jobId));

            // The scalar count is converted with AdvanceUtil.ConvInt, given 0 as its second
            // argument.
            return AdvanceUtil.ConvInt(dac.GetScalar(cmd), 0);
        }
    }
}
