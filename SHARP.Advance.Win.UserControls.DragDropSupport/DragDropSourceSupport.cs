/*
 * Supports a control acting as a drag source. An instance is created at mouse-down with that mouse
 * position and builds a threshold box around it, sized by the system drag size. IsDragDrop, called
 * on mouse moves, reports that a drag should start once the left button is held and the pointer
 * leaves the box. GiveFeedback swaps in custom cursors made from the control by
 * DragDropCursor.ConvertToCursor, and QueryContinueDrag turns a drop outside the owning form into
 * a cancel. Dispose restores the default cursor and frees the cursors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserControls.DragDropSupport
{
    public sealed class DragDropSourceSupport : IDisposable
    {
        private Control control;
        private Rectangle dragBoxFromMouseDown;
        private CursorSet cursorSet;
        private bool disposed = false;
        public DragDropSourceSupport(Control c, MouseEventArgs e)
        {
            this.control = c;
            // The box is centred on the press point: with a 4x4 drag size and a press at (50,30)
            // the box is (48,28,4,4), so small jitter does not start a drag.
            Size dragSize = System.Windows.Forms.SystemInformation.DragSize;
            Point p = new Point(
                e.X - dragSize.Width / 2,
                e.Y - dragSize.Height / 2);
            this.dragBoxFromMouseDown = new Rectangle(p, dragSize);
        }
        ~DragDropSourceSupport() { this.Dispose(false); }
        private void CreateCursor()
        {
            // Built lazily on first need and owned by this object until Dispose.
            this.cursorSet = DragDropCursor.ConvertToCursor(this.control);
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
                    if (this.cursorSet != null)
                    {
                        // The current cursor is reset first so it no longer points at a cursor
                        // that is about to be destroyed.
                        Cursor.Current = Cursors.Default;
                        this.cursorSet.Dispose();
                        this.cursorSet = null;
                    }
                }
            }
            this.disposed = true;
        }
        #endregion

        public bool IsDragDrop(MouseEventArgs e)
        {
            //左ボタンが押されていて、マウスが動いた(ドラッグボックスから外に出た)時
            if ((e.Button & MouseButtons.Left) == 0)
            {
                return false;
            }
            if (this.dragBoxFromMouseDown == Rectangle.Empty)
            {
                return false;
            }
            // Contains counts the left and top edges as inside and the right and bottom edges as
            // outside.
            if (this.dragBoxFromMouseDown.Contains(e.X, e.Y))
            {//まだドラッグ操作中ではない。
                return false;
            }
            //ドラッグ操作を行う
            if (this.cursorSet == null)
            {
                // Created once; later calls reuse the same set.
                this.CreateCursor();
            }
            return true;
        }
        public void GiveFeedback(GiveFeedbackEventArgs e)
        {
            // Feedback can arrive before IsDragDrop has built the set, so it is created here too.
            if (this.cursorSet == null)
            {
                this.CreateCursor();
            }
            // Move wins whenever its flag is set, even in combination with others; Copy shows the
            // copy cursor (the plus mark) and any other effect the None cursor.
            if ((e.Effect & DragDropEffects.Move) != 0)
            {
                // UseDefaultCursors must be false, or the system cursor replaces the one set here.
                e.UseDefaultCursors = false;
                Cursor.Current = cursorSet.Move;
            }
            else if (e.Effect == DragDropEffects.None)
            {
                e.UseDefaultCursors = false;
                Cursor.Current = cursorSet.None;
            }
            else
            {
                e.UseDefaultCursors = false;
                Cursor.Current = (e.Effect & DragDropEffects.Copy) != 0 ? cursorSet.Copy : cursorSet.None;
            }
        }
        public void QueryContinueDrag(QueryContinueDragEventArgs e)
        {
            if (e.Action == DragAction.Drop)
            {
                // The form's top-level control is used when the form is nested inside another, so
                // the bounds checked are those of the outer window.
                Form form = this.control.FindForm();
                if (form.TopLevelControl != null)
                {
                    form = (Form)form.TopLevelControl;
                }
                // DesktopBounds is relative to the working area, so the screen mouse position is
                // shifted by the working area's origin; e.g. a working area starting at (40,0)
                // turns screen point (140,100) into (100,100).
                Point p = Screen.GetWorkingArea(form).Location;
                if (Control.MousePosition.X - p.X < form.DesktopBounds.Left ||
                    Control.MousePosition.X - p.X > form.DesktopBounds.Right ||
                    Control.MousePosition.Y - p.Y < form.DesktopBounds.Top ||
                    Control.MousePosition.Y - p.Y > form.DesktopBounds.Bottom)
                {
                    //フォームの外にドロップしたらキャンセル
                    e.Action = DragAction.Cancel;
                }
            }
        }
    }
}
