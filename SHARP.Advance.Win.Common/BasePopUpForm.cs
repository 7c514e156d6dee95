/*
 * Gives pop-up dialogs a fixed border, no maximize or minimize box, no taskbar entry and a start
 * position centred on the parent. It also exposes the base class's HelpUrlSet under a pop-up name.
 */
using System.Windows.Forms;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// ポップアップフォームの基底クラス
    /// </summary>
    public class BasePopUpForm : BaseForm
    {
        /// <summary>
        /// ポップアップフォームの基底クラスコンストラクタ
        /// </summary>
        public BasePopUpForm()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// ポップアップのHELP表示で開くURLを設定する
        /// </summary>
        /// <param name="menuID">メニューID</param>
        /// <param name="iconID">アイコンID</param>
        /// <returns>URL</returns>
        public static string HelpUrlPopSet(string menuID, string iconID)
        {
            // Passes both IDs through to HelpUrlSet unchanged.
            return HelpUrlSet(menuID, iconID);
        }
    }
}
