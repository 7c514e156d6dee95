/*
 * A flat button that works as a draggable, selectable part inside a container such as
 * ObjectListBox. Pressing it stores it in the parent's Tag as the selected part and swaps its
 * colors. Once the pointer moves far enough, it packs its parent, its index there and a clone of
 * itself into a DataTransferContainer and starts a move drag. If the target answers Move, the
 * original leaves its parent and disposes itself, so only the clone remains, at the target. The
 * mouse and drag handlers share one DragDropSourceSupport, made on mouse-down and released on
 * mouse-up or after the drag.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using SHARP.Advance.Win.UserControls.DragDropSupport;

//****************************************************************************************************
// 本テンプレートは 出力設定条件ボタン等の共通機能ここに追加する
//****************************************************************************************************
namespace SHARP.Advance.Win.UserControls {
	public class ButtonParts  : Button,IDragSource,ICloneable{
		private static Color DEFAULT_BACKCOLOR = Color.Transparent;	// 各パーツがObjectListBoxへ配置されているときのDEFAULTの色
		private static Color DEFAULT_FORECOLOR = SystemColors.ControlText;
		private static Color SELECTED_BACKCOLOR = SystemColors.ActiveCaption;	// 各パーツがObjectListBoxへ配置されているときのSELECTした色
		private static Color SELECTED_FORECOLOR = SystemColors.ActiveCaptionText;

		/// <summary>
		/// Tracks the current press. While it is null, the mouse-move, feedback and continue-drag
		/// handlers do nothing.
		/// </summary>
		private DragDropSourceSupport dragDropSourceSupport;
		/// <summary>
		/// True only while this instance's DoDragDrop call is running. Clone does not copy it, so
		/// the dropped clone reads false.
		/// </summary>
		private bool isSource;
		private bool isConvert;
		private Control sourceControl;
		private object data;
		
		/// <summary>
		/// Margin reads the overridden DefaultMargin, which gives 3 pixels on each side. The 80x27
		/// size is only a starting value, which Clone replaces with the source's size.
		/// </summary>
		public ButtonParts() : base() {
			InitializeComponent();
			this.Margin = DefaultMargin;
			this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Size = new Size(80,27);
			this.BackColor = DEFAULT_BACKCOLOR;
			this.ForeColor =DEFAULT_FORECOLOR;
		}
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
		/// <summary>
		/// 各パーツが持つ余白をObjectListBoxが持つ余白から反映をする
		/// </summary>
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
		/// The previous selection is read from the parent's Tag and set back to the default colors
		/// before this part stores itself there, so pressing a second part moves the highlight
		/// rather than adding one.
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
			// The target reads IdValue as this button's index in its parent and compares TextValue
			// with its own Name to detect a drop back into the same box. It finds both the parent
			// and the part by their full type names.
			DataTransferContainer obj = new DataTransferContainer();
			if(this.Parent != null) {
				obj.IdValue = this.Parent.Controls.IndexOf(this);
				obj.TextValue = this.Parent.Name;
				obj.SetData(this.Parent.GetType().FullName, this.Parent);
			} else {
				obj.TextValue = string.Empty;
			}
			
			obj.SetData(typeof(ButtonParts).FullName, (ButtonParts)this.Clone());
			// DoDragDrop does not return until the drop ends, so isSource stays true for the whole
			// drag, and effect holds whatever the target's drop handler chose.
			isSource = true;
			// ドラッグ開始
			DragDropEffects effect = DoDragDrop(obj,DragDropEffects.Move);
			isSource = false;
			if(this.dragDropSourceSupport != null) {
				this.dragDropSourceSupport.Dispose();
				this.dragDropSourceSupport = null;
			}
			// On Move the target keeps the clone. The original clears itself from the parent's
			// selection, detaches and disposes. Any other effect leaves it where it was.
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
		/// Colors are not copied, so the clone shows the constructor's default colors even when the
		/// original is highlighted. SourceControl and Data refer to the same objects as the
		/// original's.
		/// </summary>
		public object Clone() {
			ButtonParts parts = new ButtonParts();
			parts.FlatStyle = this.FlatStyle;
			parts.Margin = this.Margin;
			parts.Size = this.Size;
			parts.TextAlign = this.TextAlign;
			parts.Text = this.Text;
			parts.Font = this.Font;
			parts.id = this.id;
			parts.isConvert = this.isConvert;
			parts.sourceControl = this.sourceControl;
			parts.data = this.data;
			return parts;
		}
		#endregion
	}
}
