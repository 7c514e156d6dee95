/*
 * Restores site data from the last backup, and the button handler and the public Restore method
 * follow the same steps. Each checks through S0611Logic that a backup folder exists, runs the
 * restore under a wait cursor, and then shows a completion message. The button path first asks for
 * confirmation and afterwards has the MDI parent reload; Restore skips both and reports the
 * outcome as a bool. Any exception is logged and shown as an unknown error.
 */
using System;
using System.Windows.Forms;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    public partial class S0611 : BaseSubForm
    {
        #region 定数

        /// <summary>
        /// Message IDs for AdvanceMessageBox: W012 when no backup folder exists, Q017 for the
        /// confirmation and I010 after a restore.
        /// </summary>
        private const string MSG_ID_W012 = "W012";
        private const string MSG_ID_Q017 = "Q017";
        private const string MSG_ID_I010 = "I010";

        #endregion

        private S0611Logic _slogic;
        private Logging log;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public S0611()
        {
            InitializeComponent();
            _slogic = new S0611Logic();
            // The logger is keyed to this form's type, found by reflection on the constructor.
            this.log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        #region イベント

        /// <summary>
        /// 【サイトデータの復元】ボタンクリック
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            try
            {
                AdvanceMessageBox msgBox = new AdvanceMessageBox();

                // バックアップフォルダの存在チェック
                if (!_slogic.ExistBackUpFolder())
                {
                    msgBox.Show(MSG_ID_W012);
                    return;
                }

                // リストアの確認メッセージを表示
                DialogResult ret = msgBox.Show(MSG_ID_Q017, MessageBoxDefaultButton.Button2);
                // The default button is Button2, and only Yes goes on; any other answer ends the
                // handler with nothing done.
                if (ret == DialogResult.Yes)
                {
                    Cursor tmpCursor = System.Windows.Forms.Cursor.Current;
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        _slogic.Restore();
                    }
                    finally
                    {
                        // Restoring the cursor in finally clears the wait cursor even when the
                        // restore throws, before the outer catch shows the error.
                        System.Windows.Forms.Cursor.Current = tmpCursor;
                    }

                    msgBox.Show(MSG_ID_I010);

                    // 復元後、リロードを行う
                    IFormParent frmParent = (IFormParent)this.MdiParent;
                    // If the MDI parent is missing or doesn't implement IFormParent, the exception
                    // reaches the catch below after the restore has already run.
                    frmParent.RestorePostprocessing();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }
        #endregion

        public override bool SaveData()
        {
            // Nothing on this form needs saving, so this always reports success.
            return true;
        }

        /// <summary>
        /// サーバーのリストアを実施します。
        /// </summary>
        /// <returns>処理結果</returns>
        public bool Restore()
        {
            try
            {
                AdvanceMessageBox msgBox = new AdvanceMessageBox();

                // バックアップフォルダの存在チェック
                if (!_slogic.ExistBackUpFolder())
                {
                    msgBox.Show(MSG_ID_W012);
                    // False here means nothing was restored.
                    return false;
                }

                Cursor tmpCursor = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                try
                {
                    _slogic.Restore();
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = tmpCursor;
                }

                msgBox.Show(MSG_ID_I010);

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
                // Errors never leave this method; callers must check the returned false.
                return false;
            }
        }
    }
}
