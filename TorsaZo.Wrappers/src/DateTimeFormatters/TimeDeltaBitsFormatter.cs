/*
 * Formats the time between two frames as a bit count at the configured baud rate, printed with
 * group separators.
 */
using System;
using TorsaZo.Core.Recorder;


namespace TorsaZo.Wrappers.DateTimeFormatters
{
    public class TimeDeltaBitsFormatter : TimeFormaterBase
    {
        private readonly long m_baudRate;

        public TimeDeltaBitsFormatter(DateTime startDate, long baudRate)
            : base(startDate)
        {
            m_timeFormat = TimeFormat.TimeDeltaBits;
            m_baudRate = baudRate;
        }

        public override string Format(IDisplayFrame currentFrame, IDisplayFrame previousFrame)
        {
            ulong ticks = previousFrame == null ? 0 : currentFrame.TimeStampTotalNanoSeconds - previousFrame.TimeStampTotalNanoSeconds;
            // Nanoseconds become seconds, then are multiplied by the rate. For example, a
            // 2,000,000 ns gap at 500000 baud gives 1,000. A null previous frame gives 0.
            return ((long)((float)ticks / 1E9f * m_baudRate)).ToString("N0");
        }
    }
}
