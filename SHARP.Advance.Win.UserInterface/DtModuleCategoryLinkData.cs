/*
 * Carries one module's display settings (site and module identifiers, font kind, size kind,
 * foreground and background colour, icon setting) between the screen logic and the data access
 * class. The constructor fills the two keys from AdvanceProperties and leaves every display
 * setting empty until a read fills them.
 */
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// モジュールのデータクラス
    /// </summary>
    internal class DtModuleCategoryLinkData
    {
        #region 共通変数

        /// <summary>
        /// Key pair used in the WHERE clause of both the read and the update; set at construction
        /// but writable afterwards.
        /// </summary>
        int _siteId;
        int _moduleId;
        /// <summary>
        /// Display settings stay an empty string, never null, after construction; the update relies
        /// on that because it calls Equals on each one.
        /// </summary>
        string _fontKind;
        string _sizeKind;
        string _foreColor;
        string _backColor;
        string _iconSetting;
        #endregion 共通変数

        #region プロパティ

        /// <summary>
        /// サイトＩＤ
        /// </summary>
        public int SiteId
        {
            get { return _siteId; }
            set { _siteId = value; }
        }

        /// <summary>
        /// モジュールＩＤ
        /// </summary>
        public int ModuleId
        {
            get { return _moduleId; }
            set { _moduleId = value; }
        }

        /// <summary>
        ///  文字タイプ
        /// </summary>
        public string FontKind
        {
            get { return _fontKind; }
            set { _fontKind = value; }
        }

        /// <summary>
        /// 文字サイズ区分
        /// </summary>
        public string SizeKind
        {
            get { return _sizeKind; }
            set { _sizeKind = value; }
        }

        /// <summary>
        /// 文字色
        /// </summary>
        public string ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        public string BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        /// <summary>
        /// 使用するアイコン
        /// </summary>
        public string IconSetting
        {
            get { return _iconSetting; }
            set { _iconSetting = value; }
        }

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// 変数用のコンストラクタ
        /// </summary>
        public DtModuleCategoryLinkData()
        {
            // Keys come from the static AdvanceProperties values, converted with
            // AdvanceUtil.ConvInt, so a new instance already targets the current site and module.
            _siteId = AdvanceUtil.ConvInt(AdvanceProperties.SiteId);
            _moduleId = AdvanceUtil.ConvInt(AdvanceProperties.ModuleId);
            // Empty string here means "no value"; the update writes an empty setting to the
            // database as NULL.
            _fontKind = string.Empty;
            _sizeKind = string.Empty;
            _foreColor = string.Empty;
            _backColor = string.Empty;
            _iconSetting = string.Empty;
        }

        #endregion コンストラクタ
    }
}
