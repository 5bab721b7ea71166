/*
 * Loads one measuring point's quality logger file and exposes its header timing and a summary for
 * each station. GetQualityLoggerData creates an instance and runs Initialize. Initialize opens a
 * QualityLoggerFileReader on the point's log path and sets the reader's critical value from the
 * viewer's auto-evaluation setting. It then builds one QualityLoggerDataStation per station
 * address from that same reader. The reader is kept, and the time, interval and count properties
 * read its header on each access, falling back to an empty string or zero when there is no reader
 * or header.
 */
namespace TorsaZo.ToolBC600.Viewers.Network
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;

    using TorsaZo.Core.Recorder;
    using TorsaZo.ToolBC600.Configuration.Definitions;


    public class QualityLoggerDataMesPoint
    {
        #region Constants

        /// <summary>
        /// Appended to the culture's short date pattern so timestamps show seconds in 24-hour form,
        /// e.g. "M/d/yyyy HH:mm:ss" under en-US.
        /// </summary>
        private const string LOGGER_TIME_FORMAT = "HH:mm:ss";
        
        #endregion

        #region Private attributes

        private bool m_isDataValid;
        /// <summary>
        /// Keyed by station address and filled only in Initialize; a repeated address makes Add
        /// throw, the catch swallows it, and IsDataValid stays false.
        /// </summary>
        private Dictionary<ushort, QualityLoggerDataStation> m_stationsData;
        /// <summary>
        /// Kept after Initialize so the header-based properties can query it; null when the log
        /// path was null or empty.
        /// </summary>
        private QualityLoggerFileReader m_fileReader;

        #endregion

        #region Constructor

        /// <summary>
        /// Private so instances come only from GetQualityLoggerData, which always runs Initialize.
        /// </summary>
        private QualityLoggerDataMesPoint()
        {
            m_stationsData = new Dictionary<ushort, QualityLoggerDataStation>();
        }

        #endregion

        #region Public methods

        public bool IsDataValid
        {
            get { return m_isDataValid; }
        }

        public string StartTime
        {
            get 
            {
                if(m_fileReader != null)
                {
                    if(m_fileReader.LoggerFileHeader != null)
                    {
                        // DateTime.MinValue marks an unset start time, which yields an empty
                        // string rather than a year-one date.
                        if(m_fileReader.LoggerFileHeader.Header.StartTimeDateTime != DateTime.MinValue)
                        {
                            return m_fileReader.LoggerFileHeader.Header.StartTimeDateTime.ToString(
                                CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + LOGGER_TIME_FORMAT);
                        }
                    }
                }
                return string.Empty;
            }
        }

        public string EndTime
        {
            get 
            {
                if (m_fileReader != null)
                {
                    if (m_fileReader.LoggerFileHeader != null)
                    {
                        // The end time is valid only if the start is, so the start time is what
                        // gets checked.
                        if (m_fileReader.LoggerFileHeader.Header.StartTimeDateTime != DateTime.MinValue)
                        {
                            DateTime endTime = m_fileReader.LoggerFileHeader.Header.StartTimeDateTime;
                            // End time is start plus logged seconds, e.g. start 10:00:00 with 3600
                            // seconds gives 11:00:00.
                            endTime = endTime.AddSeconds(m_fileReader.LoggingSeconds);
                            return endTime.ToString(
                                CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + LOGGER_TIME_FORMAT);
                        }
                    }
                }
                return string.Empty;
            }
        }

        public string LoggerInterval
        {
            get
            {
                if (m_fileReader != null)
                {
                    if (m_fileReader.LoggerFileHeader != null)
                    {
                        LoggerInterval loggerInterval = new LoggerInterval(m_fileReader.LoggerFileHeader.TimeInterval);

                        return loggerInterval.ToString();
                    }
                }
                return string.Empty;
            }
        }

        public double LoggerIntervalSeconds
        {
            get
            {
                if (m_fileReader != null)
                {
                    if (m_fileReader.LoggerFileHeader != null)
                    {
                        LoggerInterval loggerInterval = new LoggerInterval(m_fileReader.LoggerFileHeader.TimeInterval);

                        // Falls back to 0.0 without a header, so callers dividing by this value
                        // must handle zero.
                        return loggerInterval.TimeSpan.TotalSeconds;
                    }
                }
                return 0.0;
            }
        }

        public long NoOfMeasurements
        {
            get
            {
                if(m_fileReader != null)
                {
                    if(m_fileReader.LoggerFileHeader != null)
                    {
                        return m_fileReader.QualityLogsCount;
                    }
                }
                return 0;
            }
        }

        public Dictionary<ushort, QualityLoggerDataStation> StationsData
        {
            get { return m_stationsData; }
        }

        public static QualityLoggerDataMesPoint GetQualityLoggerData(MeasuringPointInformation mesPointInfo, Size imageSize, ushort qualityThreshold)
        {
            QualityLoggerDataMesPoint qualityLoggerData = new QualityLoggerDataMesPoint();
            qualityLoggerData.Initialize(mesPointInfo, imageSize, qualityThreshold);
            return qualityLoggerData;
        }

        public static QualityLoggerDataMesPoint GetQualityLoggerData(MeasuringPointInformation mesPointInfo, ushort qualityThreshold)
        {
            // Size.Empty makes every station skip image rendering, so only statistics and
            // evaluation are computed.
            return GetQualityLoggerData(mesPointInfo, Size.Empty, qualityThreshold);
        }

        #endregion

        #region Private methods

        private void Initialize(MeasuringPointInformation mesPointInfo, Size imageSize, ushort qualityThreshold)
        {
            // Reset first, so an empty path, a missing header, no stations or a caught exception
            // all leave the instance reported invalid.
            m_isDataValid = false;

            if (string.IsNullOrEmpty(mesPointInfo.LogFilePath) == false)
            {
                m_fileReader = new QualityLoggerFileReader(mesPointInfo.LogFilePath);
                try
                {
                    // The reader must be initialized before its header, stations or critical value
                    // are used.
                    m_fileReader.Initialize();
                    if(m_fileReader.LoggerFileHeader != null)
                    {
                        // With auto evaluation on, the threshold becomes the reader's critical
                        // value; each station then builds an evaluation text, and otherwise shows
                        // "-".
                        if(StationViewerSettings.Instance.AutoEvaluation)
                        {
                            m_fileReader.CriticalValue = qualityThreshold;
                        }
                        else
                        {
                            m_fileReader.CriticalValue = null;
                        }
                        if(m_fileReader.Stations.Count > 0)
                        {
                            foreach(ushort address in m_fileReader.Stations)
                            {
                                // Each station call sets SelectedStation on the shared reader, so
                                // stations are processed one after another on the same reader.
                                m_stationsData.Add(address, QualityLoggerDataStation.GetQualityLoggerData(address, m_fileReader, imageSize, qualityThreshold));
                            }
                            // Reached only when a header exists and every station loaded without
                            // throwing.
                            m_isDataValid = true;
                        }
                    }
                }
                catch (Exception)
                { }
            }
        }
        #endregion
    }
}
