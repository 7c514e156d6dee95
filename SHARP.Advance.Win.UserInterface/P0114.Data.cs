/*
 * Reads and writes the display settings of one DT_MODULE_PAGE_LINK row, keyed by site id and
 * module id. GetModuleData runs a parameterized select through the helper this object creates. It
 * copies eight columns into the caller's object and returns that same object. Update builds the
 * matching update statement and runs it through a helper the caller passes in, not the one held
 * here.
 */
using FCL=SHARP.Advance.Win.FileControl;
using AE=SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	internal class DtModulePageLinkDataAccess
	{
        /// <summary>
        /// Used only by GetModuleData. Update takes its helper as an argument instead.
        /// </summary>
        private AE.AdvanceDataAcccessUtil _adau;

		public DtModulePageLinkDataAccess()
		{
            this._adau = new AE.AdvanceDataAcccessUtil();
		}

		public DtModulePageLinkData GetModuleData(DtModulePageLinkData dmpld)
		{
			string sql = string.Empty;

			sql += "select DISP_SETTING, FONT_KIND, SIZE_KIND, CHAR_COLOR, BKCOLOR, CATEGORY_ICON, FIRST_ICON_SET, SECOND_ICON_SET";
			sql += " from DT_MODULE_PAGE_LINK ";
			// OLE DB binds ? placeholders by position, not by parameter name, so the parameters
			// below must be added in SITE_ID, MODULE_ID order.
			sql += " where SITE_ID = ? and MODULE_ID = ?";

			System.Data.OleDb.OleDbCommand oleDbCommand = new System.Data.OleDb.OleDbCommand(sql);
			oleDbCommand.Parameters.Clear();
			oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("SITE_ID",dmpld.SiteId));
			oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("MODULE_ID",dmpld.ModuleId));
			System.Data.DataSet ds = this._adau.Search(oleDbCommand);
			if ( ds != null )
			{
				// Only the first row of the first table is read, since the site and module ids are
				// expected to select a single row.
				System.Data.DataRow row = ds.Tables[0].Rows[0];
				// The caller's object is filled in place and returned, so SiteId and ModuleId keep
				// the values used as the lookup keys.
				dmpld.FontKind		= AE.AdvanceUtil.ConvString(row["FONT_KIND"]);
				dmpld.SizeKind		= AE.AdvanceUtil.ConvString(row["SIZE_KIND"]);
				dmpld.ForeColor		= AE.AdvanceUtil.ConvString(row["CHAR_COLOR"]);
				dmpld.BackColor		= AE.AdvanceUtil.ConvString(row["BKCOLOR"]);
				dmpld.IconSetting	= AE.AdvanceUtil.ConvString(row["CATEGORY_ICON"]);
				dmpld.DispSetting	= AE.AdvanceUtil.ConvString(row["DISP_SETTING"]);
				dmpld.FirstIocnSet  = AE.AdvanceUtil.ConvString(row["FIRST_ICON_SET"]);
				dmpld.SecondIconSet = AE.AdvanceUtil.ConvString(row["SECOND_ICON_SET"]);
				return dmpld;
			}
			else
			{
				throw new AE.AdvanceException("database missing. : DtModulePageLinkDataAccess.GetModuleData(DtModulePageLinkData)");
			}
		}

        /// <summary>
        /// Writes all eight settings back to the row matching SiteId and ModuleId. The statement
        /// runs through the passed-in dac, so the caller chooses which helper executes it.
        /// </summary>
        public void Update(DtModulePageLinkData dmpld,AE.AdvanceDataAcccessUtil dac)
		{
			string sql = string.Empty;

			sql += "update DT_MODULE_PAGE_LINK set ";
			sql += " DISP_SETTING = ?, ";
			sql += " FONT_KIND = ?, ";
			sql += " SIZE_KIND = ?, ";
			sql += " CHAR_COLOR = ?, ";
			sql += " BKCOLOR = ?, ";
			sql += " CATEGORY_ICON = ?, ";
			sql += " FIRST_ICON_SET = ?, ";
			sql += " SECOND_ICON_SET = ? ";
			// There are ten positional placeholders: the eight settings in the order of the set
			// clause, then the two keys. The Add calls below must follow exactly this order.
			sql += " where SITE_ID = ? and MODULE_ID = ?";

			System.Data.OleDb.OleDbCommand oleDbCommand = new System.Data.OleDb.OleDbCommand(sql);
			oleDbCommand.Parameters.Clear();

			// An empty string is stored as NULL rather than as an empty value. For example,
			// DispSetting "" writes DISP_SETTING = NULL. Each of the eight properties must be
			// non-null, because Equals is called on it.
			if (!dmpld.DispSetting.Equals(string.Empty))
			{
				oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("DISP_SETTING",dmpld.DispSetting));
			}
			else
			{
				oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("DISP_SETTING",System.DBNull.Value));
			}
			if (!dmpld.FontKind.Equals(string.Empty))
			{
				oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("FONT_KIND",dmpld.FontKind));
			}
			else
			{
				oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("FONT_KIND",System.DBNull.Value));
			}
			if (!dmpld.SizeKind.Equals(string.Empty))
			{
				oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("SIZE_KIND",dmpld.SizeKind));
			}
			else
			{
				oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("SIZE_KIND",System.DBNull.Value));
			}
			if (!dmpld.ForeColor.Equals(string.Empty))
			{
				oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("CHAR_COLOR",dmpld.ForeColor));
			}
			else
			{
				oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("CHAR_COLOR",System.DBNull.Value));
			}
			if (!dmpld.BackColor.Equals(string.Empty))
			{
				oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("BKCOLOR",dmpld.BackColor));
			}
			else
			{
				oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("BKCOLOR",System.DBNull.Value));
			}
			if (!dmpld.IconSetting.Equals(string.Empty))
			{
				oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("CATEGORY_ICON",dmpld.IconSetting));
			}
			else
			{
				oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("CATEGORY_ICON",System.DBNull.Value));
			}

			if (!dmpld.FirstIocnSet.Equals(string.Empty))
			{
				oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("FIRST_ICON_SET",dmpld.FirstIocnSet));
			}
			else
			{
				oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("FIRST_ICON_SET",System.DBNull.Value));
			}
			if (!dmpld.SecondIconSet.Equals(string.Empty))
			{
				oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("SECOND_ICON_SET",dmpld.SecondIconSet));
			}
			else
			{
				oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("SECOND_ICON_SET",System.DBNull.Value));
			}

			// The keys come last to match the two placeholders in the where clause.
			oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("SITE_ID",dmpld.SiteId));
			oleDbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("MODULE_ID",dmpld.ModuleId));

            dac.Update(oleDbCommand);
		}

	}
}

// 名前が using の別名にだけ書かれている名前空間（型は置かない）。
namespace SHARP.Advance.Win.FileControl
{
}
