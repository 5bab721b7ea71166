/*
 * Exception for recorder timeouts; the inner-exception constructor puts the inner message on a new
 * tab-indented line, so innerException must not be null.
 */
using System;

namespace TorsaZo.Core.Exceptions {
    public class RecorderTimeoutException : ApplicationException {
        public RecorderTimeoutException() {
        }

        public RecorderTimeoutException(string message)
            : base(message) {

        }

        public RecorderTimeoutException(string message, Exception innerException)
            : base(String.Format("{0}\n\t{1}", message, innerException.Message), innerException) {
        }
    }
}
