/*
 * Renders the time between two frames as a clock-style string. It adds the nanosecond gap,
 * converted to 100 ns ticks, to today's midnight and formats the resulting DateTime. The instance
 * Format always takes current minus previous. The static helper uses frame numbers to decide which
 * frame's timestamp is subtracted from which.
 */
using System;
using TorsaZo.Core.Recorder;

namespace TorsaZo.Wrappers.DateTimeFormatters
{
    public class TimeDeltaSecondsFormatter : TimeFormaterBase
    {
        public TimeDeltaSecondsFormatter()
        {
            m_timeFormat = TimeFormat.TimeDeltaSeconds;
        }

        public TimeDeltaSecondsFormatter(DateTime startDate) : base(startDate)
        {
            m_timeFormat = TimeFormat.TimeDeltaSeconds;
        }

        public override string Format(IDisplayFrame currentFrame, IDisplayFrame previousFrame)
        {
            ulong ticks = previousFrame == null ? 0 : currentFrame.TimeStampTotalNanoSeconds - previousFrame.TimeStampTotalNanoSeconds;
            DateTime date = DateTime.Today;
            // Dividing by 100 turns nanoseconds into DateTime ticks. For example, 1,500,000 ns
            // becomes 15,000 ticks and shows as 00:00:00.001500.
            date = date.AddTicks((long) (ticks/NANO_SECONDS_IN_TICK));
            return date.ToString(TIME_FORMAT);
        }

        public static string DiffDeltaTimeSec(IDisplayFrame currentFrame, IDisplayFrame previousFrame)
        {
            ulong ticks = 0;
            if (currentFrame != null && previousFrame != null)
            {
                // Frame numbers choose the subtraction order, so swapping the two arguments gives
                // the same gap.
                ticks = currentFrame.FrameNumber >= previousFrame.FrameNumber
                    ? currentFrame.TimeStampTotalNanoSeconds - previousFrame.TimeStampTotalNanoSeconds
                    : previousFrame.TimeStampTotalNanoSeconds - currentFrame.TimeStampTotalNanoSeconds;
            }

            DateTime date = DateTime.Today;
            date = date.AddTicks((long)Math.Abs((long)(ticks / NANO_SECONDS_IN_TICK)));
            // Only seconds and the fraction are printed, so whole minutes of the gap do not appear
            // in the text.
            return date.ToString(DIFF_TIME_FORMAT);
        }
    }
}
