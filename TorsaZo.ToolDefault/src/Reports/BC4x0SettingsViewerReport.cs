/*
 * A settings screen for the BC4x0 report that drives two embedded controls, one for common
 * settings and one protocol-specific, through the same edit, initialization, translation and
 * validation steps. Begin, end and cancel edit are guarded by one flag, so each transition reaches
 * both child controls only once. Validation builds report data from the protocol control, attaches
 * common subreports, and shows the result in a modal print preview. Initialize hands ReportInfo on
 * to the protocol control before initializing it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using TorsaZo.Core;
using TorsaZo.Core.Reports;
using TorsaZo.Configuration;
using TorsaZo.Resources;
using Microsoft.Reporting.WinForms;


namespace TorsaZo.ToolDefault.Reports
{
    public partial class BC4x0SettingsViewerReport : ViewerReport, IEditableEntity
    {
        private const string BC4x0_REPORT = "BC4x0.rdlc";
        /// <summary>
        /// Open edit session flag; IsChanged reports false outside a session, and repeated
        /// BeginEdit or EndEdit calls do nothing while it already has the target value.
        /// </summary>
        private bool m_isInEdit = false;


        public BC4x0SettingsViewerReport()
        {
            InitializeComponent();
            m_editableEntity = this;
            // Registers the report definition with the base class as a required file.
            m_mandatoryReportFiles = new string[] { BC4x0_REPORT };
            // Applies the menu font size right after the designer layout is built.
            SystemFontChanged();
        }

        #region Properties

        public override bool IsChanged
        {
            get
            {
                // Child changes count only while an edit session is open.
                return (m_isInEdit && (commonSettingsControl.IsChanged || bC4x0SettingsControl.IsChanged));
            }
        }

        #endregion

        #region Publics/Overrides

        public override void BeginEdit()
        {
            if (!m_isInEdit)
            {
                m_isInEdit = true;
                commonSettingsControl.BeginEdit();
                bC4x0SettingsControl.BeginEdit();
            }
        }

        public override bool EndEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
                commonSettingsControl.EndEdit();
                bC4x0SettingsControl.EndEdit();
            }

            return (true);
        }

        public override void CancelEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
                commonSettingsControl.CancelEdit();
                bC4x0SettingsControl.CancelEdit();
            }
        }

        public override bool Initialize()
        {
            // Common settings initialize first; on failure the protocol control is neither given
            // ReportInfo nor initialized.
            if (!commonSettingsControl.Initialize())
            {
                return (false);
            }

            bC4x0SettingsControl.ReportInfo = this.ReportInfo;
            if (!bC4x0SettingsControl.Initialize())
            {
                return (false);
            }

            return (true);
        }

        public override void Translate()
        {
            base.Translate();

            // Replaces the designer placeholder texts with translated titles.
            this.Text = Translation.BC4x0StgTitle;

            tpCommon.Text = Translation.VwRepStgCommonTab;
            tpProtocol.Text = Translation.VwRepStgProtocolTab;
            commonSettingsControl.Translate();
            bC4x0SettingsControl.Translate();
        }

        public override bool ValidateFields()
        {
            CheckDependentReportFiles();

            commonSettingsControl.ValidateFields();
            bC4x0SettingsControl.ValidateFields();

            PrintReportForm printReportForm = null;

            try
            {
                printReportForm = new PrintReportForm(ReportInfo.ScreenTitle);

                if (printReportForm != null)
                {
                    string reportFile;
                    reportFile = Path.Combine(TorsaZoConfiguration.ReportsRootPath, BC4x0_REPORT);

                    ReportInfo.HeaderTitle = GetHeaderTitle(BC4x0_REPORT);

                    ReportDataSettings reportDataSettings;
                    reportDataSettings = GetReportDataSettings();

                    if (reportDataSettings != null)
                    {
                        // If the protocol control reports no data, the preview opens in print
                        // layout instead of normal view.
                        printReportForm.RefreshReportExtended(reportFile, reportDataSettings, ZoomMode.PageWidth, bC4x0SettingsControl.IsDataAvailable ? DisplayMode.Normal : DisplayMode.PrintLayout);
                        printReportForm.ShowDialog();
                    }
                    else
                    {
                        // Reached when the protocol control returned no data settings.
                        MessageBox.Show(Translation.BC4x0StgNoReportDataAvailable);
                    }
                }
            }
            finally
            {
                // Disposes the preview form even when building or showing the report throws.
                if (printReportForm != null)
                {
                    printReportForm.Dispose();
                }
            }

            return (true); // (Operation continues)
        }

        public override ReportDataSettings GetReportDataSettings()
        {
            ReportDataSettings reportDataSettings;

            // The protocol settings form the root; customer, device date/time and signature data
            // are attached as subreports only when that root is non-null, otherwise null is
            // returned unchanged.
            reportDataSettings = bC4x0SettingsControl.GetReportDataSettings();
            if (reportDataSettings != null)
            {
                reportDataSettings.AddSubreportDataSettings(commonSettingsControl.GetCustomerReportData());
                reportDataSettings.AddSubreportDataSettings(GetDeviceDateTimeData());
                reportDataSettings.AddSubreportDataSettings(commonSettingsControl.GetSignaturesReportData());
            }

            return (reportDataSettings);
        }

        #endregion

        #region Protected

        protected override void SystemFontChanged()
        {
            // Keeps the current font family and style but takes the size from the system menu
            // font.
            this.Font = new Font(this.Font.Name, System.Drawing.SystemFonts.MenuFont.Size, this.Font.Style);
        }
 
        #endregion        
    }
}
