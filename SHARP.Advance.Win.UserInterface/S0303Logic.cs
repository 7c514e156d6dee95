/*
 * Writes the product DataTable to a Shift_JIS CSV file: one header line of column captions, then
 * one line per row, with fields separated by commas and lines ended by CRLF. DecorateItem quotes a
 * field only when its content requires it. The return value is the number of data rows written.
 */
namespace SHARP.Advance.Win.UserInterface
{
    using System;
    using System.IO;
    using System.Data;
    using System.Windows.Forms;
    using System.Text;
    using SHARP.Advance.Win.Common;

    /// <summary>
    /// S0303画面ロジッククラス
    /// </summary>
    internal class S0303Logic
    {
        /// <summary>DT_ITEMアクセスクラス</summary>
        private DtItemDataAccess _dida;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S0303Logic()
        {
            this._dida = new DtItemDataAccess();
        }

        /// <summary>
        /// CSVファイル作成
        /// </summary>
        /// <param name="siteId">サイトID</param>
        /// <param name="filePath">CSV出力先</param>
        /// <returns>処理件数</returns>
        public int CreateCsvFile(int siteId, string filePath)
        {
            // An empty path is rejected before the database is queried.
            if (AdvanceUtil.ConvString(filePath, string.Empty).Equals(string.Empty))
            {
                throw new AdvanceException("ファイルの保存先が指定されていません。");
            }

            // エクスポート内容取得
            DataTable dt = _dida.GetCsvDataTable(siteId);

            // CSVファイルに出力
            Encoding encode = System.Text.Encoding.GetEncoding("Shift_JIS");
            // Passing false overwrites an existing file instead of appending to it.
            StreamWriter sw = new StreamWriter(filePath, false, encode);
            int columnCount = dt.Columns.Count;
            // Commas are written only before lastIndex; with 3 columns, commas follow indexes 0
            // and 1, so no line ends with a comma.
            int lastIndex = columnCount - 1;

            // ヘッダーを出力していく
            for (int i = 0; i < columnCount; i++)
            {
                // Caption falls back to the column name, which here is the SQL alias.
                string fldName = dt.Columns[i].Caption;
                sw.Write(this.DecorateItem(fldName));
                if (i < lastIndex)
                {
                    sw.Write(',');
                }
            }
            sw.Write("\r\n");

            foreach (DataRow dr in dt.Rows)
            {
                for (int i = 0; i < columnCount; i++)
                {
                    // A database NULL arrives as DBNull, whose ToString gives an empty string, so
                    // NULL values export as empty fields.
                    string fldVal = dr[i].ToString();
                    sw.Write(this.DecorateItem(fldVal));
                    if (i < lastIndex)
                    {
                        sw.Write(',');
                    }
                }
                sw.Write("\r\n");
            }
            sw.Close();
            sw.Dispose();
            // The header line is not counted.
            return dt.Rows.Count;
        }

        /// <summary>
        /// CSV項目を"囲み
        /// </summary>
        /// <param name="item">項目</param>
        private string DecorateItem(string item)
        {
            // A field is quoted when it holds a quote, comma, CR or LF, or when it begins or ends
            // with a space or tab, so readers keep that whitespace.
            if (item.IndexOf('\"') > -1 || item.IndexOf(',') > -1
                || item.IndexOf('\r') > -1 || item.IndexOf('\n') > -1
                || item.StartsWith(" ") || item.StartsWith("\t")
                || item.EndsWith(" ") || item.EndsWith("\t"))
            {
                if (item.IndexOf('\"') > -1)
                {
                    // Inner quotes are doubled before the field is wrapped: a"b becomes "a""b".
                    item = item.Replace("\"", "\"\"");
                }
                item = "\"" + item + "\"";
            }
            return item;
        }
    }
}
