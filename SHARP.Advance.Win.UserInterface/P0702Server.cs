/*
 * Holds one DT_SERVER row as typed properties. The COLUMN_ constants give the column names and the
 * TYPE_ constants the matching OleDb types. SetServerData fills every field except siteId from a
 * row returned by P0702DataAccess.SelectServerInfo, converting each value with AdvanceUtil. An
 * instance that never receives a row keeps C# defaults, since the constructor sets nothing.
 */
using System;
using SHARP.Advance.Win.Common;
using System.Data.OleDb;
using System.Data;


namespace SHARP.Advance.Win.UserInterface
{
    public class P0702Server
    {
        #region 列名
        /// <summary>
        /// The query filters on this column but does not select it, and SetServerData never reads
        /// it.
        /// </summary>
        public const string COLUMN_SITE_ID = @"SITE_ID";
        public const string COLUMN_SITE_NAME = @"SITE_NAME";
        public const string COLUMN_FOLDER_NAME = @"FOLDER_NAME";
        public const string COLUMN_FTP_ADDR = @"FTP_ADDR";
        public const string COLUMN_HTML_INIT_FOLDER = @"HTML_INIT_FOLDER";
        public const string COLUMN_URL = @"URL";
        public const string COLUMN_PERL_PATH = @"PERL_PATH";
        public const string COLUMN_SENDMAIL_PATH = @"SENDMAIL_PATH";
        public const string COLUMN_FTPID = @"FTPID";
        public const string COLUMN_PASSWD = @"PASSWD";
        public const string COLUMN_SSL_USE = @"SSL_USE";
        public const string COLUMN_SSL_SITE_INIT_FOLDER = @"SSL_SITE_INIT_FOLDER";
        public const string COLUMN_SSL_SITE_ADDR = @"SSL_SITE_ADDR";
        public const string COLUMN_MAX_CAPA_SITE = @"MAX_CAPA_SITE";
        #endregion

        #region 型
        /// <summary>
        /// Each TYPE_ constant pairs with the COLUMN_ constant of the same suffix, giving the OleDb
        /// type for that column.
        /// </summary>
        public const OleDbType TYPE_SITE_ID = OleDbType.Integer;
        public const OleDbType TYPE_SITE_NAME = OleDbType.VarChar;
        public const OleDbType TYPE_FOLDER_NAME = OleDbType.VarChar;
        public const OleDbType TYPE_FTP_ADDR = OleDbType.VarChar;
        public const OleDbType TYPE_HTML_INIT_FOLDER = OleDbType.VarChar;
        public const OleDbType TYPE_URL = OleDbType.VarChar;
        public const OleDbType TYPE_PERL_PATH = OleDbType.VarChar;
        public const OleDbType TYPE_SENDMAIL_PATH = OleDbType.VarChar;
        public const OleDbType TYPE_FTPID = OleDbType.VarChar;
        public const OleDbType TYPE_PASSWD = OleDbType.VarChar;
        /// <summary>
        /// SSL_USE is the only Boolean column; SetServerData converts it with ConvBoolean.
        /// </summary>
        public const OleDbType TYPE_SSL_USE = OleDbType.Boolean;
        public const OleDbType TYPE_SSL_SITE_INIT_FOLDER = OleDbType.VarChar;
        public const OleDbType TYPE_SSL_SITE_ADDR = OleDbType.VarChar;
        /// <summary>
        /// SITE_ID and MAX_CAPA_SITE are the two Integer columns.
        /// </summary>
        public const OleDbType TYPE_MAX_CAPA_SITE = OleDbType.Integer;
        #endregion


        #region データメンバー

        // サイトID
        private int siteId;
        /// <summary>
        /// Not filled by SetServerData, so it stays 0 unless a caller sets it.
        /// </summary>
        public int SiteId
        {
            set { siteId = value; }
            get { return siteId; }
        }

        // サイト名
        private string siteName;
        public string SiteName
        {
            set { siteName = value; }
            get { return siteName; }
        }

        // フォルダ名
        private string folderName;
        public string FolderName
        {
            set { folderName = value; }
            get { return folderName; }
        }

        // FTPアドレス
        private string ftpAddr;
        /// <summary>
        /// P0702 passes this value to the FTP helper as its server.
        /// </summary>
        public string FtpAddr
        {
            set { ftpAddr = value; }
            get { return ftpAddr; }
        }

