/*
 * Popup form that edits the profile module settings of the current site and module. On load it
 * reads the stored row through P0117Logic, puts each value into its control, binds the page combo
 * box and selects the stored page ID. On save it checks the two colours and the comment, copies
 * the control values into a new DtModuleProfileData, begins a transaction on a fresh
 * AdvanceDataAcccessUtil, and runs the row update and the job schedule registration on that same
 * utility. It then reports success and closes. Errors in the handlers are logged and shown as an
 * unknown-error message, and closing the form disposes the preview image.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    ///------------------------------------------------------------
    /// <class name="P0117" 
    ///        summary="プロフィールモジュール設定画面">
    /// </class>
    ///------------------------------------------------------------
    public partial class P0117 : BasePopUpForm
    {
        #region 定数

        #region メッセージリソースIDの定数
        
        private const string MESSAGE_ID_I001 = "I001";    // 設定変更確定しました
        private const string MESSAGE_ID_W003 = "W003";    // 項目を正しく入力してください
        #endregion

        #endregion

        #region フィールド
        
        /// <summary>
        /// There is one logic instance per form, and through it one data access object whose page
        /// list is bound to cmbCompanyPage.
        /// </summary>
        private P0117Logic _pLogic;
        private Logging log;
        #endregion
        
        #region 画面フォームコンストラクタ

        ///------------------------------------------------------------
        /// <constructor name="P0117">
        ///     <summary>
        ///     コンストラクタ。
        ///     初期化処理はここに記載してください。
        ///	    </summary>
        /// </constructor>
        ///------------------------------------------------------------
        public P0117()
        {
            InitializeComponent();
            // 各オブジェクトの生成
            this._pLogic = new P0117Logic();
            // GetCurrentMethod inside the constructor gives P0117 as the declaring type, so log
            // entries are tagged with this form's type.
            this.log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }
        #endregion

        #region 画面ロード(P0117_load)

        /// <summary>
        /// Cancel only closes the form; a failure while closing is logged and reported rather than
        /// passed on.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception er)
            {
                log.Error(er);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        ///------------------------------------------------------------
        /// <Method name="P0117_Load">
        ///     <summary>画面起動時の処理</summary>
        ///     <param name="sender"></param>
        ///     <param name="e"></param>
        ///     <returns></returns>
        /// </Method>
        ///------------------------------------------------------------
        private void P0117_Load(object sender, EventArgs e)
        {
            try
            {
                // A new instance already carries the current SiteId and ModuleId from its
                // constructor, and GetModuleData uses them as the key.
                DtModuleProfileData data = new DtModuleProfileData();

                // モジュールデータの取得
                data = _pLogic.GetModuleData(data);

                // プロフィールモジュールの値をセット
                ftbType.FontValue = data.FontKind;
                fsbSize.FontSizeValue = data.SizeKind;
                cibForeColor.SelectedColor = data.ForeColor;
                cibBackColor.SelectedColor = data.BackColor;
                // pcbPreview is handed to fpbImage as its preview control before the path is set;
                // any image left in pcbPreview is disposed in P0117_FormClosed.
                fpbImage.PreviewControl = pcbPreview;
                fpbImage.FilePath = data.ImageSetting;

                // 会社概要ページコンボボックスの作成
                _pLogic.CreateCompanyPageList(cmbCompanyPage, data.SiteId);
                // The list must be bound before this line: with ValueMember set to Id, the stored
                // PageId selects the matching DtPageData, and NONE_CONFIG_ID selects the 設定しない
                // entry.
                cmbCompanyPage.SelectedValue = data.PageId;

                // 表示コメントをセット
                txtComment.Text = data.ViewComment;
            }
            catch (Exception er)
            {
                log.Error(er);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }
        #endregion

        #region 設定変更ボタン押下(btnSave_Click)

        ///------------------------------------------------------------
        /// <Method name="btnSave_Click">
        ///     <summary>設定変更ボタン押下時の処理</summary>
        ///     <param name="sender"></param>
        ///     <param name="e"></param>
        ///     <returns></returns>
        /// </Method>
        ///------------------------------------------------------------
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Declared outside the try block so that the catch block can assign it.
            AdvanceMessageBox amb;

            try
            {
                amb = new AdvanceMessageBox();
                string[] mSubMsg;
                // テキスト色の入力チェック
                bool check = cibForeColor.InputCheck();
                // Each failed check shows warning W003 with the control's message, selects the bad
                // input and returns before anything is written.
                if (!check)
                {
                    mSubMsg = cibForeColor.GetWarningMessage("テキスト色");
                    amb.Show(MESSAGE_ID_W003, mSubMsg);
                    cibForeColor.SelectAllRgbTextBox();
                    return;
                }

                // 背景色の入力チェック
                check = cibBackColor.InputCheck();
                if (!check)
                {
                    mSubMsg = cibBackColor.GetWarningMessage("背景色");
                    amb.Show(MESSAGE_ID_W003, mSubMsg);
                    cibBackColor.SelectAllRgbTextBox();
                    return;
                }

                // 表示コメントの入力チェック
                check = !AdvanceUtil.IsValidMasterData(txtComment.Text, false);
                if (!check)
                {
                    amb = new AdvanceMessageBox(); amb.Show(
                       MESSAGE_ID_W003
                       , new string[] { "表示コメント"
                           , "\n・制御文字は使えません。" });
                    txtComment.Focus();
                    txtComment.SelectAll();
                    return;
                }

                // The new instance takes its SiteId and ModuleId from AdvanceProperties again, so
                // the update targets the row that was read on load.
                DtModuleProfileData data = new DtModuleProfileData();
                data.FontKind = ftbType.FontValue;
                data.SizeKind = fsbSize.FontSizeValue;
                data.ForeColor = cibForeColor.SelectedColor;
                data.BackColor = cibBackColor.SelectedColor;
                data.ImageSetting = fpbImage.FilePath;
                // SelectedValue is the Id of the chosen DtPageData; choosing 設定しない gives
                // NONE_CONFIG_ID, which Update stores as NULL.
                data.PageId = AdvanceUtil.ConvInt(cmbCompanyPage.SelectedValue);

                data.ViewComment = txtComment.Text;

                // This utility is separate from the one inside the data access class; BeginTrans
                // is called on it first so that the update and the job schedule run in one
                // transaction.
                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();

                // データアクセスの開始
                dac.BeginTrans();

                // プロフィールモジュールを更新
                _pLogic.Update(data, dac);

                // ジョブスケジュールの登録
                JobSchedule js = new JobSchedule();
                // DeclaringType here is P0117, so the schedule is registered under the name P0117.
                js.Schedule(MethodBase.GetCurrentMethod().DeclaringType.Name, dac);

                // 設定変更確定しました
                amb.Show(MESSAGE_ID_I001);

                // 画面を閉じる
                Close();
            }
            catch (Exception er)
            {
                log.Error(er);
                amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }
        #endregion

        #region プレビュー表示Picコントロールの解放(P0117_FormClosed)

        ///------------------------------------------------------------
        /// <Method name="P0117_FormClosed">
        ///     <summary>プレビュー表示Picコントロールの解放</summary>
        ///     <param name="sender"></param>
        ///     <param name="e"></param>
        ///     <returns></returns>
        /// </Method>
        ///------------------------------------------------------------
        private void P0117_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // ロック解除
                if (pcbPreview.Image != null)
                {
                    // The image is disposed before the reference is cleared, so pcbPreview is left
                    // with no disposed image to draw; errors here are only logged because the form
                    // is already closed.
                    pcbPreview.Image.Dispose();
                    pcbPreview.Image = null;
                }
            }
            catch (Exception er)
            {
                log.Error(er);
            }
        }
        #endregion
    }
}
