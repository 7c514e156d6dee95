/*
 * Screen logic for module editing that passes reads and updates straight to one
 * DtModuleCategoryLinkDataAccess created in its constructor, adding no checks of its own.
 */
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserInterface;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// モジュール編集画面のロジッククラス
    /// </summary>
    internal class P0113Logic
    {
        #region 共通変数

        DtModuleCategoryLinkDataAccess _dmclda;

        #endregion 共通変数

        #region コンストラクタ

        /// <summary>
        /// 変数用のコンストラクタ
        /// </summary>
        public P0113Logic()
        {
            _dmclda = new DtModuleCategoryLinkDataAccess();
        }

        #endregion コンストラクタ

        #region モジュールを取得

        /// <summary>
        /// モジュールを取得
        /// </summary>
        /// <returns>取得モジュール</returns>
        public DtModuleCategoryLinkData GetModuleData(DtModuleCategoryLinkData dmcld)
        {
            // The passed object supplies the keys and comes back filled with the stored settings.
            // A failed read surfaces as AdvanceException from the data access class.
            return _dmclda.GetModuleData(dmcld);
        }

        #endregion モジュールを取得

        #region モジュールの更新

        /// <summary>
        /// モジュール設定の更新
        /// </summary>
        /// <param name="dmcld">更新カテゴリデータ</param>
        /// <param name="dac">更新機能クラス</param>
        public void Update(DtModuleCategoryLinkData dmcld , AdvanceDataAcccessUtil dac)
        {
            // The caller's AdvanceDataAcccessUtil is handed through unchanged, so the caller
            // controls which data access instance performs the write.
            _dmclda.Update(dmcld, dac);
        }

        #endregion モジュールの更新
    }
}
