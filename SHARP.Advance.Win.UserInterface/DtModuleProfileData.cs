/*
 * Holds one DT_MODULE_PROFILE row's settings for a site and module: the key pair SiteId and
 * ModuleId, plus the font, size, text colour, background colour, image path, linked page ID and
 * display comment. The constructor fills the key pair from AdvanceProperties, so a new instance
 * already points at the current site and module. DtModuleProfileDataAccess.GetModuleData fills the
 * other fields from that key, and Update writes them back under the same key. String fields start
 * empty and PageId starts at int.MaxValue, the value DtModuleProfileDataAccess uses for its 設定しない
 * entry, so an untouched instance means empty columns and no linked page.
 */
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    ///------------------------------------------------------------
    /// <class name="DtModuleProfileData"
    ///		    summary="DT_MODULE_PROFILEのデータ構造体クラス">
    /// </class>
    ///------------------------------------------------------------
    class DtModuleProfileData
    {
        #region 変数
        
        /// <summary>
        /// SiteId and ModuleId together select the row; every other field is a column value read or
        /// written under that pair.
        /// </summary>
        private int _siteId;
        private int _moduleId;
        private string _fontKind;
        private string _sizeKind;
        private string _foreColor;
        private string _backColor;
        private string _imageSetting;
        private int _pageId;
        private string _viewComment;
        #endregion

        #region プロパティ

        ///------------------------------------------------------------
        /// <Property name="SiteId" >
        ///     <summary>サイトIdプロパティ</summary>
        ///     <param name="value"></param>
        /// </Property>
        ///------------------------------------------------------------
        public int SiteId
        {
            get { return _siteId; }
            set { _siteId = value; }
        }
        ///------------------------------------------------------------
        /// <Property name="ModuleId" >
        ///     <summary>モジュールIdプロパティ</summary>
        ///     <param name="value"></param>
        /// </Property>
        ///------------------------------------------------------------
        public int ModuleId
        {
            get { return _moduleId; }
            set { _moduleId = value; }
        }
        ///------------------------------------------------------------
        /// <Property name="FontKind" >
        ///     <summary>フォント種類プロパティ</summary>
        ///     <param name="value"></param>
        /// </Property>
        ///------------------------------------------------------------
        public string FontKind
        {
            get { return _fontKind; }
            set { _fontKind = value; }
        }
        ///------------------------------------------------------------
        /// <Property name="SizeKind" >
        ///     <summary>サイズ種類プロパティ</summary>
        ///     <param name="value"></param>
        /// </Property>
        ///------------------------------------------------------------
        public string SizeKind
        {
            get { return _sizeKind; }
            set { _sizeKind = value; }
        }
        ///------------------------------------------------------------
        /// <Property name="ForeColor" >
        ///     <summary>テキスト色プロパティ</summary>
        ///     <param name="value"></param>
        /// </Property>
        ///------------------------------------------------------------
        public string ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; }
        }
        ///------------------------------------------------------------
        /// <Property name="BackColor" >
        ///     <summary>背景色プロパティ</summary>
        ///     <param name="value"></param>
        /// </Property>
        ///------------------------------------------------------------
        public string BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }
        ///------------------------------------------------------------
        /// <Property name="ImageSetting" >
        ///     <summary>画像設定プロパティ</summary>
        ///     <param name="value"></param>
        /// </Property>
        ///------------------------------------------------------------
        public string ImageSetting
        {
            get { return _imageSetting; }
            set { _imageSetting = value; }
        }
        ///------------------------------------------------------------
        /// <Property name="PageId" >
        ///     <summary>会社概要ページーIDプロパティ</summary>
        ///     <param name="value"></param>
        /// </Property>
        ///------------------------------------------------------------
        public int PageId
        {
            get { return _pageId; }
            set { _pageId = value; }
        }
        ///------------------------------------------------------------
        /// <Property name="ViewComment" >
        ///     <summary>表示コメントプロパティ</summary>
        ///     <param name="value"></param>
        /// </Property>
        ///------------------------------------------------------------
        public string ViewComment
        {
            get { return _viewComment; }
            set { _viewComment = value; }
        }
        #endregion

        #region コンストラクタ

        ///------------------------------------------------------------
        /// <constructor name="DtModuleProfileData">
        ///     <summary>
        ///     コンストラクタ。
        ///     初期化処理はここに記載してください。
        ///	    </summary>
        /// </constructor>
        ///------------------------------------------------------------
        public DtModuleProfileData()
        {
            // The keys come from AdvanceProperties rather than from a parameter, so P0117 can
            // create a new instance on load and again on save and reach the same row both times.
            _siteId = AdvanceUtil.ConvInt(AdvanceProperties.SiteId);
            _moduleId = AdvanceUtil.ConvInt(AdvanceProperties.ModuleId);
            // Empty strings, not null, are needed here, because DtModuleProfileDataAccess.Update
            // calls Equals on each string field and turns an empty one into a database NULL.
            _fontKind = string.Empty;
            _sizeKind = string.Empty;
            _foreColor = string.Empty;
            _backColor = string.Empty;
            _imageSetting = string.Empty;
            // int.MaxValue equals NONE_CONFIG_ID (2147483647) in DtModuleProfileDataAccess, so a
            // page ID that is never set is stored as NULL by Update and appears as 設定しない in the
            // combo box.
            _pageId = int.MaxValue;
            _viewComment = string.Empty;

        }
        #endregion

    }
}
