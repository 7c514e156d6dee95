/*
 * Draws a hand-cursor control as a blue filled circle with a white bold question mark, and on
 * click opens a help topic through Help.ShowHelp. The topic is whatever HelpFilePath holds, and
 * the file is found by joining AdvanceProperties.AppPath and Const.HELP_FILE_PATH.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserControls
{
    /// <summary>
    /// ヘルプアイコンです。クリックするとヘルプファイル（help\ais1.chm）の HelpFilePath のトピックを開きます。
    /// </summary>
    public class HelpIcon : UserControl
    {
        private string helpFilePath;

        public HelpIcon()
        {
            this.Cursor = Cursors.Hand;
            this.Size = new Size(29, 27);
        }

        /// <summary>
        /// 開くトピック（ヘルプファイル内のパス。BaseForm.HelpUrlSet の値）
        /// </summary>
        public string HelpFilePath
        {
            get { return this.helpFilePath; }
            set { this.helpFilePath = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // 丸に「?」
            int size = Math.Min(this.ClientSize.Width, this.ClientSize.Height) - 4;
            // The circle is the largest square that fits the client area less 4 pixels, centred;
            // e.g. the default 29x27 client gives size 23 at (3, 2).
            Rectangle circle = new Rectangle((this.ClientSize.Width - size) / 2, (this.ClientSize.Height - size) / 2, size, size);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.FillEllipse(Brushes.RoyalBlue, circle);
            // A bold font is built from the control's font on each paint and disposed once the
            // mark is drawn.
            using (Font font = new Font(this.Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, "?", font, circle, Color.White,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // A null or empty topic leaves the click with only the base Click event.
            if (string.IsNullOrEmpty(this.helpFilePath))
            {
                return;
            }
            // A missing help file is reported by the help viewer itself.
            Help.ShowHelp(this, AdvanceProperties.AppPath + Const.HELP_FILE_PATH, HelpNavigator.Topic, this.helpFilePath);
        }
    }
}
