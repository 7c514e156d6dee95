/*
 * Holds an int vkey and a finished object, copied unchanged by the constructor with no range
 * check.
 */
namespace AxTeldaDex
{
    public class _IBrilevexWeCtlEvents_OnKeyDownEvent
    {
        public int vkey;
        public object finished;

        public _IBrilevexWeCtlEvents_OnKeyDownEvent(int vkey, object finished)
        {
            this.vkey = vkey;
            this.finished = finished;
        }
    }
}
