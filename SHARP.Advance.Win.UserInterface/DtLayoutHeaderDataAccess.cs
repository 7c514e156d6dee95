/*
 * Reads and writes a site's DT_LAYOUT_HEADER row through OLE DB commands with positional "?"
 * parameters. GetLayoutHeaderData runs a select through the instance's own AdvanceDataAcccessUtil.
 * It copies the first row into a DtLayoutHeaderData and derives IsConfig from whether column
 * ordinals 2 to 8 are all null. Update instead runs on the AdvanceDataAcccessUtil the caller
 * passes in. It writes only the columns of the object's mode and NULL for the rest.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// ƥʡǡͥڡ̥ۡʡǡ之ˤDT_LAYOUT_HEADER ˥顼ޤ
	/// </summary>
	internal class DtLayoutHeaderDataAccess
	{
		/// <summary>
		/// ߤDT_LAYOUT_HEADERκ¿ɤޤ
		/// </summary>
		private const int MAX_COLUMN_NUMBER = 7;

		/// <summary>
		/// AdvanceDataAccceUtil 饹Υ󥹥
		/// </summary>
		private AdvanceDataAcccessUtil _adau;

		/// <summary>
		/// DT_LAYOUT_HEADERΥǡ١Ѥ DtLayouHeaderDataAccess Υ饹ν󤷥ե󥯥⥸塼
		/// </summary>
		public DtLayoutHeaderDataAccess()
		{
			// ǡ١Ӽ
			this._adau = new AdvanceDataAcccessUtil();
		}

		/// <summary>
		/// ꤵDT_LAYOUT_HEADER ²Ϥޤ
		/// </summary>
		/// <param name="siteId">ΥɤϡSiteID</param>
		/// <returns>DT_LAYOUT_HEADER Υǡ֤ޤ</returns>
		public DtLayoutHeaderData GetLayoutHeaderData(int siteId)
		{
			// ꤷߤ SQL 
			string sql = string.Empty;
			// OleDb binds parameters by position, so the single SITE_ID parameter added below
			// fills this one placeholder.
			sql = sql + "select * from DT_LAYOUT_HEADER ";
			sql = sql + " where SITE_ID = ?";

			// SQL ޥɤ
			OleDbCommand comm = new OleDbCommand(sql);

			// ѥ᥯ꥢ
			comm.Parameters.Clear();

			// ѥ᡼򥻥å
			comm.Parameters.Add(new OleDbParameter("SITE_ID", siteId));

			// ֤ͤѤ Structure ֤
			DtLayoutHeaderData retData = new DtLayoutHeaderData();
			// ꤷ SQL ³¹Ԥ DataSet ֤
			DataSet ds = _adau.Search(comm);

			// DataSet  null Ǥʤ顢˥Ƚ
			if (ds != null)
			{
				// RCDt_LAYOUT_HEADERDataꥢ
				DataRow dr = ds.Tables[0].Rows[0];

				// Only Rows[0] of the first table is read, and SiteId is taken from the argument
				// rather than from the row.
				retData.SiteId = siteId;
				retData.SetMode = AdvanceUtil.ConvString(dr["SET_MODE"], "0");
				retData.HeaderText = AdvanceUtil.ConvString(dr["HEADER_TEXT"]);
				retData.TextPosition = AdvanceUtil.ConvString(dr["TEXT_POSITION"]);
				retData.HeaderHeight = AdvanceUtil.ConvInt(dr["HEADER_HEIGHT"], 0);
				retData.ImageSetting = AdvanceUtil.ConvString(dr["IMAGE_SETTING"]);
				retData.LinkAhead = AdvanceUtil.ConvString(dr["LINK_AHEAD"]);
				retData.WindowOpr = AdvanceUtil.ConvBoolean(dr["WINDOW_OPR"], false);
				retData.FreeSetContetnt = AdvanceUtil.ConvString(dr["FREE_SET_CONTENT"]);
				// ݥ˹Ὤ
				retData.IsConfig = this.IsConfig(dr);
			}
			else
			{
				// A null DataSet from Search is reported as AdvanceException carrying this class's
				// full name.
				throw new AdvanceException("database missing. : " + this.GetType().FullName);
			}

			// ֤
			return retData;
		}


	
		/// <summary>
		/// ꤵ줿DtLayoutHeader Υǡꥢ֤
		/// </summary>
		/// <param name="dlhd">RCDt_LAYOUT_HEADERDataꥢ</param>
		/// <param name="dac">RCAdvanceDataAccceꥢ</param>
		public void Update(DtLayoutHeaderData dlhd, AdvanceDataAcccessUtil dac)
		{
			#region ҤSQL
			// ꤷߤ SQL 
			string sql = string.Empty;
			// The nine placeholders are filled in order by the parameters added below: eight SET
			// values and then SITE_ID. Any change to this column list must be matched in the Add
			// order of both branches.
			sql = sql + "update DT_LAYOUT_HEADER set ";
			sql = sql + " SET_MODE = ?, ";
			sql = sql + " HEADER_TEXT = ?, ";
			sql = sql + " TEXT_POSITION = ?, ";
			sql = sql + " HEADER_HEIGHT = ?, ";
			sql = sql + " IMAGE_SETTING = ?, ";
			sql = sql + " LINK_AHEAD = ?, ";
			sql = sql + " WINDOW_OPR = ?, ";
			sql = sql + " FREE_SET_CONTENT = ? ";
			sql = sql + " where SITE_ID = ?";
			#endregion
			// SQL ޥɤ
			OleDbCommand comm = new OleDbCommand(sql);

			// ѥ᥯ꥢ
			comm.Parameters.Clear();

			#region ͤå
			// Mode "0" writes the individual fields and forces FREE_SET_CONTENT to NULL. Each
			// branch adds exactly eight parameters so the count matches the placeholders.
			if (dlhd.SetMode.Equals("0"))
			{
				comm.Parameters.Add(new OleDbParameter("SET_MODE", dlhd.SetMode));
				// An empty string is written as DBNull, so a blank field is stored as NULL rather
				// than as an empty value; the same rule applies to the other text columns.
				if (!dlhd.HeaderText.Equals(string.Empty))
				{
					comm.Parameters.Add(new OleDbParameter("HEADER_TEXT", dlhd.HeaderText));
				}
				else
				{
					comm.Parameters.Add(new OleDbParameter("HEADER_TEXT", System.DBNull.Value));
				}
				if (!dlhd.TextPosition.Equals(string.Empty))
				{
					comm.Parameters.Add(new OleDbParameter("TEXT_POSITION", dlhd.TextPosition));
				}
				else
				{
					comm.Parameters.Add(new OleDbParameter("TEXT_POSITION", System.DBNull.Value));
				}
				// Height and window flag are written as given, so 0 and false are stored as
				// values, not NULL.
				comm.Parameters.Add(new OleDbParameter("HEADER_HEIGHT", dlhd.HeaderHeight));
				if (!dlhd.ImageSetting.Equals(string.Empty))
				{
					comm.Parameters.Add(new OleDbParameter("IMAGE_SETTING", dlhd.ImageSetting));
				}
				else
				{
					comm.Parameters.Add(new OleDbParameter("IMAGE_SETTING", System.DBNull.Value));
				}
				if (!dlhd.LinkAhead.Equals(string.Empty))
				{
					comm.Parameters.Add(new OleDbParameter("LINK_AHEAD", dlhd.LinkAhead));
				}
				else
				{
					comm.Parameters.Add(new OleDbParameter("LINK_AHEAD", System.DBNull.Value));
				}
				comm.Parameters.Add(new OleDbParameter("WINDOW_OPR", dlhd.WindowOpr));
				comm.Parameters.Add(new OleDbParameter("FREE_SET_CONTENT", System.DBNull.Value));
			}
			else
			{
				// Free-set mode clears all seven individual columns to NULL, leaving only SET_MODE
				// and FREE_SET_CONTENT with content.
				comm.Parameters.Add(new OleDbParameter("SET_MODE", dlhd.SetMode));
				comm.Parameters.Add(new OleDbParameter("HEADER_TEXT", System.DBNull.Value));
				comm.Parameters.Add(new OleDbParameter("TEXT_POSITION", System.DBNull.Value));
				comm.Parameters.Add(new OleDbParameter("HEADER_HEIGHT", System.DBNull.Value));
				comm.Parameters.Add(new OleDbParameter("IMAGE_SETTING", System.DBNull.Value));
				comm.Parameters.Add(new OleDbParameter("LINK_AHEAD", System.DBNull.Value));
				comm.Parameters.Add(new OleDbParameter("WINDOW_OPR", System.DBNull.Value));
				if (!dlhd.FreeSetContetnt.Equals(string.Empty))
				{
					comm.Parameters.Add(new OleDbParameter("FREE_SET_CONTENT", dlhd.FreeSetContetnt));
				}
				else
				{
					comm.Parameters.Add(new OleDbParameter("FREE_SET_CONTENT", System.DBNull.Value));
				}
			}
			// Added last to match the trailing where placeholder; the statement changes only rows
			// with this site id and inserts none.
			comm.Parameters.Add(new OleDbParameter("SITE_ID", dlhd.SiteId));
			#endregion
			// ꤵ줿ޥɥ
			dac.Update(comm);
		}
		#region ¾

		/// <summary>
		/// ꤵ줿 DataRow  DT_LAYOUT_HEADER ݥˤʤäƤ֤¾ޤ
		/// </summary>
		/// <param name="dr">ƥ DT_LAYOUT_HEADER DataTable إåʥ쥯 (ordinal) 2 9 㥧å뤹 DataRow </param>
		/// <returns>DT_LAYOUT_HEADER  DataTable ݥˤʤäƤФ Boolean ͤ true ֤ޤ</returns>
		private bool IsConfig(DataRow dr)
		{
			// ǡĤĹǹԤ
			object o = null;
			int count = 0;
			// Checks ordinals 2 through 8, seven columns in all, matching MAX_COLUMN_NUMBER. For
			// example, if all seven are DBNull, count reaches 7 and the method returns false; one
			// non-null value leaves count at 6 and gives true.
			for (int i = 2; i < 9; i++)
			{
				// ХɸΤ
				o = AdvanceUtil.ConvDBNullToNull(dr[i]);
				// ͤΤ¼
				if (o == null)
				{
					count++;
				}
			}
			// 顼饹ˤ롢ϤΤ
			if (count == DtLayoutHeaderDataAccess.MAX_COLUMN_NUMBER)
			{
				// Ĺ줿ϡ
				return false;
			}
			else
			{
				// ݥƤ
				return true;
			}
		}
		#endregion



	}
}
