using System;
using TorsaZo.Core.Recorder;

namespace TorsaZo.Wrappers.DateTimeFormatters
{
    public class TimeOfDayFormater : TimeFormaterBase
    {
        public TimeOfDayFormater()
        {
            m_timeFormat = TimeFormat.TimeOfDay;
        }
        public TimeOfDayFormater(DateTime startDate) : base(startDate)
        {
            m_timeFormat = TimeFormat.TimeOfDay;
        }

        /// <summary>
        /// The wall-clock time is the recording's start time plus the frame's offset.
        /// </summary>
        public override string Format(IDisplayFrame currentFrame, IDisplayFrame previousFrame)
        {
            return m_startDate.AddTicks((long) (currentFrame.TimeStampTotalNanoSeconds/NANO_SECONDS_IN_TICK)).ToString(TIME_FORMAT);
        }

        public override string Format(ulong totalNanoSeconds)
        {
            return m_startDate.AddTicks((long)(totalNanoSeconds/ NANO_SECONDS_IN_TICK)).ToString(TIME_FORMAT);
        }
        public override ulong GetTotalNanoSeconds(string formattedDateString)
        {
            return (ulong) (GetTimeSpan(formattedDateString).Ticks*(long)NANO_SECONDS_IN_TICK);
        }

        /// <summary>
        /// Subtracting the start's time of day turns a displayed wall-clock time back into an
        /// offset into the recording. A recording that crosses midnight gives a negative span here, so a day is added back.
        /// </summary>
        private TimeSpan GetTimeSpan(string formattedDateString)
        {
            TimeSpan span = ParseDateTimeString(formattedDateString).TimeOfDay.Subtract(m_startDate.TimeOfDay);
            if (span < TimeSpan.Zero)
                span = span.Add(TimeSpan.FromDays(1));
            return span;
        }
    }
}
