/*
 * Declares the COM interface through which managed code drives an editing control that works on
 * documents, files, toolbars, commands, selections and MSHTML document objects. Each member
 * carries a DISPID, so a late-bound IDispatch call reaches the same entry as an early-bound vtable
 * call. Strings cross as BSTRs, loosely typed values as VARIANTs held in object, and on/off
 * switches as plain int. Callers get this interface by casting the control's runtime callable
 * wrapper to it, which asks the control for the GUID below.
 */
namespace TeldaDex {
    using System.Runtime.InteropServices;
    using mshtml;
    
    
    /// <summary>
    /// ComImport means the runtime supplies no body and every call goes to the COM object. The GUID
    /// must equal the interface ID the control exposes, or the cast to this interface throws
    /// InvalidCastException.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("2D177C63-12C6-45DF-B35F-5B6EC7195966")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IBrilevexWeCtl {
        [DispIdAttribute(14)]
        void InsertValue([InAttribute()] int position, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string newVal, [InAttribute()] int bMergeBoundingPara = 0);
        
        [DispIdAttribute(15)]
        void OpenFile([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string newVal);
        
        [DispIdAttribute(16)]
        void ShowToolbar([InAttribute()] int index, [InAttribute()] int bShow);
        
        [DispIdAttribute(17)]
        void PrintFile([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string path, [InAttribute()] int bDialog = 1);
        
        [DispIdAttribute(18)]
        void EnableCommand([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string key, [InAttribute()] int bEnable);
        
        [DispIdAttribute(22)]
        void SetCaretPos([InAttribute()] int pos);
        
        [DispIdAttribute(23)]
        void DoCommand([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string cmdstr);
        
        [DispIdAttribute(24)]
        void SaveState([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string nameID);
        
        [DispIdAttribute(25)]
        void RestoreState([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string nameID);
        
        [DispIdAttribute(26)]
        void SaveFile([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string file);
        
        [DispIdAttribute(27)]
        int GetFileNum([InAttribute()] int type);
        
        /// <summary>
        /// The control writes a VARIANT into pVal, and the control decides its content type.
        /// Callers must check the object before casting it.
        /// </summary>
        [DispIdAttribute(28)]
        void GetFileList([InAttribute()] int type, [InAttribute()] [OutAttribute()] [MarshalAs(UnmanagedType.Struct)] ref object pVal);
        
        [DispIdAttribute(29)]
        void GotoBookmark([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bookmark_name);
        
        [DispIdAttribute(30)]
        void ShowCaret([InAttribute()] int flag);
        
        [DispIdAttribute(31)]
        void ChangeLocalFileURL([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string newUrl);
        
        [DispIdAttribute(32)]
        void EnableHorzScrollbar([InAttribute()] int flag);
        
        [DispIdAttribute(33)]
        void EnableVertScrollbar([InAttribute()] int flag);
        
        /// <summary>
        /// The answer comes back as a VARIANT rather than a bool, so callers convert it themselves.
        /// IsCommandChecked below behaves the same way.
        /// </summary>
        [DispIdAttribute(34)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IsCommandEnabled([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string keyword);
        
        [DispIdAttribute(35)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IsCommandChecked([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string keyword);
        
        /// <summary>
        /// This and SetFindString are the read and write halves of the find-string list, and both
        /// pass the value as a VARIANT by reference. GetFindStringNum (DISPID 52) reports a count
        /// separately.
        /// </summary>
        [DispIdAttribute(36)]
        void GetFindString([InAttribute()] [OutAttribute()] [MarshalAs(UnmanagedType.Struct)] ref object pList);
        
        [DispIdAttribute(37)]
        void SetFindString([InAttribute()] [MarshalAs(UnmanagedType.Struct)] ref object pList);
        
        [DispIdAttribute(38)]
        void InsertImage([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string src, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string alt);
        
        [DispIdAttribute(39)]
        void InsertHyperlink([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string str, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string href);
        
        [DispIdAttribute(40)]
        void SetPaperSize([InAttribute()] int type);
        
        /// <summary>
        /// Both sizes arrive as VARIANTs through out parameters, and the caller must unbox them.
        /// </summary>
        [DispIdAttribute(41)]
        void GetCurrentCellSize([MarshalAs(UnmanagedType.Struct)] out object pWidth, [MarshalAs(UnmanagedType.Struct)] out object pHeight);
        
        [DispIdAttribute(42)]
        void SetCurrentCellSize([InAttribute()] int width, [InAttribute()] int height);
        
        [DispIdAttribute(43)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDocumentPath();
        
        [DispIdAttribute(44)]
        int GetDocumentSize();
        
        [DispIdAttribute(45)]
        int IsDirty();
        
        [DispIdAttribute(46)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetExtendedTag();
        
        [DispIdAttribute(47)]
        void DeleteParagraph([InAttribute()] int number);
        
        [DispIdAttribute(48)]
        int GetParagraphCount();
        
        [DispIdAttribute(49)]
        void SetBasicCSSFile([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string fname);
        
        [DispIdAttribute(50)]
        void SetSelection([InAttribute()] int spos, [InAttribute()] int epos);
        
        [DispIdAttribute(51)]
        int GetCaretPos();
        
        [DispIdAttribute(52)]
        int GetFindStringNum();
        
        [DispIdAttribute(53)]
        void SetDirty([InAttribute()] int bDirty);
        
        [DispIdAttribute(54)]
        void ShowRuler([InAttribute()] int bHorz, [InAttribute()] int bVert);
        
        [DispIdAttribute(55)]
        void ShowTab([InAttribute()] int bShow);
        
        [DispIdAttribute(56)]
        void CreateToolbar([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string contents);
        
        [DispIdAttribute(57)]
        void SetDefaultFont([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string varFontName, [InAttribute()] int varFontSize, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string fixedFontName, [InAttribute()] int fixedFontSize);
        
        [DispIdAttribute(58)]
        void LoadInitFile();
        
        [DispIdAttribute(67)]
        void FtpUpload([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string host, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string path, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string docName);
        
        [DispIdAttribute(70)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CleanupHTML([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string html);
        
        [DispIdAttribute(72)]
        int GetCurrentCellWidth();
        
        [DispIdAttribute(73)]
        int GetCurrentCellHeight();
        
        [DispIdAttribute(75)]
        void UnSelectBlock();
        
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper typed as the
        /// MSHTML document interface.
        /// </summary>
        [DispIdAttribute(77)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLDocument2 CreateDOM();
        
        [DispIdAttribute(78)]
        void DeleteDom();
        
        [DispIdAttribute(79)]
        int FtpUploadFiles([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string host, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string path, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string files);
        
        [DispIdAttribute(83)]
        int PrintToImage([InAttribute()] int width, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string fileName);
        
        [DispIdAttribute(84)]
        int GetLocalFileSize([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string fileName);
        
        /// <summary>
        /// When no flag is given, 0 is sent to the control.
        /// </summary>
        [DispIdAttribute(86)]
        int GetDocumentSizeEx([InAttribute()] int flag = 0);
        
        [DispIdAttribute(88)]
        void DoCommandEx([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string cmdstr, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string parameter);
        
        [DispIdAttribute(89)]
        void SaveFileEx([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string filePath, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string resourcePath);
        
        /// <summary>
        /// Add any new member after this one, with a new DISPID, so that earlier vtable slots keep
        /// their positions.
        /// </summary>
        [DispIdAttribute(94)]
        void CleanTempFolder();
    }
}
