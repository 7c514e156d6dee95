/*
 * Holds the three cursors used while dragging, for move, copy and no-drop, in public fields that
 * the creator fills in. Disposing the set takes ownership of them: for each cursor that is not
 * null it destroys the native icon handle through user32 on Windows NT platforms and then disposes
 * the Cursor object.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace SHARP.Advance.Win.UserControls.DragDropSupport
{
    public sealed class CursorSet : IDisposable
    {
        public Cursor Move;
        public Cursor Copy;
        public Cursor None;
        private bool disposed = false;
        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "DestroyIcon")]
        private static extern bool DestroyIconWin32(IntPtr handle);
        // user32 exists only on Windows; under Mono the handle belongs to the Cursor alone.
        private static bool DestroyIcon(IntPtr handle) { return Environment.OSVersion.Platform == PlatformID.Win32NT && DestroyIconWin32(handle); }
        ~CursorSet() { this.Dispose(false); }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Runs the cleanup only on an explicit Dispose; a finalizer call just sets the flag. Null
        /// fields are skipped, so a partly filled set can be disposed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (this.Move != null)
                    {
                        // The handle is read and destroyed before the Cursor itself is disposed.
                        DestroyIcon(this.Move.Handle);
                        this.Move.Dispose();
                    }
                    if (this.Copy != null)
                    {
                        DestroyIcon(this.Copy.Handle);
                        this.Copy.Dispose();
                    }
                    if (this.None != null)
                    {
                        DestroyIcon(this.None.Handle);
                        this.None.Dispose();
                    }
                }
            }
            this.disposed = true;
        }
    }
}
