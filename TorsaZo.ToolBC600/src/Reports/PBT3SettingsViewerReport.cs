/*
 * Presents the PBT3 report settings as two tabs, a common settings control and a PBT3 settings
 * control, and forwards edit, translation, initialization and validation calls to both. The
 * m_isInEdit flag tracks one edit session shared by both controls. ValidateFields checks the
 * report files, validates both controls, then builds report data and shows it in a modal print
 * preview. The report data comes from the PBT3 control, with customer, device date/time and
 * signature subreport data appended.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TorsaZo.Configuration;
using TorsaZo.Core;
using TorsaZo.Core.Reports;
using Microsoft.Reporting.WinForms;

namespace TorsaZo.ToolBC600.Reports
{
	public partial class PBT3SettingsViewerReport : ViewerReport, IEditableEntity
	{
		private const string PBT3_REPORT = "PBT3.rdlc";

		private bool m_isInEdit;

		public PBT3SettingsViewerReport()
		{
			//Required for Windows Form Designer support
			InitializeComponent();

			m_editableEntity = this;
			// Sets base-class fields: this object as the editable entity and PBT3.rdlc as the
			// mandatory report file.
			m_mandatoryReportFiles = new string[] { PBT3_REPORT };

			SystemFontChanged();
		}

		public override bool IsChanged
		{
			get
			{
				// Outside an edit session this stays false even if a child control reports
				// changes.
				return m_isInEdit && (commonSettingsControl.IsChanged || pbt3SettingsControl.IsChanged);
			}
		}

		public override void BeginEdit()
		{
			// Repeated calls do nothing, so each child gets BeginEdit once per session.
			if (!m_isInEdit)
			{
				m_isInEdit = true;

				commonSettingsControl.BeginEdit();
				pbt3SettingsControl.BeginEdit();
			}
		}

		public override bool EndEdit()
		{
			if (m_isInEdit)
			{
				m_isInEdit = false;

				commonSettingsControl.EndEdit();
				pbt3SettingsControl.EndEdit();
			}

			// Always reports success, even when no edit was open.
			return true;
		}

		public override void CancelEdit()
		{
			if (m_isInEdit)
			{
				m_isInEdit = false;

				commonSettingsControl.CancelEdit();
				pbt3SettingsControl.CancelEdit();
			}
		}

		public override void Translate()
		{
			base.Translate();
			this.Text = TorsaZo.ToolBC600.Resources.Translation.PBT3StgTitle;
			tpCommon.Text = TorsaZo.Resources.Translation.VwRepStgCommonTab; 
			tpPBT3.Text = TorsaZo.Resources.Translation.VwRepStgPBT3Tab;

			commonSettingsControl.Translate();
			pbt3SettingsControl.Translate();
		}

		public override bool Initialize()
		{
			// Initialize common settings
			if (!commonSettingsControl.Initialize())
			{
				// A failed common initialization returns before the PBT3 control gets ReportInfo
				// or is initialized.
				return false;
			}

			// Initialize BC600 settings
			pbt3SettingsControl.ReportInfo = ReportInfo;
			if (!pbt3SettingsControl.Initialize())
			{
				return false;
			}

			return true;
		}

		public override bool ValidateFields()
		{
			CheckDependentReportFiles();

			commonSettingsControl.ValidateFields();
			pbt3SettingsControl.ValidateFields();

			using (PrintReportForm dummy = new PrintReportForm(ReportInfo.ScreenTitle))
			{
				if (dummy != null)
				{
					string reportPath = Path.Combine(TorsaZoConfiguration.ReportsRootPath, PBT3_REPORT);
					ReportInfo.HeaderTitle = GetHeaderTitle(PBT3_REPORT);
					ReportDataSettings reportDataSettings = null;
					// The preview opens only when the PBT3 control returns data settings.
					if ((reportDataSettings = GetReportDataSettings()) != null)
					{
						dummy.RefreshReportExtended(reportPath, reportDataSettings, ZoomMode.PageWidth, DisplayMode.PrintLayout);
						dummy.ShowDialog();
					}
				}
			}
			return true;
		}

		public override ReportDataSettings GetReportDataSettings()
		{
			ReportDataSettings retval = pbt3SettingsControl.GetReportDataSettings();
			if (retval != null)
			{
				retval.AddSubreportDataSettings(commonSettingsControl.GetCustomerReportData());
				retval.AddSubreportDataSettings(GetDeviceDateTimeData());
				retval.AddSubreportDataSettings(commonSettingsControl.GetSignaturesReportData());
			}
			return retval;
		}

		protected override void SystemFontChanged()
		{
			// Uses the menu font size if it is below 10, otherwise 11: a menu size of 9 gives 9, a
			// size of 12 gives 11.
			this.Font = new System.Drawing.Font(this.Font.Name, SystemFonts.MenuFont.Size < 10 ? SystemFonts.MenuFont.Size : 11, this.Font.Style);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
