/*
 * Thin layer between the editing form and the vertical menu table access: reads and updates pass
 * straight to one data access object created with the logic instance, and a static helper checks
 * the length of free HTML.
 */
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    ///														<br />
    /// クラス名　　：　縦メニュー２編集ロジック[P0107Logic]		<br />
    /// クラス概要　：　縦メニュー２編集のロジック。			<br />
    /// </summary>
    internal class P0107Logic
    {
        private DtLayoutHMenu2DataAccess _da;

        public P0107Logic()
        {
            this._da = new DtLayoutHMenu2DataAccess();
        }

        /// <summary>
        /// 縦メニュー２のDTOを取得する(サイトIDで検索)
        /// </summary>
        /// <param name="siteId">サイトID</param>
        /// <returns>縦メニュー２の設定DTO</returns>
        public DtLayoutHMenuData GetLayoutHMenuData(int siteId)
        {
            return this._da.GetLayoutHMenuData(siteId);
        }

        /// <summary>
        /// 縦メニュー２の更新
        /// </summary>
        /// <param name="data">縦メニュー２DTO</param>
        /// <param name="dac">データアクセスクラス</param>
        public void Update(DtLayoutHMenuData data, AdvanceDataAcccessUtil dac)
        {
            this._da.Update(data, dac);
        }

        /// <summary>
        /// 文字列が指定の文字数以内かどうか
        /// </summary>
        /// <param name="html">文字列</param>
        public static bool IsLengthForHtml(string html)
        {
            bool isLength = false;

            // A null string is treated as empty, so it always passes the check.
            if (html == null)
            {
                html = string.Empty;
            }

            // Length counts UTF-16 characters: a string exactly Const.STRING_MAX_LENGTH long
            // passes, and one character longer fails.
            if (html.Length > Const.STRING_MAX_LENGTH)
            {
                isLength = false;
            }
            else
            {
                isLength = true;
            }

            return isLength;
        }

    }
}
