using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    ///														<br />
    /// クラス名　　：　縦メニュー１編集[P0106]		<br />
    /// クラス概要　：　縦メニュー１の編集を行います。縦メニュー２編集（P0107）と同じ画面で、	<br />
    /// 　　　　　　　　設定は P0106Logic で DT_LAYOUT_HMENU1 に読み書きします。		<br />
    /// </summary>
    public class P0106 : P0107
    {
        private P0106Logic _logic = new P0106Logic();         // ロジッククラス

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public P0106()
            : base("P0106", "縦メニュー1編集", "縦メニュー１情報を設定します。")
        {
        }

        /// <summary>
        /// 縦メニュー１の設定を取得する
        /// </summary>
        protected override DtLayoutHMenuData GetMenuData(int siteId)
        {
            return this._logic.GetLayoutHMenuData(siteId);
        }

        /// <summary>
        /// 縦メニュー１の設定を更新する
        /// </summary>
        protected override void UpdateMenuData(DtLayoutHMenuData data, AdvanceDataAcccessUtil dac)
        {
            this._logic.Update(data, dac);
        }
    }
}
