/*
 * Edits the diagnose logger settings in a WinForms panel. Initialize stores a settings object,
 * fills the rotation-period and size-unit combo boxes, and data-binds each input to a named
 * property of that object, so user input writes straight into it. The three rotation radio buttons
 * are not data-bound; their handlers set RotationType themselves and switch which file controls
 * are enabled. BeginEdit snapshots the object with Clone, IsChanged compares eight properties
 * against that snapshot, CancelEdit copies them back, and EndEdit calls the static Save.
 * Initialize must run before BeginEdit, which clones the stored object.
 */
namespace TorsaZo.ToolDefault.Settings
{
	using TorsaZo.Configuration;
	using TorsaZo.Configuration.Definitions;
	using TorsaZo.Core;
	using TorsaZo.Core.MultiLanguage;
    using TorsaZo.Logger;

	using System;
	using System.Windows.Forms;

    public partial class LoggerStatesControl : UserControl, IEditableEntity, IMultiLanguage
    {
        #region Member fields

        /// <summary>
        /// True between BeginEdit and EndEdit or CancelEdit; it guards every use of the backup
        /// snapshot.
        /// </summary>
        private bool m_isInEdit;

        /// <summary>
        /// Items for the rotation-period combo box, shown in this array order: hourly, daily,
        /// monthly, weekly, yearly.
        /// </summary>
        private readonly EnumDescriptor[] m_datePeriods = new EnumDescriptor[]
                                                            {
                                                                new EnumDescriptor(TorsaZo.Configuration.ROTATION_BY_DATETIME.DATE_HOURLY),
                                                                new EnumDescriptor(TorsaZo.Configuration.ROTATION_BY_DATETIME.DATE_DAILY),
                                                                new EnumDescriptor(TorsaZo.Configuration.ROTATION_BY_DATETIME.DATE_MONTHLY),
                                                                new EnumDescriptor(TorsaZo.Configuration.ROTATION_BY_DATETIME.DATE_WEEKLY),
                                                                new EnumDescriptor(TorsaZo.Configuration.ROTATION_BY_DATETIME.DATE_YEARLY)
                                                            };

        /// <summary>
        /// Items for the file-size unit combo box, KB and then MB.
        /// </summary>
        private readonly EnumDescriptor[] m_fileSizeUnits = new EnumDescriptor[]
                                                           {
                                                               new EnumDescriptor(TorsaZo.Configuration.SIZE_UNITS.KB),
                                                               new EnumDescriptor(TorsaZo.Configuration.SIZE_UNITS.MB)
                                                           };

        private readonly ExceptionPublisher m_logger =
            new ExceptionPublisher(typeof(LoggerStatesControl));

        /// <summary>
        /// The live settings object that every binding and radio handler writes into; CancelEdit
        /// restores it in place, so bindings created over it stay attached.
        /// </summary>
        private DiagnoseLoggerSettings m_diagnoseLoggerSettings;
        /// <summary>
        /// Snapshot taken by BeginEdit; only meaningful while m_isInEdit is true.
        /// </summary>
        private DiagnoseLoggerSettings m_bkpDiagnoseLoggerSettings;

        #endregion


        #region Constructor

        /// <summary>
        /// Only builds the controls; nothing is bound until Initialize supplies a settings object.
        /// </summary>
        public LoggerStatesControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public properties

        public bool IsChanged
        {
            get
            {
                // The && short-circuits when not editing, so the snapshot, which may still be
                // null, is never read. Only these eight properties count; a change to any other
                // property of the settings object is not reported.
                return m_isInEdit &&
                        (m_diagnoseLoggerSettings.RotationType != m_bkpDiagnoseLoggerSettings.RotationType ||
                        m_diagnoseLoggerSettings.NumberVisibleLogs != m_bkpDiagnoseLoggerSettings.NumberVisibleLogs ||
                        m_diagnoseLoggerSettings.NumberFilesRotated != m_bkpDiagnoseLoggerSettings.NumberFilesRotated ||
                        m_diagnoseLoggerSettings.FileSizeUnit != m_bkpDiagnoseLoggerSettings.FileSizeUnit ||
                        m_diagnoseLoggerSettings.FileSize != m_bkpDiagnoseLoggerSettings.FileSize ||
                        m_diagnoseLoggerSettings.FileRotationPeriod != m_bkpDiagnoseLoggerSettings.FileRotationPeriod ||
                        m_diagnoseLoggerSettings.ErrorFramesThreshold != m_bkpDiagnoseLoggerSettings.ErrorFramesThreshold ||
                        m_diagnoseLoggerSettings.RepetitionThreshold != m_bkpDiagnoseLoggerSettings.RepetitionThreshold);
            }
        }

