/*
 * Startup splash window that checks online for a newer version while it is shown. Load reads the
 * version-check address from configuration, falling back to a built-in default, appends ver.dat
 * and sends the request. SendRequestCallBack passes the reply to the form's thread with Invoke,
 * and UpdateCheckCallback records whether an update notice is needed. The window closes only after
 * the check has finished and either the 3-second timer has run out or the user clicks;
 * IsShowVersionNotify then tells the caller the outcome.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    public class Splash : BasePopUpForm
    {
        private System.Windows.Forms.Timer timer1;
        private Panel pnlLoading;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblLoading;

        Logging log;

        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Set true when the check ends in any way, including by exception; until then the timer,
		/// clicks and mouse presses leave the window open.
		/// </summary>
		private bool isUpdateCheckFinish = false;
        /// <summary>
        /// True only when a valid version file reports a newer version; timeouts, errors and bad
        /// data leave it false.
        /// </summary>
        private bool isShowVersionNotify = false;

        private delegate void UpdateCheckDelegate(ResultRequestState state);
        /// <summary>
        /// Created once in Load and reused; Invoke needs this delegate to run UpdateCheckCallback
        /// on the form's thread.
        /// </summary>
        private UpdateCheckDelegate updateCheck;

        #region Dispose

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pnlLoading
            // 
            this.pnlLoading.BackColor = System.Drawing.Color.Transparent;
            this.pnlLoading.Controls.Add(this.lblLoading);
            this.pnlLoading.Controls.Add(this.picLoading);
            this.pnlLoading.Location = new System.Drawing.Point(11, 281);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(343, 22);
            this.pnlLoading.TabIndex = 0;
            this.pnlLoading.Visible = false;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLoading.Location = new System.Drawing.Point(28, 5);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(188, 12);
            this.lblLoading.TabIndex = 1;
            this.lblLoading.Text = "最新のバージョンを確認しています．．．";
            // 
            // picLoading
            // 
            this.picLoading.Image = global::SHARP.Advance.Win.UserInterface.Properties.Resources.loading;
            this.picLoading.Location = new System.Drawing.Point(3, 2);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(19, 19);
            this.picLoading.TabIndex = 0;
            this.picLoading.TabStop = false;
            // 
            // Splash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = global::SHARP.Advance.Win.UserInterface.Properties.Resources.splash_last;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(500, 310);
            this.Controls.Add(this.pnlLoading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Splash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Splash_Load);
            this.DoubleClick += new System.EventHandler(this.Splash_Click);
            this.Activated += new System.EventHandler(this.Splash_Activated);
            this.Click += new System.EventHandler(this.Splash_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Splash_MouseDown);
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// アプリケーションの更新有無を取得する
        /// </summary>
        public bool IsShowVersionNotify
        {
            get { return this.isShowVersionNotify; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Splash()
        {
            InitializeComponent();
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        private void Splash_Activated(object sender, EventArgs e)
        {
            // Each activation restarts a 3-second minimum display time.
            this.timer1.Interval = 3000;
            this.timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;

            // If the check has finished, the window closes now. Otherwise the loading indicator
            // appears, and closing is left to UpdateCheckCallback, which finds the timer stopped.
            if (this.isUpdateCheckFinish)
            {
                this.Close();
            }
            else
            {
                this.pnlLoading.Visible = true;
            }
        }

        private void Splash_Click(object sender, EventArgs e)
        {
            // Clicks before the check finishes are ignored.
            if (this.isUpdateCheckFinish)
            {
                this.timer1.Enabled = false;
                this.Close();
            }
        }

        private void Splash_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.isUpdateCheckFinish)
            {
                this.timer1.Enabled = false;
                this.Close();
            }
        }

        /// <summary>
        /// 画面のロード
        /// </summary>
        private void Splash_Load(object sender, EventArgs e)
        {
            try
            {
                this.pnlLoading.Visible = false;
                this.isUpdateCheckFinish = false;

                string url = AppConfigUtil.GetValue(AppConfigUtil.Key.LatestVersionConfirmUrl);
                //configが指定なしの場合は既定のバージョン確認URLを使用する
                if(string.IsNullOrEmpty(url.Trim()))
                {
                   url = "http://www.update-site.example/web/update/";
                }
                // The file name is appended directly, so a configured address needs its trailing
                // slash.
                url = url + "ver.dat";

                if (this.updateCheck == null)
                {
                    this.updateCheck = new UpdateCheckDelegate(this.UpdateCheckCallback);
                }

                HttpWebStream hws = new HttpWebStream();
                hws.SendRequest(url, this.SendRequestCallBack);
            }
            catch (Exception ex)
            {
                // If setting up the request fails, the check counts as finished, so the timer or a
                // click can still close the window.
                this.isUpdateCheckFinish = true;
                log.Error(ex);
            }
        }

        /// <summary>
        /// コールバック呼び出し用
        /// </summary>
        private void SendRequestCallBack(ResultRequestState result)
        {
            try
            {
                // Invoke runs UpdateCheckCallback on the thread that owns the form, where timer1
                // and Close may be used. If this fails, for example because the form's handle no
                // longer exists, the check is marked finished and the error is logged.
                base.Invoke(this.updateCheck, new object[] { result });
            }
            catch (Exception ex)
            {
                this.isUpdateCheckFinish = true;
                log.Error(ex);
            }
        }


        /// <summary>
        /// コールバック
        /// </summary>
        /// <param name="result">リクエスト結果</param>
        private void UpdateCheckCallback(ResultRequestState result)
        {
            try
            {
                this.isShowVersionNotify = false;

                // An incomplete request is only logged, as a timeout or as another error with its
                // status code and message; the finally block still marks the check finished.
                if (!result.IsRequestComplete)
                {
                    if (result.IsRequestTimeOut)
                    {
                        InfoWriteLine("最新のバージョンを確認中にタイムアウトが発生しました。");
                    }
                    else
                    {
                        InfoWriteLine("最新のバージョンを確認中にエラーが発生しました。 : " + result.StatusCode.ToString() + " : " + result.ErrorMessage);
                    }

                    return;
                }

                UpdateCheck check = new UpdateCheck();
                // An empty conversion result means the downloaded text is not a usable version;
                // this is logged and the notice stays off.
                String convert = check.ConvertVersionNumber(result.RequestDataString);
                if (string.IsNullOrEmpty(convert))
                {
                    InfoWriteLine("バージョンファイルの内容が正しくありません。 : " + result.RequestDataString);
                }
                else if (check.IsLatest(convert))
                {
                    InfoWriteLine("最新のバージョンです。");
                }
                else
                {
                    this.isShowVersionNotify = true;
                    InfoWriteLine("最新のバージョンではありません。");
                }

            }
            catch (Exception ex)
            {
                this.InfoWriteLine(ex.Message + " : 取得データ = " + result.RequestDataString);
            }
            finally
            {
                this.isUpdateCheckFinish = true;

                // If the timer is still running, the window stays up and timer1_Tick closes it; if
                // the timer has already fired, the minimum time has passed and the window closes
                // here.
                if (!this.timer1.Enabled)
                {
                    this.Close();
                }
            }

        }
        #region メッセージ出力
        /// <summary>
        /// メッセージ出力(デバッグ用)
        /// </summary>
        /// <param name="msg">メッセージ</param>
        private void DebugWriteLine(String msg)
        {
            log.Debug(" -- Splash:" + msg);
        }
        /// <summary>
        /// メッセージ出力(情報)
        /// </summary>
        /// <param name="msg">メッセージ</param>
        private void InfoWriteLine(String msg)
        {
            log.Info(msg);
        }
        #endregion
    }
}
