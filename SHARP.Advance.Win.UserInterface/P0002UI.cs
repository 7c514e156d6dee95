/*
 * Code-behind for the mode-selection popup. On load it hands the controls to P0002Logic for
 * initial values and sets the two help icons' paths. OK delegates to the logic and closes only
 * when that returns true. Every handler logs any exception and shows a generic error box instead
 * of letting it escape the event.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// ダイアログ
    /// </summary>
    public partial class P0002 : BasePopUpForm
    {
        private P0002Logic _plogic;
        private Logging _log;




        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public P0002()
        {
            InitializeComponent();
            _plogic = new P0002Logic();
            _log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// （イベント）P0002表示時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void P0002_Load(object sender, EventArgs e)
        {
            try
            {
                // rdbNomal is passed first because InitForm expects the standard-mode button
                // before the admin one.
                _plogic.InitForm(rdbNomal, rdbAdmin, chkNextOpen);

                hpiAdmin.HelpFilePath = BasePopUpForm.HelpUrlPopSet("Main", "Admin_Mode");
                hpiNormal.HelpFilePath = BasePopUpForm.HelpUrlPopSet("Main", "Normal_Mode");
            }
            catch (Exception ex)
            {
                // After a load failure the dialog stays open with the designer's default state:
                // standard mode checked.
                this._log.Error(ex);
                AdvanceMessageBox AMsgBox = new AdvanceMessageBox();
                AMsgBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// （イベント）キャンセルボタンクリック時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult before Close lets the caller of ShowDialog see Cancel.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                this._log.Error(ex);
                AdvanceMessageBox AMsgBox = new AdvanceMessageBox();
                AMsgBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// （イベント）OKボタンクリック時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A false result means the password step was cancelled, so the dialog stays open
                // and the user can choose again.
                if (_plogic.ChangeModeProc(rdbNomal, rdbAdmin, chkNextOpen, this))
                { 
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // A failure during the save is only logged and reported here; the dialog stays
                // open and DialogResult is not set to OK.
                this._log.Error(ex);
                AdvanceMessageBox AMsgBox = new AdvanceMessageBox();
                AMsgBox.ShowUnKnownError();
            }
        }

    }
}
