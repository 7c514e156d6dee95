/*
 * Holds one site's layout-parts settings (display position, module interval, part width and its
 * width unit) plus a flag telling whether any of them has been set. The constructor points a new
 * instance at the current site and blanks the rest, and DtLayoutPartsDataAccess fills it from the
 * database or writes it back.
 */
using System;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// DTレイアウトパーツクラスです。
	/// </summary>
	#region 設計者用メモ
	//このクラスは、PROを参照しているため、PROに依存したプロパティ・メソッドなどを書いても良い。
	#endregion
	internal class DtLayoutPartsData
	{
		#region static メソッド, プロパティ, フィールド, イベント

		#endregion
		
		#region public メソッド, プロパティ, フィールド, イベント

		private Int32 _siteId;
		private String _dispPosition;
		private Int32 _moduleInterval;
		private Int32 _partsWidth;
		private String _partsWidthUnit;
		private Boolean _isConfig;

		public Int32 SiteId
		{
		get { return _siteId; }
		set { _siteId = value; }
		}

		public String DispPosition
		{
		get { return _dispPosition; }
		set { _dispPosition = value; }
		}

		public Int32 ModuleInterval
		{
		get { return _moduleInterval; }
		set { _moduleInterval = value; }
		}

		public Int32 PartsWidth
		{
		get { return _partsWidth; }
		set { _partsWidth = value; }
		}

		public String PartsWidthUnit
		{
		get { return _partsWidthUnit; }
		set { _partsWidthUnit = value; }
		}

		public Boolean IsConfig
		{
		get { return _isConfig; }
		set { _isConfig = value; }
		}
		#endregion

		#region private メソッド, プロパティ, フィールド, イベント（スーパークラスから引き継がれるもの）

		#endregion

		/// <summary>
		/// デフォルトコンストラクタです。（初期値を設定したい場合用）
		/// </summary>
		public DtLayoutPartsData()
		{
			// The site id is taken from the shared application properties, so a fresh instance
			// targets the current site until SiteId is reassigned.
			this._siteId = System.Convert.ToInt32(AdvanceProperties.SiteId);
			// Empty strings rather than null let Update's Equals(string.Empty) checks run on an
			// unfilled instance; Update stores such empty values as database NULL.
			this._dispPosition = string.Empty;
			this._moduleInterval = 0;
			this._partsWidth = 0;
			this._partsWidthUnit = string.Empty;

		}

	}
}
