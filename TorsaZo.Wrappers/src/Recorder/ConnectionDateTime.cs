namespace TorsaZo.Wrappers.Recorder
{
    using System;
    using TorsaZo.Core.Recorder;
    using TorsaZo.Wrappers.DateTimeFormatters;

    /// <summary>
    /// Represent the connection date time
    /// </summary>
    public class ConnectionDateTime : IConnectionDateTime
    {
        /// <summary>
        /// MinValue in either time means the time is not set, and it is shown as "-".
        /// </summary>
        private DateTime m_startDateTime;
        private DateTime m_stopDateTime;
        private TimeLongFormatter m_timeStartFormatter = new TimeLongFormatter();
        private TimeLongFormatter m_timeStopFormatter = new TimeLongFormatter();
        /// <summary>
        /// Initializes a new instance of the ConnectionDateTime class.
        /// </summary>
        /// <param name="startDateTime">The start date time.</param>
        /// <param name="stopDateTime">The stop date time.</param>
        public ConnectionDateTime(DateTime startDateTime, DateTime stopDateTime)
        {
            m_startDateTime = startDateTime;
            m_stopDateTime = stopDateTime;
        }

        #region IConnectionInfo

        /// <summary>
        /// Gets the startup formatted date time.
        /// </summary>
        public string StartDateTime
        {
            get
            {
                // The formatter is given the stored time on every read, so one formatter per field
                // is enough.
                m_timeStartFormatter.StartDate = m_startDateTime;
                return m_startDateTime != DateTime.MinValue ? m_timeStartFormatter.Format(0, 0) : "-";
            }
        }

        /// <summary>
        /// Gets the stop formatted date time.
        /// </summary>
        public string StopDateTime
        {
            get 
            {
                m_timeStopFormatter.StartDate = m_stopDateTime;
                return m_stopDateTime != DateTime.MinValue ? m_timeStopFormatter.Format(0, 0) : "-";
            }
        }
        #endregion
    }
}
