/*
 * Extends TreeView so the user can drag a node onto another node of the same tree and drop it
 * before, under or after that node, depending on which band of the target row the pointer is in.
 * OnItemDrag starts the drag, OnDragOver shows the allowed effect and OnDragDrop moves or clones
 * the node. Both drag handlers read the node and pointer through GetDragNodes and decide through
 * CanDrop. Callers can veto targets through IsDropTarget and react to a finished drop through
 * DragDropAfter.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// ドラッグ＆ドロップでノードを並び替えられるツリービュー
    /// </summary>
    public class SortTreeView : TreeView
    {
        /// <summary>
        /// ドロップ位置（対象ノードの前・中・後）
        /// </summary>
        public enum DropPosition
        {
            /// <summary>対象ノードの前</summary>
            NODE_FWD,
            /// <summary>対象ノードの子</summary>
            NODE_MID,
            /// <summary>対象ノードの後</summary>
            NODE_AFT
        }

        /// <summary>
        /// ドロップできる位置か判定するデリゲート
        /// </summary>
        public delegate bool IsDropTargetHandler(object sender, Point p, TreeNode source, TreeNode target);

        /// <summary>
        /// ドロップ後の処理を行うデリゲート
        /// </summary>
        public delegate void DragDropAfterHandler(object sender, TreeNode sourceNode, TreeNode dropNode);

        /// <summary>
        /// ドロップできる位置か判定する処理（未設定の場合はどこにでもドロップできる）
        /// </summary>
        [Browsable(false)]
        public IsDropTargetHandler IsDropTarget { get; set; }

        /// <summary>
        /// ドロップ後の処理
        /// </summary>
        [Browsable(false)]
        public DragDropAfterHandler DragDropAfter { get; set; }

        /// <summary>
        /// ドロップ時にノードを移動せずコピーするか
        /// </summary>
        public bool IsNodeCopy { get; set; }

        /// <summary>
        /// 自分自身の配下への移動を禁止するか
        /// </summary>
        public bool IsNotMoveSelfTree { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SortTreeView()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        public SortTreeView(IContainer container)
        {
            // Registering with the container lets it dispose this control together with its other
            // components.
            container.Add(this);
        }

        /// <summary>
        /// 座標から対象ノードに対するドロップ位置を求める（上1/4は前、下1/4は後、それ以外は子）
        /// </summary>
        /// <param name="p">クライアント座標</param>
        /// <param name="target">対象ノード</param>
        /// <returns>ドロップ位置</returns>
        public DropPosition GetDropPos(Point p, TreeNode target)
        {
            Rectangle bounds = target.Bounds;
            // This is integer division. For a row 16 pixels high starting at 0, Y 0 to 3 is
            // before, Y 12 to 15 is after and Y 4 to 11 is the child band. A row under 4 pixels
            // gives a quarter of 0, so every point inside it falls in the child band.
            int quarter = bounds.Height / 4;
            if (p.Y < bounds.Top + quarter)
            {
                return DropPosition.NODE_FWD;
            }
            if (p.Y >= bounds.Bottom - quarter)
            {
                return DropPosition.NODE_AFT;
            }
            return DropPosition.NODE_MID;
        }

        /// <summary>
        /// ノードのドラッグ開始
        /// </summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            // The dragged node becomes the selection, and the node itself is the drag data that
            // GetDragNodes reads back.
            this.SelectedNode = (TreeNode)e.Item;
            DoDragDrop(e.Item, DragDropEffects.Move | DragDropEffects.Copy);
        }

        /// <summary>
        /// ドラッグ中：ドロップできる位置か表示する
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            TreeNode target;
            Point p;
            TreeNode source = GetDragNodes(e, out target, out p);
            // IsNodeCopy, not the keys held down, decides between Copy and Move; None refuses the
            // drop.
            e.Effect = CanDrop(source, target, p)
                ? (IsNodeCopy ? DragDropEffects.Copy : DragDropEffects.Move)
                : DragDropEffects.None;
        }

        /// <summary>
        /// ドロップ：ノードを移動（コピー）する
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            TreeNode target;
            Point p;
            TreeNode source = GetDragNodes(e, out target, out p);
            if (!CanDrop(source, target, p))
            {
                return;
            }
            DropPosition pos = GetDropPos(p, target);
            // A copy clones the node with its whole subtree and leaves the source in place, while
            // a move detaches the source first.
            TreeNode node = IsNodeCopy ? (TreeNode)source.Clone() : source;
            if (!IsNodeCopy)
            {
                source.Remove();
            }
            if (pos == DropPosition.NODE_MID)
            {
                target.Nodes.Add(node);
                target.Expand();
            }
            else
            {
                // target.Index is read after the source has been removed, so a move within the
                // same parent still lands next to the target. A target at root level inserts into
                // the tree's own Nodes.
                TreeNodeCollection nodes = target.Parent == null ? this.Nodes : target.Parent.Nodes;
                nodes.Insert(target.Index + (pos == DropPosition.NODE_AFT ? 1 : 0), node);
            }
            // The handler receives the node actually placed, which is the clone when copying, and
            // the target it was dropped on.
            if (DragDropAfter != null)
            {
                DragDropAfter(this, node, target);
            }
        }

        /// <summary>
        /// ドラッグしているノードとマウス位置のノードを取得する
        /// </summary>
        private TreeNode GetDragNodes(DragEventArgs e, out TreeNode target, out Point p)
        {
            // Drag events carry screen coordinates, so they are converted before GetNodeAt; over
            // empty space the target is null.
            p = PointToClient(new Point(e.X, e.Y));
            target = GetNodeAt(p);
            // Data that is not a TreeNode gives null here, and CanDrop rejects it.
            return (TreeNode)e.Data.GetData(typeof(TreeNode));
        }

        /// <summary>
        /// ドロップできるか調べる
        /// </summary>
        private bool CanDrop(TreeNode source, TreeNode target, Point p)
        {
            // Rejects a missing node, a drop of a node onto itself, and a node that belongs to
            // another tree or to no tree.
            if (source == null || target == null || source == target || source.TreeView != this)
            {
                return false;
            }
            if (IsNotMoveSelfTree)
            {
                // Walks up from the target: for source A and target A/B/C the walk meets A and the
                // drop is refused, so a node cannot land inside its own subtree.
                for (TreeNode parent = target.Parent; parent != null; parent = parent.Parent)
                {
                    if (parent == source)
                    {
                        return false;
                    }
                }
            }
            // The caller's IsDropTarget is consulted last, and only after the built-in checks
            // pass.
            return IsDropTarget == null || IsDropTarget(this, p, source, target);
        }
    }
}
