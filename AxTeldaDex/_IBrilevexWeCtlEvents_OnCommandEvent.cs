/*
 * Pairs a command string with a finished object; the constructor fills both public fields as
 * given.
 */
namespace AxTeldaDex
{
    public class _IBrilevexWeCtlEvents_OnCommandEvent
    {
        public string cmdstr;
        public object finished;

        public _IBrilevexWeCtlEvents_OnCommandEvent(string cmdstr, object finished)
        {
            this.cmdstr = cmdstr;
            this.finished = finished;
        }
    }
}
