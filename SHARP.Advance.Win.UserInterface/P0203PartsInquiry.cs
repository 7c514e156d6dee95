using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.ControlLib;
using SHARP.Advance.Win.UserInterface;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// 帳票パーツ情報クラスです。
	/// </summary>
	public class P0203PartsInquiry
	{
		#region データベース関連
		/// <summary>
		/// 拠点ID抽出カラム名
		/// </summary>
		public const string COLUMN_SITE_ID = "SITE_ID";
		/// <summary>
		/// 帳票パーツID抽出カラム名
		/// </summary>
		public const string COLUMN_PARTS_ID = "PARTS_ID";

		/// <summary>
		/// 頁ID抽出カラム名
		/// </summary>
		public const string COLUMN_PAGE_ID = "PAGE_ID";

		/// <summary>
		/// 入出荷画面表示可否抽出カラム名
		/// </summary>
		public const string COLUMN_PARTS_STOCK_DISP = "PARTS_STOCK_DISP";

		/// <summary>
		/// メインアーティクル画面表示可否抽出カラム名
		/// </summary>
		public const string COLUMN_MAIN_ARTICLE_DISP = "MAIN_ARTICLE_DISP";

		/// <summary>
		/// 項目名カラム名
		/// </summary>
		public const string COLUMN_ITEM_NAME = "ITEM_NAME";

		/// <summary>
		/// アイコンパス抽出カラム名
		/// </summary>
		public const string COLUMN_ICON_PATH = "ICON_PATH";

		/// <summary>
		/// 入力タイプ抽出カラム名
		/// </summary>
		public const string COLUMN_INPUT_TYPE = "INPUT_TYPE";

		/// <summary>
		/// 入力文字数抽出カラム名
		/// </summary>
		public const string COLUMN_NUM_CHAR = "NUM_CHAR";

		/// <summary>
		/// デフォルト表示行数抽出カラム名
		/// </summary>
		public const string COLUMN_NUMBER_LINES = "NUMBER_LINES";

		/// <summary>
		/// 選択肢リスト抽出カラム名
		/// </summary>
		public const string COLUMN_CHOICES = "CHOICES";

		/// <summary>
		/// 入力必須可否抽出カラム名
		/// </summary>
		public const string COLUMN_INDISPENSABLE_FLG = "INDISPENSABLE_FLG";

		/// <summary>
		/// プログラム起動時に開くか可否
		/// </summary>
		public const string COLUMN_OPENING_FLG = "OPENING_FLG";

		/// <summary>
		/// 拠点IDタイプ
		/// </summary>
		public const OleDbType TYPE_SITE_ID = OleDbType.Integer;
		/// <summary>
		/// 帳票パーツIDタイプ
		/// </summary>
		public const OleDbType TYPE_PARTS_ID = OleDbType.Integer;

		/// <summary>
		/// 頁ID抽出タイプ
		/// </summary>
		public const OleDbType TYPE_PAGE_ID = OleDbType.Integer;

		/// <summary>
		/// 入出荷画面表示可否タイプ
		/// </summary>
		public const OleDbType TYPE_PARTS_STOCK_DISP = OleDbType.Integer;

		/// <summary>
		/// メインアーティクル画面表示可否タイプ
		/// </summary>
		public const OleDbType TYPE_MAIN_ARTICLE_DISP = OleDbType.Integer;

		/// <summary>
		/// 項目名タイプ
		/// </summary>
		public const OleDbType TYPE_ITEM_NAME = OleDbType.VarChar;

		/// <summary>
		/// アイコンパス抽出タイプ
		/// </summary>
		public const OleDbType TYPE_ICON_PATH = OleDbType.VarChar;

		/// <summary>
		/// 入力タイプ抽出タイプ
		/// </summary>
		public const OleDbType TYPE_INPUT_TYPE = OleDbType.Char;

		/// <summary>
		/// 入力文字数抽出タイプ
		/// </summary>
		public const OleDbType TYPE_NUM_CHAR = OleDbType.Integer;

		/// <summary>
		/// デフォルト表示行数抽出タイプ
		/// </summary>
		public const OleDbType TYPE_NUMBER_LINES = OleDbType.Integer;

		/// <summary>
		/// 選択肢リスト抽出タイプ
		/// </summary>
		public const OleDbType TYPE_CHOICES = OleDbType.VarChar;

		/// <summary>
		/// 入力必須可否抽出タイプ
		/// </summary>
		public const OleDbType TYPE_INDISPENSABLE_FLG = OleDbType.Boolean;

		/// <summary>
		/// プログラム起動時に開くか可否
		/// </summary>
		public const OleDbType TYPE_OPENING_FLG = OleDbType.Boolean;
		#endregion

		#region プロパティ
		/// <summary>
		/// 拠点ID抽出プロパティです
		/// </summary>
		public int SiteId
		{
			get
			{
				return this.siteId;
			}
			set
			{
				this.siteId = value;
			}
		}

		/// <summary>
		/// 帳票パーツIDプロパティです
		/// </summary>
		public int PartsId
		{
			get
			{
				return this.partsId;
			}
			set
			{
				this.partsId = value;
			}
		}

		/// <summary>
		/// 頁IDプロパティです
		/// </summary>
		public int PageId
		{
			get
			{
				return this.pageId;
			}
			set
			{
				this.pageId = value;
			}
		}

		/// <summary>
		/// 入出荷画面表示可否プロパティです
		/// </summary>
		public int PartsStockDisp
		{
			get
			{
				return this.partsStockDisp;
			}
			set
			{
				this.partsStockDisp = value;
			}
		}

		/// <summary>
		/// メインアーティクル画面表示可否プロパティです
		/// </summary>
		public int MainArticleDisp
		{
			get
			{
				return this.mainArticleDisp;
			}
			set
			{
				this.mainArticleDisp = value;
			}
		}

		/// <summary>
		/// 項目名プロパティです。
		/// </summary>
		public string ItemName
		{
			get
			{
				return this.itemName;
			}
			set
			{
				this.itemName = value;
			}
		}

		/// <summary>
		/// アイコンパスプロパティです。
		/// </summary>
		public string IconPath
		{
			get
			{
				return this.iconPath;
			}
			set
			{
				this.iconPath = value;
			}
		}

		/// <summary>
		/// 入力タイププロパティです。
		/// </summary>
		public string InputType
		{
			get
			{
				return this.inputType;
			}
			set
			{
				this.inputType = value;
			}
		}

		/// <summary>
		/// 入力文字数プロパティです。
		/// </summary>
		public int NumChar
		{
			get
			{
				return this.numChar;
			}
			set
			{
				this.numChar = value;
			}
		}

		/// <summary>
		/// デフォルト表示行数プロパティです。
		/// </summary>
		public int NumberLines
		{
			get
			{
				return this.numberLines;
			}
			set
			{
				this.numberLines = value;
			}
		}

		/// <summary>
		/// 選択肢リストプロパティです。
		/// </summary>
		public string Choices
		{
			get
			{
				return this.choices;
			}
			set
			{
				this.choices = value;
			}
		}

		/// <summary>
		/// 入力必須可否プロパティです。
		/// </summary>
		public bool IndispensableFlg
		{
			get
			{
				return this.indispensableFlg;
			}
			set
			{
				this.indispensableFlg = value;
			}
		}

		/// <summary>
		/// プログラム起動時に開くか可否プロパティです。
		/// </summary>
		public bool OpeningFlg
		{
			get
			{
				return this.openingFlg;
			}
			set
			{
				this.openingFlg = value;
			}
		}
		#endregion

		#region メンバ変数
		/// <summary>
		/// 拠点ID
		/// </summary>
		private int siteId;

		/// <summary>
		/// 帳票パーツID
		/// </summary>
		private int partsId;

		/// <summary>
		/// 頁ID
		/// </summary>
		private int pageId;

		/// <summary>
		/// 入出荷画面表示可否
		/// </summary>
		private int partsStockDisp;

		/// <summary>
		/// メインアーティクル画面表示可否
		/// </summary>
		private int mainArticleDisp;

		/// <summary>
		/// 項目名
		/// </summary>
		private string itemName;

		/// <summary>
		/// アイコンパス
		/// </summary>
		private string iconPath;
			
		/// <summary>
		/// 入力タイプ
		/// </summary>
		private string inputType;

		/// <summary>
		/// 入力文字数
		/// </summary>
		private int numChar;

		/// <summary>
		/// デフォルト表示行数
		/// </summary>
		private int numberLines;
		
		/// <summary>
		/// 選択肢リスト
		/// </summary>
		private string choices;

		/// <summary>
		/// 入力必須可否
		/// </summary>
		private bool indispensableFlg;

		/// <summary>
		/// プログラム起動時に開くか可否
		/// </summary>
		private bool openingFlg;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <remarks>
		/// メンバの初期化を行います。
		/// </remarks>
		public P0203PartsInquiry()
		{
			// メンバ変数初期化
			this.siteId = 0;
			// SetData never writes the ID, display and item name fields, so they keep these zero
			// or empty values unless a caller sets the properties, whether this happens before or
			// after SetData runs.
			this.partsId = 0;
			this.pageId = 0;
			this.partsStockDisp = 0;
			this.mainArticleDisp = 0;
			this.itemName = String.Empty;
			this.iconPath = String.Empty;
			this.inputType = String.Empty;
			// Minus one matches the fallback that SetData passes to ConvInt for this column, so a
			// part that was never filled and a part whose row had no usable value both report the
			// same number. Code that reads NumChar should treat -1 as "no length given" rather
			// than as a length.
			this.numChar = -1;
			// Same rule as the line above: -1 is also the value SetData uses when the line count
			// cannot be read, so both cases look alike to callers.
			this.numberLines = -1;
			this.choices = String.Empty;
			this.indispensableFlg = false;
			// This is the only flag that starts as true, so a new part opens at start until a row
			// says otherwise. SetData always replaces it with the converted column value, so the
			// true default holds only for parts built without a row.
			this.openingFlg = true;
		}
		#endregion
	
		#region メソッド
		/// <summary>
		/// DataRowをメンバに変換するメソッドです。
		/// </summary>
		/// <param name="row">伝票入力</param>
		/// <remarks>
		/// 引数の伝票入力にある要素をアイテムに返還するメソッドです。
		/// </remarks>
		public void SetData(DataRow row)
		{
			// アイコンパス
			this.iconPath = AdvanceUtil.ConvString(row[P0203PartsInquiry.COLUMN_ICON_PATH]);

			// 入力タイプ
			this.inputType = AdvanceUtil.ConvString(row[P0203PartsInquiry.COLUMN_INPUT_TYPE]);
                
			// 入力文字数
			this.numChar = AdvanceUtil.ConvInt(row[P0203PartsInquiry.COLUMN_NUM_CHAR], -1);

			// デフォルト表示行数
			this.numberLines = AdvanceUtil.ConvInt(row[P0203PartsInquiry.COLUMN_NUMBER_LINES], -1);

			// 選択肢リスト
			this.choices = AdvanceUtil.ConvString(row[P0203PartsInquiry.COLUMN_CHOICES]);

			// 入力必須可否
			this.indispensableFlg = AdvanceUtil.ConvBoolean(row[P0203PartsInquiry.COLUMN_INDISPENSABLE_FLG]);

			// プログラム起動時に開くか可否
			this.openingFlg = AdvanceUtil.ConvBoolean(row[P0203PartsInquiry.COLUMN_OPENING_FLG]);
		}
	
		/// <summary>
		/// レイアウト情報のデータテーブルを作るメソッドです。
		/// </summary>
		public DataTable GetLayoutTabDataTable()
		{
			// The table holds only the seven columns that SetData reads, under the same name
			// constants. A row from this table can therefore be passed to SetData, while the ID,
			// display and item name columns are left out of it.
			DataTable tbl = new DataTable();

			// アイコンパス
			tbl.Columns.Add(P0203PartsInquiry.COLUMN_ICON_PATH, typeof(System.String));

			// 入力タイプ
			tbl.Columns.Add(P0203PartsInquiry.COLUMN_INPUT_TYPE, typeof(System.String));

			// 入力文字数
			tbl.Columns.Add(P0203PartsInquiry.COLUMN_NUM_CHAR, typeof(System.Int32));

			// デフォルト表示行数
			tbl.Columns.Add(P0203PartsInquiry.COLUMN_NUMBER_LINES, typeof(System.Int32));

			// 選択肢リスト
			tbl.Columns.Add(P0203PartsInquiry.COLUMN_CHOICES, typeof(System.String));

			// 入力必須可否
			tbl.Columns.Add(P0203PartsInquiry.COLUMN_INDISPENSABLE_FLG, typeof(System.Boolean));
			
			// プログラム起動時に開くか可否
			tbl.Columns.Add(P0203PartsInquiry.COLUMN_OPENING_FLG, typeof(System.Boolean));

			// The table is returned with no rows. Callers add rows themselves, and the column
			// types must stay in step with the conversions in SetData: text for ConvString, Int32
			// for ConvInt and Boolean for ConvBoolean.
			return tbl;
		}

		#endregion
	}
}

// 名前が using に書かれているだけの名前空間（型は置かない）。
namespace SHARP.Advance.Win.ControlLib
{
}
