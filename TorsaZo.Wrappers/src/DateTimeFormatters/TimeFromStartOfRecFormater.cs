/*
 * Shows a frame's timestamp as time elapsed since the recording began. The frame overload computes
 * hours separately from the nanosecond count, so hours can exceed 23. Minutes, seconds and
 * fractions come from a DateTime built by adding ticks to midnight. GetTotalNanoSeconds turns
 * HH:mm:ss.ffffff text back into nanoseconds.
 */
using System;
using TorsaZo.Core.Recorder;

namespace TorsaZo.Wrappers.DateTimeFormatters
{
    public class TimeFromStartOfRecFormater : TimeFormaterBase
    {
        private const ulong NANO_SECONDS_IN_HOUR = 3600000000000;

        public TimeFromStartOfRecFormater()
        {
            m_timeFormat = TimeFormat.TimeFromStartOfRec;
        }
        public TimeFromStartOfRecFormater(DateTime startDate) : base(startDate)
        {
            m_timeFormat = TimeFormat.TimeFromStartOfRec;
        }

        public override string Format(IDisplayFrame currentFrame, IDisplayFrame previousFrame)
        {
            ulong hours = currentFrame.TimeStampTotalNanoSeconds / NANO_SECONDS_IN_HOUR;
            DateTime date = DateTime.Today;
            date = date.AddTicks((long) (currentFrame.TimeStampTotalNanoSeconds/NANO_SECONDS_IN_TICK));
            // For example, 90,061,500,000,000 ns gives hours 25 and "01:01.500000", producing
            // "25:01:01.500000".
            return string.Format("{0:0#}:{1}", hours, date.ToString(TIME_FORMAT_NO_HOURS));
        }


        public override string Format(ulong totalNanoSeconds)
        {
            DateTime date = DateTime.Today;
            date = date.AddTicks((long)(totalNanoSeconds / NANO_SECONDS_IN_TICK));
            // Here the hours come from the DateTime itself, so they run only from 00 to 23.
            return date.ToString(TIME_FORMAT);
        }
        public override ulong GetTotalNanoSeconds(string formattedDateString)
        {
            // The parsed time of day in ticks, times 100, gives nanoseconds; the date part is
            // ignored.
            return (ulong) (ParseDateTimeString(formattedDateString).TimeOfDay.Ticks*(long)NANO_SECONDS_IN_TICK);
        }
    }
}
