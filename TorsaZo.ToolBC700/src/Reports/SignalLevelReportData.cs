/*
 * Exposes which sections of a signal-level report are to be shown, plus the creation date printed
 * on it. Each IsVisible property returns one flag of the stored screen options, and all of them
 * return false when the instance was built with the parameterless constructor and holds no
 * options.
 */
using System;
using System.Globalization;
using TorsaZo.ToolBC700.Configuration.Definitions;

namespace TorsaZo.ToolBC700.Reports
{
	public class SignalLevelReportData
	{
		public SignalLevelReportData()
		{
		}

        public SignalLevelReportData(ReportSignalLevelSettingsScreenOptions screenOptions)
        {
            // Stores the object returned by Clone instead of the caller's instance; a null
            // screenOptions throws a NullReferenceException here.
            m_screenOptions = (ReportSignalLevelSettingsScreenOptions)screenOptions.Clone();
        }

        /// <summary>
        /// Null after the parameterless constructor, which makes every IsVisible property return
        /// false.
        /// </summary>
        private ReportSignalLevelSettingsScreenOptions m_screenOptions;


        /// <summary>
        /// Returns the SegmentOverview option, or false when no options are stored.
        /// </summary>
        public bool IsVisibleSegmentOverview
        {
            get
            {
                if (m_screenOptions != null)
                {
                    return m_screenOptions.SegmentOverview;
                }
                return false;
            }
        }

        public bool IsVisibleStationList
        {
            get
            {
                if (m_screenOptions != null)
                {
                    return m_screenOptions.Stations;
                }
                return false;
            }
        }

        public bool IsVisibleMeasuringPointList
        {
            get
            {
                if (m_screenOptions != null)
                {
                    return m_screenOptions.MeasuringPoints;
                }
                return false;
            }
        }

        public bool IsVisibleSignalLevelAndErrors
        {
            get
            {
                if (m_screenOptions != null)
                {
                    return m_screenOptions.SignalLevelAndErrors;
                }
                return false;
            }
        }

        /// <summary>
        /// Reads QualityLevelLogger; the graphics variant further down reads
        /// GraphicsQualityLevelLogger.
        /// </summary>
        public bool IsVisibleMeasurementLogger
        {
            get
            {
                if (m_screenOptions != null)
                {
                    return m_screenOptions.QualityLevelLogger;
                }
                return false;
            }
        }

        /// <summary>
        /// The graphics flags follow the same pattern: each reads one option property and returns
        /// false without options.
        /// </summary>
        public bool IsVisibleGraphicsTopology
        {
            get
            {
                if (m_screenOptions != null)
                {
                    return m_screenOptions.GraphicsTopology;
                }
                return false;
            }
        }

        public bool IsVisibleGraphicsSignalLevel
        {
            get
            {
                if (m_screenOptions != null)
                {
                    return m_screenOptions.GraphicsSignalLevel;
                }
                return false;
            }
        }

        public bool IsVisibleGraphicsMeasurementLogger
        {
            get
            {
                if (m_screenOptions != null)
                {
                    return m_screenOptions.GraphicsQualityLevelLogger;
                }
                return false;
            }
        }

        public bool IsVisibleGraphicsOszi
        {
            get
            {
                if (m_screenOptions != null)
                {
                    return m_screenOptions.GraphicsOszi;
                }
                return false;
            }
        }

        public bool IsVisibleGraphicsStatisticsQualityLevel
        {
            get
            {
                if (m_screenOptions != null)
                {
                    return m_screenOptions.GraphicsStatsQualityLevel;
                }
                return false;
            }
        }

        public bool IsVisibleGraphicsStatisticsDisturbance
        {
            get
            {
                if (m_screenOptions != null)
                {
                    return m_screenOptions.GraphicsStatsDisturbance;
                }
                return false;
            }
        }

        public bool IsVisibleGraphicsStatisticsEdges
        {
            get
            {
                if (m_screenOptions != null)
                {
                    return m_screenOptions.GraphicsStatsEdges;
                }
                return false;
            }
        }

        /// <summary>
        /// Formats the current time with the default general pattern of a culture created from the
        /// current culture's name. It then splits the text at spaces and returns the first token,
        /// which is the date part for cultures that write the date before the time.
        /// </summary>
        public string CreationDateTime
        {
            get
            {
                string creationDateTimeString = 
                    DateTime.Now.ToString(new CultureInfo(CultureInfo.CurrentCulture.ToString()).DateTimeFormat);
                string[] creationDateTimeArray = new string[2];
                creationDateTimeArray = creationDateTimeString.Split(' ');
                // If the formatted text starts with a space, the first token is empty and the
                // culture's short date string is returned instead.
                if (!creationDateTimeArray[0].Equals(String.Empty))
                {
                    return creationDateTimeArray[0];
                }
                return DateTime.Now.ToShortDateString();
            }
        }
    }
}
