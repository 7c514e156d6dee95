// Stands in for the parts of the ActiveX HTML editor's type library (TeldaDex interop assembly) that the
// interop files in TeldaDex/ name but do not hold: the remaining event delegates, the event
// interfaces, the coclass interface and the Finalize half of the event provider; and for
// mshtml.IHTMLDocument2 of the MSHTML type library, which IBrilevexWeCtl.CreateDOM returns. No COM here.
namespace TeldaDex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// イベントのデリゲート（ref の引数はハンドラが書き換えた値がコントロールへ返る）
    /// </summary>
    public delegate void _IBrilevexWeCtlEvents_OnCommandEventHandler(string cmdstr, ref object finished);
    public delegate void _IBrilevexWeCtlEvents_OnKeyDownEventHandler(int vkey, ref object finished);
    public delegate void _IBrilevexWeCtlEvents_OnKeyCharEventHandler(int ch, ref object finished);
    public delegate void _IBrilevexWeCtlEvents_OnKeyUpEventHandler(int vkey, ref object finished);
    public delegate void _IBrilevexWeCtlEvents_OnMouseActionEventHandler(int msg, int button, int shift, int x, int y, ref object finished);
    public delegate void _IBrilevexWeCtlEvents_OnEditImageEventHandler(string idstr, string alt, string src, string name, string lowSrc, int width, int height, string href, string hRefTarget, string hRefName, int align, int border, int hspace, int vspace, ref object finished);
    public delegate void _IBrilevexWeCtlEvents_OnFileBrowseEventHandler(string filter, ref object fpath, ref object finished);
    public delegate void _IBrilevexWeCtlEvents_OnImageEventHandler(string src, string alt);
    public delegate void _IBrilevexWeCtlEvents_OnHyperlinkEventHandler(string href);
    public delegate void _IBrilevexWeCtlEvents_OnExtendedTagEventHandler(string tag, ref object finished);
    public delegate void _IBrilevexWeCtlEvents_BeforeFileLoadEventHandler(string fpath);
    public delegate void _IBrilevexWeCtlEvents_OverHyperlinkEventHandler(string href);
    public delegate void _IBrilevexWeCtlEvents_OnFtpUploadCompletedEventHandler(int succeeded, string fileName, ref object files);
    public delegate void _IBrilevexWeCtlEvents_OnBeforePasteEventHandler(string clipdat);

    /// <summary>
    /// コントロールが呼び出すイベントのシンクインターフェース
    /// </summary>
    public interface _IBrilevexWeCtlEvents
    {
    }

    /// <summary>
    /// イベントの購読側インターフェース（add_/remove_ は _IBrilevexWeCtlEvents_EventProvider が持つ）
    /// </summary>
    public interface _IBrilevexWeCtlEvents_Event
    {
    }

    /// <summary>
    /// エディタのコクラスインターフェース
    /// </summary>
    public interface BrilevexWeCtl : IBrilevexWeCtl, _IBrilevexWeCtlEvents_Event
    {
    }

    internal sealed partial class _IBrilevexWeCtlEvents_EventProvider
    {
        /// <summary>
        /// 登録済みのシンクをすべて解除し，接続ポイントを解放する．
        /// </summary>
        void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    return;
                }
                foreach (_IBrilevexWeCtlEvents_SinkHelper aSinkHelper in m_aEventSinkHelpers)
                {
                    m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}

namespace mshtml
{
    /// <summary>
    /// MSHTML のドキュメント（IBrilevexWeCtl.CreateDOM の戻り値の型）
    /// </summary>
    public interface IHTMLDocument2
    {
    }
}
