/*
 * Attaches drop-target support to a FlowLayoutPanel. The constructor hooks the panel's Layout,
 * HandleDestroyed and Paint events. Each layout pass disposes the current FlowBase strategy and
 * builds a new one: ZeroFlow for an empty panel, VerticalFlow when the controls stack,
 * HorizontalFlow otherwise, so the cell geometry follows the current positions. Callers turn
 * screen drop points into insertion indexes with PointToInsertIndex, reject points outside the
 * client area with ContainsClientRectangle and pick the effect with AllowDragDropMoveAndCopy.
 * Destroying the panel's handle disposes this object, which unhooks the events and repaints the
 * panel without the beam.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SHARP.Advance.Win.UserControls.DragDropSupport
{
    public sealed class FlowLayoutDragDropSupport : IDisposable
    {
        /// <summary>
        /// Re-exports the base sentinel so callers can test results without referring to FlowBase.
        /// </summary>
        public const int OnSource = FlowBase.OnSource;
        private FlowBase fdds;
        private FlowLayoutPanel panel;
        private bool disposed = false;
        public FlowLayoutDragDropSupport(FlowLayoutPanel panel)
        {
            // FlowDirection.LeftToRight, RightToLeft.No 以外にした場合、なにかやばげなことが起こるかもしれない。
            if (panel.FlowDirection != FlowDirection.LeftToRight || panel.RightToLeft != RightToLeft.No)
            {
                throw new NotSupportedException("FlowDirection.LeftToRight, RightToLeft.No 以外は未対応です");
            }
            this.panel = panel;
            this.panel.Layout += new LayoutEventHandler(Recreate);
            this.panel.HandleDestroyed += new EventHandler(stackPanel_HandleDestroyed);
            this.panel.Paint += new PaintEventHandler(panel_Paint);
            // Built once here so a strategy exists before the first layout event.
            this.fdds = GetFdds();
        }
        ~FlowLayoutDragDropSupport() { this.Dispose(false); }
        private FlowBase GetFdds()
        {
            if (!this.panel.HasChildren)
            {
                return new ZeroFlow(this.panel);
            }
            if (this.IsFlowVertical())
            {
                return new VerticalFlow(this.panel);
            }
            return new HorizontalFlow(this.panel);
        }
        /// <summary>
        /// Vertical unless some control starts to the right of the previous one's right edge. With
        /// fewer than two controls it counts as vertical. With A.Right 100 and B.Left 106 the flow
        /// is horizontal; with B.Left 100 it still counts as vertical, since the test is strict.
        /// </summary>
        private bool IsFlowVertical()
        {
            Control.ControlCollection controls = this.panel.Controls;
            if (controls.Count < 2)
            {
                return true;
            }
            for (int i = 1; i < controls.Count; i++)
            {
                if (controls[i - 1].Right < controls[i].Left)
                {
                    return false;
                }
            }
            return true;
        }
        private void panel_Paint(object sender, PaintEventArgs e)
        {
            this.fdds.Draw(e);
        }
        private void stackPanel_HandleDestroyed(object sender, EventArgs e)
        {
            this.Dispose();
        }
        private void Recreate(object sender, LayoutEventArgs e)
        {
            // Checked again on every layout because the panel's properties can change after
            // construction; the exception is raised from inside the Layout event.
            if (this.panel.FlowDirection != FlowDirection.LeftToRight || this.panel.RightToLeft != RightToLeft.No)
            {
                throw new NotSupportedException("FlowDirection.LeftToRight, RightToLeft.No 以外は未対応です");
            }
            if (this.fdds != null)
            {
                // The old strategy is disposed so its beam path is freed before the replacement is
                // built.
                this.fdds.Dispose();
            }
            this.fdds = this.GetFdds();
        }
        #region IDisposable メンバ

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (this.panel != null)
                    {
                        // A new delegate removes the handler because delegates compare equal by
                        // target and method.
                        this.panel.Layout -= new LayoutEventHandler(Recreate);
                        this.panel.HandleDestroyed -= new EventHandler(stackPanel_HandleDestroyed);
                        this.panel.Paint -= new PaintEventHandler(panel_Paint);
                        // Repainting after the Paint handler is removed clears any beam still on
                        // screen.
                        this.panel.Refresh();
                        this.panel = null;
                    }
                    if (this.fdds != null)
                    {
                        this.fdds.Dispose();
                        this.fdds = null;
                    }
                }
            }
            this.disposed = true;
        }
        #endregion

        public Point PointToVertualClientPoint(Point rp)
        {
            return new Point(
                rp.X - this.panel.AutoScrollPosition.X,
                rp.Y - this.panel.AutoScrollPosition.Y);
        }
        public int PointToInsertIndex(int x, int y)
        {
            // x and y are screen coordinates, as in DragEventArgs; they become client and then
            // virtual coordinates before the lookup.
            Point cp = this.panel.PointToClient(new Point(x, y));
            Point p = this.PointToVertualClientPoint(cp);
            return this.fdds.PointToInsertIndex(p);
        }
        public bool ContainsClientRectangle(DragEventArgs e)
        {
            Point p = this.panel.PointToClient(new Point(e.X, e.Y));
            // Outside the client area the effect is also set to None, so callers can simply
            // return.
            if (!this.panel.ClientRectangle.Contains(p))
            {
                e.Effect = DragDropEffects.None;
                return false;
            }
            return true;
        }
        public bool AllowDragDropMoveAndCopy(DragEventArgs e) {
            // KeyState bit 4 is Shift and 8 is Ctrl. Shift asks for move and Ctrl for copy; with
            // neither key, move is used when allowed. With Ctrl held and only Move allowed the
            // result is Move; with Shift held and only Copy allowed it is None.
            if ((e.KeyState & 4) != 0 && (e.AllowedEffect & DragDropEffects.Move) != 0) {//移動
                e.Effect = DragDropEffects.Move;
                return true;
            } else if ((e.KeyState & 8) != 0 && (e.AllowedEffect & DragDropEffects.Copy) != 0) {//コピー
                e.Effect = DragDropEffects.Copy;
                return true;
            } else if ((e.AllowedEffect & DragDropEffects.Move) != 0) {//移動
                e.Effect = DragDropEffects.Move;
                return true;
            } else {//それ以外:ドロップ不可
                e.Effect = DragDropEffects.None;
                return false;
            }
        }
    }
}
