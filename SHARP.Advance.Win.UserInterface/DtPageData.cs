/*
 * Holds one selectable page as an ID and a display name. DtModuleProfileDataAccess builds a list
 * of these headed by the 設定しない sentinel, and P0117Logic binds it to a combo box with Name as the
 * display member and Id as the value member, so these two property names must stay as they are for
 * the binding to work.
 */
namespace SHARP.Advance.Win.UserInterface
{
    ///------------------------------------------------------------
    /// <class name="DtPageData"
    ///		    summary="ページリストのデータ構造体クラス">
    /// </class>
    ///------------------------------------------------------------
    class DtPageData
    {
        #region 変数
        
        private int _id;                // ID
        private string _name;    // 名称
        #endregion

        #region プロパティ

        ///------------------------------------------------------------
        /// <Property name="Id" >
        ///     <summary>IDプロパティ</summary>
        ///     <param name="value"></param>
        /// </Property>
        ///------------------------------------------------------------
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        ///------------------------------------------------------------
        /// <Property name="Name" >
        ///     <summary>名称プロパティ</summary>
        ///     <param name="value"></param>
        /// </Property>
        ///------------------------------------------------------------
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        #endregion

        #region コンストラクタ

        ///------------------------------------------------------------
        /// <constructor name="DtPageData">
        ///     <summary>
        ///     コンストラクタ。
        ///     初期化処理はここに記載してください。
        ///	    </summary>
        /// </constructor>
        ///------------------------------------------------------------
        public DtPageData()
        {
            // Defaults to ID 0 and an empty name; every instance created in
            // DtModuleProfileDataAccess sets both right away.
            _id = 0;
            _name = string.Empty;
        }
        #endregion

    }
}
