/*
 * Reads the server settings of one site from DT_SERVER. Select runs a single query and stores the
 * folder name, SSL flag and URL in the instance's properties, so callers should read FolderName,
 * SslUse and Url only after Select has returned. SelectFOolderName fetches the folder name alone
 * and returns it without touching those properties. Both methods use only the first result row and
 * throw AdvanceException when the data helper returns no DataSet.
 */
using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.SiteCreated.DAO
{
    internal class B0101ServerDataAccess
    {
        protected Logging log = null;

        #region プロパティ

        /// <summary>
        /// Starts at -1. SiteId reads and writes this field under a lock on this instance. Neither
        /// Select nor SelectFOolderName reads or sets it, because both take the site ID as a
        /// parameter.
        /// </summary>
        private int _siteId = -1;

        /// <value>siteId</value>
        public int SiteId
        {
            get { lock (this) { return _siteId; } }
            set { lock (this) { _siteId = value; } }
        }
        /// <summary>
        /// <para>フォルダ名</para>
        /// </summary>
        protected string folderName = string.Empty;

        /// <value>folderName</value>
        public string FolderName
        {
            get { return folderName; }
            set { folderName = value; }
        }
        /// <summary>
        /// <para>SSL使用フラグ</para>
        /// </summary>
        protected bool sslUse = false;

        /// <value>sslUse</value>
        public bool SslUse
        {
            get { return sslUse; }
            set { sslUse = value; }
        }
        /// <summary>
        /// <para>URL</para>
        /// </summary>
        protected string url = string.Empty;

        /// <value>url</value>
        public string Url
        {
            get { return url; }
            set { url = value; }
        }
        #endregion

        private AdvanceDataAcccessUtil _adau = null;

        public B0101ServerDataAccess()
        {
            // データベース処理ユーティリティを生成する
            _adau = new AdvanceDataAcccessUtil();
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        #region SQL実行系

        /// <summary>
        /// <para>TBサーバテーブルより取得を行う行うメソッドです。</para>
        /// </summary>
        /// <param name="siteId">siteId</param>
        public void Select(int siteId)
        {
            string strSQL = string.Empty;

            // Of the thirteen columns selected, Select copies only FOLDER_NAME, SSL_USE and URL
            // into properties.
            strSQL += "select SITE_NAME, ";
            strSQL += "       FOLDER_NAME, ";
            strSQL += "       FTP_ADDR, ";
            strSQL += "       HTML_INIT_FOLDER, ";
            strSQL += "       URL, ";
            strSQL += "       PERL_PATH, ";
            strSQL += "       SENDMAIL_PATH, ";
            strSQL += "       FTPID, ";
            strSQL += "       PASSWD, ";
            strSQL += "       SSL_USE, ";
            strSQL += "       SSL_SITE_INIT_FOLDER, ";
            strSQL += "       SSL_SITE_ADDR, ";
            strSQL += "       MAX_CAPA_SITE ";
            strSQL += "from DT_SERVER ";
            strSQL += "where DT_SERVER.SITE_ID  = ? ";

            log.Debug("strSQL生成");
            OleDbCommand oleDbCommand = new OleDbCommand(strSQL);
            oleDbCommand.Parameters.Clear();
            oleDbCommand.Parameters.Add(new OleDbParameter("SITE_ID", siteId));

            log.Debug("SQL実行");
            DataSet dataSet = _adau.Search(oleDbCommand);
            log.Debug("SQL実行完了");

            if (dataSet != null)
            {
                // Only the first row is read. If no site matches, the row collection is empty and
                // indexing Rows[0] throws, so the properties never fall back to their defaults.
                DataRow row = dataSet.Tables[0].Rows[0];
                log.Debug("FolderName:" + AdvanceUtil.ConvString(row["FOLDER_NAME"]));
                FolderName = AdvanceUtil.ConvString(row["FOLDER_NAME"]);
                // The logged value is converted from the column's text form, while SslUse is
                // converted from the raw column value; both go through AdvanceUtil.ConvBoolean.
                log.Debug("SslUse:" + AdvanceUtil.ConvBoolean(row["SSL_USE"].ToString()));
                SslUse = AdvanceUtil.ConvBoolean(row["SSL_USE"]);
                Url = AdvanceUtil.ConvString(row["URL"]);
            }
            else
            {
                log.Error("database missing. : " + this.GetType().FullName);
                throw new AdvanceException("database missing. : " + this.GetType().FullName);
            }
        }
        /// <summary>
        /// <para>TBサーバテーブルよりフォルダ名を取得を行うメソッドです。</para>
        /// </summary>
        /// <param name="siteId">siteId</param>
        public string SelectFOolderName(int siteId)
        {
            string strSQL = string.Empty;

            strSQL += "select FOLDER_NAME ";
            strSQL += "from DT_SERVER ";
            strSQL += "where DT_SERVER.SITE_ID  = ? ";

            string _folderName = string.Empty;

            OleDbCommand oleDbCommand = new OleDbCommand(strSQL);
            oleDbCommand.Parameters.Clear();
            oleDbCommand.Parameters.Add(new OleDbParameter("SITE_ID", siteId));

            DataSet dataSet = _adau.Search(oleDbCommand);

            if (dataSet != null)
            {
                // As in Select, only the first row is used and an empty result makes Rows[0]
                // throw. Unlike Select, this method does not log the SQL steps and does not set
                // FolderName.
                DataRow row = dataSet.Tables[0].Rows[0];

                _folderName = AdvanceUtil.ConvString(row["FOLDER_NAME"]);
            }
            else
            {
                throw new AdvanceException("database missing. : " + this.GetType().FullName);

            }

            log.Debug("_folderName:" + _folderName);
            return _folderName;
        }



        #endregion
        #region 定数
        protected static int LIMIT_RECODE_NUMBER = 10000;
        #endregion
    }
}
