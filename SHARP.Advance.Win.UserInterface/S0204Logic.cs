/*
 * Sits between the S0204 form and S0204DataAccess. It unwraps the loaded DataSet to its first
 * table and builds the empty two-column table that the form fills for saving. It also shows
 * warning W003 with caller-supplied replacement strings, and before an update it turns empty
 * values in the save table into DBNull.
 */
using System;
using System.Data;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// リンク設定テーブルの業務論理クラス
    /// </summary>
    /// <remarks>
    /// リンク設定テーブルの業務論理クラス
    /// </remarks>
    public class S0204Logic
    {
        /// <summary>
        /// Warningメッセージの呼出ID
        /// </summary>
        private const string MESSAGE_ID_W003 = "W003";

        /// <summary>
        /// 外部リンク設定データ取得
        /// </summary>
        /// <returns>外部リンク取得データ</returns>
        /// <remarks>
        /// 外部リンク設定データを取得する
        /// </remarks>
        public static DataTable GetOutSideLinkData()
        {
            // Returns the first table of the SELECT result, which has every column of
            // DT_PAGE_OUTSIDE_LINK and may hold zero rows; callers index Rows[0] themselves.
            DataSet dtSet = S0204DataAccess.GetDtPageOutSideLink();
            //戻り値作る
            return dtSet.Tables[0];
        }
        #region <<ShowWarningMessage>>
        /// <summary>
        /// 警告ダイアログボックスの表示処理
        /// </summary>
        /// <param name="replaceItem">置換する値の配列</param>
        /// <remarks>
        /// 警告ダイアログボックスを表示する
        /// </remarks>
        public static void ShowWarningMessage(string[] replaceItem)
        {
            //メッセージバリューの作成
            AdvanceMessageBox aml = new AdvanceMessageBox();
            aml.Show(MESSAGE_ID_W003, replaceItem);
        }
        #endregion
        #region <<GetOutSideLinkDataTable>>
        /// <summary>
        /// 外部リンク設定データテーブル作成
        /// </summary>
        /// <returns>外部リンク設定データ</returns>
        /// <remarks>
        /// 外部リンク設定データのテーブルの雛形を返却する
        /// </remarks>
        public static DataTable GetOutSideLinkDataTable()
        {
            DataTable dt = new DataTable();
            // The column names match the keys that S0204DataAccess reads from Rows[0], and the
            // bool type lets the check box state be stored directly.
            dt.Columns.Add(S0204.COLUMN_LINK_AHEAD, typeof(string));
            dt.Columns.Add(S0204.COLUMN_WINDOW_OPR, typeof(bool));
            return dt;
        }
        #endregion
        #region <<DT_PAGE_OUTSIDE_LINK更新処理>>
        /// <summary>
        /// DT_PAGE_OUTSIDE_LINK更新処理
        /// </summary>
        /// <param name="outSideLinkDataTable">保存データ</param>
        /// <param name="dac">データアクセスレイヤ</param>
        /// <remarks>
        /// 外部リンク設定のデータを保存する
        /// </remarks>
        public static void SaveOutSideLinkData(DataTable outSideLinkDataTable, AdvanceDataAcccessUtil dac)
        {
            //DBNULLに設定
            outSideLinkDataTable = SetDbNull(outSideLinkDataTable);
            //DT_PAGE_OUTSIDE_LINKの保存
            S0204DataAccess.SaveDtPageOutSideLink(outSideLinkDataTable, dac);
        }
        #endregion
        #region <<SetDbNullメソッド>>
        /// <summary>
        /// DBNULLセット処理
        /// </summary>
        /// <param name="dt">データテーブル</param>
        /// <returns>DBNULLセット後のデータテーブル</returns>
        /// <remarks>
        /// データテーブル内の空文字をDBNULLに変換する
        /// </remarks>
        private static DataTable SetDbNull(DataTable dt)
        {
            // The outer loop walks columns and the inner loop walks rows. Each cell is tested
            // through ToString, so DBNull and empty strings both count as empty, while a bool cell
            // gives True or False and is never replaced.
            for (int headerCount = 0; headerCount < dt.Columns.Count; headerCount++)
            {
                for (int typeCount = 0; typeCount < dt.Rows.Count; typeCount++)
                {
                    if ((string.IsNullOrEmpty(dt.Rows[typeCount][headerCount].ToString()) == true))
                    {
                        // The table is changed in place, so the returned reference is the same
                        // object the caller passed. For example, a row with an empty LINK_AHEAD
                        // ends up with LINK_AHEAD as DBNull and WINDOW_OPR unchanged.
                        dt.Rows[typeCount][headerCount] = DBNull.Value;
                    }
                }
            }
            return dt;
        }
        #endregion
    }
}
