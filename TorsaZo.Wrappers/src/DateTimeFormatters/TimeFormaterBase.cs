/*
 * Provides the shared base for the frame-time formatters. It holds the recording start date, the
 * unit constants and the text layouts, and exposes the TimeFormat that a subclass constructor
 * assigns. Subclasses override the frame-pair Format. The other Format overloads fall back to
 * plain "s : ns" or raw-number text, and GetTotalNanoSeconds returns zero, unless a subclass
 * overrides them.
 */
using System;
using TorsaZo.Core.Recorder;

namespace TorsaZo.Wrappers.DateTimeFormatters
{
    public abstract class TimeFormaterBase
    {
        public const ulong NANO_SECONDS_IN_SECOND = 1000000000;
        /// <summary>
        /// A DateTime tick is 100 ns, so nanosecond values are divided by this before AddTicks and
        /// multiplied by it when converting back.
        /// </summary>
        public const ulong NANO_SECONDS_IN_TICK = 100;

        protected const string TIME_FORMAT = "HH:mm:ss.ffffff";
        protected const string TIME_FORMAT_NO_HOURS = "mm:ss.ffffff";
        protected const string DIFF_TIME_FORMAT = "ss.ffffff";
        protected DateTime m_startDate;
        protected TimeFormat m_timeFormat;

        public abstract string Format(IDisplayFrame currentFrame, IDisplayFrame previousFrame);

        protected TimeFormaterBase()
        {
            // With no start date given, the current date at midnight is used.
            m_startDate = DateTime.Today;
        }
        protected TimeFormaterBase(DateTime startDate)
        {
            m_startDate = startDate;
        }


        public TimeFormat TimeFormat
        {
            get{ return m_timeFormat; }
        }
        public DateTime StartDate
        {
            get { return m_startDate; }
            set { m_startDate = value; }
        }

        public virtual string Format(ulong totalSeconds, ulong totalNanoSeconds, string format)
        {
            return string.Format("{0}s : {1}:ns", totalSeconds, totalNanoSeconds);
        }
        public virtual DateTime ParseDateTimeString(string value)
        {
            // A null provider means the current culture is used. Text that does not match the
            // six-digit-fraction layout throws FormatException.
            return DateTime.ParseExact(value, TIME_FORMAT, null);
        }

        public virtual string Format(ulong totalNanoSeconds)
        {
            return totalNanoSeconds.ToString();
        }

        public virtual string Format(ulong totalSeconds, ulong totalNanoSeconds)
        {
            return string.Format("{0}s : {1}:ns", totalSeconds, totalNanoSeconds);
        }

        /// <summary>
        /// Returns 0 for any input unless a subclass overrides it.
        /// </summary>
        public virtual ulong GetTotalNanoSeconds(string formattedDateString)
        { return 0; }
    }
}
