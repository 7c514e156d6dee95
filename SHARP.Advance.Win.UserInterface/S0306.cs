/*
 * Edits the list of payment methods for the current site in a grid bound to udsList. Load fills
 * the list through S0306DataAccess, and the add button appends a blank row with a new ID. SaveData
 * validates the rows, replaces the stored list inside one transaction, schedules the S0306 job and
 * reloads the grid. Rows checked for deletion are dropped on save with no further check.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 支払方法の種類
    /// </summary>
    /// <remarks>
    /// 一覧の列：0 削除（チェックした行は保存で消える）、1 ID、2 名前。
    /// </remarks>
    public partial class S0306 : BaseSubForm
    {
        private const string MESSAGE_ID_I001 = "I001";
        private const string MESSAGE_ID_W003 = "W003";

        /// <summary>
        /// 名前の最大文字数
        /// </summary>
        private const int MAX_LENGTH = 64;

        private Logging log;

        public S0306()
        {
            InitializeComponent();

            log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// S0306画面ロード
        /// </summary>
        private void S0306_Load(object sender, EventArgs e)
        {
            try
            {
                S0306DataAccess.SetSource(this.udsList);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 追加ボタン：一覧の最大の次のIDで空の行を加える
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                int maxId = 0;
                for (int i = 0; i < this.udsList.Rows.Count; i++)
                {
                    // Rows checked for deletion still count, so a new ID never reuses one on
                    // screen; e.g. IDs 2, 4 and 5 give 6, and an empty list gives 1.
                    maxId = Math.Max(maxId, Convert.ToInt32(this.udsList.Rows[i][1]));
                }
                this.udsList.Rows.Add(new object[] { false, maxId + 1, string.Empty });
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 設定保存ボタンのクリックイベント
        /// </summary>
        private void btnSettingSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveData();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 入力を検査して一覧を保存し、読み直す
        /// </summary>
        public override bool SaveData()
        {
            string[] message = GetErrorMessage();
            if (message != null)
            {
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.Show(MESSAGE_ID_W003, message);
                return false;
            }

            // Writing and scheduling share dac and the transaction begun on it.
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            dac.BeginTrans();
            S0306DataAccess.SettingSave(this.udsList, dac);
            new JobSchedule().Schedule("S0306", dac);

            // Clearing first matters because SetSource only appends; the reload drops deleted rows
            // and shows the list in ID order.
            this.udsList.Rows.Clear();
            S0306DataAccess.SetSource(this.udsList);

            AdvanceMessageBox box = new AdvanceMessageBox();
            box.Show(MESSAGE_ID_I001);
            return true;
        }

        /// <summary>
        /// 入力エラーのメッセージ（W003 の置換文字列）。エラーがなければ null
        /// </summary>
        internal string[] GetErrorMessage()
        {
            for (int i = 0; i < this.udsList.Rows.Count; i++)
            {
                // Trimming first means a name of only spaces counts as empty and fails the length
                // check.
                string name = Convert.ToString(this.udsList.Rows[i][2]).Trim();
                if (AdvanceUtil.ConvBoolean(this.udsList.Rows[i][0]))
                {
                    // A row being deleted needs no valid name and, unlike delivery methods, is not
                    // checked against other tables.
                    continue;
                }
                // Kept rows need a trimmed name of 1 to 64 characters that both AdvanceUtil checks
                // leave false.
                if (name.Length == 0 || name.Length > MAX_LENGTH || AdvanceUtil.IsValidConfigData(name) || AdvanceUtil.IsValidMasterData(name, true))
                {
                    return new string[] { "支払方法名", Environment.NewLine + "・" + MAX_LENGTH + "文字以内で入力してください。" + Environment.NewLine + "・シングルクオートは使えません。" + Environment.NewLine + "・制御文字は使えません。" };
                }
            }
            // Only the first error found is reported; null means every row passed.
            return null;
        }
    }
}
