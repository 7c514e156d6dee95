/*
 * A message filter meant to be passed as the delegate to WndProcHook on a TreeView. It blocks left
 * double-clicks that land on a node's check box by replacing the message with WM_NULL before
 * default processing. The sender must be a TreeView, or the cast throws.
 */
using System.Windows.Forms;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// ツリービューのWndProc<br/>
    /// チェックボックス上のダブルクリックを無効にするTreeView
    ///   (凡庸のWndProcHookを使用する）
    /// </summary>
    public class CommonWndProc
    {
        /// <summary>
        /// ツリービューのWndProc<br/>
        /// チェックボックス上のダブルクリックを無効にするTreeView
        /// </summary>
        /// <param name="sender">イベント発生時のオブジェクト</param>
        /// <param name="m">メッセージ</param>
        public static void HookTreeViewWndProc(object sender, ref Message m)
        {
            switch (m.Msg)
            {
                case WinAPI.WM_LBUTTONDBLCLK:
                    // マウス座標取得
                    int x = (int)m.LParam & 0xFFFF;
                    // LParam carries x in its low 16 bits and y in its high bits; for example,
                    // 0x00280015 gives x = 21 and y = 40.
                    int y = (int)m.LParam >> 16;

                    TreeViewHitTestInfo hitTestInfo = 
                                        ((TreeView)sender).HitTest(x, y);

                    // チェックボックス上でのダブルクリックであれば、
                    // ダブルクリックイベントをクリア
                    if (hitTestInfo.Location == 
                                    TreeViewHitTestLocations.StateImage)
                        m.Msg = WinAPI.WM_NULL;
                    break;
            }
        }
    }
}
