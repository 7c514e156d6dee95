/*
 * Passes the P0109 screen's footer load and save calls straight through to
 * DtLayoutFooterDataAccess. It also adds a static length check for HTML text that does not use the
 * data access object.
 */
namespace SHARP.Advance.Win.UserInterface
{
    using SHARP.Advance.Win.Common;

    /// <summary>
    /// P0109レイアウトFooterロジッククラスです。
    /// </summary>
    internal class P0109Logic
    {
        #region 変数

        /// <summary>データアクセスクラス</summary>
        private DtLayoutFooterDataAccess _da;

        #endregion

        #region メソッド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0109Logic()
        {
            this._da = new DtLayoutFooterDataAccess();
        }

        #endregion

        #region レイアウトFooter情報取得

        /// <summary>
        /// レイアウトFooter情報を取得する
        /// </summary>
        /// <param name="siteId">連携ID</param>
        /// <returns>レイアウトFooter情報</returns>
        public DtLayoutFooterData GetLayoutFooterData(int siteId)
        {
            // Throws the AdvanceException raised by the data access layer when the search returns
            // no DataSet.
            return this._da.GetLayoutFooterData(siteId);
        }

        #endregion

        #region レイアウトFooter情報更新

        /// <summary>
        /// レイアウトFooter情報を更新する
        /// </summary>
        /// <param name="data">レイアウトFooter情報</param>
        /// <param name="dac">データベース接続管理クラス</param>
        public void Update(DtLayoutFooterData data, AdvanceDataAcccessUtil dac)
        {
            // dac is passed on unchanged, so the caller chooses which AdvanceDataAcccessUtil
            // performs the update.
            this._da.Update(data, dac);
        }
        #endregion

        #region 文字列長チェック(HTML用)

        /// <summary>
        /// １つのHTMLファイルでの最大文字列長を値として持つ文字列長チェックメソッドです。
        /// <br>Nullであれば長さはゼロであるとする。</br>
        /// <br>指定文字列の長さが最大文字列長を超えていないかチェックします。</br>
        /// </summary>
        /// <param name="html">チェック対象文字列</param>
        /// <returns>チェック結果(true：正常 false：ｴﾗｰ)</returns>
        public static bool IsLengthForHtml(string html)
        {
            // チェック結果
            bool result = false;

            // Null is checked first so that reading Length below cannot fail; a null string
            // therefore always passes.
            if (html == null)
            {
                //Nullであれば長さはゼロであるとする。
                html = string.Empty;
            }

            // The limit is inclusive: if Const.STRING_MAX_LENGTH is N, a string of N characters
            // returns true and a string of N+1 characters returns false.
            if (html.Length > Const.STRING_MAX_LENGTH)
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }
        #endregion

        #endregion
    }
}
