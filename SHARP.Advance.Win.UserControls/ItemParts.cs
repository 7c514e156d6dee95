using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserControls {
	/// <summary>
	/// 削除ボタンが押されたときのイベントのデリゲート
	/// </summary>
	public delegate void DeletedEventHandler(object sender, EventArgs e);

	/// <summary>
	/// 商品販売・商品問い合わせページに置く商品のカード。FrameColor の枠の中に、商品画像、商品名、
	/// 説明と削除ボタンを出す。削除ボタンは DeleteEvent を（sender はこのカードで）起こすだけ。
	/// </summary>
	public class ItemParts : DragDropParts {
		private PictureBox picImage;
		private Label lblName;
		private Label lblExposition;
		private Button btnDelete;
		private string itemBasicId = string.Empty;
		private string imagePath = string.Empty;
		private Color frameColor = Color.Orange;

		public event DeletedEventHandler DeleteEvent;

		public ItemParts() {
			this.lblExposition = new Label();
			this.lblExposition.Dock = DockStyle.Fill;
			this.lblExposition.BackColor = Color.White;
			this.lblName = new Label();
			this.lblName.Dock = DockStyle.Top;
			this.lblName.BackColor = Color.White;
			this.lblName.Height = 20;
			this.btnDelete = new Button();
			this.btnDelete.Dock = DockStyle.Right;
			this.btnDelete.Width = 50;
			this.btnDelete.Text = "削除";
			this.btnDelete.BackColor = SystemColors.Control;
			this.btnDelete.Click += new EventHandler(btnDelete_Click);
			this.picImage = new PictureBox();
			this.picImage.Dock = DockStyle.Left;
			this.picImage.Width = 64;
			this.picImage.BackColor = Color.White;
			this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
			// Docking runs from the last added to the first, so the fill label comes first.
			this.Controls.Add(this.lblExposition);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.picImage);
			this.Padding = new Padding(2);
			this.Size = new Size(300, 68);
		}

		/// <summary>
		/// 商品基本ID
		/// </summary>
		public string ItemBasicId {
			get { return this.itemBasicId; }
			set { this.itemBasicId = value; }
		}
		/// <summary>
		/// 商品名（ObjectListBox のリスト表示では Text が使われる）
		/// </summary>
		public string ItemName {
			get { return this.lblName.Text; }
			set {
				this.lblName.Text = value;
				this.Text = value;
			}
		}
		/// <summary>
		/// 商品の説明
		/// </summary>
		public string ItemExposition {
			get { return this.lblExposition.Text; }
			set { this.lblExposition.Text = value; }
		}
		public Image ItemImage {
			get { return this.picImage.Image; }
			set { this.picImage.Image = value; }
		}
		/// <summary>
		/// 商品画像のファイルパス。設定すると画像を読み込む（ファイルはロックしない）。空なら画像なし。
		/// 画像でないファイルは ArgumentException になる。
		/// </summary>
		public string ImagePath {
			get { return this.imagePath; }
			set {
				this.imagePath = value;
				if(string.IsNullOrEmpty(value)) {
					this.ItemImage = null;
				} else {
					this.ItemImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(value)));
				}
			}
		}
		public Size BodySize {
			get { return this.Size; }
			set { this.Size = value; }
		}
		/// <summary>
		/// 枠の色
		/// </summary>
		public Color FrameColor {
			get { return this.frameColor; }
			set {
				this.frameColor = value;
				this.Invalidate();
			}
		}
		protected override void OnPaint(PaintEventArgs e) {
			// The children cover all but the padding, so this shows as the frame.
			e.Graphics.Clear(this.frameColor);
		}

		private void btnDelete_Click(object sender, EventArgs e) {
			if(DeleteEvent != null) {
				DeleteEvent(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The clone keeps the DeleteEvent handlers, so a card reordered by drag can still be
		/// deleted. The image is shared with the original.
		/// </summary>
		public override object Clone() {
			ItemParts parts = new ItemParts();
			CopyTo(parts);
			parts.Size = this.Size;
			parts.itemBasicId = this.itemBasicId;
			parts.ItemName = this.ItemName;
			parts.ItemExposition = this.ItemExposition;
			parts.imagePath = this.imagePath;
			parts.ItemImage = this.ItemImage;
			parts.frameColor = this.frameColor;
			parts.DeleteEvent = this.DeleteEvent;
			return parts;
		}
	}
}
