/*
 * Pairs two strings, src and alt, each stored by the constructor exactly as passed, nulls
 * included.
 */
namespace AxTeldaDex
{
    public class _IBrilevexWeCtlEvents_OnImageEvent
    {
        public string src;
        public string alt;

        public _IBrilevexWeCtlEvents_OnImageEvent(string src, string alt)
        {
            this.src = src;
            this.alt = alt;
        }
    }
}
