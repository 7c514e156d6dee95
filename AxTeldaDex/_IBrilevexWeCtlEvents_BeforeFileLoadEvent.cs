/*
 * Carries a single path string, copied in by the constructor without any check.
 */
namespace AxTeldaDex
{
    public class _IBrilevexWeCtlEvents_BeforeFileLoadEvent
    {
        public string fpath;

        public _IBrilevexWeCtlEvents_BeforeFileLoadEvent(string fpath)
        {
            this.fpath = fpath;
        }
    }
}
