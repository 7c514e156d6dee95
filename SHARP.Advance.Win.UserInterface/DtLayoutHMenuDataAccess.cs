/*
 * Reads and writes one DT_LAYOUT_HMENU1 row per site through OLE DB commands with positional
 * parameters. GetLayoutHMenuData runs a select through the instance's own AdvanceDataAcccessUtil
 * and copies the first row into a DtLayoutHMenuData, using -1 for null integers so that Update can
 * write them back as DBNull. Update builds the matching update for an AdvanceDataAcccessUtil that
 * the caller supplies. In that update, SET_MODE decides which columns keep values: "0" keeps the
 * layout columns and clears FREE_SET_CONTENT, and any other mode does the reverse.
 */
using System;
using System.Data;
using System.Data.OleDb;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// TD_CLASS FOR INHERIT.
	/// </summary>
	/// <remarks>Don't change this.</remarks>
	public class DtLayoutHMenuDataAccess
	{
		#region Consts

		/// <summary>
		/// 設定された項目数
		/// </summary>
		private const int MAX_COLUMN_NUMBER = 6;

		#endregion

		#region Fields

		/// <summary>
		/// データアクセス用のフィールド
		/// </summary>
		private AdvanceDataAcccessUtil _adau;

		#endregion

		#region "Contructor"

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <remarks>フィールドを初期化します。</remarks>
		public DtLayoutHMenuDataAccess()
		{
			_adau = new AdvanceDataAcccessUtil();
		}

		#endregion

		#region public methods.

		/// <summary>
		/// Get data from db.
		/// </summary>
		/// <returns>data</returns>
		/// <exception cref="AdvanceException">then, occured fetch error.</exception>
		public DtLayoutHMenuData GetLayoutHMenuData(int siteId)
		{
			string sql = string.Empty;
			sql += "select * from DT_LAYOUT_HMENU1 ";
			sql += " where SITE_ID = ?";

			OleDbCommand command = new OleDbCommand(sql);

			command.Parameters.Clear();
			// OLE DB binds ? placeholders by position, not by name, so this single parameter fills
			// the only placeholder.
			command.Parameters.Add(new OleDbParameter("SITE_ID", siteId));

			DtLayoutHMenuData ret = new DtLayoutHMenuData();

			DataSet dataset = _adau.Search(command);

			// データが存在する場合、データを返却する。
			if (dataset != null)
			{
				// Only the first row is read, so the search is expected to return a table with at
				// least one row for this site.
				DataRow dr = dataset.Tables[0].Rows[0];
				ret.SiteId = siteId;

				// Set value.
				ret.SetMode				= AdvanceUtil.ConvString(dr["SET_MODE"], "0");
				ret.DispPosition		= AdvanceUtil.ConvString(dr["DISP_POSITION"]);
				ret.ModuleInterval		= AdvanceUtil.ConvInt(dr["MODULE_INTERVAL"], -1);
				ret.MenuWidth			= AdvanceUtil.ConvInt(dr["MENU_WIDTH"], -1);
				ret.MenuWidthUnit		= AdvanceUtil.ConvString(dr["MENU_WIDTH_UNIT"]);
				ret.BkColor				= AdvanceUtil.ConvString(dr["BKCOLOR"]);
				ret.FreeSetContent		= AdvanceUtil.ConvString(dr["FREE_SET_CONTENT"]);
				// IsConfig looks at row positions, not names, so it depends on the column order of
				// the select.
				ret.IsConfig			= IsConfig(dr);
			}
			else
			{
				// A null dataset raises an AdvanceException naming this class rather than
				// returning an empty object.
				throw new AdvanceException("database missing. : " + this.GetType().FullName);
			}

			return ret;
		}

		/// <summary>
		/// Update base table.
		/// </summary>
		/// <param name="data">data to set base table.</param>
		/// <exception cref="AdvanceException">then, occured update error.</exception>
		public void Update(DtLayoutHMenuData data, AdvanceDataAcccessUtil dac)
		{
			string sql = string.Empty;

			sql += "update DT_LAYOUT_HMENU1 set ";
			sql += " SET_MODE = ?, ";
			sql += " DISP_POSITION = ?, ";
			sql += " MODULE_INTERVAL = ?, ";
			sql += " MENU_WIDTH = ?, ";
			sql += " MENU_WIDTH_UNIT = ?, ";
			sql += " BKCOLOR = ?, ";
			sql += " FREE_SET_CONTENT = ? ";
			sql += " where SITE_ID = ?";

			OleDbCommand command = new OleDbCommand(sql);

			// Parameters must be added in the exact order of the placeholders, the seven set
			// columns then SITE_ID; any skipped or reordered add would shift later values into the
			// wrong columns.
			command.Parameters.Clear();

			// Equals is called on the string properties, so they must be non-null here; empty
			// strings are stored as NULL.
			if (data.SetMode.Equals("0"))
			{
				command.Parameters.Add(new OleDbParameter("SET_MODE", data.SetMode));

				if (!data.DispPosition.Equals(string.Empty))
				{
					command.Parameters.Add(new OleDbParameter("DISP_POSITION", data.DispPosition));					
				}
				else
				{
					command.Parameters.Add(new OleDbParameter("DISP_POSITION", DBNull.Value));					
				}

				// Negative means unset, matching the -1 from GetLayoutHMenuData: -1 is stored as
				// NULL, while 0 is stored as 0.
				if (data.ModuleInterval < 0)
				{
					command.Parameters.Add(new OleDbParameter("MODULE_INTERVAL", DBNull.Value));
				}
				else
				{
					command.Parameters.Add(new OleDbParameter("MODULE_INTERVAL", data.ModuleInterval));
				}

				if (data.MenuWidth < 0)
				{
					command.Parameters.Add(new OleDbParameter("MENU_WIDTH", DBNull.Value));
				}
				else
				{
					command.Parameters.Add(new OleDbParameter("MENU_WIDTH", data.MenuWidth));
				}

				if (!data.MenuWidthUnit.Equals(string.Empty))
				{
					command.Parameters.Add(new OleDbParameter("MENU_WIDTH_UNIT", data.MenuWidthUnit));
				}
				else
				{
					command.Parameters.Add(new OleDbParameter("MENU_WIDTH_UNIT", DBNull.Value));
				}

				if (!data.BkColor.Equals(string.Empty))
				{
					command.Parameters.Add(new OleDbParameter("BKCOLOR", data.BkColor));
				}
				else
				{
					command.Parameters.Add(new OleDbParameter("BKCOLOR", DBNull.Value));
				}

				// Layout mode always clears the free content column.
				command.Parameters.Add(new OleDbParameter("FREE_SET_CONTENT", DBNull.Value));
			}
			else
			{
				// Any mode other than "0" clears all five layout columns and keeps only the free
				// content.
				command.Parameters.Add(new OleDbParameter("SET_MODE", data.SetMode));

				command.Parameters.Add(new OleDbParameter("DISP_POSITION", DBNull.Value));
				command.Parameters.Add(new OleDbParameter("MODULE_INTERVAL", DBNull.Value));
				command.Parameters.Add(new OleDbParameter("MENU_WIDTH", DBNull.Value));
				command.Parameters.Add(new OleDbParameter("MENU_WIDTH_UNIT", DBNull.Value));
				command.Parameters.Add(new OleDbParameter("BKCOLOR", DBNull.Value));

				if (!data.FreeSetContent.Equals(string.Empty))
				{
					command.Parameters.Add(new OleDbParameter("FREE_SET_CONTENT", data.FreeSetContent));
				}
				else
				{
					command.Parameters.Add(new OleDbParameter("FREE_SET_CONTENT", DBNull.Value));
				}
			}

			command.Parameters.Add(new OleDbParameter("SITE_ID", data.SiteId));

			// Runs on the caller's dac, not on _adau.
			dac.Update(command);
		}
		
		#endregion

		#region private method
		
		/// <summary>
		/// Counts nulls among row positions 2 through 7 (six columns) and returns false only when
		/// all six are null; for example, five nulls and one value give count 5 and true.
		/// </summary>
		private bool IsConfig(DataRow dr)
		{
			object valueData = null;
			int count = 0;

			for (int i = 2; i < 2 + MAX_COLUMN_NUMBER; i++)
			{
				valueData = AdvanceUtil.ConvDBNullToNull(dr[i]);
				if (valueData == null)
				{
					count++;
				}
			}

			if (count == MAX_COLUMN_NUMBER)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		#endregion
	}
}
