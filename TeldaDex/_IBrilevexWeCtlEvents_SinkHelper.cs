/*
 * Implements the _IBrilevexWeCtlEvents event interface so that each incoming event call is relayed
 * to a matching public delegate field. Every interface method checks its own delegate and, when
 * one is assigned, calls it with the same arguments in the same order. Parameters passed by
 * reference go to the handler by reference, so a value the handler stores in them is what the
 * caller sees after the call returns. With no delegate assigned, a call does nothing and any ref
 * argument keeps the value the caller supplied. The fields start null, so an event only reaches a
 * handler once a delegate has been assigned.
 */
namespace TeldaDex {
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated for COM, so COM clients reach
    /// this object only through the interfaces it implements, here _IBrilevexWeCtlEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IBrilevexWeCtlEvents_SinkHelper : _IBrilevexWeCtlEvents {
        /// <summary>
        /// Each delegate field backs the interface method with the matching name, and a null field
        /// turns that event into a no-op. Assigning a field replaces the handler already there; to
        /// keep several, combine the delegates before assigning.
        /// </summary>
        public _IBrilevexWeCtlEvents_OnCommandEventHandler m_OnCommandDelegate;
        public _IBrilevexWeCtlEvents_OnKeyDownEventHandler m_OnKeyDownDelegate;
        public _IBrilevexWeCtlEvents_OnKeyCharEventHandler m_OnKeyCharDelegate;
        public _IBrilevexWeCtlEvents_OnKeyUpEventHandler m_OnKeyUpDelegate;
        public _IBrilevexWeCtlEvents_OnMouseActionEventHandler m_OnMouseActionDelegate;
        public _IBrilevexWeCtlEvents_OnCustomMenuEventHandler m_OnCustomMenuDelegate;
        public _IBrilevexWeCtlEvents_OnEditImageEventHandler m_OnEditImageDelegate;
        public _IBrilevexWeCtlEvents_OnFileBrowseEventHandler m_OnFileBrowseDelegate;
        public _IBrilevexWeCtlEvents_OnImageEventHandler m_OnImageDelegate;
        public _IBrilevexWeCtlEvents_OnHyperlinkEventHandler m_OnHyperlinkDelegate;
        public _IBrilevexWeCtlEvents_OnExtendedTagEventHandler m_OnExtendedTagDelegate;
        public _IBrilevexWeCtlEvents_IntoTableEventHandler m_IntoTableDelegate;
        public _IBrilevexWeCtlEvents_OutofTableEventHandler m_OutofTableDelegate;
        public _IBrilevexWeCtlEvents_IntoCellEventHandler m_IntoCellDelegate;
        public _IBrilevexWeCtlEvents_OutofCellEventHandler m_OutofCellDelegate;
        public _IBrilevexWeCtlEvents_OnInitCompletedEventHandler m_OnInitCompletedDelegate;
        public _IBrilevexWeCtlEvents_AfterFileLoadEventHandler m_AfterFileLoadDelegate;
        public _IBrilevexWeCtlEvents_BeforeFileLoadEventHandler m_BeforeFileLoadDelegate;
        public _IBrilevexWeCtlEvents_OverHyperlinkEventHandler m_OverHyperlinkDelegate;
        public _IBrilevexWeCtlEvents_OnFtpUploadCompletedEventHandler m_OnFtpUploadCompletedDelegate;
        public _IBrilevexWeCtlEvents_OnTabChangedEventHandler m_OnTabChangedDelegate;
        public _IBrilevexWeCtlEvents_OnBeforePasteEventHandler m_OnBeforePasteDelegate;
        /// <summary>
        /// Set to 0 by the constructor; no method in this class reads or changes it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Example: the caller passes b holding some value; if a handler sets b to true, the caller
        /// reads true afterward, and without a handler b comes back untouched.
        /// </summary>
        public void OnCommand(string a, ref object b) {
            if ((this.m_OnCommandDelegate != null)) {
                // If the delegate combines several handlers, they run in turn and each sees the
                // value of b left by the one before, so the last handler decides what returns to
                // the caller.
                this.m_OnCommandDelegate(a, ref b);
                // This return only ends the method early; nothing follows the if, so removing it
                // changes nothing.
                return;
            }
        }
        public void OnKeyDown(int a, ref object b) {
            if ((this.m_OnKeyDownDelegate != null)) {
                this.m_OnKeyDownDelegate(a, ref b);
                return;
            }
        }
        public void OnKeyChar(int a, ref object b) {
            if ((this.m_OnKeyCharDelegate != null)) {
                this.m_OnKeyCharDelegate(a, ref b);
                return;
            }
        }
        public void OnKeyUp(int a, ref object b) {
            if ((this.m_OnKeyUpDelegate != null)) {
                this.m_OnKeyUpDelegate(a, ref b);
                return;
            }
        }
        /// <summary>
        /// The five ints are forwarded in order unchanged; only f can carry a value back to the
        /// caller.
        /// </summary>
        public void OnMouseAction(int a, int b, int c, int d, int e, ref object f) {
            if ((this.m_OnMouseActionDelegate != null)) {
                this.m_OnMouseActionDelegate(a, b, c, d, e, ref f);
                return;
            }
        }
        /// <summary>
        /// No parameter is by reference, so the handler cannot hand anything back through this
        /// call.
        /// </summary>
        public void OnCustomMenu(int a) {
            if ((this.m_OnCustomMenuDelegate != null)) {
                this.m_OnCustomMenuDelegate(a);
                return;
            }
        }
        /// <summary>
        /// All fifteen arguments are matched by position, so the delegate's parameter order must
        /// stay the same as this signature; several neighbours share a type (strings a to e, ints k
        /// to n), and a reordering would compile but hand values to the wrong parameters.
        /// </summary>
        public void OnEditImage(string a, string b, string c, string d, string e, int f, int g, string h, string i, string j, int k, int l, int m, int n, ref object o) {
            if ((this.m_OnEditImageDelegate != null)) {
                this.m_OnEditImageDelegate(a, b, c, d, e, f, g, h, i, j, k, l, m, n, ref o);
                return;
            }
        }
        /// <summary>
        /// Both b and c are passed by reference, so the handler can return two separate values
        /// through one call.
        /// </summary>
        public void OnFileBrowse(string a, ref object b, ref object c) {
            if ((this.m_OnFileBrowseDelegate != null)) {
                this.m_OnFileBrowseDelegate(a, ref b, ref c);
                return;
            }
        }
        public void OnImage(string a, string b) {
            if ((this.m_OnImageDelegate != null)) {
                this.m_OnImageDelegate(a, b);
                return;
            }
        }
        public void OnHyperlink(string a) {
            if ((this.m_OnHyperlinkDelegate != null)) {
                this.m_OnHyperlinkDelegate(a);
                return;
            }
        }
        public void OnExtendedTag(string a, ref object b) {
            if ((this.m_OnExtendedTagDelegate != null)) {
                this.m_OnExtendedTagDelegate(a, ref b);
                return;
            }
        }
        /// <summary>
        /// Takes no arguments, so the handler learns only that the event occurred.
        /// </summary>
        public void IntoTable() {
            if ((this.m_IntoTableDelegate != null)) {
                this.m_IntoTableDelegate();
                return;
            }
        }
        public void OutofTable() {
            if ((this.m_OutofTableDelegate != null)) {
                this.m_OutofTableDelegate();
                return;
            }
        }
        public void IntoCell(int a) {
            if ((this.m_IntoCellDelegate != null)) {
                this.m_IntoCellDelegate(a);
                return;
            }
        }
        public void OutofCell(int a) {
            if ((this.m_OutofCellDelegate != null)) {
                this.m_OutofCellDelegate(a);
                return;
            }
        }
        /// <summary>
        /// Fires with no data; a handler that needs state must read it from elsewhere.
        /// </summary>
        public void OnInitCompleted() {
            if ((this.m_OnInitCompletedDelegate != null)) {
                this.m_OnInitCompletedDelegate();
                return;
            }
        }
        public void AfterFileLoad(int a) {
            if ((this.m_AfterFileLoadDelegate != null)) {
                this.m_AfterFileLoadDelegate(a);
                return;
            }
        }
        public void BeforeFileLoad(string a) {
            if ((this.m_BeforeFileLoadDelegate != null)) {
                this.m_BeforeFileLoadDelegate(a);
                return;
            }
        }
        public void OverHyperlink(string a) {
            if ((this.m_OverHyperlinkDelegate != null)) {
                this.m_OverHyperlinkDelegate(a);
                return;
            }
        }
        /// <summary>
        /// a and b are passed into the handler by value; only c flows back to the caller.
        /// </summary>
        public void OnFtpUploadCompleted(int a, string b, ref object c) {
            if ((this.m_OnFtpUploadCompletedDelegate != null)) {
                this.m_OnFtpUploadCompletedDelegate(a, b, ref c);
                return;
            }
        }
        public void OnTabChanged(int a) {
            if ((this.m_OnTabChangedDelegate != null)) {
                this.m_OnTabChangedDelegate(a);
                return;
            }
        }
        /// <summary>
        /// The string is passed by value, so changes the handler makes to its own copy do not reach
        /// the caller.
        /// </summary>
        public void OnBeforePaste(string a) {
            if ((this.m_OnBeforePasteDelegate != null)) {
                this.m_OnBeforePasteDelegate(a);
                return;
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly can create instances. Setting the cookie to 0
        /// and every delegate to null gives the same values the fields would have by default, so
        /// each event is dropped until its field is assigned.
        /// </summary>
        internal _IBrilevexWeCtlEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnCommandDelegate = null;
            this.m_OnKeyDownDelegate = null;
            this.m_OnKeyCharDelegate = null;
            this.m_OnKeyUpDelegate = null;
            this.m_OnMouseActionDelegate = null;
            this.m_OnCustomMenuDelegate = null;
            this.m_OnEditImageDelegate = null;
            this.m_OnFileBrowseDelegate = null;
            this.m_OnImageDelegate = null;
            this.m_OnHyperlinkDelegate = null;
            this.m_OnExtendedTagDelegate = null;
            this.m_IntoTableDelegate = null;
            this.m_OutofTableDelegate = null;
            this.m_IntoCellDelegate = null;
            this.m_OutofCellDelegate = null;
            this.m_OnInitCompletedDelegate = null;
            this.m_AfterFileLoadDelegate = null;
            this.m_BeforeFileLoadDelegate = null;
            this.m_OverHyperlinkDelegate = null;
            this.m_OnFtpUploadCompletedDelegate = null;
            this.m_OnTabChangedDelegate = null;
            this.m_OnBeforePasteDelegate = null;
        }
    }
}
