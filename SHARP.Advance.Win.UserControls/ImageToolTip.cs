using System;
using System.Drawing;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserControls
{
    /// <summary>
    /// 画像のツールチップです。SetToolTip で登録した PictureBox にマウスを乗せると、その画像を
    /// 元の大きさ（MAX_SIZE に収まるよう縮小）で表示します。画像がないときは表示しません。
    /// </summary>
    public class ImageToolTip : ToolTip
    {
        private const int MAX_SIZE = 400;

        public ImageToolTip()
        {
            this.OwnerDraw = true;
            // The preview also shows while the form is not the active one.
            this.ShowAlways = true;
            this.Popup += new PopupEventHandler(ImageToolTip_Popup);
            this.Draw += new DrawToolTipEventHandler(ImageToolTip_Draw);
        }

        /// <summary>
        /// 画像を表示するコントロールを登録します。
        /// </summary>
        public void SetToolTip(Control control)
        {
            // The text is never shown, but an empty one would turn the tip off.
            base.SetToolTip(control, " ");
        }

        private static Image GetImage(Control control)
        {
            PictureBox pictureBox = control as PictureBox;
            return pictureBox == null ? null : pictureBox.Image;
        }

        private void ImageToolTip_Popup(object sender, PopupEventArgs e)
        {
            Image image = GetImage(e.AssociatedControl);
            if (image == null)
            {
                e.Cancel = true;
                return;
            }
            float scale = Math.Min(1f, (float)MAX_SIZE / Math.Max(image.Width, image.Height));
            e.ToolTipSize = new Size((int)(image.Width * scale) + 2, (int)(image.Height * scale) + 2);
        }

        private void ImageToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            Image image = GetImage(e.AssociatedControl);
            if (image != null)
            {
                e.Graphics.DrawImage(image, new Rectangle(1, 1, e.Bounds.Width - 2, e.Bounds.Height - 2));
            }
            e.DrawBorder();
        }
    }
}
