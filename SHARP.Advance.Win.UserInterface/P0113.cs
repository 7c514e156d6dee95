/*
 * Reuses P0112's layout, validation and save flow for the category-link module. It passes its own
 * screen ID, title and comment to the base constructor. It overrides only the two data methods, so
 * that they read and write DtModuleCategoryLinkData through P0113Logic.
 */
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// カテゴリリンクモジュール設定画面[P0113]
    /// </summary>
    /// <remarks>
    /// 商品一覧モジュール設定画面（P0112）と同じ画面で、設定は P0113Logic で DT_MODULE_CATEGORY_LINK に読み書きする。
    /// </remarks>
    public class P0113 : P0112
    {
        /// <summary>
        /// This field is needed because the base class's logic field is private; both overrides
        /// below use this instance.
        /// </summary>
        private P0113Logic _pLogic = new P0113Logic();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0113()
            : base("P0113", "カテゴリリンクモジュール設定", "カテゴリリンクモジュールを設定します。")
        {
        }

        /// <summary>
        /// カテゴリリンクモジュールの設定を画面に表示する
        /// </summary>
        protected override void ShowModuleData()
        {
            DtModuleCategoryLinkData data = this._pLogic.GetModuleData(new DtModuleCategoryLinkData());
            this.ftbType.FontValue = data.FontKind;
            this.fsbSize.FontSizeValue = data.SizeKind;
            this.cibForeColor.SelectedColor = data.ForeColor;
            this.cibBackColor.SelectedColor = data.BackColor;
            this.fpbIcon.FilePath = data.IconSetting;
        }

        /// <summary>
        /// 画面の設定でカテゴリリンクモジュールを更新する
        /// </summary>
        protected override void UpdateModuleData(AdvanceDataAcccessUtil dac)
        {
            DtModuleCategoryLinkData data = new DtModuleCategoryLinkData();
            data.FontKind = this.ftbType.FontValue;
            data.SizeKind = this.fsbSize.FontSizeValue;
            data.ForeColor = this.cibForeColor.SelectedColor;
            data.BackColor = this.cibBackColor.SelectedColor;
            data.IconSetting = this.fpbIcon.FilePath;
            // This runs inside the transaction opened by the inherited save handler, which then
            // schedules the job under the name "P0113".
            this._pLogic.Update(data, dac);
        }
    }
}
