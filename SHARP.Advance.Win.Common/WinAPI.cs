/*
 * Win32 window message IDs that WndProc hooks compare against Message.Msg. CommonWndProc uses the
 * left double-click ID to detect the click and WM_NULL to neutralise it. The names, including
 * WM_MOUSEWHELL, are used as written.
 */
using System.Security.Permissions;
using System.Windows.Forms;

namespace SHARP.Advance.Win.Common
{
    #region WinAP
    public class WinAPI
    {
        /// <summary>
        /// Writing this value into Message.Msg makes the default window procedure treat the message
        /// as doing nothing.
        /// </summary>
        public const int WM_NULL        = 0x0;      // NULL
        public const int WM_DESTROY     = 0x0002;   // 破棄
        public const int WM_MOVE        = 0x0003;   // 移動
        public const int WM_ACTIVATE    = 0x0006;   // アクティブ
        public const int WM_CLOSE       = 0x0010;   // 閉じる
        public const int WM_QUIT        = 0x0012;   // 閉じる＆破棄

        public const int WM_KEYDOWN     = 0x0100;
        public const int WM_KEYUP       = 0x0101;
        public const int WM_CHAR        = 0x0102;

        public const int WM_MOUSEMOVE   = 0x0200;   // マウス移動
        public const int WM_MOUSEWHELL	= 0x020A;	// マウスホイール

        public const int WM_LBUTTONDOWN = 0x0201;   // マウス左ボタンDOWN
        public const int WM_LBUTTONUP   = 0x0202;   // マウス左ボタンUP
        public const int WM_LBUTTONDBLCLK = 0x0203; // マウス左ボタンダブルクリック
        
	}
    #endregion WinAP
}
