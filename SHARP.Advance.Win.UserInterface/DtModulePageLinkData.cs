/*
 * Holds one set of module page link display settings: site and module IDs plus font, size, colour,
 * icon and display strings. The constructor fills the two IDs from AdvanceProperties through
 * AdvanceUtil.ConvInt and starts every string at empty. Each property then reads or writes its
 * field directly with no checks, so callers assign the settings after construction.
 */
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// モジュールページリンクデータ
    /// </summary>
    class DtModulePageLinkData
    {
        #region メンバ変数
        /// <summary>
        /// The site and module IDs are copied once in the constructor, so a later change to
        /// AdvanceProperties does not reach an existing instance.
        /// </summary>
        private int _siteId;
        private int _moduleId;
        private string _fontKind;
        private string _sizeKind;
        private string _foreColor;
        private string _backColor;
        private string _iconSetting;
        private string _dispSetteing;
        /// <summary>
        /// Left-column and right-column icons are kept in separate fields and exposed through two
        /// properties.
        /// </summary>
        private string _firstIconSet;
        private string _secondIconSet;
        #endregion

        #region パブリックメソッド

        #region プロパティ

        /// <summary>
        /// サイトID
        /// </summary>
        public int SiteId
        {
            get { return this._siteId; }
            set { this._siteId = value; }
        }

        /// <summary>
        /// モジュールID
        /// </summary>
        public int ModuleId
        {
            get { return this._moduleId; }
            set { this._moduleId = value; }
        }

        /// <summary>
        /// フォント種別
        /// </summary>
        public string FontKind
        {
            get { return this._fontKind; }
            set { this._fontKind = value; }
        }

        /// <summary>
        /// サイズ種別
        /// </summary>
        public string SizeKind
        {
            get { return this._sizeKind; }
            set { this._sizeKind = value; }
        }

        /// <summary>
        /// 文字色
        /// </summary>
        public string ForeColor
        {
            get { return this._foreColor; }
            set { this._foreColor = value; }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        public string BackColor
        {
            get { return this._backColor; }
            set { this._backColor = value; }
        }

        /// <summary>
        /// アイコン設定
        /// </summary>
        public string IconSetting
        {
            get { return this._iconSetting; }
            set { this._iconSetting = value; }
        }

        /// <summary>
        /// 表示設定
        /// </summary>
        public string DispSetting
        {
            // Reads and writes _dispSetteing, the field that holds the display setting.
            get { return this._dispSetteing; }
            set { this._dispSetteing = value; }
        }

        /// <summary>
        /// 左列用アイコン
        /// </summary>
        public string FirstIocnSet
        {
            // This property is named FirstIocnSet, and callers reach _firstIconSet only by that
            // name.
            get { return this._firstIconSet; }
            set { this._firstIconSet = value; }
        }

        /// <summary>
        /// 右列用アイコン
        /// </summary>
        public string SecondIconSet
        {
            get { return this._secondIconSet; }
            set { this._secondIconSet = value; }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DtModulePageLinkData()
        {
            // Each new instance takes whatever SiteId and ModuleId AdvanceProperties holds at that
            // moment, converted to int by ConvInt.
            this._siteId = AdvanceUtil.ConvInt(AdvanceProperties.SiteId);
            this._moduleId = AdvanceUtil.ConvInt(AdvanceProperties.ModuleId);
            // Starting at empty lets callers compare or concatenate settings without a null check,
            // but a setter can still store null.
            this._fontKind = string.Empty;
            this._sizeKind = string.Empty;
            this._foreColor = string.Empty;
            this._backColor = string.Empty;
            this._iconSetting = string.Empty;
            this._dispSetteing = string.Empty;
            this._firstIconSet = string.Empty;
            this._secondIconSet = string.Empty;
        }
        #endregion
        #endregion
    }
}
