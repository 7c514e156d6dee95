/*
 * Holds a filter string plus fpath and finished, both typed object, and the constructor copies all
 * three unchanged.
 */
namespace AxTeldaDex
{
    public class _IBrilevexWeCtlEvents_OnFileBrowseEvent
    {
        public string filter;
        public object fpath;
        public object finished;

        public _IBrilevexWeCtlEvents_OnFileBrowseEvent(string filter, object fpath, object finished)
        {
            this.filter = filter;
            this.fpath = fpath;
            this.finished = finished;
        }
    }
}
