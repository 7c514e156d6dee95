/*
 * A bordered, fixed-size label that acts as a draggable, selectable part; it can also represent
 * another control when an ObjectListBox shows its items as a list. A press makes it the parent's
 * selected part through the parent's Tag and recolors it. Dragging sends its parent, its index and
 * a clone through a DataTransferContainer keyed by full type names. A Move result makes the
 * original leave its parent and dispose itself. The press tracker created on mouse-down is what
 * lets the move, feedback and continue-drag handlers act.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using SHARP.Advance.Win.UserControls.DragDropSupport;

//****************************************************************************************************
// 本テンプレートは タイトル出力条件ボタン等に表示されるラべル用ベースクラスです
//****************************************************************************************************
namespace SHARP.Advance.Win.UserControls {
	public class LabelParts : Label, IDragSource, ICloneable{
		private static Color DEFAULT_BACKCOLOR = Color.Transparent;	// 各パーツがObjectListBoxへ配置されているときのDEFAULTの色
		private static Color DEFAULT_FORECOLOR = SystemColors.ControlText;
		private static Color SELECTED_BACKCOLOR = SystemColors.ActiveCaption;	// 各パーツがObjectListBoxへ配置されているときのSELECTした色
		private static Color SELECTED_FORECOLOR = SystemColors.ActiveCaptionText;

		private DragDropSourceSupport dragDropSourceSupport;
		private bool isSource;
		/// <summary>
		/// When true, SourceControl holds the control this label represents, and ObjectListBox uses
		/// that control instead of the label when it adds the label or receives it in a drop.
		/// </summary>
		private bool isConvert;
		private Control sourceControl;
		private object data;
		
		public LabelParts() : base() {
			InitializeComponent();
			this.Margin = this.DefaultMargin;
			this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// AutoSize is off so that the 80x20 size holds whatever the text length. The single
			// border keeps the part visible over its transparent background.
			this.AutoSize = false;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Size = new System.Drawing.Size(80,20);
			this.BackColor = DEFAULT_BACKCOLOR;
			this.ForeColor =DEFAULT_FORECOLOR;
		}
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		private IContainer components;

		#endregion



		#region ObjectListBox利用クラス
		/// <summary>
		/// 各パーツがObjectListBoxに追加される前に使われていたコントロール
		/// </summary>
		public Control SourceControl {
			get { return this.sourceControl; }
			set { this.sourceControl = value;}
		}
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
		#endregion

		#region システム上クラス
		// 各パーツが持つ余白をObjectListBoxが持つ余白から反映をする
		protected override System.Windows.Forms.Padding DefaultMargin {
			get { return new Padding(3); }
		}
		// 各パーツが持つID（タブインデックスを参考に配置）
		private string id = string.Empty;
		public string Id {
			get { return this.id; }
			set { this.id = value;}
		}
		// 各パーツが別の画面で使うデータ
		public object Data {
			get { return this.data; }
			set { this.data = value; }
		}
		#endregion

		#region DragDrop時の処理
		/// <summary>
		/// The highlight passes from the part named in the parent's Tag to this one. The Tag stays
		/// set after the button is released, and it is what ObjectListBox.SelectControlDelete
		/// removes.
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e) {
			base.OnMouseDown(e);
			this.dragDropSourceSupport = new DragDropSourceSupport(this,e);
			// 親が選択しているコントロールの色を戻し
			if(this.Parent.Tag != null) {
				IDragSource tagpanel = this.Parent.Tag as IDragSource;
				if(tagpanel != null) {
					((Control)tagpanel).BackColor = DEFAULT_BACKCOLOR;
					((Control)tagpanel).ForeColor = DEFAULT_FORECOLOR;
				}
			}
			this.Parent.Tag = this;
			this.BackColor = SELECTED_BACKCOLOR;
			this.ForeColor = SELECTED_FORECOLOR;
		}
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e) {
			base.OnMouseUp(e);
			if(this.dragDropSourceSupport != null) {
				this.dragDropSourceSupport.Dispose();
				this.dragDropSourceSupport = null;
			}
		}
		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e) {
			base.OnMouseMove(e);
			// ドラッグが開始しなければないまま
			if(this.dragDropSourceSupport == null || !this.dragDropSourceSupport.IsDragDrop(e)) {
				return;
			}
			// IdValue and the parent entry let an ObjectListBox Move menu choice delete the
			// original by its index. TextValue carries the parent's Name, which the target matches
			// against its own Name.
			DataTransferContainer obj = new DataTransferContainer();
			if(this.Parent != null) {
				obj.IdValue = this.Parent.Controls.IndexOf(this);
				obj.TextValue = this.Parent.Name;
				obj.SetData(this.Parent.GetType().FullName, this.Parent);
			} else {
				obj.TextValue = string.Empty;
			}
			
			obj.SetData(typeof(LabelParts).FullName, (LabelParts)this.Clone());
			// DoDragDrop blocks until the drop ends and returns the effect the target's drop
			// handler set. ObjectListBox reports None when it opens its menu, so in that case the
			// original stays put unless a later menu choice deletes it.
			isSource = true;
			// ドラッグ開始
			DragDropEffects effect = DoDragDrop(obj,DragDropEffects.Move);
			isSource = false;
			if(this.dragDropSourceSupport != null) {
				this.dragDropSourceSupport.Dispose();
				this.dragDropSourceSupport = null;
			}
			// Only a Move result removes the original. It first clears a Tag selection that points
			// at itself, then detaches, so the parent does not keep referring to a disposed label.
			if(effect == DragDropEffects.Move) {
				if(this.Parent.Tag != null) {
					IDragSource eq = this.Parent.Tag as IDragSource;
					if(eq != null && eq.Equals(this)) {
						this.Parent.Tag = null;
					}
				}
				this.Parent = null;
				this.Dispose();
			}
		}
		protected override void OnGiveFeedback(System.Windows.Forms.GiveFeedbackEventArgs e) {
			base.OnGiveFeedback(e);
			if(this.dragDropSourceSupport != null) {
				this.dragDropSourceSupport.GiveFeedback(e);
			}
		}
		protected override void OnQueryContinueDrag(System.Windows.Forms.QueryContinueDragEventArgs e) {
			base.OnQueryContinueDrag(e);
			if(this.dragDropSourceSupport != null) {
				this.dragDropSourceSupport.QueryContinueDrag(e);
			}
		}
		#endregion
		#region ICloneable メソッド
		/// <summary>
		/// FlatStyle and BorderStyle are carried over along with size, font, text and the part
		/// fields. Colors and isSource start fresh from the constructor.
		/// </summary>
		public object Clone() {
			LabelParts item = new LabelParts();
			item.BorderStyle = this.BorderStyle;
			item.Size = this.Size;
			item.FlatStyle = this.FlatStyle;
			item.Font = this.Font;
			item.Margin = this.Margin;
			item.TextAlign = this.TextAlign;
			item.Text = this.Text;
			item.id = this.id;
			item.isConvert = this.isConvert;
			item.sourceControl = this.sourceControl;
			item.data = this.data;
			return item;
		}
		#endregion
		
	}
}
