/*
 * Prepares inputs for the item search and hands the queries to P0004DataAccess.
 * GetConditionDataTable creates the one-row condition table whose column names and types
 * SearchDtItem reads. The Convert helpers map control values into that row and use DBNull for
 * anything not entered, so the query leaves that condition out. GetDeliveryType and Search each
 * return the first table of the DataSet they get back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;

using SHARP.Advance.Win.Common;


namespace SHARP.Advance.Win.UserInterface
{
    #region P0004... ロジックのクラス

    /// <summary>
    /// ロジックのクラス
    /// </summary>
    public class P0004Logic
    {
        /// <summary>
        /// 配送方法 新規取得
        /// </summary>
        public static DataTable GetDeliveryType()
        {
            // The inserted row holds DBNull in every column and sits at index 0, ahead of the
            // types ordered by ID, so the table starts with an empty entry.
            DataTable dtDeli = P0004DataAccess.GetDtCarriageType().Tables[0];
            dtDeli.Rows.InsertAt(dtDeli.NewRow(), 0);
            return dtDeli;
        }

        /// <summary>
        /// 検索条件テーブルのスキーマを生成する
        /// </summary>
        public static DataTable GetConditionDataTable()
        {
            //データテーブルスキーマの生成
            DataTable dtCondition = new DataTable();
            // Column names must match the keys SearchDtItem reads, and the types decide how
            // inlined values appear in the SQL, e.g. PRICE_FROM as a double and STOCK as a bool.
            // ID and date bounds are strings because the query converts them with CDBL and CDATE.
            dtCondition.Columns.Add("CONDITION_AND", typeof(string));   //AND条件
            dtCondition.Columns.Add("CONDITION_OR", typeof(string));    //OR条件
            dtCondition.Columns.Add("CONDITION_NOT", typeof(string));   //NOT条件
            dtCondition.Columns.Add("ID_FROM", typeof(string));         //商品ID開始
            dtCondition.Columns.Add("ID_TO", typeof(string));           //商品ID終了
            dtCondition.Columns.Add("REGDAY_FROM", typeof(string));     //登録日開始
            dtCondition.Columns.Add("REGDAY_TO", typeof(string));       //登録日終了
            dtCondition.Columns.Add("CATE_FROM", typeof(int));          //業態開始
            dtCondition.Columns.Add("CATE_TO", typeof(int));            //業態終了
            dtCondition.Columns.Add("GROUP_FROM", typeof(int));         //グループ開始
            dtCondition.Columns.Add("GROUP_TO", typeof(int));           //グループ終了 
            dtCondition.Columns.Add("PRICE_FROM", typeof(double));      //商品価格開始
            dtCondition.Columns.Add("PRICE_TO", typeof(double));        //商品価格終了
            dtCondition.Columns.Add("STOCK", typeof(bool));             //在庫一括設定
            dtCondition.Columns.Add("STOCK_FROM", typeof(int));         //在庫数開始    
            dtCondition.Columns.Add("STOCK_TO", typeof(int));           //在庫数終了  
            dtCondition.Columns.Add("SOLD_OUT", typeof(bool));          //在庫切れ表示
            dtCondition.Columns.Add("DELI_TYPE", typeof(int));          //配送方法
            dtCondition.Columns.Add("SPECIAL", typeof(bool));           //特別価格
            dtCondition.Columns.Add("SPECIAL_FROM", typeof(double));    //特別価格開始
            dtCondition.Columns.Add("SPECIAL_TO", typeof(double));      //特別価格終了
            dtCondition.Columns.Add("MAX_FROM", typeof(int));           //最大制限個数開始
            dtCondition.Columns.Add("MAX_TO", typeof(int));             //最大制限個数終了
            dtCondition.Columns.Add("NEW", typeof(bool));               //新着商品
            dtCondition.Columns.Add("SALE_FROM", typeof(string));       //販売期間開始
            dtCondition.Columns.Add("SALE_TO", typeof(string));         //販売期間終了
            dtCondition.Columns.Add("PUB_FROM", typeof(string));        //商品配信期間開始
            dtCondition.Columns.Add("PUB_TO", typeof(string));          //商品配信期間終了
            dtCondition.Columns.Add("REVIEW", typeof(bool));            //レビュー表示
            dtCondition.Columns.Add("OPEN", typeof(bool));              //フロント公開

            //画面に未入力と入力されていない値におDBNull.Valueを設定する（0とか""とかは取ってこないように）
            DataRow dr = dtCondition.NewRow();
            // NewRow fills every column with DBNull because no column has a default, so a fresh
            // table means no conditions; SearchDtItem reads only this first row.
            dtCondition.Rows.Add(dr);

            return dtCondition;
        }

        /// <summary>
        /// チェックボックスのSelectedIndex変更 → DBに対する値に変換
        /// </summary>
        public static object ConvertComboValue(int selectedIndex)
        {
            // Maps a three-way selection: index 1 gives true and 2 gives false, while 0 or any
            // other index, including -1, gives DBNull, so that flag is not filtered.
            switch (selectedIndex)
            {
                case 0:
                    return DBNull.Value;                            // 未選択
                case 1:
                    return true;                                    // 出力する
                case 2:
                    return false;                                   // 出力しない
                default:
                    return DBNull.Value;                            // 未選択
            }
        }

        /// <summary>
        /// チェックボックスの選択状態を変更 -> DBに対する値に変換
        /// </summary>
        public static object ConvertComboValue(object selectedValue)
        {
            // A selected value such as 3 or "3" becomes the int 3; a value Convert.ToInt32 cannot
            // read throws an exception instead of yielding DBNull.
            if ((selectedValue == null) || (selectedValue == DBNull.Value))
            {
                return DBNull.Value;
            }
            return Convert.ToInt32(selectedValue);
        }
        /// <summary>
        /// 文字列をINT32に変換する。null や "" の場合はDBNull.Valueを返す。
        /// </summary>
        public static object ConvertDBNullOrInt(string text)
        {
            // Only null and "" count as empty; input such as "  " or "abc" reaches Convert.ToInt32
            // and throws FormatException.
            if (string.IsNullOrEmpty(text))
            {
                return DBNull.Value;
            }

            return Convert.ToInt32(text);
        }

        /// <summary>
        /// コンボボックスのValueをINT32に変換する。null や DBNull.Valueの場合はDBNull.Valueを返す。
        /// </summary>
        public static object ConvertDBNullOrInt(object text)
        {
            if ((text == null) || (text == DBNull.Value))
            {
                return DBNull.Value;
            }

            return Convert.ToInt32(text);
        }

        /// <summary>
        /// ValueをDoubleに変換する。null や DBNull.Valueの場合はDBNull.Valueを返す。
        /// </summary>
        public static object ConvertDBNullOrDouble(object text)
        {
            // Follows the same null/DBNull rule as ConvertDBNullOrInt; a string such as "1200.5"
            // is parsed under the current culture.
            if ((text == null) || (text == DBNull.Value))
            {
                return DBNull.Value;
            }

            return Convert.ToDouble(text);
        }

        /// <summary>
        /// テキストボックスの値を返す。null や "" の場合はDBNull.Valueを返却する。
        /// </summary>
        public static object ConvertDBNullOrString(string text)
        {
            // Whitespace-only text is returned as it is, not turned into DBNull.
            if (string.IsNullOrEmpty(text))
            {
                return DBNull.Value;
            }

            return text;
        }

        /// <summary>
        /// 商品情報を検索する
        /// </summary>
        public static DataTable Search(DataTable dtCondition, P0004.SERACH_MODE searchMode)
        {
            // Only the first row of dtCondition is used, so the table from GetConditionDataTable
            // must keep its single row; the result is the first table of the returned DataSet.
            return P0004DataAccess.SearchDtItem(dtCondition.Rows[0], searchMode).Tables[0];
        }

    }
    #endregion
}
