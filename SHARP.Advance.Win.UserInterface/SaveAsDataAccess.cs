/*
 * Handles the database side of save-as. At construction it splits the SQL resource into one
 * statement per line. Insert runs every statement with the new and source site ids inside a
 * transaction that StartProc opens and EndProc closes. The other methods count duplicate names,
 * derive the next site id from the current maximum, read a site's folder name and update the new
 * rows, all through the shared AdvanceDataAcccessUtil instance.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 名前を付けて保存でDBの処理
    /// </summary>
    class SaveAsDataAccess
    {
        private AdvanceDataAcccessUtil _adau;

        /// <summary>
        /// One entry per line of the SQL resource, kept in file order; Insert runs the entries in
        /// that order.
        /// </summary>
        private ArrayList _tList;
        private string _fileBody = string.Empty;

        /// <summary>
        /// 行末記号
        /// </summary>
        char[] _lineSeparators = new char[] { '\n' };
        /// <summary>
        /// 項目区切り文字
        /// </summary>
        char[] _itemSeparators = new char[] { '\t' };

        /// <summary>
        /// C'tor
        /// </summary>
        public SaveAsDataAccess()
        {
            this._adau = new AdvanceDataAcccessUtil();
            this._fileBody = Properties.Resources.SQL;
            this.CreateSQLTable();
        }

        /// <summary>
        /// SQLList作成
        /// </summary>
        private void CreateSQLTable()
        {
            this._tList = new ArrayList();
            // Each element of the split becomes a list entry, so the resource has to hold one
            // complete statement per line.
            string[] wk = _fileBody.Split(_lineSeparators);
            for (int i = 0; i < wk.Length; i++)
            {   
                this._tList.Add(wk[i]);
            }
        }

        /// <summary>
        /// トランザクション　スタート
        /// </summary>
        public void StartProc()
        {
            this._adau.BeginTrans();
        }

        /// <summary>
        /// SQLリストの各文を実行してインサート
        /// </summary>
        public void Insert(SaveAsData sad)
        {
            OleDbCommand cmd = null;
            int ret = 0;

            for (int i = 0; i < this._tList.Count; i++)
            {
                cmd = new OleDbCommand(this._tList[i].ToString());
                cmd.Parameters.Clear();
                // OLE DB binds "?" markers by position, not by name, so every statement must take
                // the new site id before the source site id.
                cmd.Parameters.Add(new OleDbParameter("NEW_SITE_ID", sad.NewSiteID));
                cmd.Parameters.Add(new OleDbParameter("SITE_ID", sad.SiteId));

                // The affected-row count is not checked. An exception from any statement stops the
                // loop, and the caller then rolls back.
                ret = this._adau.Update(cmd);
            }
        }

        /// <summary>
        /// トランザクション　のエンド
        /// </summary>
        public void EndProc(bool isResult)
        {
            // True commits and false rolls back the transaction begun in StartProc;
            // CreateConfigData picks the value depending on whether its writes threw.
            if (isResult)
            {
                this._adau.Commit();
            }
            else
            {
                this._adau.Rollback();
            }
        }


        /// <summary>
        /// 入力した名前が同じのチェック
        /// </summary>
        public bool IsSameName(string name)
        {
            string sql = string.Empty;
            sql = "select count(SITE_ID) from DT_SERVER where SITE_NAME = ?";

            OleDbCommand cmd = new OleDbCommand(sql);
            cmd.Parameters.Add(new OleDbParameter("SITE_NAME", name));

            // A null scalar is treated as a database failure and thrown; otherwise any count above
            // zero means the name is taken.
            object count = this._adau.GetScalar(cmd);
            int iCount = -1;
            if (count != null)
            {
                iCount = Convert.ToInt32(count);
            }
            else
            {
                throw new AdvanceException("Database process missing. SaveAsDataAccess.IsSameName(string)");
            }

            if (iCount == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// DB取得
        /// </summary>
        public SaveAsData GetConfigData(string name)
        {
            string sql = string.Empty;
            sql = "select max(SITE_ID) from DT_SERVER";

            OleDbCommand cmd = new OleDbCommand(sql);
            object count = this._adau.GetScalar(cmd);
            int iId = -1;
            if (count != null)
            {
                // The next id is the largest SITE_ID plus one, so a maximum of 5 gives 6. SiteId
                // keeps the value set by the SaveAsData constructor.
                iId = Convert.ToInt32(count);
                // ↑で最後のIDを取得して＋１にする
                iId++;
                SaveAsData sad = new SaveAsData();
                sad.NewSiteID = iId;
                sad.NewSiteSaveName = name;
                return sad;
            }
            else
            {
                throw new AdvanceException("Database process missing. SaveAsDataAccess.GetConfigData(int, string)");
            }
        }


        /// <summary>
        ///  コピー先のサイト名、フォルダ名を更新する。
        /// </summary>
        public void UpdateDtServer(SaveAsData sad)
        {
            string sql = string.Empty;
            sql += "update DT_SERVER ";
            sql += "set SITE_NAME = ?, FOLDER_NAME = ? where SITE_ID = ?";

            OleDbCommand cmd = new OleDbCommand(sql);
            cmd.Parameters.Add(new OleDbParameter("SITE_NAME", sad.NewSiteSaveName));
            cmd.Parameters.Add(new OleDbParameter("FOLDER_NAME", sad.NewFolderName));
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", sad.NewSiteID));
            int update = this._adau.Update(cmd);
            // Zero rows means no DT_SERVER row exists with the new id, so the insert did not
            // create one. The exception makes CreateConfigData roll back everything.
            if (update <= 0)
            {
                throw new AdvanceException("Database process missing. SaveAsDataAccess.UpdateDtServer(SaveAsData)");
            }
        }

        /// <summary>
        /// DT_UNITING_JOB_SCHEDULEのEXEC_FLGを1にする。（０が実行しない）
        /// </summary>
        public void UpdateDtUnitingJobSchedule(SaveAsData sad)
        {
            string sql = string.Empty;
            sql += "update DT_UNITING_JOB_SCHEDULE ";
            sql += "set EXEC_FLG = ? where SITE_ID = ?";

            OleDbCommand cmd = new OleDbCommand(sql);
            // EXEC_FLG is sent as boolean true. The row count is not checked, so a new site with
            // no schedule row still passes.
            cmd.Parameters.Add(new OleDbParameter("EXEC_FLG", true));
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", sad.NewSiteID));
            int update = this._adau.Update(cmd);
        }

        /// <summary>
        /// フォルダ名を取得する
        /// </summary>
        public string GetOriginOfCopyFolderName(int siteId)
        {
            string sql = string.Empty;
            sql = sql + "select FOLDER_NAME from DT_SERVER where SITE_ID = ?";

            OleDbCommand cmd = new OleDbCommand(sql);
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", siteId));
            DataSet ds = this._adau.Search(cmd);
            if (ds != null)
            {
                // Only the first row is read. An empty result makes Rows[0] throw, which reaches
                // the caller like the null case below.
                DataRow dr = ds.Tables[0].Rows[0];
                return AdvanceUtil.ConvString(dr["FOLDER_NAME"]);
            }
            else
            {
                throw new AdvanceException("database missing. :SaveAsDataAccess.GetOriginOfCopyFolderName(int)");
            }
        }
    }
}
