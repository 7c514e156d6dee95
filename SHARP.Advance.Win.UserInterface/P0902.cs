/*
 * Runs one site operation against an FTP server or the local disk in a progress window: upload,
 * blog upload, download, server deletion, site closing, local deletion or an unused-file survey,
 * chosen by Mode. The caller sets the properties, and Shown calls RunProcess on the UI thread,
 * which builds an FTPProcess and hands off to one routine. Each routine lists folders and files
 * into P0902List objects and sizes the bar from their counts. It then walks them through the
 * Site_* helpers, which step the bar and check cancelFlg after every entry. Link CGIs for the ssl
 * folder are called over HTTP, and the code waits by polling flags that their callbacks set.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using Dart.PowerTCP.SecureFtp;

using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserInterface.Properties;
using SHARP.Advance.Win.SiteCreated;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// P0902 の概要の説明です。
    /// </summary>
    public class P0902 : BasePopUpForm
    {
        #region FTP通信用定数
        private const int FTP_SERVER_PORT = 21;                     // FTPサーバポート番号
        private const int FTP_TIMEOUT = 30 * 1000;                  // FTPタイムアウト(ミリ秒)
        /// <summary>
        /// Passed to DoUmask right after the connection check in FtpUpload, FtpBlogUpload and
        /// UnusedFileResearch, before any folder is made or file stored.
        /// </summary>
        private const string FTP_UMASK = "022";                     // FTP:umask
        /// <summary>
        /// Megabytes added to the measured local size in IsUploadCapacity before it is compared
        /// with FtpSiteMaxCapacity, so a site is refused once it comes within 20 MB of the limit.
        /// </summary>
        private const int FTP_UPLOAD_SIZE_MARGIN = 20;              // FTP:アップロードサイズマージン(MB)
        /// <summary>
        /// Set on the ssl folder, and on its img and doc folders, just before a link CGI is called
        /// over HTTP; DEFAULT_ACCESS_AUTHORITY is set back when the call has finished.
        /// </summary>
        private const string FULL_ACCESS_AUTHORITY = "777";         // 全権限
        private const string DEFAULT_ACCESS_AUTHORITY = "755";      // 既定権限

        /// <summary>
        /// Progress units reserved for the link step: the two helper files are each uploaded once
        /// and deleted once. CreateSslImgDirectory still uses up these four units when the helper
        /// CGI is not in the list, so the bar total planned by FtpUpload stays right.
        /// </summary>
        private const int SYMBOLIC_LINK_UPLOAD_FILE_COUNT = 4;      // ジャンプ先ファイル数(create_symlink.cgi, spacer.gif)

        /// <summary>
        /// Upper bound for the polling loops that wait for a CGI callback; with the 50 ms wait
        /// below, those loops stop once cnt reaches 201, about ten seconds.
        /// </summary>
        private const int HTTP_TIMEOUT = 10 * 1000;                 // HTTPタイムアウト(ミリ秒)
        private const string HTTP_CREATE_SYMBOLIC_LINK_CGI = "create_symlink.cgi";          // リンク作成用CGI
        private const string HTTP_CREATE_SYMBOLIC_LINK_CONFIRM_FILE = "spacer.gif";         // リンク作成指示の確認用ファイル
        private const string HTTP_DROP_SYMBOLIC_LINK_CGI = "drop_symlink.cgi";              // リンク削除用CGI
        /// <summary>
        /// Appended only to the drop CGI's URL in DropSymbolicLink; the create CGI is called
        /// without a query string.
        /// </summary>
        private const string HTTP_DROP_SYMBOLIC_LINK_CGI_PARAM = "?p=Advance";              // リンク削除用CGIパラメータ
        /// <summary>
        /// A CGI reply whose trimmed body equals this string counts as success in both callbacks;
        /// any other body that comes with HTTP 200 is reported as an error returned by the CGI.
        /// </summary>
        private const string HTTP_REQUEST_RESULT_OK = "1";          // CGI処理結果:OK
        private const string HTTP_REQUEST_RESULT_NG = "0";          // CGI処理結果:NG
        /// <summary>
        /// Sleep between two checks of isReciveRequest; Application.DoEvents runs after each sleep
        /// so the window keeps handling messages while it waits.
        /// </summary>
        private const int HTTP_REQUEST_RECIVE_WAIT_TIME = 50;       // メッセージ受信待ち時間(ミリ秒)
        #endregion

        #region メッセージID
        /// <summary>
        /// Message IDs passed to AdvanceMessageBox: I024 and I025 are shown only when a run ends
        /// cancelled, E003 when the connection check fails and W015 when the capacity check fails.
        /// </summary>
        private const string MESSAGE_ID_I024 = "I024";      // All data is finished.
        private const string MESSAGE_ID_I025 = "I025";      // There is no non-data.
        private const string MESSAGE_ID_Q030 = "Q030";      // Do you like to update other site?
        private const string MESSAGE_ID_W015 = "W015";      // Is not it necessary to simplify the picture? Or is it necessary to consider it?
        private const string MESSAGE_ID_E003 = "E003";      // It could not connect. Please confirm to specify an application setup reading.
        #endregion

        #region プロセスモード
        /// <summary>
        /// プロセスモード
        /// </summary>
        public enum PROCESS_MODE : int
        {
            /// <summary>
            /// Chooses the routine RunProcess runs. LOCAL_DELETE is the only mode that never
            /// creates the FTP object, and UNUSED_FILE neither stores nor deletes anything; it only
            /// fills a list.
            /// </summary>
            FTP_UPLOAD = 1,
            FTP_DOWNLOAD = 2,
            FTP_DELETE = 3,
            FTP_BLOG_UPLOAD = 4,
            FTP_SITE_CLOSE = 5,
            LOCAL_DELETE = 6,
            UNUSED_FILE = 7
        }
        #endregion

        #region 対象サイト
        /// <summary>
        /// 対象サイト
        /// </summary>
        public enum TARGET_SITE : int
        {
            /// <summary>
            /// MAIN_SITE and TEST_SITE choose between the root folders and their test_ subfolders.
            /// ALL_SITE makes FtpSiteDataDelete act on both, and CLOSE_SITE is passed only to
            /// DelSiteFileInfo by FtpSiteClose.
            /// </summary>
            MAIN_SITE = 1,
            TEST_SITE = 2,
            ALL_SITE = 3,
            CLOSE_SITE = 4
        }
        #endregion

        #region アップロードモード
        /// <summary>
        /// アップロードモード
        /// </summary>
        public enum UPLOAD_MODE : int
        {
            /// <summary>
            /// UPDATE_OVERWRITE makes FtpUpload skip files unchanged since the last recorded
            /// upload, and ALL_DELETE_UPLOAD first deletes the target site's server contents.
            /// ALL_UPDATE does neither, so every collected file keeps the flag it was listed with.
            /// </summary>
            UPDATE_OVERWRITE = 1,
            ALL_UPDATE = 2,
            ALL_DELETE_UPLOAD = 3
        }
        #endregion

        #region フォルダ名
        /// <summary>
        /// フォルダ名
        /// </summary>
        public const string WWW_DIRECTORY = "www";
        public const string SSL_DIRECTORY = "ssl";
        public const string IMG_DIRECTORY = "img";
        public const string CGI_BIN_DIRECTORY = "cgi-bin";
        /// <summary>
        /// Appended after a slash to the html and ssl roots and to the HTML URL to form the test
        /// site's paths, e.g. root /public_html gives /public_html/test_.
        /// </summary>
        public const string TEST_DIRECTORY = "test_";
        public const string BLOG_DIRECTORY = "blog";
        public const string DIR_SEPARATOR = "/";

        /// <summary>
        /// Folder names under the html root and its cgi-bin folder that FtpDownload registers as
        /// excluded paths before listing the server.
        /// </summary>
        public const string LOG_DIRECTORY = "log";
        public const string CGI_DIRECTORY = "CGI";
        public const string JS_DIRECTORY = "js";
        public const string LOGGER_DIRECTORY = "Logger";
        public const string MODULE_DIRECTORY = "MODULE";
        public const string ORDER_DIRECTORY = "order";
        public const string SESSION_DIRECTORY = "session";
        #endregion

        #region 置き換え文字列
        /// <summary>
        /// 置き換え文字列
        /// </summary>
        private const string REPLACE_STRING_WWW = "[@www@]";
        private const string REPLACE_STRING_SSL = "[@ssl@]";
        private const string REPLACE_STRING_DIR = "<<@DIR@>>";
        private const string REPLACE_STRING_FILE = "<<@FILE@>>";
        #endregion

        #region サイトバージョン情報
        /// <summary>
        /// サイトバージョン情報
        /// </summary>
        private const string SITE_VERSION_FILE = "config_data.cgi";
        /// <summary>
        /// The folder part already ends with a slash, so GetSiteVersionFile only adds the separator
        /// between the html root and this part.
        /// </summary>
        private const string SITE_VERSION_FILE_PATH = "cgi-bin/";
        #endregion

        #region 表示用コントロール
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar pgbProcess;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblRate;
        /// <summary>
        /// Transfer log box; when OutputTransferLog is false it is hidden and
        /// InitOutputTransferLogArea shrinks the form by its height.
        /// </summary>
        private System.Windows.Forms.TextBox txbLog;
        private System.Windows.Forms.Label lblProcess;
        private System.Windows.Forms.Label lblTransferSize;
        #endregion

        #region フィールド
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Logger for this form's type; every status line from SetProcessMessage is also written to
        /// it at info level.
        /// </summary>
        private Logging log;
        private string titleWindow;
        private string titleMain;
        private string titleRate;
        /// <summary>
        /// FTP login values passed to FTPProcess when InitFtpControl first builds it; a change
        /// after that does not reach the existing object until ReleaseFtpControl has dropped it.
        /// </summary>
        private string ftpServer;
        private string ftpUser;
        private string ftpPassword;
        private string ftpHtmlDir;
        private string ftpSslDir;
        private PROCESS_MODE mode;
        private string localSitePath;
        /// <summary>
        /// Site capacity in MB for IsUploadCapacity; any value below 20 makes every upload fail the
        /// check, because the margin alone already exceeds it.
        /// </summary>
        private int ftpSiteMaxCapacity;
        private string httpUrl;
        private string httpTestUrl;
        private string sslUrl;
        private string sslTestUrl;

        /// <summary>
        /// Resource text is split on \n only; each reader removes the \r left on a line, or trims
        /// it away, before using the line.
        /// </summary>
        private readonly char[] _lineSeparators = new char[] { '\n' };
        private readonly char[] _itemSeparators = new char[] { '\t' };
        /// <summary>
        /// True only while RunProcess runs; it makes FormClosing refuse user closes and turns a
        /// button click into a cancel request.
        /// </summary>
        private bool runProcessFlg = false;
        private string currentDirectory = string.Empty;
        /// <summary>
        /// Created lazily by InitFtpControl and dropped by ReleaseFtpControl on close; it stays
        /// null in LOCAL_DELETE mode, so code reached in that mode must not use it.
        /// </summary>
        private FTPProcess ftpProcess = null;
        /// <summary>
        /// Result of the last RunProcess; it starts true, so a click on the button before any run
        /// counts as success.
        /// </summary>
        private bool processResult = true;
        /// <summary>
        /// Outcome flags read by btnCancel_Click to choose a DialogResult; RunProcess clears all
        /// three before each run.
        /// </summary>
        private bool fileNotFoundFlg = false;
        private bool siteVersionFileTransferErrorFlg = false;
        private bool siteVersionErrorFlg = false;
        /// <summary>
        /// Derived paths filled only by the LocalSitePath, FtpHtmlDir and FtpSslDir setters; they
        /// stay empty until those setters have run.
        /// </summary>
        private string localHtmlPath = string.Empty;
        private string localSslPath = string.Empty;
        private string ftpHtmlPath = string.Empty;
        private string ftpSslPath = string.Empty;
        private string ftpTestHtmlPath = string.Empty;
        private string ftpTestSslPath = string.Empty;
        private string ftpBlogPath = string.Empty;
        /// <summary>
        /// Set by a CGI callback when it has finished, under syncObject, and polled by the waiting
        /// loops on the UI thread; volatile so each poll reads the current value.
        /// </summary>
        private volatile bool isReciveRequest = false;
        /// <summary>
        /// Results written by the CGI callbacks. isDropSymbolicLinkCgiNotFound is cleared only
        /// inside the drop callback, so after a drop it still holds that request's answer when
        /// FtpUpload, FtpSiteDataDelete and FtpSiteClose decide whether to exclude the test ssl
        /// root.
        /// </summary>
        private volatile bool isDropSymbolicLink = false;
        private volatile bool isDropSymbolicLinkCgiNotFound = false;
        private volatile bool isCreateSymbolicLink = false;
        private TARGET_SITE targetSite = TARGET_SITE.TEST_SITE;
        private UPLOAD_MODE uploadMode = UPLOAD_MODE.UPDATE_OVERWRITE;
        /// <summary>
        /// Unused-file list; it stays null until UnusedFileResearch is handed null, which is what
        /// RunProcess passes on the first unused-file run, and creates one.
        /// </summary>
        private P0902List fileList = null;
        /// <summary>
        /// Set by the button during a run; the loops test it after each entry, and the routine then
        /// returns false.
        /// </summary>
        private bool cancelFlg = false;
        /// <summary>
        /// When true, every chmod in this class is skipped and SetAuthorityDirectory reports
        /// success without changing anything.
        /// </summary>
        private bool noPermission = false;
        private bool outputTransferLog = false;
        /// <summary>
        /// The caller's choice, but InitFtpControl replaces it whenever the CreateSymbolicLink
        /// setting has a value.
        /// </summary>
        private bool isSymbolicLinkMode = true;
        /// <summary>
        /// Combined with UploadMode in FtpUpload: server links are dropped before the upload when
        /// exactly one of sslUse and UPDATE_OVERWRITE holds.
        /// </summary>
        private bool sslUse = false;
        #endregion

        /// <summary>
        /// Disposes the designer container on an explicit dispose; the FTP object is released
        /// separately, in FormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.txbLog = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pgbProcess = new System.Windows.Forms.ProgressBar();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblRate = new System.Windows.Forms.Label();
            this.lblProcess = new System.Windows.Forms.Label();
            this.lblTransferSize = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txbLog
            // 
            this.txbLog.BackColor = System.Drawing.SystemColors.Control;
            this.txbLog.Location = new System.Drawing.Point(19, 112);
            this.txbLog.MaxLength = 2147483646;
            this.txbLog.Multiline = true;
            this.txbLog.Name = "txbLog";
            this.txbLog.ReadOnly = true;
            this.txbLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbLog.Size = new System.Drawing.Size(498, 206);
            this.txbLog.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(437, 324);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pgbProcess
            // 
            this.pgbProcess.Location = new System.Drawing.Point(19, 83);
            this.pgbProcess.Name = "pgbProcess";
            this.pgbProcess.Size = new System.Drawing.Size(498, 23);
            this.pgbProcess.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(16, 23);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(262, 14);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "サイトのデータをサーバへアップロードしています。";
            // 
            // lblRate
            // 
            this.lblRate.AutoSize = true;
            this.lblRate.Location = new System.Drawing.Point(16, 53);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(113, 14);
            this.lblRate.TabIndex = 4;
            this.lblRate.Text = "転送率：36 % 完了";
            // 
            // lblProcess
            // 
            this.lblProcess.Location = new System.Drawing.Point(147, 53);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(370, 14);
            this.lblProcess.TabIndex = 5;
            // 
            // lblTransferSize
            // 
            this.lblTransferSize.AutoSize = true;
            this.lblTransferSize.Location = new System.Drawing.Point(16, 331);
            this.lblTransferSize.Name = "lblTransferSize";
            this.lblTransferSize.Size = new System.Drawing.Size(202, 14);
            this.lblTransferSize.TabIndex = 4;
            this.lblTransferSize.Text = "転送サイズ合計：1234567890 byte";
            // 
            // P0902
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(535, 362);
            this.ControlBox = false;
            this.Controls.Add(this.lblProcess);
            this.Controls.Add(this.lblTransferSize);
            this.Controls.Add(this.lblRate);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pgbProcess);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txbLog);
            this.Name = "P0902";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データ転送中";
            this.Load += new System.EventHandler(this.P0902_Load);
            this.Shown += new System.EventHandler(this.P0902_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.P0902_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region プロパティ
        /// <summary>
        /// ウィンドウタイトル
        /// </summary>
        public string TitleWindow
        {
            get { return titleWindow; }
            set { titleWindow = value; }
        }

        /// <summary>
        /// メインタイトル
        /// </summary>
        public string TitleMain
        {
            get { return titleMain; }
            set { titleMain = value; }
        }

        /// <summary>
        /// 転送率タイトル
        /// </summary>
        public string TitleRate
        {
            get { return titleRate; }
            set { titleRate = value; }
        }

        /// <summary>
        /// FTPサーバアドレス
        /// </summary>
        public string FtpServer
        {
            get { return ftpServer; }
            set { ftpServer = value; }
        }
        /// <summary>
        /// FTPユーザID
        /// </summary>
        public string FtpUser
        {
            get { return ftpUser; }
            set { ftpUser = value; }
        }
        /// <summary>
        /// FTPユーザパスワード
        /// </summary>
        public string FtpPassword
        {
            get { return ftpPassword; }
            set { ftpPassword = value; }
        }
        /// <summary>
        /// WWW初期フォルダ
        /// </summary>
        public string FtpHtmlDir
        {
            get { return ftpHtmlDir; }
            // Gives the value a leading slash and drops one trailing slash, then derives the main,
            // test and blog paths. E.g. public_html/ gives /public_html, /public_html/test_ and
            // /public_html/blog, while null, empty or / give an empty root, so the test path
            // becomes /test_.
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    ftpHtmlDir = string.Empty;
                }
                else
                {
                    if (value.StartsWith("/"))
                    {
                        ftpHtmlDir = value;
                    }
                    else
                    {
                        ftpHtmlDir = "/" + value;
                    }
                }

                if (ftpHtmlDir.EndsWith("/"))
                {
                    ftpHtmlDir = ftpHtmlDir.Substring(0, ftpHtmlDir.Length - 1);
                }

                ftpHtmlPath = ftpHtmlDir;
                ftpTestHtmlPath = ftpHtmlDir + "/" + TEST_DIRECTORY;
                ftpBlogPath = ftpHtmlDir + "/" + BLOG_DIRECTORY;
            }
        }
        /// <summary>
        /// SSL初期フォルダ
        /// </summary>
        public string FtpSslDir
        {
            get { return ftpSslDir; }
            // Same normalisation as FtpHtmlDir. An empty result makes the link steps skip for the
            // main site, but the derived test ssl path is still /test_ and not empty.
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    ftpSslDir = string.Empty;
                }
                else
                {
                    if (value.StartsWith("/"))
                    {
                        ftpSslDir = value;
                    }
                    else
                    {
                        ftpSslDir = "/" + value;
                    }
                }

                if (ftpSslDir.EndsWith("/"))
                {
                    ftpSslDir = ftpSslDir.Substring(0, ftpSslDir.Length - 1);
                }

                ftpSslPath = ftpSslDir;
                ftpTestSslPath = ftpSslDir + "/" + TEST_DIRECTORY;
            }
        }
        /// <summary>
        /// プロセスモード
        /// </summary>
        public PROCESS_MODE Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        /// <summary>
        /// ターゲットサイト
        /// </summary>
        public TARGET_SITE TargetSite
        {
            get { return targetSite; }
            set { targetSite = value; }
        }
        /// <summary>
        /// ローカルサイトフォルダ
        /// </summary>
        public string LocalSitePath
        {
            get { return localSitePath; }
            // Adds a trailing backslash, makes the path absolute with Path.GetFullPath and derives
            // the www and ssl subfolders, e.g. C:\site gives C:\site\, C:\site\www\ and
            // C:\site\ssl\. A null or empty value reaches GetFullPath, which throws, so a real
            // path must be set before use.
            set
            {
                if (string.IsNullOrEmpty(value) || value.EndsWith("\\"))
                {
                    localSitePath = value;
                }
                else
                {
                    localSitePath = value + "\\";
                }

                localSitePath = Path.GetFullPath(localSitePath);
                localHtmlPath = localSitePath + "www" + Path.DirectorySeparatorChar;
                localSslPath = localSitePath + "ssl" + Path.DirectorySeparatorChar;
            }
        }
        /// <summary>
        /// アップロードモード
        /// </summary>
        public UPLOAD_MODE UploadMode
        {
            get { return uploadMode; }
            set { uploadMode = value; }
        }
        /// <summary>
        /// サイト最大容量(MB)
        /// </summary>
        public int FtpSiteMaxCapacity
        {
            get { return ftpSiteMaxCapacity; }
            set { ftpSiteMaxCapacity = value; }
        }
        /// <summary>
        /// データリストへの設定・取得
        /// </summary>
        public P0902List FileList
        {
            // Read-only; null until an unused-file run has created the list.
            get { return fileList; }
        }
        /// <summary>
        /// キャンセルフラグ
        /// </summary>
        public bool Cancel
        {
            get { return cancelFlg; }
            set { cancelFlg = value; }
        }
        /// <summary>
        /// アクセス権限変更禁止
        /// </summary>
        public bool NoPermission
        {
            get { return noPermission; }
            set { noPermission = value; }
        }
        /// <summary>
        /// データ転送ログ出力
        /// </summary>
        public bool OutputTransferLog
        {
            get { return outputTransferLog; }
            set { outputTransferLog = value; }
        }
        /// <summary>
        /// HTML用URL(サイトバージョンチェック用)
        /// </summary>
        public string HttpUrl
        {
            get { return httpUrl; }
            // Drops one trailing slash and derives the test URL, so a value ending in /site/ gives
            // .../site and .../site/test_; the CGIs are called below these two URLs.
            set
            {
                string tmp_str = value;
                if (tmp_str.Trim().EndsWith("/"))
                {
                    tmp_str = tmp_str.Substring(0, tmp_str.Length - 1);
                }
                httpUrl = tmp_str;
                httpTestUrl = tmp_str + "/" + TEST_DIRECTORY;
            }
        }
        /// <summary>
        /// SSL用URL(create_symlink.cgi実行用)
        /// </summary>
        public string SslUrl
        {
            get { return sslUrl; }
            // Same trimming and test-URL derivation as HttpUrl.
            set
            {
                string tmp_str = value;
                if (tmp_str.Trim().EndsWith("/"))
                {
                    tmp_str = tmp_str.Substring(0, tmp_str.Length - 1);
                }
                sslUrl = tmp_str;
                sslTestUrl = tmp_str + "/" + TEST_DIRECTORY;
            }
        }
        /// <summary>
        /// シンボリックリンク作成モード
        /// </summary>
        public bool IsSymbolicLinkMode
        {
            get { return isSymbolicLinkMode; }
            set { isSymbolicLinkMode = value; }
        }
        /// <summary>
        /// SSL契約
        /// </summary>
        public bool SslUse
        { 
            get { return sslUse; }
            set { sslUse = value; }
        }
        #endregion
        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0902()
        {
            InitializeComponent();
            // The logger is tagged with this form's type; the controls already exist from
            // InitializeComponent.
            log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }
        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void P0902_Load(object sender, EventArgs e)
        {
            try
            {
                InitControl();
            }
            catch (Exception ex)
            {
                // A setup failure is logged and reported, and the form closes with Abort so the
                // caller sees a failed run.
                log.Error(ex);

                AdvanceMessageBox adv_msg = new AdvanceMessageBox();
                adv_msg.ShowUnKnownError();
                this.DialogResult = DialogResult.Abort;
                this.Close();
            }
        }
        /// <summary>
        /// 画面表示時に処理を実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void P0902_Shown(object sender, EventArgs e)
        {
            try
            {
                // The whole operation runs here on the UI thread, so the window repaints and
                // reacts to the button only where the running code pumps messages, such as the
                // Application.DoEvents calls in this file.
                SetTime();
                processResult = RunProcess();
                OutputProcessTime();
                // From here the same button closes the window; btnCancel_Click tells the two uses
                // apart by runProcessFlg, which RunProcess has already cleared.
                btnCancel.Text = "閉じる";
                if (processResult)
                {
                    SetProcessMessage("処理は正常に終了しました。");
                }
                else if (cancelFlg)
                {
                    SetProcessMessage("処理はキャンセルされました。");
                    AdvanceMessageBox adv_msg = new AdvanceMessageBox();
                    // A cancelled run shows a message for its mode, with arguments naming the
                    // operation; FTP modes use I024 and the unused-file survey uses I025.
                    switch (Mode)
                    {
                        case PROCESS_MODE.FTP_UPLOAD:
                            adv_msg.Show(MESSAGE_ID_I024, new string[] { "アップロード", "転送" });
                            break;
                        case PROCESS_MODE.FTP_DOWNLOAD:
                            adv_msg.Show(MESSAGE_ID_I024, new string[] { "ダウンロード", "転送" });
                            break;
                        case PROCESS_MODE.FTP_DELETE:
                            adv_msg.Show(MESSAGE_ID_I024, new string[] { "サーバデータの削除", "削除" });
                            break;
                        case PROCESS_MODE.FTP_SITE_CLOSE:
                            adv_msg.Show(MESSAGE_ID_I024, new string[] { "サイトの閉鎖", "削除" });
                            break;
                        case PROCESS_MODE.FTP_BLOG_UPLOAD:
                            adv_msg.Show(MESSAGE_ID_I024, new string[] { "ブログアップロード", "転送" });
                            break;
                        case PROCESS_MODE.LOCAL_DELETE:
                            adv_msg.Show(MESSAGE_ID_I024, new string[] { "ローカルデータの削除", "削除" });
                            break;
                        case PROCESS_MODE.UNUSED_FILE:
                            adv_msg.Show(MESSAGE_ID_I025, new string[] { "未使用ファイル調査" });
                            break;
                    }
                }
                else
                {
                    // Error details have already gone to the log box and the log; only the status
                    // line is set here.
                    SetProcessMessage("処理中にエラーが発生しました。");
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);

                AdvanceMessageBox adv_msg = new AdvanceMessageBox();
                adv_msg.ShowUnKnownError();
                this.DialogResult = DialogResult.Abort;
            }
        }
        /// <summary>
        /// 画面クローズ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void P0902_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // User closing is refused while RunProcess runs. Any other close releases the FTP
                // object, except in LOCAL_DELETE mode, where none was created.
                if (runProcessFlg && e.CloseReason == CloseReason.UserClosing)
                {
                    // 処理中はユーザによるクローズを受け付けない
                    e.Cancel = true;
                }
                else if (mode != PROCESS_MODE.LOCAL_DELETE)
                {
                    ReleaseFtpControl();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);

                AdvanceMessageBox adv_msg = new AdvanceMessageBox();
                adv_msg.ShowUnKnownError();
            }
        }
        /// <summary>
        /// キャンセル・閉じるボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // During a run a click only requests cancellation: the flag stops the loops at
                // their next check, and the FTP object is told to abort and close. The click is
                // handled only when the running code pumps messages.
                if (runProcessFlg)
                {
                    // 処理中の場合はキャンセル
                    cancelFlg = true;
                    if (ftpProcess != null)
                    {
                        ftpProcess.DoAbortProcess();
                        ftpProcess.DoClose();
                    }
                }
                else if (processResult)
                {
                    // A download that found nothing on the server still ends as success, but
                    // Ignore lets the caller tell it apart from a download that fetched files.
                    if (fileNotFoundFlg)
                    {
                        this.DialogResult = DialogResult.Ignore;
                    }
                    else
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else if (siteVersionFileTransferErrorFlg)
                {
                    // After a failure the first matching flag wins: a version-file fetch failure
                    // gives Retry, a rejected version gives No, a cancel gives Cancel and anything
                    // else gives Abort.
                    this.DialogResult = DialogResult.Retry;
                }
                else if (siteVersionErrorFlg)
                {
                    this.DialogResult = DialogResult.No;
                }
                else if (cancelFlg)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    this.DialogResult = DialogResult.Abort;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);

                AdvanceMessageBox adv_msg = new AdvanceMessageBox();
                adv_msg.ShowUnKnownError();
                this.DialogResult = DialogResult.Abort;
            }
        }
        #endregion
        #region 転送ログ表示用デリゲート
        /// <summary>
        /// 同期処理する転送ログ表示用のデリゲートを宣言
        /// </summary>
        private delegate void AddFtpLogDelegate(string log);
        /// <summary>
        /// 転送ログ表示用の同期処理
        /// </summary>
        /// <param name="log"></param>
        private void AddFtpLog(string log)
        {
            // Invoke blocks the calling thread until AppendLog has run on the UI thread, so lines
            // from callbacks keep their order in the log box.
            if (this.InvokeRequired)
            {
                // コントロールのInvokeRequiredプロパティではInvokeメソッドを使う必要があるか調べ、
                // 使用する必要がある場合は、デリゲートを作成し、Invokeメソッドを呼び出して、
                // AddFtpLogDelegateを実行する
                AddFtpLogDelegate d = new AddFtpLogDelegate(this.AppendLog);
                this.Invoke(d, new object[] { log });
            }
            else
            {
                // 現在のスレッドが普通にAppendLogを呼び出す
                AppendLog(log);
            }
        }
        #endregion
        #region プログレス用デリゲート
        /// <summary>
        /// 同期処理するプログレス用のデリゲートを宣言
        /// </summary>
        private delegate void CountUpProgressDelegate();
        /// <summary>
        /// プログレス用の同期処理
        /// </summary>
        private void CountUpProgress()
        {
            // Only the cross-thread case does anything here; code already on the UI thread calls
            // CountupProgressValue directly instead.
            if (this.InvokeRequired)
            {
                // コントロールのInvokeRequiredプロパティではInvokeメソッドを使う必要があるか調べ、
                // 使用する必要がある場合は、デリゲートを作成し、Invokeメソッドを呼び出して、
                // CountUpProgressDelegateを実行する
                CountUpProgressDelegate d = new CountUpProgressDelegate(this.CountupProgressValue);
                this.Invoke(d);
            }
        }
        #endregion
        #region 転送ファイルログイベントハンドラ
        /// <summary>
        /// FTPイベント:接続状態の変更ログ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FtpConnectChangeLog(object sender, EventArgs e)
        {
            try
            {
                // These FTP handlers are attached only when OutputTransferLog is true, and each
                // checks the flag again before writing.
                if (outputTransferLog)
                {
                    if (ftpProcess.Connected)
                    {
                        // Each new connection clears the FTP object's own CancelFlg.
                        ftpProcess.CancelFlg = false;
                        AddFtpLog("接続しました。");
                    }
                    else
                    {
                        AddFtpLog("接続を閉じました。");
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);

                AdvanceMessageBox adv_msg = new AdvanceMessageBox();
                adv_msg.ShowUnKnownError();
            }
        }
        /// <summary>
        /// FTPイベント:同期されたトレースログ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FtpTraceLog(object sender, SegmentEventArgs e)
        {
            try
            {
                if (outputTransferLog )
                {
                    // Trace segments that match the FTP PASS command are left out, so the login
                    // password is not written to the log box.
                    if (!Regex.IsMatch(e.Segment.ToString(), @"PASS .+\r?\n"))
                        AddFtpLog(e.Segment.ToString());
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);

                AdvanceMessageBox adv_msg = new AdvanceMessageBox();
                adv_msg.ShowUnKnownError();
            }
        }
        /// <summary>
        /// FTPイベント:同期されたメッセージログ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FtpMessageLog(object sender, FtpEventArgs e)
        {
            try
            {
                if (outputTransferLog)
                {
                    AddFtpLog(e.Log);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);

                AdvanceMessageBox adv_msg = new AdvanceMessageBox();
                adv_msg.ShowUnKnownError();
            }
        }
        /// <summary>
        /// FTPイベント:同期された送受信進行状況
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FtpCountupProgress(object sender, FtpProgressEventArgs e)
        {
            try
            {
                // Progress events from the FTP object are forwarded through CountUpProgress, which
                // steps the bar on the UI thread.
                this.CountUpProgress();
            }
            catch (Exception ex)
            {
                log.Error(ex);

                AdvanceMessageBox adv_msg = new AdvanceMessageBox();
                adv_msg.ShowUnKnownError();
            }
        }
        #endregion
        #region 初期化処理
        /// <summary>
        /// 表示用コントロールの初期化
        /// </summary>
        private void InitControl()
        {
            // The captions come from the caller's properties, so those must be set before the form
            // loads.
            this.Text = TitleWindow;
            lblTitle.Text = TitleMain;
            lblProcess.Text = string.Empty;
            lblRate.Text = SetRateText("0");
            lblTransferSize.Text = SetTransferSizeText("0");
            btnCancel.Select();
            //
            pgbProcess.Maximum = 100;
            // The bar starts at 0 of 100; each routine resets these values and later sets Maximum
            // to its count of entries.
            pgbProcess.Minimum = 0;
            pgbProcess.Value = 0;
            //
            InitOutputTransferLogArea();
        }
        /// <summary>
        /// データ転送ログ用エリアの初期化
        /// </summary>
        private void InitOutputTransferLogArea()
        {
            if (outputTransferLog)
            {
                txbLog.Visible = true;
                ClearLog();
            }
            else
            {
                txbLog.Visible = false;
                // Without the log area the form loses the box height plus a 5-pixel gap, 206 + 5 =
                // 211 pixels with the designer size, and the size label and button move up by the
                // same amount.
                int height = txbLog.Height + 5;
                this.Height -= height;
                lblTransferSize.Top -= height;
                btnCancel.Top -= height;
            }
        }
        /// <summary>
        /// FTP処理用クラスの初期化
        /// </summary>
        private void InitFtpControl()
        {
            // The FTP object is created once and reused by later calls; handlers for connection,
            // trace and message events are attached only when the transfer log is on.
            if (ftpProcess == null)
            {
                ftpProcess = new FTPProcess(FtpServer, FtpUser, FtpPassword, log);
                if (outputTransferLog)
                {
                    // ftpイベント処理の設定
                    ftpProcess.SetEventHandlerFtpConnectedChanged(FtpConnectChangeLog);
                    ftpProcess.SetEventHandlerFtpTrace(FtpTraceLog);
                    ftpProcess.SetEventHandlerFtpMessageLog(FtpMessageLog);
                }
            }
            // ApplicationSettingsからパラメータ取得
            try
            {
                // FTP パッシブ設定
                string value = AppConfigUtil.GetValue(AppConfigUtil.Key.FtpPassive);
                // Each setting overrides the FTP object's value only when it is present and
                // non-empty; otherwise the object keeps its own default.
                if (!string.IsNullOrEmpty(value))
                    ftpProcess.FtpPassive = AdvanceUtil.ConvBoolean(value, true);
                // FTP サーバポート番号取得
                value = AppConfigUtil.GetValue(AppConfigUtil.Key.FtpServerPort);
                if (!string.IsNullOrEmpty(value))
                    ftpProcess.FtpServerPort = AdvanceUtil.ConvInt(value);
                // FTPタイムアウト時間取得
                value = AppConfigUtil.GetValue(AppConfigUtil.Key.FtpTimeOut);
                if (!string.IsNullOrEmpty(value))
                    ftpProcess.FtpTimeOut = AdvanceUtil.ConvInt(value);
                // FTP リトライ回数取得
                value = AppConfigUtil.GetValue(AppConfigUtil.Key.FtpRetryCount);
                if (!string.IsNullOrEmpty(value))
                    ftpProcess.RetryCount = AdvanceUtil.ConvInt(value);
                // FTP シンボリックリンク作成
                value = AppConfigUtil.GetValue(AppConfigUtil.Key.CreateSymbolicLink);
                if (!string.IsNullOrEmpty(value))
                    isSymbolicLinkMode = AdvanceUtil.ConvBoolean(value, true);

                DebugWriteLine("Ftp action parameter info");
                DebugWriteLine(" - Ftp Server Address   ：" + FtpServer);
                DebugWriteLine(" - Ftp Server Port      ：" + ftpProcess.FtpServerPort.ToString());
                DebugWriteLine(" - Ftp User Id          ：" + FtpUser);
                DebugWriteLine(" - Ftp User Password    ：" + "********");
                DebugWriteLine(" - Ftp Passive mode     ：" + ftpProcess.FtpPassive.ToString());
                DebugWriteLine(" - Ftp Time out         ：" + ftpProcess.FtpTimeOut.ToString());
                DebugWriteLine(" - Ftp Retry Count      ：" + ftpProcess.RetryCount.ToString());
                DebugWriteLine(" - Create Symbolic Link ：" + isSymbolicLinkMode.ToString());

                DebugWriteLine("Input parameter info");
                DebugWriteLine(" - Process mode         ：" + Mode.ToString());
                DebugWriteLine(" - Target site          ：" + TargetSite.ToString());
                DebugWriteLine(" - Init directory(html) ：" + FtpHtmlDir);
                DebugWriteLine(" - Init directory(ssl)  ：" + FtpSslDir);
                DebugWriteLine(" - Web Address(html)    ：" + HttpUrl);
                DebugWriteLine(" - Web Address(ssl)     ：" + SslUrl);
                DebugWriteLine(" - Local directory      ：" + LocalSitePath);
                DebugWriteLine(" - Site Max Capacity(MB)：" + FtpSiteMaxCapacity.ToString());
                DebugWriteLine(" - Output ftp log       ：" + OutputTransferLog.ToString());
            }
            catch (Exception ex)
            {
                // A failure while reading the settings is only written to the debug log; the FTP
                // object keeps whatever values were applied before the failure.
                DebugWriteLine(ex.Message);
            }
        }
        /// <summary>
        /// FTP処理用クラスのリリース
        /// </summary>
        private void ReleaseFtpControl()
        {
            // Setting the field to null makes the next InitFtpControl build a new object with the
            // current login values.
            if (ftpProcess != null)
            {
                ftpProcess.Release();
                ftpProcess = null;
            }
        }
        #endregion
        #region 処理時間の測定
        /// <summary>
        /// Start time written by SetTime just before RunProcess and read by OutputProcessTime right
        /// after it.
        /// </summary>
        private DateTime process_time;
        /// <summary>
        /// 処理開始時刻の設定
        /// </summary>
        private void SetTime()
        {
            process_time = DateTime.Now;
        }
        /// <summary>
        /// 処理終了時刻の取得
        /// </summary>
        private void OutputProcessTime()
        {
            try
            {
                // The elapsed time is written to the debug log with three decimals, e.g. 12.3456
                // seconds becomes 12.346.
                TimeSpan tp = (DateTime.Now - process_time);
                DebugWriteLine("処理時間：" + tp.TotalSeconds.ToString("#0.000") + " 秒");
            }
            catch (Exception ex)
            {
                DebugWriteLine(ex.Message);
            }
        }
        #endregion
        #region プログレスバー制御
        /// <summary>
        /// 進行率を設定
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string SetRateText(string value)
        {
            return TitleRate + "：" + value + " % 完了";
        }
        /// <summary>
        /// 転送サイズ表示
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string SetTransferSizeText(string value)
        {
            return "Transfer size：" + value + " byte";
        }
        /// <summary>
        /// プログレスバーの制御
        /// </summary>
        private void CountupProgressValue()
        {
            try
            {
                // The percentage is taken before the step, with integer division: Value 30 of
                // Maximum 120 shows 25, and then the bar moves to 31.
                int ip = AdvanceUtil.ConvInt(pgbProcess.Value * 100 / pgbProcess.Maximum);
                lblRate.Text = SetRateText(ip.ToString());
                // The bar never passes Maximum, so steps beyond the planned count leave it full
                // instead of throwing.
                if (pgbProcess.Maximum > pgbProcess.Value)
                {
                    pgbProcess.Value += 1;
                }
                // Upload modes show the FTP object's uploaded byte count and download shows its
                // downloaded count. Every other mode hides the size label and never reads the FTP
                // object, which is null in LOCAL_DELETE.
                if (mode == PROCESS_MODE.FTP_UPLOAD || mode == PROCESS_MODE.FTP_BLOG_UPLOAD)
                {
                    lblTransferSize.Text = SetTransferSizeText(ftpProcess.UploadSize.ToString());
                }
                else if (mode == PROCESS_MODE.FTP_DOWNLOAD)
                {
                    lblTransferSize.Text = SetTransferSizeText(ftpProcess.DownloadSize.ToString());
                }
                else
                {
                    lblTransferSize.Visible = false;
                }
                // Local deletion and the unused-file survey repaint and pump messages whenever the
                // shown percentage is a multiple of 5, which keeps the window and cancel button
                // responsive in their loops. Several steps that share one percentage each repaint.
                if ((mode == PROCESS_MODE.LOCAL_DELETE || mode == PROCESS_MODE.UNUSED_FILE)
                    && ip % 5 == 0)
                {
                    Refresh();
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                // Failures here are only written to the debug log, so a display problem does not
                // stop a run.
                DebugWriteLine(ex.Message);
            }
        }
        #endregion
        #region 画面ログ出力
        /// <summary>
        /// 状態表示
        /// </summary>
        private void SetProcessMessage(string msg)
        {
            // Each status line goes to the label, to the log box (even while it is hidden) and to
            // the info log.
            lblProcess.Text = msg;
            AppendLog(msg);
            log.Info(msg);
        }
        /// <summary>
        /// ログをクリア
        /// </summary>
        private void ClearLog()
        {
            txbLog.Clear();
        }
        /// <summary>
        /// ログを追加
        /// </summary>
        /// <param name="entryLog "></param>
        private void AppendLog(string entryLog)
        {
            try
            {
                // A newline is added unless the entry already ends with one; an entry of one
                // character or fewer is appended as it is.
                if (entryLog.Length > 1 && (entryLog.Substring(entryLog.Length - 2) != Environment.NewLine))
                { 
                    entryLog += Environment.NewLine;
                }
                // Writes that arrive after the box is disposed are dropped.
                if(!txbLog.IsDisposed)
                {
                    // When the text would go past MaxLength the whole box is emptied first, so all
                    // older lines are lost at once rather than trimmed.
                    if (txbLog.Text.Length + entryLog.Length > txbLog.MaxLength)
                    {
                        txbLog.Text = string.Empty;    // 容量を超えそうな場合はクリアしてから表示
                    }
                    // Moving the caret to the end before AppendText keeps the box scrolled to the
                    // newest line.
                    txbLog.SelectionStart = txbLog.Text.Length;
                    txbLog.AppendText(entryLog);
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged, so a failure of the log box does not abort a
                // transfer.
                log.Error(ex.Message);
            }
        }
        #endregion
        #region エラーメッセージ表示処理
        /// <summary>
        /// エラーメッセージ表示処理
        /// </summary>
        /// <param name="ex"></param>
        private void ShowErrorMsg(Exception ex)
        {
            // A null exception is allowed; then only the message box is shown.
            if (ex != null)
            {
                log.Error(ex.Message);
            }
            AdvanceMessageBox adv_msg = new AdvanceMessageBox();
            adv_msg.ShowUnKnownError(this);
        }
        #endregion
        #region sslフォルダ処理
        #region sslフォルダ削除処理
        /// <summary>
        /// ディレクトリリストを検索し、他サイトのリンクが存在するか調べる
        /// 存在した場合は、画像データディレクトリの削除を試みる
        /// </summary>
        /// <param name="ftpSslPath"></param>
        /// <returns></returns>
        private bool DropSslImgDirectory(P0902List dataList, string runUrl, string ftpSslPath)
        {
            // Both flags are cleared first, so a result left from an earlier request cannot end
            // the wait below.
            this.isReciveRequest = false;
            this.isDropSymbolicLink = false;
            if (string.IsNullOrEmpty(ftpSslPath))
            {
                // sslフォルダの指定がない場合は処理を終了
                return true;
            }
            // sslフォルダ以下にリンクが存在するか調べる
            bool isLinkExist = false;
            // Only entries of type Link in the listed ssl files make the CGI call necessary; with
            // none, the permissions stay as they are and true is returned.
            foreach (P0902Data data in dataList)
            {
                if (data.Type == Dart.PowerTCP.SecureFtp.EntryType.Link)
                {
                    isLinkExist = true;
                    break;
                }
            }

            if (!isLinkExist)
            {
                // リンクが存在しないので、処理を終了
                return true;
            }

            // A cancel before the request is reported as failure, like every cancel in this class.
            if (cancelFlg)
                return false;

            AppendLog("サーバ上のリンクを削除しています。");
            // リンク削除用CGIを実行
            SHARP.Advance.Win.Common.HttpWebStream hws = new SHARP.Advance.Win.Common.HttpWebStream();
            // DropSymbolicLink opens the folder to 777 and sends the request, then returns before
            // the answer, which arrives in DropSymbolicLinkCallback.
            if (!DropSymbolicLink(runUrl, ftpSslPath, hws))
                return false;

            AppendLog("リンク削除結果を取得しています。");
            // リンク削除用メッセージ受信(タイムアウトまたは終了)
            int cnt = 0;
            // Polls every 50 ms until the callback sets isReciveRequest or about ten seconds pass,
            // since the loop stops once cnt reaches 201. A waiting line is logged every tenth
            // poll, about every half second, and DoEvents lets the cancel button and any marshaled
            // log call run.
            while (!isReciveRequest)
            {
                if ((cnt * HTTP_REQUEST_RECIVE_WAIT_TIME) > HTTP_TIMEOUT)
                {
                    break;
                }
                if (cnt % 10 == 0)
                {
                    AppendLog(" waiting . . . (" + cnt.ToString() + ")");
                }
                cnt++;
                System.Threading.Thread.Sleep(HTTP_REQUEST_RECIVE_WAIT_TIME);
                Application.DoEvents();

                // On cancel the pending request is aborted and failure is returned at once.
                if (cancelFlg)
                {
                    if (hws != null)
                    {
                        hws.AbortRequest();
                    }
                    return false;
                }
            }
            // On success only the ssl folder itself goes back to 755. Otherwise, including after a
            // timeout that leaves isDropSymbolicLink false, the img and doc folders are reset as
            // well and false is returned.
            if (isDropSymbolicLink)
            {
                // リンク削除処理の後処理
                if (isDropSymbolicLinkCgiNotFound)
                {
                    // CGIが無かった場合は整合性がないため配下以下を除外対象とする
                    ftpProcess.AddExcludePath(ftpSslPath + DIR_SEPARATOR + CGI_BIN_DIRECTORY);
                    ftpProcess.AddExcludePath(ftpSslPath + DIR_SEPARATOR + CGI_BIN_DIRECTORY + DIR_SEPARATOR + "drop_symlink.cgi");
                }
                // ファイルアクセス権限の変更
                SetAuthorityDirectory(ftpSslPath, DEFAULT_ACCESS_AUTHORITY, false);
                AppendLog("リンク削除処理は正常に終了しました。");
            }
            else
            {
                // ファイルアクセス権限の変更
                SetAuthorityDirectory(ftpSslPath, DEFAULT_ACCESS_AUTHORITY, true);
            }

            return isDropSymbolicLink;
        }
        /// <summary>
        /// リンク削除用CGIの実行
        /// </summary>
        /// <param name="?"></param>
        /// <returns></returns>
        private bool DropSymbolicLink(string runUrl, string ftpSslPath, SHARP.Advance.Win.Common.HttpWebStream hws)
        {
            // ファイルの権限を777に変更(リンク削除の場合はサーバエラーをはくので、FTP処理では出来ない)
            if (!SetAuthorityDirectory(ftpSslPath, FULL_ACCESS_AUTHORITY, true))
            {
                return false;
            }
            // CGIの実行
            String tmp_url = runUrl + "/" + CGI_BIN_DIRECTORY + "/" + HTTP_DROP_SYMBOLIC_LINK_CGI;
            // The request goes to the runUrl's cgi-bin/drop_symlink.cgi?p=Advance. True here only
            // means the request was sent; the outcome comes through the callback.
            hws.SendRequest(tmp_url + HTTP_DROP_SYMBOLIC_LINK_CGI_PARAM, DropSymbolicLinkCallback);

            return true;
        }
        /// <summary>
        /// リンク削除用CGIレスポンスの取得
        /// </summary>
        /// <param name="result"></param>
        private void DropSymbolicLinkCallback(SHARP.Advance.Win.Common.ResultRequestState result)
        {
            try
            {
                // Both results are reset first, so only the answer to this request counts.
                this.isDropSymbolicLink = false;
                this.isDropSymbolicLinkCgiNotFound = false;
                // On a completed request, a 404 and a 200 whose body is 1 both count as dropped.
                // On an incomplete one only a 404 counts, and it also marks the CGI as missing so
                // callers exclude its folder.
                if (result.IsRequestComplete)
                {
                    if (result.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        this.isDropSymbolicLink = true;
                    }
                    else if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        if (result.RequestDataString.Trim() == HTTP_REQUEST_RESULT_OK)
                        {
                            this.isDropSymbolicLink = true;
                        }
                    }
                }
                else
                {
                    if (result.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        this.isDropSymbolicLink = true;
                        this.isDropSymbolicLinkCgiNotFound = true;
                    }
                }

                // Errors are logged only when the user did not cancel; the message names a
                // timeout, the CGI's own reply, or the transport error together with the HTML
                // address to check.
                if (!cancelFlg && !this.isDropSymbolicLink)
                {
                    string errMsg;
                    if (result.IsRequestTimeOut)
                    {
                        errMsg = "リンク削除中にタイムアウトが発生しました。" + Environment.NewLine + "HTMLアドレスに間違いが無いか確認してください。 : " + httpUrl;
                    }
                    else
                    {
                        if (result.IsRequestComplete && result.StatusCode == System.Net.HttpStatusCode.OK && result.RequestDataString.Trim() != HTTP_REQUEST_RESULT_OK)
                        {
                            errMsg = "リンク削除中にエラーが発生しました。" + Environment.NewLine + "CGIがエラーを返しました。(" + result.RequestDataString + ")";
                        }
                        else
                        {
                            errMsg = "リンク削除中にエラーが発生しました。" + Environment.NewLine + result.ErrorMessage + Environment.NewLine + "HTMLアドレスに間違いが無いか確認してください。 : " + httpUrl;
                        }
                    }
                    log.Error(errMsg);
                    AddFtpLog(errMsg);
                }
            }
            catch (System.Exception ex)
            {
                log.Error(ex.Message);
            }
            finally
            {
                // The finally block always marks the answer as received, even after an exception,
                // so the waiting loop does not have to run into its timeout.
                lock (syncObject)
                {
                    this.isReciveRequest = true;
                }
            }
        }
        #endregion
        /// -----------------------------------------------------------------------------
        #region sslフォルダ作成処理
        /// <summary>
        /// ディレクトリ構造を検索し、リンクするファイルを作成。
        /// リンク作成用のCGIを呼び出してリンクを設定
        /// </summary>
        /// <param name="ftpSslPath"></param>
        /// <returns></returns>
        private bool CreateSslImgDirectory(P0902List dataList, string runUrl, string ftpSslPath)
        {
            // The flags are cleared so the wait below depends only on this request.
            this.isReciveRequest = false;
            this.isCreateSymbolicLink = false;

            if (!(isSymbolicLinkMode && !string.IsNullOrEmpty(ftpSslPath)))
            {
                // シンボリックリンク作成モードをfalseに設定されていた場合は転送をスキップする
                // 指定サーバ情報にホスト初期フォルダの設定がない場合は転送をスキップする
                return true;
            }
            #region create link
            // 処理結果確認用のファイルのみサーバへ転送
            P0902List exceptList = new P0902List();
            bool isTargetExist = false;
            // Copies the helper CGI and the confirmation image from the HTML file list into
            // exceptList. The entries are shared with dataList, so clearing the CGI's ProcessFlg
            // keeps the normal upload that follows from storing it again, while the image keeps
            // its flag.
            foreach (P0902Data data in dataList)
            {
                if (data.Name == HTTP_CREATE_SYMBOLIC_LINK_CGI)
                {
                    // チェック用CGIの場合はfalseを設定し、リストへの追加は行う
                    data.ProcessFlg = false;
                    exceptList.Add(data);
                    isTargetExist = true;
                }
                else if (data.Name == HTTP_CREATE_SYMBOLIC_LINK_CONFIRM_FILE)
                {
                    exceptList.Add(data);
                }
            }
            // Without the helper CGI in the list the four reserved progress units are used up
            // here, so the bar total still matches, and the step succeeds.
            if (!isTargetExist)
            {
                // リンク指示ファイルが存在していない場合は、転送指示していないことも
                // 考えられるため、そのまま終了する
                for (int idx = 0; idx < SYMBOLIC_LINK_UPLOAD_FILE_COUNT; idx++)
                {
                    CountupProgressValue();
                }
                return true;
            }

            if (cancelFlg)
                return false;

            AppendLog("サーバ上にリンクを作成しています。");
            // リンク作成対象ファイルの転送
            SHARP.Advance.Win.Common.HttpWebStream hws = new SHARP.Advance.Win.Common.HttpWebStream();
            // CreateSymbolicLink opens the ssl folders, uploads exceptList to the site root and
            // sends the request; the outcome arrives in CreateSymbolicLinkCallback.
            if (!CreateSymbolicLink(exceptList, runUrl, ftpSslPath, hws))
                return false;

            AppendLog("リンク作成結果を取得しています。");
            // リンク指示用メッセージ受信(タイムアウトまたは終了)
            int cnt = 0;
            // Same polling as DropSslImgDirectory: every 50 ms for about ten seconds, ending early
            // on the callback or on cancel.
            while (!isReciveRequest)
            {
                if ((cnt * HTTP_REQUEST_RECIVE_WAIT_TIME) > HTTP_TIMEOUT)
                {
                    break;
                }
                if (cnt % 10 == 0)
                {
                    AppendLog(" waiting . . . (" + cnt.ToString() + ")");
                }
                cnt++;
                System.Threading.Thread.Sleep(HTTP_REQUEST_RECIVE_WAIT_TIME);
                Application.DoEvents();

                if (cancelFlg)
                {
                    if (hws != null)
                    {
                        hws.AbortRequest();
                    }
                    return false;
                }
            }

            // The helper files are deleted from the server whatever the link result was, and the
            // ssl folder alone goes back to 755 before the result is returned.
            if (!Site_ServerFileDelete(exceptList))
            {
                return false;
            }

            SetAuthorityDirectory(ftpSslPath, DEFAULT_ACCESS_AUTHORITY, false);
            if (isCreateSymbolicLink)
            {
                AppendLog("リンク作成処理は正常に終了しました。");
            }

            // A timeout leaves isCreateSymbolicLink false, so the calling upload stops here as a
            // failure.
            return isCreateSymbolicLink;
            #endregion
        }
        /// <summary>
        /// リンク作成用CGIの実行
        /// </summary>
        /// <param name="?"></param>
        /// <returns></returns>
        private bool CreateSymbolicLink(P0902List dataList, string runUrl, string ftpSslPath, SHARP.Advance.Win.Common.HttpWebStream hws)
        {
            this.isReciveRequest = false;

            // ファイルの権限を777に変更(リンク削除の場合はサーバエラーをはくので、FTP処理では出来ない)
            if (!SetAuthorityDirectory(ftpSslPath, FULL_ACCESS_AUTHORITY, true))
            {
                return false;
            }
            // リンク作成指示ファイル(spacer.gif、create_symlink.cgi)のサーバ転送
            String localPath, ftpPath;
            // Both branches upload from the local www folder; only the server root differs, main
            // or test_.
            if (TargetSite == TARGET_SITE.TEST_SITE)
            {
                localPath = localHtmlPath;
                ftpPath = ftpTestHtmlPath;
            }
            else
            {
                localPath = localHtmlPath;
                ftpPath = ftpHtmlPath;
            }
            // Link mode uploads every helper entry regardless of ProcessFlg, writes no log line
            // and steps the bar once per file.
            if (!Site_LocalDataUpload(localPath, ftpPath, dataList, true))
            {
                return false;
            }
            // CGIの実行
            String tmp_url = runUrl + "/" + CGI_BIN_DIRECTORY + "/" + HTTP_CREATE_SYMBOLIC_LINK_CGI;
            // Sent without a query string to the runUrl's cgi-bin/create_symlink.cgi, where runUrl
            // is the HTML URL of the main or test site.
            hws.SendRequest(tmp_url, CreateSymbolicLinkCallback);

            return true;
        }
        /// <summary>
        /// リンク作成用CGIレスポンスの取得
        /// </summary>
        /// <param name="result"></param>
        private void CreateSymbolicLinkCallback(SHARP.Advance.Win.Common.ResultRequestState result)
        {
            try
            {
                this.isCreateSymbolicLink = false;
                // Only a completed 200 reply whose trimmed body is 1 counts; unlike the drop
                // callback, a 404 here is an error.
                if (result.IsRequestComplete && result.StatusCode == System.Net.HttpStatusCode.OK && result.RequestDataString.Trim() == HTTP_REQUEST_RESULT_OK)
                {
                    this.isCreateSymbolicLink = true;
                }
                if (!cancelFlg && !this.isCreateSymbolicLink)
                {
                    string errMsg;
                    if (result.IsRequestTimeOut)
                    {
                        errMsg = "リンク作成中にタイムアウトが発生しました。" + Environment.NewLine + "HTMLアドレスに間違いが無いか確認してください。 : " + httpUrl;
                    }
                    else
                    {
                        if (result.IsRequestComplete && result.StatusCode == System.Net.HttpStatusCode.OK && result.RequestDataString.Trim() != HTTP_REQUEST_RESULT_OK)
                        {
                            errMsg = "リンク作成中にエラーが発生しました。" + Environment.NewLine + "CGIがエラーを返しました。(" + result.RequestDataString + ")";
                        }
                        else
                        {
                            errMsg = "リンク作成中にエラーが発生しました。" + Environment.NewLine + result.ErrorMessage + Environment.NewLine + "HTMLアドレスに間違いが無いか確認してください。 : " + httpUrl;
                        }
                    }
                    log.Error(errMsg);
                    AddFtpLog(errMsg);
                }
            }
            catch (System.Exception ex)
            {
                log.Error(ex.Message);
            }
            finally
            {
                lock (syncObject)
                {
                    this.isReciveRequest = true;
                }
            }
        }
        #endregion
        /// <summary>
        /// Static, so it is shared by every instance of this form; it guards only the writes of
        /// isReciveRequest in the two callbacks.
        /// </summary>
        private static readonly object syncObject = new object();
        /// -----------------------------------------------------------------------------
        #region アクセス権限設定処理
        /// <summary>
        /// パスのアクセス権限の変更
        /// </summary>
        /// <param name="ftpSslPath"></param>
        /// <returns></returns>
        private bool SetAuthorityDirectory(string ftpSslPath, string authority, bool isChangeImgDirectory)
        {
            // With noPermission set nothing is changed and true is returned. Otherwise the chmod
            // on the given folder decides the result, and img and doc are changed only when
            // isChangeImgDirectory is true.
            if (noPermission || ftpProcess.DoChmod(ftpSslPath, authority))
            {
                if (!noPermission && isChangeImgDirectory)
                {
                    // imgディレクトリはsslフォルダが変更された場合のみ実施する
                    if (!ftpProcess.DoChmod(ftpSslPath + DIR_SEPARATOR + IMG_DIRECTORY, authority))
                    {
                        // 失敗時も後続処理を継続
                    }
                }
                if (!noPermission && isChangeImgDirectory)
                {
                    // docディレクトリはsslフォルダが変更された場合のみ実施する
                    if (!ftpProcess.DoChmod(ftpSslPath + DIR_SEPARATOR + "doc", authority))
                    {
                        // 失敗時も後続処理を継続
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        #endregion
        #endregion
        #region プロセスモード振り分け
        /// <summary>
        /// プロセスモード
        /// </summary>
        private bool RunProcess()
        {
            bool ret = false;

            // Outcome flags from a previous run are cleared before starting.
            cancelFlg = false;
            fileNotFoundFlg = false; 
            siteVersionFileTransferErrorFlg = false;
            siteVersionErrorFlg = false;

            // Set before any work so FormClosing refuses user closes and the button becomes a
            // cancel request until the finally block clears it.
            runProcessFlg = true;

            try
            {
                // LOCAL_DELETE is the only mode that works without the FTP object.
                if (mode != PROCESS_MODE.LOCAL_DELETE)
                {
                    InitFtpControl();
                }

                switch (Mode)
                {
                    case PROCESS_MODE.FTP_UPLOAD:
                        // With link mode off the ssl site gets real copies: CopyDirectory is given
                        // www/img and www/doc as sources and ssl/img and ssl/doc as targets. This
                        // happens only when the local ssl folder exists.
                        if (!isSymbolicLinkMode)
                        {
                            if (!string.IsNullOrEmpty(localSslPath) && Directory.Exists(localSslPath))
                            {
                                // シンボリックリンクモードがfalseの場合はsslフォルダの
                                // img以下のファイルをwwwフォルダのファイルで上書き
                                P0902Logic tp = new P0902Logic();
                                tp.CopyDirectory(localHtmlPath + IMG_DIRECTORY, localSslPath + IMG_DIRECTORY);
                                tp.CopyDirectory(localHtmlPath + "doc", localSslPath + "doc");
                            }
                        }
                        ret = FtpUpload();
                        break;
                    case PROCESS_MODE.FTP_DOWNLOAD:
                        ret = FtpDownload();
                        break;
                    case PROCESS_MODE.FTP_DELETE:
                        ret = FtpSiteDataDelete();
                        break;
                    case PROCESS_MODE.FTP_SITE_CLOSE:
                        ret = FtpSiteClose();
                        break;
                    case PROCESS_MODE.FTP_BLOG_UPLOAD:
                        ret = FtpBlogUpload();
                        break;
                    case PROCESS_MODE.LOCAL_DELETE:
                        ret = LocalDelete();
                        break;
                    case PROCESS_MODE.UNUSED_FILE:
                        // this.fileList is null on the first unused-file run, so
                        // UnusedFileResearch creates the list and stores it for FileList.
                        ret = UnusedFileResearch(fileList);
                        break;
                }
                return ret;
            }
            catch (Exception ex)
            {
                // An unexpected exception is logged, reported and written to the log box, and the
                // run counts as failed.
                log.Error(ex.Message);

                AdvanceMessageBox adv_msg = new AdvanceMessageBox();
                adv_msg.ShowUnKnownError(this);

                this.AddFtpLog(ex.Message);
            }
            finally
            {
                runProcessFlg = false;
            }
            return false;
        }
        #endregion
        #region アップロードプロセス
        /// <summary>
        /// アップロードプロセス
        /// </summary>
        /// <returns></returns>
        private bool FtpUpload()
        {
            // The ...DataList lists hold folders and the ...FileList lists hold files, for www and
            // ssl, locally and on the server; the serverTest... lists hold the test site, which a
            // main-site upload deletes afterwards.
            P0902List localDataList = new P0902List();
            P0902List localHtmlFileList = new P0902List();
            P0902List localSslDataList = new P0902List();
            P0902List localSslFileList = new P0902List();
            P0902List serverDataList = new P0902List();
            P0902List serverHtmlFileList = new P0902List();
            P0902List serverSslDataList = new P0902List();
            P0902List serverSslFileList = new P0902List();
            P0902List serverTestDataList = new P0902List();
            P0902List serverTestFileList = new P0902List();
            P0902List serverTestSslDataList = new P0902List();
            P0902List serverTestSslFileList = new P0902List();

            P0902Logic logic = new P0902Logic();

            SetProcessMessage("アップロード開始");
            // Permission tables and allow lists are loaded into the FTP object before any listing
            // or transfer uses them.
            GetPermissionInfo();
            GetAllowList();
            //
            // プログレスバーの設定
            // 以降の分割数をローカル登録ファイル件数にて設定し直すので
            // ここでは最大値を設定し直す
            // 以前の値は途中のデータ収集のプログレスバー制御に使用する
            pgbProcess.Maximum = 100;
            pgbProcess.Minimum = 0;
            pgbProcess.Value = 0;
            //
            // 除外パス設定
            // blogフォルダはずっと残しておきたいので、常に除外フォルダに指定
            ftpProcess.ClearExcludePath();
            // The blog and both test roots are registered as excluded paths for the main work; the
            // main-site branch changes this before it deletes the test site.
            ftpProcess.AddExcludePath(ftpBlogPath);
            ftpProcess.AddExcludePath(ftpTestHtmlPath);
            ftpProcess.AddExcludePath(ftpTestSslPath);
            //
            // ローカルファイルの取得
            SetProcessMessage("アップロードするファイルを確認しています。");
            long htmlFileSize = 0;
            long sslFileSize = 0;
            try
            {
                // html用のデータとファイル
                FTPProcess.GetLocalDirectoryFile(localHtmlPath, ref htmlFileSize, localDataList, localHtmlFileList);
                // One progress step per local tree collected; Maximum is still 100 at this point.
                CountupProgressValue();
                if (cancelFlg)
                    return false;
                // ssl、img、doc用のデータとファイル
                FTPProcess.GetLocalDirectoryFile(localSslPath, ref sslFileSize, localSslDataList, localSslFileList);
                CountupProgressValue();
                if (cancelFlg)
                    return false;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                return false;
            }
            // An empty selection ends the upload as a failure, unlike LocalDelete, where nothing
            // to delete counts as success.
            if ((localDataList.Count + localHtmlFileList.Count + localSslDataList.Count + localSslFileList.Count) <= 0)
            {
                // アップロード対象がひとつもない場合は処理を終了する
                AppendLog("アップロードするファイルがありません。");
                return false;
            }
            //
            if (UploadMode == UPLOAD_MODE.UPDATE_OVERWRITE)
            {
                try
                {

                    // サイト更新の学習で最終でファイルアップロードしていた場合、
                    // 最終日時と同じ日時、ファイルサイズで、かつ
                    // ディレクトリの直下にあるファイルは除外
                    P0902List lastUploadList = logic.GetSiteFileInfo(TargetSite);
                    // Only in UPDATE_OVERWRITE mode are files compared with the last recorded
                    // upload, so unchanged ones get ProcessFlg false and are not sent.
                    SetUploadFileFlg(localHtmlFileList, lastUploadList);
                    SetUploadFileFlg(localSslFileList, lastUploadList);
                }
                catch (Exception ex)
                {
                    ShowErrorMsg(ex);
                    return false;
                }
            }
            // サイトのサイズチェック
            if (!IsUploadCapacity(htmlFileSize + sslFileSize))
            {
                return false;
            }
            //
            // サーバ上のファイル一覧の取得
            SetProcessMessage("サーバ上のファイルを確認しています。");
            // The capacity check above used the full local size, even if unchanged files will be
            // skipped; the server is contacted only after it passes.
            if (!ServerConnect())
            {
                return false;
            }
            // umask設定
            if (!ftpProcess.DoUmask(FTP_UMASK))
            {
                return false;
            }
            // テスト用サイトファイル一覧を取得
            if (!ftpProcess.GetServerDirectoryFileDesc(ftpTestHtmlPath, serverTestDataList, serverTestFileList))
            {
                return false;
            }
            if (!ftpProcess.GetServerDirectoryFileDesc(ftpTestSslPath, serverTestSslDataList, serverTestSslFileList))
            {
                return false;
            }
            // Test-site listings are always taken, since the test site is either the target or is
            // deleted after a main-site upload; main-site listings are taken only for MAIN_SITE.
            CountupProgressValue();
            if (TargetSite == TARGET_SITE.MAIN_SITE)
            {
                // 本サイト用サーバファイル一覧を取得
                if (!ftpProcess.GetServerDirectoryFileDesc(ftpHtmlPath, serverDataList, serverHtmlFileList))
                {
                    return false;
                }
                if (!ftpProcess.GetServerDirectoryFileDesc(ftpSslPath, serverSslDataList, serverSslFileList))
                {
                    return false;
                }
                CountupProgressValue();
            }
            // プログレスバーの設定
            int cnt = pgbProcess.Value + localDataList.Count + localHtmlFileList.Count + localSslDataList.Count + localSslFileList.Count;
            if (TargetSite == TARGET_SITE.MAIN_SITE && UploadMode == UPLOAD_MODE.ALL_DELETE_UPLOAD)
            {
                cnt = cnt + serverDataList.Count + serverHtmlFileList.Count + serverSslDataList.Count + serverSslFileList.Count;
            }
            if (TargetSite == TARGET_SITE.MAIN_SITE || UploadMode == UPLOAD_MODE.ALL_DELETE_UPLOAD)
            {
                cnt = cnt + serverTestDataList.Count + serverTestFileList.Count + serverTestSslDataList.Count + serverTestSslFileList.Count;
            }
            if (isSymbolicLinkMode && !string.IsNullOrEmpty(ftpSslPath))
            {
                // リンク作成用の変数が指定されている場合のみシンボリックリンク作成を行う
                cnt += SYMBOLIC_LINK_UPLOAD_FILE_COUNT;
            }
            pgbProcess.Maximum = cnt;

            String tmp_httpurl;
            String tmp_ftpsslpath;
            // For the test target the test lists, test URL and test ssl path take the place of the
            // main ones, so the shared steps below work on test_.
            if (TargetSite == TARGET_SITE.TEST_SITE)
            {
                serverDataList = serverTestDataList;
                serverHtmlFileList = serverTestFileList;
                serverSslDataList = serverTestSslDataList;
                serverSslFileList = serverTestSslFileList;
                tmp_httpurl = httpTestUrl;
                tmp_ftpsslpath = ftpTestSslPath;
            }
            else
            {
                tmp_httpurl = httpUrl;
                tmp_ftpsslpath = ftpSslPath;
            }
            if (cancelFlg)
                return false;
            // サーバ上のファイルを削除
            SetProcessMessage("サーバ上のファイルを削除しています。");
            // リンク削除指示を受け付けている場合
            if ((UploadMode == UPLOAD_MODE.UPDATE_OVERWRITE) ^ sslUse)
            {
                // The links are dropped when exactly one of UPDATE_OVERWRITE and sslUse is true,
                // e.g. an overwrite upload without SSL, or a full update with it; a failed drop
                // stops the upload.
                if (!DropSslImgDirectory(serverSslFileList, tmp_httpurl, tmp_ftpsslpath))
                {
                    return false;
                }
            }
            //
            if (UploadMode == UPLOAD_MODE.ALL_DELETE_UPLOAD)
            {
                // 差分アップロードの場合は、本サイトのフォルダを先に削除
                if (!Site_ServerDataDelete(serverDataList, serverHtmlFileList))
                {
                    return false;
                }
                if (!Site_ServerDataDelete(serverSslDataList, serverSslFileList))
                {
                    return false;
                }
            }
            // ローカルからアップロード
            SetProcessMessage("サーバへファイルをアップロードしています。");
            // Main-site order: create folders, make the ssl links, upload www then ssl files, then
            // remove the test site. The links come before the www upload because the link step
            // clears the helper CGI's ProcessFlg, which keeps that upload from sending it.
            if (TargetSite == TARGET_SITE.MAIN_SITE)
            {   
                // ディレクトリ作成
                if (!Site_CreateDirectory(localHtmlPath, ftpHtmlPath, localDataList))
                {
                    return false;
                }
                if (!Site_CreateDirectory(localSslPath, ftpSslPath, localSslDataList))
                {
                    return false;
                }
                if (!CreateSslImgDirectory(localHtmlFileList, httpUrl, ftpSslPath))
                {
                    return false;
                }
                if (!Site_LocalDataUpload(localHtmlPath, ftpHtmlPath, localHtmlFileList))
                {
                    return false;
                }
                if (!Site_LocalDataUpload(localSslPath, ftpSslPath, localSslFileList))
                {
                    return false;
                }
                SetProcessMessage("テストサイトを削除しています。");
                // テストサイトの削除
                ftpProcess.ClearExcludePath();
                // For the test-site removal only the blog stays excluded, so the test folders'
                // contents can be deleted.
                ftpProcess.AddExcludePath(ftpBlogPath);
                if (!DropSslImgDirectory(serverTestSslFileList, httpTestUrl, ftpTestSslPath))
                {
                    return false;
                }
                if (!Site_ServerDataDelete(serverTestDataList, serverTestFileList))
                {
                    return false;
                }
                if (!Site_ServerDataDelete(serverTestSslDataList, serverTestSslFileList))
                {
                    return false;
                }
                ftpProcess.ClearExcludePath();
                // All exclusions and allow paths are cleared before the test roots themselves are
                // removed; the test ssl root is excluded again only when the drop CGI was found
                // missing.
                ftpProcess.ClearAllowPath();
                // リンク削除用【CGIが削除出来ない場合は、ディレクトリの削除が出来ない】
                if (isDropSymbolicLinkCgiNotFound)
                {
                    // CGIが無かった場合は整合性がないため配下以下を除外対象とする
                    ftpProcess.AddExcludePath(ftpTestSslPath);
                }
                if (!Site_TestDirDelete(ftpTestHtmlPath, ftpTestSslPath))
                {
                    return false;
                }
            }
            else
            {
                // テストサイトのアップロード
                // テストサイトへアップロードする場合は、削除は行わない
                // ディレクトリ作成
                if (!Site_CreateDirectory(localHtmlPath, ftpTestHtmlPath, localDataList))
                {
                    return false;
                }
                if (!Site_CreateDirectory(localSslPath, ftpTestSslPath, localSslDataList))
                {
                    return false;
                }
                if (!CreateSslImgDirectory(localHtmlFileList, httpTestUrl, ftpTestSslPath))
                {
                    return false;
                }
                if (!Site_LocalDataUpload(localHtmlPath, ftpTestHtmlPath, localHtmlFileList))
                {
                    return false;
                }
                if (!Site_LocalDataUpload(localSslPath, ftpTestSslPath, localSslFileList))
                {
                    return false;
                }
            }
            //
            // 終了処理(サイト用テーブルの更新)
            SetProcessMessage("終了処理を行っています。");
            try
            {
                this.Refresh();
                System.Windows.Forms.Application.DoEvents();
                // The uploaded lists are recorded for the target site; GetSiteFileInfo reads this
                // record on the next overwrite upload.
                logic.SetSiteFileInfo(localDataList, localHtmlFileList, localSslDataList, localSslFileList, TargetSite);
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
                return false;
            }
            ftpProcess.DoClose();
            CountupProgressValue();
            //
            return true;
        }
        #endregion
        #region ダウンロードプロセス
        /// <summary>
        /// ダウンロードプロセス
        /// </summary>
        /// <returns></returns>
        private bool FtpDownload()
        {
            P0902List dataList = new P0902List();
            P0902List fileList = new P0902List();

            SetProcessMessage("ダウンロード開始");
            // Download loads only the allow lists, since nothing is chmodded here.
            GetAllowList();
            //
            // プログレスバーの設定
            // 以降の分割数をサーバ登録ファイル件数にて設定し直すので
            // ここでは最大値を設定し直す
            // 以前の値は途中のデータ収集のプログレスバー制御に使用する
            pgbProcess.Maximum = 100;
            pgbProcess.Minimum = 0;
            pgbProcess.Value = 0;
            //
            // 除外パス設定
            // blogフォルダはずっと残しておきたいので、常に除外フォルダに指定
            ftpProcess.ClearExcludePath();
            ftpProcess.AddExcludePath(ftpBlogPath);
            ftpProcess.AddExcludePath(ftpTestHtmlPath);
            ftpProcess.AddExcludePath(ftpTestSslPath);
            // HTML ログ関連ディレクトリ除外
            string PGDir = ftpHtmlPath + "/cgi-bin/";
            // The log folder under the html root and the listed folders under cgi-bin are
            // registered as excluded paths for the listing below.
            ftpProcess.AddExcludePath(ftpHtmlPath + "/" + LOG_DIRECTORY);
            ftpProcess.AddExcludePath(PGDir + CGI_DIRECTORY);
            ftpProcess.AddExcludePath(PGDir + JS_DIRECTORY);
            ftpProcess.AddExcludePath(PGDir + LOGGER_DIRECTORY);
            ftpProcess.AddExcludePath(PGDir + MODULE_DIRECTORY);
            ftpProcess.AddExcludePath(PGDir + ORDER_DIRECTORY);
            ftpProcess.AddExcludePath(PGDir + SESSION_DIRECTORY);
            // サーバ上のファイルを取得
            if (!ServerConnect())
            {
                return false;
            }
            SetProcessMessage("サーバ上のファイルを確認しています。");
            //バージョン確認用ファイルの取得、チェック
            if (!GetSiteVersionFile())
            {
                //ファイルの取得ができなかった場合はエラー終了
                siteVersionFileTransferErrorFlg = true;
                // A missing or unfetched version file sets siteVersionFileTransferErrorFlg, which
                // the close button turns into Retry.
                AppendLog("指定されたサイトはダウンロードできません。");
                AppendLog("※ホストの初期フォルダが正しいか確認してください。");
                AppendLog("※ネットワークエラーが発生していないか確認してください。");
                return false;
            }
            if (cancelFlg)
                return false;
            //バージョン確認
            if (!IsAllowSiteVersion())
            {
                //取得したファイルがバージョンチェック出来なかった場合はエラー終了
                siteVersionErrorFlg = true;
                // A version the check rejects sets siteVersionErrorFlg, which gives No on close.
                AppendLog("指定されたサイトはダウンロードできません。バージョン情報を確認してください。");
                return false;
            }

            if (cancelFlg)
                return false;
            if (!ftpProcess.GetServerDirectoryFileAsc(ftpHtmlPath, dataList, fileList))
            {
                return false;
            }
            // Two steps are taken for the single listing; only the html tree is downloaded in this
            // mode.
            CountupProgressValue();
            CountupProgressValue();
            // Nothing to download is still success, but fileNotFoundFlg makes the close button
            // return Ignore.
            if ((dataList.Count + fileList.Count) <= 0)
            {
                // ダウンロード対象がひとつもない場合は処理を終了する
                fileNotFoundFlg = true;
                AppendLog("ダウンロードするファイルがありません。");
                return true;
            }
            // Maximum = steps taken so far + one per folder and file, e.g. 2 + 10 + 40 = 52.
            pgbProcess.Maximum = pgbProcess.Value + dataList.Count + fileList.Count;
            //
            if (cancelFlg)
                return false;
            // サーバからダウンロード
            SetProcessMessage("サーバからファイルをダウンロードしています。");
            // Folders are created locally before any file is fetched into them.
            if (!Site_ServerDataDownload(ftpHtmlPath, localHtmlPath, dataList, fileList))
            {
                return false;
            }
            CountupProgressValue();
            ftpProcess.DoClose();
            return true;
        }
        #endregion
        #region サイトデータ削除処理
        /// <summary>
        /// サイトデータ削除
        /// </summary>
        /// <returns></returns>
        private bool FtpSiteDataDelete()
        {
            // Lists for a site that is not targeted stay empty and add nothing to the bar or to
            // the deletion.
            P0902List dataList = new P0902List();
            P0902List fileList = new P0902List();
            P0902List dataTestList = new P0902List();
            P0902List fileTestList = new P0902List();
            P0902List dataSslList = new P0902List();
            P0902List fileSslList = new P0902List();
            P0902List dataSslTestList = new P0902List();
            P0902List fileSslTestList = new P0902List();

            SetProcessMessage("サイトのデータのみ削除開始");
            GetAllowList();
            // プログレスバーの設定
            pgbProcess.Maximum = 100;
            pgbProcess.Minimum = 0;
            pgbProcess.Value = 0;

            // 除外パス設定
            ftpProcess.ClearExcludePath();
            ftpProcess.AddExcludePath(ftpBlogPath);
            ftpProcess.AddExcludePath(ftpTestHtmlPath);
            ftpProcess.AddExcludePath(ftpTestSslPath);

            if (!ServerConnect())
            {
                return false;
            }
            SetProcessMessage("サーバ上のファイルを確認しています。");
            // MAIN_SITE and ALL_SITE list the main site here; TEST_SITE and ALL_SITE list the test
            // site below.
            if (TargetSite == TARGET_SITE.MAIN_SITE || TargetSite == TARGET_SITE.ALL_SITE)
            {
                if (!ftpProcess.GetServerDirectoryFileDesc(ftpHtmlPath, dataList, fileList))
                {
                    return false;
                }
                if (!ftpProcess.GetServerDirectoryFileDesc(ftpSslPath, dataSslList, fileSslList))
                {
                    return false;
                }
                CountupProgressValue();
            }
            if (cancelFlg)
                return false;
            if (TargetSite == TARGET_SITE.TEST_SITE || TargetSite == TARGET_SITE.ALL_SITE)
            {
                if (!ftpProcess.GetServerDirectoryFileDesc(ftpTestHtmlPath, dataTestList, fileTestList))
                {
                    return false;
                }
                if (!ftpProcess.GetServerDirectoryFileDesc(ftpTestSslPath, dataSslTestList, fileSslTestList))
                {
                    return false;
                }
                CountupProgressValue();
            }
            // Empty lists count zero, so Maximum covers only the targeted sites.
            pgbProcess.Maximum = pgbProcess.Value + dataList.Count + fileList.Count + dataSslList.Count + fileSslList.Count + dataTestList.Count + fileTestList.Count + dataSslTestList.Count + fileSslTestList.Count;

            if (cancelFlg)
                return false;
            // For each targeted site the links are dropped first, then files and folders are
            // deleted; a failed drop stops the whole deletion.
            SetProcessMessage("サーバ上のファイルを削除しています。");
            // サーバ上のファイルを削除
            if (TargetSite == TARGET_SITE.MAIN_SITE || TargetSite == TARGET_SITE.ALL_SITE)
            {
                if (!DropSslImgDirectory(fileSslList, httpUrl, ftpSslPath))
                {
                    return false;
                }
                if (!Site_ServerDataDelete(dataList, fileList))
                {
                    return false;
                }
                if (!Site_ServerDataDelete(dataSslList, fileSslList))
                {
                    return false;
                }
            }
            if (TargetSite == TARGET_SITE.TEST_SITE || TargetSite == TARGET_SITE.ALL_SITE)
            {
                if (!DropSslImgDirectory(fileSslTestList, httpTestUrl, ftpTestSslPath))
                {
                    return false;
                }
                if (!Site_ServerDataDelete(dataTestList, fileTestList))
                {
                    return false;
                }
                if (!Site_ServerDataDelete(dataSslTestList, fileSslTestList))
                {
                    return false;
                }
                // Only the test branch removes its root folders; the main roots are emptied but
                // left in place.
                ftpProcess.ClearExcludePath();
                ftpProcess.ClearAllowPath();
                // リンク削除用【CGIが削除出来ない場合は、ディレクトリの削除が出来ない】
                if (isDropSymbolicLinkCgiNotFound)
                {
                    // CGIが無かった場合は整合性がないため配下以下を除外対象とする
                    ftpProcess.AddExcludePath(ftpTestSslPath);
                }
                if (!Site_TestDirDelete(ftpTestHtmlPath, ftpTestSslPath))
                {
                    return false;
                }
            }
            //
            // 終了処理(サイト用テーブルの削除)
            SetProcessMessage("終了処理を行っています。");
            try
            {
                this.Refresh();
                System.Windows.Forms.Application.DoEvents();
                P0902Logic logic = new P0902Logic();
                logic.DelSiteFileInfo(TargetSite);
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
                return false;
            }
            CountupProgressValue();
            ftpProcess.DoClose();
            return true;
        }
        #endregion
        #region サイト閉鎖処理
        /// <summary>
        /// サイト閉鎖
        /// </summary>
        /// <returns></returns>
        private bool FtpSiteClose()
        {
            P0902List dataList = new P0902List();
            P0902List fileList = new P0902List();
            P0902List dataTestList = new P0902List();
            P0902List fileTestList = new P0902List();
            P0902List dataSslList = new P0902List();
            P0902List fileSslList = new P0902List();
            P0902List dataSslTestList = new P0902List();
            P0902List fileSslTestList = new P0902List();
            
            SetProcessMessage("サイトの閉鎖開始");
            // Unlike the other routines, closing adds an allow pattern for everything under the
            // blog folder and sets no exclusions, so the blog is removed with the rest. The
            // pattern is the escaped blog path anchored at the start, e.g. ^/public_html/blog.*$.
            GetAllowList();
            // blogフォルダの除外を解除
            ftpProcess.AddAllowPath("^" + Regex.Escape(ftpBlogPath) + ".*$");
            // プログレスバーの設定
            pgbProcess.Maximum = 100;
            pgbProcess.Minimum = 0;
            pgbProcess.Value = 0;

            // 除外パス設定
            ftpProcess.ClearExcludePath();

            if (!ServerConnect())
            {
                return false;
            }
            SetProcessMessage("サーバ上のファイルを確認しています。");
            if (!ftpProcess.GetServerDirectoryFileDesc(ftpHtmlPath, dataList, fileList))
            {
                return false;
            }
            if (!ftpProcess.GetServerDirectoryFileDesc(ftpSslPath, dataSslList, fileSslList))
            {
                return false;
            }
            CountupProgressValue();
            if (cancelFlg)
                return false;
            if (!ftpProcess.GetServerDirectoryFileDesc(ftpTestHtmlPath, dataTestList, fileTestList))
            {
                return false;
            }
            if (!ftpProcess.GetServerDirectoryFileDesc(ftpTestSslPath, dataSslTestList, fileSslTestList))
            {
                return false;
            }
            CountupProgressValue();
            // All eight lists are counted, since every tree is deleted.
            pgbProcess.Maximum = pgbProcess.Value + dataList.Count + fileList.Count + dataSslList.Count + fileSslList.Count + dataTestList.Count + fileTestList.Count + dataSslTestList.Count + fileSslTestList.Count;

            if (cancelFlg)
                return false;
            // Main site first, then test site, each with its links dropped before deletion;
            // afterwards the test roots are removed while the main roots stay.
            SetProcessMessage("サーバ上のファイルを削除しています。");
            // サーバ上のファイルを削除
            if (!DropSslImgDirectory(fileSslList, httpUrl, ftpSslPath))
            {
                return false;
            }
            if (!Site_ServerDataDelete(dataList, fileList))
            {
                return false;
            }
            if (!Site_ServerDataDelete(dataSslList, fileSslList))
            {
                return false;
            }
            if (!DropSslImgDirectory(fileSslTestList, httpTestUrl, ftpTestSslPath))
            {
                return false;
            }
            if (!Site_ServerDataDelete(dataTestList, fileTestList))
            {
                return false;
            }
            if (!Site_ServerDataDelete(dataSslTestList, fileSslTestList))
            {
                return false;
            }
            ftpProcess.ClearExcludePath();
            ftpProcess.ClearAllowPath();
            // リンク削除用【CGIが削除出来ない場合は、ディレクトリの削除が出来ない】
            if (isDropSymbolicLinkCgiNotFound)
            {
                // CGIが無かった場合は整合性がないため配下以下を除外対象とする
                ftpProcess.AddExcludePath(ftpTestSslPath);
            }
            if (!Site_TestDirDelete(ftpTestHtmlPath, ftpTestSslPath))
            {
                return false;
            }
            //
            // 終了処理(サイト用テーブルの削除)
            SetProcessMessage("終了処理を行っています。");
            try
            {
                this.Refresh();
                System.Windows.Forms.Application.DoEvents();
                P0902Logic logic = new P0902Logic();
                logic.DelSiteFileInfo(TARGET_SITE.CLOSE_SITE);
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
                return false;
            }
            CountupProgressValue();
            ftpProcess.DoClose();
            return true;
        }
        #endregion
        #region ブログアップロードプロセス
        /// <summary>
        /// ブログアップロードプロセス
        /// </summary>
        /// <returns></returns>
        private bool FtpBlogUpload()
        {
            P0902List localBlogDataList = new P0902List();
            P0902List localBlogFileList = new P0902List();

            SetProcessMessage("ブログアップロード開始");
            // Blog uploads use their own permission tables and load no allow lists.
            GetBlogPermissionInfo();
            //
            // プログレスバーの設定
            // 以降の分割数をローカル登録ファイル件数にて設定し直すので
            // ここでは最大値を設定し直す
            // 以前の値は途中のデータ収集のプログレスバー制御に使用する
            pgbProcess.Maximum = 100;
            pgbProcess.Minimum = 0;
            pgbProcess.Value = 0;
            //
            // 除外パス設定
            ftpProcess.ClearExcludePath();
            //
            // ローカルファイルの取得
            SetProcessMessage("アップロードするファイルを確認しています。");
            long blogFileSize = 0;
            // Here localSitePath is the blog's own local folder, collected as a single tree.
            try
            {
                // html用のデータとファイル
                FTPProcess.GetLocalDirectoryFile(localSitePath, ref blogFileSize, localBlogDataList, localBlogFileList);
                CountupProgressValue();
                if (cancelFlg)
                    return false;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                return false;
            }
            if ((localBlogDataList.Count + localBlogFileList.Count) <= 0)
            {
                // アップロード対象がひとつもない場合は処理を終了する
                AppendLog("アップロードするファイルがありません。");
                return false;
            }

            // blogフォルダのディレクトリ情報を取得する
            P0902Data blogPath = new P0902Data();
            // An entry for the local folder itself is built and put first in the folder list, so
            // Site_CreateDirectory handles it before any of its subfolders.
            DirectoryInfo dirInfo = new DirectoryInfo(localSitePath);
            blogPath.LocalFullPath = dirInfo.FullName;
            blogPath.Name = dirInfo.Name;
            blogPath.Type = Dart.PowerTCP.SecureFtp.EntryType.Directory;
            blogPath.LastUpdate = dirInfo.LastWriteTime;
            blogPath.FileSize = 0;
            // 取得したディレクトリ情報をリストの先頭へ追加する
            localBlogDataList.Insert(0, blogPath);
            //
            // ブログのサイトのサイズチェック
            if (!IsUploadCapacity(blogFileSize))
            {
                return false;
            }
            //
            // サーバ上のファイル一覧の取得
            SetProcessMessage("サーバ上のファイルを確認しています。");
            if (!ServerConnect())
            {
                return false;
            }
            // umask設定
            if (!ftpProcess.DoUmask(FTP_UMASK))
            {
                return false;
            }
            // プログレスバーの設定
            int cnt = pgbProcess.Value + localBlogDataList.Count + localBlogFileList.Count;
            // Maximum = steps taken so far + blog folders, including the inserted root entry, +
            // blog files.
            pgbProcess.Maximum = cnt;
            if (cancelFlg)
                return false;
            //
            // ローカルからアップロード
            SetProcessMessage("サーバへファイルをアップロードしています。");
            // ディレクトリ作成
            if (!Site_CreateDirectory(localSitePath, ftpBlogPath, localBlogDataList))
            {
                return false;
            }
            if (!Site_LocalDataUpload(localSitePath, ftpBlogPath, localBlogFileList))
            {
                return false;
            }
            //
            // 終了処理(サイト用テーブルの更新)
            SetProcessMessage("終了処理を行っています。");
            try
            {
                this.Refresh();
                System.Windows.Forms.Application.DoEvents();
                P0902Logic logic = new P0902Logic();
                logic.SetSiteFileInfoBlog(localBlogDataList, localBlogFileList);

            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
                return false;
            }
            ftpProcess.DoClose();
            CountupProgressValue();
            //
            return true;
        }
        #endregion
        #region ローカル削除プロセス
        /// <summary>
        /// ローカルデータ削除
        /// </summary>
        /// <returns></returns>
        private bool LocalDelete()
        {
            P0902List localHtmlDataList = new P0902List();
            P0902List localHtmlFileList = new P0902List();
            P0902List localSslDataList = new P0902List();
            P0902List localSslFileList = new P0902List();

            // The two trees below the local site folder are local and server; localSitePath
            // already ends with a backslash, so C:\site\ gives C:\site\local and C:\site\server.
            String tmp_html_path = localSitePath + "local";
            String tmp_ssl_path = localSitePath + "server";

            SetProcessMessage("ローカルデータ削除開始");

            // プログレスバーの設定
            pgbProcess.Maximum = 100;
            pgbProcess.Minimum = 0;
            pgbProcess.Value = 0;

            // ローカルファイルの取得
            SetProcessMessage("削除するファイルを確認しています。");
            long htmlFileSize = 0;
            long sslFileSize = 0;
            try
            {
                // html用のデータとファイル
                List<String> exc_dirs = new List<string>();
                // Exclusion patterns are escaped with a placeholder inside and then filled in; the
                // img and doc folders and the emulateIE7 file directly under local are kept. E.g.
                // for C:\site\local the folder pattern becomes ^(C:\\site\\local\\img).*$.
                string replace_str = @"^(" + Regex.Escape(tmp_html_path + @"\" + REPLACE_STRING_DIR) + ").*$";
                exc_dirs.Add(replace_str.Replace(REPLACE_STRING_DIR, IMG_DIRECTORY));
                exc_dirs.Add(replace_str.Replace(REPLACE_STRING_DIR, "doc"));
                List<String> exc_files = new List<string>();
                string replace_file_str = @"^(" + Regex.Escape(tmp_html_path + @"\" + REPLACE_STRING_FILE) + @")$";
                exc_files.Add(replace_file_str.Replace(REPLACE_STRING_FILE, "emulateIE7"));
                FTPProcess.GetLocalDirectoryFileDesc(tmp_html_path, ref htmlFileSize, localHtmlDataList, localHtmlFileList, exc_dirs, exc_files);
                CountupProgressValue();
                if (cancelFlg)
                    return false;
                // ssl、img、doc用のデータとファイル
                FTPProcess.GetLocalDirectoryFileDesc(tmp_ssl_path, ref sslFileSize, localSslDataList, localSslFileList, null, null);
                CountupProgressValue();
                if (cancelFlg)
                    return false;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                return false;
            }

            // Nothing to delete counts as success here.
            if ((localHtmlDataList.Count + localHtmlFileList.Count + localSslDataList.Count + localSslFileList.Count) <= 0)
            {
                // 削除対象がひとつもない場合は処理を終了する
                AppendLog("削除するファイルはありません。");
                return true;
            }

            // プログレスバーの設定
            pgbProcess.Maximum = pgbProcess.Value + localHtmlDataList.Count + localHtmlFileList.Count + localSslDataList.Count + localSslFileList.Count;

            if (cancelFlg)
                return false;
            //
            // ローカルファイルの削除
            try
            {
                // In each tree files go before folders, and the html tree before the ssl tree. An
                // exception, such as a folder that still holds something, ends the run as a
                // failure.
                if (!Local_DataDelete(localHtmlDataList, localHtmlFileList))
                    return false;
                if (!Local_DataDelete(localSslDataList, localSslFileList))
                    return false;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                return false;
            }

            CountupProgressValue();
            //
            return true;
        }
        #endregion
        #region 未使用ファイル調査プロセス
        /// <summary>
        /// 未使用ファイル調査
        /// </summary>
        /// <returns></returns>
        public bool UnusedFileResearch(P0902List unusedFileList)
        {
            // Public so it can run with a caller's list; from RunProcess it gets the form's own
            // field. It lists the server's www and ssl trees and collects each plain file whose
            // server path is absent from the last recorded upload of TargetSite.
            P0902List dataList = new P0902List();
            P0902List fileList = new P0902List();
            P0902List dataSslList = new P0902List();
            P0902List fileSslList = new P0902List();

            SetProcessMessage("未使用ファイル調査開始");

            // プログレスバーの設定
            pgbProcess.Maximum = 100;
            pgbProcess.Minimum = 0;
            pgbProcess.Value = 0;

            // FTP処理接続
            InitFtpControl();

            // 転送許可ファイルリスト取得
            GetAllowList(true);

            // アップロード済み有効ファイル存在チェック用の正規表現を設定
            ftpProcess.AddAllowPath("^" + Regex.Escape(ftpHtmlPath) + @"/[^/]*$");
            // Allow patterns are added for any entry directly under the www root and, when set,
            // the ssl root; ^/public_html/[^/]*$ matches /public_html/index.html but not
            // /public_html/img/a.gif.
            if (!string.IsNullOrEmpty(ftpSslPath))
            {
                // sslフォルダが指定されている場合
                ftpProcess.AddAllowPath("^" + Regex.Escape(ftpSslPath) + @"/[^/]*$");
            }

            // 除外パス設定
            ftpProcess.ClearExcludePath();
            ftpProcess.AddExcludePath(ftpBlogPath);
            ftpProcess.AddExcludePath(ftpTestHtmlPath);
            ftpProcess.AddExcludePath(ftpTestSslPath);

            // サイトファイル情報より最終アップロード情報を取得
            SetProcessMessage("アップロード済みのファイルを確認しています。");
            P0902List lastUploadList;
            try
            {
                P0902Logic logic = new P0902Logic();
                // The last recorded upload for TargetSite is the reference list that server files
                // are compared against.
                lastUploadList = logic.GetSiteFileInfo(TargetSite);
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
                return false;
            }

            // サーバ上のhtml、sslフォルダを取得
            SetProcessMessage("サーバ上のファイルを確認しています。");
            if (!ServerConnect())
            {
                return false;
            }
            if (!ftpProcess.DoUmask(FTP_UMASK))
            {
                return false;
            }
            if (!ftpProcess.GetServerDirectoryFileDesc(ftpHtmlPath, dataList, fileList))
            {
                return false;
            }
            if (!ftpProcess.GetServerDirectoryFileDesc(ftpSslPath, dataSslList, fileSslList))
            {
                return false;
            }
            // プログレスバーの設定
            CountupProgressValue();
            // The connection is closed before the comparison, which needs only the listings
            // already taken.
            ftpProcess.DoClose();

            // this.fileList is the field, not the local listing of the same name. With no list
            // given, a new one is created and stored there for FileList, and the list is emptied
            // either way.
            if (unusedFileList == null)
            {
                unusedFileList = new P0902List();
                this.fileList = unusedFileList;
            }
            unusedFileList.Clear();

            // 指定されたフォルダのファイルから管理していないファイルのみ取得する
            if (!SetUnusedFileList(fileList, lastUploadList, unusedFileList))
            {
                return false;
            }
            if (!SetUnusedFileList(fileSslList, lastUploadList, unusedFileList))
            {
                return false;
            }
            //
            SetProcessMessage("処理は正常に終了しました。");
            return true;
        }
        #endregion
        #region 共通処理
        /// <summary>
        /// サーバ接続
        /// </summary>
        /// <returns></returns>
        private bool ServerConnect()
        {
            // A NOOP decides whether the server answers; on failure the connection error message
            // is shown and the calling routine stops.
            if (!ftpProcess.DoNoop())
            {
                // サーバ接続
                AdvanceMessageBox adv_msg = new AdvanceMessageBox();
                adv_msg.Show(MESSAGE_ID_E003);
                return false;
            }
            return true;
        }

        #region 対象以外のサイト削除処理
        /// <summary>
        /// テストフォルダ削除
        /// </summary>
        /// <param name="html_dir"></param>
        /// <param name="ssl_dir"></param>
        /// <returns></returns>
        private bool Site_TestDirDelete(string html_dir, string ssl_dir)
        {
            // A successful change into a folder is taken as proof that it exists. The working
            // folder then goes back to / before removal; a failed rmdir is ignored, but failing to
            // return to / stops with false.
            if (ftpProcess.DoCwd(html_dir))
            {
                if (!ftpProcess.DoCwd("/"))
                {
                    return false;
                }
                if (!ftpProcess.DoRmdir(html_dir))
                {
                }
            }
            if (ftpProcess.DoCwd(ssl_dir))
            {
                if (!ftpProcess.DoCwd("/"))
                {
                    return false;
                }
                if (!ftpProcess.DoRmdir(ssl_dir))
                {
                }
            }
            return true;
        }
        #endregion

        #region サーバ上のディレクトリ削除処理
        /// <summary>
        /// サーバ上のディレクトリを削除する
        /// シンボリックリンク指示削除が失敗した場合は、
        /// リンクファイルのスキップも行う
        /// </summary>
        /// <param name="server_dir"></param>
        /// <param name="server_file"></param>
        /// <returns></returns>
        private bool Site_ServerDataDelete(P0902List server_dir, P0902List server_file)
        {
            // Nothing is deleted if the change to / fails.
            if (!ftpProcess.DoCwd("/"))
            {
                AppendLog("カレントディレクトリの移動に失敗しました。");
                return false;
            }

            // シンボリックリンク指示ファイルの削除に失敗した場合に、
            // リンクファイルがあったディレクトリはスキップするようにする
            List<string> isDropCGIFailFileList = new List<string>();
            // ファイルを削除
            foreach (P0902Data data in server_file)
            {
                // Plain files are deleted, and failures are logged and skipped; any other entry
                // type is left alone and its path remembered.
                if (data.Type == Dart.PowerTCP.SecureFtp.EntryType.File)
                {
                    if (!ftpProcess.DoDelete(data.ServerFullPath))
                    {
                        string tmp_str = "ファイルは削除できませんでした。スキップします。";
                        AppendLog(String.Format("{0} : {1}", tmp_str, data.ServerFullPath));
                        log.Warn(String.Format("{0}, {1}, {2}, {3}", tmp_str, data.ServerFullPath, data.FileSize.ToString(), data.Permission));
                    }
                }
                else
                {
                    // リンクの場合
                    DebugWriteLine("server file delete skip (file link) : " + data.Name);
                    isDropCGIFailFileList.Add(data.ServerFullPath);
                }
                // One progress step per entry, deleted or skipped, matching the counts the callers
                // put into Maximum.
                CountupProgressValue();
                if (cancelFlg)
                    return false;
            }

            // ディレクトリを削除
            foreach (P0902Data data in server_dir)
            {
                // A folder that cannot be removed is warned about only when no remembered link
                // path starts with its path; a link left inside it stops the removal, which gets
                // only a debug line.
                if (!ftpProcess.DoRmdir(data.ServerFullPath))
                {
                    if (!IsFindList(isDropCGIFailFileList, data.ServerFullPath))
                    {
                        string tmp_str = "ディレクトリは削除できませんでした。スキップします。";
                        AppendLog(String.Format("{0} : {1}", tmp_str, data.ServerFullPath));
                        log.Warn(String.Format("{0}, {1}, {2}, {3}", tmp_str, data.ServerFullPath, data.FileSize.ToString(), data.Permission));
                    }
                    else
                    {
                        DebugWriteLine("server directory delete skip (file link) : " + data.Name);
                    }
                }
                CountupProgressValue();
                if (cancelFlg)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// サーバ上のファイルを削除する
        /// </summary>
        /// <param name="fileList"></param>
        /// <returns></returns>
        private bool Site_ServerFileDelete(P0902List fileList)
        {
            // Removes the link helper files; like Site_ServerDataDelete it deletes only plain
            // files, skips other entries and steps the bar once per entry.
            if (!ftpProcess.DoCwd("/"))
            {
                AppendLog("カレントディレクトリの移動に失敗しました。");
                return false;
            }

            // ファイルを削除
            foreach (P0902Data data in fileList)
            {
                if (data.Type == Dart.PowerTCP.SecureFtp.EntryType.File)
                {
                    if (!ftpProcess.DoDelete(data.ServerFullPath))
                    {
                        string tmp_str = "ファイルは削除できませんでした。スキップします。";
                        AppendLog(String.Format("{0} : {1}", tmp_str, data.ServerFullPath));
                        log.Warn(String.Format("{0}, {1}, {2}, {3}", tmp_str, data.ServerFullPath, data.FileSize.ToString(), data.Permission));
                    }
                }
                else
                {
                    // リンクの場合
                    DebugWriteLine("server file delete skip (file link) : " + data.Name);
                }
                CountupProgressValue();
                if (cancelFlg)
                    return false;
            }

            return true;
        }
        /// <summary>
        /// ファイルリストの中から指定したフォルダを調べる
        /// </summary>
        /// <param name="list"></param>
        /// <param name="dir"></param>
        /// <returns></returns>
        private bool IsFindList(List<string> list, string dir)
        {
            // Prefix test, e.g. dir /public_html/img matches a remembered path
            // /public_html/img/a.gif.
            foreach (string line in list)
            {
                if (line.StartsWith(dir))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region ディレクトリ作成処理
        /// <summary>
        /// ディレクトリ作成
        /// </summary>
        /// <param name="localPath"></param>
        /// <param name="serverPath"></param>
        /// <param name="local_dir"></param>
        /// <returns></returns>
        private bool Site_CreateDirectory(string localPath, string serverPath, P0902List local_dir)
        {
            AppendLog("ディレクトリを作成しています。：" + serverPath);
            foreach (P0902Data data in local_dir)
            {
                // The server path is set on every entry, whether it is created or not.
                data.ServerFullPath = CreateServerPath(localPath, serverPath, data.LocalFullPath);
                if (data.ProcessFlg)
                {
                    // The permission for the path is looked up before mkdir, stored on the entry
                    // and applied unless noPermission is set; a failed mkdir or chmod stops the
                    // whole upload.
                    data.Permission = ftpProcess.GetDirectoryPermission(data.ServerFullPath);
                    if (!ftpProcess.DoMkdir(data.ServerFullPath))
                    {
                        return false;
                    }
                    if (!noPermission && !ftpProcess.DoChmod(data.ServerFullPath, data.Permission))
                    {
                        return false;
                    }
                }
                CountupProgressValue();
                if (cancelFlg)
                    return false;
            }
            return true;
        }
        #endregion
        #region ローカルファイルアップロード
        /// <summary>
        /// ローカルファイルアップロード
        /// </summary>
        /// <param name="local_file"></param>
        /// <returns></returns>
        private bool Site_LocalDataUpload(string localPath, string serverPath, P0902List local_file)
        {
            // Normal upload: only entries with ProcessFlg set are sent.
            return Site_LocalDataUpload(localPath, serverPath, local_file, false);
        }
        /// <summary>
        /// ローカルファイルアップロード
        /// </summary>
        /// <param name="local_file"></param>
        /// <returns></returns>
        private bool Site_LocalDataUpload(string localPath, string serverPath, P0902List local_file, bool isCreateLinkMode)
        {
            if (!isCreateLinkMode)
            {
                AppendLog("ファイルをアップロードしています。：" + serverPath);
            }
            foreach (P0902Data data in local_file)
            {
                data.ServerFullPath = CreateServerPath(localPath, serverPath, data.LocalFullPath);
                // Link mode sends every entry regardless of ProcessFlg; otherwise an unchanged
                // file only gets its server path set and a progress step.
                if ((isCreateLinkMode) || (data.ProcessFlg))
                {
                    data.Permission = ftpProcess.GetFilePermission(data.ServerFullPath);
                    // A failed store or chmod ends the upload with false; unlike deletion, there
                    // is no skip-and-continue.
                    if (!ftpProcess.DoStore(data.LocalFullPath, data.ServerFullPath, data.TransferMode))
                    {
                        return false;
                    }
                    if (!noPermission && !ftpProcess.DoChmod(data.ServerFullPath, data.Permission))
                    {
                        return false;
                    }
                }
                CountupProgressValue();
                if (cancelFlg)
                    return false;
            }
            return true;
        }
        #endregion
        #region サーバファイルダウンロード
        /// <summary>
        /// サーバファイルダウンロード
        /// </summary>
        /// <param name="server_dir"></param>
        /// <param name="server_file"></param>
        /// <returns></returns>
        private bool Site_ServerDataDownload(string serverPath, string localPath, P0902List server_dir, P0902List server_file)
        {
            foreach (P0902Data data in server_dir)
            {
                // Local paths are derived from the server paths; existing folders are reused, and
                // a folder that cannot be created stops the download.
                data.LocalFullPath = CreateLocalPath(serverPath, localPath, data.ServerFullPath);
                if (!System.IO.Directory.Exists(data.LocalFullPath))
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(data.LocalFullPath);
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex.Message);
                        AppendLog("ローカルディレクトリの作成に失敗しました。");
                        return false;
                    }
                }
                CountupProgressValue();
                if (cancelFlg)
                    return false;
            }
            foreach (P0902Data data in server_file)
            {
                // Only plain files are fetched; links are skipped with a debug line but still step
                // the bar.
                if (data.Type == Dart.PowerTCP.SecureFtp.EntryType.File)
                {
                    data.LocalFullPath = CreateLocalPath(serverPath, localPath, data.ServerFullPath);
                    if (!ftpProcess.DoRetr(data.ServerFullPath, data.LocalFullPath, data.TransferMode))
                    {
                        return false;
                    }
                }
                else
                {
                    DebugWriteLine("download file skip (file link) : " + data.Name);
                }
                CountupProgressValue();
                if (cancelFlg)
                    return false;
            }
            return true;
        }
        #endregion
        #region ディレクトリ・ファイルのアクセス権限登録
        /// <summary>
        /// ディレクトリのアクセス権限登録
        /// </summary>
        private void GetPermissionInfo()
        {
            // Each resource line is split on tabs after its \r is removed. Lines with an empty
            // first column are skipped, and the second column is passed to the FTP object before
            // the first, so every other line needs at least two columns.
            string[] dirList = Resources.dir_permission.Split(_lineSeparators);
            foreach (string line in dirList)
            {
                string tmp_line = line.Replace("\r", "");
                string[] item = tmp_line.Split(_itemSeparators);
                if (item != null && !string.IsNullOrEmpty(item[0]))
                {
                    if (!string.IsNullOrEmpty(item[0]))
                    {
                        ftpProcess.AddDirPermission(item[1], item[0]);
                    }
                }
            }
            // ファイルのアクセス権限を登録
            string[] fileList = Resources.file_permission.Split(_lineSeparators);
            foreach (string line in fileList)
            {
                string tmp_line = line.Replace("\r", "");
                string[] item = tmp_line.Split(_itemSeparators);
                if (item != null && !string.IsNullOrEmpty(item[0]))
                {
                    if (!string.IsNullOrEmpty(item[0]))
                    {
                        ftpProcess.AddFilePermission(item[1], item[0]);
                    }
                }
            }
        }
        /// <summary>
        /// ブログ用ディレクトリのアクセス権限登録
        /// </summary>
        private void GetBlogPermissionInfo()
        {
            // Same layout as GetPermissionInfo, but no line is skipped, so each line of the blog
            // resources must hold at least two tab-separated columns.
            string[] dirList = Resources.blog_dir_permission.Split(_lineSeparators);
            foreach (string line in dirList)
            {
                string tmp_line = line.Replace("\r", "");
                string[] item = tmp_line.Split(_itemSeparators);
                ftpProcess.AddDirPermission(item[1], item[0]);
            }
            // ファイルのアクセス権限を登録
            string[] fileList = Resources.blog_file_permission.Split(_lineSeparators);
            foreach (string line in fileList)
            {
                string tmp_line = line.Replace("\r", "");
                string[] item = tmp_line.Split(_itemSeparators);
                ftpProcess.AddFilePermission(item[1], item[0]);
            }
        }
        #endregion
        #region 転送ディレクトリ・ファイルリストの取得
        /// <summary>
        /// アップロード・ダウンロード対象のディレクトリとファイルを登録
        /// </summary>
        /// <param name="isDirectory"></param>
        private void GetAllowList(bool isDirectory)
        {
            // The html and ssl roots, main and test, are regex-escaped and given a trailing slash,
            // so the templates can use them as literal prefixes.
            String replace_html_str = Regex.Escape(ftpHtmlPath) + "/";
            String replace_ssl_str = Regex.Escape(ftpSslPath) + "/";
            String replace_test_html_str = Regex.Escape(ftpTestHtmlPath) + "/";
            String replace_test_ssl_str = Regex.Escape(ftpTestSslPath) + "/";

            if (isDirectory)
            {
                string[] KeyList = Resources.allow_dir_list.Split(_lineSeparators);
                foreach (string line in KeyList)
                {
                    if (!string.IsNullOrEmpty(line) && line.Trim().Length > 0)
                    {
                        // Each template line is registered twice, once with the main roots and
                        // once with the test roots; e.g. [@www@]x with root /public_html gives
                        // /public_html/x and /public_html/test_/x. Trim also removes the \r left
                        // by the \n split.
                        string tmp_line = line.Replace(REPLACE_STRING_WWW, replace_html_str);
                        tmp_line = tmp_line.Replace(REPLACE_STRING_SSL, replace_ssl_str);
                        ftpProcess.AddAllowPath(tmp_line.Trim());
                        tmp_line = line.Replace(REPLACE_STRING_WWW, replace_test_html_str);
                        tmp_line = tmp_line.Replace(REPLACE_STRING_SSL, replace_test_ssl_str);
                        ftpProcess.AddAllowPath(tmp_line.Trim());
                    }
                }
            }
            else
            {
                string[] KeyList = Resources.allow_file_list.Split(_lineSeparators);
                foreach (string line in KeyList)
                {
                    if (!string.IsNullOrEmpty(line) && line.Trim().Length > 0)
                    {
                        string tmp_line = line.Replace(REPLACE_STRING_WWW, replace_html_str);
                        tmp_line = tmp_line.Replace(REPLACE_STRING_SSL, replace_ssl_str);
                        ftpProcess.AddAllowPath(tmp_line.Trim());
                        tmp_line = line.Replace(REPLACE_STRING_WWW, replace_test_html_str);
                        tmp_line = tmp_line.Replace(REPLACE_STRING_SSL, replace_test_ssl_str);
                        ftpProcess.AddAllowPath(tmp_line.Trim());
                    }
                }
            }
        }
        private void GetAllowList()
        {
            GetAllowList(true);
            GetAllowList(false);
        }
        #endregion
        #region ローカルファイル削除
        /// <summary>
        /// ローカルファイル削除
        /// </summary>
        /// <param name="local_dir"></param>
        /// <param name="local_file"></param>
        /// <returns></returns>
        private bool Local_DataDelete(P0902List local_dir, P0902List local_file)
        {
            foreach (P0902Data data in local_file)
            {
                // 読み取り専用ならその属性を外す
                if ((File.GetAttributes(data.LocalFullPath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    // XOR clears only the read-only bit and keeps the other attributes;
                    // File.Delete refuses a read-only file.
                    File.SetAttributes(data.LocalFullPath, File.GetAttributes(data.LocalFullPath) ^ FileAttributes.ReadOnly);
                }
                File.Delete(data.LocalFullPath);
                AppendLog("delete local file : " + data.LocalFullPath);
                CountupProgressValue();
                if (cancelFlg)
                    return false;
            }
            foreach (P0902Data data in local_dir)
            {
                // Non-recursive Directory.Delete throws when a folder still holds anything, and
                // LocalDelete treats that as failure.
                System.IO.Directory.Delete(data.LocalFullPath, false);
                AppendLog("delete local directory : " + data.LocalFullPath);
                CountupProgressValue();
                if (cancelFlg)
                    return false;
            }
            return true;
        }
        #endregion
        #region FTPサーバフルパス作成
        /// <summary>
        /// FTPサーバフルパス作成
        /// </summary>
        /// <param name="localPath"></param>
        /// <param name="serverPath"></param>
        /// <param name="targetPath"></param>
        private string CreateServerPath(string localPath, string serverPath, string targetPath)
        {
            string server_path = serverPath;
            if (!server_path.EndsWith("/"))
            {
                server_path = server_path + "/";
            }
            // Every occurrence of localPath is replaced by the server root with a slash, then
            // backslashes become slashes; e.g. C:\site\www\img\a.gif with local root C:\site\www\
            // and server root /public_html gives /public_html/img/a.gif.
            return targetPath.Replace(localPath, server_path).Replace("\\", "/");
        }
        #endregion
        #region ローカルフルパス作成
        /// <summary>
        /// ローカルフルパス作成
        /// </summary>
        /// <param name="serverPath"></param>
        /// <param name="localPath"></param>
        /// <param name="targetPath"></param>
        private string CreateLocalPath(string serverPath, string localPath, string targetPath)
        {
            string local_path = localPath;
            if (!local_path.EndsWith("\\"))
            {
                local_path = local_path + "\\";
            }
            // Every occurrence of serverPath is replaced by the local root with a trailing
            // backslash, then slashes become backslashes.
            return targetPath.Replace(serverPath, local_path).Replace("/", "\\");
        }
        #endregion
        #region アップロードサイズチェック
        /// <summary>
        /// アップロードサイズチェック
        /// </summary>
        /// <param name="uploadSize"></param>
        /// <returns></returns>
        private bool IsUploadCapacity(long uploadSize)
        {
            // Whole megabytes, truncated, plus the 20 MB margin must not exceed the capacity: 300
            // MB of files against a 300 MB site gives 320 > 300 and fails, while 280 MB gives
            // exactly 300 and passes.
            if (((uploadSize / 1024) / 1024) + FTP_UPLOAD_SIZE_MARGIN > FtpSiteMaxCapacity)
            {
                AdvanceMessageBox adv_msg = new AdvanceMessageBox();
                adv_msg.Show(MESSAGE_ID_W015);
                return false;
            }

            return true;
        }
        #endregion
        #region 最終更新ファイル情報チェック
        /// <summary>
        /// 最終更新ファイル情報チェック
        /// 最終日時と同じ日時、ファイルサイズで、かつディレクトリの直下にあるファイルは除外
        /// </summary>
        /// <param name="uploadList"></param>
        /// <param name="lastUploadList"></param>
        private void SetUploadFileFlg(P0902List uploadList, P0902List lastUploadList)
        {
            // サイト更新の学習で最終でファイルアップロードしていた場合、
            // 最終日時と同じ日時、ファイルサイズで、かつ
            // ディレクトリの直下にあるファイルは除外
            if (lastUploadList.Count <= 0)
            {
                return;
            }
            // Only files and links are compared, matched by local full path against the recorded
            // list; entries with no recorded match, and all folders, keep the ProcessFlg they
            // already had.
            foreach (P0902Data upload in uploadList)
            {
                if (upload.Type == Dart.PowerTCP.SecureFtp.EntryType.File || upload.Type == Dart.PowerTCP.SecureFtp.EntryType.Link)
                {
                    foreach (P0902Data lastData in lastUploadList)
                    {
                        if (lastData.LocalFullPath == upload.LocalFullPath)
                        {
                            TimeSpan date = upload.LastUpdate - lastData.LastUpdate;
                            // A size change, or a local time more than 2 seconds newer, marks the
                            // file for upload; e.g. the same size and 1.5 s newer stays skipped,
                            // and so does an older local time with the same size.
                            if (lastData.FileSize != upload.FileSize || date.TotalSeconds > 2.0)
                            {
                                upload.ProcessFlg = true;
                            }
                            else
                            {
                                upload.ProcessFlg = false;
                            }
                            break;
                        }
                    }
                }
            }
        }
        #endregion
        #region サイトのバージョン情報をサーバから取得
        /// <summary>
        /// サイトのバージョン情報をサーバから取得
        /// </summary>
        private bool GetSiteVersionFile()
        {
            // E.g. root /public_html gives /public_html/cgi-bin/config_data.cgi. It is fetched in
            // ASCII mode into the local site folder, and both a successful transfer and the local
            // file's presence are required.
            string svFileServerPath = ftpHtmlPath + DIR_SEPARATOR + SITE_VERSION_FILE_PATH + SITE_VERSION_FILE;
            string svFileLocalPath = localSitePath + SITE_VERSION_FILE;
            if (!ftpProcess.DoRetr(svFileServerPath, svFileLocalPath, P0902List.TRANSFER_MODE.ASCII))
            {
                return false;
            }
            if (!File.Exists(svFileLocalPath))
            {
                return false;
            }
            return true;
        }
        #endregion
        #region サイトバージョンのチェック
        /// <summary>
        /// サイトバージョンのチェック
        /// </summary>
        private bool IsAllowSiteVersion()
        {
            // Reads the copy that GetSiteVersionFile stored, so it must run after that call
            // succeeds; the decision itself is B0201.SiteVersionCheck's.
            string svFilePath = localSitePath + SITE_VERSION_FILE;
            return B0201.SiteVersionCheck(svFilePath);
        }
        #endregion
        #region 未使用ファイルの抽出
        /// <summary>
        /// サーバ上のファイルリストが管理していないファイルかを調べる
        /// </summary>
        /// <param name="server_file"></param>
        /// <param name="lastUploadList"></param>
        /// <returns></returns>
        private bool SetUnusedFileList(P0902List server_file, P0902List lastUploadList, P0902List unusedFileList)
        {
            foreach (P0902Data checkData in server_file)
            {
                // Only plain files are checked, each against every recorded entry by server path,
                // so links and folders are never reported; a file with no match is added, and a
                // cancel stops the scan with false.
                if (checkData.Type == Dart.PowerTCP.SecureFtp.EntryType.File)
                {
                    bool isFind = false;
                    foreach (P0902Data lastData in lastUploadList)
                    {
                        if (lastData.ServerFullPath == checkData.ServerFullPath)
                        {
                            isFind = true;
                            break;
                        }
                    }
                    if (!isFind)
                    {
                        // サイト管理していないファイルはリストに追加する
                        unusedFileList.Add(checkData);
                    }
                }
                if (cancelFlg)
                    return false;
            }
            return true;
        }
        #endregion
        #endregion
        #region ステータス出力
        /// <summary>
        /// ローカルログ出力
        /// </summary>
        /// <param name="msg"></param>
        private void DebugWriteLine(string msg)
        {
            // The prefix marks lines from this form in the shared debug log.
            log.Debug(" -- P0902:" + msg);
        }
        #endregion
    }
}
