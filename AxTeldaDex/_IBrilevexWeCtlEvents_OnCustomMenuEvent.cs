/*
 * Wraps one integer id, copied without range checks, so zero or negative values are kept.
 */
namespace AxTeldaDex
{
    public class _IBrilevexWeCtlEvents_OnCustomMenuEvent
    {
        public int customid;

        public _IBrilevexWeCtlEvents_OnCustomMenuEvent(int customid)
        {
            this.customid = customid;
        }
    }
}