        #endregion

        #region IEditableEntity Members

        public void BeginEdit()
        {
            // A second BeginEdit while editing is ignored, so the snapshot keeps the values from
            // the first call and CancelEdit returns to them.
            if (!m_isInEdit)
            {
                m_bkpDiagnoseLoggerSettings = (DiagnoseLoggerSettings)m_diagnoseLoggerSettings.Clone();
                m_isInEdit = true;
            }
        }


        public bool EndEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
                // Save is called on the type, not on m_diagnoseLoggerSettings; the method reports
                // success with true whether or not an edit was open.
                DiagnoseLoggerSettings.Save();
            }

            return true;
        }


        public void CancelEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
                // The eight fields copied back here are the same eight IsChanged compares, so
                // adding a new edited property means updating both lists.
                m_diagnoseLoggerSettings.FileRotationPeriod = m_bkpDiagnoseLoggerSettings.FileRotationPeriod;
                m_diagnoseLoggerSettings.FileSize = m_bkpDiagnoseLoggerSettings.FileSize;
                m_diagnoseLoggerSettings.FileSizeUnit = m_bkpDiagnoseLoggerSettings.FileSizeUnit;
                m_diagnoseLoggerSettings.NumberFilesRotated = m_bkpDiagnoseLoggerSettings.NumberFilesRotated;
                m_diagnoseLoggerSettings.NumberVisibleLogs = m_bkpDiagnoseLoggerSettings.NumberVisibleLogs;
                m_diagnoseLoggerSettings.RotationType = m_bkpDiagnoseLoggerSettings.RotationType;
                m_diagnoseLoggerSettings.ErrorFramesThreshold = m_bkpDiagnoseLoggerSettings.ErrorFramesThreshold;
                m_diagnoseLoggerSettings.RepetitionThreshold = m_bkpDiagnoseLoggerSettings.RepetitionThreshold;
            }
        }

        #endregion

        public void Translate()
        {
            // Logging Information
            gbLoggingInfo.Text = Resources.Translation.StgLogInfo;
            gbLogRotationOptions.Text = Resources.Translation.StgLogRotationOptions;
            radRotationByBoth.Text = Resources.Translation.StgLogRotationByBoth;
            radRotationByDate.Text = Resources.Translation.StgLogRotationByDate;
            radRotationBySize.Text = Resources.Translation.StgLogRotationBySize;
            lblNumberBkpFiles.Text = Resources.Translation.StgLogNumberBkpFiles;
            lblNumberVisibleMessages.Text = Resources.Translation.StgLogNumberVisibleMessages;
            //System Settings
            gbSystemSettings.Text = Resources.Translation.StgLogSystemSettings;
            lblErrorFramesThreshold.Text = Resources.Translation.StgLogErrorFramesThreshold;
            lblRepetitionThreshold.Text = Resources.Translation.StgLogRepetitionThreshold;

            // Each descriptor translates its own text after the labels; the combo boxes use these
            // same array instances as their data sources.
            foreach (EnumDescriptor descriptor in this.m_datePeriods)
            {
                descriptor.Translate();
            }

            foreach (EnumDescriptor descriptor in this.m_fileSizeUnits)
            {
                descriptor.Translate();
            }
        }
        
        #region Initialization method

        public void Initialize(DiagnoseLoggerSettings diagnoseLoggerSettings)
        {
            // Stored first because the binding steps below build their BindingSource objects over
            // this reference.
            m_diagnoseLoggerSettings = diagnoseLoggerSettings;
            // Data sources are set before BindControls so each combo box already has its items and
            // ValueMember when its SelectedValue is bound.
            SetDatePeriodsDataSource();
            SetFileSizeUnitsDataSource();
            BindControls();
        }

        private void SetDatePeriodsDataSource()
        {
            cmbDatePeriod.DataSource = m_datePeriods;
            cmbDatePeriod.DisplayMember = "Description";
            cmbDatePeriod.ValueMember = "EnumValue";
        }

        private void SetFileSizeUnitsDataSource()
        {
            cmbFileSizeUnit.DataSource = m_fileSizeUnits;
            cmbFileSizeUnit.DisplayMember = "Description";
            // SelectedValue of this combo box is taken from the member named Value, while the
            // period combo uses EnumValue.
            cmbFileSizeUnit.ValueMember = "Value";
        }

        private void BindControls()
        {
            // At most one of the three buttons ends up checked; if RotationType matches none of
            // them, all stay unchecked and EnableDisableFileCtrls disables the period, size and
            // unit controls.
            radRotationByBoth.Checked = (m_diagnoseLoggerSettings.RotationType == DIAG_LOG_ROTATION_TYPE.BY_BOTH);
            radRotationByDate.Checked = (m_diagnoseLoggerSettings.RotationType == DIAG_LOG_ROTATION_TYPE.BY_DATE);
            radRotationBySize.Checked = (m_diagnoseLoggerSettings.RotationType == DIAG_LOG_ROTATION_TYPE.BY_SIZE);
            EnableDisableFileCtrls();
            // Handlers are attached only after the initial Checked values are set, so loading the
            // settings does not run them and rewrite RotationType.
            radRotationByBoth.CheckedChanged += new EventHandler(rbRotationByBoth_CheckedChanged);
            radRotationByDate.CheckedChanged += new EventHandler(rbRotationByDate_CheckedChanged);
            radRotationBySize.CheckedChanged += new EventHandler(rbRotationBySize_CheckedChanged);

            BindControl(cmbDatePeriod, "FileRotationPeriod");

            BindControl(numFileSize, "FileSize");
            BindControl(cmbFileSizeUnit, "FileSizeUnit");
            BindControl(numRotationFiles, "NumberFilesRotated");
            BindControl(numVisibleMessages, "NumberVisibleLogs");

            BindControl(numThresholdLimit, "ErrorFramesThreshold");
            BindControl(numRepetLimit, "RepetitionThreshold");
        }

        private void BindControl(ComboBox comboBox, string nameProperty)
        {
            // Each bound control gets its own BindingSource over the settings object, with no data
            // member, so the property name alone selects the value.
            BindingSource bindingSource =
                new BindingSource(this.m_diagnoseLoggerSettings, null);
            // Clearing first lets Initialize rebind to a new settings object; WinForms throws when
            // two bindings in a control's collection target the same property.
            comboBox.DataBindings.Clear();
            comboBox.DataBindings.Add("SelectedValue", bindingSource,
                nameProperty);
        }

        /// <summary>
        /// No Minimum or Maximum is set in the designer, so every bound NumericUpDown keeps the
        /// default minimum of 0; the maximum is raised here before binding.
        /// </summary>
        private void BindControl(NumericUpDown numericUpDown, string nameKey)
        {
            BindingSource bindingSource =
                new BindingSource(this.m_diagnoseLoggerSettings, null);
            // NumericUpDown throws when Value is set above Maximum, so a bound value such as 500
            // would fail against the default maximum of 100; raising it to 4294967295 admits any
            // uint value.
            numericUpDown.Maximum = uint.MaxValue;
            numericUpDown.DataBindings.Clear();
            numericUpDown.DataBindings.Add("Value", bindingSource,
                nameKey);
        }

        private void EnableDisableFileCtrls()
        {
            // For example, with By Size checked the period combo is disabled while the size box
            // and unit combo are enabled; numRotationFiles and numVisibleMessages are never
            // changed here.
            cmbDatePeriod.Enabled = (radRotationByBoth.Checked || radRotationByDate.Checked);
            numFileSize.Enabled = (radRotationByBoth.Checked || radRotationBySize.Checked);
            cmbFileSizeUnit.Enabled = (radRotationByBoth.Checked || radRotationBySize.Checked);
        }

        #endregion

        #region Controls event handlers

        /// <summary>
        /// Runs on any change of this button's Checked state and writes BY_BOTH, then recomputes
        /// which file controls are enabled.
        /// </summary>
        private void rbRotationByBoth_CheckedChanged(object sender, EventArgs e)
        {
            m_diagnoseLoggerSettings.RotationType = DIAG_LOG_ROTATION_TYPE.BY_BOTH;
            EnableDisableFileCtrls();
        }

        private void rbRotationByDate_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the By Both handler, writing BY_DATE.
            m_diagnoseLoggerSettings.RotationType = DIAG_LOG_ROTATION_TYPE.BY_DATE;
            EnableDisableFileCtrls();
        }

        private void rbRotationBySize_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the By Both handler, writing BY_SIZE.
            m_diagnoseLoggerSettings.RotationType = DIAG_LOG_ROTATION_TYPE.BY_SIZE;
            EnableDisableFileCtrls();
        }
        #endregion
    }
}
