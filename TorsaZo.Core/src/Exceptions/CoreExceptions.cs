using System;

namespace TorsaZo.Core.Exceptions
{
    /// <summary>
    /// PBT3StartMasterSimulatorException
    /// </summary>
    public class PBT3StartMasterSimulatorException : Exception
    {
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public PBT3StartMasterSimulatorException() { }
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="message">Message</param>
        public PBT3StartMasterSimulatorException(string message) : base(message) { }
    }

    /// <summary>
    /// Device(s) (recorder or repeater) cannot analyze more bus lines (channels)!
    /// </summary>
    public class MaxNoOfChannelsReachedException : Exception
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public MaxNoOfChannelsReachedException() { }
        /// <summary>
        /// Creates an instance of this class
        /// </summary>
        /// <param name="message">Message</param>
        public MaxNoOfChannelsReachedException(string message) : base(message) { }
        /// <summary>
        /// Appends the inner exception's message on a new indented line; innerException must not be
        /// null or building the message throws before the base constructor runs.
        /// </summary>
        public MaxNoOfChannelsReachedException(string message, Exception innerException)
            : base(string.Format("{0}\n\t{1}", message, innerException.Message),innerException) { }
    }
}
