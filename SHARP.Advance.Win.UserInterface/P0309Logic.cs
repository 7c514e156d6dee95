/*
 * Static checks for rows of a display data source holding group entries. Column 2 and column 3
 * must be both filled or both empty, and column 3 may hold at most 128 characters. Column 3 is
 * also screened by AdvanceUtil.IsValidMasterData. Each check has a matching method that builds a
 * two-element message: a field label, then a detail line. IsUsedGroup asks P0309DataAccess whether
 * any item rows exist for a group id.
 */
using System;
using Infragistics.Win.UltraWinDataSource;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 関連商品グループマスタのビジネスロジック層
    /// </summary>
    class P0309Logic
    {
        /// <summary>
        /// XorTerm内での不正データ確認メソッド
        /// </summary>
        /// <param name="uds">表示データ入りデータソース</param>
        /// <returns>
        /// 入力が不正な場合真
        /// </returns>
        public static bool ExistXorInError(UltraDataSource uds)
        {
            for (int i = 0; i < uds.Rows.Count; i++)
            {
                // Column 2 counts as empty only when it is DBNull, while column 3 counts as empty
                // when its string form is empty, which covers both DBNull and "".
                bool nullFlg = uds.Rows[i][2] is DBNull;
                bool stringFlg = System.Convert.ToString(uds.Rows[i][3]) == string.Empty;

                // XOR is true only when exactly one side is empty; for example, DBNull in column 2
                // with "abc" in column 3 gives true ^ false, so the row fails.
                if (nullFlg ^ stringFlg)
                {
                    // すでに登録済みのデータが一つでも不正ならば、データベースへの反映中断
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 桁数内での不正データ確認メソッド
        /// </summary>
        /// <param name="uds">表示データ入りデータソース</param>
        /// <returns>
        /// 入力が不正な場合真
        /// </returns>
        public static bool ExistKetaError(UltraDataSource uds)
        {
            for (int i = 0; i < uds.Rows.Count; i++)
            {
                // DBNull rows are skipped, so an empty name never triggers the length error.
                if (!(uds.Rows[i][3] is DBNull))
                {
                    // Length is counted in string characters: 128 passes, 129 fails.
                    if (System.Convert.ToString(uds.Rows[i][3]).Length > 128)
                    {
                        // すでに登録済みのデータが一つでも不正ならば、データベースへの反映中断
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// XorTerm内でのエラー時メッセージ生成
        /// </summary>
        /// <returns>
        /// 生成されたメッセージ
        /// </returns>
        public static string[] GetXorInMessage()
        {
            //入力する場合に満たされていなければならないフォーマット
            string[] errorMessage = new string[2];

            errorMessage[0] = "商品カテゴリ名と関連商品グループ名";
            // Index 0 is the field label; index 1 starts with a newline before the bullet text.
            errorMessage[1] = Environment.NewLine + "・商品カテゴリ名と関連商品グループ名の片一方しか入力されていない項目があります。";

            return errorMessage;
        }

        /// <summary>
        /// 桁数内でのエラー時メッセージ生成
        /// </summary>
        /// <returns>
        /// 生成されたメッセージ
        /// </returns>
        public static string[] GetKetaMessage()
        {
            //入力する場合に満たされていなければならないフォーマット
            string[] errorMessage = new string[2];

            errorMessage[0] = "関連商品グループ名";
            errorMessage[1] = Environment.NewLine + "・関連商品グループ名が" + 128 + "文字を超えています。";

            return errorMessage;
        }

        /// <summary>
        /// グループコードが使用されているかどうかの確認
        /// </summary>
        public static bool IsUsedGroup(int groupId)
        {
            // One or more returned item rows means the group is in use; zero rows gives false.
            return P0309DataAccess.GetDtItem(groupId).Rows.Count > 0;
        }

        /// <summary>
        /// 不正データの有無を返す
        /// </summary>
        /// <param name="uds">表示データ入りデータソース</param>
        /// <returns>入力が不正な場合真</returns>
        public static bool IsValidData(UltraDataSource uds)
        {
            //グループ名のデータを抜き出して条件に従っているか確認
            for (int i = 0; i < uds.Rows.Count; i++)
            {
                // The loop stops at the first row whose column 3 makes IsValidMasterData return
                // true, and the method then returns false. An empty source returns true.
                if (AdvanceUtil.IsValidMasterData(uds.Rows[i][3].ToString(), true) == true)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 設定ファイルCheck用エラーメッセージ
        /// </summary>
        public static string[] GetConfigErrorMessage()
        {
            //入力する場合に満たされていなければならないフォーマット
            string[] errorMessage = new string[2];

            errorMessage[0] = "関連商品グループ名";
            errorMessage[1] = "\n・制御文字は使えません。";

            return errorMessage;
        }
    }
}
