/*
 * Pairs a tag string with a finished object, both stored as given by the constructor.
 */
namespace AxTeldaDex
{
    public class _IBrilevexWeCtlEvents_OnExtendedTagEvent
    {
        public string tag;
        public object finished;

        public _IBrilevexWeCtlEvents_OnExtendedTagEvent(string tag, object finished)
        {
            this.tag = tag;
            this.finished = finished;
        }
    }
}
