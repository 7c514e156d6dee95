/*
 * Draws an insertion marker on a control as a filled black polygon, laid out horizontally or
 * vertically with a given length. Move records the position and length, rebuilds the cached shape
 * only when the length changes, and refreshes the control. The control's paint handler must then
 * call Draw, which places a copy of the shape at the stored location plus a scroll offset. Erase
 * hides the marker by clearing the visible flag and refreshing. The shape is owned by the Beam and
 * released by Dispose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SHARP.Advance.Win.UserControls.DragDropSupport
{
    public sealed class Beam: IDisposable
    {
        public enum BeamDirection { Vertical, Horizontal }
        /// <summary>
        /// Shape built at the origin in local coordinates; Draw moves a copy to the real position,
        /// so only a change of length needs a new path.
        /// </summary>
        private GraphicsPath beam;
        private BeamDirection direction;
        private Point location;
        /// <summary>
        /// Starts at 0, so a first Move with length 0 never builds a path and Draw has nothing to
        /// fill.
        /// </summary>
        private int length;
        private bool visible;
        private bool disposed = false;
        public Beam(BeamDirection direction)
        {
            this.direction = direction;
            this.visible = true;
        }
        ~Beam() { this.Dispose(false); }
        public void Move(Point location, int length, Control control)
        {
            // Same position and size: repaint only if the marker was erased, so repeated calls
            // with the same values cause no refresh.
            if (this.location == location && this.length == length)
            {//動いていない場合
                if (!this.visible)
                {
                    this.visible = true;
                    control.Refresh();
                }
                return;
            }
            this.visible = true;
            // Only the position changed; the cached shape is reused because Draw applies the
            // location itself.
            if (this.length == length)
            {//位置は動いたが、サイズは変わっていない場合
                this.location = location;
                control.Refresh();
                return;
            }
            //本当に動いた場合
            this.location = location;
            this.length = length;
            // The old path is disposed before it is replaced so its native resources are not left
            // to the finalizer.
            if (this.beam != null)
            {
                this.beam.Dispose();
                this.beam = null;
            }
            if (this.direction == BeamDirection.Horizontal)
            {
                this.beam = CreateHBeam(length);
            }
            else
            {
                this.beam = CreateVBeam(length);
            }
            control.Refresh();
        }
        public void Erase(Control control)
        {
            this.visible = false;
            control.Refresh();
        }
        public void Draw(PaintEventArgs e, Point diff)
        {
            if (this.beam != null && this.visible)
            {
                // The cached path is cloned so that it stays at the origin; transforming it in
                // place would add the offset again on every paint.
                using (GraphicsPath path = (GraphicsPath)this.beam.Clone())
                {
                    using (Matrix matrix = new Matrix())
                    {
                        // diff is the scroll offset, e.g. location (10,50) with diff (0,-20) draws
                        // at (10,30).
                        matrix.Translate(this.location.X + diff.X, this.location.Y + diff.Y);
                        path.Transform(matrix);
                    }
                    e.Graphics.FillPath(Brushes.Black, path);
                }
            }
        }
        /// <summary>
        /// The first four points stay near x=0 and the last four are shifted right by length, so
        /// the shape spans the requested length; with length 100 the point (-3,0) becomes (97,0).
        /// </summary>
        private static GraphicsPath CreateHBeam(int length)
        {
            Point[] point = new Point[]{
                new Point(2,2),
                new Point(0,4),
                new Point(0,-3),
                new Point(3,0),
                new Point(-3,0),
                new Point(0,-3),
                new Point(0,4),
                new Point(-3,1)
            };
            for (int i = 4; i < point.Length; i++)
            {
                point[i].X += length;
            }
            GraphicsPath beam = new GraphicsPath(FillMode.Winding);
            beam.AddPolygon(point);
            beam.CloseAllFigures();
            return beam;
        }
        /// <summary>
        /// Same layout along Y: the last four points are shifted down by length, so with length 100
        /// the point (2,-3) becomes (2,97).
        /// </summary>
        private static GraphicsPath CreateVBeam(int length)
        {
            Point[] point = new Point[]{
                new Point(0,2),
                new Point(-2,0),
                new Point(4,0),
                new Point(2,2),
                new Point(2,-3),
                new Point(5,0),
                new Point(-3,0),
                new Point(0,-3)
            };
            for (int i = 4; i < point.Length; i++)
            {
                point[i].Y += length;
            }
            GraphicsPath beam = new GraphicsPath(FillMode.Winding);
            beam.AddPolygon(point);
            beam.CloseAllFigures();
            return beam;
        }

        #region IDisposable メンバ

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The path is freed only on an explicit Dispose; a finalizer call only marks the object
        /// disposed.
        /// </summary>
        private void Dispose(bool disposing) {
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
        #endregion
    }
}