        // HTMLディレクトリ
        private string htmlInitFolder;
        /// <summary>
        /// Given to the FTP helper as its HTML directory.
        /// </summary>
        public string HtmlInitFolder
        {
            set { htmlInitFolder = value; }
            get { return htmlInitFolder; }
        }

        // URL
        private string url;
        public string Url
        {
            set { url = value; }
            get { return url; }
        }

        // perlパス
        private string perlPath;
        public string PerlPath
        {
            set { perlPath = value; }
            get { return perlPath; }
        }

        // sendmailパス
        private string sendmailPath;
        public string SendmailPath
        {
            set { sendmailPath = value; }
            get { return sendmailPath; }
        }

        // ftpユーザーID
        private string ftpid;
        /// <summary>
        /// Given to the FTP helper as its user.
        /// </summary>
        public string Ftpid
        {
            set { ftpid = value; }
            get { return ftpid; }
        }

        // ftpパスワード
        private string passwd;
        /// <summary>
        /// Given to the FTP helper as its password.
        /// </summary>
        public string Passwd
        {
            set { passwd = value; }
            get { return passwd; }
        }

        // SSL 仕様有無
        private bool sslUse;
        /// <summary>
        /// Filled through ConvBoolean from the SSL_USE column.
        /// </summary>
        public bool SslUse
        {
            set { sslUse = value; }
            get { return sslUse; }
        }

        // SSLディレクトリ
        private string sslSiteInitFolder;
        /// <summary>
        /// Given to the FTP helper as its SSL directory.
        /// </summary>
        public string SslSiteInitFolder
        {
            set { sslSiteInitFolder = value; }
            get { return sslSiteInitFolder; }
        }

        // SSLアドレス
        private string sslSiteAddr;
        public string SslSiteAddr
        {
            set { sslSiteAddr = value; }
            get { return sslSiteAddr; }
        }

        // 最大サーバー容量
        private int maxCapaSite;
        /// <summary>
        /// Filled through ConvInt from the MAX_CAPA_SITE column.
        /// </summary>
        public int MaxCapaSite
        {
            set { maxCapaSite = value; }
            get { return maxCapaSite; }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// サーバー情報オブジェクト
        /// </summary>
        public P0702Server()
        {

        }



        #endregion

        #region メソッド
        /// <summary>
        /// サーバー情報設定
        /// </summary>
        /// <param name="row"></param>
        public void SetServerData(DataRow row)
        {
            // Columns are read by name, so the row must contain all thirteen selected columns;
            // DataRow's indexer throws ArgumentException for a name the table lacks.
            siteName  = AdvanceUtil.ConvString(row[COLUMN_SITE_NAME]);                         
            folderName = AdvanceUtil.ConvString(row[COLUMN_FOLDER_NAME]);                        
            ftpAddr = AdvanceUtil.ConvString(row[COLUMN_FTP_ADDR]);                          
            htmlInitFolder = AdvanceUtil.ConvString(row[COLUMN_HTML_INIT_FOLDER]);                 
            url = AdvanceUtil.ConvString(row[COLUMN_URL]);                              
            perlPath = AdvanceUtil.ConvString(row[COLUMN_PERL_PATH]);                         
            sendmailPath = AdvanceUtil.ConvString(row[COLUMN_SENDMAIL_PATH]);                    
            ftpid = AdvanceUtil.ConvString(row[COLUMN_FTPID]);                             
            passwd = AdvanceUtil.ConvString(row[COLUMN_PASSWD]);                           
            // SSL_USE goes through ConvBoolean rather than ConvString, matching the bool field.
            sslUse = AdvanceUtil.ConvBoolean(row[COLUMN_SSL_USE]);                            
            sslSiteInitFolder = AdvanceUtil.ConvString(row[COLUMN_SSL_SITE_INIT_FOLDER]);    
            sslSiteAddr = AdvanceUtil.ConvString(row[COLUMN_SSL_SITE_ADDR]);               
            // MAX_CAPA_SITE goes through ConvInt to fill the int field, matching its Integer type.
            maxCapaSite = AdvanceUtil.ConvInt(row[COLUMN_MAX_CAPA_SITE]);                    
              

        }
 

        #endregion

    }
}
