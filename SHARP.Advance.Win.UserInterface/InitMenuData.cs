namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// Plain data holder with no validation: any int is accepted for the IDs and count, and all
    /// three default to 0 until set, so callers must assign them before building a menu entry.
    /// </summary>
    class InitMenuData
    {
        #region 定数
        /// <summary> サイドバー表示フラグ（表示） </summary>
        public const int SIDEBAR_DISP = 0;
        /// <summary> サイト区分（サイドチャネル） </summary>
        public const string SIDE_KBN = "S";
        #endregion

        #region メンバ変数
        /// <summary> サイトID </summary>
        private int _siteId;
        /// <summary> モジュールID </summary>
        private int _moduleId;
        /// <summary> 掲示最新件数 </summary>
        private int _moduleStockDisp;
        #endregion

        #region プロパティ
        /// <summary>
        /// サイトIDの取得／設定
        /// </summary>
        public int SiteId
        {
            get { return _siteId; }
            set { _siteId = value; }
        }
        /// <summary>
        /// モジュールIDの取得／設定
        /// </summary>
        public int ModuleId
        {
            get { return _moduleId; }
            set { _moduleId = value; }
        }
        /// <summary>
        /// 掲示最新件数の取得／設定
        /// </summary>
        public int ModuleStockDisp
        {
            // Returned exactly as stored; zero or negative values are not rejected here.
            get { return _moduleStockDisp; }
            set { _moduleStockDisp = value; }
        }
        #endregion
    }
}
