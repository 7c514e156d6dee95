/*
 * Declares one delegate type per event of _IBrilevexWeCtlEvents. Each handler either takes a
 * single int argument (a status, a cell index, a custom menu id or a tab) or takes no arguments,
 * and returns nothing.
 */
namespace TeldaDex
{
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// ComVisible(false) keeps this delegate out of COM type export. InAttribute marshals the int
    /// into the handler only, so nothing is copied back.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _IBrilevexWeCtlEvents_AfterFileLoadEventHandler([InAttribute()] int status);
    
    [ComVisibleAttribute(false)]
    public delegate void _IBrilevexWeCtlEvents_IntoCellEventHandler([InAttribute()] int index);
    
    [ComVisibleAttribute(false)]
    public delegate void _IBrilevexWeCtlEvents_IntoTableEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void _IBrilevexWeCtlEvents_OnCustomMenuEventHandler([InAttribute()] int customid);
    
    [ComVisibleAttribute(false)]
    public delegate void _IBrilevexWeCtlEvents_OnInitCompletedEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void _IBrilevexWeCtlEvents_OnTabChangedEventHandler([InAttribute()] int tab);
    
    /// <summary>
    /// Takes the same index argument as the IntoCell handler.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _IBrilevexWeCtlEvents_OutofCellEventHandler([InAttribute()] int index);
    
    [ComVisibleAttribute(false)]
    public delegate void _IBrilevexWeCtlEvents_OutofTableEventHandler();
}
