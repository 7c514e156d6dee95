/*
 * Fills a product list data source from search results and then works on that list: it deletes the
 * checked products, loads CSV data for every listed product ID, joins those IDs into one string,
 * and writes a DataTable to a Shift_JIS CSV file. Every method that reads the list takes the check
 * mark from column 1 and the product ID from column 2, so the row layout built by SetSearchResults
 * must stay as it is. DeleteItem runs inside the caller's transaction, while CreateCsv is separate
 * and writes whatever table it is given, such as the one GetCsvData returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Infragistics.Win.UltraWinDataSource;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserInterface;

namespace SHARP.Advance.Win.UserInterfaceLogic
{
    /// <summary>
    /// 商品情報一覧（S0301）のロジッククラス
    /// </summary>
    /// <remarks>
    /// 一覧のデータソースの列：0 No.、1 選択（チェックボックス）、2 商品ID、3 商品名、4 カテゴリ、5 グループ、6 登録日
    /// </remarks>
    internal static class S0301Logic
    {
        /// <summary>
        /// 選択列
        /// </summary>
        private const int COLUMN_CHECK = 1;

        /// <summary>
        /// 商品ID列
        /// </summary>
        private const int COLUMN_ITEM_ID = 2;

        /// <summary>
        /// キーワード検索の結果を一覧にセットする
        /// </summary>
        /// <param name="uds">一覧のデータソース</param>
        /// <param name="searchObjectNo">検索対象（0:すべて 1:商品ID 2:商品名 3:カテゴリ名 4:グループ名 5:登録日）</param>
        /// <param name="keywords">キーワード</param>
        public static void SetSearchResults(UltraDataSource uds, int searchObjectNo, string[] keywords)
        {
            // The search itself happens in the data access; this overload only passes the
            // resulting table to the overload below.
            SetSearchResults(uds, S0301DataAccess.GetDtItemSearchResults(searchObjectNo, keywords));
        }

        /// <summary>
        /// 検索結果（列2～6：商品ID、品名、カテゴリ名、グループ名、登録日）を一覧にセットする
        /// </summary>
        /// <param name="uds">一覧のデータソース</param>
        /// <param name="dtResult">検索結果</param>
        public static void SetSearchResults(UltraDataSource uds, DataTable dtResult)
        {
            // Clearing first means each search replaces the list rather than adding to it.
            uds.Rows.Clear();
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                DataRow row = dtResult.Rows[i];
                // Result columns 0 and 1 are not copied, so the table needs at least seven
                // columns; No. counts from 1 for the first result row, and every row starts
                // unchecked.
                uds.Rows.Add(new object[] { i + 1, false, row[2], row[3], row[4], row[5], row[6] });
            }
        }

        /// <summary>
        /// チェックされた商品を削除する
        /// </summary>
        /// <param name="uds">一覧のデータソース</param>
        /// <param name="dac">トランザクション中のデータアクセス</param>
        public static void DeleteItem(UltraDataSource uds, AdvanceDataAcccessUtil dac)
        {
            List<string> items = new List<string>();
            foreach (UltraDataRow row in uds.Rows)
            {
                // Only rows whose check value converts to true are collected; if none are checked,
                // an empty array is still passed on.
                if (AdvanceUtil.ConvBoolean(row[COLUMN_CHECK]))
                {
                    items.Add(Convert.ToString(row[COLUMN_ITEM_ID]));
                }
            }
            // The deletion runs on the caller's dac, and nothing here ends the transaction.
            S0301DataAccess.DeleteDtItem(items.ToArray(), dac);
        }

        /// <summary>
        /// 一覧の商品のCSV出力データを取得する
        /// </summary>
        /// <param name="uds">一覧のデータソース</param>
        /// <returns>CSV出力データ（列名が見出し）</returns>
        public static DataTable GetCsvData(UltraDataSource uds)
        {
            // Uses every listed ID, whether it is checked or not.
            return S0301DataAccess.GetCsvDataTable(GetItemIds(uds));
        }

        /// <summary>
        /// 一覧の商品IDを半角スペース区切りで返す（P0307 へ渡す）
        /// </summary>
        /// <param name="uds">一覧のデータソース</param>
        /// <returns>商品ID</returns>
        public static string GetItemIdSring(UltraDataSource uds)
        {
            // For the IDs A01 and B02 the result is "A01 B02"; an empty list gives an empty
            // string.
            return string.Join(" ", GetItemIds(uds));
        }

        /// <summary>
        /// CSVファイルを作成する（見出し行あり、Shift_JIS、CRLF）
        /// </summary>
        /// <param name="dt">出力データ</param>
        /// <param name="path">出力先</param>
        public static void CreateCsv(DataTable dt, string path)
        {
            // Passing false overwrites an existing file instead of appending to it.
            using (StreamWriter sw = new StreamWriter(path, false, Encoding.GetEncoding("Shift_JIS")))
            {
                string[] fields = new string[dt.Columns.Count];
                for (int i = 0; i < fields.Length; i++)
                {
                    // The header uses the column captions, not the column names.
                    fields[i] = QuoteItem(dt.Columns[i].Caption);
                }
                // Line ends are written as "\r\n" explicitly rather than through WriteLine.
                sw.Write(string.Join(",", fields) + "\r\n");
                foreach (DataRow dr in dt.Rows)
                {
                    for (int i = 0; i < fields.Length; i++)
                    {
                        // The fields array is reused for every row, and DBNull values become empty
                        // fields through ToString.
                        fields[i] = QuoteItem(dr[i].ToString());
                    }
                    sw.Write(string.Join(",", fields) + "\r\n");
                }
            }
        }

        /// <summary>
        /// 「"」「,」改行、前後の空白を含む項目を「"」で囲む
        /// </summary>
        private static string QuoteItem(string item)
        {
            // A field is quoted when it holds a quote, comma, CR or LF, or has a leading or
            // trailing space or tab; for example a"b becomes "a""b" and " x" comes back wrapped in
            // quotes, while ABC is returned unchanged.
            if (item.IndexOfAny(new char[] { '"', ',', '\r', '\n' }) > -1 || item.Trim(' ', '\t') != item)
            {
                return "\"" + item.Replace("\"", "\"\"") + "\"";
            }
            return item;
        }

        /// <summary>
        /// 一覧の商品ID
        /// </summary>
        private static string[] GetItemIds(UltraDataSource uds)
        {
            string[] items = new string[uds.Rows.Count];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = Convert.ToString(uds.Rows[i][COLUMN_ITEM_ID]);
            }
            return items;
        }
    }
}
