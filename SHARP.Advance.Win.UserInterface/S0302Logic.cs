/*
 * Turns a CSV file into product rows and saves them. ReadCsvFile splits the text into records.
 * GetItems checks those records against the export table's captions and column types and converts
 * the values. SaveItems then writes each converted row. GetItems stops at the first problem and
 * returns it as message text, so the caller saves nothing unless the whole file passes.
 */
namespace SHARP.Advance.Win.UserInterface
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using SHARP.Advance.Win.Common;

    /// <summary>
    /// S0302画面ロジッククラス（商品データの取り込み）
    /// </summary>
    /// <remarks>
    /// 取り込むのは S0303 で書き出した形式の CSV（Shift_JIS、見出し行あり）。商品は開いているサイトに入れる。
    /// </remarks>
    internal class S0302Logic
    {
        /// <summary>
        /// CSVファイルを読む（「"」で囲んだ項目の「,」改行と「""」を扱う）
        /// </summary>
        /// <param name="filePath">CSVファイル</param>
        /// <returns>行ごとの項目</returns>
        public static List<string[]> ReadCsvFile(string filePath)
        {
            string text = File.ReadAllText(filePath, Encoding.GetEncoding("Shift_JIS"));
            List<string[]> records = new List<string[]>();
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            // The text is read one character at a time; inside quotes, "" gives one quote, a lone
            // " ends quoting, and commas and newlines are kept as text.
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < text.Length && text[i + 1] == '"')
                    {
                        field.Append(c);
                        i++;
                    }
                    else if (c == '"')
                    {
                        quoted = false;
                    }
                    else
                    {
                        field.Append(c);
                    }
                }
                else if (c == '"')
                {
                    // A quote also starts quoting in the middle of a field, so ab"c,d"e reads as
                    // the single field abc,de.
                    quoted = true;
                }
                else if (c == ',')
                {
                    fields.Add(field.ToString());
                    field.Length = 0;
                }
                else if (c == '\n')
                {
                    // Only \n ends a record, and a \r before it is trimmed, so both CRLF and LF
                    // files work; a blank line becomes a record with one empty field.
                    fields.Add(field.ToString().TrimEnd('\r'));
                    field.Length = 0;
                    records.Add(fields.ToArray());
                    fields.Clear();
                }
                else
                {
                    field.Append(c);
                }
            }
            // A last line without a newline is still added; a file ending in a newline adds
            // nothing more, and an empty file gives no records.
            if (field.Length > 0 || fields.Count > 0)
            {
                fields.Add(field.ToString());
                records.Add(fields.ToArray());
            }
            return records;
        }

        /// <summary>
        /// CSVの内容を検査して、保存する値（行ごとに S0302DataAccess.COLUMNS の順）にする
        /// </summary>
        /// <param name="records">CSVの行（1行目は見出し）</param>
        /// <param name="items">保存する値</param>
        /// <returns>エラーのメッセージ（W003 の置換文字列）。エラーがなければ null</returns>
        public static string[] GetItems(List<string[]> records, out List<object[]> items)
        {
            items = new List<object[]>();
            // 書き出しと同じ見出しと列の型（無いサイトIDで読むので行はなく、列の型は宣言された型）
            DataTable format = new DtItemDataAccess().GetCsvDataTable(-1);
            if (records.Count == 0 || !IsHeader(records[0], format))
            {
                return new string[] { "CSVファイル", Environment.NewLine + "・商品データのエクスポートで書き出した形式のファイルを選択してください。" };
            }
            for (int r = 1; r < records.Count; r++)
            {
                if (records[r].Length != format.Columns.Count || records[r][1].Trim().Length == 0)
                {
                    return new string[] { "CSVファイル", Environment.NewLine + "・" + (r + 1) + "行目の項目の数または" + format.Columns[1].Caption + "が正しくありません。" };
                }
                // CSV column 0 is dropped, so values[0] is the product ID that SaveDtItem matches
                // on.
                object[] values = new object[format.Columns.Count - 1];
                for (int i = 1; i < format.Columns.Count; i++)
                {
                    Type type = format.Columns[i].DataType;
                    string field = records[r][i];
                    try
                    {
                        // String columns keep the text as is, even when empty; other types turn an
                        // empty field into DBNull and parse the rest with the current culture.
                        values[i - 1] = type == typeof(string) ? field
                            : field.Length == 0 ? DBNull.Value
                            : Convert.ChangeType(field, type, CultureInfo.CurrentCulture);
                    }
                    catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                    {
                        // Other exceptions, such as an unsupported conversion, are not caught here
                        // and go to the caller.
                        return new string[] { "CSVファイル", Environment.NewLine + "・" + (r + 1) + "行目の" + format.Columns[i].Caption + "が正しくありません。" };
                    }
                }
                items.Add(values);
            }
            // A file with only the header returns null and no items.
            return null;
        }

        /// <summary>
        /// 商品を保存する
        /// </summary>
        public static void SaveItems(List<object[]> items, AdvanceDataAcccessUtil dac)
        {
            // Rows are saved in file order, so when two rows share a product ID the later one
            // updates the row the earlier one wrote.
            foreach (object[] values in items)
            {
                S0302DataAccess.SaveDtItem(values, dac);
            }
        }

        /// <summary>
        /// 見出し行が書き出しの見出しと同じか
        /// </summary>
        private static bool IsHeader(string[] header, DataTable format)
        {
            if (header.Length != format.Columns.Count)
            {
                return false;
            }
            for (int i = 0; i < header.Length; i++)
            {
                // Captions must match exactly, with no trimming or case folding.
                if (header[i] != format.Columns[i].Caption)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
