namespace TorsaZo.Core.Exceptions
{
    using System;

    /// <summary>
    /// This exception is thrown, if a fatal error occurs.
    /// </summary>
    public class FatalException : ApplicationException
    {
        /// <summary>
        /// Initializes a new instance of the FatalException class.
        /// </summary>
        public FatalException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the FatalException class.
        /// </summary>
        /// <param name="message">
        /// Error message.
        /// </param>
        public FatalException(string message)
            : base(message)
        {
        }
        /// <summary>
        /// Initializes a new instance of the FatalException class.
        /// </summary>
        /// <param name="message">
        /// Error message.
        /// </param>
        /// <param name="innerException">
        /// Inner exception.
        /// </param>
        public FatalException(string message, Exception innerException)
            : base(string.Format("{0}\n\t{1}", message, innerException.Message), innerException)
        {
        }
    }
}
