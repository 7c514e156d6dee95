/*
 * Validates and prepares the name column (index 2) of the free item grid before it is saved.
 * ExistError and IsValidData check each name, while GetMessage and GetConfigErrorMessage supply
 * the field label and text for each failure. GetRegistItems rewrites the names in place, trimmed
 * or DBNull, and GetExistItems turns them into the per-row presence flags that
 * P0310DataAccess.SettingSave takes.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// P0310_任意項目設定Logicクラスです。
    /// </summary>
    /// <remarks>
    /// 任意項目設定画面に関する処理を行うクラスです。
    /// </remarks>
    class P0310Logic
    {

        /// <summary>
        /// エラー有無をチェックします
        /// </summary>
        /// <param name="uds">バインド用データコレクション</param>
        /// <returns>処理Bool 正常：false、エラー: true</returns>
        public static bool ExistError(UltraDataSource uds)
        {
            //任意項目桁数
            for (int i = 0; i < uds.Rows.Count; i++)
            {
                // Length is measured after trimming, so surrounding spaces don't count toward the
                // 64-character limit; the first row over it returns true.
                if (Convert.ToString(uds.Rows[i][2]).Trim().Length > 64)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 任意項目の登録データを取得する前処理
        /// </summary>
        /// <param name="uds">バインド用データコレクション</param>
        public static void GetRegistItems(UltraDataSource uds)
        {
            for (int i = 0; i < uds.Rows.Count; i++)
            {
                //任意入力がされていない場合はNULLに変換
                if (Convert.ToString(uds.Rows[i][2]).Trim().Length > 0)
                {
                    //入力がされている場合はトリム処理実施
                    uds.Rows[i][2] = Convert.ToString(uds.Rows[i][2]).Trim();
                }
                else
                {
                    // A blank or whitespace-only name is stored as DBNull so the later UPDATE
                    // writes NULL rather than an empty string.
                    uds.Rows[i][2] = DBNull.Value;
                }
            }
        }

        /// <summary>
        /// 編集フラグ処理
        /// </summary>
        /// <param name="uds">バインド用データコレクション</param>
        public static bool[] GetExistItems(UltraDataSource uds)
        {
            //任意入力がされている場合フラグを立てる
            bool[] isFlg = new bool[uds.Rows.Count];
            // Flag i matches grid row i; after GetRegistItems, Convert.ToString turns DBNull into
            // an empty string, so a cleared row gives false.
            for (int i = 0; i < uds.Rows.Count; i++)
            {
                //任意入力されているか
                if (Convert.ToString(uds.Rows[i][2]).Trim().Length > 0)
                {
                    isFlg[i] = true;
                }
                else
                {
                    isFlg[i] = false;
                }
            }

            return isFlg;
        }

        /// <summary>
        /// エラーメッセージを返却します
        /// </summary>
        /// <returns></returns>
        public static string[] GetMessage()
        {
            string[] errors = new string[2];

            errors[0] = "任意項目名";
            // The 64 in this message must match the limit tested in ExistError.
            errors[1] = Environment.NewLine + "・" + errors[0] + "が" + 64.ToString() + "文字を超えています。";

            return errors;
        }

        /// <summary>
        /// エラーメッセージを返却します 入力値チェック用
        /// </summary>
        /// <returns></returns>
        public static string[] GetConfigErrorMessage()
        {
            string[] errors = new string[2];

            errors[0] = "任意項目名";
            errors[1] = "\n・制御文字は使えません。\n・シングルクオートは使えません。";

            return errors;
        }

        /// <summary>
        /// 入力値チェックを行います
        /// </summary>
        /// <param name="uds">バインド用データコレクション</param>
        /// <returns></returns>
        public static bool IsValidData(UltraDataSource uds)
        {
            //任意項目名
            for (int i = 0; i < uds.Rows.Count; i++)
            {
                // Any row for which either helper returns true makes the whole check fail; DBNull
                // names are tested as the empty string that ToString gives.
                if (AdvanceUtil.IsValidConfigData(uds.Rows[i][2].ToString()) ||
                    AdvanceUtil.IsValidMasterData(uds.Rows[i][2].ToString(), true))
                {
                    return false;
                }
            }            
            
            return true;
        }

    }
}
