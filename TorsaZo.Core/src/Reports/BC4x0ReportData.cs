/*
 * Holds, for one BC4x0 report, a data-available flag and a set of section flags. The
 * data-available flag is stored at construction, while each section property reads one member of
 * the screen options object passed in, so that object must not be null when a section property is
 * read.
 */
using TorsaZo.Configuration.Definitions;

namespace TorsaZo.Core.Reports
{
    /// <summary>
    /// The single row of the BC4x0 report dataset: whether device data was collected and which
    /// sections the user chose to print.
    /// </summary>
    public class BC4x0ReportData
    {
        private readonly bool m_isDataAvailable;
        /// <summary>
        /// Kept as given; every section property below reads one member of it on each access.
        /// </summary>
        private readonly ReportBC4x0SettingsScreenOptions m_screenOptions;

        public BC4x0ReportData(bool isDataAvailable, ReportBC4x0SettingsScreenOptions screenOptions)
        {
            m_isDataAvailable = isDataAvailable;
            m_screenOptions = screenOptions;
        }

        public bool IsDataAvailable { get { return m_isDataAvailable; } }
        public bool Segment { get { return m_screenOptions.Segment; } }
        public bool Master { get { return m_screenOptions.Master; } }
        public bool Slave { get { return m_screenOptions.Slave; } }
        public bool TotalRetries { get { return m_screenOptions.TotalRetries; } }
        public bool GetDiagnosis { get { return m_screenOptions.GetDiagnosis; } }
        public bool SetParameters { get { return m_screenOptions.SetParameters; } }
        public bool SlaveConfiguration { get { return m_screenOptions.SlaveConfiguration; } }
        public bool SlaveHistoricalDiagnosis { get { return m_screenOptions.SlaveHistoricalDiagnosis; } }
    }
}
