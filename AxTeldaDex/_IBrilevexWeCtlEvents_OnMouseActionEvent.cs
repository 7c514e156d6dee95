/*
 * Holds five ints and a finished object, each copied unchanged by the constructor.
 */
namespace AxTeldaDex
{
    public class _IBrilevexWeCtlEvents_OnMouseActionEvent
    {
        public int msg;
        public int button;
        public int shift;
        public int x;
        public int y;
        public object finished;

        /// <summary>
        /// All five ints share one type, so argument order is unchecked; swapping x and y still
        /// compiles.
        /// </summary>
        public _IBrilevexWeCtlEvents_OnMouseActionEvent(int msg, int button, int shift, int x, int y, object finished)
        {
            this.msg = msg;
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
            this.finished = finished;
        }
    }
}
