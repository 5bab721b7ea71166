/*
 * Hosts check boxes that choose which common sections (customer data, tester data, remarks,
 * conclusions, signatures) go into a report, and builds the data sets for the two report
 * definitions. Initialize fetches the shared ReportCommonSettings singleton and binds each check
 * box to a flag on its ScreenOptions object, so ticking a box writes straight into that object.
 * BeginEdit snapshots the flags, IsChanged compares the live flags with that snapshot, and
 * ValidateFields saves the settings when they differ. The three buttons open modal dialogs on the
 * shared customer, tester and remarks data, and the two Get methods turn that state into named
 * data sets.
 */
using System;
using System.Windows.Forms;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Logger;
using TorsaZo.Resources;

namespace TorsaZo.Core.Reports
{
    public partial class CommonSettingsControl : ViewerReport, IMultiLanguage, IEditableEntity
    {
        private const string CUSTOMER_INFO_REPORT = @"CustomerInfo.rdlc";
        private const string SIGNATURES_REPORT = @"Signatures.rdlc";

        private const string CUSTOMER_REPORT_DATASET = @"CustomerReportData";
        private const string SIGNATURES_REPORT_DATASET = @"SignaturesReportData";

        private readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(CommonSettingsControl));

        /// <summary>
        /// Shared settings singleton, null until Initialize succeeds; the report-data getters and
        /// button handlers rely on Initialize having returned true first.
        /// </summary>
        private ReportCommonSettings m_bcrDataSettings;
        private bool m_isInEdit;

        /// <summary>
        /// Live flags that the check boxes are bound to; m_bkpScreenOptions holds the snapshot
        /// taken by BeginEdit.
        /// </summary>
        private CommonScreenOptions m_screenOptions;
        private CommonScreenOptions m_bkpScreenOptions;

        public CommonSettingsControl()
        {
            InitializeComponent();

            // Registers both report definitions as files the base report requires.
            m_mandatoryReportFiles = new string[] { CUSTOMER_INFO_REPORT, SIGNATURES_REPORT };
        }

        #region IEditableEntity Members

        public override bool IsChanged
        {
            get
            {
                // Outside edit mode this is false even if the flags differ, since the snapshot may
                // be stale or still null.
                return m_isInEdit && (m_screenOptions.CustomerData != m_bkpScreenOptions.CustomerData ||
                                      m_screenOptions.TesterData != m_bkpScreenOptions.TesterData ||
                                      m_screenOptions.Remarks != m_bkpScreenOptions.Remarks ||
                                      m_screenOptions.Conclusions != m_bkpScreenOptions.Conclusions ||
                                      m_screenOptions.Signatures != m_bkpScreenOptions.Signatures);
            }
        }

        public override void BeginEdit()
        {
            // Only the first BeginEdit takes a snapshot; repeated calls keep it, so IsChanged
            // still compares against the state from before editing began.
            if (!m_isInEdit)
            {
                m_isInEdit = true;
                m_bkpScreenOptions = (CommonScreenOptions)m_screenOptions.Clone();
            }
        }

        public override bool EndEdit()
        {
            if (m_isInEdit)
            {
                // Leaves edit mode without touching the flags; afterwards IsChanged reads false,
                // so a later ValidateFields will not save.
                m_isInEdit = false;
            }
            return true;
        }

        public override void CancelEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;

