/*
 * Holds an integer succeeded, a file name and a files object, all copied unchanged by the
 * constructor.
 */
namespace AxTeldaDex
{
    public class _IBrilevexWeCtlEvents_OnFtpUploadCompletedEvent
    {
        /// <summary>
        /// Typed int rather than bool, so any integer value is accepted.
        /// </summary>
        public int succeeded;
        public string fileName;
        public object files;

        public _IBrilevexWeCtlEvents_OnFtpUploadCompletedEvent(int succeeded, string fileName, object files)
        {
            this.succeeded = succeeded;
            this.fileName = fileName;
            this.files = files;
        }
    }
}
