/*
 * Holds one site's layout header settings as a mutable record with two modes. SetMode "0" uses the
 * individual header fields (text, position, height, image, link and window flag), and "1" uses
 * only the free-set content. The constructor resets every field. Clear resets all fields except
 * IsConfig. NomalConfigClear resets only the mode-"0" group and FreeeConfigClear only the mode-"1"
 * group, each setting SetMode to match. Every reset takes the site id by parsing
 * AdvanceProperties.SiteId. IsConfig is not computed here; DtLayoutHeaderDataAccess sets it when a
 * row is loaded.
 */
using System.Windows.Forms;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// DT_LAYOUT_HEADER DAC ź
	/// </summary>
	internal class DtLayoutHeaderData
	{
		/// <summary>
		/// Refilled from AdvanceProperties.SiteId by the constructor and every clear method, so a
		/// non-numeric setting makes int.Parse throw there.
		/// </summary>
		private int _siteId = 0;
		/// <summary>
		/// DtLayoutHeaderDataAccess.Update compares this to exactly "0"; any other value, "1"
		/// included, is saved as free-set mode.
		/// </summary>
		private string _setMode = string.Empty;
		private string _headerText = string.Empty;
		private string _textPosition = string.Empty;
		private int _headerHeight = 0;
		private string _imageSetting = string.Empty;
		private string _linkAhead = string.Empty;
		private bool _windowOpr;
		private string _freeSetContent = string.Empty;
		/// <summary>
		/// Set by DtLayoutHeaderDataAccess to true when the loaded row has at least one non-null
		/// value in column ordinals 2 to 8; only the constructor resets it here.
		/// </summary>
		private bool _isConfig;
		#region ­ //

		/// <summary>
		/// SiteId
		/// </summary>
		public int SiteId
		{
			get { return this._siteId; }
			set { this._siteId = value; }
		}

		/// <summary>
		/// SetMode
		/// </summary>
		public string SetMode
		{
			get { return this._setMode; }
			set { this._setMode = value; }
		}

		/// <summary>
		/// HeaderText
		/// </summary>
		public string HeaderText
		{
			get { return this._headerText; }
			set { this._headerText = value; }
		}

		/// <summary>
		/// TextPosition
		/// </summary>
		public string TextPosition
		{
			get { return this._textPosition; }
			set { this._textPosition = value; }
		}

		/// <summary>
		/// HeaderHeight
		/// </summary>
		public int HeaderHeight
		{
			get { return this._headerHeight; }
			set { this._headerHeight = value; }
		}

		/// <summary>
		/// ImageSetting
		/// </summary>
		public string ImageSetting
		{
			get { return this._imageSetting; }
			set { this._imageSetting = value; }
		}

		/// <summary>
		/// LinkAhead
		/// </summary>
		public string LinkAhead
		{
			get { return this._linkAhead; }
			set { this._linkAhead = value; }
		}

		/// <summary>
		/// WindowOpr
		/// </summary>
		public bool WindowOpr
		{
			get { return this._windowOpr; }
			set { this._windowOpr = value; }
		}

		/// <summary>
		/// FreeSetContetnt
		/// </summary>
		public string FreeSetContetnt
		{
			get { return this._freeSetContent; }
			set { this._freeSetContent = value; }
		}

		/// <summary>
		/// IsConfig
		/// </summary>
		public bool IsConfig
		{
			get { return this._isConfig; }
			set { this._isConfig = value; }
		}


		#endregion

		/// <summary>
		/// RCDt_LAYOUT_HEADERDataꥢѤΥ󥹥ȥ饯
		/// </summary>
		public DtLayoutHeaderData()
		{
			// ǡ١Ӽ
			_siteId = int.Parse(AdvanceProperties.SiteId);
			_setMode = "0";
			_headerText = string.Empty;
			_textPosition = string.Empty;
			_headerHeight = 0;
			_imageSetting = string.Empty;
			_linkAhead = string.Empty;
			_windowOpr = false;
			_freeSetContent = string.Empty;
			_isConfig = false;

		}
		/// <summary>
		/// ĹǻȤޤǡĹ
		/// </summary>
		public void NomalConfigClear()
		{
			// Leaves _freeSetContent and _isConfig as they were; in mode "0", Update writes NULL
			// for the free content whatever this object still holds.
			this._siteId = int.Parse(AdvanceProperties.SiteId);
			this._setMode = "0";
			this._headerText = string.Empty;
			this._textPosition = string.Empty;
			this._headerHeight = 0;
			this._imageSetting = string.Empty;
			this._linkAhead = string.Empty;
			this._windowOpr = false;
		}
		/// <summary>
		/// ݥȱǡ
		/// </summary>
		public void FreeeConfigClear()
		{
			// Only the free content is emptied; the individual header fields keep their values,
			// and Update writes NULL for all of them in this mode.
			this._siteId = int.Parse(AdvanceProperties.SiteId);
			this._setMode = "1";
			this._freeSetContent = string.Empty;
		}
		/// <summary>
		/// 륯ꥢ
		/// </summary>
		public void Clear()
		{
			// ǡ١Ӽ
			this._siteId = int.Parse(AdvanceProperties.SiteId);
			// Unlike the constructor, this leaves _isConfig unchanged.
			this._setMode = "0";
			this._headerText = string.Empty;
			this._textPosition = string.Empty;
			this._headerHeight = 0;
			this._imageSetting = string.Empty;
			this._linkAhead = string.Empty;
			this._windowOpr = false;
			this._freeSetContent = string.Empty;
		}
	}
}
