/*
 * Base for the strategies that map a pointer in a FlowLayoutPanel to an insertion index and show
 * the insertion beam. Subclasses provide the beam and PointToInsertIndex. The nested Cell type
 * wraps one child control as a rectangle that includes its margins, in coordinates that do not
 * depend on scrolling, and subclasses use it for hit tests and beam placement. Draw is called from
 * the panel's paint handler and passes AutoScrollPosition so the beam moves with the scrolled
 * content. Only left-to-right, non-mirrored panels are accepted.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System;

namespace SHARP.Advance.Win.UserControls.DragDropSupport {
    public abstract class FlowBase : IDisposable {
        /// <summary>
        /// Negative sentinel results of PointToInsertIndex, so they can never equal a real control
        /// index.
        /// </summary>
        public const int NotContain = -2;
        public const int OnSource = -3;
        protected FlowLayoutPanel panel;
        /// <summary>
        /// Left null here for subclasses to set; Draw tolerates null, but MoveBeam requires a beam.
        /// </summary>
        protected Beam beam;
        protected int sourceIndex;
        private bool disposed = false;

        public FlowBase(FlowLayoutPanel panel) {
            // FlowDirection.LeftToRight, RightToLeft.No 以外にした場合、なにかやばげなことが起こるかもしれない。
            if (panel.FlowDirection != FlowDirection.LeftToRight || panel.RightToLeft != RightToLeft.No) {
                throw new NotSupportedException("FlowDirection.LeftToRight, RightToLeft.No 以外は未対応です");
            }
            this.panel = panel;
            this.sourceIndex = NotContain;
        }
        public void Draw(PaintEventArgs e) {
            if (this.beam != null) {
                // Passing AutoScrollPosition turns virtual coordinates back into client ones:
                // virtual y 150 plus -120 gives client y 30.
                beam.Draw(e, this.panel.AutoScrollPosition);
            }
        }
        /// <summary>
        /// AutoScrollPosition is zero or negative when the panel is scrolled, so subtracting it
        /// adds the scroll distance: with the panel scrolled down 120, client y 30 becomes virtual
        /// y 150.
        /// </summary>
        protected Point PointToVertualClientPoint(Point rp) {
            return new Point(
                rp.X - this.panel.AutoScrollPosition.X,
                rp.Y - this.panel.AutoScrollPosition.Y);
        }
        public void MoveBeam(int x, int y, int length) {
            // Coordinates are virtual; Beam.Move refreshes the panel itself.
            this.beam.Move(new Point(x, y), length, this.panel);
        }
        public abstract int PointToInsertIndex(Point p);
        /// <summary>
        /// Each cell's rectangle grows by the control's margin, so the gaps between controls fall
        /// inside a cell.
        /// </summary>
        protected abstract class Cell : IComparablePoint {
            public const int Margin = 2;
            protected readonly int index;
            protected readonly Control control;
            protected Rectangle rectangle;
            public int ControlIndex { get { return this.index; } }
            public Control Control { get { return this.control; } }
            public int Top {
                get { return this.rectangle.Y; }
                // Setting Top keeps the height and so moves Bottom as well; when both change, set
                // Top before Bottom or the new bottom is lost.
                set { this.rectangle.Y = value; }
            }
            public int Bottom {
                get { return this.rectangle.Bottom; }
                set { this.rectangle.Height = value - this.rectangle.Y; }
            }
            public int Left {
                get { return this.rectangle.X; }
                set { this.rectangle.X = value; }
            }
            public int Right {
                get { return this.rectangle.Right; }
                set { this.rectangle.Width = value - this.rectangle.X; }
            }
            public Cell(int index, Control c, FlowBase fdds) {
                this.index = index;
                this.control = c;
                Point p = fdds.PointToVertualClientPoint(c.Location);
                // E.g. an unscrolled control at (10,10), size 80x20, with a margin of 3 on every
                // side gives the rectangle (7,7,86,26).
                this.rectangle = new Rectangle(
                    p.X - c.Margin.Left, p.Y - c.Margin.Top,
                    c.Bounds.Width + c.Margin.Horizontal,
                    c.Bounds.Height + c.Margin.Vertical);
            }
            /// <summary>
            /// True only for a control that implements IDragSource and reports IsSource; any other
            /// control gives false.
            /// </summary>
            public bool IsOnSource {
                get {
                    IDragSource ds = this.control as IDragSource;
                    if (ds == null) { return false; }
                    return ds.IsSource;
                }
            }
            public abstract int PointToInsertIndex(Point p, int diff);
            public abstract void MoveBeamCellGap(Cell nextCell, FlowBase flowBase);
            public abstract void MoveBeamFront(FlowBase flowBase);
            public abstract void MoveBeamBack(FlowBase flowBase);
            public abstract int ComparePoint(Point p);
            /// <summary>
            /// Calls are compiled only when the PAINT symbol is defined; it fills the cell with a
            /// vertical gradient where it meets the clip area.
            /// </summary>
            [Conditional("PAINT")]
            public void PaintCell(PaintEventArgs e, Point autoScrollPosition) {
                if (!e.ClipRectangle.IntersectsWith(this.rectangle) || this.control == null) {
                    return;
                }
                using (Brush brush = new LinearGradientBrush(this.rectangle, this.control.BackColor, Color.White, LinearGradientMode.Vertical)) {
                    e.Graphics.FillRectangle(brush, this.rectangle);
                }

            }
        }
        [Conditional("PAINT")]
        protected abstract void PaintCell(PaintEventArgs e);
        /// <summary>
        /// The beam is freed only on an explicit Dispose; a finalizer call only sets the flag.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (!this.disposed) {
                if (disposing) {
                    if (this.beam != null) {
                        this.beam.Dispose();
                        this.beam = null;
                    }
                }
            }
            this.disposed = true;
        }
        #region IDisposable メンバ

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        ~FlowBase() { this.Dispose(false); }
    }
}
