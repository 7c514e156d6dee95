using System.Drawing;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserControls {
	/// <summary>
	/// サイトデザインのモジュール（左コラム１・２、モジュールストックに置くカード）。
	/// FrameColor の枠の中に表示名を出す。
	/// </summary>
	public class SiteDesignModule : DragDropParts {
		private Label lblText;
		private string moduleType = string.Empty;
		private Color frameColor = Color.Orange;

		public SiteDesignModule() {
			this.lblText = new Label();
			this.lblText.Dock = DockStyle.Fill;
			this.lblText.BackColor = Color.White;
			this.lblText.TextAlign = ContentAlignment.MiddleLeft;
			this.Controls.Add(this.lblText);
			this.Padding = new Padding(2);
			this.Size = new Size(200, 40);
		}

		/// <summary>
		/// モジュールの種類
		/// </summary>
		public string ModuleType {
			get { return this.moduleType; }
			set { this.moduleType = value; }
		}
		/// <summary>
		/// 表示名（ObjectListBox のリスト表示では Text が使われる）
		/// </summary>
		public string DispText {
			get { return this.lblText.Text; }
			set {
				this.lblText.Text = value;
				this.Text = value;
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
			// The label covers all but the padding, so this shows as the frame.
			e.Graphics.Clear(this.frameColor);
		}

		public override object Clone() {
			SiteDesignModule module = new SiteDesignModule();
			CopyTo(module);
			module.Size = this.Size;
			module.moduleType = this.moduleType;
			module.DispText = this.DispText;
			module.frameColor = this.frameColor;
			return module;
		}
	}
}

// 名前が using に書かれているだけの名前空間（型は置かない）: S0104Logic.cs と M0001_Methods.cs（旧名）。
namespace SHARP.Advance.Win.SiteDesignModule {
}
namespace SHARP.Advance.Module.SiteDesignModule {
}
namespace SHARP.Advance.Module.DragDropSupport {
}
