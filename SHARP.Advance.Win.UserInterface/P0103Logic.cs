/*
 * Business logic for a layout management screen that passes layout header reads and updates to one
 * data access object, created in the constructor and shared by both instance methods. A separate
 * static check, usable without an instance, tests whether header or footer HTML fits a configured
 * maximum length.
 */
using System;
using System.Data.SqlClient;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// P0103ロジッククラス
    /// 各レイアウトの管理画面に対応したビジネスロジック
    /// </summary>
    internal class P0103Logic
    {
        /// <summary>
        /// DtLayoutHeaderDataAccess宣言
        /// </summary>
        DtLayoutHeaderDataAccess _dlhda;

        /// <summary>
        /// コンストラクタ
        /// 
        /// DtLayoutHeaderDataAccessのオブジェクトを生成
        /// </summary>
        public  P0103Logic()
        {
            _dlhda = new DtLayoutHeaderDataAccess();           
        }       

        /// <summary>
        /// レイアウトヘッダの情報を取得する
        /// </summary>
        /// <param name="siteId">レイアウトが設定されているサイトのID</param>
        /// <returns>レイアウトヘッダ情報の構造体</returns>
        public DtLayoutHeaderData GetLayoutHeaderData(int siteId)
        {
            return _dlhda.GetLayoutHeaderData(siteId);
        }

        /// <summary>
        /// レイアウトヘッダの情報を更新する
        /// </summary>
        /// <param name="dlhd">更新対象となるレイアウトヘッダの情報構造体</param>
        /// <param name="dac">データアクセスユーティリティオブジェクト</param>
        public void Update(DtLayoutHeaderData dlhd, Common.AdvanceDataAcccessUtil dac)
        {
            // The data access utility comes from the caller rather than from this class, so its
            // lifetime stays with the caller.
            _dlhda.Update(dlhd, dac);
        }

        /// <summary>
        /// ヘッダおよびフッタの長さがDBのtext型に格納可能な長さかチェックを行う
        /// </summary>
        /// <param name="html">チェック対象となるText</param>
        /// <returns>文字列チェック結果(true:正常)</returns>
        public static Boolean IsLengthForHtml(String html)
        {
            Boolean returnBool = false;

            // Null becomes an empty string, so it passes with length 0 instead of throwing.
            if (html == null)
            {
                html = string.Empty;
            }

            // Length counts UTF-16 characters; a length equal to Const.STRING_MAX_LENGTH is still
            // accepted, and only longer strings fail.
            if (html.Length > Const.STRING_MAX_LENGTH)
            {
                returnBool = false;
            }
            else
            {
                returnBool = true;
            }

            return returnBool;
        }
    }
}
