namespace TorsaZo.Core.Exceptions {
    using System;
    using TorsaZo.Resources;

    /// <summary>
    /// This exception is thrown, if an error occur while, a function on
    /// a recorder channel was called.
    /// </summary>
    public class RecorderChannelException : System.ApplicationException {

        #region Private Members

        /// <summary>
        /// Nullable because only the constructor taking a channel ID sets it; otherwise it stays
        /// null.
        /// </summary>
        private ushort? m_channelID;
        protected string m_methodName;
        protected int m_returnCode;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the RecorderChannelException class.
        /// </summary>
        public RecorderChannelException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the RecorderChannelException class.
        /// </summary>
        /// <param name="methodName">
        /// Name of the called method in the channel.
        /// </param>
        /// <param name="returnCode">
        /// Return code of the called method.
        /// </param>
        public RecorderChannelException(string methodName, int returnCode)
            : base(Translation.RecorderExceptionMsgFormat(
            methodName,
            returnCode + GetErrorDescription(returnCode)))
        {
            m_methodName = methodName;
            m_returnCode = returnCode;
        }

        /// <summary>
        /// Initializes a new instance of the
        /// RecorderChannelException class.
        /// </summary>
        /// <param name="channelID">
        /// ID of the channel.
        /// </param>
        /// <param name="methodName">
        /// Name of the called method in the channel.
        /// </param>
        /// <param name="returnCode">
        /// Return code of the called method.
        /// </param>
        public RecorderChannelException(ushort channelID, string methodName, int returnCode)
            : base(Translation.RecorderChannelExceptionMsgFormat(
            methodName,
            returnCode + GetErrorDescription(returnCode),
            channelID))
        {
            m_channelID = channelID;
            m_methodName = methodName;
            m_returnCode = returnCode;
        }

        #endregion

        #region Properties

        /// <summary>
        /// ID of the channel, that is responsible for the error.
        /// </summary>
        public ushort? ChannelID {
            get { return m_channelID; }
            set { m_channelID = value; }
        }

        /// <summary>
        /// Returncode of the function, that was responsible for the error.
        /// </summary>
        public int ReturnCode {
            get { return m_returnCode; }
            set { m_returnCode = value; }
        }

        /// <summary>
        /// Methodname of the function in the channel, that was responsible
        /// for the error.
        /// </summary>
        public string MethodName
        {
            get { return m_methodName; }
            set { m_methodName = value; }
        }

        #endregion

        #region Private Helper Methods

        /// <summary>
        /// Turns a return code into a bracketed enum name, or a fixed text when the enum has no
        /// member with that value.
        /// </summary>
        private static string GetErrorDescription(int errCode)
        {
            // IsDefined matches exact values only, so a combination of flag values counts as not
            // known.
            if (Enum.IsDefined(typeof(RecErrorDescription), errCode))
            {
                return string.Format("[{0}]", (RecErrorDescription)errCode);
            }
            else
            {
                return "[Error code is not known]";
            }
        }

        #endregion
    }
}
