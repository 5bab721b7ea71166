/*
 * Estimates how long the bus stayed idle between two frames. It takes the timestamp gap and
 * subtracts the time the previous frame spent on the wire, which is derived from its bus length
 * and the baud rate. ComputeIdleTicks returns that idle time in 100 ns ticks. Format shows it as a
 * clock string starting from today's midnight, and the bits subclass reuses the same tick count.
 */
using System;
using TorsaZo.Core.Recorder;

namespace TorsaZo.Wrappers.DateTimeFormatters 
{
    public class TimeIdleSecondsFormatter : TimeFormaterBase
    {
        /// <summary>
        /// Protected so the bits subclass scales its result by the same rate.
        /// </summary>
        protected long m_baudRate;

        public TimeIdleSecondsFormatter(DateTime startDate, long baudRate) : base(startDate)
        {
            m_timeFormat = TimeFormat.TimeIdleSeconds;
            m_baudRate = baudRate;
        }

        public override string Format(IDisplayFrame currentFrame, IDisplayFrame previousFrame)
        {
            long ticks = ComputeIdleTicks(currentFrame, previousFrame);
            DateTime date = DateTime.Today;
            date = date.AddTicks(ticks);
            return date.ToString(TIME_FORMAT);
        }

        protected long ComputeIdleTicks(IDisplayFrame currentFrame, IDisplayFrame previousFrame)
        {
            // Without a previous frame there is no gap, so the idle time is zero.
            if (previousFrame == null) return 0;
            ulong ticks = currentFrame.TimeStampTotalNanoSeconds - previousFrame.TimeStampTotalNanoSeconds;
            long idleTicks = 0;
            if (ticks != 0)
            {
                double busLength;
                ulong length;
                // At the 500000 rate, each unit of bus length counts as 8 bits; every other rate
                // uses 11. For example, length 10 at 500000 baud gives 160,000 ns on the wire, so
                // a 200,000 ns gap leaves 40,000 ns, which is 400 ticks.
                if (m_baudRate == PBWrapper.Baudrate[(int)Baudrate.BAUDRATE_500000])
                {
                    busLength = previousFrame.GetBusLength(m_baudRate) * 8.0 / m_baudRate;
                    length = (ulong) (busLength*1e9);
                    // When the wire time exceeds the gap, the result is zero, which keeps the
                    // unsigned subtraction below from wrapping.
                    if (length > ticks) return idleTicks = 0;
                    idleTicks = (long) ((ticks - length)/NANO_SECONDS_IN_TICK);
                }
                else
                {
                    busLength = previousFrame.GetBusLength(m_baudRate) * 11.0 / m_baudRate;
                    length = (ulong)(busLength * 1e9);
                    if (length > ticks) return idleTicks = 0;
                    idleTicks = (long)((ticks - length) / NANO_SECONDS_IN_TICK);
                }
    
            }
            return idleTicks;
        }

        public static string DiffIdleTimeSec(DateTime startDate, long baudRate, IDisplayFrame currentFrame, IDisplayFrame previousFrame)
        {
            var formatter = new TimeIdleSecondsFormatter(startDate, baudRate);
            long ticks = 0;
            if (currentFrame != null && previousFrame != null)
            {
                // Ordering by frame number makes the lower-numbered frame the one whose bus length
                // is subtracted.
                ticks = currentFrame.FrameNumber >= previousFrame.FrameNumber
                ? formatter.ComputeIdleTicks(currentFrame, previousFrame)
                : formatter.ComputeIdleTicks(previousFrame, currentFrame);
            }

            DateTime date = DateTime.Today;
            // Only seconds and the fraction are printed, so whole minutes of idle time do not
            // appear.
            date = date.AddTicks(Math.Abs(ticks));
            return date.ToString(DIFF_TIME_FORMAT);
        }
    }
}