                //restore the old settings
                m_bkpScreenOptions.Copy(m_screenOptions);
            }
        }

        #endregion

        #region IMultiLanguage Members

        public override void Translate()
        {
            chkCustomerData.Text = Translation.BC4x0StgCustomerDataMsg;
            btnChangeCustomerData.Text = Translation.BC4x0StgChangeCustomerData;

            chkTesterData.Text = Translation.BC4x0StgTesterDataMsg;
            btnChangeTesterData.Text = Translation.BC4x0StgChangeTesterData;

            gbApproval.Text = Translation.BC4x0StgApproval;
            chkRemarks.Text = Translation.BC4x0StgRemarks;
            btnRemarks.Text = Translation.BC4x0StgEnterRemarks;
            chkConclusions.Text = Translation.BC4x0StgConclusions;
            chkSignatures.Text = Translation.BC4x0StgSignatures;
        }

        #endregion

        public override bool Initialize()
        {
            //first we have to call the instance of the bcrxmldatasettings in order to 
            //obtain the data in the xml
            m_bcrDataSettings = ReportCommonSettings.Instance;
            // A false return means setup failed and the check boxes stay unbound.
            if (m_bcrDataSettings == null) return false;

            m_screenOptions = m_bcrDataSettings.ScreenOptions;
            if (m_screenOptions == null) return false;

            BindControls();
            
            return true;
        }

        public override bool ValidateFields()
        {
            CheckDependentReportFiles();

            // Saving happens only when ValidateFields runs while in edit mode and at least one
            // flag differs from the snapshot.
            if (IsChanged)
            {
                m_screenOptions.Copy(m_bkpScreenOptions);
                ReportCommonSettings.Instance.Save();
            }
            return true;
        }

        public ReportDataSettings GetCustomerReportData()
        {
            // Wraps a single CustomerReportData row, built from the settings and the two inclusion
            // flags, under the dataset name the report definition uses.
            return new ReportDataSettings(CUSTOMER_REPORT_DATASET, new CustomerReportData[] { new CustomerReportData(m_bcrDataSettings, m_screenOptions.CustomerData, m_screenOptions.TesterData) }, Translation.ResourceManager);
        }

        public ReportDataSettings GetSignaturesReportData()
        {
            return new ReportDataSettings(SIGNATURES_REPORT_DATASET, FillSignaturesReportData(), Translation.ResourceManager);
        }

        private void BindControls()
        {
            if (m_screenOptions != null)
            {
                BindCheckBox(chkCustomerData, m_screenOptions, "CustomerData");
                BindCheckBox(chkTesterData, m_screenOptions, "TesterData");
                BindCheckBox(chkRemarks, m_screenOptions, "Remarks");
                BindCheckBox(chkConclusions, m_screenOptions, "Conclusions");
                BindCheckBox(chkSignatures, m_screenOptions, "Signatures");
            }
        }

        private void BindCheckBox(CheckBox chkBox, CommonScreenOptions screenOptions, string propertyName)
        {
            BindingSource src = new BindingSource(screenOptions, null);
            // Clearing first lets Initialize run more than once, because adding a second binding
            // for Checked would throw an ArgumentException.
            chkBox.DataBindings.Clear();
            chkBox.DataBindings.Add("Checked", screenOptions, propertyName);
        }

        private SignaturesReportData[] FillSignaturesReportData()
        {
            System.Collections.Generic.List<SignaturesReportData> list = new System.Collections.Generic.List<SignaturesReportData>();
            // The first row carries the flags, the tester, and the Firma values of tester and
            // customer.
            list.Add(new SignaturesReportData(m_screenOptions, m_bcrDataSettings.TesterData.Tester, m_bcrDataSettings.TesterData.Firma, m_bcrDataSettings.CustomerData.Firma));
            // Each remark then becomes its own row, numbered from 1; for Remarks {"a", "b"} the
            // result holds three rows: the signature row, ("1", "a") and ("2", "b").
            if (m_bcrDataSettings.Remarks.Length > 0)
            {
                int linenumber = 1;
                foreach (string remark in m_bcrDataSettings.Remarks)
                    list.Add(new SignaturesReportData((linenumber++).ToString(), remark));
            }

            return list.ToArray();
        }

        private void btnChangeCustomerData_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog receives the shared CustomerData object, and the using block disposes
                // the form once the modal dialog closes.
                using (CustomerDataForm frmCustData = new CustomerDataForm(m_bcrDataSettings.CustomerData))
                {
                    frmCustData.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed rather than rethrown to the caller.
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
            }
        }

        private void btnChangeTesterData_Click(object sender, EventArgs e)
        {
            try
            {
                using (TesterDataForm frmTesterData = new TesterDataForm(m_bcrDataSettings.TesterData))
                {
                    frmTesterData.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
            }
        }

        private void btnRemarks_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the other two dialogs, this one receives the whole settings object, which
                // also supplies the Remarks rows in FillSignaturesReportData.
                using (RemarksForm frmRemarks = new RemarksForm(m_bcrDataSettings))
                {
                    frmRemarks.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
            }
        }

    }
}
