/*
 * Marks site-generation jobs for the next run by setting EXEC_FLG. The Schedule overloads look up
 * the job IDs linked to a screen, or to a screen and function, and pass them to SetExecFlg, which
 * flags each ID together with its offset copies for the current site. ScheduleAll sets the flag on
 * every row. Every path ends by committing the caller's transaction when one is open.
 */
using System.Data;
using System.Data.OleDb;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// サイトデータ作成（統合）のジョブスケジュールを設定するクラス
    /// </summary>
    /// <remarks>
    /// 画面で変更した内容に関係するジョブ（DT_UNITING_JOB_CONTROL）を、
    /// 次のデータ作成で実行するように DT_UNITING_JOB_SCHEDULE の実行フラグを立てる。
    /// ジョブIDは1～100がプレビュー用、+100が本番用、+200がテスト用。
    /// 呼び出し元が開始したトランザクションは、ジョブの設定と共に確定する。
    /// </remarks>
    public class JobSchedule
    {
        /// <summary>
        /// 本番用・テスト用ジョブIDのずれ
        /// </summary>
        private const int JOB_ID_OFFSET = 100;

        /// <summary>
        /// 画面に関係するジョブを実行対象にする
        /// </summary>
        /// <param name="dispId">画面ID</param>
        /// <param name="dac">データアクセスユーティリティ</param>
        public void Schedule(string dispId, AdvanceDataAcccessUtil dac)
        {
            OleDbCommand cmd = new OleDbCommand("SELECT JOB_ID FROM DT_UNITING_JOB_CONTROL WHERE DISP_ID = ?");
            // OleDb binds parameters by position, so the order of the Add calls must match the
            // order of the ? markers; the names play no part in binding.
            cmd.Parameters.Add(new OleDbParameter("DISP_ID", dispId));
            SetExecFlg(dac.Search(cmd), dac);
        }

        /// <summary>
        /// 画面の機能に関係するジョブを実行対象にする
        /// </summary>
        /// <param name="dispId">画面ID</param>
        /// <param name="functionId">機能ID</param>
        /// <param name="dac">データアクセスユーティリティ</param>
        public void Schedule(string dispId, string functionId, AdvanceDataAcccessUtil dac)
        {
            OleDbCommand cmd = new OleDbCommand("SELECT JOB_ID FROM DT_UNITING_JOB_CONTROL WHERE DISP_ID = ? AND FUNCTION_ID = ?");
            cmd.Parameters.Add(new OleDbParameter("DISP_ID", dispId));
            cmd.Parameters.Add(new OleDbParameter("FUNCTION_ID", functionId));
            SetExecFlg(dac.Search(cmd), dac);
        }

        /// <summary>
        /// 全サイトの全ジョブの実行フラグを設定する
        /// </summary>
        /// <param name="execFlg">実行フラグ</param>
        /// <param name="dac">データアクセスユーティリティ</param>
        public void ScheduleAll(bool execFlg, AdvanceDataAcccessUtil dac)
        {
            // There is no WHERE clause, so every job of every site is updated.
            OleDbCommand cmd = new OleDbCommand("UPDATE DT_UNITING_JOB_SCHEDULE SET EXEC_FLG = ?");
            cmd.Parameters.Add(new OleDbParameter("EXEC_FLG", execFlg));
            dac.Update(cmd);
            Commit(dac);
        }

        /// <summary>
        /// 開いているサイトの、取得したジョブ（プレビュー・本番・テスト）の実行フラグを立てる
        /// </summary>
        private void SetExecFlg(DataSet jobs, AdvanceDataAcccessUtil dac)
        {
            // An empty result skips the loop, but the caller's transaction is still committed
            // below.
            foreach (DataRow row in jobs.Tables[0].Rows)
            {
                int jobId = AdvanceUtil.ConvInt(row["JOB_ID"]);
                OleDbCommand cmd = new OleDbCommand(
                    "UPDATE DT_UNITING_JOB_SCHEDULE SET EXEC_FLG = ? WHERE SITE_ID = ? AND JOB_ID IN (?, ?, ?)");
                cmd.Parameters.Add(new OleDbParameter("EXEC_FLG", true));
                // A SiteId that cannot be read as an integer becomes 0.
                cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceUtil.ConvInt(AdvanceProperties.SiteId)));
                // Job 5, for example, flags rows 5, 105 and 205. The three parameters can share
                // one name because binding is positional.
                cmd.Parameters.Add(new OleDbParameter("JOB_ID", jobId));
                cmd.Parameters.Add(new OleDbParameter("JOB_ID", jobId + JOB_ID_OFFSET));
                cmd.Parameters.Add(new OleDbParameter("JOB_ID", jobId + JOB_ID_OFFSET * 2));
                dac.Update(cmd);
            }
            Commit(dac);
        }

        /// <summary>
        /// 呼び出し元のトランザクションを確定する
        /// </summary>
        private void Commit(AdvanceDataAcccessUtil dac)
        {
            // Only an open transaction is committed; without one there is nothing to commit here.
            if (dac.IsTransaction())
            {
                dac.Commit();
            }
        }
    }
}
