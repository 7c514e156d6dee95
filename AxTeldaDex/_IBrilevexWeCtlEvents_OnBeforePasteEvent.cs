/*
 * Carries the string clipdat, stored unchanged by the constructor, so null or empty values pass
 * through.
 */
namespace AxTeldaDex
{
    public class _IBrilevexWeCtlEvents_OnBeforePasteEvent
    {
        public string clipdat;

        public _IBrilevexWeCtlEvents_OnBeforePasteEvent(string clipdat)
        {
            this.clipdat = clipdat;
        }
    }
}
