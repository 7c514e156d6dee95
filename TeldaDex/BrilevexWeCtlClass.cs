/*
 * Declares the managed wrapper for a COM ActiveX editing control. Every member is extern and
 * carries no body, so the runtime forwards each call to the COM object and returns whatever it
 * gives back. String parameters are marshalled as BSTRs, and object parameters and results as
 * VARIANTs. The class holds no managed state and adds no logic of its own. Callers reach it
 * through the interfaces it implements, and attach handlers to the control's events through
 * _IBrilevexWeCtlEvents_Event.
 */
namespace TeldaDex
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so callers reach the object
    /// only through the listed interfaces. The Guid is the CLSID the runtime uses to create the COM
    /// object when this ComImport class is instantiated. ComSourceInterfaces takes a list of names
    /// separated by null characters and ended by two of them. The TypeLibType flags mark the class
    /// as creatable and as a control.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0273C443-F192-4EF1-80E4-D0311C28AE7A")]
    [ComImport()]
    [ComSourceInterfaces("TeldaDex._IBrilevexWeCtlEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public class BrilevexWeCtlClass : IBrilevexWeCtl, BrilevexWeCtl, _IBrilevexWeCtlEvents_Event
    {
        
        /// <summary>
        /// Each DispId must equal the dispatch ID the control's type library gives that member, or
        /// dispatch calls reach the wrong method. Callers that omit bMergeBoundingPara pass 0.
        /// </summary>
        [DispId(14)]
        public virtual extern void InsertValue(
                        [In()] int position, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string newVal, 
                        [In()] int bMergeBoundingPara = 0);
        
        [DispId(15)]
        public virtual extern void OpenFile([In()] [MarshalAs(UnmanagedType.BStr)] string newVal);
        
        [DispId(16)]
        public virtual extern void ShowToolbar([In()] int index, [In()] int bShow);
        
        /// <summary>
        /// When bDialog is omitted it is 1. Like the other int switches here, the value goes to the
        /// control unchanged, with no conversion from bool.
        /// </summary>
        [DispId(17)]
        public virtual extern void PrintFile(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string path, 
                        [In()] int bDialog = 1);
        
        [DispId(18)]
        public virtual extern void EnableCommand(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string key, 
                        [In()] int bEnable);
        
        [DispId(22)]
        public virtual extern void SetCaretPos([In()] int pos);
        
        [DispId(23)]
        public virtual extern void DoCommand([In()] [MarshalAs(UnmanagedType.BStr)] string cmdstr);
        
        [DispId(24)]
        public virtual extern void SaveState([In()] [MarshalAs(UnmanagedType.BStr)] string nameID);
        
        [DispId(25)]
        public virtual extern void RestoreState(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string nameID);
        
        [DispId(26)]
        public virtual extern void SaveFile([In()] [MarshalAs(UnmanagedType.BStr)] string file);
        
        [DispId(27)]
        public virtual extern int GetFileNum([In()] int type);
        
        /// <summary>
        /// The ref VARIANT is marshalled in both directions. The control's result is therefore read
        /// from pVal after the call, and its runtime type is whatever the control stored there.
        /// </summary>
        [DispId(28)]
        public virtual extern void GetFileList([In()] int type, [In()] [Out()] 
                        [MarshalAs(UnmanagedType.Struct)] ref object pVal);
        
        [DispId(29)]
        public virtual extern void GotoBookmark(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string bookmark_name);
        
        [DispId(30)]
        public virtual extern void ShowCaret([In()] int flag);
        
        [DispId(31)]
        public virtual extern void ChangeLocalFileURL(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string newUrl);
        
        [DispId(32)]
        public virtual extern void EnableHorzScrollbar([In()] int flag);
        
        [DispId(33)]
        public virtual extern void EnableVertScrollbar([In()] int flag);
        
        /// <summary>
        /// The result is a VARIANT boxed as object rather than a bool. Callers must check or
        /// convert its type instead of casting blindly; IsCommandChecked below works the same way.
        /// </summary>
        [DispId(34)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object IsCommandEnabled(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string keyword);
        
        [DispId(35)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object IsCommandChecked(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string keyword);
        
        /// <summary>
        /// Marshalled in and out, so the control can replace pList. The caller reads the find list
        /// from it after the call.
        /// </summary>
        [DispId(36)]
        public virtual extern void GetFindString([In()] [Out()] 
                        [MarshalAs(UnmanagedType.Struct)] ref object pList);
        
        /// <summary>
        /// Although the parameter is ref, only [In] is applied. The VARIANT is passed to the
        /// control, and any changes the control makes are not copied back.
        /// </summary>
        [DispId(37)]
        public virtual extern void SetFindString([In()] [MarshalAs(UnmanagedType.Struct)] ref object pList);
        
        [DispId(38)]
        public virtual extern void InsertImage(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string src, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string alt);
        
        [DispId(39)]
        public virtual extern void InsertHyperlink(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string str, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string href);
        
        [DispId(40)]
        public virtual extern void SetPaperSize([In()] int type);
        
        /// <summary>
        /// Both sizes come back as VARIANTs that the caller must convert. GetCurrentCellWidth and
        /// GetCurrentCellHeight below return the same kind of value as plain ints.
        /// </summary>
        [DispId(41)]
        public virtual extern void GetCurrentCellSize(
                        [Out()] [MarshalAs(UnmanagedType.Struct)] out object pWidth, 
                        [Out()] [MarshalAs(UnmanagedType.Struct)] out object pHeight);
        
        /// <summary>
        /// Both width and height are passed together, so changing one dimension still requires
        /// supplying the other.
        /// </summary>
        [DispId(42)]
        public virtual extern void SetCurrentCellSize([In()] int width, [In()] int height);
        
        [DispId(43)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDocumentPath();
        
        [DispId(44)]
        public virtual extern int GetDocumentSize();
        
        [DispId(45)]
        public virtual extern int IsDirty();
        
        [DispId(46)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetExtendedTag();
        
        [DispId(47)]
        public virtual extern void DeleteParagraph([In()] int number);
        
        [DispId(48)]
        public virtual extern int GetParagraphCount();
        
        [DispId(49)]
        public virtual extern void SetBasicCSSFile([In()] [MarshalAs(UnmanagedType.BStr)] string fname);
        
        /// <summary>
        /// Takes a start and an end position; SetCaretPos and GetCaretPos use the same int
        /// positions.
        /// </summary>
        [DispId(50)]
        public virtual extern void SetSelection([In()] int spos, [In()] int epos);
        
        [DispId(51)]
        public virtual extern int GetCaretPos();
        
        [DispId(52)]
        public virtual extern int GetFindStringNum();
        
        [DispId(53)]
        public virtual extern void SetDirty([In()] int bDirty);
        
        [DispId(54)]
        public virtual extern void ShowRuler([In()] int bHorz, [In()] int bVert);
        
        [DispId(55)]
        public virtual extern void ShowTab([In()] int bShow);
        
        [DispId(56)]
        public virtual extern void CreateToolbar(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string contents);
        
        [DispId(57)]
        public virtual extern void SetDefaultFont(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string varFontName, 
                        [In()] int varFontSize, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string fixedFontName, 
                        [In()] int fixedFontSize);
        
        [DispId(58)]
        public virtual extern void LoadInitFile();
        
        [DispId(67)]
        public virtual extern void FtpUpload(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string host, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string path, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string docName);
        
        /// <summary>
        /// Takes the HTML as a BSTR and returns a new BSTR. The string passed in is not modified on
        /// the managed side.
        /// </summary>
        [DispId(70)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CleanupHTML([In()] 
                        [MarshalAs(UnmanagedType.BStr)] string html);
        
        [DispId(72)]
        public virtual extern int GetCurrentCellWidth();
        
        [DispId(73)]
        public virtual extern int GetCurrentCellHeight();
        
        [DispId(75)]
        public virtual extern void UnSelectBlock();
        
        /// <summary>
        /// The interface pointer the control returns is wrapped as an mshtml.IHTMLDocument2. Using
        /// this member therefore needs the mshtml interop types to be present.
        /// </summary>
        [DispId(77)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern mshtml.IHTMLDocument2 CreateDOM();
        
        [DispId(78)]
        public virtual extern void DeleteDom();
        
        /// <summary>
        /// Unlike FtpUpload, which returns nothing, this call passes the control's int result
        /// straight back to the caller without checking it.
        /// </summary>
        [DispId(79)]
        public virtual extern int FtpUploadFiles(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string host, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string path, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string files);
        
        [DispId(83)]
        public virtual extern int PrintToImage(
                        [In()] int width, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string fileName);
        
        [DispId(84)]
        public virtual extern int GetLocalFileSize([In()] [MarshalAs(UnmanagedType.BStr)] string fileName);
        
        /// <summary>
        /// When flag is omitted it is 0, so GetDocumentSizeEx() with no argument sends 0 to the
        /// control.
        /// </summary>
        [DispId(86)]
        public virtual extern int GetDocumentSizeEx([In()] int flag = 0);
        
        /// <summary>
        /// Takes the same command string as DoCommand, plus a second BSTR passed to the control
        /// as-is.
        /// </summary>
        [DispId(88)]
        public virtual extern void DoCommandEx([In()] [MarshalAs(UnmanagedType.BStr)] string cmdstr, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string parameter);
        
        [DispId(89)]
        public virtual extern void SaveFileEx(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string filePath, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string resourcePath);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so the caller gets no managed result to inspect.
        /// </summary>
        [DispId(94)]
        public virtual extern void CleanTempFolder();
    }
}
