/*
 * Shows a drop-down-only combo box of font sizes from a two-column table, where column 0 is a
 * stored code and column 1 the display text. FontSizeValue converts between them by linear search
 * in both directions. Items are added in OnLoad, and a change of selection raises FontSizeChange.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserControls
{
	/// <summary>
	/// 文字サイズ選択コンボボックス
	/// </summary>
	public partial class FontSizeBox : UserControl
	{
		/// <summary>
		/// 文字サイズのテーブル
		/// </summary>
		public static readonly string[,] FontSizeKind	= {
			{"","",},
			{"8","8",},
			{"9","9",},
			{"10","10",},
			{"12","12",},
			{"14","14",},
			{"16","16",},
			{"18","18",},
			{"24","24",},
			{"-2","最小（-2）"},
			{"-1","小　（-1）"},
			{"0","中"},
			{"+1","大　（+1）"},
			{"+2","最大（+2）"},
		};

		private FontSizeChangeEventHandler mFontSizeChange;

		/// <summary>初期化</summary>
		public FontSizeBox()
		{
			InitializeComponent();
			
			//空設定
			this.FontSizeValue = "";
		}

		/// <summary>文字サイズ値の取得と設定</summary>
		public string FontSizeValue
		{
			get {return TransformFontSizeValue( comboBox1.Text );}
			set {comboBox1.Text = TransformFontSizeText( value );}
		}

		/// <summary>文字サイズ値をコードに変換する</summary>
		public static string TransformFontSizeValue( string sizeText )
		{
			for ( int i=FontSizeKind.GetLowerBound(0) ; i<=FontSizeKind.GetUpperBound(0) ; i++ )
			{
				if ( FontSizeKind[i,1]==sizeText )
				{
					return FontSizeKind[i,0];
				}
			}

			throw new Exception("TransFormFontSizeValue");
		}

		/// <summary>文字サイズ値を文字列に変換する</summary>
		public static string TransformFontSizeText( string sizeValue )
		{
			for ( int i=FontSizeKind.GetLowerBound(0) ; i<=FontSizeKind.GetUpperBound(0) ; i++ )
			{
				if ( FontSizeKind[i,0]==sizeValue )
				{
					return FontSizeKind[i,1];
				}
			}

			throw new Exception("TransFormFontSizeText");
		}

		/// <summary>選択された文字サイズが変更された時に発生するイベント</summary>
		public event FontSizeChangeEventHandler FontSizeChange
		{
			// Synchronized locks on the control instance while handlers are added or removed.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {this.mFontSizeChange += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {this.mFontSizeChange -= value;}
		}

		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad (e);
			
			//一覧追加
			for ( int i=FontSizeKind.GetLowerBound(0) ; i<=FontSizeKind.GetUpperBound(0) ; i++ )
			{
				// Only the column-1 text is listed, so a selected Text can be mapped back by
				// TransformFontSizeValue.
				this.comboBox1.Items.Add( FontSizeKind[i,1] );
			}
		}

		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( this.mFontSizeChange!=null )
			{
				// The sender passed on is the combo box, not this control.
				this.mFontSizeChange( sender, EventArgs.Empty );
			}
		}
	}

	/// <summary>文字サイズ変更イベントのデリゲート</summary>
	public delegate void FontSizeChangeEventHandler( object sender, EventArgs e );
}
