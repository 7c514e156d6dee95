/*
 * Forwards the stylesheet screen's calls to S0103DataAccess. It returns the first table of the
 * read result, and passes the text and the caller's data access object through unchanged on save.
 */
using System.Data;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// スタイルシート設定画面ロジッククラス
    /// </summary>
    public class S0103Logic
    {
        /// <summary>
        /// DT_STYLE_SHEET テーブルを取得を行う。
        /// </summary>
        /// <returns>データテーブル</returns>
        public static DataTable GetStyleSheetData()
        {
            // DT_STYLE_SHEET テーブルのデータを抽出する
            DataSet dsStyleSheet = S0103DataAccess.GetDtStyleSheet();
            // The table may have no rows; S0103 indexes Rows[0] directly.
            return dsStyleSheet.Tables[0];
        }

        /// <summary>
        /// スタイルシートデータを保存を行う。
        /// </summary>
        public static void SaveStyleSheetData(string styleSheet,
										AdvanceDataAcccessUtil dac)
        {
            // スタイルシートデータを保存する
            S0103DataAccess.SaveDtStyleSheet(styleSheet,dac);
        }
    }
}
