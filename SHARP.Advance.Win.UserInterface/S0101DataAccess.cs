/*
 * Reads and writes the layout rows of DT_LAYOUT_PATTERN and DT_LAYOUT for the site in
 * AdvanceProperties.SiteId, using OLE DB commands whose ? placeholders are bound by position. The
 * two getters each create their own AdvanceDataAcccessUtil per call. SaveDtLayout runs on an
 * access object the caller passes in, so it takes part in whatever transaction the caller began.
 * UpdateDtLayout begins its own transaction, sets the site's pattern to
 * AdvanceProperties.PatternId and then passes that same access object to JobSchedule.
 */
using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// S0101 データアクセスクラス（DT_LAYOUT_PATTERN, DT_LAYOUT）
    /// </summary>
    public class S0101DataAccess
    {
        /// <summary>
        /// DT_LAYOUT の設定項目（S0101Logic.GetSetUpTabDataTable の列と同じ）
        /// </summary>
        private const string LAYOUT_COLUMNS = "LAYOUT_PATTERN_ID, WHOLE_DISP_POSI, PAGE_BLANK_LEFT, PAGE_BLANK_TOP,"
            + " WHOLE_WIDTH_VALUE, WHOLE_WIDTH_UNIT, BASIC_FONT_KIND, SIZE_KIND, BKCOLOR, BKGRND_IMG_PATH,"
            + " BKGRND_IMG_PROCESS, EDIT_BKCOLOR, EDIT_BKGRND_IMG, EDIT_BKGRND_IMG_PROCESS, CHAR_COLOR,"
            + " CHAR_CLR_LINK_UNVISIT, CHAR_CLR_LINK_SELECT, CHAR_CLR_LINK_VISIT, LINK_CHAR_UNDER_LINE, LINK_CHAR_BKCOLOR";

        /// <summary>
        /// レイアウトパターンの一覧を取得する。
        /// </summary>
        /// <returns>データセット（パターンID順）</returns>
        public static DataSet GetDtLayoutPattern()
        {
            OleDbCommand command = new OleDbCommand("SELECT * FROM DT_LAYOUT_PATTERN ORDER BY LAYOUT_PATTERN_ID");
            return new AdvanceDataAcccessUtil().Search(command);
        }

        /// <summary>
        /// サイトのレイアウト設定を取得する。
        /// </summary>
        /// <returns>データセット</returns>
        public static DataSet GetDtLayout()
        {
            // Selects only the LAYOUT_COLUMNS setting columns, and SITE_ID goes through ConvInt so
            // the single placeholder is bound to an integer.
            OleDbCommand command = new OleDbCommand("SELECT " + LAYOUT_COLUMNS + " FROM DT_LAYOUT WHERE SITE_ID = ?");
            command.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceUtil.ConvInt(AdvanceProperties.SiteId)));
            return new AdvanceDataAcccessUtil().Search(command);
        }

        /// <summary>
        /// サイトのレイアウト設定を更新する（1 行目の各列をその列名の項目へ）。
        /// </summary>
        /// <param name="setUpTabDataTable">レイアウト設定</param>
        /// <param name="dac">アクセスオブジェクト</param>
        public static void SaveDtLayout(DataTable setUpTabDataTable, AdvanceDataAcccessUtil dac)
        {
            OleDbCommand command = new OleDbCommand();
            string sql = string.Empty;
            // Each column becomes one "name = ?" pair and one parameter taken from row 0, in the
            // same order, because OLE DB matches ? by position; for columns A and B the text
            // becomes "UPDATE DT_LAYOUT SET A = ?, B = ? WHERE SITE_ID = ?". Column names go into
            // the SQL text as they are, so they must be DT_LAYOUT column names, and the table
            // needs at least one column and one row.
            foreach (DataColumn column in setUpTabDataTable.Columns)
            {
                sql += (sql.Length == 0 ? "UPDATE DT_LAYOUT SET " : ", ") + column.ColumnName + " = ?";
                command.Parameters.Add(new OleDbParameter(column.ColumnName, setUpTabDataTable.Rows[0][column]));
            }
            command.CommandText = sql + " WHERE SITE_ID = ?";
            // Added after the loop so it lines up with the trailing WHERE placeholder.
            command.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceUtil.ConvInt(AdvanceProperties.SiteId)));
            dac.Update(command);
        }

        /// <summary>
        /// サイトのレイアウトパターンを AdvanceProperties.PatternId に更新し、データ作成のジョブを登録する。
        /// </summary>
        public static void UpdateDtLayout()
        {
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            // The pattern update and the job registration both run on this dac inside this one
            // transaction.
            dac.BeginTrans();
            OleDbCommand command = new OleDbCommand("UPDATE DT_LAYOUT SET LAYOUT_PATTERN_ID = ? WHERE SITE_ID = ?");
            command.Parameters.Add(new OleDbParameter("LAYOUT_PATTERN_ID", AdvanceUtil.ConvInt(AdvanceProperties.PatternId)));
            command.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceUtil.ConvInt(AdvanceProperties.SiteId)));
            dac.Update(command);

            // レイアウト選択画面（P0101）の変更としてジョブを登録する（コミットもここで行われる）
            new JobSchedule().Schedule("P0101", dac);
        }
    }
}
