// Stands in for the shared parts of the Infragistics Windows Forms controls (namespace Infragistics.Win):
// the enumerations and the Appearance that the designer code sets, and the value list (with its item
// collection) that fills a category dropdown. Only the members the project calls. The appearance values are kept
// but not drawn: the stand-in controls use the ordinary WinForms look.
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>
    /// 既定値を持てる真偽値
    /// </summary>
    public enum DefaultableBoolean { Default, True, False }

    public enum UIElementBorderStyle { Solid, Dotted }

    public enum GradientStyle { Vertical, Horizontal }

    public enum GradientAlignment { Element }

    public enum TextTrimming { EllipsisCharacter }

    public enum HeaderStyle { WindowsXPCommand }

    /// <summary>
    /// 表示スタイル（値は保持するだけ）
    /// </summary>
    public class Appearance
    {
        public Color BackColor { get; set; }

        public Color BackColor2 { get; set; }

        public Color BorderColor { get; set; }

        public Color ForeColor { get; set; }

        public GradientStyle BackGradientStyle { get; set; }

        public GradientAlignment BackGradientAlignment { get; set; }

        public TextTrimming TextTrimming { get; set; }

        public string TextHAlignAsString { get; set; }
    }

    /// <summary>
    /// 選択肢（データ値と表示文字列の組）の一覧
    /// </summary>
    public class ValueListItemsCollection : List<KeyValuePair<object, string>>
    {
        public void Add(object dataValue, string displayText)
        {
            this.Add(new KeyValuePair<object, string>(dataValue, displayText));
        }
    }

    /// <summary>
    /// 選択肢の一覧（グリッドの列に当てるとその列はドロップダウンで選ぶ）
    /// </summary>
    public class ValueList
    {
        public ValueList()
        {
            this.ValueListItems = new ValueListItemsCollection();
        }

        public ValueListItemsCollection ValueListItems { get; private set; }
    }
}

// P0004Logic.cs names this namespace in a using directive and uses nothing from it.
namespace Infragistics.Win.UltraWinMaskedEdit
{
}
