/*
 * Sits between the P0117 form and DtModuleProfileDataAccess: it passes reads and updates through
 * and binds the page list to a combo box. A single data access object is created in the
 * constructor and kept for the logic's lifetime, so the page list it returns is the same list
 * object across calls.
 */
using System.Collections;

using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;

namespace SHARP.Advance.Win.UserInterface
{
    ///------------------------------------------------------------
    /// <class name="P0117Logic" 
    ///        summary="プロフィールモジュール設定画面のロジック">
    /// </class>
    ///------------------------------------------------------------
    class P0117Logic
    {
        #region フィールド

        /// <summary>
        /// Created once in the constructor; every method here delegates to it.
        /// </summary>
        private DtModuleProfileDataAccess _dmpda;
        #endregion

        #region コンストラクタ

        ///------------------------------------------------------------
        /// <constructor name="P0117Logic">
        ///     <summary>
        ///     コンストラクタ
        ///	    </summary>
        /// </constructor>
        ///------------------------------------------------------------
        public P0117Logic()
        {
            // データアクセスクラスのインスタンスを生成
            this._dmpda = new DtModuleProfileDataAccess();
        }
        #endregion

        #region 会社概要ページコンボボックスの作成(CreateCompanyPageList)

        ///------------------------------------------------------------
        /// <Method name="CreateCompanyPageList">
        ///     <summary>会社概要ページコンボボックスの作成</summary>
        ///     <param name="cmb"></param>
        ///     <param name="siteId"></param>
        /// </Method>
        ///------------------------------------------------------------
        public void CreateCompanyPageList(System.Windows.Forms.ComboBox cmb, int siteId)
        {
            ArrayList companyPageList = _dmpda.GetCompanyPageList(siteId);
            // Removes items added directly to the combo box, such as the designer's plain 設定しない
            // string, so only the bound DtPageData objects remain.
            cmb.Items.Clear();

            // コンボボックスに値をセット
            cmb.DisplayMember = "Name";
            // With Id as the value member, SelectedValue reads and sets a page ID, and
            // NONE_CONFIG_ID matches the 設定しない entry.
            cmb.ValueMember = "Id"; 
            cmb.DataSource = companyPageList;
            // Index 0 is the 設定しない sentinel, which the list always contains, so this selection is
            // valid even when the query returned no pages.
            cmb.SelectedIndex = 0;
        }
        #endregion

        #region モジュールデーターの取得(GetModuleData)

        ///------------------------------------------------------------
        /// <Method name="GetModuleData">
        ///     <summary>モジュールデーターの取得</summary>
        ///     <param name="dmpd"></param>
        ///     <returns></returns>
        /// </Method>
        ///------------------------------------------------------------
        public DtModuleProfileData GetModuleData(DtModuleProfileData dmpd)
        {
            // モジュール情報を取得した結果を返す
            return _dmpda.GetModuleData(dmpd);
        }
        #endregion

        #region モジュール情報の更新(Update)

        ///------------------------------------------------------------
        /// <Method name="Update">
        ///     <summary>モジュール情報の更新</summary>
        ///     <param name="dmpd"></param>
        ///     <param name="dac"></param>
        /// </Method>
        ///------------------------------------------------------------
        public void Update(DtModuleProfileData dmpd, AdvanceDataAcccessUtil dac)
        {
            // データアクセスクラスの更新メソッドを呼び出し
            _dmpda.Update(dmpd, dac);
        }
        #endregion
    }

}
