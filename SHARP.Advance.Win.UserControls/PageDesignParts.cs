/*
 * Shows a draggable page-part card as an Infragistics expandable group box that fills the card;
 * its inner panel paints the part's HTML as plain text. A click on the caption strip flips the
 * expanded flag, and DoExpand then resizes the card to BodySize or down to the caption height.
 * Setting Expanded alone changes nothing on screen until DoExpand runs. Clone copies the base
 * state through CopyTo, then the name, document and flag, and sets BodySize last so that the copy
 * gets the matching size.
 */
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace SHARP.Advance.Win.UserControls {
	/// <summary>
	/// 自由編集ページの記事パーツ（記事エリアとパーツストックに置くカード）。
	/// 見出しにパーツ名、中にパーツの内容（タグを除いた文字）を出す。見出しのクリックで開閉し、
	/// 開いたときの大きさが BodySize。Controls[0] がグループボックス、その Controls[0] がパネル。
	/// </summary>
	public class PageDesignParts : DragDropParts {
		private UltraExpandableGroupBox ultraExpandableGroupBox1;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private string partsDocument = string.Empty;
		/// <summary>
		/// This is the full size when expanded; the collapsed size keeps only its width.
		/// </summary>
		private Size bodySize = new Size(400, 100);
		private bool expanded = true;

		public PageDesignParts() {
			this.ultraExpandableGroupBox1 = new UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new UltraExpandableGroupBoxPanel();
			this.ultraExpandableGroupBoxPanel1.Dock = DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel1.Paint += new PaintEventHandler(ultraExpandableGroupBoxPanel1_Paint);
			this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
			this.ultraExpandableGroupBox1.Dock = DockStyle.Fill;
			this.ultraExpandableGroupBox1.MouseClick += new MouseEventHandler(ultraExpandableGroupBox1_MouseClick);
			// A double click (which opens the part) toggles back, so it leaves the part as it was.
			this.ultraExpandableGroupBox1.MouseDoubleClick += new MouseEventHandler(ultraExpandableGroupBox1_MouseClick);
			this.Controls.Add(this.ultraExpandableGroupBox1);
			this.Size = this.bodySize;
		}

		/// <summary>
		/// パーツ名（見出し。ObjectListBox のリスト表示では Text が使われる）
		/// </summary>
		public string PartsName {
			get { return this.Text; }
			set {
				this.Text = value;
				this.ultraExpandableGroupBox1.Text = value;
			}
		}
		/// <summary>
		/// パーツの内容（HTML）
		/// </summary>
		public string PartsDocument {
			get { return this.partsDocument; }
			set {
				this.partsDocument = value;
				// Only the panel repaints, since it alone draws the document.
				this.ultraExpandableGroupBoxPanel1.Invalidate();
			}
		}
		/// <summary>
		/// 開いたときの大きさ
		/// </summary>
		public Size BodySize {
			get { return this.bodySize; }
			set {
				this.bodySize = value;
				// The card resizes at once, following the current expanded state.
				DoExpand();
			}
		}
		/// <summary>
		/// 開いているかどうか（DoExpand で表示に反映する）
		/// </summary>
		public bool Expanded {
			get { return this.expanded; }
			set { this.expanded = value; }
		}
		/// <summary>
		/// Expanded を表示に反映する。閉じたときは見出しの高さだけになる。
		/// </summary>
		public void DoExpand() {
			if(this.expanded) {
				this.Size = this.bodySize;
			} else {
				// The collapsed height is the group box's content top plus 4 pixels, so only the
				// caption shows; e.g. a content top of 20 gives height 24 at the expanded width.
				this.Size = new Size(this.bodySize.Width, this.ultraExpandableGroupBox1.DisplayRectangle.Top + 4);
			}
		}

		private void ultraExpandableGroupBox1_MouseClick(object sender, MouseEventArgs e) {
			// Only the caption strip above the panel toggles.
			if(e.Y < this.ultraExpandableGroupBox1.DisplayRectangle.Top) {
				this.expanded = !this.expanded;
				DoExpand();
			}
		}
		private void ultraExpandableGroupBoxPanel1_Paint(object sender, PaintEventArgs e) {
			// Tags are removed before entities are decoded, so "<p>a &amp; b</p>" draws as "a &
			// b", while an encoded "&lt;b&gt;" survives and shows as literal "<b>".
			string text = WebUtility.HtmlDecode(Regex.Replace(this.partsDocument, "<[^>]*>", string.Empty)).Trim();
			// Long text wraps and is cut with an ellipsis at the panel's bounds; NoPrefix keeps an
			// ampersand from turning into a mnemonic underline.
			TextRenderer.DrawText(e.Graphics, text, this.Font, this.ultraExpandableGroupBoxPanel1.ClientRectangle, this.ForeColor,
				TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
		}

		public override object Clone() {
			PageDesignParts parts = new PageDesignParts();
			CopyTo(parts);
			parts.PartsName = this.PartsName;
			parts.partsDocument = this.partsDocument;
			parts.expanded = this.expanded;
			// This goes through the property after expanded is copied, so DoExpand gives the clone
			// its collapsed or full height.
			parts.BodySize = this.bodySize;
			return parts;
		}
	}
}
