/*
 * Extends a settings viewer report with a signal-level settings panel, which is built in code
 * during Initialize and placed on the tpPBT3 tab in place of whatever that tab held. The
 * m_isInEdit flag gates edit state, which is passed on to the common, bC4x0 and signal-level
 * controls, so each Begin, End or Cancel call reaches them at most once per session. Initialize
 * has to run before the other members that use the signal-level control, because that field stays
 * null until then. ValidateFields builds report data from bC4x0SettingsControl, adds subreport
 * data from the other controls, and previews the result in a print dialog.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace TorsaZo.ToolBC700.Reports
{
    using System.Windows.Forms;
    using TorsaZo.Configuration;
    using TorsaZo.Core.Reports;
    using TorsaZo.ToolBC600.Reports;
    using Microsoft.Reporting.WinForms;
    using TorsaZo.Resources;
    
    public class BC7x0SettingsViewerReport : BC6x0SettingsViewerReport
    {
        protected const string BC7x0_REPORT_PA = "BC7x0_PA.rdlc";
        /// <summary>
        /// Null until InitializeSignalControl runs from Initialize, so IsChanged, the edit methods
        /// and Translate need Initialize to have run first.
        /// </summary>
        private SignalLevelSettingsControl signalLevelSettingsControl;
        private IContainer components = null;
        #region Constructor
        public BC7x0SettingsViewerReport() : base()
        {
            InitializeComponent();

            // Assigned after base() has run, so this list replaces any value the base constructor
            // leaves in the field: the BC7x0 main report plus four attachment reports.
            m_mandatoryReportFiles = new string[] { BC7x0_REPORT_PA,
                                                    "BC6x0Attach.rdlc",
                                                    "TrendsAttach.rdlc",
                                                    "OscilloscopesAttach.rdlc",
                                                    "CablesAttach.rdlc" };
        }
        #endregion

        #region Implementation of abstract methods
        public override bool IsChanged
        {
            get
            {
                // Outside an edit session this reports false even if a control still holds changed
                // values.
                if (m_isInEdit)
                {
                    // A change in any one of the three controls is enough; attachmentsControl is
                    // not consulted.
                    return (commonSettingsControl.IsChanged || bC4x0SettingsControl.IsChanged || signalLevelSettingsControl.IsChanged);
                }
                return false;
            }
        }

        public override void BeginEdit()
        {
            // The guard makes repeated BeginEdit calls harmless, because the controls are told
            // only on the transition into edit.
            if (!m_isInEdit)
            {
                m_isInEdit = true;
                commonSettingsControl.BeginEdit();
                bC4x0SettingsControl.BeginEdit();
                signalLevelSettingsControl.BeginEdit();
            }
        }

        public override bool EndEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
                commonSettingsControl.EndEdit();
                bC4x0SettingsControl.EndEdit();
                signalLevelSettingsControl.EndEdit();
            }
            // Returns true whether or not an edit was active.
            return true;
        }

        public override void CancelEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
                commonSettingsControl.CancelEdit();
                bC4x0SettingsControl.CancelEdit();
                signalLevelSettingsControl.CancelEdit();
            }
        }

        public override void Translate()
        {
            //-- Set default translation.
            base.Translate();
            
            //-- Translate C4X0 specific panel
            bC4x0SettingsControl.Translate();
            signalLevelSettingsControl.Translate();
            commonSettingsControl.Translate();
            attachmentsControl.Translate();
        }
        
        public override bool Initialize()
        {
            // Must come first, because the steps below configure and initialize the control this
            // creates.
            InitializeSignalControl();

            // Each control gets ReportInfo before its own Initialize, and the first failure
            // returns false at once, leaving the later controls uninitialized.
            bC4x0SettingsControl.ReportInfo = ReportInfo;
            if (!bC4x0SettingsControl.Initialize())
            {
                return false;
            }
            signalLevelSettingsControl.ReportInfo = ReportInfo;
            if (!signalLevelSettingsControl.Initialize())
            {
                return false;
            }
            if (!commonSettingsControl.Initialize())
            {
                return false;
            }

            attachmentsControl.ReportInfo = ReportInfo;
            if (!attachmentsControl.Initialize())
            {
                return false;
            }
            
            // The attachments control is still initialized, but its tab is taken out of the tab
            // control, so it is not shown.
            this.tcSettings.Controls.Remove(this.tpAttachments);

            return true;
        }

        public override bool ValidateFields()
        {
            // The results of these checks are not used; the preview below is attempted anyway, and
            // the method returns true.
            CheckDependentReportFiles();
            commonSettingsControl.ValidateFields();
            bC4x0SettingsControl.ValidateFields();
            signalLevelSettingsControl.ValidateFields();
            
            using (PrintReportForm reportForm = new PrintReportForm(ReportInfo.ScreenTitle))
            {
                if (reportForm != null)
                {
                    string BC7x0_PA = string.Empty;
                    ReportDataSettings rds = null;

                    BC7x0_PA = System.IO.Path.Combine(TorsaZoConfiguration.ReportsRootPath, BC7x0_REPORT_PA);
                    ReportInfo.HeaderTitle = this.GetHeaderTitle(BC7x0_REPORT_PA);

                    rds = this.GetReportDataSettings();
                    // The combined path contains the non-empty file name, so in practice rds
                    // decides between the preview and the message.
                    if ((string.IsNullOrEmpty(BC7x0_PA) == false) && (rds != null))
                    {
                        // Uses the normal view when the bC4x0 control reports data available, and
                        // the print layout otherwise.
                        reportForm.RefreshReportExtended(BC7x0_PA, rds, ZoomMode.PageWidth, (bC4x0SettingsControl.IsDataAvailable == true ? DisplayMode.Normal : DisplayMode.PrintLayout));
                        reportForm.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show(TorsaZo.Resources.Translation.BC4x0StgNoReportDataAvailable);
                    }
                }
            }

            return true;
        }

        public override ReportDataSettings GetReportDataSettings()
        {
            // The bC4x0 control supplies the root settings; when it returns null, nothing is added
            // and null goes back to the caller.
            ReportDataSettings rds = bC4x0SettingsControl.GetReportDataSettings();

            // Subreports are appended in this order: customer, device date and time, signal level,
            // signatures.
            if (null != rds)
            {
                //-- Add settings from "Settings/Customer" tab
                rds.AddSubreportDataSettings(commonSettingsControl.GetCustomerReportData());
                //-- Add date time data
                rds.AddSubreportDataSettings(GetDeviceDateTimeData());
                //-----Add Signal Level settings 
                signalLevelSettingsControl.AddSubreportsDataSettings(rds);
                //-- Add settings from "Settings/Signatures" tab
                rds.AddSubreportDataSettings(commonSettingsControl.GetSignaturesReportData());
            }

            return rds;
        }
        #endregion

        #region Helper functions
        /// <summary>
        /// Calling Initialize again builds a fresh control, and Controls.Clear drops the old one
        /// together with its state.
        /// </summary>
        private void InitializeSignalControl()
        {
            signalLevelSettingsControl = new SignalLevelSettingsControl();
            signalLevelSettingsControl.AutoScroll = true;
            signalLevelSettingsControl.AutoSize = true;
            signalLevelSettingsControl.Location = new System.Drawing.Point(4, 4);
            signalLevelSettingsControl.Margin = new System.Windows.Forms.Padding(0);
            signalLevelSettingsControl.MinimumSize = new System.Drawing.Size(100, 100);
            signalLevelSettingsControl.Name = "signalLevelSettingsControl";
            // Left null here; Initialize assigns ReportInfo right after this method returns.
            signalLevelSettingsControl.ReportInfo = null;
            signalLevelSettingsControl.Size = new System.Drawing.Size(501, 433);
            signalLevelSettingsControl.TabIndex = 0;
            tpPBT3.Controls.Clear();
            tpPBT3.Controls.Add(signalLevelSettingsControl);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Releases the container created in InitializeComponent before the base class does its own
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
