/*
 * Produces full date-and-time text by adding a seconds-plus-nanoseconds offset to the recording
 * start date. The date part uses the current culture's short date pattern, followed by a time
 * layout. The frame-pair overload returns an empty string, so only the offset overloads give
 * output.
 */
using System;
using System.Globalization;
using TorsaZo.Core.Recorder;

namespace TorsaZo.Wrappers.DateTimeFormatters
{
    public class TimeLongFormatter : TimeFormaterBase
    {
        public TimeLongFormatter()
        {
            m_timeFormat = TimeFormat.TimeLong;
        }
        public TimeLongFormatter(DateTime startDate) : base(startDate)
        {
            m_timeFormat = TimeFormat.TimeLong;
        }

        public override string Format(IDisplayFrame currentFrame, IDisplayFrame previousFrame)
        {
            return "";
        }

        public override string Format(ulong totalSeconds, ulong totalNanoSeconds)
        {
            DateTime date = m_startDate.AddSeconds(totalSeconds);
            // Nanoseconds below 100 are lost in the tick conversion; for example, 1,234,567 ns
            // adds 12,345 ticks.
            date = date.AddTicks((long)(totalNanoSeconds / NANO_SECONDS_IN_TICK));
            return date.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " HH:mm:ss.ffffff");
        }

        public override string Format(ulong totalSeconds, ulong totalNanoSeconds, string format)
        {
            DateTime date = m_startDate.AddSeconds(totalSeconds);
            date = date.AddTicks((long)(totalNanoSeconds / NANO_SECONDS_IN_TICK));
            // The caller's format replaces the fixed HH:mm:ss.ffffff time part, while the date
            // part still follows the culture.
            return date.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + format);
        }
    }
}
