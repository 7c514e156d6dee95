/*
 * Reads and writes one row of per-module display settings in DT_MODULE_ITEM_LIST: font kind, font
 * size, text color, background color and icon setting, keyed by site ID and module ID.
 * DtModuleItemListData carries that row. Its constructor takes the keys from AdvanceProperties and
 * starts every display field as an empty string. DtModuleItemListDataAccess fills the object with
 * a parameterized OleDb select or writes it back with an update, and P0112Logic passes both calls
 * straight through. The usual order is to construct the object, load it, change fields, then
 * update.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.Edit;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// メニュー初期表示　値保持用クラス
	/// </summary>
	internal class DtModuleItemListData
	{
		#region メンバ変数定義
		/// <summary>サイトＩＤ</summary>
		private int _siteId = 0;
		/// <summary>モジュールＩＤ</summary>
		private int _moduleId = 0;
		/// <summary>フォント種類</summary>
		private string _fontKind = null;
		/// <summary>フォントサイズ</summary>
		private string _sizeKind = null;
		/// <summary>文字色</summary>
		private string _foreColor = null;
		/// <summary>背景色</summary>
		private string _backColor = null;
		/// <summary>アイコン種類</summary>
		private string _iconSetting = null;
		#endregion

		#region プロパティ定義
		#region サイトＩＤ
		/// <summary>
		/// サイトＩＤを返却する
		/// </summary>
		public int SiteId
		{
			get
			{
				return _siteId;
			}
			set
			{
				_siteId = value;
			}
		}
		#endregion

		#region モジュールＩＤ
		/// <summary>
		/// モジュールＩＤを返却する
		/// </summary>
		public int ModuleId
		{
			get
			{
				return _moduleId;
			}
			set
			{
				_moduleId = value;
			}
		}
		#endregion
		#region フォント種類
		/// <summary>
		/// フォント種類を返却する
		/// </summary>
		public string FontKind
		{
			get
			{
				return _fontKind;
			}
			set
			{
				_fontKind = value;
			}
		}
		#endregion
		#region フォントサイズ
		/// <summary>
		/// フォントサイズを返却する
		/// </summary>
		public string SizeKind
		{
			get
			{
				return _sizeKind;
			}
			set
			{
				_sizeKind = value;
			}
		}
		#endregion
		#region 文字色
		/// <summary>
		/// 文字色を返却する
		/// </summary>
		public string ForeColor
		{
			get
			{
				return _foreColor;
			}
			set
			{
				_foreColor = value;
			}
		}
		#endregion

		#region 背景色
		/// <summary>
		/// 背景色を返却する
		/// </summary>
		public string BackColor
		{
			get
			{
				return _backColor;
			}
			set
			{
				_backColor = value;
			}
		}
		#endregion
		#region アイコン種類
		/// <summary>
		/// アイコン種類
		/// </summary>
		public string IconSetting
		{
			get
			{
				return _iconSetting;
			}
			set
			{
				_iconSetting = value;
			}
		}
		#endregion
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DtModuleItemListData()
		{
			// The keys are read from AdvanceProperties once, at construction, so a later change to
			// those properties does not reach an existing instance.
			_siteId = AdvanceUtil.ConvInt(AdvanceProperties.SiteId);
			_moduleId = AdvanceUtil.ConvInt(AdvanceProperties.ModuleId);
			// The display fields start as empty strings, not null, because Update calls Equals on
			// each one and would throw a NullReferenceException on null.
			_fontKind = string.Empty;
			_sizeKind = string.Empty;
			_foreColor = string.Empty;
			_backColor = string.Empty;
			_iconSetting = string.Empty;
		}
		#endregion
	}

	/// <summary>
	/// メニュー初期表示　入出力クラス
	/// </summary>
	internal class DtModuleItemListDataAccess
	{
		/// <summary>DB操作クラス</summary>
		private AdvanceDataAcccessUtil _adau;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DtModuleItemListDataAccess()
		{
			// This instance is used only by GetModuleData. Update runs on the
			// AdvanceDataAcccessUtil that its caller passes in.
			_adau = new AdvanceDataAcccessUtil();
		}

		/// <summary>
		/// メニュー初期表示情報を引数の条件で抽出する
		/// </summary>
		/// <param name="dmild">メニュー初期表示情報を設定済のDTOクラス</param>
		/// <returns>メニュー初期表示情報を設定済のDTOクラス</returns>
		/// <history>
		/// <para>2005.04.19 v1.0 sharptop用に流用</para>
		/// </history>
		public DtModuleItemListData GetModuleData(DtModuleItemListData dmild)
		{
			string sql = string.Empty;
			sql += "select FONT_KIND, SIZE_KIND, CHAR_COLOR, BKCOLOR, ICON_SETTING";
			sql += " from DT_MODULE_ITEM_LIST ";
			sql += " where SITE_ID = ? and MODULE_ID = ?";
			// OleDb binds "?" placeholders by position, not by name. The parameters must therefore
			// be added in the order SITE_ID then MODULE_ID, matching the WHERE clause.
			System.Data.OleDb.OleDbCommand oc = new System.Data.OleDb.OleDbCommand( sql );
			oc.Parameters.Clear();
			oc.Parameters.Add(new System.Data.OleDb.OleDbParameter("SITE_ID" , dmild.SiteId));
			oc.Parameters.Add(new System.Data.OleDb.OleDbParameter("MODULE_ID" , dmild.ModuleId));
			DataSet ds = _adau.Search(oc);
			// A null DataSet raises AdvanceException. Otherwise only the first row of the first
			// table is read, even if more than one row matches.
			if(ds != null)
			{
				DataRow dr = ds.Tables[0].Rows[0];
				// The DTO passed in is filled in place, and that same instance is returned, with
				// its keys unchanged.
				dmild.FontKind = AdvanceUtil.ConvString(dr["FONT_KIND"]);
				dmild.SizeKind = AdvanceUtil.ConvString(dr["SIZE_KIND"]);
				dmild.ForeColor = AdvanceUtil.ConvString(dr["CHAR_COLOR"]);
				dmild.BackColor = AdvanceUtil.ConvString(dr["BKCOLOR"]);
				dmild.IconSetting = AdvanceUtil.ConvString(dr["ICON_SETTING"]);
				return dmild;
			}
			else
			{
				throw new AdvanceException("database missing. : DtModuleItemListDataAccess.GetModuleData(DtModuleItemListData)");
			}
		}

		/// <summary>
		/// メニュー初期表示情報を更新する
		/// </summary>
		/// <param name="dmild">メニュー初期表示情報を設定済のDTOクラス</param>
		/// <param name="dac">DB操作クラス</param>
		/// <history>
		/// <para>2005.04.19 v1.0 sharptop用に流用</para>
		/// </history>
		public void Update(DtModuleItemListData dmild, AdvanceDataAcccessUtil dac)
		{
			string sql = string.Empty;
			sql += "update DT_MODULE_ITEM_LIST set ";
			sql += " FONT_KIND = ?, ";
			sql += " SIZE_KIND = ?, ";
			sql += " CHAR_COLOR = ?, ";
			sql += " BKCOLOR = ?, ";
			sql += " ICON_SETTING = ? ";
			sql += " where SITE_ID = ? and MODULE_ID = ?";
			System.Data.OleDb.OleDbCommand oc = new System.Data.OleDb.OleDbCommand( sql );
			oc.Parameters.Clear();
			// An empty string is stored as a database NULL. For example, FontKind "" writes NULL
			// to FONT_KIND, while "Gothic" writes "Gothic". The same mapping is repeated for each
			// of the five display columns.
			if(!dmild.FontKind.Equals(string.Empty))
			{
				oc.Parameters.Add(new System.Data.OleDb.OleDbParameter("FONT_KIND" , dmild.FontKind));
			}
			else
			{
				oc.Parameters.Add(new System.Data.OleDb.OleDbParameter("FONT_KIND" , System.DBNull.Value));
			}
			if(!dmild.SizeKind.Equals(string.Empty))
			{
				oc.Parameters.Add(new System.Data.OleDb.OleDbParameter("SIZE_KIND" , dmild.SizeKind));
			}
			else
			{
				oc.Parameters.Add(new System.Data.OleDb.OleDbParameter("SIZE_KIND" , System.DBNull.Value));
			}
			if(!dmild.ForeColor.Equals(string.Empty))
			{
				oc.Parameters.Add(new System.Data.OleDb.OleDbParameter("CHAR_COLOR" , dmild.ForeColor));
			}
			else
			{
				oc.Parameters.Add(new System.Data.OleDb.OleDbParameter("CHAR_COLOR" , System.DBNull.Value));
			}

			if(!dmild.BackColor.Equals(string.Empty))
			{
				oc.Parameters.Add(new System.Data.OleDb.OleDbParameter("BKCOLOR" , dmild.BackColor));
			}
			else
			{
				oc.Parameters.Add(new System.Data.OleDb.OleDbParameter("BKCOLOR" , System.DBNull.Value));
			}
			if(!dmild.IconSetting.Equals(string.Empty))
			{
				oc.Parameters.Add(new System.Data.OleDb.OleDbParameter("ICON_SETTING" , dmild.IconSetting));
			}
			else
			{
				oc.Parameters.Add(new System.Data.OleDb.OleDbParameter("ICON_SETTING" , System.DBNull.Value));
			}
			// The two keys come last because their placeholders follow the five in the SET list,
			// for seven positional parameters in all.
			oc.Parameters.Add(new System.Data.OleDb.OleDbParameter("SITE_ID" , dmild.SiteId));
			oc.Parameters.Add(new System.Data.OleDb.OleDbParameter("MODULE_ID" , dmild.ModuleId));
			// The command runs on the caller's dac, not on this class's own _adau.
			dac.Update(oc);
		}
	}

	/// <summary>
	/// Holds one DtModuleItemListDataAccess, created in the constructor, and forwards both
	/// operations to it without adding any logic.
	/// </summary>
	internal class P0112Logic
	{
		private DtModuleItemListDataAccess _dmilda;
		public P0112Logic()
		{
			_dmilda = new DtModuleItemListDataAccess();
		}
		/// <summary>
		/// Returns the same object it was given, now filled from the database; failures surface as
		/// the data-access layer's exceptions.
		/// </summary>
		public DtModuleItemListData GetModuleData(DtModuleItemListData dmild)
		{
			return _dmilda.GetModuleData(dmild);
		}

		/// <summary>
		/// Empty display fields become NULL in the table; null fields throw before anything is
		/// written.
		/// </summary>
		public void Update(DtModuleItemListData dmild, AdvanceDataAcccessUtil dac)
		{
			_dmilda.Update(dmild, dac);
		}

	}


}

// 名前が using に書かれているだけの名前空間（型は置かない）。
namespace SHARP.Advance.Win.Edit
{
}
