/*
 * Edits the names of the arbitrary items in a grid. Load binds the rows. The save button runs two
 * checks, each of which shows W003 and stops on failure. It then writes all rows together with the
 * list of existing items and schedules a job in one transaction.
 */
using System;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 任意項目マスタ
    /// </summary>
    /// <remarks>
    /// 一覧の列：0 任意項目ID、1 表示名、2 任意項目名。名前を空にした項目は、商品の値と
    /// 商品ページの表示設定が消える（P0310DataAccess.SettingSave）。
    /// </remarks>
    public partial class P0310 : BasePopUpForm
    {
        private const string MESSAGE_ID_I001 = "I001";
        private const string MESSAGE_ID_W003 = "W003";

        private Logging log;

        public P0310()
        {
            InitializeComponent();
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// 任意項目の一覧を読み込む
        /// </summary>
        private void P0310_Load(object sender, EventArgs e)
        {
            try
            {
                P0310DataAccess.SetSource(this.udsList);
            }
            catch (Exception ex)
            {
                // A load failure is logged and reported, and the form stays open.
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
                // This check runs before IsValidData, so only its message is shown when both would
                // fail.
                if (P0310Logic.ExistError(this.udsList))
                {
                    box.Show(MESSAGE_ID_W003, P0310Logic.GetMessage());
                    return;
                }
                if (!P0310Logic.IsValidData(this.udsList))
                {
                    box.Show(MESSAGE_ID_W003, P0310Logic.GetConfigErrorMessage());
                    return;
                }

                P0310Logic.GetRegistItems(this.udsList);
                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                // SettingSave and the scheduled job use this same dac, so they share the
                // transaction begun here.
                dac.BeginTrans();
                // GetExistItems reads the grid before SettingSave starts, because arguments are
                // evaluated before the call.
                P0310DataAccess.SettingSave(this.udsList, P0310Logic.GetExistItems(this.udsList), dac);
                new JobSchedule().Schedule("P0310", dac);

                box.Show(MESSAGE_ID_I001);
                // Reached only when saving and scheduling both finished without an exception; on
                // the exception path the form stays open.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }
    }
}
