/*
 * Edits the open site's DT_SERVER row: twelve text fields, an SSL switch and a maximum site size
 * in MB. LABELS, S0603DataAccess.COLUMNS and txtItems line up by index, and the INDEX_ constants
 * address all three. Load fills the form from S0607DataAccess.LoadServerInfo. SaveData validates
 * the texts, updates the row through S0603DataAccess inside a transaction and schedules the S0603
 * job. It then creates the site folder if a new folder name was entered, and passes the site name
 * to the MDI parent.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// [S0603:サーバ設定] サイトの公開先サーバの設定（DT_SERVER）を編集する。S0607はその表示。
    /// </summary>
    public class S0603 : BaseSubForm
    {
        private const string MESSAGE_ID_I001 = "I001";
        private const string MESSAGE_ID_Q005 = "Q005";
        private const string MESSAGE_ID_W003 = "W003";
        private const string MESSAGE_ID_W016 = "W016";

        /// <summary>テキスト項目の見出し（S0603DataAccess.COLUMNS と同じ順）</summary>
        private static readonly string[] LABELS = { "サイト名", "フォルダ名", "FTPアドレス", "HTMLのホストの初期フォルダ", "HTMLアドレスをhttpから記入",
            "Perlのパス", "Sendmailのパス", "FTP ID", "パスワード", "SSLのホストの初期フォルダ", "SSLアドレスをhttpsから記入", "メールアドレス" };
        /// <summary>
        /// Index 0 is the site name, 1 the folder name and 8 the password, whose box is masked.
        /// </summary>
        private const int INDEX_SITE_NAME = 0;
        private const int INDEX_FOLDER_NAME = 1;
        private const int INDEX_PASSWD = 8;

        private Label[] lblItems;
        private TextBox[] txtItems;
        private CheckBox ckbSSLUse;
        private Label lblMaxCapaSite;
        private NumericUpDown numMaxCapaSite;
        private Button btnSetting;

        private Logging log;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S0603()
        {
            InitializeComponent();
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// Rows are 28 pixels apart. With twelve labels, the checkbox row sits at y = 20 + 12 * 28
        /// = 356, the capacity row at 384 and the save button at 412.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblItems = new Label[LABELS.Length];
            this.txtItems = new TextBox[LABELS.Length];
            this.ckbSSLUse = new CheckBox();
            this.lblMaxCapaSite = new Label();
            this.numMaxCapaSite = new NumericUpDown();
            this.btnSetting = new Button();
            this.SuspendLayout();
            for (int i = 0; i < LABELS.Length; i++)
            {
                this.lblItems[i] = new Label();
                this.lblItems[i].AutoSize = true;
                this.lblItems[i].Location = new Point(35, 23 + i * 28);
                this.lblItems[i].Text = LABELS[i];
                this.txtItems[i] = new TextBox();
                this.txtItems[i].Location = new Point(250, 20 + i * 28);
                this.txtItems[i].MaxLength = 255;
                this.txtItems[i].Size = new Size(330, 21);
                this.txtItems[i].TextChanged += new EventHandler(this.EditForm);
                this.Controls.Add(this.lblItems[i]);
                this.Controls.Add(this.txtItems[i]);
            }
            this.txtItems[INDEX_PASSWD].UseSystemPasswordChar = true;
            this.ckbSSLUse.AutoSize = true;
            this.ckbSSLUse.Location = new Point(250, 20 + LABELS.Length * 28);
            this.ckbSSLUse.Text = "SSLを使用する";
            this.ckbSSLUse.CheckedChanged += new EventHandler(this.EditForm);
            this.lblMaxCapaSite.AutoSize = true;
            this.lblMaxCapaSite.Location = new Point(35, 23 + (LABELS.Length + 1) * 28);
            this.lblMaxCapaSite.Text = "サイトの最大容量（MB）";
            this.numMaxCapaSite.Location = new Point(250, 20 + (LABELS.Length + 1) * 28);
            this.numMaxCapaSite.Maximum = 99999;
            this.numMaxCapaSite.Size = new Size(100, 21);
            this.numMaxCapaSite.ValueChanged += new EventHandler(this.EditForm);
            this.btnSetting.Location = new Point(500, 20 + (LABELS.Length + 2) * 28);
            this.btnSetting.Size = new Size(80, 27);
            this.btnSetting.Text = "設定保存";
            this.btnSetting.Click += new EventHandler(this.btnSetting_Click);
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.ClientSize = new Size(776, 634);
            this.Controls.AddRange(new Control[] { this.ckbSSLUse, this.lblMaxCapaSite, this.numMaxCapaSite, this.btnSetting });
            this.Name = "S0603";
            this.FormClosing += new FormClosingEventHandler(this.S0603_FormClosing);
            this.Load += new EventHandler(this.S0603_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Load：サーバ設定を表示する。フォルダ名は未設定（旧バージョンのサイト）の場合だけ入力できる。
        /// </summary>
        private void S0603_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable server = S0607DataAccess.LoadServerInfo();
                if (server.Rows.Count > 0)
                {
                    for (int i = 0; i < txtItems.Length; i++)
                    {
                        txtItems[i].Text = AdvanceUtil.ConvString(server.Rows[0][S0603DataAccess.COLUMNS[i]]);
                    }
                    ckbSSLUse.Checked = AdvanceUtil.ConvBoolean(server.Rows[0]["SSL_USE"]);
                    // NumericUpDown.Value throws outside Minimum..Maximum, so the stored size is
                    // clamped to 0..99999 first. For example, 150000 shows as 99999 and -5 as 0.
                    numMaxCapaSite.Value = Math.Max(0, Math.Min(numMaxCapaSite.Maximum, AdvanceUtil.ConvInt(server.Rows[0]["MAX_CAPA_SITE"])));
                }
                // A folder name that is already set becomes read-only. An empty one can be typed,
                // and SaveData then creates that folder.
                txtItems[INDEX_FOLDER_NAME].ReadOnly = txtItems[INDEX_FOLDER_NAME].Text.Length > 0;
                // Filling the boxes raised EditForm, so the flag is reset to mark the loaded form
                // as unchanged.
                AdvanceProperties.IsEditedSubForm = false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        private void EditForm(object sender, EventArgs e)
        {
            AdvanceProperties.IsEditedSubForm = true;
        }

        /// <summary>
        /// 終了時、編集中なら保存を確認する
        /// </summary>
        private void S0603_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (AdvanceProperties.IsEditedSubForm)
                {
                    switch (new AdvanceMessageBox().Show(MESSAGE_ID_Q005))
                    {
                        case DialogResult.Yes:
                            e.Cancel = !this.SaveData();
                            break;
                        case DialogResult.No:
                            AdvanceProperties.IsEditedSubForm = false;
                            break;
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// サーバ設定を保存する
        /// </summary>
        /// <returns>保存できた場合true</returns>
        public override bool SaveData()
        {
            AdvanceMessageBox msgBox = new AdvanceMessageBox();
            string[] values = new string[txtItems.Length];
            for (int i = 0; i < txtItems.Length; i++)
            {
                // Values are trimmed before checking and saving, so leading or trailing spaces are
                // never stored.
                values[i] = txtItems[i].Text.Trim();
                // 設定ファイルに書き出すため「'」は使えない
                if (AdvanceUtil.IsValidConfigData(values[i]))
                {
                    // Saving stops at the first field for which AdvanceUtil.IsValidConfigData
                    // returns true, with W003 naming its label. This runs before every other
                    // check.
                    msgBox.Show(MESSAGE_ID_W003, LABELS[i], "\n・「'」は使用できません。");
                    return false;
                }
            }
            try
            {
                // The remaining checks run in order: the site name is present, no other site uses
                // it, and then the folder name is checked, but only while its box is editable. The
                // first failure returns false before anything is written.
                if (values[INDEX_SITE_NAME].Length == 0)
                {
                    msgBox.Show(MESSAGE_ID_W003, LABELS[INDEX_SITE_NAME], "\n・必ず入力してください。");
                    return false;
                }
                if (S0603DataAccess.IsSameSiteName(values[INDEX_SITE_NAME]))
                {
                    msgBox.Show(MESSAGE_ID_W016);
                    return false;
                }
                string siteFolder = string.Empty;
                if (!txtItems[INDEX_FOLDER_NAME].ReadOnly)
                {
                    // 新しく付けるフォルダ名は、ファイル名に使える文字で、まだ無いフォルダであること
                    siteFolder = new DirectoryInfo(AdvanceProperties.AppPath).Parent.FullName + Path.DirectorySeparatorChar + "site" + Path.DirectorySeparatorChar + values[INDEX_FOLDER_NAME];
                    // For example, with AppPath C:\App\bin the folder is C:\App\site\<name>. It is
                    // refused if IsValidFileName rejects the name or that directory already
                    // exists.
                    if (!AdvanceUtil.IsValidFileName(values[INDEX_FOLDER_NAME]) || Directory.Exists(siteFolder))
                    {
                        msgBox.Show(MESSAGE_ID_W003, LABELS[INDEX_FOLDER_NAME], "\n・半角英数字で、他のサイトと違う名前を入力してください。");
                        return false;
                    }
                }

                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                dac.BeginTrans();
                S0603DataAccess.SaveServerInfo(values, ckbSSLUse.Checked, (int)numMaxCapaSite.Value, dac);
                new JobSchedule().Schedule("S0603", dac);
                // siteFolder is non-empty only when the box was editable. So the directory is
                // created, SiteFolderName switched and the box locked only for a newly named
                // folder, and only after the update and job calls returned without throwing.
                if (siteFolder.Length > 0)
                {
                    Directory.CreateDirectory(siteFolder);
                    AdvanceProperties.SiteFolderName = values[INDEX_FOLDER_NAME];
                    txtItems[INDEX_FOLDER_NAME].ReadOnly = true;
                }
                ((IFormParent)this.MdiParent).SetSiteName(values[INDEX_SITE_NAME]);
                AdvanceProperties.IsEditedSubForm = false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                msgBox.ShowUnKnownError();
                return false;
            }
            msgBox.Show(MESSAGE_ID_I001);
            return true;
        }
    }

    /// <summary>
    /// S0603のデータアクセスクラス（DT_SERVER）
    /// </summary>
    internal class S0603DataAccess
    {
        /// <summary>画面のテキスト項目の列</summary>
        internal static readonly string[] COLUMNS = { "SITE_NAME", "FOLDER_NAME", "FTP_ADDR", "HTML_INIT_FOLDER", "URL",
            "PERL_PATH", "SENDMAIL_PATH", "FTPID", "PASSWD", "SSL_SITE_INIT_FOLDER", "SSL_SITE_ADDR", "MAIL_ADDRESS" };

        /// <summary>
        /// 開いているサイト以外に同じ名前のサイトがあるか
        /// </summary>
        internal static bool IsSameSiteName(string siteName)
        {
            // The open site's own SITE_ID is excluded, so keeping the current site's name is not a
            // clash; any count above zero is.
            OleDbCommand cmd = new OleDbCommand("SELECT COUNT(SITE_ID) FROM DT_SERVER WHERE SITE_NAME = ? AND SITE_ID <> ?");
            cmd.Parameters.Add(new OleDbParameter("SITE_NAME", siteName));
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceUtil.ConvInt(AdvanceProperties.SiteId)));
            return AdvanceUtil.ConvInt(new AdvanceDataAcccessUtil().GetScalar(cmd)) > 0;
        }

        /// <summary>
        /// 開いているサイトのサーバ設定を更新する
        /// </summary>
        /// <param name="values">COLUMNS の順の値</param>
        internal static void SaveServerInfo(string[] values, bool sslUse, int maxCapaSite, AdvanceDataAcccessUtil dac)
        {
            // Joining COLUMNS with " = ?, " and appending " = ?" gives SITE_NAME = ?, FOLDER_NAME
            // = ?, … MAIL_ADDRESS = ?. SSL_USE, MAX_CAPA_SITE and the WHERE key follow, making
            // fifteen placeholders in all.
            OleDbCommand cmd = new OleDbCommand("UPDATE DT_SERVER SET " + string.Join(" = ?, ", COLUMNS) + " = ?, SSL_USE = ?, MAX_CAPA_SITE = ? WHERE SITE_ID = ?");
            for (int i = 0; i < COLUMNS.Length; i++)
            {
                // Parameters are added in that same order because OleDb binds by position, so
                // values must hold COLUMNS.Length entries in COLUMNS order. A read-only folder
                // name is written back unchanged.
                cmd.Parameters.Add(new OleDbParameter(COLUMNS[i], values[i]));
            }
            cmd.Parameters.Add(new OleDbParameter("SSL_USE", sslUse));
            cmd.Parameters.Add(new OleDbParameter("MAX_CAPA_SITE", maxCapaSite));
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceUtil.ConvInt(AdvanceProperties.SiteId)));
            dac.Update(cmd);
        }
    }
}
