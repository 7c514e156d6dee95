/*
 * Moves the tax settings between S0307DataAccess and the S0307Data object the form uses. GetData
 * copies table columns by position into one object. SaveData passes the object to the write call
 * together with the caller's data-access object, so the caller controls the transaction.
 */
using SHARP.Advance.Win.Common;
using System;
using System.Data;

namespace SHARP.Advance.Win.UserInterface
{
    class S0307Logic
    {
        /// <summary>
        /// 税情報テーブルを読み込み、S0307Data型のデータを返します。
        /// </summary>
        /// <returns>s0307data</returns>
        internal static S0307Data GetData()
        {
            //データセット取得
            DataTable dt = S0307DataAccess.LoadTax();

            //新要素作成
            S0307Data s0307data = new S0307Data();

            //格納
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Columns are read by position in the order 0–5. Each row overwrites the same
                // object, so the last row wins; with no rows the object keeps its defaults of null
                // strings, a rate of 0 and false.
                s0307data.Tax = Convert.ToString(dt.Rows[i].ItemArray[0]);
                s0307data.TaxRate = Convert.ToDecimal(dt.Rows[i].ItemArray[1]);
                s0307data.FractionCompuMethod = Convert.ToString(dt.Rows[i].ItemArray[2]);
                s0307data.DispPrice = Convert.ToBoolean(dt.Rows[i].ItemArray[3]);
                s0307data.MarkTax = Convert.ToString(dt.Rows[i].ItemArray[4]);
                s0307data.CharColor = Convert.ToString(dt.Rows[i].ItemArray[5]);
            }
            
            return s0307data;
        }

        /// <summary>
        /// S0307dataの内容を受け取り、トランザクションで渡されたdacにSQLオブジェクトを追加します。
        /// </summary>
        /// <param name="s0307data">S0307Dataクラスの内容</param>
        /// <param name="dac">DB処理オブジェクトの追加先（呼び出し元で生成）</param>
        internal static void SaveData(S0307Data s0307data, AdvanceDataAcccessUtil dac)
        {
            //更新
            S0307DataAccess.WriteData(s0307data, dac);
        }
    }
}
