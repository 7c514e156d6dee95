/*
 * Exception type whose constructors pass an optional message and cause straight to the base
 * Exception.
 */
using System;

namespace SHARP.Advance.Win.Common
{
    public class AdvanceException : Exception
    {
        public AdvanceException()
        {
        }

        public AdvanceException(string msg)
            : base(msg)
        {
        }

        /// <summary>
        /// The wrapped exception becomes InnerException, so its stack trace survives the wrapping.
        /// </summary>
        public AdvanceException(string msg, Exception ex)
            : base(msg, ex)
        {
        }
    }
}
