/*
 * Sets EXEC_FLG on one block of DT_UNITING_JOB_SCHEDULE rows for a site, and the site-creation
 * mode decides which JOB_ID block is updated. AllExecFlg builds the update, runs it through the
 * data helper, and rethrows any failure as AdvanceException.
 */
using System;

using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.SiteCreated.DAO
{
    internal class B0101UnitingJobScheduleDataAcsess
    {
        protected Logging log = null;

        private AdvanceDataAcccessUtil _adau = null;

        public B0101UnitingJobScheduleDataAcsess()
        {
            _adau = new AdvanceDataAcccessUtil();
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        #region SQL実行系

        /// <summary>
        /// トランザクションで発行されたＳＱＬを実行するメソッドです。
        /// </summary>
        /// <param name="siteId">割振りジョブ情報</param>
        public void AllExecFlg(int siteId, bool execFlg, String siteCreateMode)
        {
            String strSQL = string.Empty;
            String strJobIdStart = "0";
            String strJobIdEnd = "0";
            OleDbCommand oleDbCommand;
            int iResult;

            // The mode picks an inclusive JOB_ID range by case-sensitive comparison: "P" gives 0
            // to 100, "R" gives 101 to 200, and any other value, including "p" or null, gives 201
            // to 300. For example, mode "R" for site 5 updates jobs 101 through 200 of site 5.
            if (siteCreateMode == "P")
            {
                strJobIdStart = "0";
                strJobIdEnd = "100";
            }
            else if (siteCreateMode == "R")
            {
                strJobIdStart = "101";
                strJobIdEnd = "200";
            }
            else
            {
                strJobIdStart = "201";
                strJobIdEnd = "300";
            }

            strSQL = string.Empty;
            strSQL += "UPDATE ";
            strSQL += "       DT_UNITING_JOB_SCHEDULE ";
            strSQL += "SET    EXEC_FLG = ? ";
            strSQL += "where  SITE_ID  = ? ";
            // The bounds come from the fixed strings above and are written directly into the SQL
            // text. Only EXEC_FLG and SITE_ID are bound as parameters, and they must be added in
            // the same order as their ? placeholders.
            strSQL += "and    JOB_ID >= " + strJobIdStart + " ";
            strSQL += "and    JOB_ID <= " + strJobIdEnd + " ";

            log.Debug("strSQL生成");
            oleDbCommand = new OleDbCommand(strSQL);
            oleDbCommand.Parameters.Clear();
            oleDbCommand.Parameters.Add(new OleDbParameter("EXEC_FLG", execFlg));
            oleDbCommand.Parameters.Add(new OleDbParameter("SITE_ID", siteId));


            try
            {
                log.Debug("SQL実行");
                iResult = _adau.Update(oleDbCommand);
                log.Debug("SQL実行完了");
            }
            catch (Exception ex)
            {
                log.Error("結合ジョブスケジュールの更新に失敗しました。");
                log.Debug(ex.ToString());
                throw new AdvanceException("結合ジョブスケジュールの更新に失敗しました。", ex);
            }
        }

        #endregion
        #region 定数
        protected static int LIMIT_RECODE_NUMBER = 10000;
        #endregion
    }
}
