/*
 * Wraps a logging interval as a TimeSpan and turns it into a localized label: the automatic option
 * for zero, seconds below one minute, and whole minutes otherwise.
 */
using System;
using TorsaZo.ToolBC600.Resources;

namespace TorsaZo.ToolBC600.Viewers
{
    public class LoggerInterval
    {
        private const int PADDING = 5;

        private TimeSpan m_timeSpan;

        public LoggerInterval(int seconds)
        {
            m_timeSpan = new TimeSpan(0, 0, seconds);
        }

        public TimeSpan TimeSpan
        {
            get { return m_timeSpan; }
            set { m_timeSpan = value; }
        }

        public override string ToString()
        {
            // Zero stands for the automatic setting, not for a length of time.
            if (m_timeSpan.TotalSeconds == 0)
            {
                return Translation.QualogAuto;
            }
            else if ((m_timeSpan.TotalSeconds) < 60)
            {
                return string.Format
                (
                    "{0} {1}",
                    m_timeSpan.TotalSeconds.ToString("N0"),
                    Common.Resources.Translation.QualogSeconds
                );
            }
            else
            {
                // The N0 format shows minutes with no decimals, so 100 seconds is 1.67 minutes and
                // displays as 2.
                return string.Format
                (
                    "{0} {1}",
                    (m_timeSpan.TotalSeconds / 60).ToString("N0"),
                    TorsaZo.ToolBC600.Resources.Translation.QualogMinutes
                );
            }
        }
    }
}
