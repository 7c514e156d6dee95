using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.SiteDesignModule;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// S0104Logic の概要の説明です。
	/// </summary>
	public class S0104Logic
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public S0104Logic()
		{
		}

		/// <summary>
		/// 画面レイアウト情報の取得
		/// </summary>
		/// <returns></returns>
		public S0104LayoutPattern GetLayoutPattern()
		{
			// データ取得
			S0104DataAccess accessor = new S0104DataAccess();
			// SiteId is converted on every call, so a non-numeric value throws a FormatException
			// here before any query runs.
			DataSet ds = accessor.SelectLayoutPattern( Convert.ToInt32(AdvanceProperties.SiteId) );

			// データ設定
			if( ds.Tables[0].Rows.Count > 0 )
			{
				// Only the first row is read and any further rows for the same site are ignored,
				// so the result depends on the row order the query returns.
				DataRow row = ds.Tables[0].Rows[0];
				S0104LayoutPattern layoutPattern = new S0104LayoutPattern();
				// SetData throws InvalidCastException if any of the seven bit columns holds
				// DBNull, because Convert.ToBoolean does not accept DBNull. No partially filled
				// pattern is returned in that case.
				layoutPattern.SetData( row );
				return layoutPattern;
			}
			else
			{
				// Callers must check for null. It means the site has no layout row, and nothing
				// here supplies default display flags.
				return null;
			}
		}

		/// <summary>
		/// モジュール情報の取得
		/// </summary>
		/// <returns></returns>
		public DataSet GetModuleInfo()
		{
			S0104DataAccess accessor = new S0104DataAccess();
			// The DataSet is returned unchanged; callers read its tables and columns by the
			// S0104ModuleInfo column names.
			DataSet retDs = accessor.SelectModuleInfo( Convert.ToInt32(AdvanceProperties.SiteId) );
			return retDs;
		}

		/// <summary>
		/// モジュールのサイドバー表示/表示サイドを登録
		/// </summary>
		/// <param name="module_id"></param>
		/// <param name="side_disp"></param>
		/// <param name="side_kbn"></param>
		/// <param name="dac"></param>
		/// <returns></returns>
		public bool SetModuleInfo( string module_id, int side_disp, string side_kbn, AdvanceDataAcccessUtil dac )
		{
			// A new accessor is made for each update. The caller's dac is passed through
			// unchanged, so the update uses whatever connection state the caller set up rather
			// than opening one of its own.
			S0104DataAccess accessor = new S0104DataAccess();

			// 更新
			return accessor.UpdateModuleInfo( Convert.ToInt32(AdvanceProperties.SiteId), module_id, side_disp, side_kbn, dac );
		}

		/// <summary>
		/// モジュールの設定画面を作成します。自由モジュール（F）は P0111、ほかはモジュールの設定の行を持つ表の画面です。
		/// </summary>
		/// <param name="module_id">モジュールID</param>
		/// <param name="module_type">モジュール種類</param>
		/// <returns>設定画面（設定の行が無いモジュールは null）</returns>
		public Form CreateModuleSettingForm( string module_id, string module_type )
		{
			if( module_type == "F" )
			{
				return new P0111();
			}
			switch( new S0104DataAccess().SelectModuleSettingTable( Convert.ToInt32(AdvanceProperties.SiteId), module_id ) )
			{
				case "DT_MODULE_ITEM_LIST": return new P0112();
				case "DT_MODULE_CATEGORY_LINK": return new P0113();
				case "DT_MODULE_PAGE_LINK": return new P0114();
				case "DT_MODULE_PROFILE": return new P0117();
				case "DT_MODULE_SLIDESHOW": return new P0120();
				default: return null;
			}
		}

		/// <summary>
		/// モジュール名の取得
		/// </summary>
		/// <param name="module_id">モジュールID</param>
		/// <returns>モジュール名</returns>
		public string GetModuleName( string module_id )
		{
			return new S0104DataAccess().SelectModuleName( Convert.ToInt32(AdvanceProperties.SiteId), module_id );
		}
	}

	/// <summary>
	/// 画面レイアウト情報格納クラス
	/// （管理者マスタ  カラム定義）
	/// </summary>
	public class S0104LayoutPattern
	{
		/// <summary>
		/// カラム定義：ヘッダ画像表示区分
		/// タイプ：bit
		/// 概要：ヘッダ画像を表示する場合は True、表示しない場合は False
		/// </summary>
		public const string COLUMN_HEADER_DISP_KBN = "HEADER_DISP_KBN";

		/// <summary>
		/// カラム定義：メインメニュー表示区分
		/// タイプ：bit
		/// 概要：メインメニューを表示する場合は True、表示しない場合は False
		/// </summary>
		public const string COLUMN_H_MENU_AREA_DISP_KBN = "H_MENU_AREA_DISP_KBN";

		/// <summary>
		/// カラム定義：メイン画像表示区分
		/// タイプ：bit
		/// 概要：メイン画像を表示する場合は True、表示しない場合は False
		/// </summary>
		public const string COLUMN_MAIN_IMAGE_DISP_KBN = "MAIN_IMAGE_DISP_KBN";

		/// <summary>
		/// カラム定義：ローカルメニュー1表示区分
		/// タイプ：bit
		/// 概要：ローカルメニュー1を表示する場合はTrue、表示しない場合はFalse
		/// </summary>
		public const string COLUMN_L_MENU1_DISP_KBN = "L_MENU1_DISP_KBN";

		/// <summary>
		/// カラム定義：ローカルメニュー2表示区分
		/// タイプ：bit
		/// 概要：ローカルメニュー2を表示する場合はTrue、表示しない場合はFalse
		/// </summary>
		public const string COLUMN_L_MENU2_DISP_KBN = "L_MENU2_DISP_KBN";

		/// <summary>
		/// カラム定義：メイン記事格納エリア表示区分
		/// タイプ：bit
		/// 概要：メイン記事格納エリアを表示する場合はTrue、表示しない場合はFalse
		/// </summary>
		public const string COLUMN_MAIN_ARTICLE_DISP_KBN = "MAIN_ARTICLE_DISP_KBN";

		/// <summary>
		/// カラム定義：FTTA表示区分
		/// タイプ：bit
		/// 概要：FTTAを表示する場合はTrue、表示しない場合はFalse
		/// </summary>
		public const string COLUMN_FTTA_DISP_KBN = "FTTA_DISP_KBN";

		/// <summary>
		/// カラム定義：H_MENU_POSI_KBN
		/// タイプ：varchar
		/// </summary>
		public const string COLUMN_H_MENU_POSI_KBN = "H_MENU_POSI_KBN";

		/// <summary>
		/// カラム定義：ヘッダ画像表示区分
		/// タイプ：bit
		/// 概要：ヘッダ画像を表示する場合は True、表示しない場合は False
		/// </summary>
		public const OleDbType TYPE_HEADER_DISP_KBN = OleDbType.Boolean;

		/// <summary>
		/// カラム定義：メインメニュー表示区分
		/// タイプ：bit
		/// 概要：メインメニューを表示する場合は True、表示しない場合は False
		/// </summary>
		public const OleDbType TYPE_H_MENU_AREA_DISP_KBN = OleDbType.Boolean;

		/// <summary>
		/// カラム定義：メイン画像表示区分
		/// タイプ：bit
		/// 概要：メイン画像を表示する場合は True、表示しない場合は False
		/// </summary>
		public const OleDbType TYPE_MAIN_IMAGE_DISP_KBN = OleDbType.Boolean;

		/// <summary>
		/// カラム定義：ローカルメニュー1表示区分
		/// タイプ：bit
		/// 概要：ローカルメニュー1を表示する場合はTrue、表示しない場合はFalse
		/// </summary>
		public const OleDbType TYPE_L_MENU1_DISP_KBN = OleDbType.Boolean;

		/// <summary>
		/// カラム定義：ローカルメニュー2表示区分
		/// タイプ：bit
		/// 概要：ローカルメニュー2を表示する場合はTrue、表示しない場合はFalse
		/// </summary>
		public const OleDbType TYPE_L_MENU2_DISP_KBN = OleDbType.Boolean;

		/// <summary>
		/// カラム定義：メイン記事格納エリア表示区分
		/// タイプ：bit
		/// 概要：メイン記事格納エリアを表示する場合はTrue、表示しない場合はFalse
		/// </summary>
		public const OleDbType TYPE_MAIN_ARTICLE_DISP_KBN = OleDbType.Boolean;

		/// <summary>
		/// カラム定義：FTTA表示区分
		/// タイプ：bit
		/// 概要：FTTAを表示する場合はTrue、表示しない場合はFalse
		/// </summary>
		public const OleDbType TYPE_FTTA_DISP_KBN = OleDbType.Boolean;

		/// <summary>
		/// カラム定義：H_MENU_POSI_KBN
		/// タイプ：varchar
		/// </summary>
		public const OleDbType TYPE_H_MENU_POSI_KBN = OleDbType.VarChar;

		/// <summary>
		/// ヘッダ画像表示区分
		/// ヘッダ画像を表示する場合は True、表示しない場合は False
		/// </summary>
		private bool headerDispKbn;
		/// <summary>
		/// メインメニュー表示区分
		/// メインメニューを表示する場合は True、表示しない場合は False
		/// </summary>
		private bool hMenuAreaDispKbn;
		/// <summary>
		/// メイン画像表示区分
		/// メイン画像を表示する場合は True、表示しない場合は False
		/// </summary>
		private bool mainImageDispKbn;
		/// <summary>
		/// ローカルメニュー1表示区分
		/// ローカルメニュー1を表示する場合はTrue、表示しない場合はFalse
		/// </summary>
		private bool lMenu1DispKbn;
		/// <summary>
		/// ローカルメニュー2表示区分
		/// ローカルメニュー2を表示する場合はTrue、表示しない場合はFalse
		/// </summary>
		private bool lMenu2DispKbn;
		/// <summary>
		/// メイン記事格納エリア表示区分
		/// メイン記事格納エリアを表示する場合はTrue、表示しない場合はFalse
		/// </summary>
		private bool mainArticleDispKbn;
		/// <summary>
		/// FTTA表示区分
		/// FTTAを表示する場合はTrue、表示しない場合はFalse
		/// </summary>
		private bool fttaDispKbn;
		/// <summary>
		/// Unlike the bit flags, this value is read with Convert.ToString, so a DBNull column
		/// becomes an empty string rather than throwing.
		/// </summary>
		private string hMenuPosiKbn;

		/// <summary>
		/// ヘッダ画像表示区分
		/// ヘッダ画像を表示する場合は True、表示しない場合は False
		/// </summary>
		public bool HeaderDispKbn
		{
			// Plain backing field with no validation, so a value set here is not written to the
			// database until it is saved through the data access layer.
			get{ return headerDispKbn; }
			set{ headerDispKbn = value; }
		}

		/// <summary>
		/// メインメニュー表示区分
		/// メインメニューを表示する場合は True、表示しない場合は False
		/// </summary>
		public bool HMenuAreaDispKbn
		{
			get{ return hMenuAreaDispKbn; }
			set{ hMenuAreaDispKbn = value; }
		}

		/// <summary>
		/// メイン画像表示区分
		/// メイン画像を表示する場合は True、表示しない場合は False
		/// </summary>
		public bool MainImageDispKbn
		{
			get{ return mainImageDispKbn; }
			set{ mainImageDispKbn = value; }
		}

		/// <summary>
		/// ローカルメニュー1表示区分
		/// ローカルメニュー1を表示する場合はTrue、表示しない場合はFalse
		/// </summary>
		public bool LMenu1DispKbn
		{
			get{ return lMenu1DispKbn; }
			set{ lMenu1DispKbn = value; }
		}

		/// <summary>
		/// ローカルメニュー2表示区分
		/// ローカルメニュー2を表示する場合はTrue、表示しない場合はFalse
		/// </summary>
		public bool LMenu2DispKbn
		{
			get{ return lMenu2DispKbn; }
			set{ lMenu2DispKbn = value; }
		}

		/// <summary>
		/// メイン記事格納エリア表示区分
		/// メイン記事格納エリアを表示する場合はTrue、表示しない場合はFalse
		/// </summary>
		public bool MainArticleDispKbn
		{
			get{ return mainArticleDispKbn; }
			set{ mainArticleDispKbn = value; }
		}

		/// <summary>
		/// FTTA表示区分
		/// FTTAを表示する場合はTrue、表示しない場合はFalse
		/// </summary>
		public bool FttaDispKbn
		{
			get{ return fttaDispKbn; }
			set{ fttaDispKbn = value; }
		}

		/// <summary>
		/// Holds whatever text H_MENU_POSI_KBN contains. It is null only on an instance that has
		/// not been through SetData.
		/// </summary>
		public string HMenuPosiKbn
		{
			get{ return hMenuPosiKbn; }
			set{ hMenuPosiKbn = value; }
		}

		/// <summary>
		/// A new instance has every display flag false and HMenuPosiKbn null. An instance not
		/// filled by SetData therefore reads as "show nothing".
		/// </summary>
		public S0104LayoutPattern()
		{
		}

		/// <summary>
		/// 管理者マスタテーブルデータ設定
		/// </summary>
		/// <param name="row"></param>
		public void SetData(DataRow row)
		{
			//---  ヘッダ画像表示区分
			headerDispKbn = Convert.ToBoolean( row[COLUMN_HEADER_DISP_KBN] );
			//---  メイン画像表示区分
			mainImageDispKbn = Convert.ToBoolean( row[COLUMN_MAIN_IMAGE_DISP_KBN] );
			//---  メインメニュー表示区分
			hMenuAreaDispKbn = Convert.ToBoolean( row[COLUMN_H_MENU_AREA_DISP_KBN] );
			//---  ローカルメニュー1表示区分
			lMenu1DispKbn = Convert.ToBoolean( row[COLUMN_L_MENU1_DISP_KBN] );
			//---  メイン記事格納エリア表示区分
			mainArticleDispKbn = Convert.ToBoolean( row[COLUMN_MAIN_ARTICLE_DISP_KBN] );
			//---  ローカルメニュー2表示区分
			lMenu2DispKbn = Convert.ToBoolean( row[COLUMN_L_MENU2_DISP_KBN] );
			//---  FTTA表示区分
			fttaDispKbn = Convert.ToBoolean( row[COLUMN_FTTA_DISP_KBN] );
			//---  H_MENU_POSI_KBN
			hMenuPosiKbn = Convert.ToString( row[COLUMN_H_MENU_POSI_KBN] );
		}
	}

	/// <summary>
	/// サイトモジュールテーブル格納用クラス
	/// （サイトモジュールテーブル定義）
	/// </summary>
	public class S0104ModuleInfo
	{
		/// <summary>
		/// モジュールテーブル名
		/// </summary>
		public const string TABLE_NAME = "DT_MODULE";
		/// <summary>
		/// カラム定義：モジュールID
		/// タイプ：int
		/// 概要：モジュールのID
		/// </summary>
		public const string COLUMN_MODULE_ID = "MODULE_ID";
		/// <summary>
		/// カラム定義：モジュール名
		/// タイプ：varchar
		/// 概要：モジュールの名称
		/// </summary>
		public const string COLUMN_MODULE_NAME = "MODULE_NAME";
		/// <summary>
		/// カラム定義：モジュール属性
		/// タイプ：char
		/// 概要：モジュールの種類
		/// </summary>
		public const string COLUMN_MODULE_TYPE = "MODULE_TYPE";
		/// <summary>
		/// カラム定義：モジュールストック登録フラグ
		/// タイプ：int
		/// 概要：サイトで利用しているモジュールの場合「0」、ストックモジュールの場合「1」、外部からインポートしたモジュールの場合「2」
		/// </summary>
		public const string COLUMN_MODULE_STOCK_DISP = "MODULE_STOCK_DISP";
		/// <summary>
		/// カラム定義：サイドバー表示フラグ
		/// タイプ：int
		/// 概要：サイドバー表示する場合「1」、表示しない場合「0」
		/// </summary>
		public const string COLUMN_SIDEBAR_DISP = "SIDEBAR_DISP";
		/// <summary>
		/// カラム定義：サイド区分
		/// タイプ：varchar
		/// 概要：サイドバー表示する場合の表示サイド区分
		/// </summary>
		public const string COLUMN_SIDE_KBN = "SIDE_KBN";

		/// <summary>
		/// カラム定義：モジュールID
		/// タイプ：int
		/// 概要：モジュールのID
		/// </summary>
		public const OleDbType TYPE_MODULE_ID = OleDbType.Integer;
		/// <summary>
		/// カラム定義：モジュール名
		/// タイプ：varchar
		/// 概要：モジュールの名称
		/// </summary>
		public const OleDbType TYPE_MODULE_NAME = OleDbType.VarChar;
		/// <summary>
		/// カラム定義：モジュール属性
		/// タイプ：char
		/// 概要：モジュールの種類
		/// </summary>
		public const OleDbType TYPE_MODULE_TYPE = OleDbType.Char;
		/// <summary>
		/// カラム定義：モジュールストック登録フラグ
		/// タイプ：int
		/// 概要：サイトで利用しているモジュールの場合「0」、ストックモジュールの場合「1」、外部からインポートしたモジュールの場合「2」
		/// </summary>
		public const OleDbType TYPE_MODULE_STOCK_DISP = OleDbType.Integer;
		/// <summary>
		/// カラム定義：サイドバー表示フラグ
		/// タイプ：int
		/// 概要：サイドバー表示する場合「1」、表示しない場合「0」
		/// </summary>
		public const OleDbType TYPE_SIDEBAR_DISP = OleDbType.Integer;
		/// <summary>
		/// カラム定義：サイド区分
		/// タイプ：varchar
		/// 概要：サイドバー表示する場合の表示サイド区分
		/// </summary>
		public const OleDbType TYPE_SIDE_KBN = OleDbType.VarChar;

		/// <summary>
		/// モジュールID
		/// </summary>
		private string moduleId;
		/// <summary>
		/// モジュール名
		/// </summary>
		private string moduleName;
		/// <summary>
		/// モジュール属性
		/// </summary>
		private string moduleType;
		/// <summary>
		/// モジュールストック登録フラグ
		/// </summary>
		private int moduleStockDisp;
		/// <summary>
		/// サイドバー表示フラグ
		/// </summary>
		private int sidebarDisp;
		/// <summary>
		/// サイド区分
		/// </summary>
		private string sideKbn;

		/// <summary>
		/// モジュールID
		/// </summary>
		public string ModuleId
		{
			// MODULE_ID is an int column but is kept here as its string form, so comparisons
			// against it must be string comparisons. For example, 7 is stored as "7".
			get{ return moduleId; }
			set{ moduleId = value; }
		}

		/// <summary>
		/// モジュール名
		/// </summary>
		public string ModuleName
		{
			get{ return moduleName; }
			set{ moduleName = value; }
		}

		/// <summary>
		/// モジュール属性
		/// </summary>
		public string ModuleType
		{
			get{ return moduleType; }
			set{ moduleType = value; }
		}

		/// <summary>
		/// モジュールストック登録フラグ
		/// </summary>
		public int ModuleStockDisp
		{
			get{ return moduleStockDisp; }
			set{ moduleStockDisp = value; }
		}

		/// <summary>
		/// サイドバー表示フラグ
		/// </summary>
		public int SidebarDisp
		{
			// 1 means the module appears in a sidebar and 0 means it does not. SetData throws
			// InvalidCastException if the column is DBNull, because Convert.ToInt32 does not
			// accept DBNull.
			get{ return sidebarDisp; }
			set{ sidebarDisp = value; }
		}

		/// <summary>
		/// サイド区分
		/// </summary>
		public string SideKbn
		{
			// The side value only has meaning when SidebarDisp is 1. A DBNull column comes back as
			// an empty string.
			get{ return sideKbn; }
			set{ sideKbn = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public S0104ModuleInfo()
		{
		}

		/// <summary>
		/// サイトモジュールテーブルデータ設定
		/// </summary>
		/// <param name="row"></param>
		public void SetData(DataRow row)
		{
			//---  モジュールID
			moduleId = Convert.ToString( row[COLUMN_MODULE_ID] );
			//---  モジュール名
			moduleName = Convert.ToString( row[COLUMN_MODULE_NAME] );
			//---  モジュール属性
			moduleType = Convert.ToString( row[COLUMN_MODULE_TYPE] );
			//---  モジュールストック登録フラグ
			moduleStockDisp = 0;
			//---  サイドバー表示フラグ
			sidebarDisp = Convert.ToInt32( row[COLUMN_SIDEBAR_DISP] );
			//---  サイド区分
			sideKbn = Convert.ToString( row[COLUMN_SIDE_KBN] );
		}
	}
}
