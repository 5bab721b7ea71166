using TorsaZo.Core.MultiLanguage;
using System;
using System.Globalization;

namespace TorsaZo.Core.Reports
{
    /// <summary>
    /// This class is responsible for the device time relevant data to build the report.
    /// </summary>
    public class DeviceTimeReportData
    {
        private ReportInfo m_reportInfo;

        /// <summary>
        /// Constructor (without overloading).
        /// </summary>
        /// <param name="reportInfo">Report info</param>
        public DeviceTimeReportData(ReportInfo reportInfo)
        {
            m_reportInfo = reportInfo;
        }

        /// <summary>
        /// Property that represents the document creation datetime.
        /// Before returning the property, update the culture info.
        /// </summary>
        public string CreationDateTime
        {
            get
            {
                MultiLanguageManager.SetCurrentLanguage();
                // Only the date is shown, in the short date pattern of the culture set just above,
                // so the same moment prints differently per language.
                return DateTime.Now.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
            }
        }

        /// <summary>
        /// Property that represents the host type.
        /// </summary>
        public string DeviceType
        {
            get
            {
                if (m_reportInfo != null)
                {
                    // A dash stands in for a missing report or empty device type so the report
                    // cell is never blank.
                    return (!String.IsNullOrEmpty(m_reportInfo.DeviceType) ? m_reportInfo.DeviceType : "-");
                }
                return "-";
            }
        }

        /// <summary>
        /// Property that represents the host serial number.
        /// </summary>
        public string DeviceSerialNumber
        {
            get
            {
                if (m_reportInfo != null)
                {
                    return (!String.IsNullOrEmpty(m_reportInfo.DeviceSerialNumber) ? m_reportInfo.DeviceSerialNumber : "-");
                }
                return "-";
            }
        }
    }
}
