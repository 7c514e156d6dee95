/*
 * Reads the layout settings for the current site from the DT_LAYOUT table with a single
 * parameterized OLE DB query and returns the raw rows for the caller to interpret.
 */
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	internal class S0604DataAccess
	{
		/// <summary>
		/// レイアウト情報を取得します。
		/// </summary>
		/// <returns>取得したデータ</returns>
		internal static DataTable ReadLayoutInfo()
		{
			string sqlWord = @"SELECT 
    WHOLE_DISP_POSI,PAGE_BLANK_LEFT,PAGE_BLANK_TOP,WHOLE_WIDTH_VALUE,WHOLE_WIDTH_UNIT
    ,BASIC_FONT_KIND,SIZE_KIND,BKCOLOR,BKGRND_IMG_PATH,BKGRND_IMG_PROCESS
    ,EDIT_BKCOLOR,EDIT_BKGRND_IMG,EDIT_BKGRND_IMG_PROCESS
    ,CHAR_COLOR,CHAR_CLR_LINK_UNVISIT,CHAR_CLR_LINK_SELECT,CHAR_CLR_LINK_VISIT
    ,LINK_CHAR_UNDER_LINE,LINK_CHAR_BKCOLOR 
FROM DT_LAYOUT 
WHERE 
    SITE_ID = ?";
			AdvanceDataAcccessUtil dataAccessUtil = new AdvanceDataAcccessUtil();
			OleDbCommand command = new OleDbCommand( sqlWord );
			// OLE DB binds the ? marker by the order parameters are added, not by the name
			// SITE_ID.
			command.Parameters.Add( new OleDbParameter( "SITE_ID", AdvanceProperties.SiteId ) );
			DataSet resultSet = dataAccessUtil.Search( command );

			// Only the first table of the result set is returned, and it may hold no rows if no
			// layout matches the site.
			return resultSet.Tables[ 0 ];
		}
	}
}
