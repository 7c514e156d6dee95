/*
 * A flow panel that shows its child controls one per row and accepts part controls from this
 * namespace by drag and drop. It adds them as they are or, in list mode, as LabelParts that point
 * at them. A FlowLayoutDragDropSupport created when a drag enters supplies the insertion index at
 * drop time, and DragDropAddControl builds and places the control. In list mode with
 * ShowMenuControl on, a drop from another box is held in dropData and dropDataIndex until an Add
 * or Move menu item finishes it. Parts record the selection in this panel's Tag, and both SetIndex
 * methods raise ObjectSorted.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using SHARP.Advance.Win.UserControls.DragDropSupport;
namespace SHARP.Advance.Win.UserControls {
	public class ObjectListBox : FlowLayoutPanel {
		/// <summary>
		/// コンテキストメニューの「追加」メニュー名
		/// </summary>
		private const string MENU_ITEM_INSERT = "ItemInsert";
		/// <summary>
		/// コンテキストメニューの「移動」メニュー名
		/// </summary>
		private const string MENU_ITEM_MOVE = "ItemMove";
		/// <summary>
		/// AllowDrop must be on for any drag event to reach the overrides below. The Paint handler
		/// keeps child widths fitted when AddControlWidthFit is set.
		/// </summary>
		public ObjectListBox() : base() {
			InitializeComponent();
			this.AllowDrop=true;
			this.RightToLeft = RightToLeft.No;
			this.FlowDirection = FlowDirection.LeftToRight;
			this.Paint += new PaintEventHandler(ObjectListBox_Paint);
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


		#region パブリックメソッド
		/// <summary>
		/// ドラッグドロップコンポーネントを追加
		/// </summary>
		public void Add(IDragSource c) {
			// When c is marked IsConvert it is treated as a LabelParts and unwrapped to the
			// control it represents. In list mode a new LabelParts representing that control is
			// added. Otherwise the control itself is added, which removes it from any previous
			// parent's collection.
			try {
				Control source = null;
				Control control = null;
				if(c.IsConvert) {
					source = ((LabelParts)c).SourceControl;
				}else{
					source = (Control) c;
				}
				if(viewMode == VIEW_MODE.DragDropList) {
					control = new LabelParts();
					control.Text = source.Text;
					((LabelParts)control).SourceControl = source;
					((LabelParts)control).IsConvert = true;
				} else {
					control = source;
				}
				SuspendLayout();
				this.Controls.Add(control);
			} finally {
				ResumeLayout();
				Refresh();
			}
		}
		
		/// <summary>
		/// ドラッグドロップで並び換えた後に指定した位置の削除処理
		/// </summary>
		public void Delete(int i) {
			try {
				SuspendLayout();
				// A PageDesignParts is collapsed and DoExpand is called before removal, so it
				// leaves in its collapsed state. i must be a valid index in Controls.
				if(Controls[i] is PageDesignParts) {
					((PageDesignParts)Controls[i]).Expanded = false;
					((PageDesignParts)Controls[i]).DoExpand();
				}
				Controls.RemoveAt(i);
			} finally {
				ResumeLayout();
				Refresh();
			}
		}

		/// <summary>
		/// ドラッグドロップで並び換えた後に指定した位置から指定した位置への移動処理
		/// </summary>
		public void SetIndex(int before,int after) {
			try {
				SuspendLayout();
				// Example: with children A, B, C, SetIndex(0, 2) moves A to the end, giving B, C,
				// A. ObjectSorted fires after layout resumes.
				Control control = Controls[before];
				Controls.SetChildIndex(control,after);
			} finally {
				ResumeLayout();
				Refresh();
			}
			if(ObjectSorted != null) {
				ObjectSorted(this, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// コントロールを指定して、コントロールの移動処理
		/// </summary>
		public void SetIndex(Control c,int after) {
			try {
				SuspendLayout();
				Controls.SetChildIndex(c,after);
			} finally {
				ResumeLayout();
				Refresh();
			}
			if(ObjectSorted != null) {
				ObjectSorted(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// ドロップダウンメニューを選択してドロップ
		/// </summary>
		public void popupMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
			// Finishes a drop that OnDragDrop parked, at the index OnDragDrop computed. Because
			// OnDragDrop answered None, the dragged source is still in place. Add leaves it there,
			// while Move also deletes it from the source ObjectListBox.
			bool bAdd = false;
			switch (e.ClickedItem.Name) {
				// 追加メニュー選択
				case MENU_ITEM_INSERT:
					// ドロップデータがこのコンポーネントかを判断
					if(IsAllowControl((DataTransferContainer)this.dropData)) {
						if(DragDropAddControl((DataTransferContainer) this.dropData,this.dropDataIndex)) {
							bAdd = true;
						}
					}
					// Clears the Id of the control carried in the container, whether or not it was
					// added.
					InitId(this.dropData);
					break;
				// 移動メニュー選択
				case MENU_ITEM_MOVE:
					if(IsAllowControl((DataTransferContainer)this.dropData)) {
						if(DragDropAddControl((DataTransferContainer) this.dropData,this.dropDataIndex)) {
							bAdd = true;
							// ドラッグされてきたコントロールが自分の時
							if(this.dropData.IsContainsKey(this.GetType().FullName)){
								// ドラッグされてきたコントロールが自分のControls上の順番
								if(this.dropData.IdValue < 0 || this.dropData.IdValue == null) {
									// Returning here, or from the else branch below, skips the
									// reset at the end and leaves dropData and dropDataIndex for
									// popupMenu_Closed to clear.
									return;
								}
								// Reached only when the drag came from a parent of this same
								// runtime type. The original is deleted from that source box at
								// the index recorded when its drag began.
								int start =(int) this.dropData.IdValue;
								ObjectListBox temp = (ObjectListBox)this.dropData.GetData(typeof(ObjectListBox).FullName);
								temp.Delete(start);
							} else {
								return;
							}
						}
					}
					break;
			}
			this.dropData=null;
			this.dropDataIndex=-1;
		}
		/// <summary>
		/// ドロップダウンメニューをキャンセル
		/// </summary>
		public void popupMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e) {
			this.dropData = null;
			this.dropDataIndex = -1;
		}
		/// <summary>
		/// 選択しているコンポーネントを削除する
		/// </summary>
		public void SelectControlDelete() {
			// Tag holds the last part pressed in this panel. If that part is no longer a child,
			// the selection is simply cleared.
			if(this.Tag != null) {
				IDragSource temp = this.Tag as IDragSource;
				if(temp != null) {
					int start = this.Controls.IndexOf((Control)this.Tag);
					if(start >= 0) {
						this.Delete(start);
						this.Tag = null;
					}else{
						this.Tag = null;
					}
				}
			}
		}
		#endregion
		
		#region イベント
		/// <summary>
		/// Raised only by the SetIndex overloads, not by Add, Delete or drops.
		/// </summary>
		public event ObjectSortedEventHandler ObjectSorted;
		#endregion
		
		#region 表示プロパティ
		/// <summary>
		/// マウスがドロップされたときに表示モードがDragDroplist時にコントロール配置に対して、DropdownManuを表示するかを指定
		/// </summary>
		[DefaultValue(false),Category("表示"),Description("ObjectListBoxの表示モードがDragDropListの場合に、Dropされたときの動作としてDropDownMenuを表示するかを設定します")]
		public bool ShowMenuControl {
			// OnDragDrop checks this together with DragDropList mode. Drops whose source name
			// equals this box's Name bypass the menu.
			set { this.showMenuControl=value;}
			get { return this.showMenuControl;}
		}
		/// <summary>
		/// 親コントロールにコントロールを追加された場合に、横幅を自動調整するかを指定
		/// </summary>
		[Category("表示"),Description("コントロールが追加された場合に横幅自動調整を行うかを設定します"),DefaultValue(false)]
		public bool AddControlWidthFit {
			set { this.addControlWidthFit=value;}
			get { return this.addControlWidthFit;}
		}
		/// <summary>
		/// PageDesignの表示モードを指定する
		/// </summary>
		public enum VIEW_MODE {
			DragDropList,
			DragDropControl
		}
		// 表示モード
		private VIEW_MODE viewMode = VIEW_MODE.DragDropControl;
		/// <summary>
		/// 表示モードを指定することのできるプロパティ
		/// </summary>
		[Category("表示"),Description("ObjectListBoxを表示するモードを設定します"),DefaultValue(VIEW_MODE.DragDropControl)]
		public VIEW_MODE ViewMode {
			set { this.viewMode=value;}
			get { return this.viewMode;}
		}

		// Controlの並び換え用コントロールが含まれているタイプ
		private enum CONTROL_TYPE {
			/// <summary>
			/// The names must equal the class names of the accepted parts, because GetControlType
			/// and IsAllowControl build keys from this type's namespace plus a name. The values set
			/// the order in which names are tried, and None is the fallback.
			/// </summary>
			LabelParts,
			ButtonParts,
			SiteDesignModule,
			PageDesignParts,
			ItemParts,
			None=999
		}
		#endregion
		#region メンバ
		private bool showMenuControl;
		private bool addControlWidthFit;
		/// <summary>
		/// Lives from an accepted OnDragEnter until OnDragLeave or the drop disposes it. While it
		/// is null, OnDragOver ignores the pointer.
		/// </summary>
		private FlowLayoutDragDropSupport fdds;
		/// <summary>
		/// The drop held while the Add/Move menu is open. dropDataIndex is its insertion index, or
		/// -1 when nothing is pending.
		/// </summary>
		private DataTransferContainer dropData;
		private int dropDataIndex = -1;
		#endregion
		
		#region オーバーライドメソッド
		/// <summary>
		/// コントロールがいる矩形領域内でマウスポインタがこのコントロールにドラッグされたときに発生	
		/// </summary>
		protected override void OnDragEnter(System.Windows.Forms.DragEventArgs e) {
			base.OnDragEnter(e);
			if(!e.Data.GetDataPresent(typeof(DataTransferContainer))) {
				return;
			}
			// ドロップに入るとき、相応なデータならFlowLayoutDragDropSupportオブジェクトを生成する
			// 受け入れ可能なデータではない場合、DragDropEffects.Noneに設定
			if(!IsAllowControl((DataTransferContainer)e.Data.GetData(typeof(DataTransferContainer)))) {
				e.Effect = DragDropEffects.None;
				return;
			}
			// Created only for acceptable data, so OnDragOver and the drop work only with a
			// container this panel accepts.
			this.fdds = new FlowLayoutDragDropSupport(this);
		}
		/// <summary>
		/// ドロップ操作の最中にマウスポインタがコントロールの範囲外に移動したときに発生
		/// </summary>
		protected override void OnDragLeave(System.EventArgs e) {
			base.OnDragLeave(e);
			if(this.fdds != null) {
				this.fdds.Dispose();
				this.fdds=null;
			}
		}
		/// <summary>
		/// ドロップ操作の最中にマウスポインタがコントロールを越えて移動したときに発生
		/// </summary>
		protected override void OnDragOver(System.Windows.Forms.DragEventArgs e) {
			base.OnDragOver(e);
			if(this.fdds==null || !this.fdds.ContainsClientRectangle(e)) {
				return;
			}
			DragDropScroll.Scroll(this,e.X,e.Y);
			if(!e.Data.GetDataPresent(typeof(DataTransferContainer))) {
				e.Effect=DragDropEffects.None;
				return;
			}
			// 受け入れ可能なデータではない場合、DragDropEffects.Noneに設定
			if (!IsAllowControl((DataTransferContainer)e.Data.GetData(typeof(DataTransferContainer)))) {
				e.Effect = DragDropEffects.None;
				return;
			}
			// 受け入れ可能かをチェックする処理（引数で渡された DragDropEffects の値で判断）
			// 受け入れ可能な場合、ドロップ位置にinsertMarkでラインを表示（ドロップ位置によって左・右のラインを切り替える）
			// 受け入れ不可能な場合はinsertMarkにNoneを渡して、挿入ポイント表示（矢印）無し
			if(!fdds.AllowDragDropMoveAndCopy(e)) {
				return;
			}
			// スクリーン座標をクライアント座標に変換
			this.fdds.PointToInsertIndex(e.X,e.Y);
		}
		/// <summary>
		/// ドラッグされているオブジェクトがコントロールの範囲内でドロップされたときに発生
		/// </summary>
		protected override void OnDragDrop(System.Windows.Forms.DragEventArgs e) {
			bool bAdd = false;
			base.OnDragDrop(e);
			// The menu path runs only in list mode, with ShowMenuControl on, for a source box
			// whose Name differs from this one. All other drops go through the direct branch
			// below.
			if(showMenuControl && ViewMode == VIEW_MODE.DragDropList
				&& ((DataTransferContainer) e.Data.GetData(typeof(DataTransferContainer))).TextValue != this.Name) {
				if(e.Effect == DragDropEffects.Copy || e.Effect == DragDropEffects.Move){
					// ドラッグドロップ元のデータ
					this.dropData = (DataTransferContainer) e.Data.GetData(typeof(DataTransferContainer));
					// ドロップ先のIndex
					this.dropDataIndex = fdds.PointToInsertIndex(e.X,e.Y);
					fdds.Dispose();
					fdds=null;
					if(this.dropDataIndex>=0 && CreatePopupMenu()) {
						this.ContextMenuStrip.Show(new Point(e.X,e.Y));
					}
					// Reporting None keeps the source part from disposing itself when its
					// DoDragDrop returns, because the menu choice has not been made yet.
					e.Effect=DragDropEffects.None;
					this.ContextMenuStrip=null;
				}
			} else {
				// ドロップデータがこのコンポーネントかを判断
				if(IsAllowControl((DataTransferContainer)e.Data.GetData(typeof(DataTransferContainer)))) {
					if(e.Effect == DragDropEffects.Copy || e.Effect == DragDropEffects.Move){
						// ドロップ位置にコントロールを挿入（ドロップ位置にコントロールがある場合は右にドロップ）
						int ret = fdds.PointToInsertIndex(e.X,e.Y);
						fdds.Dispose();
						fdds=null;
						// A negative index rejects the drop and reports None, so the source keeps
						// its part. A successful add leaves the effect as Move or Copy, and a
						// ButtonParts or LabelParts source that gets Move then disposes itself.
						if(ret>=0) {
							if(DragDropAddControl((DataTransferContainer) e.Data.GetData(typeof(DataTransferContainer)),ret)) {
								bAdd = true;
							}
						}else{
							e.Effect=DragDropEffects.None;
						}
						this.Refresh();
					}
				}
			}
		}

		/// <summary>
		/// 子コントロールがParent（FlowLayoutDragDropPanel）のコレクションに追加された後に発生
		/// </summary>
		protected override void OnControlAdded(System.Windows.Forms.ControlEventArgs e) {
			base.OnControlAdded(e);
			// 複数のコントロールを一列に表示する場合は、Panelに追加したコントロールにSetFlowBreakメソッドでtrueを設定
			SetFlowBreak(e.Control, true);
			// コントロールが追加された時に、大きさを強制でクライアントの大きさへfit
			if(this.addControlWidthFit) {
				// Example: a client width of 200 with left and right margins of 3 gives a child
				// width of 194.
				int width=0;
				// 自分自身の概略範囲
				Rectangle r = this.ClientRectangle;
				// 横幅-コントロールの余白（左）-コントロールの余白（右）
				width = r.Size.Width - (e.Control.Margin.Left + e.Control.Margin.Right);
				// 調整
				e.Control.Size = new Size(width,e.Control.Size.Height);
				// コントロールにアンカー指定
				e.Control.Anchor = (AnchorStyles.Left | AnchorStyles.Top |AnchorStyles.Right);
			}
		}
		#endregion
		
		
		#region 内部メソッド
		/// <summary>
		/// ドロップダウンメニューが生成
		/// </summary>
		private bool CreatePopupMenu() {
			// Builds a new two-item menu each time and names the items with the MENU_ITEM
			// constants that popupMenu_ItemClicked switches on. It installs the menu as this
			// panel's ContextMenuStrip. Any exception returns false, and then no menu is shown.
			try {
				ContextMenuStrip popupMenu = new ContextMenuStrip();
				popupMenu.Items.Add("追加");
				popupMenu.Items[0].Name = MENU_ITEM_INSERT;
				popupMenu.Items.Add("移動");
				popupMenu.Items[1].Name = MENU_ITEM_MOVE;
								
				popupMenu.ItemClicked += new ToolStripItemClickedEventHandler (this.popupMenu_ItemClicked);
				popupMenu.Closed += new ToolStripDropDownClosedEventHandler (this.popupMenu_Closed);
				this.ContextMenuStrip=popupMenu;	
			}catch {
				return false;
			}
			return true;
		}
		/// <summary>
		/// 親コントロールのサイズが変更された場合の処理
		/// </summary>
		private void ObjectListBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			// Runs on every paint and refits each child to the current client width, so widths
			// follow panel resizes. It uses the same arithmetic as OnControlAdded.
			if(this.addControlWidthFit) {
				try {
					// 表示更めなし
					this.SuspendLayout();
					// 自分のサイズ（範囲）を確認する
					foreach(Control c in this.Controls) {
						// 自分が指定した矩形領域
						Rectangle r = this.ClientRectangle;
						int width = r.Size.Width - (c.Margin.Left+c.Margin.Right);
						c.Size = new Size(width,c.Size.Height);
					}
				}finally{
					// 表示を元に戻す
					this.ResumeLayout();
				}
				
			}
		}
		/// <summary>
		/// ドラッグドロップ状態でコントロールを入れ替える
		/// </summary>
		protected bool DragDropAddControl(DataTransferContainer data,int index) {
			// Returns false when the container holds no known part key. Otherwise it adds a
			// control at index and returns true.
			Control control;
			Control addControl;
			CONTROL_TYPE type = CONTROL_TYPE.None;
			// ドラッグドロップ業で使用するコントロールが判断
			type = GetControlType(data);
			if(type == CONTROL_TYPE.None)  {
				return false;
			}
			switch (type) {
				case CONTROL_TYPE.ButtonParts:
					control = (ButtonParts)data.GetData(typeof(ButtonParts).FullName);
					break;
				case CONTROL_TYPE.LabelParts:
					control = (LabelParts)data.GetData(typeof(LabelParts).FullName);
					break;
				case CONTROL_TYPE.PageDesignParts:
					control = (PageDesignParts)data.GetData(typeof(PageDesignParts).FullName);
					break;
				case CONTROL_TYPE.SiteDesignModule:
					control = (SiteDesignModule)data.GetData(typeof(SiteDesignModule).FullName);
					break;
				case CONTROL_TYPE.ItemParts:
					control = (ItemParts) data.GetData(typeof(ItemParts).FullName);
					break;
				default:
					return false;
			}
			// A source whose Name equals this box's Name is treated as a reorder. The carried
			// clone is inserted as it is, and the original removes itself once its drag ends with
			// Move.
			if(data.TextValue == this.Name) {
				addControl = control;
			}else {
				Control temp;
				// DragするコントロールがlistBoxからDragした場合
				if(((IDragSource)control).IsConvert) {
					// A part marked IsConvert is a LabelParts representing another control, so
					// that control is used instead of the label.
					temp = ((LabelParts)control).SourceControl;
				}else {
					temp = control;
				}
				// 表示モードがドラッグドロップリストの場合
				if(this.viewMode == VIEW_MODE.DragDropList) {
					// ドラッグドロップリスト表示モードの場合はドロップされたコントロールを新規に生成
					addControl = new LabelParts();
					addControl.Text = temp.Text;
					((LabelParts)addControl).SourceControl = temp;
					((LabelParts)addControl).IsConvert=true;
				}else {
					// 表示モードがドラッグドロップリストでない場合は、ドロップされたコントロールを表示
					addControl = temp;
				}
			}
			
			// 入れ替え処理
			try {
				this.SuspendLayout();
				this.Controls.Add(addControl);
				// ドロップ位置にコントロールがある場合は右にドロップ。コントロールがない場合は最後にコントロールを追加。
				if(index>=0) {
					// SetChildIndex moves the control from the end, where Add placed it, to index.
					// A negative index leaves it last.
					this.Controls.SetChildIndex(addControl,index);
				}
				// ドラッグドロップの後にドロップ先の親コントロールの表示／非表示に応じた処理行う
				if(control is PageDesignParts) {
					// The expanded state is read from the carried control. In control mode an
					// expanded part has DoExpand run again, and in list mode the part is forced to
					// collapse.
					if(this.viewMode == VIEW_MODE.DragDropControl) {
						if(((PageDesignParts)control).Expanded) {
							((PageDesignParts)control).DoExpand();
						}
					} else {
						((PageDesignParts)control).Expanded =false;
						((PageDesignParts)control).DoExpand();
					}
				}
			
			}catch(Exception e) {
				throw new Exception(e.Message);
			}finally {
				this.ResumeLayout();
			}
			return true;
		}

		/// <summary>
		/// ドロップしたデータからコントロールのTypeを取得
		/// </summary>
		private CONTROL_TYPE GetControlType(DataTransferContainer data) {
			CONTROL_TYPE type=CONTROL_TYPE.None;
			
			// Example: with this panel in SHARP.Advance.Win.UserControls, a container holding the
			// key SHARP.Advance.Win.UserControls.ButtonParts yields ButtonParts. Names are tried
			// in value order and the first match wins.
			foreach(string s in Enum.GetNames(typeof(CONTROL_TYPE))) {
				if(data.IsContainsKey(this.GetType().Namespace + "."+s)) {
					type = (CONTROL_TYPE) Enum.Parse(typeof(CONTROL_TYPE),s);
					return type;
				}
			}
			return CONTROL_TYPE.None;
		}
		/// <summary>
		/// 対象コントロールが並び換え用のコントロールと一致しているかを判断
		/// </summary>
		private bool IsAllowControl(DataTransferContainer data) {
			// Accepts a container if any CONTROL_TYPE name, None included, forms a key it holds.
			// That key may belong to the part or to its recorded parent.
			foreach(string s in Enum.GetNames(typeof(CONTROL_TYPE))) {
				if(data.IsContainsKey(this.GetType().Namespace + "."+s)) {
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// 各パーツが持つデータ初期化
		/// </summary>
		private void InitId(DataTransferContainer data) {
			CONTROL_TYPE type=CONTROL_TYPE.None;
			
			// Only the carried control's Id is cleared. An unknown type leaves the container
			// untouched.
			type = GetControlType(data);
			if(type == CONTROL_TYPE.None) {
				return;
			}
			switch(type) {
				case CONTROL_TYPE.ButtonParts:
					ButtonParts bp = (ButtonParts)data.GetData(typeof(ButtonParts).FullName);
					bp.Id = string.Empty;
					break;
				case CONTROL_TYPE.LabelParts:
					LabelParts lp = (LabelParts)data.GetData(typeof(LabelParts).FullName);
					lp.Id = string.Empty;
					break;
				case CONTROL_TYPE.PageDesignParts:
					PageDesignParts pdp = (PageDesignParts)data.GetData(typeof(PageDesignParts).FullName);
					pdp.Id = string.Empty;
					break;
				case CONTROL_TYPE.SiteDesignModule:
					SiteDesignModule sdm = (SiteDesignModule)data.GetData(typeof(SiteDesignModule).FullName);
					sdm.Id = string.Empty;
					break;
				case CONTROL_TYPE.ItemParts:
					ItemParts ip = (ItemParts)data.GetData(typeof(ItemParts).FullName);
					ip.Id = string.Empty;
					break;
			}
			return;
		}
		#endregion
	}

	#region Delegate
	/// <summary>
	/// ドラッグドロップで並び換えたイベント呼び出し先引数
	/// </summary>
	public delegate void ObjectSortedEventHandler(object sender,EventArgs e);
	#endregion
}
