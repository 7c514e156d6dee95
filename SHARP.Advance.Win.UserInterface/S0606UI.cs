/*
 * Shows the registered users and the pages that need authentication, read-only. Two data sources
 * get fixed columns and are bound to grids that forbid adding, deleting and editing rows. On Load,
 * S0606Logic fills the user source first, then the page source and the top-page label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// [S0606:ユーザー認証設定の確認] 登録ユーザーと、認証の要るページの一覧（表示のみ）
    /// </summary>
    public class S0606 : BaseSubForm
    {
        private Label lblTopPageTitle;
        private Label topPage;
        private DataGridView dgvUserInfo;
        private DataGridView dgvPageInfo;
        private UltraDataSource udsUserInfo;
        private UltraDataSource udsPageInfo;

        private Logging log;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S0606()
        {
            InitializeComponent();
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// Builds the controls by hand and gives both data sources their columns before they are
        /// bound. The two grids share one width; the user grid is 270 high at y 40, and the page
        /// grid starts below it at y 320.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTopPageTitle = new Label();
            this.topPage = new Label();
            this.dgvUserInfo = new DataGridView();
            this.dgvPageInfo = new DataGridView();
            this.udsUserInfo = new UltraDataSource();
            this.udsPageInfo = new UltraDataSource();
            this.SuspendLayout();
            this.udsUserInfo.Band.Columns.AddRange(new object[] { new UltraDataColumn("ユーザーID"), new UltraDataColumn("パスワード"),
                new UltraDataColumn("ユーザー名"), new UltraDataColumn("登録日"), new UltraDataColumn("備考") });
            UltraDataColumn attestation = new UltraDataColumn("認証");
            attestation.DataType = typeof(bool);
            this.udsPageInfo.Band.Columns.AddRange(new object[] { attestation, new UltraDataColumn("ページ名"), new UltraDataColumn("URL") });
            this.lblTopPageTitle.AutoSize = true;
            this.lblTopPageTitle.Location = new Point(15, 15);
            this.lblTopPageTitle.Text = "トップページ：";
            this.topPage.AutoSize = true;
            this.topPage.Location = new Point(110, 15);
            foreach (DataGridView grid in new DataGridView[] { this.dgvUserInfo, this.dgvPageInfo })
            {
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.ReadOnly = true;
                grid.RowHeadersVisible = false;
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                grid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                grid.Size = new Size(746, 270);
            }
            this.dgvUserInfo.Location = new Point(15, 40);
            this.dgvUserInfo.DataSource = this.udsUserInfo;
            this.dgvPageInfo.Location = new Point(15, 320);
            this.dgvPageInfo.DataSource = this.udsPageInfo;
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.ClientSize = new Size(776, 634);
            this.Controls.AddRange(new Control[] { this.lblTopPageTitle, this.topPage, this.dgvUserInfo, this.dgvPageInfo });
            this.Name = "S0606";
            this.Load += new EventHandler(this.S0606_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Load：ユーザーとページの情報を表示する
        /// </summary>
        private void S0606_Load(object sender, EventArgs e)
        {
            // A failure in either load is logged and reported as an unknown error, so the
            // exception does not escape the Load handler.
            try
            {
                S0606Logic.LoadUserInfo(udsUserInfo);
                S0606Logic.LoadPageInfo(topPage, udsPageInfo);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        /// <summary>
        /// 保存処理（この画面では保存する内容はありません）
        /// </summary>
        public override bool SaveData()
        {
            return true;
        }
    }
}
