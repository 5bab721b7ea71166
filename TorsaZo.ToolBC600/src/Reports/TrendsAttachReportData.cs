using System;
using System.Globalization;
using System.Drawing;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Core.Reports;
using TorsaZo.ToolBC600.Viewers.Network;
using TorsaZo.ToolBC600.Resources;

namespace TorsaZo.ToolBC600.Reports
{
	/// <summary>
	/// Report row for one attachment, with all values taken from a saved logger file. A null reader
	/// turns every file-based value into "-", except LoggingPeriod, which becomes an empty string.
	/// </summary>
	public class TrendsAttachReportData
    {
        int m_position;
        AttachmentInfo m_attachmentInfo;
        Image m_loggerImage;
        Image m_checkBoxImage;
        QualityLoggerFileReader m_logFileReader;

        /// <summary>
        /// Any argument may be null. Each property checks only its own source, so a row can carry
        /// images without a reader, or the reverse.
        /// </summary>
        public TrendsAttachReportData(int position, 
            AttachmentInfo attachmentInfo, 
            Image loggerImage, 
            Image checkBoxImage, 
            QualityLoggerFileReader logFileReader)
        {
            m_position = position;
            m_attachmentInfo = attachmentInfo;
            m_loggerImage = loggerImage;
            m_checkBoxImage = checkBoxImage;
            m_logFileReader = logFileReader;
        }

        #region Report Properties

        /// <summary>
        /// Returns the position of the item
        /// </summary>
        public int Position
        {
            get
            {
                return m_position;
            }
        }

        /// <summary>
        /// Returns the name of the attachment
        /// </summary>
        public string Name
        {
            get
            {
                // Without attachment info the name column shows "-".
                if (m_attachmentInfo != null)
                {
                    return m_attachmentInfo.Name;
                }
                else
                    return "-";
            }
        }

