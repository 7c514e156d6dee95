// Stands in for the Infragistics numeric editor (Infragistics.Win.UltraWinEditors.UltraNumericEditor), built
// on a WinForms TextBox that takes digits only. Value is the number (an empty Nullable editor gives
// DBNull.Value), ValueChanged is raised whenever it changes, and the range is enforced when the input is
// validated. The type must keep this full name: M0001 switches on it. Only the members the project calls.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// 数値入力ボックス
    /// </summary>
    public class UltraNumericEditor : TextBox, ISupportInitialize
    {
        private object value = DBNull.Value;

        private string maskInput;

        /// <summary>
        /// コードから Text を書き換え中
        /// </summary>
        private bool showing;

        public event EventHandler ValueChanged;

        public IFormatProvider FormatProvider { get; set; }

        public string FormatString { get; set; }

        public object MaxValue { get; set; }

        public object MinValue { get; set; }

        public bool Nullable { get; set; }

        /// <summary>
        /// PromptChar is only stored in this stub and never shown, unlike the Infragistics editor,
        /// which displays it in the mask positions not yet filled.
        /// </summary>
        public char PromptChar { get; set; }

        /// <summary>
        /// 入力マスク（"nnn" なら 3 桁まで）
        /// </summary>
        public string MaskInput
        {
            get { return this.maskInput; }
            set
            {
                this.maskInput = value;
                int digits = (value ?? string.Empty).Split('n').Length - 1;
                this.MaxLength = digits > 0 ? digits : 32767;
            }
        }

        /// <summary>
        /// 値（空なら Nullable のとき DBNull.Value，そうでないとき範囲内に収めた 0）
        /// </summary>
        public object Value
        {
            get { return this.value is DBNull && !this.Nullable ? this.Clamp(0) : this.value; }
            set { this.SetValue(value ?? DBNull.Value, true); }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            bool minus = e.KeyChar == '-' && this.MinValue != null && Convert.ToDecimal(this.MinValue) < 0;
            // Only digits, control keys and a minus (when MinValue is negative) get through in
            // this stub, so a decimal point can never be typed. This is unlike the Infragistics
            // editor, whose mask can hold decimal places such as "nnn.nn".
            e.Handled = !char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9') && !minus;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (this.showing)
            {
                return;
            }
            string text = this.Text.Trim();
            int i;
            decimal d;
            if (text.Length == 0)
            {
                this.SetValue(DBNull.Value, false);
            }
            else if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
            {
                this.SetValue(i, false);
            }
            else if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
            {
                this.SetValue(d, false);
            }
            else
            {
                // 数値でない入力（貼り付けなど）は元に戻す
                this.ShowValue();
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            object v = this.Value;
            this.SetValue(v is DBNull ? v : this.Clamp(v), true);
            base.OnValidating(e);
        }

        private object Clamp(object v)
        {
            decimal d = Convert.ToDecimal(v);
            if (this.MinValue != null && d < Convert.ToDecimal(this.MinValue))
            {
                return this.MinValue;
            }
            if (this.MaxValue != null && d > Convert.ToDecimal(this.MaxValue))
            {
                return this.MaxValue;
            }
            return v;
        }

        private void SetValue(object v, bool show)
        {
            bool changed = !v.Equals(this.value);
            this.value = v;
            if (show)
            {
                this.ShowValue();
            }
            if (changed && this.ValueChanged != null)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }

        private void ShowValue()
        {
            IFormatProvider provider = this.FormatProvider ?? CultureInfo.CurrentCulture;
            this.showing = true;
            try
            {
                this.Text = this.value is DBNull ? string.Empty
                    : string.IsNullOrEmpty(this.FormatString) ? Convert.ToString(this.value, provider)
                    : string.Format(provider, "{0:" + this.FormatString + "}", this.value);
            }
            finally
            {
                this.showing = false;
            }
        }
    }
}
