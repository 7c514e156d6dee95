using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// サイト選択ポップアップです。選んだサイトを開き（AdvanceProperties.SiteId とレイアウトパターン PatternId）、編集モードを決めます。
    /// 起動時（SiteSelectMode "0"）は、モード選択を「次回から表示しない」にしたサイトは保存したモードで開き、
    /// それ以外はモード選択（P0002）を表示します。
    /// 制限時の動作が「サイト選択時に毎回確認」のサイトは、開くたびにパスワードを確認します。
    /// </summary>
    public class P0001 : BasePopUpForm
    {
        protected Label label1;
        private ListBox listBox1;
        private Button btnOK;
        private Button btnCancel;

        protected Logging log;

        public P0001()
        {
            InitializeComponent();
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.listBox1 = new ListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 12);
            this.label1.Text = "開くサイトを選択してください。";
            this.listBox1.Location = new Point(12, 36);
            this.listBox1.Size = new Size(316, 160);
            this.listBox1.DoubleClick += new EventHandler(this.btnOK_Click);
            this.btnOK.Location = new Point(162, 208);
            this.btnOK.Size = new Size(80, 27);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(248, 208);
            this.btnCancel.Size = new Size(80, 27);
            this.btnCancel.Text = "キャンセル";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.ClientSize = new Size(340, 247);
            this.Controls.AddRange(new Control[] { this.label1, this.listBox1, this.btnOK, this.btnCancel });
            this.Name = "P0001";
            this.Text = "サイトの選択";
            this.Load += new EventHandler(this.P0001_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// サイトの一覧を表示する（選ぶまではサイトを開いていない）
        /// </summary>
        private void P0001_Load(object sender, EventArgs e)
        {
            try
            {
                AdvanceProperties.SiteId = string.Empty;
                DataTable sites = new AdvanceDataAcccessUtil().Search(new OleDbCommand("SELECT SITE_ID, SITE_NAME FROM DT_SERVER ORDER BY SITE_ID")).Tables[0];
                this.listBox1.DisplayMember = "SITE_NAME";
                this.listBox1.ValueMember = "SITE_ID";
                this.listBox1.DataSource = sites;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView site = this.listBox1.SelectedItem as DataRowView;
                if (site != null && this.OpenSite(Convert.ToString(site["SITE_ID"])))
                {
                    IFormParent parent = this.Owner as IFormParent;
                    if (parent != null)
                    {
                        parent.SetSiteName(Convert.ToString(site["SITE_NAME"]));
                    }
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        /// <summary>
        /// サイトを開いて編集モードを決める
        /// </summary>
        /// <returns>開いた場合：true（パスワード入力かモード選択をキャンセルした場合：false）</returns>
        protected virtual bool OpenSite(string siteId)
        {
            AdvanceProperties.SiteId = siteId;
            AdvanceProperties.EditMode = string.Empty;
            AdvanceProperties.PatternId = M0001Logic.GetLayoutPattern();
            if (!this.ConfirmPassword(siteId))
            {
                AdvanceProperties.SiteId = string.Empty;
                AdvanceProperties.PatternId = string.Empty;
                return false;
            }
            ModeSelectInfoData mode = new DtModeSelectDataAccess().GetModeSelectInfo(Convert.ToInt32(siteId));
            if (AdvanceProperties.SiteSelectMode == "0" && mode.NextDispFlg)
            {
                AdvanceProperties.EditMode = mode.StartMode;
                return true;
            }
            using (P0002 p0002 = new P0002())
            {
                if (p0002.ShowDialog(this) == DialogResult.OK)
                {
                    return true;
                }
            }
            AdvanceProperties.SiteId = string.Empty;
            AdvanceProperties.PatternId = string.Empty;
            return false;
        }

        /// <summary>
        /// 制限時の動作が「サイト選択時に毎回確認」（DT_PASSWORD.LIMITING_OPERATION "S"）のサイトは、パスワード入力（P0703）で確認する
        /// </summary>
        /// <returns>確認が不要、またはパスワードが確認された場合：true（キャンセルした場合：false）</returns>
        protected bool ConfirmPassword(string siteId)
        {
            if (new DtModeSelectDataAccess().GetLimitingOperation(Convert.ToInt32(siteId)) != "S")
            {
                return true;
            }
            AdvanceProperties.IsPasswordSettingMode = false;
            using (P0703 p0703 = new P0703())
            {
                return p0703.ShowDialog(this) == DialogResult.OK;
            }
        }
    }
}
