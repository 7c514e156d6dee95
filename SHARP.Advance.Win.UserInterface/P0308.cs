/*
 * Edits category names for the current site in the grid bound to udsList. Load fills udsList
 * through P0308DataAccess.SetSource, and the save button checks every row with GetErrorMessage
 * before writing. Only when no row fails does it begin a transaction, write all rows through
 * SettingSave and pass the same dac to JobSchedule. On a failed check nothing is written and the
 * form stays open with message W003.
 */
using System;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 商品カテゴリマスタ
    /// </summary>
    /// <remarks>
    /// 一覧の列：0 カテゴリID、1 表示名、2 商品カテゴリ名。名前を入れた行が登録、空にした行が削除（未使用）になる。
    /// </remarks>
    public partial class P0308 : BasePopUpForm
    {
        private const string MESSAGE_ID_I001 = "I001";
        private const string MESSAGE_ID_W003 = "W003";

        /// <summary>
        /// 商品カテゴリ名の最大文字数
        /// </summary>
        private const int MAX_LENGTH = 128;

        private Logging log;

        public P0308()
        {
            InitializeComponent();
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// 商品カテゴリの一覧を読み込む
        /// </summary>
        private void P0308_Load(object sender, EventArgs e)
        {
            try
            {
                P0308DataAccess.SetSource(this.udsList);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 設定保存ボタン：入力を検査して全行を保存する
        /// </summary>
        private void btnSettingSave_Click(object sender, EventArgs e)
        {
            try
            {
                AdvanceMessageBox box = new AdvanceMessageBox();
                string[] message = GetErrorMessage();
                if (message != null)
                {
                    // The two strings fill message W003: the field name and the reason line.
                    box.Show(MESSAGE_ID_W003, message);
                    return;
                }

                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                // The checks run before this line, so a rejected edit never begins a transaction.
                dac.BeginTrans();
                P0308DataAccess.SettingSave(this.udsList, dac);
                // "P0308" is the same text as this.Name; P0205 passes its Name at the same step.
                new JobSchedule().Schedule("P0308", dac);

                box.Show(MESSAGE_ID_I001);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 入力エラーのメッセージ（W003 の置換文字列）。エラーがなければ null
        /// </summary>
        internal string[] GetErrorMessage()
        {
            // The loop stops at the first failing row and reports only that error. Each row is
            // checked for length, then characters, then use.
            for (int i = 0; i < this.udsList.Rows.Count; i++)
            {
                // Column 2 is the editable name. It is trimmed so a name of only spaces counts as
                // empty, matching the trimmed value SettingSave stores.
                string name = Convert.ToString(this.udsList.Rows[i][2]).Trim();
                // For example, a 129-character name after trimming fails here, while exactly 128
                // passes.
                if (name.Length > MAX_LENGTH)
                {
                    return new string[] { "商品カテゴリ名", Environment.NewLine + "・商品カテゴリ名が" + MAX_LENGTH + "文字を超えています。" };
                }
                if (AdvanceUtil.IsValidMasterData(name, true))
                {
                    return new string[] { "商品カテゴリ名", Environment.NewLine + "・制御文字は使えません。" };
                }
                // 商品・関連商品グループに設定されているカテゴリは削除（名前を空に）できない
                if (name.Length == 0 && P0308DataAccess.IsUsedCategory(Convert.ToInt32(this.udsList.Rows[i][0])))
                {
                    // Reached only for an empty name whose ID, taken from column 0, is still found
                    // in DT_ITEM or DT_ITEM_GROUP.
                    return new string[] { "商品カテゴリ名", Environment.NewLine + "・商品または関連商品グループに設定されているカテゴリは削除できません。" };
                }
            }
            return null;
        }
    }
}
