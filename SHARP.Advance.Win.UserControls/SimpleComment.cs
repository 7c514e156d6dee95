/*
 * A WinForms user control that shows an icon beside a one-block text comment. Setting Comment,
 * IconAlign or IconImage stores the value and then calls SetPositioning. SetPositioning sizes the
 * control to the taller of the icon and the label, plus their vertical margins. It then sets the
 * icon's vertical position from the alignment and places the label just right of the icon's
 * horizontal margins. CommentForeColor and CommentFont pass straight through to the label and do
 * not re-run the layout.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserControls
{
    /// <summary>
    /// ユーザーコントロールです。
    /// </summary>
    public partial class SimpleComment : UserControl
    {
        /// <summary>
        /// 設定できる画像の配置位置を表します。
        /// </summary>
        public enum IMAGE_ALIGN
        {
            /// <summary>画像をコントロールの左上に配置します。</summary>
            LeftTop,
            /// <summary>画像をコントロールの左中央に配置します。</summary>
            LeftCenter,
            /// <summary>画像をコントロールの左下に配置します。</summary>
            LeftBottom,
            /// <summary>旧名（LeftCenter と同じ）</summary>
            LEFT = LeftCenter,
            /// <summary>旧名（LeftTop と同じ）</summary>
            TOP = LeftTop,
            /// <summary>旧名（LeftTop と同じ）</summary>
            NW = LeftTop
        };

        /// <summary>
        /// The legacy enum names LEFT, TOP and NW share numeric values with LeftCenter and LeftTop,
        /// so the equality checks in SetPositioning also match them.
        /// </summary>
        private IMAGE_ALIGN iconAlign = IMAGE_ALIGN.LeftTop;
        private string comment = "ここに簡単なコメント(説明)を表示できます。";


        /// <summary>
        /// フォーム(ウィンドウ)または他のユーザーコントロールからインスタンスを作成する場合は、
        /// デフォルトのコンストラクタを使用します。
        /// </summary>
        public SimpleComment()
        {
            // Creates the label and picture box that every property below reads or writes, so it
            // must run before any of them is used.
            InitializeComponent();
        }

        /// <summary>
        /// コメントを取得・設定します。
        /// </summary>
        [Browsable(true)]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("ここに簡単なコメント(説明)を表示できます。")]
        [Description("表示する簡単なコメント(説明)を設定します。")]
        public string Comment
        {
            get { return comment; }
            set
            {
                comment = value;
                // The label is AutoSize, so assigning Text first lets SetPositioning measure the
                // label's new width and height.
                lblSimpleComment.Text = comment;
                SetPositioning();
            }
        }

        /// <summary>
        /// コメントの色を設定します。
        /// </summary>
        [Description("コメントの色を設定します。")]
        public Color CommentForeColor
        {
            get { return lblSimpleComment.ForeColor; }
            set { lblSimpleComment.ForeColor = value; }
        }

        /// <summary>
        /// コメントのフォントを設定します。
        /// </summary>
        [Description("コメントのフォントを設定します。")]
        public Font CommentFont
        {
            get { return lblSimpleComment.Font; }
            set { lblSimpleComment.Font = value; }
        }

        /// <summary>
        /// 画像の配置を設定します。
        /// </summary>
        [Description("画像の配置を設定します。")]
        public IMAGE_ALIGN IconAlign
        {
            get { return iconAlign; }
            set
            {
                iconAlign = value;
                SetPositioning();
            }
        }

        /// <summary>
        /// 画像を設定します。
        /// </summary>
        [Description("画像を設定します。")]
        public Image IconImage
        {
            get { return picSimpleCommentIcon.Image; }
            set
            {
                // A null image is ignored, so the previous icon stays and the layout is not
                // redone.
                if (value == null) return;
                picSimpleCommentIcon.Image = value;
                SetPositioning();
            }
        }

        /// <summary>
        /// 内部の配置を調整します。
        /// </summary>
        private void SetPositioning()
        {
            // Any exception thrown while measuring or moving the children is swallowed, which can
            // leave the layout only partly updated.
            try
            {
                //サイズの調整
                if (picSimpleCommentIcon.Height > lblSimpleComment.Height)
                    this.Height = picSimpleCommentIcon.Height +
                        picSimpleCommentIcon.Margin.Top + picSimpleCommentIcon.Margin.Bottom;
                else
                    this.Height = lblSimpleComment.Height +
                        lblSimpleComment.Margin.Top + lblSimpleComment.Margin.Bottom;
                // The extra 2 pixels are added after both controls' widths and margins, e.g.
                // 3+15+3+3+247+3+2 = 276 with the designer sizes.
                this.Width = picSimpleCommentIcon.Margin.Left + picSimpleCommentIcon.Width + picSimpleCommentIcon.Margin.Right +
                    lblSimpleComment.Margin.Left + lblSimpleComment.Width + lblSimpleComment.Margin.Right + 2;

                //arrange image
                int x = 0, y = 0;
                if (iconAlign == IMAGE_ALIGN.LeftTop)
                {
                    x = picSimpleCommentIcon.Margin.Left;
                    y = picSimpleCommentIcon.Margin.Top;
                }
                else if (iconAlign == IMAGE_ALIGN.LeftCenter)
                {
                    x = picSimpleCommentIcon.Margin.Left;
                    // With the designer sizes the icon (16 high) beats the label (14), so Height =
                    // 16+3+3 = 22 and y = 11 - 11 = 0, which the next line raises to 3.
                    y = this.Height / 2 -
                        (picSimpleCommentIcon.Height + picSimpleCommentIcon.Margin.Top + picSimpleCommentIcon.Margin.Bottom) / 2;
                    if (y < picSimpleCommentIcon.Margin.Top) y = picSimpleCommentIcon.Margin.Top;
                }
                else if (iconAlign == IMAGE_ALIGN.LeftBottom)
                {
                    x = picSimpleCommentIcon.Margin.Left;
                    // Bottom alignment has no lower clamp, so when the icon sets the height, y
                    // works out to 0 rather than the top margin.
                    y = this.Height -
                        (picSimpleCommentIcon.Height + picSimpleCommentIcon.Margin.Top + picSimpleCommentIcon.Margin.Bottom);
                }
                picSimpleCommentIcon.Location = new Point(x, y);

                //arrange label
                x = y = 0;
                // Places the label after the icon's left margin, width and right margin plus its
                // own left margin: 3+15+3+3 = 24, the designer's starting X.
                x = picSimpleCommentIcon.Margin.Left + picSimpleCommentIcon.Width + picSimpleCommentIcon.Margin.Right +
                    lblSimpleComment.Margin.Left;
                // Only the label's X changes; its Y is kept as it was.
                y = lblSimpleComment.Location.Y;
                lblSimpleComment.Location = new Point(x, y);
            }
            catch { }
        }
    }
}
