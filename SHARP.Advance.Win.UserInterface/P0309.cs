/*
 * Edits related-product groups in a pop-up grid. Load fills the category choices and the grid
 * rows. The save button checks every row, and only if all pass does it write all rows and schedule
 * a job, both on one AdvanceDataAcccessUtil after BeginTrans. Any exception is logged and shown as
 * an unknown error, and the form stays open.
 */
using System;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 関連商品グループマスタ
    /// </summary>
    /// <remarks>
    /// 一覧の列：0 グループID、1 表示名、2 商品カテゴリID、3 関連商品グループ名。
    /// 名前と商品カテゴリを入れた行が登録、両方を空にした行が削除（未使用）になる。
    /// </remarks>
    public partial class P0309 : BasePopUpForm
    {
        private const string MESSAGE_ID_I001 = "I001";
        private const string MESSAGE_ID_W003 = "W003";

        private Logging log;

        public P0309()
        {
            InitializeComponent();
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// 商品カテゴリの選択肢とグループの一覧を読み込む
        /// </summary>
        private void P0309_Load(object sender, EventArgs e)
        {
            try
            {
                P0309DataAccess.SetCategoryList(this.vlCategory.ValueListItems);
                P0309DataAccess.SetSource(this.udsList);
            }
            catch (Exception ex)
            {
                // A load failure is only logged and reported, and the form stays open with
                // whatever the grid already holds.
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
                // A non-null result holds the W003 replacement strings and stops the save before
                // any transaction is begun.
                string[] message = GetErrorMessage();
                if (message != null)
                {
                    box.Show(MESSAGE_ID_W003, message);
                    return;
                }

                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                // SettingSave and the scheduled job below use this same dac, so both run inside
                // the transaction begun here.
                dac.BeginTrans();
                P0309DataAccess.SettingSave(this.udsList, dac);
                new JobSchedule().Schedule("P0309", dac);

                box.Show(MESSAGE_ID_I001);
                // Setting DialogResult closes the modal form, and it is reached only when every
                // step above finished without an exception.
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
            // The checks run in a fixed order and the first that fails supplies the message, so a
            // row with several problems reports only the earliest one.
            if (P0309Logic.ExistXorInError(this.udsList))
            {
                return P0309Logic.GetXorInMessage();
            }
            if (P0309Logic.ExistKetaError(this.udsList))
            {
                return P0309Logic.GetKetaMessage();
            }
            if (!P0309Logic.IsValidData(this.udsList))
            {
                return P0309Logic.GetConfigErrorMessage();
            }
            // A row whose name in column 3 is empty counts as a deletion, and Convert.ToString
            // maps a DBNull cell to an empty string, so unset names count too. The row's group ID
            // from column 0 is then looked up.
            for (int i = 0; i < this.udsList.Rows.Count; i++)
            {
                // 商品に設定されているグループは削除（名前を空に）できない
                if (Convert.ToString(this.udsList.Rows[i][3]) == string.Empty && P0309Logic.IsUsedGroup(Convert.ToInt32(this.udsList.Rows[i][0])))
                {
                    return new string[] { "関連商品グループ名", Environment.NewLine + "・商品に設定されているグループは削除できません。" };
                }
            }
            return null;
        }
    }
}
