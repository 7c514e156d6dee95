/*
 * A drop-down list for choosing text alignment that exposes the choice as a one-letter code from
 * AlignKind and raises AlignChange when the selection changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserControls
{
    /// <summary>
    /// 配置が変わったときのイベントのデリゲート
    /// </summary>
    public delegate void AlignChangeEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 配置（左寄せ・中央・右寄せ）の選択ボックスです。
    /// </summary>
    public class AlignBox : UserControl
    {
        /// <summary>
        /// 配置のコード（DISP_POSITION の値）と表示名。行 0 は設定なし。
        /// </summary>
        public static readonly string[,] AlignKind = {
            {"", ""},
            {"L", "左寄せ"},
            {"C", "中央"},
            {"R", "右寄せ"}
        };

        private ComboBox comboBox1;

        /// <summary>
        /// 選択した配置が変わったときに発生します。
        /// </summary>
        public event AlignChangeEventHandler AlignChange;

        public AlignBox()
        {
            this.comboBox1 = new ComboBox();
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Dock = DockStyle.Fill;
            // Items are added in row order, so a combo index equals the row index in AlignKind.
            for (int i = 0; i <= AlignKind.GetUpperBound(0); i++)
            {
                this.comboBox1.Items.Add(AlignKind[i, 1]);
            }
            this.comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
            this.Controls.Add(this.comboBox1);
            this.Size = new Size(77, 21);
        }

        /// <summary>
        /// 配置のコードを取得・設定します。表にないコードは選択なしになります。
        /// </summary>
        public string AlignValue
        {
            get
            {
                int index = this.comboBox1.SelectedIndex;
                // No selection and the blank row 0 both read as an empty string.
                return index < 0 ? string.Empty : AlignKind[index, 0];
            }
            set
            {
                // A code not in the table, null included, leaves -1 and clears the selection; an
                // empty string selects row 0.
                int index = -1;
                for (int i = 0; i <= AlignKind.GetUpperBound(0); i++)
                {
                    if (AlignKind[i, 0] == value)
                    {
                        index = i;
                        break;
                    }
                }
                this.comboBox1.SelectedIndex = index;
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also raised when AlignValue is set from code and the index actually changes, not
            // only on user input.
            if (AlignChange != null)
            {
                AlignChange(this, EventArgs.Empty);
            }
        }
    }
}
