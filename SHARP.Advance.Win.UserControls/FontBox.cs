/*
 * Wraps a drop-down list of font names and exposes the choice as a short font code through
 * FontValue. The FontKind table holds the code in column 0 and the displayed name in column 1.
 * OnLoad fills the list from column 1 in table order. FontValue converts both ways by a linear
 * search of that table. Changing the selection raises FontChange.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserControls
{
	public delegate void FontChangeEventHandler(object sender, System.EventArgs e);	//デリゲート

	public class FontBox : System.Windows.Forms.UserControl
	{

		private System.Windows.Forms.ComboBox comboBox1;

		/// <summary>
		/// Row 0 pairs an empty code with an empty name, so "" maps to "" in both directions; for
		/// example, TransformFontValue("Courier New") returns "CN".
		/// </summary>
		public static string[,] FontKind = {
				{"", ""}, 
				{"A", "Arial"}, 
				{"AB", "Arial Black"}, 
				{"C", "Courier"}, 
				{"CN", "Courier New"}, 
				{"H", "Helvetica"}, 
				{"PG", "MS Pゴシック"}, 
				{"PM", "MS P明朝"}, 
				{"MG", "MSゴシック"}, 
				{"MM", "MS明朝"},
				{"O", "Osaka"},
				{"T", "Times"}, 
				{"TR", "Times New Roman"}, 
				{"M", "Mono"},
				{"SS", "sans-serif"},
				{"S", "serif"},
				{"SM", "細明朝"},
				{"HM", "平成明朝"}
			};


		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FontBox()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// Maps "" through row 0 to an empty display text; the list items are only added later,
			// in OnLoad.
			FontValue = "";
		}


		public string FontValue
		{
			get
			{
				//TypeText からTypeValue コードを返す
				return TransformFontValue(comboBox1.Text);
			}
			set
			{
				//TypeValue コードからTypeText を返す
				comboBox1.Text = TransformFontText(value);
			}
		}

		//TypeText からTypeValue コードを返す
		public static string TransformFontValue(string fontText)
		{

			for (int i = FontKind.GetLowerBound(0); i <= FontKind.GetUpperBound(0); i++)
			{
				// The first matching row wins; a null or unlisted text matches no row and falls
				// through to the throw.
				if (FontKind[i , 1] == fontText) return FontKind[i , 0];
			}
			throw (new Exception("TransFormFontValue"));
		}

		//TypeValue コードからTypeText を返す
		public static string TransformFontText(string fontValue)
		{
			for (int i = FontKind.GetLowerBound(0); i <= FontKind.GetUpperBound(0); i++)
			{
				if (FontKind[i, 0] == fontValue) return FontKind[i, 1];
			}
			throw (new Exception("TransFormFontSize"));
		}


		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// comboBox1
			// 
			this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(0, 0);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(130, 21);
			this.comboBox1.TabIndex = 0;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// FontBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.comboBox1);
			this.Font = new System.Drawing.Font("MS UI Gothic", 10F);
			this.Name = "FontBox";
			this.Size = new System.Drawing.Size(130, 21);
			this.ResumeLayout(false);
		}
		#endregion

		//イベント定義
		private FontChangeEventHandler FontChangeEvent;

		public event FontChangeEventHandler FontChange
		{
			// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
			// do not lose handlers.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				FontChangeEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				FontChangeEvent -= value;
			}
		}

		//OnLoadの実装
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);

			//リストデータの取得
			for (int i = FontKind.GetLowerBound(0); i <= FontKind.GetUpperBound(0); i++)
			{
				comboBox1.Items.Add(FontKind[i, 1]);
			}

		}

		/// <summary>
		/// Passes the inner combo box as sender, not this control, with empty event args.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			//イベント定義
			if (FontChangeEvent != null) FontChangeEvent(sender, System.EventArgs.Empty);
		}
	}
}
