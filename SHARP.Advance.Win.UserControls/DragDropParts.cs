using System;
using System.Drawing;
using System.Windows.Forms;
using SHARP.Advance.Win.UserControls.DragDropSupport;

namespace SHARP.Advance.Win.UserControls {
	/// <summary>
	/// ObjectListBox の間でドラッグできる UserControl のパーツ（PageDesignParts、SiteDesignModule、ItemParts）の
	/// 基底クラス。ドラッグの規則は ButtonParts、LabelParts と同じで、子コントロールの上でのマウス操作も
	/// パーツ自身のドラッグとして扱う（ボタンは除く）。
	/// </summary>
	public abstract class DragDropParts : UserControl, IDragSource, ICloneable {
		private DragDropSourceSupport dragDropSourceSupport;
		private bool isSource;
		private bool isConvert;
		private string id = string.Empty;
		private object data;

		#region ObjectListBox利用クラス
		/// <summary>
		/// ObjectListBoxからDragDropされたかどうか
		/// </summary>
		public bool IsSource {
			get { return isSource; }
		}
		/// <summary>
		/// ObjectListBoxからDragDropしたレイアウトクラス以外出力する時、変換が必要かを指定する
		/// </summary>
		public bool IsConvert {
			get { return isConvert; }
			set { isConvert = value; }
		}
		// 各パーツが持つID
		public string Id {
			get { return this.id; }
			set { this.id = value; }
		}
		// 各パーツが別の画面で使うデータ
		public object Data {
			get { return this.data; }
			set { this.data = value; }
		}
		#endregion

		#region ICloneable メソッド
		public abstract object Clone();

		/// <summary>
		/// 共通の値を複製先へ写す。色は写さない。
		/// </summary>
		protected void CopyTo(DragDropParts parts) {
			parts.Font = this.Font;
			parts.Margin = this.Margin;
			parts.Anchor = this.Anchor;
			parts.id = this.id;
			parts.isConvert = this.isConvert;
			parts.data = this.data;
		}
		#endregion

		#region DragDrop時の処理
		/// <summary>
		/// 子コントロール（その子も）のマウス操作をパーツのドラッグに、ダブルクリックをパーツのダブルクリックにつなぐ
		/// </summary>
		protected override void OnControlAdded(ControlEventArgs e) {
			base.OnControlAdded(e);
			HookMouse(e.Control);
		}
		private void HookMouse(Control c) {
			// Buttons keep their own click; a press on them never starts a drag.
			if(c is ButtonBase) {
				return;
			}
			c.MouseDown += delegate(object sender, MouseEventArgs e) { BeginDrag(e); };
			c.MouseMove += delegate(object sender, MouseEventArgs e) { DoDrag(e); };
			c.MouseUp += delegate(object sender, MouseEventArgs e) { EndDrag(); };
			c.DoubleClick += delegate(object sender, EventArgs e) { OnDoubleClick(e); };
			foreach(Control child in c.Controls) {
				HookMouse(child);
			}
		}
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			BeginDrag(e);
		}
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			DoDrag(e);
		}
		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			EndDrag();
		}
		private void BeginDrag(MouseEventArgs e) {
			// The press and the moves come from the same control (it has the mouse capture), so
			// its own coordinates are used for the drag box.
			this.dragDropSourceSupport = new DragDropSourceSupport(this, e);
			// 親が選択しているコントロール
			if(this.Parent != null) {
				this.Parent.Tag = this;
			}
		}
		private void EndDrag() {
			if(this.dragDropSourceSupport != null) {
				this.dragDropSourceSupport.Dispose();
				this.dragDropSourceSupport = null;
			}
		}
		private void DoDrag(MouseEventArgs e) {
			// ドラッグが開始しなければないまま
			if(this.dragDropSourceSupport == null || !this.dragDropSourceSupport.IsDragDrop(e)) {
				return;
			}
			DataTransferContainer obj = new DataTransferContainer();
			if(this.Parent != null) {
				obj.IdValue = this.Parent.Controls.IndexOf(this);
				obj.TextValue = this.Parent.Name;
				obj.SetData(this.Parent.GetType().FullName, this.Parent);
			} else {
				obj.TextValue = string.Empty;
			}
			// A clone travels under the concrete class's full name, which ObjectListBox matches
			// against its CONTROL_TYPE names.
			Control clone = (Control)this.Clone();
			obj.SetData(this.GetType().FullName, clone);
			isSource = true;
			// ドラッグ開始
			DragDropEffects effect = DoDragDrop(obj, DragDropEffects.Move);
			isSource = false;
			EndDrag();
			// Mono can return from DoDragDrop (with the last drag-over effect) before the drop has reached the
			// target: a round trip to the X server (Cursor.Position) brings the drop in and DoEvents hands it over.
			_ = Cursor.Position;
			Application.DoEvents();
			// Move: the target kept the clone, so the original leaves its parent. A list that asks 追加/移動 keeps
			// none yet (it removes the original itself on 移動).
			if(effect == DragDropEffects.Move && clone.Parent != null) {
				if(this.Parent != null && this.Parent.Tag == this) {
					this.Parent.Tag = null;
				}
				this.Parent = null;
				this.Dispose();
			}
		}
		protected override void OnGiveFeedback(GiveFeedbackEventArgs e) {
			base.OnGiveFeedback(e);
			if(this.dragDropSourceSupport != null) {
				this.dragDropSourceSupport.GiveFeedback(e);
			}
		}
		protected override void OnQueryContinueDrag(QueryContinueDragEventArgs e) {
			base.OnQueryContinueDrag(e);
			if(this.dragDropSourceSupport != null) {
				this.dragDropSourceSupport.QueryContinueDrag(e);
			}
		}
		#endregion
	}
}
