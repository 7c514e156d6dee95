/*
 * Edits a color as three decimal text boxes and converts it to and from an uppercase "#RRGGBB"
 * string. Every text change recomputes SelectedColor, repaints the swatch and raises RgbChange;
 * the color button and the SelectedColor setter both work by writing the three boxes, so they take
 * the same path. InputCheck and SelectAllRgbTextBox let a form validate the input and then point
 * the user at the first bad box.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserControls
{
    /// <summary>
    /// RGB の値が変わったときのイベントのデリゲート
    /// </summary>
    public delegate void RgbChangeEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 色の入力ボックスです。R・G・B の数値（0～255）を入れるテキストボックス、色見本、色の設定ダイアログを開くボタンからなります。
    /// 値は "#RRGGBB"（16 進の大文字）で、3 つとも空のときは空文字（色を設定しない）です。
    /// </summary>
    public class ColorImageBox : UserControl
    {
        private TextBox txtRed;
        private TextBox txtGreen;
        private TextBox txtBlue;
        private Label lblColor;
        private Button btnColor;

        /// <summary>
        /// R・G・B のどれかが変わったときに発生します。
        /// </summary>
        public event RgbChangeEventHandler RgbChange;

        public ColorImageBox()
        {
            // Boxes are 30 px wide at 32 px steps, which leaves room for the swatch at 98 and the
            // button at 127.
            this.txtRed = CreateTextBox(0);
            this.txtGreen = CreateTextBox(32);
            this.txtBlue = CreateTextBox(64);
            this.lblColor = new Label();
            this.lblColor.BorderStyle = BorderStyle.FixedSingle;
            this.lblColor.Location = new Point(98, 1);
            this.lblColor.Size = new Size(26, 21);
            this.btnColor = new Button();
            this.btnColor.Location = new Point(127, 0);
            this.btnColor.Size = new Size(28, 23);
            this.btnColor.Text = "色";
            this.btnColor.BackColor = SystemColors.Control;
            this.btnColor.Click += new EventHandler(btnColor_Click);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.btnColor);
            this.Size = new Size(157, 25);
        }

        private TextBox CreateTextBox(int x)
        {
            TextBox box = new TextBox();
            box.Location = new Point(x, 1);
            box.Size = new Size(30, 21);
            // Three characters are enough for 255; values up to 999 still fit and are rejected by
            // GetValue.
            box.MaxLength = 3;
            box.ImeMode = ImeMode.Disable;
            box.TextAlign = HorizontalAlignment.Right;
            box.TextChanged += new EventHandler(RgbTextChanged);
            this.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// 選択している色（"#RRGGBB"）を取得・設定します。正しくない入力のときは空文字を返します。
        /// </summary>
        public string SelectedColor
        {
            get
            {
                // Valid only when all three parse; e.g. 255, 128 and 0 give "#FF8000". One empty
                // or out-of-range box makes the whole value empty.
                int r, g, b;
                if (!GetValue(this.txtRed, out r) || !GetValue(this.txtGreen, out g) || !GetValue(this.txtBlue, out b))
                {
                    return string.Empty;
                }
                return string.Format("#{0:X2}{1:X2}{2:X2}", r, g, b);
            }
            set
            {
                // Writing the boxes raises RgbChange for each box whose text changes, so handlers
                // can see partly updated values. ColorTranslator.FromHtml can throw for a string
                // it cannot parse.
                if (string.IsNullOrEmpty(value))
                {
                    SetColorText(string.Empty, string.Empty, string.Empty);
                    return;
                }
                Color color = ColorTranslator.FromHtml(value);
                SetColorText(color.R.ToString(), color.G.ToString(), color.B.ToString());
            }
        }

        /// <summary>
        /// 入力が正しいか（3 つとも空か、3 つとも 0～255 の数値か）を返します。
        /// </summary>
        public bool InputCheck()
        {
            // All-empty means no color and passes; otherwise an empty or bad box fails, which
            // makes R, G and B required together.
            if (IsEmpty())
            {
                return true;
            }
            return this.SelectedColor.Length > 0;
        }

        /// <summary>
        /// メッセージ W003 に渡す置換文字列（項目名と入力の決まり）を返します。
        /// </summary>
        public string[] GetWarningMessage(string itemName)
        {
            return new string[] { itemName,
                Environment.NewLine + "・Ｒ、Ｇ、Ｂはセットで入力してください。" + Environment.NewLine + "・０～２５５の数値を入力してください。" };
        }

        /// <summary>
        /// 最初の正しくないテキストボックス（なければ R）にフォーカスを移し、全体を選択します。
        /// </summary>
        public void SelectAllRgbTextBox()
        {
            // An empty box also fails GetValue, so with partial input focus goes to the first
            // blank box; if all three parse, R is chosen.
            TextBox target = this.txtRed;
            int value;
            foreach (TextBox box in new TextBox[] { this.txtRed, this.txtGreen, this.txtBlue })
            {
                if (!GetValue(box, out value))
                {
                    target = box;
                    break;
                }
            }
            target.Focus();
            target.SelectAll();
        }

        private bool IsEmpty()
        {
            return this.txtRed.Text.Length == 0 && this.txtGreen.Text.Length == 0 && this.txtBlue.Text.Length == 0;
        }

        private static bool GetValue(TextBox box, out int value)
        {
            // Half-width digits only: no sign, no spaces.
            return int.TryParse(box.Text, NumberStyles.None, CultureInfo.InvariantCulture, out value) && value <= 255;
        }

        private void SetColorText(string r, string g, string b)
        {
            this.txtRed.Text = r;
            this.txtGreen.Text = g;
            this.txtBlue.Text = b;
        }

        private void RgbTextChanged(object sender, EventArgs e)
        {
            // 色見本（空か正しくない入力のときは色なし）
            string color = this.SelectedColor;
            // Resetting to the control color each time keeps an old color from staying visible
            // after the input turns invalid.
            this.lblColor.BackColor = color.Length > 0 ? ColorTranslator.FromHtml(color) : SystemColors.Control;
            if (RgbChange != null)
            {
                RgbChange(this, EventArgs.Empty);
            }
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.FullOpen = true;
                string color = this.SelectedColor;
                if (color.Length > 0)
                {
                    // The dialog opens on the current color only when the boxes hold a valid one;
                    // otherwise it keeps its default.
                    dialog.Color = ColorTranslator.FromHtml(color);
                }
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Writing the boxes triggers RgbTextChanged, which updates the swatch and
                    // raises RgbChange; Cancel leaves the boxes as they were.
                    SetColorText(dialog.Color.R.ToString(), dialog.Color.G.ToString(), dialog.Color.B.ToString());
                }
            }
        }
    }
}
