/*
 * Shows the BC6x0 report settings as four tabs (common, protocol, PBT3, attachments) and, on
 * validation, renders the chosen RDLC report in a print preview dialog. Edit calls are passed on
 * to the common, protocol and PBT3 controls, and the m_isInEdit flag makes repeated BeginEdit,
 * EndEdit or CancelEdit calls do nothing. Initialize must run before ValidateFields, because it
 * hands ReportInfo to the child controls. Report data starts from the protocol control's settings,
 * with subreport data from the other controls appended, plus attachment datasets when any
 * attachment is selected.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

using TorsaZo.Core;
using TorsaZo.Core.Reports;
using TorsaZo.Resources;

namespace TorsaZo.ToolBC600.Reports
{
    public partial class BC6x0SettingsViewerReport : ViewerReport , IEditableEntity
    {
        /// <summary>
        /// RDLC file names, combined with the reports root path in ValidateFields; the plain and
        /// the attachment variant are the two that can be rendered.
        /// </summary>
        private const string BC6x0_REPORT = "BC6x0.rdlc";
        protected const string BC6x0_REPORT_WITH_ATTACHMENT = "BC6x0Attach.rdlc";
        protected const string TREND_REPORT_WITH_ATTACHMENT = "TrendsAttach.rdlc";
        protected const string OSCI_REPORT_WITH_ATTACHMENT = "OscilloscopesAttach.rdlc";
        protected const string CABLE_REPORT_WITH_ATTACHMENT = "CablesAttach.rdlc";

        /// <summary>
        /// Dataset names under which the attachment subreport data is registered in
        /// GetReportDataSettingsWithAttachments.
        /// </summary>
        private const string ATTACHMENTS_REPORT_DATASET = "AttachmentsReportData";
        private const string TRENDS_ATTACH_REPORT_DATASET = "TrendsAttachReportData";
        private const string OSCILLOSCOPES_ATTACH_REPORT_DATASET = "OscilloscopesAttachReportData";

        /// <summary>
        /// True only between BeginEdit and the next EndEdit or CancelEdit; it gates both IsChanged
        /// and the edit calls to the child controls.
        /// </summary>
        protected bool m_isInEdit = false;

        #region Constructors

        public BC6x0SettingsViewerReport()
        {
            InitializeComponent();

            m_editableEntity = this; // To force call of IEditableEntity methods EndEdit/BeginEdit/...
            // All five report files are registered as mandatory, including the trend, oscilloscope
            // and cable attachment layouts, which this class never renders directly.
            m_mandatoryReportFiles = new string[] { BC6x0_REPORT, BC6x0_REPORT_WITH_ATTACHMENT, TREND_REPORT_WITH_ATTACHMENT, OSCI_REPORT_WITH_ATTACHMENT, CABLE_REPORT_WITH_ATTACHMENT };
            // Applies the system-dependent font size once at construction.
            SystemFontChanged();
        }

        #endregion
        /// <summary>
        /// Reports no change outside an edit session; the attachments control is not consulted.
        /// </summary>
        public override bool IsChanged => m_isInEdit && (commonSettingsControl.IsChanged || bC4x0SettingsControl.IsChanged || pbt3SettingsControl.IsChanged);

        #region Methods

        #region IEditableEntity Members

        public override void BeginEdit()
        {
            // Guards against a second BeginEdit restarting the children's edit state.
            if (!m_isInEdit)
            {
                m_isInEdit = true;
                commonSettingsControl.BeginEdit();
                bC4x0SettingsControl.BeginEdit();
                pbt3SettingsControl.BeginEdit();
            }
        }
        public override bool EndEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
                commonSettingsControl.EndEdit();
                bC4x0SettingsControl.EndEdit();
                pbt3SettingsControl.EndEdit();
            }
            // Always succeeds, whether or not an edit was in progress.
            return true;
        }
        public override void CancelEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
                commonSettingsControl.CancelEdit();
                bC4x0SettingsControl.CancelEdit();
                pbt3SettingsControl.CancelEdit();
            }
        }

        #endregion IEditableEntity Members

        public override bool Initialize()
        {
            // Children are initialized in a fixed order and the chain stops at the first failure;
            // if the PBT3 control fails, the common and attachments controls are never
            // initialized. The common control is not given ReportInfo here.
            bC4x0SettingsControl.ReportInfo = ReportInfo;
            if (bC4x0SettingsControl.Initialize())
            {
                pbt3SettingsControl.ReportInfo = ReportInfo;
                if (pbt3SettingsControl.Initialize())
                {
                    if (commonSettingsControl.Initialize())
                    {
                        attachmentsControl.ReportInfo = ReportInfo;
                        if (attachmentsControl.Initialize())
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public override void Translate()
        {
            base.Translate();
            // The title comes from the tool's own translations, while the tab texts come from the
            // core Translation class imported at the top.
            Text = TorsaZo.ToolBC600.Resources.Translation.BC6x0StgTitle;

            tpCommon.Text = Translation.VwRepStgCommonTab;
            tpProtocol.Text = Translation.VwRepStgProtocolTab;
            tpPBT3.Text = Translation.VwRepStgPBT3Tab;
            tpAttachments.Text = Translation.VwRepStgAttachTab;

            bC4x0SettingsControl.Translate();
            pbt3SettingsControl.Translate();
            commonSettingsControl.Translate();
            attachmentsControl.Translate();
        }

        /// <summary>
        /// The child ValidateFields results are not checked, and the method returns true whatever
        /// happens in the dialog.
        /// </summary>
        public override Boolean ValidateFields()
        {
            CheckDependentReportFiles();
            commonSettingsControl.ValidateFields();
            bC4x0SettingsControl.ValidateFields();
            pbt3SettingsControl.ValidateFields();
            attachmentsControl.ValidateFields();

            using (PrintReportForm frm = new PrintReportForm(ReportInfo.ScreenTitle))
            {
                if (frm != null)
                {
                    String sReportFilePath = string.Empty;
                    ReportDataSettings reportSettings = null;
                    // Any selected attachment switches to the attachment layout and its larger
                    // data set; otherwise the plain report is used.
                    if (attachmentsControl.IsAnySelected)
                    {
                        sReportFilePath = Path.Combine(TorsaZo.Configuration.TorsaZoConfiguration.ReportsRootPath, BC6x0_REPORT_WITH_ATTACHMENT);
                        ReportInfo.HeaderTitle = GetHeaderTitle(BC6x0_REPORT_WITH_ATTACHMENT);
                        reportSettings = GetReportDataSettingsWithAttachments();
                    }
                    else
                    {
                        sReportFilePath = Path.Combine(TorsaZo.Configuration.TorsaZoConfiguration.ReportsRootPath, BC6x0_REPORT);
                        ReportInfo.HeaderTitle = GetHeaderTitle(BC6x0_REPORT);
                        reportSettings = GetReportDataSettings();
                    }
                    if (!String.IsNullOrEmpty(sReportFilePath) && reportSettings != null)
                    {
                        // Uses the normal view when the protocol control reports data, otherwise
                        // the print layout view.
                        frm.RefreshReportExtended(sReportFilePath, reportSettings, Microsoft.Reporting.WinForms.ZoomMode.PageWidth, bC4x0SettingsControl.IsDataAvailable ? Microsoft.Reporting.WinForms.DisplayMode.Normal : Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
                        frm.ShowDialog();
                    }
                    else
                    {
                        // Reached when GetReportDataSettings returned null, because the protocol
                        // control had no settings.
                        MessageBox.Show(TorsaZo.Resources.Translation.BC4x0StgNoReportDataAvailable);
                    }
                }
            }
            return true;
        }

        public override ReportDataSettings GetReportDataSettings()
        {
            // The protocol control supplies the base settings; when it returns null no subreports
            // are added and null is passed back to the caller.
            ReportDataSettings settings = bC4x0SettingsControl.GetReportDataSettings();
            if (settings != null)
            {
                settings.AddSubreportDataSettings(commonSettingsControl.GetCustomerReportData());
                settings.AddSubreportDataSettings(GetDeviceDateTimeData());

                // The PBT3 control appends its own subreports directly to the shared settings
                // object, between the device date/time data and the signatures data.
                pbt3SettingsControl.AddSubreportsDataSettings(settings);
                settings.AddSubreportDataSettings(commonSettingsControl.GetSignaturesReportData());
            }
            return settings;
        }

        protected ReportDataSettings GetReportDataSettingsWithAttachments()
        {
            // Shows a wait cursor while the attachment data is gathered; the previous cursor is
            // restored before returning.
            Cursor OldCursor = Cursor;
            Cursor = Cursors.WaitCursor;

            ReportDataSettings settings = GetReportDataSettings();
            if (settings != null)
            {
                settings.AddSubreportDataSettings(new ReportDataSettings(ATTACHMENTS_REPORT_DATASET, GetAttachmentReportSettings(), TorsaZo.Resources.Translation.ResourceManager));

                settings.AddSubreportDataSettings(new ReportDataSettings(TRENDS_ATTACH_REPORT_DATASET, attachmentsControl.GetTrendsReportSettings(), TorsaZo.ToolBC600.Resources.Translation.ResourceManager));

                settings.AddSubreportDataSettings(new ReportDataSettings(OSCILLOSCOPES_ATTACH_REPORT_DATASET, attachmentsControl.GetOscisReportSettings(), TorsaZo.ToolBC600.Resources.Translation.ResourceManager));

                // Cable attachment data depends on the device type and is added only when the
                // control returns one.
                ReportDataSettings a4 = attachmentsControl.GetCableAttachments(ReportInfo.DeviceType);
                if (a4 != null)
                    settings.AddSubreportDataSettings(a4);
            }
            Cursor = OldCursor;
            return settings;
        }

        private AttachmentsReportData[] GetAttachmentReportSettings()
        {
            // Numbers the selected attachments consecutively across trends, then oscilloscopes,
            // then cables, skipping unselected ones. For example, two selected trends, one
            // selected oscilloscope and one selected cable get numbers 1, 2, 3 and 4 in that
            // order.
            int i = 1;
            List<AttachmentsReportData> list = new List<AttachmentsReportData>();
            foreach (AttachmentInfo item in attachmentsControl.TrendList)
            {
                if (item.IsSelected)
                {
                    list.Add(new AttachmentsReportData(i, item));
                    i++;
                }
            }
            foreach (AttachmentInfo item in attachmentsControl.OsciList)
            {
                if (item.IsSelected)
                {
                    list.Add(new AttachmentsReportData(i, item));
                    i++;
                }
            }
            foreach (AttachmentInfo item in attachmentsControl.CableList)
            {
                if (item.IsSelected)
                {
                    list.Add(new AttachmentsReportData(i, item));
                    i++;
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Event Handler for user preferences changed event
        /// </summary>
        protected override void SystemFontChanged()
        {
            // Uses the menu font size when it is below 10 and caps it at 11 otherwise: a menu font
            // size of 9 gives 9, while 10 or 12 both give 11. Name and style are kept from the
            // current font.
            this.Font = new System.Drawing.Font(Font.Name, (System.Drawing.SystemFonts.MenuFont.Size < 10) ? System.Drawing.SystemFonts.MenuFont.Size : 11, Font.Style);
        }

        #endregion
    }
}