        /// <summary>
        /// Returns the sketched image
        /// </summary>
        public byte[] LoggerImg
        {
            get
            {
                // A missing image gives null bytes, not an empty array. Only a non-null image goes
                // through UpdateImage.
                if (m_loggerImage != null)
                {
                    return PBT3SettingsControl.UpdateImage(m_loggerImage);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Returns the check box image
        /// </summary>
        public byte[] CheckBoxImg
        {
            get
            {
                if (m_checkBoxImage != null)
                {
                    return PBT3SettingsControl.UpdateImage(m_checkBoxImage);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Returns the designation of the logger file
        /// </summary>
        public string Designation
        {
            get
            {
                if (m_logFileReader != null)
                {
                    return m_logFileReader.LoggerFileHeader.MeasurementPoint;
                }
                else
                    return "-";
            }
        }

        /// <summary>
        /// Returns the start date for the logger file
        /// </summary>
        public string StartDate
        {
            get
            {
                // The language is set before CurrentCulture is read, because the date pattern is
                // taken from the culture current at the call. Reordering these lines can format
                // the date in the wrong language.
                MultiLanguageManager.SetCurrentLanguage();
                if (m_logFileReader != null)
                {
                    // StartDate and StartTime split one start timestamp. This one uses the short
                    // date pattern ("d"), the next the short time pattern ("t").
                    return m_logFileReader.LoggerFileHeader.Header.StartTimeDateTime.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
                }
                else
                    return "-";
            }
        }

        /// <summary>
        /// Returns the start time for the logger file
        /// </summary>
        public string StartTime
        {
            get
            {
                // Set the language first, for the same reason as StartDate.
                MultiLanguageManager.SetCurrentLanguage();
                if (m_logFileReader != null)
                {
                    return m_logFileReader.LoggerFileHeader.Header.StartTimeDateTime.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
                }
                else
                    return "-";
            }
        }

        /// <summary>
        /// Gets the logging period for the logger file
        /// </summary>
        public string LoggingPeriod
        {
            get
            {
                if (m_logFileReader != null)
                {
                    return m_logFileReader.LoggingPeriod;
                }
                // Without a reader this is empty rather than "-".
                return String.Empty;
            }
        }

        /// <summary>
        /// Gets the time interval for the logger file
        /// </summary>
        public string TimeInterval
        {
            get
            {
                if (m_logFileReader != null)
                {
                    // The interval is shown with a seconds suffix, so an interval of 10 gives "10
                    // s".
                    return String.Format("{0} s", m_logFileReader.LoggerFileHeader.TimeInterval);
                }
                else
                    return "-";
            }
        }

        /// <summary>
        /// Gets the station address for the logger file
        /// </summary>
        public string StationAddress
        {
            get
            {
                // The language is set before the translated fallback text is read.
                MultiLanguageManager.SetCurrentLanguage();
                // A missing reader and a reader with no selected station both give the
                // all-stations text. Only a selected station shows its number.
                if (m_logFileReader != null && m_logFileReader.SelectedStation.HasValue)
                {
                    return m_logFileReader.SelectedStation.Value.ToString();
                }
                else
                    return Translation.StavwAllStationsTxt;
            }
        }

        /// <summary>
        /// Gets the time stamp
        /// </summary>
        public string TimeStamp
        {
            get
            {
                MultiLanguageManager.SetCurrentLanguage();
                // Formatting with a culture and no pattern uses the general "G" format, which puts
                // the short date and long time in one string.
                if (m_logFileReader != null)
                {
                    return m_logFileReader.LoggerFileHeader.Header.StartTimeDateTime.ToString(CultureInfo.CurrentCulture);
                }
                else
                    return "-";
            }
        }

        /// <summary>
        /// Gets the not measured time
        /// </summary>
        public string NotMeasured
        {
            get
            {
                if (m_logFileReader != null)
                {
                    return m_logFileReader.EvalNotMeasured;
                }
                else
                    return "-";
            }
        }

        /// <summary>
        /// Gets the bellow threshold time
        /// </summary>
        public string BellowThreshold
        {
            get
            {
                if (m_logFileReader != null)
                {
                    return m_logFileReader.EvalBelowSetPoint;
                }
                else
                    return "-";
            }
        }

        /// <summary>
        /// Gets the quality level
        /// </summary>
        public string QualityLevel
        {
            get
            {
                // "-" also covers a reader that has no critical value, not only a missing reader.
                if (m_logFileReader != null && m_logFileReader.CriticalValue.HasValue)
                {
                    return m_logFileReader.CriticalValue.Value.ToString();
                }
                else
                    return "-";
            }
        }

        /// <summary>
        /// Gets the frame errors
        /// </summary>
        public string FrameErrors
        {
            get
            {
                if (m_logFileReader != null)
                {
                    // FrameErrors, TotalRetries, GetDiagnosis and SetParameters all read entry 0
                    // of QualityLogValues. So whenever the reader is set, that list must hold at
                    // least one entry, or the index throws.
                    return m_logFileReader.QualityLogValues[0].ErrorSummery.ToString();
                }
                else
                    return "-";
            }
        }

        /// <summary>
        /// Gets the totatl retries
        /// </summary>
        public string TotalRetries
        {
            get
            {
                if (m_logFileReader != null)
                {
                    return m_logFileReader.QualityLogValues[0].Retries.ToString();
                }
                else
                    return "-";
            }
        }

        /// <summary>
        /// Gets the diagnosis
        /// </summary>
        public string GetDiagnosis
        {
            get
            {
                if (m_logFileReader != null)
                {
                    return m_logFileReader.QualityLogValues[0].Diagnosis.ToString();
                }
                else
                    return "-";
            }
        }

        /// <summary>
        /// Gets the restarts
        /// </summary>
        public string SetParameters
        {
            get
            {
                if (m_logFileReader != null)
                {
                    // This property reports the Restarts count of entry 0.
                    return m_logFileReader.QualityLogValues[0].Restarts.ToString();
                }
                else
                    return "-";
            }
        }

        #endregion
    }

    #region TrendReportData

    /// <summary>
    /// This is the report data class for the trends report
    /// </summary>
    public class TrendsReportData
    {
        /// <summary>
        /// Report row for the trends report, built from the live logger control. Only the images,
        /// the designation and the four values read from the control get a fallback. The other
        /// strings come from the caller ready-formatted.
        /// </summary>
        Image m_loggerImage;
        Image m_progressBarImage;
        Image m_checkBoxImage;
        string m_designation;
        /// <summary>
        /// Start date, start time, logging period and time interval are read from this control each
        /// time their property is read.
        /// </summary>
        QualityLoggerControlNew m_qualityLoggerControl;
        string m_stationAddress;
        string m_timeStamp;
        string m_notMeasured;
        string m_bellowThreshold;
        string m_qualityLevel;
        string m_frameErrors;
        string m_totalRetries;
        string m_getDiagnosis;
        string m_setParameters;

        /// <summary>
        /// Initializes a new instance of TrendReportData
        /// </summary>
        /// <param name="loggerImage">The logger image</param>
        /// <param name="progressBarImage">The progress bar image</param>
        /// <param name="checkBoxImage">The check box image</param>
        /// <param name="designation">The designation</param>
        /// <param name="qualityLoggerControl">The quality logger control</param>
        /// <param name="stationAddress">The station address</param>
        /// <param name="timeStamp">The time stamp</param>
        /// <param name="notMeasured">The not measured string</param>
        /// <param name="bellowThreshold">The below threshold string</param>
        /// <param name="qualityLevel">The quality level</param>
        /// <param name="frameErrors">The frame errors string</param>
        /// <param name="totalRetries">The total retries string</param>
        /// <param name="getDiagnosis">The get diagnosis string</param>
        /// <param name="setParameters">The set parameters string</param>
        public TrendsReportData(Image loggerImage, Image progressBarImage, Image checkBoxImage, string designation,
            QualityLoggerControlNew qualityLoggerControl, string stationAddress, string timeStamp, string notMeasured,
            string bellowThreshold, string qualityLevel, string frameErrors, string totalRetries, string getDiagnosis, string setParameters)
        {
            m_loggerImage = loggerImage;
            m_progressBarImage = progressBarImage;
            m_checkBoxImage = checkBoxImage;
            m_designation = designation;
            m_qualityLoggerControl = qualityLoggerControl;
            m_stationAddress = stationAddress;
            m_timeStamp = timeStamp;
            m_notMeasured = notMeasured;
            m_bellowThreshold = bellowThreshold;
            m_qualityLevel = qualityLevel;
            m_frameErrors = frameErrors;
            m_totalRetries = totalRetries;
            m_getDiagnosis = getDiagnosis;
            m_setParameters = setParameters;
        }

        #region Report Properties

        /// <summary>
        /// Gets the sketched image
        /// </summary>
        public byte[] LoggerImg
        {
            get
            {
                if (m_loggerImage != null)
                {
                    return PBT3SettingsControl.UpdateImage(m_loggerImage);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Gets the progress bar image
        /// </summary>
        public byte[] ProgressBarImg
        {
            get
            {
                if (m_progressBarImage != null)
                {
                    return PBT3SettingsControl.UpdateImage(m_progressBarImage);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Gets the check box image
        /// </summary>
        public byte[] CheckBoxImg
        {
            get
            {
                if (m_checkBoxImage != null)
                {
                    return PBT3SettingsControl.UpdateImage(m_checkBoxImage);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Gets the designation of the quality logger
        /// </summary>
        public string Designation
        {
            get
            {
                // A null designation and an empty designation both show "-".
                if (!String.IsNullOrEmpty(m_designation))
                {
                    return m_designation;
                }
                else
                    return "-";
            }
        }

        /// <summary>
        /// Gets the start date from the quality logger
        /// </summary>
        public string StartDate
        {
            get
            {
                if (m_qualityLoggerControl != null)
                {
                    return m_qualityLoggerControl.CurrentLoggerStartDate;
                }
                else
                    return "-";
            }
        }

        /// <summary>
        /// Gets the start time from the quality logger
        /// </summary>
        public string StartTime
        {
            get
            {
                if (m_qualityLoggerControl != null)
                {
                    return m_qualityLoggerControl.CurrentLoggerStartTime;
                }
                else
                    return "-";
            }
        }

        /// <summary>
        /// Gets the logging period for the quality logger
        /// </summary>
        public string LoggingPeriod
        {
            get
            {
                if (m_qualityLoggerControl != null)
                {
                    return m_qualityLoggerControl.CurrentLoggingPeriod;
                }
                // Without a control this is empty rather than "-", as in TrendsAttachReportData.
                return String.Empty;
            }
        }

        /// <summary>
        /// Gets the time interval for the quality logger
        /// </summary>
        public string TimeInterval
        {
            get
            {
                if (m_qualityLoggerControl != null)
                {
                    return m_qualityLoggerControl.TimeInterval;
                }
                else
                    return "-";
            }
        }

        /// <summary>
        /// Gets the station address
        /// </summary>
        public string StationAddress
        {
            // StationAddress through SetParameters return the constructor argument unchanged,
            // including null. No "-" is put in their place.
            get
            {
                return m_stationAddress;
            }
        }

        /// <summary>
        /// Gets the time stamp
        /// </summary>
        public string TimeStamp
        {
            get
            {
                return m_timeStamp;
            }
        }

        /// <summary>
        /// Gets the not measured string
        /// </summary>
        public string NotMeasured
        {
            get
            {
                return m_notMeasured;
            }
        }

        /// <summary>
        /// Gets the bellow threshold string
        /// </summary>
        public string BellowThreshold
        {
            get
            {
                return m_bellowThreshold;
            }
        }

        /// <summary>
        /// Gets the quality level
        /// </summary>
        public string QualityLevel
        {
            get
            {
                return m_qualityLevel;
            }
        }

        /// <summary>
        /// Gets the frame errors total
        /// </summary>
        public string FrameErrors
        {
            get
            {
                return m_frameErrors;
            }
        }

        /// <summary>
        /// Gets the total retries total
        /// </summary>
        public string TotalRetries
        {
            get
            {
                return m_totalRetries;
            }
        }

        /// <summary>
        /// Gets the get diagnosis total
        /// </summary>
        public string GetDiagnosis
        {
            get
            {
                return m_getDiagnosis;
            }
        }

        /// <summary>
        /// Get the restarts total
        /// </summary>
        public string SetParameters
        {
            get
            {
                return m_setParameters;
            }
        }
        #endregion
    }
    #endregion
}
