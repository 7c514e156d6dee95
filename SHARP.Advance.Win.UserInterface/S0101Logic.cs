/*
 * Supplies data and helpers for the S0101 layout screens as static methods. Layout pattern and
 * layout tables come from S0101DataAccess, and only the first table of each returned DataSet is
 * used. Fixed code/label pairs become KEY/VALUE tables for choice lists. A caller gets an empty
 * table from GetSetUpTabDataTable, fills row 0, and passes it to SaveSetUpTabData, which turns
 * empty values into DBNull before handing the table on.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.Common;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// S0101 Logic Class
    /// </summary>
    /// <remarks>
    /// Business logic class
    /// </remarks>
    public class S0101Logic
    {
        /// <summary>
        /// Both choice tables share these two column names, so any control bound to either table
        /// can use the same key and display members.
        /// </summary>
        private const string COMBO_COLUMN_NAME_KEY = "KEY";
        private const string COMBO_COLUMN_NAME_VALUE = "VALUE";
        private const string MESSAGE_ID_W003 = "W003";

        /// <summary>
        /// Gets the layout pattern list.
        /// </summary>
        /// <returns>Layout pattern table</returns>
        public static DataTable GetLayoutTabData() 
        {
            // Any tables after the first in the returned DataSet are ignored.
            DataSet dsLayoutList = S0101DataAccess.GetDtLayoutPattern();
            return dsLayoutList.Tables[0];
        }
        /// <summary>
        /// Gets the layout settings.
        /// </summary>
        /// <returns>Layout settings table</returns>
        public static DataTable GetSetUpTabData()
        {
            DataSet dsLayout = S0101DataAccess.GetDtLayout();
            return dsLayout.Tables[0];
        }

        /// <summary>
        /// Gets the choices for background image processing.
        /// </summary>
        /// <returns>
        /// DataTable
        /// </returns>
        public static DataTable GetBackgroundImageProcessDataSource()
        {
            // The first pair is two empty strings, so the list starts with a blank choice with an
            // empty key, followed by five single-letter codes with their display text.
            string[,] arrData = { { "", "" }, { "L", "繰り返し表示" }, { "H", "縦にのみ繰り返し表示" }, { "V", "横にのみ繰り返し表示" }, { "C", "背景画像を固定する" }, { "N", "何もしない" } };
            DataTable result = new DataTable();
            result.Columns.Add(COMBO_COLUMN_NAME_KEY);
            result.Columns.Add(COMBO_COLUMN_NAME_VALUE);
            // GetUpperBound(0) is the last row index (5 for these six pairs), which is why the
            // test is <= rather than <.
            for (int i = 0; i <= arrData.GetUpperBound(0); i++)
            {
                DataRow drData = result.NewRow();
                drData[COMBO_COLUMN_NAME_KEY] = arrData[i, 0];
                drData[COMBO_COLUMN_NAME_VALUE] = arrData[i, 1];
                result.Rows.Add(drData);
            }
            return result;
        }

        /// <summary>
        /// Gets the choices for link underline display.
        /// </summary>
        /// <returns>
        /// DataTable
        /// </returns>
        public static DataTable GetLinkCharUnderLineDataSource()
        {
            // Same shape as the background image choices: a blank first entry, then five
            // single-letter codes with their labels.
            string[,] arrData = { { "", "" }, { "A", "常に表示" }, { "S", "選択中のみ表示" }, { "U", "上下に線を表示" }, { "D", "点線で表示" }, { "N", "表示しない" } };
            DataTable result = new DataTable();
            result.Columns.Add(COMBO_COLUMN_NAME_KEY);
            result.Columns.Add(COMBO_COLUMN_NAME_VALUE);
            for (int i = 0; i <= arrData.GetUpperBound(0); i++)
            {
                DataRow drData = result.NewRow();
                drData[COMBO_COLUMN_NAME_KEY] = arrData[i, 0];
                drData[COMBO_COLUMN_NAME_VALUE] = arrData[i, 1];
                result.Rows.Add(drData);
            }
            return result;
        }

        /// <summary>
        /// Shows a warning message.
        /// </summary>
        /// <param name="replaceItem">Replacement items</param>
        public static void ShowWarningMessage(string[] replaceItem)
        {
            // A new message box is created on each call, and replaceItem is passed straight
            // through with message ID W003.
            AdvanceMessageBox messageBox = new AdvanceMessageBox();
            messageBox.Show(MESSAGE_ID_W003, replaceItem);
        }

        /// <summary>
        /// Creates an empty layout settings table.
        /// </summary>
        /// <returns>setUpTabDataTable</returns>
        public static DataTable GetSetUpTabDataTable()
        {
            // PAGE_BLANK_LEFT, PAGE_BLANK_TOP and WHOLE_WIDTH_VALUE are typed int, and every other
            // column is a string, including the colour columns that ConvertRgb's "#RRGGBB" text
            // can fill.
            DataTable setUpTabDataTable = new DataTable();
            setUpTabDataTable.Columns.Add("LAYOUT_PATTERN_ID", typeof(string));
            setUpTabDataTable.Columns.Add("WHOLE_DISP_POSI", typeof(string));
            setUpTabDataTable.Columns.Add("PAGE_BLANK_LEFT", typeof(int));
            setUpTabDataTable.Columns.Add("PAGE_BLANK_TOP", typeof(int));
            setUpTabDataTable.Columns.Add("WHOLE_WIDTH_VALUE", typeof(int));
            setUpTabDataTable.Columns.Add("WHOLE_WIDTH_UNIT", typeof(string));
            setUpTabDataTable.Columns.Add("BASIC_FONT_KIND", typeof(string));
            setUpTabDataTable.Columns.Add("SIZE_KIND", typeof(string));
            setUpTabDataTable.Columns.Add("BKCOLOR", typeof(string));
            setUpTabDataTable.Columns.Add("BKGRND_IMG_PATH", typeof(string));
            setUpTabDataTable.Columns.Add("BKGRND_IMG_PROCESS", typeof(string));
            setUpTabDataTable.Columns.Add("EDIT_BKCOLOR", typeof(string));
            setUpTabDataTable.Columns.Add("EDIT_BKGRND_IMG", typeof(string));
            setUpTabDataTable.Columns.Add("EDIT_BKGRND_IMG_PROCESS", typeof(string));
            setUpTabDataTable.Columns.Add("CHAR_COLOR", typeof(string));
            setUpTabDataTable.Columns.Add("CHAR_CLR_LINK_UNVISIT", typeof(string));
            setUpTabDataTable.Columns.Add("CHAR_CLR_LINK_SELECT", typeof(string));
            setUpTabDataTable.Columns.Add("CHAR_CLR_LINK_VISIT", typeof(string));
            setUpTabDataTable.Columns.Add("LINK_CHAR_UNDER_LINE", typeof(string));
            setUpTabDataTable.Columns.Add("LINK_CHAR_BKCOLOR", typeof(string));
            return setUpTabDataTable;
        }

        /// <summary>
        /// Saves the layout settings, storing empty values as null.
        /// </summary>
        public static void SaveSetUpTabData(DataTable setUpTabDataTable, AdvanceDataAcccessUtil dac) 
        {
            // Only row 0 is checked, so the table must have at least one row or indexing throws.
            // Values that are already DBNull give an empty ToString and stay null. An int 0 gives
            // "0", so it is kept.
            for (int i = 0; i < setUpTabDataTable.Columns.Count; i++)
            {
                 if (string.IsNullOrEmpty(setUpTabDataTable.Rows[0][i].ToString()))
                {
                    setUpTabDataTable.Rows[0][i] = DBNull.Value;
                }
            }
            
            // The dac instance is passed through unchanged to the data access call.
            S0101DataAccess.SaveDtLayout(setUpTabDataTable, dac);
        }

        /// <summary>
        /// Updates the layout pattern.
        /// </summary>
        public static void UpdatePatternId()
        {
            // No arguments are given, so which rows change and to what is decided inside
            // S0101DataAccess.
            S0101DataAccess.UpdateDtLayout();
        }

        /// <summary>
        /// Converts a color to a hexadecimal color code.
        /// </summary>
        /// <returns>color in 16</returns>
        public static string ConvertRgb(Color color) 
        {
            // "X" gives uppercase hex with no padding, so 10 becomes "A" and PadLeft makes it
            // "0A". For R=255, G=10, B=0 the result is "#FF0A00". Alpha is not used.
            string red = color.R.ToString("X").PadLeft(2, '0');
            string green = color.G.ToString("X").PadLeft(2, '0');
            string blue = color.B.ToString("X").PadLeft(2, '0');
            return "#" + red + green + blue;
        }

    }
}
