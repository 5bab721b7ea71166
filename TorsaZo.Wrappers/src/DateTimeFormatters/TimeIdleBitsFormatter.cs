/*
 * Expresses the idle time from the inherited tick computation as a bit count at the baud rate,
 * rounded to a whole number.
 */
using System;
using TorsaZo.Core.Recorder;

namespace TorsaZo.Wrappers.DateTimeFormatters
{
    public class TimeIdleBitsFormatter : TimeIdleSecondsFormatter
    {
        public TimeIdleBitsFormatter(DateTime startDate, long baudRate) : base(startDate, baudRate)
        {
            m_timeFormat = TimeFormat.TimeIdleBits;
        }

        public override string Format(IDisplayFrame currentFrame, IDisplayFrame previousFrame)
        {
            long ticks = ComputeIdleTicks(currentFrame, previousFrame);
            // Ticks ÷ 1e9 × 100 gives seconds. For example, 20,000 ticks (2 ms) at 500000 baud
            // yields 1000.
            return ((((Decimal)ticks/NANO_SECONDS_IN_SECOND)*(NANO_SECONDS_IN_TICK))*m_baudRate).ToString("#0");
        }
    }
}
