/*
 * Holds an int ch and a finished object; ch takes any int, with no character range check.
 */
namespace AxTeldaDex
{
    public class _IBrilevexWeCtlEvents_OnKeyCharEvent
    {
        public int ch;
        public object finished;

        public _IBrilevexWeCtlEvents_OnKeyCharEvent(int ch, object finished)
        {
            this.ch = ch;
            this.finished = finished;
        }
    }
}
