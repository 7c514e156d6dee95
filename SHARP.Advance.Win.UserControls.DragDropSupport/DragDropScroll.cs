/*
 * Scrolls a ScrollableControl while something is dragged near its edges. It converts the screen
 * point to client coordinates, ignores points outside the client rectangle, and then checks each
 * visible scroll bar on its own. Within 60 pixels of an edge it scrolls toward that edge, by
 * LargeChange inside 30 pixels and by SmallChange otherwise. The new value is clamped to the bar's
 * Minimum and Maximum.
 */
using System.Windows.Forms;
using System.Drawing;

namespace SHARP.Advance.Win.UserControls.DragDropSupport
{
    /// <summary>
    /// ドラッグしながらスクロールをする時に使われるクラス
    /// </summary>
    public static class DragDropScroll
    {
        private const int DragScrollZoneWidth = 60; //ドラッグ中に画面スクロールする範囲の上下幅
        /// <summary>
        /// Must be smaller than DragScrollZoneWidth for the fast zone to lie inside the scroll
        /// zone.
        /// </summary>
        private const int HighSpeedScrollZoneWidth = 30; //ドラッグ中に高速スクロールする範囲の上下幅

        // スクロール方向を表す列挙体
        // 縦方向にも横方向にも使えるように、Up == Left, Down == Rihgt となるように
        // わざと同じ数字を重複させている。
        private enum ScrollDirection
        {
            None = 0,
            Up = 1, Left = 1,
            Down = 2, Right = 2
        }

        /// <summary>
        /// x and y are screen coordinates; they are converted with PointToClient below.
        /// </summary>
        public static void Scroll(ScrollableControl control, int x, int y)
        {
            // コントロールがスクロールを必要としていないなら何もしない。
            if (!control.AutoScroll || (!control.VerticalScroll.Visible && !control.HorizontalScroll.Visible))
            {
                // Nothing scrolls when AutoScroll is off or neither scroll bar is shown.
                return;
            }

            // 座標変換
            Point p = control.PointToClient(new Point(x, y));

            // 座標が ScrollableControl の ClientRectangle の範囲外なら何もしない
            if (!(control.ClientRectangle.Top <= p.Y) || !(control.ClientRectangle.Bottom >= p.Y) ||
                !(control.ClientRectangle.Left <= p.X) || !(control.ClientRectangle.Right >= p.X))
            {
                return;
            }

            // 縦・横スクロール
            InnerCheckScroll(control, p.Y, control.ClientRectangle.Top, control.ClientRectangle.Bottom, control.VerticalScroll);
            // The horizontal check reuses the same logic with X, so Up stands for Left and Down
            // for Right.
            InnerCheckScroll(control, p.X, control.ClientRectangle.Left, control.ClientRectangle.Right, control.HorizontalScroll);
        }

        /// <summary>
        /// 内部用スクロール処理の作成
        /// </summary>
        private static void InnerCheckScroll(ScrollableControl control, int point, int start, int end, ScrollProperties scrollProp)
        {
            // 見えないならスクロールできない 
            if (!scrollProp.Visible)
            { 
                return; 
            }

            // Example: with client top 0 and bottom 300, y 20 gives minGap 20 and maxGap 280, so
            // it scrolls up by LargeChange; y 100 gives gaps of 100 and 200, both at least 60, so
            // it returns.
            int minGap = point - start;
            int maxGap = end - point;
            if (DragScrollZoneWidth <= minGap && DragScrollZoneWidth <= maxGap)
            {
                return; //ドラッグ中に画面スクロールが動き出す位置ではない
            }

            // When the gaps are equal it picks Down; this can only happen when the client extent
            // is under 120 pixels.
            ScrollDirection direction = (minGap < maxGap) ? ScrollDirection.Up : ScrollDirection.Down;
            // Scrolling up only happens while Value is above Minimum, so at the top nothing
            // changes.
            if (direction == ScrollDirection.Up
                && scrollProp.Minimum < scrollProp.Value)
            {
                // スクロール先座標計算
                int value = scrollProp.Value - GetChangeValue(minGap, scrollProp);

                // 画面スクロール範囲内に調整
                if (value < scrollProp.Minimum)
                {
                    // Keeps a large step from going below the start of the range.
                    value = scrollProp.Minimum;
                }
                scrollProp.Value = value;
            }
            else if (direction == ScrollDirection.Down
                && scrollProp.Value < scrollProp.Maximum)
            {
                // スクロール先座標計算
                int value = scrollProp.Value + GetChangeValue(maxGap, scrollProp);

                // 画面スクロール範囲内に調整
                if (scrollProp.Maximum < value)
                {
                    // Keeps a large step from going past the end of the range.
                    value = scrollProp.Maximum;
                }
                scrollProp.Value = value;
            }
        }

        private static int GetChangeValue(int gap, ScrollProperties scrollProp)
        {
            // A gap under 30 pixels means the pointer is very close to the edge, so the larger
            // step is used.
            return (gap < HighSpeedScrollZoneWidth) ? scrollProp.LargeChange : scrollProp.SmallChange;
        }
    }
}
