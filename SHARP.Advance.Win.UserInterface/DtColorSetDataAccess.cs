/*
 * Reads theme colours from the DT_COLOR_SET table through a data-access helper created in the
 * constructor. GetThemeList returns the distinct theme id and name pairs. GetColorSet groups every
 * colour row into a Hashtable keyed by theme id, whose values are ArrayLists holding one
 * ColorSetData per pattern. That grouping relies on the SQL ordering rows by theme, then pattern,
 * then setting. Both methods return an empty collection when Search returns null.
 */
using System.Collections;
using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;	//AdvanceDataAccessUtil, AdvanceUtil

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// テーマ色詳細のデータアクセスを行うクラスです。
	/// </summary>
	internal class DtColorSetDataAccess
	{
		/// <summary>
		/// SETTING_ID values that choose which ColorSetData property a row fills; rows with any
		/// other value are read but assigned to nothing.
		/// </summary>
		private const int BK		= 1;
		private const int TEXT		= 2;
		private const int LINKUNVISIT	= 3;
		private const int LINKSELECT	= 4;
		private const int LINKVISITED	= 5;

		//メンバ定義部 ---------------------------------------
		/// <summary>
		/// DB操作インスタンス
		/// </summary>
		private SHARP.Advance.Win.Common.AdvanceDataAcccessUtil			_adau;

		//メソッド定義部 -------------------------------------
		
		//----------------------------
		//コンストラクタ
		//----------------------------
		public DtColorSetDataAccess()
		{
			_adau = new AdvanceDataAcccessUtil();
		}
		
		/// <summary>
		/// Builds one DtColorSetThemeData per distinct theme id and name pair, in ascending theme
		/// id order.
		/// </summary>
		public ArrayList GetThemeList()
		{
			string					strSql;

			strSql = string.Empty;
			strSql += "select distinct THEME_ID, THEME_NAME from DT_COLOR_SET ";
			strSql += " order by THEME_ID";
			
			OleDbCommand			cmd = new OleDbCommand(strSql);
			DataSet					ds = _adau.Search(cmd);

			// A null DataSet yields an empty list, so callers never receive null.
			if (ds != null)
			{
				ArrayList			arAns = new ArrayList();
				DataTable			dt = ds.Tables[0];
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					DtColorSetThemeData	rowThema = new DtColorSetThemeData();
					rowThema.ThemeId	= AdvanceUtil.ConvInt(dt.Rows[i]["THEME_ID"]);
					rowThema.ThemeName	= AdvanceUtil.ConvString(dt.Rows[i]["THEME_NAME"]);
					arAns.Add(rowThema);
				}
				return arAns;
			}
			else
			{
				return new ArrayList();
			}
		}
		
		/// <summary>
		/// Rows must arrive sorted by theme, pattern and setting, because a set is closed only when
		/// the theme or pattern id changes from the previous row.
		/// </summary>
		public Hashtable GetColorSet()
		{
			string					strSql;

			strSql = string.Empty;
			strSql += "select * from DT_COLOR_SET order by THEME_ID, PATTERN_ID, SETTING_ID";
			
			OleDbCommand			cmd = new OleDbCommand(strSql);
			DataSet					ds = _adau.Search(cmd);

			if (ds != null)
			{
				DataTable			dt = ds.Tables[0];
				Hashtable			hashAns = new Hashtable();
				ArrayList			arAns = new ArrayList();
				ColorSetData		rowSet = new ColorSetData();
				// Starting at -1 sends the first row into the new-theme branch, as long as no
				// theme has id -1.
				int					currentThemeId = -1;
				int					previousPatternId = 0;
				int					setting = 0;
				bool				alreadyDataSet = false;

				for (int i = 0; i < dt.Rows.Count; i++)
				{
					// Example: rows (theme 1, pattern 1, setting 1), (1,1,2), (1,2,1) and (2,1,1).
					// The first row opens theme 1, and the second fills TextColor. The third
					// closes the pattern-1 set. The fourth closes the pattern-2 set and stores
					// both under key 1.
					if (currentThemeId != AdvanceUtil.ConvInt(dt.Rows[i]["THEME_ID"]))
					{
						if (alreadyDataSet)
						{
							// Closes the last pattern of the previous theme before its list goes
							// into the table; the ordering keeps Add from meeting a duplicate key.
							arAns.Add(rowSet);
							hashAns.Add(currentThemeId, arAns);
						}
						ColorData		color = new ColorData();
						rowSet = new ColorSetData();
						arAns = new ArrayList();
						color.Red		= AdvanceUtil.ConvInt(dt.Rows[i]["RED"]);
						color.Green		= AdvanceUtil.ConvInt(dt.Rows[i]["GREEN"]);
						color.Blue		= AdvanceUtil.ConvInt(dt.Rows[i]["BLUE"]);
						currentThemeId	= AdvanceUtil.ConvInt(dt.Rows[i]["THEME_ID"]);
						previousPatternId = AdvanceUtil.ConvInt(dt.Rows[i]["PATTERN_ID"]);
						setting			= AdvanceUtil.ConvInt(dt.Rows[i]["SETTING_ID"]);
						switch (setting)
						{
								case BK:
									rowSet.BackColor = color;
									break;
								case TEXT:
									rowSet.TextColor = color;
									break;
								case LINKUNVISIT:
									rowSet.LinkUnVisitColor = color;
									break;
								case LINKSELECT:
									rowSet.LinkSelectColor = color;
									break;
								case LINKVISITED:
									rowSet.LinkVisitedColor = color;
									break;
						}
						alreadyDataSet = true;
					}
					else if (previousPatternId != AdvanceUtil.ConvInt(dt.Rows[i]["PATTERN_ID"]))
					{
						// Only the finished set is appended, and the theme's list stays open for
						// further patterns.
						if (alreadyDataSet)
						{
							arAns.Add(rowSet);
						}
						ColorData		color = new ColorData();
						rowSet = new ColorSetData();
						color.Red		= AdvanceUtil.ConvInt(dt.Rows[i]["RED"]);
						color.Green		= AdvanceUtil.ConvInt(dt.Rows[i]["GREEN"]);
						color.Blue		= AdvanceUtil.ConvInt(dt.Rows[i]["BLUE"]);
						currentThemeId	= AdvanceUtil.ConvInt(dt.Rows[i]["THEME_ID"]);
						previousPatternId = AdvanceUtil.ConvInt(dt.Rows[i]["PATTERN_ID"]);
						setting			= AdvanceUtil.ConvInt(dt.Rows[i]["SETTING_ID"]);
						switch (setting)
						{
							case BK:
								rowSet.BackColor = color;
								break;
							case TEXT:
								rowSet.TextColor = color;
								break;
							case LINKUNVISIT:
								rowSet.LinkUnVisitColor = color;
								break;
							case LINKSELECT:
								rowSet.LinkSelectColor = color;
								break;
							case LINKVISITED:
								rowSet.LinkVisitedColor = color;
								break;
						}
						alreadyDataSet = true;
					}
					else
					{
						// The same pattern continues, so this row's colour is set on the existing
						// rowSet.
						ColorData		color = new ColorData();
						color.Red		= AdvanceUtil.ConvInt(dt.Rows[i]["RED"]);
						color.Green		= AdvanceUtil.ConvInt(dt.Rows[i]["GREEN"]);
						color.Blue		= AdvanceUtil.ConvInt(dt.Rows[i]["BLUE"]);
						currentThemeId	= AdvanceUtil.ConvInt(dt.Rows[i]["THEME_ID"]);
						previousPatternId = AdvanceUtil.ConvInt(dt.Rows[i]["PATTERN_ID"]);
						setting			= AdvanceUtil.ConvInt(dt.Rows[i]["SETTING_ID"]);
						switch (setting)
						{
								case BK:
									rowSet.BackColor = color;
									break;
								case TEXT:
									rowSet.TextColor = color;
									break;
								case LINKUNVISIT:
									rowSet.LinkUnVisitColor = color;
									break;
								case LINKSELECT:
									rowSet.LinkSelectColor = color;
									break;
								case LINKVISITED:
									rowSet.LinkVisitedColor = color;
									break;
						}
						alreadyDataSet = true;
					}
				}
				// Stores the final theme, which no later id change closes. With zero rows this
				// adds key -1 holding one empty ColorSetData.
				arAns.Add(rowSet);
				hashAns.Add(currentThemeId, arAns);

				return hashAns;
			}
			else
			{
				return new Hashtable();
			}
		}
	}
}
