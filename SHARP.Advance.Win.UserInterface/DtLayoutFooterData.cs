/*
 * Holds one site's layout footer settings as a plain mutable record that DtLayoutFooterDataAccess
 * fills from a DT_LAYOUT_FOOTER row and reads back to build its update. Each property only gets or
 * sets its backing field, with no checks. SetMode decides which fields the update writes: with "0"
 * the text, font, size, position and colour fields are stored, and any other value stores only
 * FreeSetContent. IsConfig is not saved; it is computed when the row is read.
 */
namespace SHARP.Advance.Win.UserInterface
{
    using System;
    using SHARP.Advance.Win.Common;

    /// <summary>
    /// P0109レイアウトFooter登録データクラスです。
    /// </summary>
    internal class DtLayoutFooterData
    {
        #region 変数

        /// <summary>連携ID</summary>
        private int _siteId;

        /// <summary>整形区分</summary>
        private string _setMode;

        /// <summary>フッター文字列</summary>
        private string _footerText;

        /// <summary>フォント区分</summary>
        private string _fontKind;

        /// <summary>サイズ区分</summary>
        private string _sizeKind;

        /// <summary>表示位置</summary>
        private string _dispPosition;

        /// <summary>文字色</summary>
        private string _charColor;

        /// <summary>背景色</summary>
        private string _bkColor;

        /// <summary>設定内容</summary>
        private string _freeSetContent;

        /// <summary>設定されているか</summary>
        private bool _isConfig;

        #endregion

        #region プロパティ

        /// <summary>
        /// 連携ID
        /// </summary>
        public int SiteId
        {
            // The constructor sets this from AdvanceProperties.SiteId, and loading overwrites it
            // with the requested id; Update uses it as the key in its WHERE clause.
            get { return this._siteId; }
            set { this._siteId = value; }
        }

        /// <summary>
        /// 整形区分
        /// </summary>
        public string SetMode
        {
            // Update compares this with "0" using Equals, so it must not be null when the object
            // is saved.
            get { return this._setMode; }
            set { this._setMode = value; }
        }

        /// <summary>
        /// フッター文字列
        /// </summary>
        public string FooterText
        {
            // In mode "0", Update saves an empty string here as a database NULL, and does the same
            // for FontKind, SizeKind, DispPosition, CahrColor and BkColor.
            get { return this._footerText; }
            set { this._footerText = value; }
        }

        /// <summary>
        /// フォント区分
        /// </summary>
        public string FontKind
        {
            get { return this._fontKind; }
            set { this._fontKind = value; }
        }

        /// <summary>
        /// サイズ区分
        /// </summary>
        public string SizeKind
        {
            get { return this._sizeKind; }
            set { this._sizeKind = value; }
        }

        /// <summary>
        /// 表示位置
        /// </summary>
        public string DispPosition
        {
            get { return this._dispPosition; }
            set { this._dispPosition = value; }
        }

        /// <summary>
        /// 文字色
        /// </summary>
        public string CahrColor
        {
            get { return this._charColor; }
            set { this._charColor = value; }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        public string BkColor
        {
            get { return this._bkColor; }
            set { this._bkColor = value; }
        }

        /// <summary>
        /// 設定内容
        /// </summary>
        public string FreeSetContent
        {
            get { return this._freeSetContent; }
            set { this._freeSetContent = value; }
        }

        /// <summary>
        /// 設定されているか
        /// </summary>
        public bool IsConfig
        {
            // True when any of the seven columns checked by DtLayoutFooterDataAccess.IsConfig
            // holds a value, and false when all seven are null.
            get { return this._isConfig; }
            set { this._isConfig = value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DtLayoutFooterData()
        {
            // Defaults to the current site id, so a new object already targets the active site.
            this._siteId = Convert.ToInt32(AdvanceProperties.SiteId);
            // Starts in mode "0", the same value GetLayoutFooterData passes as the fallback for
            // SET_MODE.
            this._setMode = "0";
            // Text fields start empty rather than null, so the Equals(string.Empty) checks in
            // Update can run on a new object.
            this._footerText = string.Empty;
            this._fontKind = string.Empty;
            this._sizeKind = string.Empty;
            this._dispPosition = string.Empty;
            this._charColor = string.Empty;
            this._bkColor = string.Empty;
            this._isConfig = false;
        }
        #endregion
    }
}
