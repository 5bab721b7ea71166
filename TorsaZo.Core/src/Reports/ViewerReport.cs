namespace TorsaZo.Core.Reports
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using TorsaZo.Configuration;
    using TorsaZo.Configuration.Definitions;
    using TorsaZo.Core.MultiLanguage;

    /// <summary>
    /// The settings page of a report, hosted by ReportSettingsForm: it edits what goes into the
    /// report (IsChanged, BeginEdit, EndEdit, CancelEdit), previews it in ValidateFields and hands
    /// its data to the report renderer through GetReportDataSettings. The report files a page
    /// needs are named in m_mandatoryReportFiles.
    /// </summary>
    public class ViewerReport : UserControl, IMultiLanguage
    {
        private const string DEVICE_TIME_REPORT_DATASET = "DeviceTimeReportData";

        /// <summary>
        /// The entity edited through this page; derived pages hand in themselves.
        /// </summary>
        protected IEditableEntity m_editableEntity;

        /// <summary>
        /// Report definition files (in the reports folder) the page can't print without.
        /// </summary>
        protected string[] m_mandatoryReportFiles;

        private ReportInfo m_reportInfo;

        public ReportInfo ReportInfo
        {
            get { return m_reportInfo; }
            set { m_reportInfo = value; }
        }

        public virtual bool IsChanged
        {
            get { return false; }
        }

        public virtual void BeginEdit()
        {
        }

        public virtual bool EndEdit()
        {
            return true;
        }

        public virtual void CancelEdit()
        {
        }

        /// <summary>
        /// Reads the report data; false when the page can't be shown.
        /// </summary>
        public virtual bool Initialize()
        {
            return true;
        }

        public virtual void Translate()
        {
        }

        /// <summary>
        /// Checks the input and previews the report; false keeps the settings dialog open.
        /// </summary>
        public virtual bool ValidateFields()
        {
            return true;
        }

        /// <summary>
        /// The data sources of the report; null when there is nothing to print.
        /// </summary>
        public virtual ReportDataSettings GetReportDataSettings()
        {
            return null;
        }

        protected virtual void SystemFontChanged()
        {
        }

        /// <summary>
        /// Throws when one of the mandatory report files is missing from the reports folder.
        /// </summary>
        protected void CheckDependentReportFiles()
        {
            if (m_mandatoryReportFiles != null)
            {
                foreach (string reportFile in m_mandatoryReportFiles)
                {
                    if (!File.Exists(Path.Combine(TorsaZoConfiguration.ReportsRootPath, reportFile)))
                    {
                        throw new Exception(global::TorsaZo.Resources.Translation.MissingReportFilesMsgFormat(reportFile));
                    }
                }
            }
        }

        /// <summary>
        /// The branding title of the report whose draft is the given report file; the first match
        /// wins, none gives an empty string.
        /// </summary>
        protected string GetHeaderTitle(string reportDraft)
        {
            foreach (var report in BrandingSettings.Instance.GetBrandingLanguage().Reports.Report)
            {
                if (report.Draft == reportDraft)
                {
                    return report.Title;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The subreport data with the creation date and the device of the report.
        /// </summary>
        protected ReportDataSettings GetDeviceDateTimeData()
        {
            return new ReportDataSettings(DEVICE_TIME_REPORT_DATASET, new DeviceTimeReportData[] { new DeviceTimeReportData(m_reportInfo) },
                global::TorsaZo.Resources.Translation.ResourceManager);
        }
    }
}
