/*
 * Holds one color of a color set as separate red, green and blue integers and combines them into a
 * System.Drawing color when read.
 */
using System.Drawing;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// カラーセットの一色（DT_COLOR_SET の RED, GREEN, BLUE）を保持するクラスです。
	/// </summary>
	internal class ColorData
	{
		private int _red;
		private int _green;
		private int _blue;

		/// <summary>赤（0～255）</summary>
		public int Red
		{
			get { return _red; }
			set { _red = value; }
		}

		/// <summary>緑（0～255）</summary>
		public int Green
		{
			get { return _green; }
			set { _green = value; }
		}

		/// <summary>青（0～255）</summary>
		public int Blue
		{
			get { return _blue; }
			set { _blue = value; }
		}

		/// <summary>
		/// 赤・緑・青から作った色です。
		/// </summary>
		public Color ColorValue
		{
			// Alpha is always 255; any component outside 0 to 255 makes FromArgb throw
			// ArgumentException.
			get { return Color.FromArgb(_red, _green, _blue); }
		}
	}
}
