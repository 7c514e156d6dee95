/*
 * Pairs a nullable numeric editor with a unit drop-down of blank, percent or pixel, exposing the
 * number as WidthValue and the unit as a one-letter code in WidthUnit. Edits in either control
 * update the backing field and raise NumericChange or UnitChange. The drop-down items are added
 * only on Load, so unit codes set before then find no item to select.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserControls
{
    public partial class WidthBox : UserControl
    {
        /// <summary>
        /// Display texts for the drop-down; their order in Load fixes the indices 0, 1 and 2 used
        /// elsewhere.
        /// </summary>
        public const string NON_SELECT_TEXT = "";
        public const string PERCENT_TEXT = "%";
        public const string PIXEL_TEXT = "ピクセル";

        /// <summary>
        /// Codes held in WidthUnit, mapped to the display texts by the WidthUnit setter and the two
        /// Transform methods.
        /// </summary>
        public const string NON_SELECT_VALUE = "";
        public const string PERCENT_VALUE = "P";
        public const string PIXEL_VALUE = "X";

        /// <summary>
        /// Starts at 0 while the editor starts empty; after that, editor changes copy the editor's
        /// value here.
        /// </summary>
        private object widthValue = 0;
        private string widthUnit;

        private int widthMaxValue = 9999;

        public WidthBox()
        {
            this.InitializeComponent();
        }

        public event NumericChangeEventHandler NumericChange;

        public event UnitChangeEventHandler UnitChange;

        public object WidthValue
        {
            get
            {
                return this.widthValue;
            }
            set
            {
                this.widthValue = value;
                // Assigning the editor can raise its ValueChanged, which rewrites widthValue and
                // fires NumericChange.
                this.ultraNumericEditor1.Value = widthValue;
            }
        }

        public string WidthUnit
        {
            get
            {
                return this.widthUnit;
            }
            set
            {
                this.widthUnit = value;
                // An unknown code keeps the current selection while widthUnit still stores it.
                // Setting SelectedIndex can run comboBox1_SelectedIndexChanged, which rewrites
                // widthUnit and raises UnitChange.
                switch (this.widthUnit)
                {
                    case NON_SELECT_VALUE:
                        this.comboBox1.SelectedIndex = this.comboBox1.Items.IndexOf(NON_SELECT_TEXT);
                        break;
                    case PERCENT_VALUE:
                        this.comboBox1.SelectedIndex = this.comboBox1.Items.IndexOf(PERCENT_TEXT);
                        break;
                    case PIXEL_VALUE:
                        this.comboBox1.SelectedIndex = this.comboBox1.Items.IndexOf(PIXEL_TEXT);
                        break;
                    default:
                        break;
                }
            }
        }

        public int WidthMaxValue
        {
            get
            {
                return this.widthMaxValue;
            }
            set
            {
                this.widthMaxValue = value;
                // The mask allows as many digits as the maximum has, e.g. 500 gives three digits,
                // "nnn".
                int maxNum = this.widthMaxValue.ToString().Length;
                this.ultraNumericEditor1.MaxValue = this.widthMaxValue;
                this.ultraNumericEditor1.MaskInput = new string('n', maxNum);
            }
        }

        private void WidthBox_Load(object sender, EventArgs e)
        {
            comboBox1.Items.AddRange(new object[]
            {
                 NON_SELECT_TEXT
                ,PERCENT_TEXT
                ,PIXEL_TEXT
            });
        }

        private void ultraNumericEditor1_ValueChanged(object sender, EventArgs e)
        {
            this.widthValue = ultraNumericEditor1.Value;
            if (NumericChange != null)
            {
                // Passes the editor, not this control, as sender.
                NumericChange(sender, EventArgs.Empty);
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1, with nothing selected, matches no case, so widthUnit keeps its old code
            // though UnitChange still fires.
            switch (comboBox1.SelectedIndex)
            {
                case 0:
                    //空文字
                    this.widthUnit = NON_SELECT_VALUE;
                    break;
                case 1:
                    //%
                    this.widthUnit = PERCENT_VALUE;
                    break;
                case 2:
                    //ピクセル
                    this.widthUnit = PIXEL_VALUE;
                    break;
            }
            if (UnitChange != null)
            {
                UnitChange(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// True only when number and unit are both empty or both set; for example 50 with no unit,
        /// or an empty editor (DBNull) with "%", gives false.
        /// </summary>
        public bool InputCheck()
        {
            if (ultraNumericEditor1.Value == DBNull.Value && (comboBox1.SelectedIndex != 0 && comboBox1.SelectedIndex != -1))
            {
                return false;
            }
            else if (ultraNumericEditor1.Value != DBNull.Value && (comboBox1.SelectedIndex == 0 || comboBox1.SelectedIndex == -1))
            {
                return false;
            }
            return true;
        }

        public void SelectAllValueNumericEditor()
        {
            this.ultraNumericEditor1.Focus();
            this.ultraNumericEditor1.SelectAll();
        }

        public void SelectAllUnitComboBox()
        {
            this.comboBox1.Focus();
            this.comboBox1.Select();
        }

        /// <summary>
        /// Blank or unknown text maps to the empty code.
        /// </summary>
        public static string TransformWidthUnitValue(string widthUnitText)
        {
            if (widthUnitText == PERCENT_TEXT)
            {
                return PERCENT_VALUE;
            }
            else if (widthUnitText == PIXEL_TEXT)
            {
                return PIXEL_VALUE;
            }
            return string.Empty;
        }
        /// <summary>
        /// Blank or unknown codes map to empty text.
        /// </summary>
        public static string TransformWidthUnitText(string widthUnitValue)
        {
            if (widthUnitValue == PERCENT_VALUE)
            {
                return PERCENT_TEXT;
            }
            else if (widthUnitValue == PIXEL_VALUE)
            {
                return PIXEL_TEXT;
            }
            return string.Empty;
        }
    }

    public delegate void NumericChangeEventHandler(object sender, EventArgs e);

    public delegate void UnitChangeEventHandler(object sender, EventArgs e);
}
