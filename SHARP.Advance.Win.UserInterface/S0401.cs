/*
 * Runs a settings sub-form that lets the user open a blog on their site or, once it is open,
 * rename its link title and view it in a browser. On load, S0401Logic supplies the server and blog
 * settings, and BlogFlg in the blog settings decides which button caption, explanation and title
 * button appear. Each button and the closing prompt save through SaveBlogData. SaveBlogData
 * validates the title and starts a database transaction. It then either updates only the title or,
 * for a blog not yet opened, asks for confirmation, uploads the blog files by FTP and stores the
 * new blog settings. The shared AdvanceProperties.IsEditedSubForm flag is raised by every title
 * edit and cleared on load or after a successful save; it decides whether closing the form prompts
 * to save.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System;

using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserInterface;
using System.ComponentModel;

namespace SHARP.Advance.Win.UserInterface
{

    /// <summary>
    /// Sub-form derived from BaseSubForm whose state lives in the blogSetting and serverSetting
    /// fields, loaded when the form loads, and in the shared edit flag.
    /// </summary>
    public class S0401 : BaseSubForm
    {
        #region "定数定義"
        /// <summary>
        /// 情報メッセージID(変更されました。)
        /// </summary>
        private const string MESSAGE_ID_I001 = "I001";
        /// <summary>
        /// 確認メッセージID(msg Q_005)
        /// </summary>
        private const string MESSAGE_ID_Q005 = "Q005";
        /// <summary>
        /// 確認メッセージID(ブログ開設の際にFTPでデータをアップ)
        /// </summary>
        private const string MESSAGE_ID_Q019 = "Q019";
        /// <summary>
        /// メッセージID(W003)
        /// </summary>
        private const string MESSAGE_ID_W003 = "W003";
        /// <summary>
        /// ボタンのキャプション(ブログ開設)
        /// </summary>
        private const string BUTTON_CAPTION_NON_OPEN = @"ブログ開設";
        /// <summary>
        /// 説明文のキャプション(ブログ開設)
        /// </summary>
        private static readonly string LABEL_CAPTION_NON_OPEN = @"ブログを開設する場合は、ブログ開設ボタンをクリックしてください。Webブラウザが起動して、ブログ初期設定ページが表示されます。 " + System.Environment.NewLine + "" + System.Environment.NewLine + "Webブラウザの起動まで時間がかかる場合があります。";
        /// <summary>
        /// ボタンのキャプション(ブログあり)
        /// </summary>
        private const string BUTTON_CAPTION_OPEN = @"ブログ表示";
        /// <summary>
        /// 説明文のキャプション(ブログあり)
        /// </summary>
        private static readonly string LABEL_CAPTION_OPEN = "ブログを表示する場合は、ブログ表示ボタンをクリックしてください。Webブラウザが起動して、ブログページを表示します。" + System.Environment.NewLine + "" + System.Environment.NewLine + "Webブラウザの起動まで時間がかかる場合があります。";
        /// <summary>
        /// ブログのパス
        /// </summary>
        private const string BLOG_PATH = "blog";
        ///<summary>
        /// ブログページの名前
        /// </summary>
        private const string BLOG_FILE_PATH = "ms.cgi";
        #endregion "定数定義"

        #region "クラス変数定義"
        /// <summary>
        /// Logger created in the constructor; every exception caught by the handlers below is
        /// written here.
        /// </summary>
        private Logging log;
        /// <summary>
        /// Blog settings read in InitializeForm. BlogFlg picks the open or not-yet-open path
        /// everywhere, and the save helpers update BlogFlg, BlogUri and Title in place so the form
        /// reflects a save without reloading.
        /// </summary>
        private S0401ModuleBlog blogSetting;
        /// <summary>
        /// Server settings read in InitializeForm; they supply the FTP connection values for
        /// OpenBlog and the site Url from which GetBlogPath builds the blog address.
        /// </summary>
        private S0401Server serverSetting;
        #endregion "クラス変数定義"
        #region "標準のメソッド・イベント処理"

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S0401()
        {
            InitializeComponent();
            // The logger is keyed by the declaring type, S0401.
            log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }

        #endregion "標準のメソッド・イベント処理"

        #region Form Event
        /// <summary>
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void S0401_Load(object sender, EventArgs e)
        {
            try
            {
                //初期表示をする。
                S0401Logic logic = new S0401Logic();
                // Setting txbBlogTitle.Text inside InitializeForm fires TextChanged, whose
                // EditForm handler raises the edit flag; the flag is cleared on the next line so a
                // freshly loaded form is not treated as edited.
                this.InitializeForm(logic);
                AdvanceProperties.IsEditedSubForm = false;
            }
            catch (Exception ex)
            {
                // If loading fails, the settings fields may stay null; the error is logged, a
                // generic message is shown and the form stays open.
                log.Error(ex);
                AdvanceMessageBox msg = new AdvanceMessageBox();
                msg.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 編集中にフォームが閉じられる変わろとしているときに発生するイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void S0401_FormClosing(object sender, FormClosingEventArgs e)
        {
            AdvanceMessageBox msg;

            try
            {
                //データを保存してから閉じてください。
                bool isCheck = AdvanceProperties.IsEditedSubForm;
                // The prompt appears only when the title has been edited since load or the last
                // successful save; otherwise the form closes without asking.
                if (isCheck)
                {
                    msg = new AdvanceMessageBox();
                    switch (msg.Show(MESSAGE_ID_Q005))
                    {
                        // 保存する。
                        case DialogResult.Yes:
                            // For a blog not yet opened, SaveBlogData also asks whether to open it
                            // and uploads files; declining that, a failed check or a failed upload
                            // returns false and keeps the form open.
                            isCheck = this.SaveBlogData();
                            if (!isCheck)
                            {
                                e.Cancel = true;
                            }
                            break;
                        // 保存せずに閉じる。
                        case DialogResult.No:
                            // Clearing the flag discards the edit so later close checks do not ask
                            // again.
                            AdvanceProperties.IsEditedSubForm = false;
                            break;
                        // 閉じない
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception leaves e.Cancel as it was, so the close goes ahead after the error
                // message unless it had already been cancelled.
                log.Error(ex);
                msg = new AdvanceMessageBox();
                msg.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 編集中フラグ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void EditForm(object sender, EventArgs e)
        {
            // Wired to txbBlogTitle.TextChanged, so any change, including one made by code, marks
            // the form as edited.
            AdvanceProperties.IsEditedSubForm = true;
        }

        /// <summary>
        /// 「変更」ボタンを押したとき
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnChangeTitle_Click(object sender, EventArgs e)
        {
            try
            {
                // This button is shown only once the blog is open, so SaveBlogData takes its
                // title-only branch here; I001 is shown only when it returns true.
                if (this.SaveBlogData())
                {
                    // {0}が変更されました。
                    AdvanceMessageBox msg = new AdvanceMessageBox();
                    msg.Show(MESSAGE_ID_I001);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox msg = new AdvanceMessageBox();
                msg.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 設定ボタンを「ブログ開設」または、「ブログ表示」ページへ移動します。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            AdvanceMessageBox msg;

            // BlogFlg selects between just viewing the blog and opening it first; if opening is
            // declined or fails, SaveBlogData returns false and the form keeps its not-yet-open
            // captions.
            try
            {
                //ブログの設定がされているか
                if (this.blogSetting.BlogFlg)
                {
                    //ブログの設定がされているので、ブログページを表示します。
                    this.ViewBlogSettingSite();
                }
                else
                {
                    //ブログの設定がされていないので、ブログを開設します。
                    if (this.SaveBlogData())
                    {
                        // On success SaveBlogData has already set BlogFlg and BlogUri in
                        // blogSetting, so the form switches to its opened state here and the
                        // browser opens on the newly built address; a later click takes the first
                        // branch.
                        msg = new AdvanceMessageBox();
                        msg.Show(MESSAGE_ID_I001);
                        this.btnChangeTitle.Visible = true;
                        this.btnSetting.Text = BUTTON_CAPTION_OPEN;
                        this.lblBlogExplanation.Text = LABEL_CAPTION_OPEN;
                        //ブログの設定がされているので、ブログページを表示します。
                        this.ViewBlogSettingSite();
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                msg = new AdvanceMessageBox();
                msg.ShowUnKnownError();
            }
        }
        #endregion Form Event

        #region abstruct method
        /// <summary>
        /// データ保存処理
        /// </summary>
        /// <returns>成功：True 失敗：False</returns>
        public override bool SaveData()
        {
            bool result = true;

            return result;
        }
        #endregion abstruct method
        #region 初期表示

        /// <summary>
        /// フォームの初期表示を行う。
        /// </summary>
        /// <param name="logic">画面のロジック</param>
        private void InitializeForm(S0401Logic logic)
        {
            //サーバー設定の取得
            this.serverSetting = logic.GetServerSetting();
            //ブログ設定の取得
            this.blogSetting = logic.GetBlogSetting();

            // Both branches show the stored title and differ only in the title button and
            // captions. The not-yet-open state hides the title button, so a title is stored only
            // together with opening the blog.
            if (this.blogSetting.BlogFlg)
            {
                this.txbBlogTitle.Text = this.blogSetting.Title;
                this.btnChangeTitle.Visible = true;
                this.btnSetting.Text = BUTTON_CAPTION_OPEN;
                this.lblBlogExplanation.Text = LABEL_CAPTION_OPEN;
            }
            else
            {
                this.txbBlogTitle.Text = this.blogSetting.Title;
                this.btnChangeTitle.Visible = false;
                this.btnSetting.Text = BUTTON_CAPTION_NON_OPEN;
                this.lblBlogExplanation.Text = LABEL_CAPTION_NON_OPEN;
            }
        }

        /// <summary>
        /// ブログページのURLを返します。
        /// </summary>
        /// <param name="basePath">サイトのURL</param>
        /// <returns>ブログページのURL</returns>
        private string GetBlogPath(string basePath)
        {
            // Joins the site URL with the fixed blog path, adding a slash only when missing: a
            // base of "abc" or "abc/" both yield "abc/blog/ms.cgi", and an empty base yields
            // "/blog/ms.cgi". A null base throws at EndsWith.
            string path = basePath;
            if (!basePath.EndsWith("/"))
            {
                path += "/";
            }
            path += BLOG_PATH + "/" + BLOG_FILE_PATH;
            return path;
        }

        #endregion 初期表示
        #region テキストアバンス処理
        /// <summary>
        ///Webページを開きます。設定ページかブログページ
        /// </summary>
        /// <returns>成功：True 失敗：False</returns>
        private bool ViewBlogSettingSite()
        {
            try
            {
                // The URL is handed to xdg-open, which opens it in the default browser (Mono opens no
                // URL itself). If that fails, the error is shown and false is returned instead of throwing.
                System.Diagnostics.Process.Start("xdg-open", this.blogSetting.BlogUri);
                return true;
            }
            catch (Exception ex)
            {
                //ブラウザを開けないとき
                this.log.Error(ex.Message);
                AdvanceMessageBox msg = new AdvanceMessageBox();
                msg.ShowUnKnownError(ex);
                return false;
            }
        }

        /// <summary>
        /// ブログのデフォルトファイルをFTPでサーバーへアップします。
        /// </summary>
        /// <returns></returns>
        private bool OpenBlog()
        {
            DialogResult dr;
            // P0902 is a modal upload dialog configured entirely through properties before
            // ShowDialog; all FTP connection values come from serverSetting.
            P0902 upload = new P0902();

            upload.FtpServer = this.serverSetting.FtpAddr;
            upload.FtpUser = this.serverSetting.Ftpid;
            upload.FtpPassword = this.serverSetting.Passwd;
            upload.FtpHtmlDir = this.serverSetting.HtmlInitFolder;
            upload.FtpSiteMaxCapacity = this.serverSetting.MaxCapaSite;
            upload.Mode = P0902.PROCESS_MODE.FTP_BLOG_UPLOAD;
            upload.TargetSite = P0902.TARGET_SITE.MAIN_SITE;
            upload.UploadMode = P0902.UPLOAD_MODE.UPDATE_OVERWRITE;
            // AppPath and the folder name are joined without a separator, so AppPath must already
            // end with one for the local blog folder to be found.
            upload.LocalSitePath = AdvanceProperties.AppPath + BLOG_PATH;
            upload.TitleWindow = "データ転送中";
            upload.TitleMain = "ブログのデータをアップロードしています。";
            upload.TitleRate = "転送率";

            // ShowDialog blocks until the upload dialog finishes, and the dialog is closed
            // explicitly afterwards. Only DialogResult.OK counts as a successful upload; cancel or
            // any other result returns false.
            dr = upload.ShowDialog(this);
            upload.Close();
            if (dr == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// データを保存します。
        /// </summary>
        /// <returns>成功：True 失敗：False</returns>
        private bool SaveBlogData()
        {

            S0401Logic logic;                                             //ロジッククラス
            // The current cursor is saved so the finally block can restore it on every exit,
            // including the early returns and the error path.
            Cursor loginCurrent = Cursor.Current;           //現在のカーソル
            AdvanceDataAcccessUtil dac;                                     //DB
            AdvanceMessageBox msg;
            bool result;
            try
            {
                //カーソルを砂時計にする。
                Cursor.Current = Cursors.WaitCursor;
                logic = new S0401Logic();

                //  入力チェック
                result = this.InputCheck();
                // Validation runs before the transaction begins, so a rejected title needs no
                // rollback.
                if (!result)
                {
                    return false;
                }

                dac = new AdvanceDataAcccessUtil();
                // The database writes of this save, including the job scheduling below, go through
                // this one dac.
                dac.BeginTrans();

                // ブログ開設済みか
                if (this.blogSetting.BlogFlg)
                {
                    // An already open blog only updates its title; no confirmation or upload
                    // happens.
                    this.SaveBlogTitleData(logic, dac);
                }
                else
                {
                    // Opening asks Q019 with the second button as default, and only Yes goes on to
                    // the FTP upload. The database write happens only after the upload succeeds,
                    // so declining or a failed upload rolls back and returns false with the edit
                    // flag still set.
                    msg = new AdvanceMessageBox();
                    //Yesで、ブログファイルをアップロードして、ブログを開設します。
                    //それ以外では、ブログは開設されません。
                    if (msg.Show(MESSAGE_ID_Q019, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        //ブログファイルをアップロードする。
                        if (this.OpenBlog())
                        {
                            //データベースへ格納する。
                            this.SaveBlogData(logic, dac);
                        }
                        else
                        {
                            //データベースへ格納しない。
                            dac.Rollback();

                            return false;
                        }
                    }
                    else
                    {
                        //データベースへ格納しない。
                        dac.Rollback();

                        return false;
                    }
                }
                //時間設定の出力ジョブをスケジュールする。
                JobSchedule sche = new JobSchedule();
                // Reached only on the title-only path or after a successful open; the scheduling
                // is keyed by the form id S0401 and uses the same transaction.
                sche.Schedule("S0401", dac);
                // Cleared only after every step succeeded, so a close after this save does not
                // prompt again.
                AdvanceProperties.IsEditedSubForm = false;   //編集中フラグをfalseに戻します。

            }
            catch (Exception ex)
            {
                // Any exception from validation, the dialogs, the logic calls or scheduling ends
                // here with false, so callers skip their follow-up step.
                log.Error(ex.Message);
                msg = new AdvanceMessageBox();
                msg.ShowUnKnownError(ex);
                return false;
            }
            finally
            {
                //カーソルを元に戻す
                Cursor.Current = loginCurrent;
            }
            return true;
        }

        /// <summary>
        ///  入力チェック
        /// </summary>
        /// <returns></returns>
        private bool InputCheck()
        {
            // Holds the two substitution values for W003: the field name and the list of rules the
            // title must meet.
            string[] substitution;                                  //代入文字列
            AdvanceMessageBox msg;

            //リンクタイトル
            if (this.txbBlogTitle.Text.Trim().Length <= 0 || this.txbBlogTitle.TextLength > this.txbBlogTitle.MaxLength)
            {
                // The title fails when it is empty or whitespace only after trimming, or when its
                // length exceeds MaxLength (128). MaxLength limits typing but not text set by
                // code, such as a stored title loaded in InitializeForm, so the second test
                // catches a long stored title.
                substitution = new string[] { "リンクタイトル", System.Environment.NewLine + "・必ず入力してください。" 
                        + System.Environment.NewLine + "・128文字以内で入力してください。" };
                msg = new AdvanceMessageBox();
                msg.Show(MESSAGE_ID_W003, substitution);
                // Selecting the whole title lets the user retype it at once.
                this.txbBlogTitle.SelectAll();
                return false;
            }
            return true;
        }

        /// <summary>
        /// ブログを開設するか、タイトルのみ変更の時の結線する情報をセットします。
        /// </summary>
        /// <param name="logic"></param>
        /// <param name="dac"></param>
        private void SaveBlogData(S0401Logic logic, AdvanceDataAcccessUtil dac)
        {
            // Marks the blog as open and builds BlogUri from the site Url before storing, so
            // blogSetting already describes the opened blog when SaveBlogData returns and
            // btnSetting_Click opens the browser on it.
            this.blogSetting.BlogFlg = true;
            this.blogSetting.BlogUri = this.GetBlogPath(this.serverSetting.Url);
            this.blogSetting.Title = this.txbBlogTitle.Text;

            logic.SetOpenBlog(this.blogSetting, dac);
        }

        /// <summary>
        /// タイトルのみ変更の時の結線する情報をセットします。
        /// </summary>
        /// <param name="logic"></param>
        /// <param name="dac"></param>
        private void SaveBlogTitleData(S0401Logic logic, AdvanceDataAcccessUtil dac)
        {
            // Keeps the in-memory title in step with the stored one; only the title text is passed
            // to SetModuleBlog.
            this.blogSetting.Title = this.txbBlogTitle.Text;
            logic.SetModuleBlog(this.txbBlogTitle.Text, dac);
        }
        #endregion テキストアバンス処理

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Controls created in InitializeComponent; txbBlogTitle has MaxLength 128, which
        /// InputCheck enforces, and its TextChanged goes to EditForm.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblBlogExplanation;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.TextBox txbBlogTitle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnChangeTitle;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose and not from
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblBlogExplanation = new System.Windows.Forms.Label();
            this.btnSetting = new System.Windows.Forms.Button();
            this.txbBlogTitle = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnChangeTitle = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(25, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "ブログ開設";
            // 
            // lblBlogExplanation
            // 
            this.lblBlogExplanation.AutoSize = true;
            this.lblBlogExplanation.Location = new System.Drawing.Point(33, 209);
            this.lblBlogExplanation.Name = "lblBlogExplanation";
            this.lblBlogExplanation.Size = new System.Drawing.Size(711, 42);
            this.lblBlogExplanation.TabIndex = 1;
            this.lblBlogExplanation.Text = "ブログを開設する場合は、ブログ開設ボタンをクリックしてください。Webブラウザが起動して、ブログ初期設定ページが表示されます。\r\n\r\nWebブラウザの起動まで時間がかかる場合があります。";
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new System.Drawing.Point(328, 278);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(120, 27);
            this.btnSetting.TabIndex = 2;
            this.btnSetting.Text = "ブログ開設";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // txbBlogTitle
            // 
            this.txbBlogTitle.Location = new System.Drawing.Point(130, 108);
            this.txbBlogTitle.MaxLength = 128;
            this.txbBlogTitle.Name = "txbBlogTitle";
            this.txbBlogTitle.Size = new System.Drawing.Size(269, 21);
            this.txbBlogTitle.TabIndex = 3;
            this.txbBlogTitle.TextChanged += new System.EventHandler(this.EditForm);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(48, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "リンクタイトル";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(48, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(563, 28);
            this.label4.TabIndex = 1;
            this.label4.Text = "ブログページへのリンクに表示する文字列を入力してください。\r\n※ブログページへのリンクは、ブログ開設後にサイトデザインの機能選択・並び替え画面で設定できます。";
            // 
            // btnChangeTitle
            // 
            this.btnChangeTitle.Location = new System.Drawing.Point(405, 104);
            this.btnChangeTitle.Name = "btnChangeTitle";
            this.btnChangeTitle.Size = new System.Drawing.Size(80, 27);
            this.btnChangeTitle.TabIndex = 5;
            this.btnChangeTitle.Text = "変更";
            this.btnChangeTitle.UseVisualStyleBackColor = true;
            this.btnChangeTitle.Click += new System.EventHandler(this.btnChangeTitle_Click);
            // 
            // S0401
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(776, 634);
            this.Controls.Add(this.btnChangeTitle);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txbBlogTitle);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblBlogExplanation);
            this.Controls.Add(this.label1);
            this.Name = "S0401";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S0401_FormClosing);
            this.Load += new System.EventHandler(this.S0401_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows フォーム デザイナで生成されたコード
    }
}
