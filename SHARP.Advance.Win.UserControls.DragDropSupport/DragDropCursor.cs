/*
 * Builds the three cursors used while dragging a control. It takes a snapshot of the control,
 * draws it into a larger 32-bit bitmap and makes it semi-transparent. It then draws the default
 * arrow at the bitmap's centre for Move, adds the Plus image beside the arrow for Copy, and adds
 * the Stop image for None. Magenta in both resource images is made transparent first.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserControls.DragDropSupport
{
    public static class DragDropCursor
    {
        /// <summary>
        /// Padding added to the bitmap size so the overlays drawn below and right of the centre
        /// still fit.
        /// </summary>
        private const int DefaultCursorWidth = 12;
        private const int DefaultCursorHeight = 16;

        public static CursorSet ConvertToCursor(Control c)
        {
            Bitmap stopBM = Properties.Resources.Stop;
            stopBM.MakeTransparent(Color.Magenta);
            Bitmap plusBM = Properties.Resources.Plus;
            plusBM.MakeTransparent(Color.Magenta);

            // ドラッグアンドドロップ中のイメージデータ（トラッキングウィンドウ）を作成
            Bitmap controlImageBM = new Bitmap(c.Bounds.Width + plusBM.Width + DefaultCursorWidth
                , c.Bounds.Height + plusBM.Height + DefaultCursorHeight
                , System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // Only the control's own area is drawn; the extra padding stays transparent.
            c.DrawToBitmap(controlImageBM, new Rectangle(Point.Empty, c.Bounds.Size));

            // イメージデータを半透明な状態にする
            for (int h = 0; h < c.Bounds.Height; h++)
            {
                for (int w = 0; w < c.Bounds.Width; w++)
                {
                    // Every pixel of the control area gets alpha 200 of 255, keeping its colour.
                    Color color = Color.FromArgb(200, controlImageBM.GetPixel(w, h));
                    controlImageBM.SetPixel(w, h, color);
                }
            }

            CursorSet cs = new CursorSet();
            using (Graphics g = Graphics.FromImage(controlImageBM))
            {
                // Example: a 100x40 control with a 16x16 Plus image gives a 128x72 bitmap, so p is
                // (64,36) and the overlay is later drawn at (76,52).
                Point p = new Point(controlImageBM.Width /2, controlImageBM.Height /2);

                // 移動時のカーソルを作成
                Cursors.Default.Draw(g, new Rectangle(p, Cursors.Default.Size));
                // Move is captured before any overlay is drawn, so it shows only the image and the
                // arrow.
                cs.Move = new Cursor(controlImageBM.GetHicon());
            
                // Dragを開始したときのでの設定 
                using (Bitmap tempDragBM = (Bitmap)controlImageBM.Clone())
                {
                    using (Graphics dragGraphics = Graphics.FromImage(tempDragBM))
                    {
                        // Offset changes p itself, so the Stop image drawn later also uses this
                        // shifted position.
                        p.Offset(DefaultCursorWidth, DefaultCursorHeight);
                        dragGraphics.DrawImageUnscaled(plusBM, p);
                    }
                    // Copy is taken from a clone, so the plus never appears on the shared bitmap
                    // used for None.
                    cs.Copy = new Cursor(tempDragBM.GetHicon());
                }

                // Dragを開始しなかったときの設定 
                g.DrawImageUnscaled(stopBM, p);
                // None is drawn on the original bitmap, which holds the arrow but not the plus.
                cs.None = new Cursor(controlImageBM.GetHicon());
            }

            // The bitmaps are released only after each cursor has been created from its icon
            // handle.
            plusBM.Dispose();
            stopBM.Dispose();
            controlImageBM.Dispose();
            
            return cs;
        }
    }
}
