/*
 * Reads, for one site, the files and tasks that enabled schedule jobs should run, either for the
 * preview job-ID range or for the real or test range. The constructor builds a pattern query once
 * per instance. That query shows each stored pattern row under several job-ID bands: a row stored
 * as 5 appears as 5, 105 and 205, and a row stored as 150 appears as 150 and 250. Stored rows
 * outside 1–200 are not read by any branch. Both select methods embed that query as a derived
 * table, join it to the schedule table, keep one band, and turn each distinct row, in
 * sequence-number order, into a B0101UnitingJobSchedulePatternData. Any failure, including a null
 * DataSet, reaches the caller as an AdvanceException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.SiteCreated.Parameter;

namespace SHARP.Advance.Win.SiteCreated.DAO
{
    /// <summary>
    /// データアクセスクラス
    /// 連結ジョブスケジュールのパターンの条件・制御を操作する
    /// </summary>
    internal class B0101UnitingJobSchedulePatternDataAcsess
    {
        /// <summary>
        /// ログを出力するオブジェクト
        /// </summary>
        protected Logging log;

        /// <summary>
        /// 本番、テストのDB取得用のSQL文
        /// </summary>
        private String strSQL_PATTERB_REAL_TEST = String.Empty;

        /// <summary>
        /// パターン取得用のSQL文
        /// </summary>
        private String strSQL_PATTERB = String.Empty;

        /// <summary>
        /// AdvanceDataAccessを操作する
        /// </summary>
        private AdvanceDataAcccessUtil _adau = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public B0101UnitingJobSchedulePatternDataAcsess()
        {
            // Every query in this class runs through this helper's Search, which hands back a
            // DataSet.
            _adau = new AdvanceDataAcccessUtil();
            // The logger is keyed to this class, found through the running constructor's declaring
            // type.
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            // The real/test query must be built first, because strSQL_PATTERB appends it at its
            // end; swapping the two blocks would embed an empty string.
            strSQL_PATTERB_REAL_TEST = String.Empty;
            // Fragments are joined with no line breaks, so only each fragment's leading spaces
            // keep keywords apart. A new fragment added without leading whitespace fuses with the
            // previous word.
            strSQL_PATTERB_REAL_TEST += "SELECT";
            strSQL_PATTERB_REAL_TEST += "    *";
            strSQL_PATTERB_REAL_TEST += "FROM";
            strSQL_PATTERB_REAL_TEST += "    (";
            strSQL_PATTERB_REAL_TEST += "    SELECT";
            strSQL_PATTERB_REAL_TEST += "        *";
            strSQL_PATTERB_REAL_TEST += "    FROM";
            strSQL_PATTERB_REAL_TEST += "        (";

            // The first inner union produces the 101–200 band.
            strSQL_PATTERB_REAL_TEST += "            SELECT";
            strSQL_PATTERB_REAL_TEST += "                JOB_ID AS JOB_ID";                                                            //  ジョブ ＩＤ
            strSQL_PATTERB_REAL_TEST += "                , STEP_NO AS STEP_NO";                                                          //  ステップ ＩＤ
            strSQL_PATTERB_REAL_TEST += "                , TASK_ID AS TASK_ID";                                                          //  タスク ＩＤ
            strSQL_PATTERB_REAL_TEST += "                , RELATIVE_PATH AS RELATIVE_PATH";                                           //  相対パス
            strSQL_PATTERB_REAL_TEST += "                , FILE_NAME AS FILE_NAME";                                                 //  ファイル名
            strSQL_PATTERB_REAL_TEST += "                , SEQ_NO AS SEQ_NO";                                                            //  シーケンス番号
            strSQL_PATTERB_REAL_TEST += "            FROM";
            strSQL_PATTERB_REAL_TEST += "                DT_UNITING_JOB_SCHEDULE_PATTERN T_REAL ";
            strSQL_PATTERB_REAL_TEST += "            WHERE";
            // Stored rows 101–200 pass into that band unchanged.
            strSQL_PATTERB_REAL_TEST += "                T_REAL.JOB_ID >= 101";
            strSQL_PATTERB_REAL_TEST += "            AND";
            strSQL_PATTERB_REAL_TEST += "                T_REAL.JOB_ID <= 200";
            strSQL_PATTERB_REAL_TEST += "            ";
            // UNION ALL keeps duplicate rows; the DISTINCT in the select methods is what collapses
            // them later.
            strSQL_PATTERB_REAL_TEST += "            UNION ALL";
            strSQL_PATTERB_REAL_TEST += "            ";
            strSQL_PATTERB_REAL_TEST += "            SELECT";
            // Preview rows are shifted up by 100, so stored job 5 also appears as 105. Every
            // real-band job therefore inherits the preview patterns alongside its own.
            strSQL_PATTERB_REAL_TEST += "                (JOB_ID + 100) AS JOB_ID";                                                            //  ジョブ ＩＤ
            strSQL_PATTERB_REAL_TEST += "                , STEP_NO AS STEP_NO";                                                          //  ステップ ＩＤ
            strSQL_PATTERB_REAL_TEST += "                , TASK_ID AS TASK_ID";                                                          //  タスク ＩＤ
            strSQL_PATTERB_REAL_TEST += "                , RELATIVE_PATH AS RELATIVE_PATH";                                           //  相対パス
            strSQL_PATTERB_REAL_TEST += "                , FILE_NAME AS FILE_NAME";                                                 //  ファイル名
            strSQL_PATTERB_REAL_TEST += "                , SEQ_NO AS SEQ_NO";                                                            //  シーケンス番号
            strSQL_PATTERB_REAL_TEST += "            FROM";
            strSQL_PATTERB_REAL_TEST += "                DT_UNITING_JOB_SCHEDULE_PATTERN T_PREVIEW";
            strSQL_PATTERB_REAL_TEST += "            WHERE";
            strSQL_PATTERB_REAL_TEST += "                JOB_ID >= 1";
            strSQL_PATTERB_REAL_TEST += "            AND";
            strSQL_PATTERB_REAL_TEST += "                JOB_ID <= 100";
            strSQL_PATTERB_REAL_TEST += "        )";
            strSQL_PATTERB_REAL_TEST += "    ";
            strSQL_PATTERB_REAL_TEST += "    UNION ALL";
            strSQL_PATTERB_REAL_TEST += "    ";
            strSQL_PATTERB_REAL_TEST += "    SELECT";
            strSQL_PATTERB_REAL_TEST += "        *";
            strSQL_PATTERB_REAL_TEST += "    FROM";
            strSQL_PATTERB_REAL_TEST += "        (";

            // The second inner union produces the 201–300 band.
            strSQL_PATTERB_REAL_TEST += "            SELECT";
            // Real rows are shifted by 100, so stored 150 appears as 250.
            strSQL_PATTERB_REAL_TEST += "                (JOB_ID + 100) AS JOB_ID";                                                            //  ジョブ ＩＤ
            strSQL_PATTERB_REAL_TEST += "                , STEP_NO AS STEP_NO";                                                          //  ステップ ＩＤ
            strSQL_PATTERB_REAL_TEST += "                , TASK_ID AS TASK_ID";                                                          //  タスク ＩＤ
            strSQL_PATTERB_REAL_TEST += "                , RELATIVE_PATH AS RELATIVE_PATH";                                           //  相対パス
            strSQL_PATTERB_REAL_TEST += "                , FILE_NAME AS FILE_NAME";                                                 //  ファイル名
            strSQL_PATTERB_REAL_TEST += "                , SEQ_NO AS SEQ_NO";                                                            //  シーケンス番号
            strSQL_PATTERB_REAL_TEST += "            FROM";
            strSQL_PATTERB_REAL_TEST += "                DT_UNITING_JOB_SCHEDULE_PATTERN T_TEST ";
            strSQL_PATTERB_REAL_TEST += "            WHERE";
            strSQL_PATTERB_REAL_TEST += "                T_TEST.JOB_ID >= 101";
            strSQL_PATTERB_REAL_TEST += "            AND";
            strSQL_PATTERB_REAL_TEST += "                T_TEST.JOB_ID <= 200";
            strSQL_PATTERB_REAL_TEST += "            ";
            strSQL_PATTERB_REAL_TEST += "            UNION ALL";
            strSQL_PATTERB_REAL_TEST += "            ";
            strSQL_PATTERB_REAL_TEST += "            SELECT";
            // Preview rows are shifted by 200, so stored 5 appears as 205. Each test-band job thus
            // sees both real and preview patterns.
            strSQL_PATTERB_REAL_TEST += "                (JOB_ID + 200) AS JOB_ID";                                                            //  ジョブ ＩＤ
            strSQL_PATTERB_REAL_TEST += "                , STEP_NO AS STEP_NO";                                                          //  ステップ ＩＤ
            strSQL_PATTERB_REAL_TEST += "                , TASK_ID AS TASK_ID";                                                          //  タスク ＩＤ
            strSQL_PATTERB_REAL_TEST += "                , RELATIVE_PATH AS RELATIVE_PATH";                                           //  相対パス
            strSQL_PATTERB_REAL_TEST += "                , FILE_NAME AS FILE_NAME";                                                 //  ファイル名
            strSQL_PATTERB_REAL_TEST += "                , SEQ_NO AS SEQ_NO";                                                            //  シーケンス番号
            strSQL_PATTERB_REAL_TEST += "            FROM";
            strSQL_PATTERB_REAL_TEST += "                DT_UNITING_JOB_SCHEDULE_PATTERN T_PREVIEW";
            strSQL_PATTERB_REAL_TEST += "            WHERE";
            strSQL_PATTERB_REAL_TEST += "                JOB_ID >= 1";
            strSQL_PATTERB_REAL_TEST += "            AND";
            strSQL_PATTERB_REAL_TEST += "                JOB_ID <= 100";
            strSQL_PATTERB_REAL_TEST += "        )";
            strSQL_PATTERB_REAL_TEST += "    )";

            // This query is the full band map that both select methods join against.
            strSQL_PATTERB = String.Empty;
            strSQL_PATTERB += "SELECT *";
            strSQL_PATTERB += "FROM";
            strSQL_PATTERB += "     (";

            //  プレビューのパターンを適用
            strSQL_PATTERB += "        SELECT";
            strSQL_PATTERB += "            JOB_ID AS JOB_ID";                                                            //  ジョブ ＩＤ
            strSQL_PATTERB += "            , STEP_NO AS STEP_NO";                                                          //  ステップ ＩＤ
            strSQL_PATTERB += "            , TASK_ID AS TASK_ID";                                                          //  タスク ＩＤ
            strSQL_PATTERB += "            , RELATIVE_PATH AS RELATIVE_PATH";                                           //  相対パス
            strSQL_PATTERB += "            , FILE_NAME AS FILE_NAME";                                                 //  ファイル名
            strSQL_PATTERB += "            , SEQ_NO AS SEQ_NO";                                                            //  シーケンス番号
            strSQL_PATTERB += "        FROM";
            strSQL_PATTERB += "            DT_UNITING_JOB_SCHEDULE_PATTERN T_REAL ";
            strSQL_PATTERB += "        WHERE";
            // The preview band keeps stored rows 1–100 under their own job IDs.
            strSQL_PATTERB += "            T_REAL.JOB_ID >= 1";
            strSQL_PATTERB += "        AND";
            strSQL_PATTERB += "            T_REAL.JOB_ID <= 100";
            strSQL_PATTERB += "        ";
            strSQL_PATTERB += "        UNION ALL";
            strSQL_PATTERB += "        ";

            //  テストと本番
            strSQL_PATTERB += "        SELECT";
            strSQL_PATTERB += "            *";
            strSQL_PATTERB += "        FROM";
            // The real/test query is nested as one more derived table. Its columns line up by
            // position with the preview SELECT above, so both must keep the same six columns in
            // the same order.
            strSQL_PATTERB += " " + "          (" + strSQL_PATTERB_REAL_TEST + ")";

            strSQL_PATTERB += "     )";
        }

        /// <summary>
        /// プレビューのsteップ実行用スケジュールの取得
        /// </summary>
        /// <param name="siteId">サイトID</param>
        /// <returns>パターン条件・制御</returns>
        public B0101UnitingJobSchedulePatternData[] SelectStepPreview(int siteId)
        {
            // This stays null only on the path that throws, so callers get either an array
            // (possibly empty) or an exception.
            B0101UnitingJobSchedulePatternData[] ret = null;                //  プレビューのパターンデータ

            ////////////////////////
            //  絞込み条件を生成
            //  プレビュー用
            ////////////////////////
            String strSQL = String.Empty;
            // DISTINCT covers all four columns, including SEQ_NO. Identical rows reached through
            // overlapping bands collapse to one, but the same file and task under two sequence
            // numbers stays twice.
            strSQL += "select DISTINCT ";
            strSQL += "       FILE_NAME, ";
            strSQL += "       RELATIVE_PATH, ";
            strSQL += "       TASK_ID, ";
            strSQL += "       PATTERN.SEQ_NO ";
            // The comma join, with its conditions in the WHERE clause, acts as an inner join.
            // Schedule jobs with no pattern rows drop out.
            strSQL += "from   DT_UNITING_JOB_SCHEDULE SCHEDULE, ";
            strSQL += "       (" + strSQL_PATTERB + ") PATTERN ";
            // "?" is a positional OLE DB placeholder. It is bound by order, so the single
            // parameter added below fills it whatever name that parameter has.
            strSQL += "where  SCHEDULE.SITE_ID  = ? ";
            strSQL += "and    SCHEDULE.JOB_ID = PATTERN.JOB_ID ";
            // Only schedule rows flagged for execution take part.
            strSQL += "and    SCHEDULE.EXEC_FLG = true ";
            // The lower bound is 0, but the pattern map has no job ID below 1, so a schedule row
            // with job 0 never matches.
            strSQL += "and    SCHEDULE.JOB_ID >= 0 ";                           //  プレビュー用 100以下
            strSQL += "and    SCHEDULE.JOB_ID <= 100 ";                         //  プレビュー用 100以下 
            // This ordering fixes the order of the returned array, although SEQ_NO itself is not
            // copied into the result objects.
            strSQL += "order by PATTERN.SEQ_NO ";

            log.Debug("strSQL生成");

            try
            {
                // No connection is set on the command here; it goes to _adau.Search carrying only
                // its text and parameter.
                OleDbCommand command = new OleDbCommand(strSQL);

                ////////////////////////
                //  SQlパラメータを生成
                ////////////////////////
                command.Parameters.Clear();
                // This is the only bound value in the statement, matching its single placeholder.
                command.Parameters.Add(new OleDbParameter("SITE_ID", siteId));

                log.Debug("SQL実行");

                // A null result is treated below as a missing database rather than as zero rows.
                DataSet ds = _adau.Search(command);

                log.Debug("SQL実行完了");

                ////////////////////////
                //  DataSetに保存　＆　SQL文を戻り値に格納
                ////////////////////////
                if (ds != null)
                {
                    // The array is sized from the first table's row count. Zero rows give an empty
                    // array, not null.
                    ret = new B0101UnitingJobSchedulePatternData[ds.Tables[0].Rows.Count];

                    for (int i = 0; i < ret.Length; i++)
                    {
                        DataRow tempDataRow = ds.Tables[0].Rows[i];

                        ret[i] = new B0101UnitingJobSchedulePatternData();
                        // DBNull.ToString() yields an empty string, so NULL columns arrive as ""
                        // rather than null.
                        ret[i].FileName = tempDataRow["FILE_NAME"].ToString();
                        // RELATIVE_PATH is stored in the FilePass property.
                        ret[i].FilePass = tempDataRow["RELATIVE_PATH"].ToString();
                        ret[i].TaskId = tempDataRow["TASK_ID"].ToString();
                    }
                }
                else 
                {
                    log.Error("database missing. : " + this.GetType().FullName);
                    // This throw sits inside the try, so the catch below wraps it again. The
                    // caller sees the outer message with this exception as its inner one.
                    throw new AdvanceException("database missing. : " + this.GetType().FullName);
                }

                return ret;
            }
            catch (Exception ex)
            {
                //////////////////////////
                ////  異常終了。ログを出力。
                //////////////////////////
                log.Error("プレビューの実行stepスケジュールの取得に失敗視した。");
                // Every failure leaves as AdvanceException with the original as InnerException.
                // The log line itself carries no exception detail.
                throw new AdvanceException("プレビューの実行stepスケジュールの取得に失敗視した。", ex);
            }
        }

        /// <summary>
        /// 本番かテストのstepスケジュールの取得
        /// </summary>
        /// <param name="siteId">サイトID</param>
        /// <param name="unionMode">連結モード R:本番連結 T:テスト連結</param>
        /// <returns>パターン条件・制御</returns>
        public B0101UnitingJobSchedulePatternData[] SelectStepUpload(int siteId, String unionMode)
        {
            // Only the exact string "R" selects the real band. "T", null, lowercase "r" or any
            // other value falls to the test band.
            String jobIdStart = "0";
            String jobIdEnd = "0";

            //  本番連結か
            if (unionMode == "R")
            {
                //  本番を設定します。
                jobIdStart = "101";
                // Real band 101–200. For example, schedule job 120 joins pattern rows stored at
                // 120 and preview rows stored at 20.
                jobIdEnd = "200";
            }
            else 
            {
                //  テストを設定
                jobIdStart = "201";
                // Test band 201–300. For example, schedule job 205 joins real rows stored at 105
                // and preview rows stored at 5.
                jobIdEnd = "300";
            }

            // As in the preview query, this is null only on the path that throws.
            B0101UnitingJobSchedulePatternData[] ret = null;                //  本番・テストのパターンデータ

            ////////////////////////
            //  絞込み条件を生成
            //  本番・テスト用
            ////////////////////////
            String strSQL = String.Empty;
            // The same DISTINCT and column set as the preview query, so results differ only by the
            // job-ID band.
            strSQL += "select DISTINCT ";
            strSQL += "       FILE_NAME, ";
            strSQL += "       RELATIVE_PATH, ";
            strSQL += "       TASK_ID, ";
            strSQL += "       PATTERN.SEQ_NO ";
            strSQL += "from   DT_UNITING_JOB_SCHEDULE SCHEDULE, ";
            strSQL += "       (" + strSQL_PATTERB + ") PATTERN ";
            strSQL += "where  SCHEDULE.SITE_ID  = ? ";
            strSQL += "and    SCHEDULE.JOB_ID = PATTERN.JOB_ID ";
            strSQL += "and    SCHEDULE.EXEC_FLG = true ";
            // The bounds are spliced in as literals from the two fixed branches above, never from
            // the caller; siteId stays the only bound parameter.
            strSQL += "and    SCHEDULE.JOB_ID >= " +  jobIdStart + " ";       
            strSQL += "and    SCHEDULE.JOB_ID <= " + jobIdEnd + " ";             
            strSQL += "order by PATTERN.SEQ_NO ";

            log.Debug("strSQL生成");

            try
            {
                OleDbCommand command = new OleDbCommand(strSQL);

                ////////////////////////
                //  SQlパラメータを生成
                ////////////////////////
                command.Parameters.Clear();
                // This fills the single "?" placeholder by position.
                command.Parameters.Add(new OleDbParameter("SITE_ID", siteId));

                log.Debug("SQL実行");

                // As in the preview method, a null DataSet is turned into an exception below.
                DataSet ds = _adau.Search(command);

                log.Debug("SQL実行完了");

                ////////////////////////
                //  DataSetに保存　＆　SQL文を戻り値に格納
                ////////////////////////
                if (ds != null)
                {
                    // Zero matching rows give an empty array.
                    ret = new B0101UnitingJobSchedulePatternData[ds.Tables[0].Rows.Count];

                    for (int i = 0; i < ret.Length; i++)
                    {
                        DataRow tempDataRow = ds.Tables[0].Rows[i];

                        ret[i] = new B0101UnitingJobSchedulePatternData();
                        // Blank or NULL columns become empty strings through ToString().
                        ret[i].FileName = tempDataRow["FILE_NAME"].ToString();
                        ret[i].FilePass = tempDataRow["RELATIVE_PATH"].ToString();
                        ret[i].TaskId = tempDataRow["TASK_ID"].ToString();
                    }
                }
                else
                {
                    log.Error("database missing. : " + this.GetType().FullName);
                    // This throw is caught by the catch below and rewrapped, so it reaches the
                    // caller as the inner exception.
                    throw new AdvanceException("database missing. : " + this.GetType().FullName);
                }

                return ret;
            }
            catch (Exception ex)
            {
                //////////////////////////
                ////  異常終了。ログを出力。
                //////////////////////////
                log.Error("プレビューの実行stepスケジュールの取得に失敗視した。");
                // All failures of this method surface as AdvanceException wrapping the original
                // exception.
                throw new AdvanceException("プレビューの実行stepスケジュールの取得に失敗視した。", ex);
            }
        }

        protected static int LIMIT_RECODE_NUMBER = 10000;

    }
}
