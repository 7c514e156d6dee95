/*
 * Carries one site's vertical-menu settings between the editing form and the data access layer.
 * The form receives one from the logic class on load and fills a new one on save, and SetMode
 * decides whether the standard layout fields or the free HTML content apply.
 */
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// クラス名　　：　縦メニュー２DTO[DtLayoutHMenuData]		<br />
	/// クラス概要　：　縦メニュー２データクラス。			<br />
	/// </summary>
	internal class DtLayoutHMenuData
	{
		private int _siteId;

		private string _setMode;
		private string _dispPosition;
		private int _moduleInterval;
		private int _menuWidth;
		private string _menuWidthUnit;
		private string _bkColor;
		private string _freeSetContent;

		private bool _isConfig;

		#region ゲッター・セッター

		public int SiteId
		{
			get { return this._siteId; }
			set { this._siteId = value; }
		}

		public string SetMode
		{
			get { return this._setMode; }
			set { this._setMode = value; }
		}

		public string DispPosition
		{
			get { return this._dispPosition; }
			set { this._dispPosition = value; }
		}

		public int ModuleInterval
		{
			get { return this._moduleInterval; }
			set { this._moduleInterval = value; }
		}

		public int MenuWidth
		{
			get { return this._menuWidth; }
			set { this._menuWidth = value; }
		}

		public string MenuWidthUnit
		{
			get { return this._menuWidthUnit; }
			set { this._menuWidthUnit = value; }
		}

		public string BkColor
		{
			get { return this._bkColor; }
			set { this._bkColor = value; }
		}

		public string FreeSetContent
		{
			get { return this._freeSetContent; }
			set { this._freeSetContent = value; }
		}

		public bool IsConfig
		{
			get { return this._isConfig; }
			set { this._isConfig = value; }
		}

		#endregion

		/// <summary>
		/// DtLayoutHMenuのコンストラクタ
		/// </summary>
		public DtLayoutHMenuData()
		{
			// The site ID comes from the shared application properties, so every new instance is
			// already bound to the current site; int.Parse throws if that value is not an integer.
			this._siteId = int.Parse(AdvanceProperties.SiteId);
			// "0" selects the standard settings; the form writes "1" when saving free HTML
			// content.
			this._setMode="0";
			this._dispPosition = string.Empty;
			this._moduleInterval = 0;
			this._menuWidth = 0;
			this._menuWidthUnit = string.Empty;
			this._bkColor = string.Empty;
			this._freeSetContent = string.Empty;

			this._isConfig = false;
		}
	}
}
