/*
 * Holds one slideshow module's settings: the site and module keys, a title, a switch interval and
 * eight image paths kept in separate fields. The data access class fills and reads the fields by
 * name, while SetImagePath and the two array properties let callers treat the eight paths as slots
 * 0 to 7. ImageName1 to ImageName8 have no storage of their own and derive a file name from the
 * current path on every read. All paths start as empty strings, which both the name properties and
 * the update code treat as no image.
 */
using System;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	/* ******************************************************
	 * クラス名        :DtModuleSlideShowData
	 * クラス日本語名  :スライドショー設定用データクラス
	 * 作成日時        :2007/03/20
	 * ******************************************************/
	class DtModuleSlideShowData
	{
		// サイトID
		private int _siteId;
		public int SiteId
		{
			get { return _siteId; }
			set { _siteId = value; }
		}

		// モジュールID
		private int _moduleId;
		public int ModuleId
		{
			get { return _moduleId; }
			set { _moduleId = value; }
		}

		// タイトル
		private string _title;
		public string Title
		{
			get { return _title; }
			set { _title = value; }
		}

		// 切替間隔
		private int _interval;
		/// <summary>
		/// Stays 0 until GetModuleData loads CHANGE_INTERVAL; the interval combo box built by
		/// P0120Logic uses the ids 5, 10 and 15 as its values.
		/// </summary>
		public int Interval
		{
			get { return _interval; }
			set { _interval = value; }
		}

		// 画像パス1
		private string _imagePath1;
		public string ImagePath1
		{
			get { return _imagePath1; }
			set { _imagePath1 = value; }
		}
		// 画像パス2
		private string _imagePath2;
		public string ImagePath2
		{
			get { return _imagePath2; }
			set { _imagePath2 = value; }
		}
		// 画像パス3
		private string _imagePath3;
		public string ImagePath3
		{
			get { return _imagePath3; }
			set { _imagePath3 = value; }
		}
		// 画像パス4
		private string _imagePath4;
		public string ImagePath4
		{
			get { return _imagePath4; }
			set { _imagePath4 = value; }
		}
		// 画像パス5
		private string _imagePath5;
		public string ImagePath5
		{
			get { return _imagePath5; }
			set { _imagePath5 = value; }
		}
		// 画像パス6
		private string _imagePath6;
		public string ImagePath6
		{
			get { return _imagePath6; }
			set { _imagePath6 = value; }
		}
		// 画像パス7
		private string _imagePath7;
		public string ImagePath7
		{
			get { return _imagePath7; }
			set { _imagePath7 = value; }
		}
		// 画像パス8
		private string _imagePath8;
		public string ImagePath8
		{
			get { return _imagePath8; }
			set { _imagePath8 = value; }
		}

		// 画像名1
		public string ImageName1
		{
			get
			{
				// An empty path means no image in this slot, so the name is empty too.
				if (_imagePath1.Equals(string.Empty))
				{
					return string.Empty;
				}
				else
				{
					// Keeps the text after the last forward slash: for "img/slide/a.jpg"
					// LastIndexOf gives 9 and Substring(10) returns "a.jpg". With no slash
					// LastIndexOf gives -1, so Substring(0) returns the whole path; backslashes
					// are not treated as separators.
					return _imagePath1.Substring(_imagePath1.LastIndexOf("/") + 1);
				}
			}
		}
		// 画像名2
		public string ImageName2
		{
			get
			{
				if (_imagePath2.Equals(string.Empty))
				{
					return string.Empty;
				}
				else
				{
					return _imagePath2.Substring(_imagePath2.LastIndexOf("/") + 1);
				}
			}
		}
		// 画像名3
		public string ImageName3
		{
			get
			{
				if (_imagePath3.Equals(string.Empty))
				{
					return string.Empty;
				}
				else
				{
					return _imagePath3.Substring(_imagePath3.LastIndexOf("/") + 1);
				}
			}
		}
		// 画像名4
		public string ImageName4
		{
			get
			{
				if (_imagePath4.Equals(string.Empty))
				{
					return string.Empty;
				}
				else
				{
					return _imagePath4.Substring(_imagePath4.LastIndexOf("/") + 1);
				}
			}
		}
		// 画像名5
		public string ImageName5
		{
			get
			{
				if (_imagePath5.Equals(string.Empty))
				{
					return string.Empty;
				}
				else
				{
					return _imagePath5.Substring(_imagePath5.LastIndexOf("/") + 1);
				}
			}
		}
		// 画像名6
		public string ImageName6
		{
			get
			{
				if (_imagePath6.Equals(string.Empty))
				{
					return string.Empty;
				}
				else
				{
					return _imagePath6.Substring(_imagePath6.LastIndexOf("/") + 1);
				}
			}
		}
		// 画像名7
		public string ImageName7
		{
			get
			{
				if (_imagePath7.Equals(string.Empty))
				{
					return string.Empty;
				}
				else
				{
					return _imagePath7.Substring(_imagePath7.LastIndexOf("/") + 1);
				}
			}
		}
		// 画像名8
		public string ImageName8
		{
			get
			{
				if (_imagePath8.Equals(string.Empty))
				{
					return string.Empty;
				}
				else
				{
					return _imagePath8.Substring(_imagePath8.LastIndexOf("/") + 1);
				}
			}
		}

		// 画像パス配列
		public string[] ImagePathArray
		{
			get
			{
				// A new array is built on every read in slot order 0 to 7, so writing into the
				// returned array leaves the stored paths unchanged; SetImagePath is the way to
				// change a slot.
				string[] pathArray = new string[8];
				pathArray[0] = _imagePath1;
				pathArray[1] = _imagePath2;
				pathArray[2] = _imagePath3;
				pathArray[3] = _imagePath4;
				pathArray[4] = _imagePath5;
				pathArray[5] = _imagePath6;
				pathArray[6] = _imagePath7;
				pathArray[7] = _imagePath8;
				return pathArray;
			}
		}

		// 画像名配列
		public string[] ImageNameArray
		{
			get
			{
				// Each element comes from the matching ImageName property, so empty paths give
				// empty names and the indexes line up with ImagePathArray.
				string[] nameArray = new string[8];
				nameArray[0] = ImageName1;
				nameArray[1] = ImageName2;
				nameArray[2] = ImageName3;
				nameArray[3] = ImageName4;
				nameArray[4] = ImageName5;
				nameArray[5] = ImageName6;
				nameArray[6] = ImageName7;
				nameArray[7] = ImageName8;
				return nameArray;
			}
		}

		/* ******************************************************
		 * メソッド名   :DtModuleSlideShowData
		 * 処理概要     :コンストラクタ
		 * 引数         :なし
		 * 戻り値       :なし
		 * ******************************************************/
		public DtModuleSlideShowData()
		{
			// The keys are read from AdvanceProperties through AdvanceUtil.ConvInt when the object
			// is created, so GetModuleData and Update act on that site and module unless SiteId or
			// ModuleId is set afterwards.
			_siteId      = AdvanceUtil.ConvInt(AdvanceProperties.SiteId);
			_moduleId    = AdvanceUtil.ConvInt(AdvanceProperties.ModuleId);
			_title       = string.Empty;
			_interval    = 0;
			// Paths start empty rather than null because the ImageName properties and
			// DtModuleSlideShowDataAccess.Update call Equals on them.
			_imagePath1  = string.Empty;
			_imagePath2  = string.Empty;
			_imagePath3  = string.Empty;
			_imagePath4  = string.Empty;
			_imagePath5  = string.Empty;
			_imagePath6  = string.Empty;
			_imagePath7  = string.Empty;
			_imagePath8  = string.Empty;
		}

		/* ******************************************************
		 * メソッド名   :SetImagePath
		 * 処理概要     :インデクス指定による画像パス設定
		 * 引数         :int      index    :配列インデクス値
		 *             :string   val      :設定する値
		 * 戻り値       :なし
		 * ******************************************************/
		public void SetImagePath(int index, string val)
		{
			// インデクス値によって分岐
			switch (index)
			{
				// インデクス値:0
				case 0:
					// The index is zero-based while the fields are numbered from 1, so index 0
					// sets _imagePath1 and index 7 sets _imagePath8; any other index matches no
					// case and nothing changes.
					_imagePath1 = val;
					break;
				// インデクス値:1
				case 1:
					_imagePath2 = val;
					break;
				// インデクス値:2
				case 2:
					_imagePath3 = val;
					break;
				// インデクス値:3
				case 3:
					_imagePath4 = val;
					break;
				// インデクス値:4
				case 4:
					_imagePath5 = val;
					break;
				// インデクス値:5
				case 5:
					_imagePath6 = val;
					break;
				// インデクス値:6
				case 6:
					_imagePath7 = val;
					break;
				// インデクス値:7
				case 7:
					_imagePath8 = val;
					break;
			}
		}
	}
}
