using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
#if SINGLE_SCREEN_HARNESS
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must run before any window is created; SetCompatibleTextRenderingDefault
            // throws once one exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new S0607());
        }
    }
#endif

    #region UI
    /// <summary>
    /// S0607
    /// </summary>
    public class S0607 : BaseSubForm
    {
        /// <summary>
        /// The password label shows only this character, never the stored value.
        /// </summary>
        private const char passChar = '*';

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S0607));
            this.ckbSSLUse = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblSSLSiteAddress = new System.Windows.Forms.Label();
            this.lblHTMLAddress = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblFTPID = new System.Windows.Forms.Label();
            this.lblSendMailPath = new System.Windows.Forms.Label();
            this.lblPerlPath = new System.Windows.Forms.Label();
            this.lblSSLHostInitialFolder = new System.Windows.Forms.Label();
            this.lblHTMLHostInitialFolder = new System.Windows.Forms.Label();
            this.lblFTPAddress = new System.Windows.Forms.Label();
            this.lblFolderName = new System.Windows.Forms.Label();
            this.lblSiteName = new System.Windows.Forms.Label();
            this.labelSiteName = new System.Windows.Forms.Label();
            this.labelFolderName = new System.Windows.Forms.Label();
            this.labelFTPAddress = new System.Windows.Forms.Label();
            this.labelHTMLInit = new System.Windows.Forms.Label();
            this.labelURL = new System.Windows.Forms.Label();
            this.labelPerl = new System.Windows.Forms.Label();
            this.labelMail = new System.Windows.Forms.Label();
            this.labelFTPID = new System.Windows.Forms.Label();
            this.labelFTPPass = new System.Windows.Forms.Label();
            this.labelSSLInit = new System.Windows.Forms.Label();
            this.labelSSLURL = new System.Windows.Forms.Label();
            this.labelMaxSize = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblMailAddress = new System.Windows.Forms.Label();
            this.labelMailAddress = new System.Windows.Forms.Label();
            this.simpleComment1 = new SHARP.Advance.Win.UserControls.SimpleComment();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // ckbSSLUse
            // 
            this.ckbSSLUse.AutoSize = true;
            this.ckbSSLUse.Enabled = false;
            this.ckbSSLUse.Location = new System.Drawing.Point(204, 303);
            this.ckbSSLUse.Name = "ckbSSLUse";
            this.ckbSSLUse.Size = new System.Drawing.Size(15, 14);
            this.ckbSSLUse.TabIndex = 19;
            this.ckbSSLUse.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox2.Location = new System.Drawing.Point(15, 394);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(536, 1);
            this.pictureBox2.TabIndex = 65;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox1.Location = new System.Drawing.Point(15, 282);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(536, 1);
            this.pictureBox1.TabIndex = 64;
            this.pictureBox1.TabStop = false;
            // 
            // lblSSLSiteAddress
            // 
            this.lblSSLSiteAddress.AutoSize = true;
            this.lblSSLSiteAddress.Location = new System.Drawing.Point(12, 355);
            this.lblSSLSiteAddress.Name = "lblSSLSiteAddress";
            this.lblSSLSiteAddress.Size = new System.Drawing.Size(164, 14);
            this.lblSSLSiteAddress.TabIndex = 23;
            this.lblSSLSiteAddress.Text = "SSLアドレスをhttpsから記入";
            // 
            // lblHTMLAddress
            // 
            this.lblHTMLAddress.AutoSize = true;
            this.lblHTMLAddress.Location = new System.Drawing.Point(12, 136);
            this.lblHTMLAddress.Name = "lblHTMLAddress";
            this.lblHTMLAddress.Size = new System.Drawing.Size(169, 14);
            this.lblHTMLAddress.TabIndex = 8;
            this.lblHTMLAddress.Text = "HTMLアドレスをhttpから記入";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(284, 416);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(26, 14);
            this.label18.TabIndex = 27;
            this.label18.Text = "MB";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 416);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(105, 14);
            this.label17.TabIndex = 25;
            this.label17.Text = "サイトの最大容量";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 303);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 14);
            this.label14.TabIndex = 18;
            this.label14.Text = "SSLの使用";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 244);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(62, 14);
            this.lblPassword.TabIndex = 16;
            this.lblPassword.Text = "パスワード";
            // 
            // lblFTPID
            // 
            this.lblFTPID.AutoSize = true;
            this.lblFTPID.Location = new System.Drawing.Point(12, 217);
            this.lblFTPID.Name = "lblFTPID";
            this.lblFTPID.Size = new System.Drawing.Size(48, 14);
            this.lblFTPID.TabIndex = 14;
            this.lblFTPID.Text = "FTP ID";
            // 
            // lblSendMailPath
            // 
            this.lblSendMailPath.AutoSize = true;
            this.lblSendMailPath.Location = new System.Drawing.Point(12, 190);
            this.lblSendMailPath.Name = "lblSendMailPath";
            this.lblSendMailPath.Size = new System.Drawing.Size(93, 14);
            this.lblSendMailPath.TabIndex = 12;
            this.lblSendMailPath.Text = "Sendmailのパス";
            // 
            // lblPerlPath
            // 
            this.lblPerlPath.AutoSize = true;
            this.lblPerlPath.Location = new System.Drawing.Point(12, 163);
            this.lblPerlPath.Name = "lblPerlPath";
            this.lblPerlPath.Size = new System.Drawing.Size(65, 14);
            this.lblPerlPath.TabIndex = 10;
            this.lblPerlPath.Text = "Perlのパス";
            // 
            // lblSSLHostInitialFolder
            // 
            this.lblSSLHostInitialFolder.AutoSize = true;
            this.lblSSLHostInitialFolder.Location = new System.Drawing.Point(12, 328);
            this.lblSSLHostInitialFolder.Name = "lblSSLHostInitialFolder";
            this.lblSSLHostInitialFolder.Size = new System.Drawing.Size(152, 14);
            this.lblSSLHostInitialFolder.TabIndex = 21;
            this.lblSSLHostInitialFolder.Text = "SSLのホストの初期フォルダ";
            // 
            // lblHTMLHostInitialFolder
            // 
            this.lblHTMLHostInitialFolder.AutoSize = true;
            this.lblHTMLHostInitialFolder.Location = new System.Drawing.Point(12, 109);
            this.lblHTMLHostInitialFolder.Name = "lblHTMLHostInitialFolder";
            this.lblHTMLHostInitialFolder.Size = new System.Drawing.Size(163, 14);
            this.lblHTMLHostInitialFolder.TabIndex = 6;
            this.lblHTMLHostInitialFolder.Text = "HTMLのホストの初期フォルダ";
            // 
            // lblFTPAddress
            // 
            this.lblFTPAddress.AutoSize = true;
            this.lblFTPAddress.Location = new System.Drawing.Point(12, 82);
            this.lblFTPAddress.Name = "lblFTPAddress";
            this.lblFTPAddress.Size = new System.Drawing.Size(75, 14);
            this.lblFTPAddress.TabIndex = 4;
            this.lblFTPAddress.Text = "FTPアドレス";
            // 
            // lblFolderName
            // 
            this.lblFolderName.AutoSize = true;
            this.lblFolderName.Location = new System.Drawing.Point(12, 55);
            this.lblFolderName.Name = "lblFolderName";
            this.lblFolderName.Size = new System.Drawing.Size(60, 14);
            this.lblFolderName.TabIndex = 2;
            this.lblFolderName.Text = "フォルダ名";
            // 
            // lblSiteName
            // 
            this.lblSiteName.AutoSize = true;
            this.lblSiteName.Location = new System.Drawing.Point(12, 28);
            this.lblSiteName.Name = "lblSiteName";
            this.lblSiteName.Size = new System.Drawing.Size(52, 14);
            this.lblSiteName.TabIndex = 0;
            this.lblSiteName.Text = "サイト名";
            // 
            // labelSiteName
            // 
            this.labelSiteName.Location = new System.Drawing.Point(201, 28);
            this.labelSiteName.Name = "labelSiteName";
            this.labelSiteName.Size = new System.Drawing.Size(350, 14);
            this.labelSiteName.TabIndex = 1;
            this.labelSiteName.Text = "(サイト名)";
            // 
            // labelFolderName
            // 
            this.labelFolderName.Location = new System.Drawing.Point(201, 55);
            this.labelFolderName.Name = "labelFolderName";
            this.labelFolderName.Size = new System.Drawing.Size(350, 14);
            this.labelFolderName.TabIndex = 3;
            this.labelFolderName.Text = "(フォルダ名)";
            // 
            // labelFTPAddress
            // 
            this.labelFTPAddress.Location = new System.Drawing.Point(201, 82);
            this.labelFTPAddress.Name = "labelFTPAddress";
            this.labelFTPAddress.Size = new System.Drawing.Size(350, 14);
            this.labelFTPAddress.TabIndex = 5;
            this.labelFTPAddress.Text = "(FTPアドレス)";
            // 
            // labelHTMLInit
            // 
            this.labelHTMLInit.Location = new System.Drawing.Point(201, 109);
            this.labelHTMLInit.Name = "labelHTMLInit";
            this.labelHTMLInit.Size = new System.Drawing.Size(350, 14);
            this.labelHTMLInit.TabIndex = 7;
            this.labelHTMLInit.Text = "(HTTP初期フォルダ)";
            // 
            // labelURL
            // 
            this.labelURL.Location = new System.Drawing.Point(201, 136);
            this.labelURL.Name = "labelURL";
            this.labelURL.Size = new System.Drawing.Size(350, 14);
            this.labelURL.TabIndex = 9;
            this.labelURL.Text = "(URL)";
            // 
            // labelPerl
            // 
            this.labelPerl.Location = new System.Drawing.Point(201, 163);
            this.labelPerl.Name = "labelPerl";
            this.labelPerl.Size = new System.Drawing.Size(350, 14);
            this.labelPerl.TabIndex = 11;
            this.labelPerl.Text = "(Perl)";
            // 
            // labelMail
            // 
            this.labelMail.Location = new System.Drawing.Point(201, 190);
            this.labelMail.Name = "labelMail";
            this.labelMail.Size = new System.Drawing.Size(350, 14);
            this.labelMail.TabIndex = 13;
            this.labelMail.Text = "(sendMail)";
            // 
            // labelFTPID
            // 
            this.labelFTPID.Location = new System.Drawing.Point(201, 217);
            this.labelFTPID.Name = "labelFTPID";
            this.labelFTPID.Size = new System.Drawing.Size(350, 14);
            this.labelFTPID.TabIndex = 15;
            this.labelFTPID.Text = "(FTP ID)";
            // 
            // labelFTPPass
            // 
            this.labelFTPPass.Location = new System.Drawing.Point(201, 244);
            this.labelFTPPass.Name = "labelFTPPass";
            this.labelFTPPass.Size = new System.Drawing.Size(350, 14);
            this.labelFTPPass.TabIndex = 17;
            this.labelFTPPass.Text = "(パスワード)";
            // 
            // labelSSLInit
            // 
            this.labelSSLInit.Location = new System.Drawing.Point(201, 328);
            this.labelSSLInit.Name = "labelSSLInit";
            this.labelSSLInit.Size = new System.Drawing.Size(350, 14);
            this.labelSSLInit.TabIndex = 22;
            this.labelSSLInit.Text = "(SSL初期フォルダ)";
            // 
            // labelSSLURL
            // 
            this.labelSSLURL.Location = new System.Drawing.Point(201, 355);
            this.labelSSLURL.Name = "labelSSLURL";
            this.labelSSLURL.Size = new System.Drawing.Size(350, 14);
            this.labelSSLURL.TabIndex = 24;
            this.labelSSLURL.Text = "(SSL URL)";
            // 
            // labelMaxSize
            // 
            this.labelMaxSize.Location = new System.Drawing.Point(201, 416);
            this.labelMaxSize.Name = "labelMaxSize";
            this.labelMaxSize.Size = new System.Drawing.Size(77, 14);
            this.labelMaxSize.TabIndex = 26;
            this.labelMaxSize.Text = "(容量)";
            this.labelMaxSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(225, 303);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 14);
            this.label1.TabIndex = 20;
            this.label1.Text = "SSLを使用する";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox3.Location = new System.Drawing.Point(15, 450);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(536, 1);
            this.pictureBox3.TabIndex = 65;
            this.pictureBox3.TabStop = false;
            // 
            // lblMailAddress
            // 
            this.lblMailAddress.AutoSize = true;
            this.lblMailAddress.Location = new System.Drawing.Point(12, 471);
            this.lblMailAddress.Name = "lblMailAddress";
            this.lblMailAddress.Size = new System.Drawing.Size(82, 14);
            this.lblMailAddress.TabIndex = 23;
            this.lblMailAddress.Text = "メールアドレス";
            // 
            // labelMailAddress
            // 
            this.labelMailAddress.Location = new System.Drawing.Point(201, 471);
            this.labelMailAddress.Name = "labelMailAddress";
            this.labelMailAddress.Size = new System.Drawing.Size(350, 14);
            this.labelMailAddress.TabIndex = 24;
            this.labelMailAddress.Text = "(メールアドレス)";
            // 
            // simpleComment1
            // 
            this.simpleComment1.AutoSize = true;
            this.simpleComment1.BackColor = System.Drawing.Color.Transparent;
            this.simpleComment1.Comment = "現在設定されているサイトのサーバ情報です。この画面から編集はできません。\r\n編集するにはサブメニュー[表示（V）] → [サイトの公開設定（C）]へ、移動してください。";
            this.simpleComment1.CommentFont = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simpleComment1.CommentForeColor = System.Drawing.SystemColors.ControlText;
            this.simpleComment1.IconAlign = SHARP.Advance.Win.UserControls.SimpleComment.IMAGE_ALIGN.TOP;
            this.simpleComment1.IconImage = ((System.Drawing.Image)(resources.GetObject("simpleComment1.IconImage")));
            this.simpleComment1.Location = new System.Drawing.Point(15, 516);
            this.simpleComment1.Name = "simpleComment1";
            this.simpleComment1.Size = new System.Drawing.Size(503, 36);
            this.simpleComment1.TabIndex = 66;
            // 
            // S0607
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(776, 634);
            this.Controls.Add(this.simpleComment1);
            this.Controls.Add(this.ckbSSLUse);
            this.Controls.Add(this.labelMaxSize);
            this.Controls.Add(this.labelMailAddress);
            this.Controls.Add(this.labelSSLURL);
            this.Controls.Add(this.labelSSLInit);
            this.Controls.Add(this.labelFTPPass);
            this.Controls.Add(this.labelFTPID);
            this.Controls.Add(this.labelMail);
            this.Controls.Add(this.labelPerl);
            this.Controls.Add(this.labelURL);
            this.Controls.Add(this.labelHTMLInit);
            this.Controls.Add(this.labelFTPAddress);
            this.Controls.Add(this.labelFolderName);
            this.Controls.Add(this.labelSiteName);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblMailAddress);
            this.Controls.Add(this.lblSSLSiteAddress);
            this.Controls.Add(this.lblHTMLAddress);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblFTPID);
            this.Controls.Add(this.lblSendMailPath);
            this.Controls.Add(this.lblPerlPath);
            this.Controls.Add(this.lblSSLHostInitialFolder);
            this.Controls.Add(this.lblHTMLHostInitialFolder);
            this.Controls.Add(this.lblFTPAddress);
            this.Controls.Add(this.lblFolderName);
            this.Controls.Add(this.lblSiteName);
            this.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.Name = "S0607";
            this.Load += new System.EventHandler(this.S0607_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region フィールド
        private CheckBox ckbSSLUse;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Label lblSSLSiteAddress;
        private Label lblHTMLAddress;
        private Label label18;
        private Label label17;
        private Label label14;
        private Label lblPassword;
        private Label lblFTPID;
        private Label lblSendMailPath;
        private Label lblPerlPath;
        private Label lblSSLHostInitialFolder;
        private Label lblHTMLHostInitialFolder;
        private Label lblFTPAddress;
        private Label lblFolderName;
        private Label lblSiteName;
        private Label labelSiteName;
        private Label labelFolderName;
        private Label labelFTPAddress;
        private Label labelHTMLInit;
        private Label labelURL;
        private Label labelPerl;
        private Label labelMail;
        private Label labelFTPID;
        private Label labelFTPPass;
        private Label labelSSLInit;
        private Label labelSSLURL;
        private Label labelMaxSize;
        private Label label1;
        private PictureBox pictureBox3;
        private Label lblMailAddress;
        private Label labelMailAddress;
        private SHARP.Advance.Win.UserControls.SimpleComment simpleComment1;
        private Logging log;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// 画面を初期化し、ログ出力の準備を行います。
        /// </summary>
        public S0607()
        {
            InitializeComponent();
            // The logger is keyed by this form's type, so its entries are tagged S0607.
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// Load イベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを格納している EventArgs。</param>
        private void S0607_Load(object sender, EventArgs e)
        {
            try
            {
                // If loading fails, the labels not yet assigned keep their designer placeholder
                // text.
                S0607Data data = S0607Logic.GetServerData();
                labelSiteName.Text = data.SiteName;
                labelFolderName.Text = data.FolderName;
                labelFTPAddress.Text = data.FTPAddr;
                labelHTMLInit.Text = data.HTMLInitFolder;
                labelURL.Text = data.URL;
                labelPerl.Text = data.PerlPath;
                labelMail.Text = data.SendmailPath;
                labelFTPID.Text = data.FTPID;
                // The mask is as long as the password but never shorter than one character, so
                // "abc" shows "***" and an empty password still shows "*". If no row was found,
                // PASSWD is null and this line throws; the catch below then logs it and shows the
                // error box.
                labelFTPPass.Text = Convert.ToString(passChar).PadLeft(data.PASSWD.Length, passChar);
                ckbSSLUse.Checked = data.SSLUse;
                labelSSLInit.Text = data.SSLInitFolder;
                labelSSLURL.Text = data.SSLSiteAddr;
                // The number is shown bare; the unit comes from the "MB" label beside it.
                labelMaxSize.Text = Convert.ToString(data.MaxCapaSite);
                labelMailAddress.Text = data.MailAddress;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 保存処理（この画面では保存する内容はありません）
        /// </summary>
        /// <returns>常に true</returns>
        public override bool SaveData()
        {
            // The screen edits nothing, so saving always reports success.
            return true;
        }
        #endregion
    }
    #endregion

    #region DataAccess
    /// <summary>
    /// サーバ情報の照会をします。
    /// </summary>
    internal class S0607DataAccess
    {
        /// <summary>
        /// サーバ情報の照会します。
        /// </summary>
        /// <returns>照会結果(DataTable)</returns>
        internal static DataTable LoadServerInfo()
        {
            // OLE DB binds "?" by position, not by parameter name. The column order here is the
            // order GetServerData reads by index.
            string query = "SELECT "
                         + "SITE_NAME,"
                         + "FOLDER_NAME,"
                         + "FTP_ADDR,"
                         + "HTML_INIT_FOLDER,"
                         + "URL,"
                         + "PERL_PATH,"
                         + "SENDMAIL_PATH,"
                         + "FTPID,"
                         + "PASSWD,"
                         + "SSL_USE,"
                         + "SSL_SITE_INIT_FOLDER,"
                         + "SSL_SITE_ADDR,"
                         + "MAX_CAPA_SITE,"
                         + "MAIL_ADDRESS "
                         + "FROM DT_SERVER WHERE SITE_ID = ?";

            AdvanceDataAcccessUtil accessUtil = new AdvanceDataAcccessUtil();
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(query);

            // 検索実行
            cmd.Parameters.Add(new System.Data.OleDb.OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
            DataSet ds = accessUtil.Search(cmd);
            // The query gives a single result set, so only the first table is read.
            return ds.Tables[0];
        }
    }
    #endregion

    #region Logic

    /// <summary>
    /// トランザクションで受け渡しする情報
    /// </summary>
    internal class S0607Data
    {
        public string SiteName;
        public string FolderName;
        public string FTPAddr;
        public string HTMLInitFolder;
        public string URL;
        public string PerlPath;
        public string SendmailPath;
        public string FTPID;
        public string PASSWD;
        public Boolean SSLUse;
        public string SSLInitFolder;
        public string SSLSiteAddr;
        public int MaxCapaSite;
        public string MailAddress;
    }

    /// <summary>
    /// S0607で使われるLogicクラス
    /// </summary>
    internal class S0607Logic
    {
        /// <summary>
        /// サーバ情報の取得をします。
        /// </summary>
        /// <returns>サーバ情報</returns>
        internal static S0607Data GetServerData()
        {
            // 検索
            DataTable dt = S0607DataAccess.LoadServerInfo();
            S0607Data data = new S0607Data();

            // Each row overwrites the previous one, so only the last row survives. With no rows
            // every field keeps its default: null strings, false and 0.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The ItemArray indexes follow the column order of the SELECT in LoadServerInfo,
                // so a column added or moved there must be matched here.
                data.SiteName = Convert.ToString(dt.Rows[i].ItemArray[0]);
                data.FolderName = Convert.ToString(dt.Rows[i].ItemArray[1]);
                data.FTPAddr = Convert.ToString(dt.Rows[i].ItemArray[2]);
                data.HTMLInitFolder = Convert.ToString(dt.Rows[i].ItemArray[3]);
                data.URL = Convert.ToString(dt.Rows[i].ItemArray[4]);
                data.PerlPath = Convert.ToString(dt.Rows[i].ItemArray[5]);
                data.SendmailPath = Convert.ToString(dt.Rows[i].ItemArray[6]);
                data.FTPID = Convert.ToString(dt.Rows[i].ItemArray[7]);
                data.PASSWD = Convert.ToString(dt.Rows[i].ItemArray[8]);
                // Convert.ToBoolean and Convert.ToInt32 throw on a DBNull value, unlike
                // Convert.ToString, which gives an empty string.
                data.SSLUse = Convert.ToBoolean(dt.Rows[i].ItemArray[9]);
                data.SSLInitFolder = Convert.ToString(dt.Rows[i].ItemArray[10]);
                data.SSLSiteAddr = Convert.ToString(dt.Rows[i].ItemArray[11]);
                data.MaxCapaSite = Convert.ToInt32(dt.Rows[i].ItemArray[12]);
                data.MailAddress = Convert.ToString(dt.Rows[i].ItemArray[13]);
            }

            return data;
        }
    }
    #endregion
}
