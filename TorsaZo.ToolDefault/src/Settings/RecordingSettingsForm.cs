/*
 * Edits one RecordingSettings object across three tabs: the instant recording buffer, long-term
 * recording files, and default file names. The caller first calls Initialize with the settings,
 * recording type, file extension and show flag. Initialize checks the sizes and picks the starting
 * tab. On Load the form fills in a default author, sets the drop-down lists and binds each control
 * to a sub-object of the settings, so validated edits land directly in the live object. The
 * rotation radio buttons are not bound; their handlers write RotationType by hand. The
 * IEditableEntity members take a cloned snapshot, compare the live settings with it, or restore
 * from it. ValidateFields runs size and file-name checks in a fixed order and marks the first
 * failing control with the error provider.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Logger;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Settings;
using TorsaZo.ToolDefault.Resources;

using System.IO;
using System.Security.Principal;



namespace TorsaZo.ToolDefault.Settings
{
    public partial class RecordingSettingsForm : Core.Forms.BaseOkCancelForm, Core.IEditableEntity
    {
        #region variables

        /// <summary>
        /// The value written back into BufferSize or FileSize when the full size is out of range.
        /// </summary>
        private const uint     MAXIMUM_SIZE            = 100;        // Mb
        /// <summary>
        /// 104857600 = 100 * 1024 * 1024. This is the upper bound compared with BufferFullSize()
        /// and FileFullSize().
        /// </summary>
        private const uint     MAXIMUM_SIZE_LIMIT      = 104857600;  // 100*1024*1024
        private ExceptionPublisher m_logger            = new ExceptionPublisher(typeof(RecordingSettingsForm));
        
        /// <summary>
        /// Snapshot taken by BeginEdit. It is null until the first BeginEdit, which is why
        /// IsChanged tests m_isInEdit before touching it.
        /// </summary>
        private RecordingSettings m_bkpRecordingSettings;
        /// <summary>
        /// True between BeginEdit and EndEdit or CancelEdit. All three methods check it, so
        /// repeated calls do nothing extra.
        /// </summary>
        private bool m_isInEdit;
        /// <summary>
        /// Set only by Initialize and read by Load, the bindings, the handlers and every validator.
        /// Initialize must succeed with non-null settings before the form is loaded.
        /// </summary>
        private RecordingSettings m_recordingSettings;
        private IContainer components = null;
        /// <summary>
        /// Stored by Initialize only after the size check passes. ValidateLongTermFileExtension
        /// searches for it in the file name and strips it from the end.
        /// </summary>
        private string m_recordingFileExtention; 

        /// <summary>
        /// The buffer and file unit lists are separate arrays. Two combo boxes bound to the same
        /// list within one binding context share a current position, which would tie the two unit
        /// choices together.
        /// </summary>
        private readonly Core.EnumDescriptor[] m_bufferSizeUnits = new Core.EnumDescriptor[]
                                                                   {
                                                                       new Core.EnumDescriptor(SIZE_UNITS.KB), 
                                                                       new Core.EnumDescriptor(SIZE_UNITS.MB)
                                                                   };

        /// <summary>
        /// The drop-down items for cmbFileDatePeriod, in minute, hour, day order. The bound
        /// FileDatePeriod is read and written through each item's EnumValue.
        /// </summary>
        private readonly Core.EnumDescriptor[] m_datePeriods = new Core.EnumDescriptor[]
                                                               {
                                                                   new Core.EnumDescriptor(ROTATION_BY_DATETIME.DATE_MINUTELY), 
                                                                   new Core.EnumDescriptor(ROTATION_BY_DATETIME.DATE_HOURLY), 
                                                                   new Core.EnumDescriptor(ROTATION_BY_DATETIME.DATE_DAILY)
                                                               };

        /// <summary>
        /// Same contents as m_bufferSizeUnits but a separate array, for the reason given on that
        /// field.
        /// </summary>
        private readonly Core.EnumDescriptor[] m_fileSizeUnits = new Core.EnumDescriptor[]
                                                                 {
                                                                     new Core.EnumDescriptor(SIZE_UNITS.KB),
                                                                     new Core.EnumDescriptor(SIZE_UNITS.MB)
                                                                 };
        /// <summary>
        /// Starts true. If Initialize returns early, the two recording tabs stay enabled when the
        /// form loads.
        /// </summary>
        private bool m_bShowControls = true;
        #endregion variables

        /// <summary>
        /// Constructor that initializes the form's controls.
        /// </summary>
        public RecordingSettingsForm()
        {
            // Creates the controls and attaches the Load, KeyUp and button Click handlers. Data
            // binding waits for Load, because the settings arrive later through Initialize.
            this.InitializeComponent();
            // The base form uses this entity for its edit and cancel handling, and the form acts
            // as its own entity.
            m_editableEntity = this;          
        }
        #region public proterties
        /// <summary>
        /// Gets the Message to confirm the Cancel Edit action
        /// </summary>
        public override string ConfirmCancelEditMsg
        {
            get
            {
                // Read from the TorsaZo.Resources translations, unlike the per-control texts,
                // which Translate reads from the ToolDefault resources.
                return TorsaZo.Resources.Translation.MsgDiscardChanges;
            }
        }

        /// <summary>
        /// Gets the message of the confirmation dialog
        /// </summary>
        public override string ConfirmCaption
        {
            get
            {
                return TorsaZo.Resources.Translation.MsgConfirmCaption;
            }
        }

        /// <summary>
        /// An explicit interface implementation, so it is reachable only through a
        /// Core.IEditableEntity reference, such as m_editableEntity.
        /// </summary>
        bool Core.IEditableEntity.IsChanged
        {
            // For example, after BeginEdit, changing BufferSize from 10 to 20 makes the instant
            // and long-term group differ, so the result is true. After EndEdit the same change
            // reports false.
            get
            {
                // Reports a change only while an edit is open: it compares each field of the live
                // settings against the snapshot taken in BeginEdit. A field left out of this
                // comparison is never seen as changed.
                return (m_isInEdit && (!(m_recordingSettings.InstantRecording.BufferSize == m_bkpRecordingSettings.InstantRecording.BufferSize &&
                                        m_recordingSettings.InstantRecording.BufferSizeUnit == m_bkpRecordingSettings.InstantRecording.BufferSizeUnit &&
                                        m_recordingSettings.InstantRecording.RingBuffer == m_bkpRecordingSettings.InstantRecording.RingBuffer &&
                                        m_recordingSettings.LongTermRecording.FileName == m_bkpRecordingSettings.LongTermRecording.FileName &&
                                        m_recordingSettings.LongTermRecording.RotationType == m_bkpRecordingSettings.LongTermRecording.RotationType &&
                                        m_recordingSettings.LongTermRecording.FileSize == m_bkpRecordingSettings.LongTermRecording.FileSize &&
                                        m_recordingSettings.LongTermRecording.FileSize == m_bkpRecordingSettings.LongTermRecording.FileSize &&
                                        m_recordingSettings.LongTermRecording.FileSizeUnit == m_bkpRecordingSettings.LongTermRecording.FileSizeUnit &&
                                        m_recordingSettings.LongTermRecording.FileDateSize == m_bkpRecordingSettings.LongTermRecording.FileDateSize &&
                                        m_recordingSettings.LongTermRecording.FileDatePeriod == m_bkpRecordingSettings.LongTermRecording.FileDatePeriod &&
                                        m_recordingSettings.LongTermRecording.Author == m_bkpRecordingSettings.LongTermRecording.Author &&
                                        m_recordingSettings.LongTermRecording.Description == m_bkpRecordingSettings.LongTermRecording.Description) ||
                                        !(m_recordingSettings.LastUsedFiles.RecordingFilter == m_bkpRecordingSettings.LastUsedFiles.RecordingFilter &&
                                        m_recordingSettings.LastUsedFiles.DisplayFilter == m_bkpRecordingSettings.LastUsedFiles.DisplayFilter &&
                                        m_recordingSettings.LastUsedFiles.StartTrigger == m_bkpRecordingSettings.LastUsedFiles.StartTrigger &&
                                        m_recordingSettings.LastUsedFiles.StopTrigger == m_bkpRecordingSettings.LastUsedFiles.StopTrigger &&
                                        m_recordingSettings.LastUsedFiles.Search == m_bkpRecordingSettings.LastUsedFiles.Search)));
            }
        }

        /// <summary>
        /// Starts the process to edit the recording settings
        /// </summary>
        public void BeginEdit()
        {
            if (!m_isInEdit)
            {
                m_isInEdit = true;
                // The snapshot is a clone, so edits made through the bound controls do not reach
                // it. It is taken only once per edit; a second BeginEdit keeps the first snapshot.
                m_bkpRecordingSettings = (RecordingSettings) m_recordingSettings.Clone();
            }
        }

        /// <summary>
        /// Ends the edit process 
        /// </summary>
        public bool EndEdit()
        {
            // Committing only closes the edit. The live settings already hold the edited values
            // through the bindings, and IsChanged drops to false.
            if (m_isInEdit)
            {
                m_isInEdit = false;
            }

            // Always reports success. The snapshot is not discarded; it is replaced by the next
            // BeginEdit.
            return true;
        }

        /// <summary>
        /// Cancel the current edition 
        /// </summary>
        public void CancelEdit()
        {
            // Without an open edit this does nothing, even when a snapshot from an earlier edit
            // still exists.
            if (m_isInEdit)
            {
                // The flag is cleared before restoring, so IsChanged reports false from here on.
                m_isInEdit = false;

                // Restores by putting the snapshot's sub-objects into the live settings, so the
                // live settings now hold the snapshot's instances rather than copies.
                m_recordingSettings.InstantRecording = m_bkpRecordingSettings.InstantRecording;

                m_recordingSettings.LongTermRecording = m_bkpRecordingSettings.LongTermRecording;

                m_recordingSettings.LastUsedFiles = m_bkpRecordingSettings.LastUsedFiles;
            }
        }
        #endregion public properties
        /// <summary>
        /// Initialization method that takes Recording Settings
        /// </summary>
        /// <param name="recordingSettings">recording settings to be edited</param>
        /// <returns>True if initialization was successful, False if not</returns>
        public bool Initialize(RecordingSettings recordingSettings, RecordingType m_recordingType, string recordingFileExtention, bool bShowControls)
        {
            // Stays false for null settings. The caller must not show the form then, because Load
            // reads m_recordingSettings.
            bool bReturn = false;

            if (recordingSettings != null)
            {
                // Keeping the recording settings to be edited
                m_recordingSettings = recordingSettings;
				
                // The settings reference is already kept when this check fails. HasValidSizes may
                // then have reset a size, set an error and switched tabs. The extension and show
                // flag stay unset.
                if (HasValidSizes()!=true)
                {
                    // Returns false without applying the recording-type tab choice. Any tab
                    // HasValidSizes selected while reporting the error stays selected.
                    return bReturn;
                }
                // Stored only after the sizes pass. On a failed Initialize these keep their
                // previous values.
                m_recordingFileExtention = recordingFileExtention;
                m_bShowControls = bShowControls;
                // Seting initial form state 
                switch (m_recordingType)
                {
                    // Only the instant type opens the instant tab. Every other RecordingType value
                    // falls to the long-term tab.
                    case RecordingType.RECORDING_INSTANT:
                        tcRecordingSettings.SelectedTab = tpInstantRecording;
                        break;
                    default:
                        tcRecordingSettings.SelectedTab = tpLongTermRecording;
                        break;
                }
                bReturn = true;
            }

            return bReturn;
        }

        #region private methods
        /// <summary>
        /// sets buffer size unit list
        /// </summary>
        private void SetBufferSizeUnitsDataSource()
        {
            // The combo shows each item's Description, and its SelectedValue yields the item's
            // Value. The SelectedValue binding made later in BindControls writes that value to
            // BufferSizeUnit.
            cmbBufferSizeUnit.DataSource = m_bufferSizeUnits;
            cmbBufferSizeUnit.DisplayMember = "Description";
            cmbBufferSizeUnit.ValueMember = "Value";
        }
        /// <summary>
        /// sets file size unit list
        /// </summary>
        private void SetFileSizeUnitsDataSource()
        {
            // Same arrangement as the buffer unit list, feeding FileSizeUnit.
            cmbFileSizeUnit.DataSource = m_fileSizeUnits;
            cmbFileSizeUnit.DisplayMember = "Description";
            cmbFileSizeUnit.ValueMember = "Value";
        }
        /// <summary>
        /// sets date period lis
        /// </summary>
        private void SetDatePeriodsDataSource()
        {
            // The designer leaves this combo disabled. EnableDisableFileCtrls turns it on only for
            // multiple files with time rotation.
            cmbFileDatePeriod.DataSource = m_datePeriods;
            cmbFileDatePeriod.DisplayMember = "Description";
            // The date periods use "EnumValue" as the value member, while the size units use
            // "Value". FileDatePeriod therefore receives a different member than the unit fields.
            cmbFileDatePeriod.ValueMember = "EnumValue";
        }

        /// <summary>
        /// Binds the controls to the underlying objects
        /// </summary>
        private void BindControls()
        {
            #region InstantRecording controls
            // Each BindControl overload builds its own BindingSource over the given sub-object, so
            // every control gets an independent binding to one property.
            this.BindControl(numBufferSize, m_recordingSettings.InstantRecording, "BufferSize");
            this.BindControl(cmbBufferSizeUnit, m_recordingSettings.InstantRecording, "BufferSizeUnit");

            // Binds only radRingBuffer. RingBuffer changes when this button's Checked state is
            // validated.
            this.BindControl(radRingBuffer, m_recordingSettings.InstantRecording, "RingBuffer");
            // The radio state is set by hand after binding. Handlers are attached only afterwards,
            // so this initial state does not run them. radBufferFull has no binding; it is always
            // the inverse of RingBuffer.
            radRingBuffer.Checked = m_recordingSettings.InstantRecording.RingBuffer;
            radBufferFull.Checked = !m_recordingSettings.InstantRecording.RingBuffer;
            radRingBuffer.CheckedChanged += new EventHandler(radRingBuffer_CheckedChanged);
            // Both buttons share one handler, which calls ValidateChildren. Bindings push values
            // to the data source on validation by default, so a click is written to RingBuffer at
            // once.
            radBufferFull.CheckedChanged += new EventHandler(radRingBuffer_CheckedChanged);
            #endregion InstantRecording controls
            #region Long term recording controls
            // The file name bound here can be shortened later by ValidateLongTermFileExtension
            // when it ends with the configured extension.
            this.BindControl(txtFileName, m_recordingSettings.LongTermRecording, "FileName");
            this.BindControl(numFileSize, m_recordingSettings.LongTermRecording, "FileSize");
            this.BindControl(cmbFileSizeUnit, m_recordingSettings.LongTermRecording, "FileSizeUnit");
            // The date size and period stay bound while disabled, so their values remain in the
            // settings whatever rotation is chosen.
            this.BindControl(numFileDateSize, m_recordingSettings.LongTermRecording, "FileDateSize");
            this.BindControl(cmbFileDatePeriod, m_recordingSettings.LongTermRecording, "FileDatePeriod");
            // The text box shows the author that LoadScreenData may have filled in before binding.
            this.BindControl(txtAuthor, m_recordingSettings.LongTermRecording, "Author");
            this.BindControl(txtDescription, m_recordingSettings.LongTermRecording, "Description");

            // Handlers are attached after these assignments, so the initial state does not rewrite
            // RotationType. With NONE, radOneFile is checked and neither size nor time is.
            // radMultipleFiles is not set directly.
            radOneFile.Checked = (m_recordingSettings.LongTermRecording.RotationType == REC_SETTINGS_ROTATION_TYPE.SINGLE);
            radSize.Checked = (m_recordingSettings.LongTermRecording.RotationType == REC_SETTINGS_ROTATION_TYPE.BY_SIZE);
            radTime.Checked = (m_recordingSettings.LongTermRecording.RotationType == REC_SETTINGS_ROTATION_TYPE.BY_DATE);
            // radOneFile and radMultipleFiles share tpLongTermRecording as their parent, and
            // radSize and radTime share gbMultipleFiles. Checking one button in a pair unchecks
            // the other, and from here on that raises both handlers.
            radOneFile.CheckedChanged += new EventHandler(radOneFile_CheckedChanged);
            radMultipleFiles.CheckedChanged += new EventHandler(radMultipleFiles_CheckedChanged);
            radSize.CheckedChanged += new EventHandler(radSize_CheckedChanged);
            radTime.CheckedChanged += new EventHandler(radTime_CheckedChanged);
            #endregion Long term recording controls

            #region  Last Used Files controls
            // The file-selection boxes on the default files tab each carry a SettingsType in their
            // Tag. That type decides which dialog UpdateDefaultFile opens.
            this.BindControl(this.txtRecordingFilter, m_recordingSettings.LastUsedFiles, "RecordingFilter", SettingsType.Filter);
            // btnDefaultFile_Click follows this Tag back to the text box.
            btnRecordingFilter.Tag = txtRecordingFilter;
            
            // The display filter uses the same Filter type as the recording filter, so both open
            // the same kind of dialog.
            this.BindControl(this.txtDisplayFilter, m_recordingSettings.LastUsedFiles, "DisplayFilter", SettingsType.Filter);
            btnDisplayFilter.Tag = txtDisplayFilter;

            // Start and stop triggers both use the Trigger type.
            this.BindControl(this.txtStartTrigger, m_recordingSettings.LastUsedFiles, "StartTrigger", SettingsType.Trigger);
            btnStartTrigger.Tag = txtStartTrigger;

            this.BindControl(this.txtStopTrigger, m_recordingSettings.LastUsedFiles, "StopTrigger", SettingsType.Trigger);
            btnStopTrigger.Tag = txtStopTrigger;

            // The search box is the only one tagged with the Search type.
            this.BindControl(this.txtSearch, m_recordingSettings.LastUsedFiles, "Search", SettingsType.Search);            
            btnSearch.Tag = txtSearch;
            #endregion Last Used Files controls
        }

        /// <summary>
        /// Binds a numeric control to a property of the instant recording settings
        /// </summary>
        private void BindControl(NumericUpDown numericUpDown, InstantRecording instantRecording, String nameKey)
        {
            // A BindingSource over a single non-list object exposes that object as its one item,
            // so nameKey names a property of instantRecording.
            BindingSource bindingSourceRS = new BindingSource(instantRecording, null);
            // Clearing first lets BindControls run again. Adding a second binding to the same
            // control property throws an exception.
            numericUpDown.DataBindings.Clear();
            // The binding uses the default update mode, so the property is written when the
            // control validates, not on every change.
            numericUpDown.DataBindings.Add("Value", bindingSourceRS, nameKey);
        }

        /// <summary>
        /// Same as the instant overload, for the long-term FileSize and FileDateSize.
        /// </summary>
        private void BindControl(NumericUpDown numericUpDown, LongTermRecording longTermRecording, String nameKey)
        {
            BindingSource bindingSourceRS = new BindingSource(longTermRecording, null);
            numericUpDown.DataBindings.Clear();
            numericUpDown.DataBindings.Add("Value", bindingSourceRS, nameKey);
        }

        /// <summary>
        /// Binds SelectedValue, which reads through the combo's ValueMember. The list and member
        /// names must already be set for a value to match an item.
        /// </summary>
        private void BindControl(ComboBox comboBox, InstantRecording instantRecording, String nameProperty)
        {
            BindingSource bindingSourceRS = new BindingSource(instantRecording, null);
            comboBox.DataBindings.Clear();
            comboBox.DataBindings.Add("SelectedValue", bindingSourceRS, nameProperty);
        }

        /// <summary>
        /// Long-term counterpart, used for FileSizeUnit and FileDatePeriod.
        /// </summary>
        private void BindControl(ComboBox comboBox, LongTermRecording longTermRecording, String nameProperty)
        {
            BindingSource bindingSourceRS = new BindingSource(longTermRecording, null);
            comboBox.DataBindings.Clear();
            comboBox.DataBindings.Add("SelectedValue", bindingSourceRS, nameProperty);
        }

        /// <summary>
        /// Binds Checked to a bool property. Only RingBuffer uses this overload.
        /// </summary>
        private void BindControl(RadioButton radioBtn, InstantRecording instantRecording, String nameKey)
        {
            BindingSource bindingSourceRS = new BindingSource(instantRecording, null);
            radioBtn.DataBindings.Clear();
            radioBtn.DataBindings.Add("Checked", bindingSourceRS, nameKey);
        }

        /// <summary>
        /// Binds Text to a string property of the long-term settings: FileName, Author and
        /// Description.
        /// </summary>
        private void BindControl(TextBox textBox, LongTermRecording longTermRecording, String nameKey)
        {
            BindingSource bindingSourceRS = new BindingSource(longTermRecording, null);
            textBox.DataBindings.Clear();
            textBox.DataBindings.Add("Text", bindingSourceRS, nameKey);
        }

        /// <summary>
        /// Binds Text to a LastUsedFiles string and records which dialog type belongs to this box.
        /// </summary>
        private void BindControl(TextBox textBox, LastUsedFiles lastUsedFiles, String nameKey, SettingsType settingType)
        {
            BindingSource bindingSource = new BindingSource(lastUsedFiles, null);
            textBox.DataBindings.Clear();
            textBox.DataBindings.Add("Text", bindingSource, nameKey);
            // The Tag carries the setting type that UpdateDefaultFile passes to the file dialog.
            // The designer's empty Tag on txtStartTrigger is replaced here.
            textBox.Tag = settingType;
        }

        /// <summary>
        /// Enabled states are derived from the radio buttons alone, never from the settings. The
        /// method runs on Load and from each rotation handler.
        /// </summary>
        private void EnableDisableFileCtrls()
        {
            // Disabling the group box also disables every control inside it, whatever their own
            // Enabled values.
            gbMultipleFiles.Enabled = this.radMultipleFiles.Checked;

            // The size inputs are usable only with multiple files and size rotation together.
            numFileSize.Enabled = this.radMultipleFiles.Checked && this.radSize.Checked;
            cmbFileSizeUnit.Enabled = this.radMultipleFiles.Checked && this.radSize.Checked;
            // Clears the size and time choices whenever multiple files is not selected. Coming
            // back to multiple files then finds neither checked and falls back to size.
            radSize.Checked = this.radMultipleFiles.Checked && this.radSize.Checked;

            // The time inputs follow the same rule with time rotation.
            numFileDateSize.Enabled = this.radMultipleFiles.Checked && this.radTime.Checked;
            cmbFileDatePeriod.Enabled = this.radMultipleFiles.Checked && this.radTime.Checked;
            // Changing radSize or radTime here raises its CheckedChanged, which calls back into
            // this method. The second pass finds the states already set, so no further event
            // fires.
            radTime.Checked = this.radMultipleFiles.Checked && this.radTime.Checked;
        }
        #endregion private methods

        #region overriden methods
        /// <summary>
        /// Translates the form's controls to current language
        /// </summary>
        public override void Translate()
        {
            // Base controls are translated first, then this form's own texts.
            base.Translate();

            this.Text = Resources.Translation.StgRecTitle;
            // The window icon is built from the bitmap resource through its icon handle.
            this.Icon = System.Drawing.Icon.FromHandle(Resources.Images.RecordingSettings.GetHicon());
            // Instant recording controls
            this.tpInstantRecording.Text = Resources.Translation.StgRecInstantRecording;
            // These short names resolve to the same ToolDefault translation class as the
            // Resources.Translation lines around them.
            this.gbBuffer.Text = Translation.StgRecBuffer;
            this.lblSize.Text = Translation.StgRecSize;
            radRingBuffer.Text = Translation.StgRecRingBuffer;
            radBufferFull.Text = Translation.StgRecFullBuffer;

            // Long term recording controls
            this.tpLongTermRecording.Text = Resources.Translation.StgRecLongTermRecording;
            this.lblFileName.Text = Resources.Translation.StgRecFileName;
            this.radOneFile.Text = Resources.Translation.StgRecCreateOneFile;
            this.radMultipleFiles.Text = Resources.Translation.StgRecCreateMultipleFiles;

            this.gbMultipleFiles.Text = Resources.Translation.StgRecMultipleFiles;
            this.lblIncrementAdd.Text = Resources.Translation.StgRecFileNameExtended;
            this.lblConsecutiveFiles.Text = Resources.Translation.StgRecConsecutiveFiles;
            // The size radio reuses the StgRecSize text already given to lblSize.
            this.radSize.Text = Resources.Translation.StgRecSize;
            this.radTime.Text = Resources.Translation.StgRecTime;

            this.gbIncluded.Text = Resources.Translation.StgRecInfoIncluded;
            this.cbAuthor.Text = Resources.Translation.StgRecAuthor;
            this.cbDescription.Text = Resources.Translation.StgRecDescriptiveTxt;
            // Descriptions are translated in place, so this must be the same array instance that
            // is bound as the date period data source.
            foreach (Core.EnumDescriptor enumDescriptor in m_datePeriods)
            {
                // Each date period item refreshes its own Description. A bound combo shows the new
                // text when it next redraws its items.
                enumDescriptor.Translate();
            }

            //DefaultFile controls
            this.tpDefaultFiles.Text = Resources.Translation.StgRecDefaultFiles;
            // The default files labels are set last. The text boxes keep their bound values.
            this.lblRecordingFilter.Text = Resources.Translation.StgRecRecordingFilterTxt;
            this.lblDisplayFilter.Text = Resources.Translation.StgRecDisplayFilterTxt;
            this.lblStartTrigger.Text = Resources.Translation.StgRecStartTriggerTxt;
            this.lblStopTrigger.Text = Resources.Translation.StgRecStopTriggerTxt;
            this.lblSearch.Text = Resources.Translation.StgRecSearchTxt;
        }

        /// <summary>
        /// validates value of the controls in the form
        /// </summary>
        /// <returns>Falseif the controls have invalid values, true otherwise</returns>
        public override bool ValidateFields() 
        {
            // Checks run in this order and stop at the first failure, which selects the failing
            // tab. Only one error is raised per attempt. Base validation runs only after all of
            // these pass.
            if (HasValidSizes() != true) 
            {
                return false;

            }
            // Runs only once both sizes are valid. It can shorten FileName even when a later check
            // fails.
            if (ValidateLongTermFileExtension() != true)
            {
                return false;
            }
            // Filter names are checked before trigger and search names, so a bad filter hides
            // errors in the boxes below it.
            if (ValidateFilterFilesExtension() != true)
            {
                return false;
            }
            if (ValidateTriggerFilesExtension() != true)
            {
                return false;
            }
            if (ValidateSearchFileExtension() != true)
            {
                return false;
            }
            // The base form's validation runs last and only when every check here passes.
            return base.ValidateFields(); 
        }

        #endregion overriden methods
        /// <summary>
        /// Runs at the start of Load, before any binding exists.
        /// </summary>
        private void LoadScreenData()
        {
            // Only the two recording tabs follow the flag. The default files tab always stays
            // enabled.
            tpInstantRecording.Enabled = this.m_bShowControls;
            tpLongTermRecording.Enabled = this.m_bShowControls;
            // A null author is left null. Only an empty string is replaced.
            if (m_recordingSettings.LongTermRecording.Author != null)
            {
                if (m_recordingSettings.LongTermRecording.Author.Equals(""))
                {
                    m_recordingSettings.LongTermRecording.Author = WindowsIdentity.GetCurrent().Name;
                }
            }
        }

        /// <summary>
        /// Reads the model, not the text boxes, so it relies on the bindings having pushed the
        /// typed text. The names must not be null here.
        /// </summary>
        private bool ValidateFilterFilesExtension()
        {
            // This only requires ".fil" to appear somewhere in the name, so "a.fil" and "a.filx"
            // both pass. An empty name fails.
            if (!m_recordingSettings.LastUsedFiles.RecordingFilter.Contains(".fil"))
            {
                // The tab is switched first, so the marked box is visible when the error icon
                // appears.
                tcRecordingSettings.SelectedTab = tpDefaultFiles;
                errorProvider.SetIconAlignment(txtRecordingFilter, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError(txtRecordingFilter, Translation.StgRecMsgWrongFilterFileExt);
                return false;
            }

            // The display filter is checked only after the recording filter passes.
            if (!m_recordingSettings.LastUsedFiles.DisplayFilter.Contains(".fil"))
            {
                tcRecordingSettings.SelectedTab = tpDefaultFiles;
                errorProvider.SetIconAlignment(txtDisplayFilter, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError(txtDisplayFilter, Translation.StgRecMsgWrongFilterFileExt);
                return false;
            }
            return true;
        }

        private bool ValidateTriggerFilesExtension()
        {
            // Same rule as the filter files: ".tri" anywhere in the name passes, and an empty name
            // fails.
            if (!m_recordingSettings.LastUsedFiles.StartTrigger.Contains(".tri"))
            {
                // Same pattern as the filter check, for the start trigger box.
                tcRecordingSettings.SelectedTab = tpDefaultFiles;
                errorProvider.SetIconAlignment(txtStartTrigger, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError(txtStartTrigger, Translation.StgRecMsgWrongTriggerFileExt);
                return false;
            }

            // Reached only when the start trigger passes.
            if (!m_recordingSettings.LastUsedFiles.StopTrigger.Contains(".tri"))
            {
                tcRecordingSettings.SelectedTab = tpDefaultFiles;
                errorProvider.SetIconAlignment(txtStopTrigger, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError(txtStopTrigger, Translation.StgRecMsgWrongTriggerFileExt);
                return false;
            }
            return true;
        }

        private bool ValidateSearchFileExtension()
        {
            // Same rule: ".srch" anywhere in the name passes, and an empty name fails.
            if (!m_recordingSettings.LastUsedFiles.Search.Contains(".srch"))
            {
                // An error here selects the default files tab, like the filter and trigger errors.
                tcRecordingSettings.SelectedTab = tpDefaultFiles;
                errorProvider.SetIconAlignment(txtSearch, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError(txtSearch, Translation.StgRecMsgWrongSearchFileExt);
                return false;
            }
            return true;
        }
        /// <summary>
        /// The only validator that changes the value it checks instead of just rejecting it.
        /// </summary>
        private bool ValidateLongTermFileExtension()
        {
            // A name that contains the configured extension is accepted. If the extension is at
            // the end, it is removed with an ordinal, case-sensitive match. For example, with
            // ".abc", "run.abc" becomes "run", and "run.ABC" is rejected by the dot check below.
            // m_recordingFileExtention must not be null here, since string.Contains throws on a
            // null argument.
            if (m_recordingSettings.LongTermRecording.FileName.Contains(m_recordingFileExtention))
            {
                string fileName = m_recordingSettings.LongTermRecording.FileName;
                if (fileName.EndsWith(m_recordingFileExtention, StringComparison.Ordinal))
                {
                    // Only one trailing copy is removed. With ".abc", "run.abc.abc" becomes
                    // "run.abc".
                    m_recordingSettings.LongTermRecording.FileName = fileName.Substring(0, fileName.Length - m_recordingFileExtention.Length);
                }
                // A name holding the extension elsewhere, such as "a.abc.x", also passes
                // unchanged.
                return true;
            }

            // Without the configured extension, any dot is rejected. A name with no dot at all
            // passes unchanged.
            if (m_recordingSettings.LongTermRecording.FileName.Contains("."))
            {
                // Errors here go to the long-term tab and the file name box.
                tcRecordingSettings.SelectedTab = tpLongTermRecording;
                errorProvider.SetIconAlignment(txtFileName, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError(txtFileName, Translation.StgRecMsgWrongRecFileExt);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Updates default files areas
        /// </summary>
        private void UpdateDefaultFile(TextBox txtBox)
        {
            // Only text boxes tagged with a SettingsType in BindControl open a dialog. Others are
            // ignored.
            if (txtBox.Tag is SettingsType)
            {
                // Layout of the tab page is suspended while the dialog is open and resumed
                // afterwards without forcing an immediate layout.
                tpDefaultFiles.SuspendLayout();
                // The setting type from the Tag picks the dialog, and this form is passed along
                // with it. The result must not be null, since Equals is called on it below.
                string strRecordingFilterPath = ProtocolHelper.Open((SettingsType)txtBox.Tag, this);
                tpDefaultFiles.Focus();
                tpDefaultFiles.ResumeLayout(false);
                // An empty result means nothing was chosen, and the text box is left as it was.
                if (!strRecordingFilterPath.Equals(string.Empty))
                {
                    // Only the file name is kept; the directory is dropped. For example,
                    // "C:\cfg\a.fil" is stored as "a.fil".
                    txtBox.Text = Path.GetFileName(strRecordingFilterPath);
                    // Setting Text from code does not validate the box. This call pushes the new
                    // name through the binding into LastUsedFiles.
                    this.ValidateChildren();
                }
            }
        }
        /// <summary>
        /// Checks if instant recording and long term recording have valid buffer sizes (1-100 MB size)
        /// </summary>
        private bool HasValidSizes()
        {
            // Called from both Initialize and ValidateFields, so an invalid stored size is
            // corrected and reported before the form is even shown.
            uint buffSize = m_recordingSettings.InstantRecording.BufferFullSize();
            // Accepts 1 to 104857600 inclusive. Since buffSize is unsigned, the lower test only
            // catches 0.
            if ((buffSize < 1) || (buffSize > MAXIMUM_SIZE_LIMIT))
            {
                // An out-of-range value is replaced with MAXIMUM_SIZE in whatever unit is
                // currently selected. The error is then shown on the Instant Recording tab. The
                // method changes the settings as well as reporting the error.
                m_recordingSettings.InstantRecording.BufferSize = MAXIMUM_SIZE;
                // For example, if BufferFullSize gives 0, BufferSize becomes 100 in its current
                // unit and the buffer size box is marked.
                errorProvider.SetIconAlignment(numBufferSize, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError(numBufferSize, Translation.StgRecMsgWrongBufferSizeExt);
                tcRecordingSettings.SelectedTab = tpInstantRecording;
                return false;
            }
            // The long-term file size is checked whatever the rotation type, so an out-of-range
            // size blocks saving even with one file or time rotation.
            uint longFileSize = m_recordingSettings.LongTermRecording.FileFullSize();
            // Reached only when the buffer size passes, so at most one of the two size errors is
            // shown at a time.
            if ((longFileSize < 1) || (longFileSize > MAXIMUM_SIZE_LIMIT))
            {
                // Same correction as for the buffer. FileSizeUnit is left as it is.
                m_recordingSettings.LongTermRecording.FileSize = MAXIMUM_SIZE;
                errorProvider.SetIconAlignment(numFileSize, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError(numFileSize, Translation.StgRecMsgWrongFileSizeExt);
                tcRecordingSettings.SelectedTab = tpLongTermRecording;
                return false;
                
            }
            return true;
        }
        #region event handlers

        /// <summary>
        /// Gets called when the RecordingSettingsForm gets loaded
        /// </summary>
        private void RecordingSettingsForm_Load(object sender, EventArgs e)
        {
            // Order matters. The author default is filled in before binding so the text box shows
            // it. The list data sources are set before binding so the SelectedValue bindings
            // resolve against the lists. Controls are enabled last because that step reads the
            // radio states set during binding.
            this.LoadScreenData();

            // All three lists are set before any SelectedValue binding is made.
            this.SetBufferSizeUnitsDataSource();
            this.SetFileSizeUnitsDataSource();
            this.SetDatePeriodsDataSource();

            this.BindControls();
            // Runs after BindControls has set the radio states from RotationType, so the enabled
            // controls match the loaded settings.
            this.EnableDisableFileCtrls();
        }

        /// <summary>
        /// Gets called when releasing a key when the cursor is over a NumericUpDown control
        /// </summary>
        private void num_KeyUp(object sender, KeyEventArgs e)
        {
            // Shared by numBufferSize, numFileSize and numFileDateSize through their KeyUp events.
            // Any other sender is ignored.
            NumericUpDown numericUpDown = sender as NumericUpDown;
            if (numericUpDown != null)
            {
                // ValidateChildren validates every child control, so a half-typed edit in another
                // box is also pushed to its binding here.
                this.ValidateChildren();
                // Reading Value makes the control parse the text typed so far, and writing it back
                // keeps that value. Together with ValidateChildren, each keystroke reaches the
                // bound property without waiting for focus to leave.
                numericUpDown.Value = numericUpDown.Value;
            }
        }

        /// <summary>
        /// Shared by both buffer radio buttons. Validation writes radRingBuffer's bound Checked
        /// value into RingBuffer.
        /// </summary>
        private void radRingBuffer_CheckedChanged(object sender, EventArgs e)
        {
            this.ValidateChildren();
        }

        /// <summary>
        /// The value written is SINGLE. It runs on check and uncheck alike, and the size and time
        /// handlers write their own types only when their button becomes checked.
        /// </summary>
        private void radOneFile_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on uncheck as well as check, so this writes NONE whenever the
            // one-file option changes state. The size and time handlers set the type again when
            // one of them becomes checked.
            m_recordingSettings.LongTermRecording.RotationType = REC_SETTINGS_ROTATION_TYPE.SINGLE;
            // The enabled states are recomputed from the new radio states after the type is
            // written.
            this.EnableDisableFileCtrls();
        }

        /// <summary>
        /// Runs on both check and uncheck of radMultipleFiles.
        /// </summary>
        private void radMultipleFiles_CheckedChanged(object sender, EventArgs e)
        {
            // Neither rotation option is checked after returning from the single-file choice. Size
            // is then the default, and the model is set to match.
            if (!radSize.Checked && !radTime.Checked)
            {
                // Setting radSize.Checked raises radSize_CheckedChanged, which already writes
                // BY_SIZE. The next line sets the same value again.
                radSize.Checked = true;
                m_recordingSettings.LongTermRecording.RotationType = REC_SETTINGS_ROTATION_TYPE.BY_SIZE;
            }
            this.EnableDisableFileCtrls();
        }

        /// <summary>
        /// The enabled states are updated before the type is written, so the size inputs turn on
        /// and the time inputs turn off as size becomes checked.
        /// </summary>
        private void radSize_CheckedChanged(object sender, EventArgs e)
        {
            // Fires for both check and uncheck. The model is written only on check, so unchecking
            // size when time is chosen leaves TIME in place.
            this.EnableDisableFileCtrls();
            if (radSize.Checked)
            {
                m_recordingSettings.LongTermRecording.RotationType = REC_SETTINGS_ROTATION_TYPE.BY_SIZE;
            }
        }

        private void radTime_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableDisableFileCtrls();
            // Checking time unchecks size in the same group box, so both handlers run on a single
            // click.
            if (radTime.Checked)
            {
                m_recordingSettings.LongTermRecording.RotationType = REC_SETTINGS_ROTATION_TYPE.BY_DATE;
            }
        }

        /// <summary>
        /// Gets called when any Default File's button is pressed
        /// </summary>
        private void btnDefaultFile_Click(object sender, EventArgs e)
        {
            // Shared by the five browse buttons on the default files tab.
            Button btn = sender as Button;
            if (btn != null)
            {
                // The button Tag is set to its text box in BindControls. Before binding, a click
                // does nothing.
                TextBox txtBox = btn.Tag as TextBox; 
                // A Tag that is not a TextBox is ignored.
                if (txtBox != null)
                {
                    UpdateDefaultFile(txtBox);
                }
            }
        }
        #endregion event handlers

        #region Component Designer generated code

        /// <summary>
        /// Releases the resources used by the RecordingSettingsForm.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; false otherwise.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container when there is one, then lets the base form release
            // the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method initializes the form's controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcRecordingSettings = new System.Windows.Forms.TabControl();
            this.tpInstantRecording = new System.Windows.Forms.TabPage();
            this.gbBuffer = new System.Windows.Forms.GroupBox();
            this.radBufferFull = new System.Windows.Forms.RadioButton();
            this.radRingBuffer = new System.Windows.Forms.RadioButton();
            this.cmbBufferSizeUnit = new System.Windows.Forms.ComboBox();
            this.numBufferSize = new System.Windows.Forms.NumericUpDown();
            this.lblSize = new System.Windows.Forms.Label();
            this.tpLongTermRecording = new System.Windows.Forms.TabPage();
            this.lblFileName = new System.Windows.Forms.Label();
            this.gbIncluded = new System.Windows.Forms.GroupBox();
            this.txtAuthor = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.cbDescription = new System.Windows.Forms.CheckBox();
            this.cbAuthor = new System.Windows.Forms.CheckBox();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.radMultipleFiles = new System.Windows.Forms.RadioButton();
            this.gbMultipleFiles = new System.Windows.Forms.GroupBox();
            this.cmbFileDatePeriod = new System.Windows.Forms.ComboBox();
            this.cmbFileSizeUnit = new System.Windows.Forms.ComboBox();
            this.numFileDateSize = new System.Windows.Forms.NumericUpDown();
            this.numFileSize = new System.Windows.Forms.NumericUpDown();
            this.radTime = new System.Windows.Forms.RadioButton();
            this.radSize = new System.Windows.Forms.RadioButton();
            this.lblConsecutiveFiles = new System.Windows.Forms.Label();
            this.lblIncrementAdd = new System.Windows.Forms.Label();
            this.radOneFile = new System.Windows.Forms.RadioButton();
            this.tpDefaultFiles = new System.Windows.Forms.TabPage();
            this.tblDefaultFiles = new System.Windows.Forms.TableLayoutPanel();
            this.btnDisplayFilter = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnStopTrigger = new System.Windows.Forms.Button();
            this.btnStartTrigger = new System.Windows.Forms.Button();
            this.txtDisplayFilter = new System.Windows.Forms.TextBox();
            this.lblDisplayFilter = new System.Windows.Forms.Label();
            this.lblRecordingFilter = new System.Windows.Forms.Label();
            this.lblStartTrigger = new System.Windows.Forms.Label();
            this.lblStopTrigger = new System.Windows.Forms.Label();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtRecordingFilter = new System.Windows.Forms.TextBox();
            this.txtStartTrigger = new System.Windows.Forms.TextBox();
            this.txtStopTrigger = new System.Windows.Forms.TextBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnRecordingFilter = new System.Windows.Forms.Button();
            this.tbl_FileName = new System.Windows.Forms.TableLayoutPanel();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tcRecordingSettings.SuspendLayout();
            this.tpInstantRecording.SuspendLayout();
            this.gbBuffer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBufferSize)).BeginInit();
            this.tpLongTermRecording.SuspendLayout();
            this.gbIncluded.SuspendLayout();
            this.gbMultipleFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFileDateSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFileSize)).BeginInit();
            this.tpDefaultFiles.SuspendLayout();
            this.tblDefaultFiles.SuspendLayout();
            this.tbl_FileName.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.tcRecordingSettings);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(8);
            this.pnlContent.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.pnlContent.Size = new System.Drawing.Size(418, 381);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 381);
            this.pnlButtons.Size = new System.Drawing.Size(418, 39);
            // 
            // tcRecordingSettings
            // 
            this.tcRecordingSettings.Controls.Add(this.tpInstantRecording);
            this.tcRecordingSettings.Controls.Add(this.tpLongTermRecording);
            this.tcRecordingSettings.Controls.Add(this.tpDefaultFiles);
            this.tcRecordingSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcRecordingSettings.Location = new System.Drawing.Point(8, 8);
            this.tcRecordingSettings.Margin = new System.Windows.Forms.Padding(8);
            this.tcRecordingSettings.Name = "tcRecordingSettings";
            this.tcRecordingSettings.SelectedIndex = 0;
            this.tcRecordingSettings.Size = new System.Drawing.Size(402, 373);
            this.tcRecordingSettings.TabIndex = 0;
            // 
            // tpInstantRecording
            // 
            this.tpInstantRecording.Controls.Add(this.gbBuffer);
            this.tpInstantRecording.Location = new System.Drawing.Point(4, 22);
            this.tpInstantRecording.Margin = new System.Windows.Forms.Padding(0);
            this.tpInstantRecording.Name = "tpInstantRecording";
            this.tpInstantRecording.Size = new System.Drawing.Size(394, 347);
            this.tpInstantRecording.TabIndex = 0;
            this.tpInstantRecording.Text = "<Instant Recording>";
            this.tpInstantRecording.UseVisualStyleBackColor = true;
            // 
            // gbBuffer
            // 
            this.gbBuffer.Controls.Add(this.radBufferFull);
            this.gbBuffer.Controls.Add(this.radRingBuffer);
            this.gbBuffer.Controls.Add(this.cmbBufferSizeUnit);
            this.gbBuffer.Controls.Add(this.numBufferSize);
            this.gbBuffer.Controls.Add(this.lblSize);
            this.gbBuffer.Location = new System.Drawing.Point(8, 3);
            this.gbBuffer.Margin = new System.Windows.Forms.Padding(0);
            this.gbBuffer.Name = "gbBuffer";
            this.gbBuffer.Padding = new System.Windows.Forms.Padding(4);
            this.gbBuffer.Size = new System.Drawing.Size(379, 98);
            this.gbBuffer.TabIndex = 4;
            this.gbBuffer.TabStop = false;
            this.gbBuffer.Text = "<Buffer>";
            // 
            // radBufferFull
            // 
            this.radBufferFull.AutoSize = true;
            this.radBufferFull.Location = new System.Drawing.Point(9, 76);
            this.radBufferFull.Name = "radBufferFull";
            this.radBufferFull.Size = new System.Drawing.Size(189, 17);
            this.radBufferFull.TabIndex = 5;
            this.radBufferFull.Text = "<stop recording when buffer is full>";
            this.radBufferFull.UseVisualStyleBackColor = true;
            // 
            // radRingBuffer
            // 
            this.radRingBuffer.AutoSize = true;
            this.radRingBuffer.Checked = true;
            this.radRingBuffer.Location = new System.Drawing.Point(9, 53);
            this.radRingBuffer.Name = "radRingBuffer";
            this.radRingBuffer.Size = new System.Drawing.Size(84, 17);
            this.radRingBuffer.TabIndex = 4;
            this.radRingBuffer.TabStop = true;
            this.radRingBuffer.Text = "<ring buffer>";
            this.radRingBuffer.UseVisualStyleBackColor = true;
            // 
            // cmbBufferSizeUnit
            // 
            this.cmbBufferSizeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBufferSizeUnit.FormattingEnabled = true;
            this.cmbBufferSizeUnit.Location = new System.Drawing.Point(124, 25);
            this.cmbBufferSizeUnit.Name = "cmbBufferSizeUnit";
            this.cmbBufferSizeUnit.Size = new System.Drawing.Size(121, 21);
            this.cmbBufferSizeUnit.TabIndex = 3;
            // 
            // numBufferSize
            // 
            this.numBufferSize.Location = new System.Drawing.Point(60, 26);
            this.numBufferSize.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numBufferSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBufferSize.Name = "numBufferSize";
            this.numBufferSize.Size = new System.Drawing.Size(48, 20);
            this.numBufferSize.TabIndex = 2;
            this.numBufferSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBufferSize.KeyUp += new System.Windows.Forms.KeyEventHandler(num_KeyUp);
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(8, 28);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(40, 13);
            this.lblSize.TabIndex = 0;
            this.lblSize.Text = "<size>";
            this.lblSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tpLongTermRecording
            // 
            this.tpLongTermRecording.Controls.Add(this.tbl_FileName);
            this.tpLongTermRecording.Controls.Add(this.gbIncluded);
            this.tpLongTermRecording.Controls.Add(this.radMultipleFiles);
            this.tpLongTermRecording.Controls.Add(this.gbMultipleFiles);
            this.tpLongTermRecording.Controls.Add(this.radOneFile);
            this.tpLongTermRecording.Location = new System.Drawing.Point(4, 22);
            this.tpLongTermRecording.Margin = new System.Windows.Forms.Padding(0);
            this.tpLongTermRecording.Name = "tpLongTermRecording";
            this.tpLongTermRecording.Size = new System.Drawing.Size(394, 347);
            this.tpLongTermRecording.TabIndex = 1;
            this.tpLongTermRecording.Text = "<Long Term Recording>";
            this.tpLongTermRecording.UseVisualStyleBackColor = true;
            // 
            // lblFileName
            // 
            this.lblFileName.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(4, 4);
            this.lblFileName.Margin = new System.Windows.Forms.Padding(4);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(61, 20);
            this.lblFileName.TabIndex = 8;
            this.lblFileName.Text = "<file name>";
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbIncluded
            // 
            this.gbIncluded.Controls.Add(this.txtAuthor);
            this.gbIncluded.Controls.Add(this.txtDescription);
            this.gbIncluded.Controls.Add(this.cbDescription);
            this.gbIncluded.Controls.Add(this.cbAuthor);
            this.gbIncluded.Location = new System.Drawing.Point(8, 204);
            this.gbIncluded.Margin = new System.Windows.Forms.Padding(4);
            this.gbIncluded.Name = "gbIncluded";
            this.gbIncluded.Padding = new System.Windows.Forms.Padding(4);
            this.gbIncluded.Size = new System.Drawing.Size(377, 134);
            this.gbIncluded.TabIndex = 15;
            this.gbIncluded.TabStop = false;
            this.gbIncluded.Text = "<information to be included>";
            // 
            // txtAuthor
            // 
            this.txtAuthor.Location = new System.Drawing.Point(144, 17);
            this.txtAuthor.Name = "txtAuthor";
            this.txtAuthor.Size = new System.Drawing.Size(223, 20);
            this.txtAuthor.TabIndex = 8;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(9, 66);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDescription.Size = new System.Drawing.Size(358, 60);
            this.txtDescription.TabIndex = 7;
            // 
            // cbDescription
            // 
            this.cbDescription.AutoSize = true;
            this.cbDescription.Location = new System.Drawing.Point(10, 44);
            this.cbDescription.Name = "cbDescription";
            this.cbDescription.Size = new System.Drawing.Size(109, 17);
            this.cbDescription.TabIndex = 1;
            this.cbDescription.Text = "<descriptive text>";
            this.cbDescription.UseVisualStyleBackColor = true;
            // 
            // cbAuthor
            // 
            this.cbAuthor.AutoSize = true;
            this.cbAuthor.Checked = true;
            this.cbAuthor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAuthor.Location = new System.Drawing.Point(10, 21);
            this.cbAuthor.Name = "cbAuthor";
            this.cbAuthor.Size = new System.Drawing.Size(68, 17);
            this.cbAuthor.TabIndex = 0;
            this.cbAuthor.Text = "<author>";
            this.cbAuthor.UseVisualStyleBackColor = true;
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileName.Location = new System.Drawing.Point(73, 4);
            this.txtFileName.Margin = new System.Windows.Forms.Padding(4, 4, 8, 4);
            this.txtFileName.MinimumSize = new System.Drawing.Size(280, 20);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(313, 20);
            this.txtFileName.TabIndex = 9;
            // 
            // radMultipleFiles
            // 
            this.radMultipleFiles.AutoSize = true;
            this.radMultipleFiles.Checked = true;
            this.radMultipleFiles.Location = new System.Drawing.Point(8, 53);
            this.radMultipleFiles.Name = "radMultipleFiles";
            this.radMultipleFiles.Size = new System.Drawing.Size(230, 17);
            this.radMultipleFiles.TabIndex = 12;
            this.radMultipleFiles.TabStop = true;
            this.radMultipleFiles.Text = "<create multiple record files. (recomended)>";
            this.radMultipleFiles.UseVisualStyleBackColor = true;
            // 
            // gbMultipleFiles
            // 
            this.gbMultipleFiles.Controls.Add(this.cmbFileDatePeriod);
            this.gbMultipleFiles.Controls.Add(this.cmbFileSizeUnit);
            this.gbMultipleFiles.Controls.Add(this.numFileDateSize);
            this.gbMultipleFiles.Controls.Add(this.numFileSize);
            this.gbMultipleFiles.Controls.Add(this.radTime);
            this.gbMultipleFiles.Controls.Add(this.radSize);
            this.gbMultipleFiles.Controls.Add(this.lblConsecutiveFiles);
            this.gbMultipleFiles.Controls.Add(this.lblIncrementAdd);
            this.gbMultipleFiles.Location = new System.Drawing.Point(8, 78);
            this.gbMultipleFiles.Margin = new System.Windows.Forms.Padding(4);
            this.gbMultipleFiles.Name = "gbMultipleFiles";
            this.gbMultipleFiles.Padding = new System.Windows.Forms.Padding(4);
            this.gbMultipleFiles.Size = new System.Drawing.Size(377, 118);
            this.gbMultipleFiles.TabIndex = 13;
            this.gbMultipleFiles.TabStop = false;
            this.gbMultipleFiles.Text = "<several files>";
            // 
            // cmbFileDatePeriod
            // 
            this.cmbFileDatePeriod.Enabled = false;
            this.cmbFileDatePeriod.FormattingEnabled = true;
            this.cmbFileDatePeriod.Location = new System.Drawing.Point(144, 89);
            this.cmbFileDatePeriod.Name = "cmbFileDatePeriod";
            this.cmbFileDatePeriod.Size = new System.Drawing.Size(223, 21);
            this.cmbFileDatePeriod.TabIndex = 25;
            // 
            // cmbFileSizeUnit
            // 
            this.cmbFileSizeUnit.FormattingEnabled = true;
            this.cmbFileSizeUnit.Location = new System.Drawing.Point(144, 62);
            this.cmbFileSizeUnit.Name = "cmbFileSizeUnit";
            this.cmbFileSizeUnit.Size = new System.Drawing.Size(223, 21);
            this.cmbFileSizeUnit.TabIndex = 24;
            // 
            // numFileDateSize
            // 
            this.numFileDateSize.Enabled = false;
            this.numFileDateSize.Location = new System.Drawing.Point(72, 90);
            this.numFileDateSize.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numFileDateSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFileDateSize.Name = "numFileDateSize";
            this.numFileDateSize.Size = new System.Drawing.Size(48, 20);
            this.numFileDateSize.TabIndex = 23;
            this.numFileDateSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFileDateSize.KeyUp += new System.Windows.Forms.KeyEventHandler(num_KeyUp);
            // 
            // numFileSize
            // 
            this.numFileSize.Location = new System.Drawing.Point(72, 62);
            this.numFileSize.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numFileSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFileSize.Name = "numFileSize";
            this.numFileSize.Size = new System.Drawing.Size(48, 20);
            this.numFileSize.TabIndex = 22;
            this.numFileSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFileSize.KeyUp += new System.Windows.Forms.KeyEventHandler(num_KeyUp);
            // 
            // radTime
            // 
            this.radTime.AutoSize = true;
            this.radTime.Location = new System.Drawing.Point(10, 91);
            this.radTime.Name = "radTime";
            this.radTime.Size = new System.Drawing.Size(56, 17);
            this.radTime.TabIndex = 3;
            this.radTime.Text = "<time>";
            this.radTime.UseVisualStyleBackColor = true;
            // 
            // radSize
            // 
            this.radSize.AutoSize = true;
            this.radSize.Checked = true;
            this.radSize.Location = new System.Drawing.Point(10, 64);
            this.radSize.Name = "radSize";
            this.radSize.Size = new System.Drawing.Size(55, 17);
            this.radSize.TabIndex = 2;
            this.radSize.TabStop = true;
            this.radSize.Text = "<size>";
            this.radSize.UseVisualStyleBackColor = true;
            // 
            // lblConsecutiveFiles
            // 
            this.lblConsecutiveFiles.AutoSize = true;
            this.lblConsecutiveFiles.Location = new System.Drawing.Point(10, 42);
            this.lblConsecutiveFiles.Name = "lblConsecutiveFiles";
            this.lblConsecutiveFiles.Size = new System.Drawing.Size(178, 13);
            this.lblConsecutiveFiles.TabIndex = 1;
            this.lblConsecutiveFiles.Text = "<create consecutive files based on>";
            // 
            // lblIncrementAdd
            // 
            this.lblIncrementAdd.AutoSize = true;
            this.lblIncrementAdd.Location = new System.Drawing.Point(10, 21);
            this.lblIncrementAdd.Name = "lblIncrementAdd";
            this.lblIncrementAdd.Size = new System.Drawing.Size(205, 13);
            this.lblIncrementAdd.TabIndex = 0;
            this.lblIncrementAdd.Text = "<an increment will be added to file name.>";
            // 
            // radOneFile
            // 
            this.radOneFile.AutoSize = true;
            this.radOneFile.Location = new System.Drawing.Point(8, 31);
            this.radOneFile.Name = "radOneFile";
            this.radOneFile.Size = new System.Drawing.Size(126, 17);
            this.radOneFile.TabIndex = 11;
            this.radOneFile.Text = "<create only one file>";
            this.radOneFile.UseVisualStyleBackColor = true;
            // 
            // tpDefaultFiles
            // 
            this.tpDefaultFiles.Controls.Add(this.tblDefaultFiles);
            this.tpDefaultFiles.Location = new System.Drawing.Point(4, 22);
            this.tpDefaultFiles.Name = "tpDefaultFiles";
            this.tpDefaultFiles.Size = new System.Drawing.Size(394, 347);
            this.tpDefaultFiles.TabIndex = 2;
            this.tpDefaultFiles.Text = "<Default Files>";
            this.tpDefaultFiles.UseVisualStyleBackColor = true;
            // 
            // tblDefaultFiles
            // 
            this.tblDefaultFiles.ColumnCount = 3;
            this.tblDefaultFiles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblDefaultFiles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDefaultFiles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblDefaultFiles.Controls.Add(this.btnDisplayFilter, 2, 4);
            this.tblDefaultFiles.Controls.Add(this.btnSearch, 2, 3);
            this.tblDefaultFiles.Controls.Add(this.btnStopTrigger, 2, 2);
            this.tblDefaultFiles.Controls.Add(this.btnStartTrigger, 2, 1);
            this.tblDefaultFiles.Controls.Add(this.txtDisplayFilter, 1, 4);
            this.tblDefaultFiles.Controls.Add(this.lblDisplayFilter, 0, 4);
            this.tblDefaultFiles.Controls.Add(this.lblRecordingFilter, 0, 0);
            this.tblDefaultFiles.Controls.Add(this.lblStartTrigger, 0, 1);
            this.tblDefaultFiles.Controls.Add(this.lblStopTrigger, 0, 2);
            this.tblDefaultFiles.Controls.Add(this.lblSearch, 0, 3);
            this.tblDefaultFiles.Controls.Add(this.txtRecordingFilter, 1, 0);
            this.tblDefaultFiles.Controls.Add(this.txtStartTrigger, 1, 1);
            this.tblDefaultFiles.Controls.Add(this.txtStopTrigger, 1, 2);
            this.tblDefaultFiles.Controls.Add(this.txtSearch, 1, 3);
            this.tblDefaultFiles.Controls.Add(this.btnRecordingFilter, 2, 0);
            this.tblDefaultFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDefaultFiles.Location = new System.Drawing.Point(0, 0);
            this.tblDefaultFiles.Margin = new System.Windows.Forms.Padding(0);
            this.tblDefaultFiles.Name = "tblDefaultFiles";
            this.tblDefaultFiles.RowCount = 6;
            this.tblDefaultFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDefaultFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDefaultFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDefaultFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDefaultFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDefaultFiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblDefaultFiles.Size = new System.Drawing.Size(394, 347);
            this.tblDefaultFiles.TabIndex = 0;
            // 
            // btnDisplayFilter
            // 
            this.btnDisplayFilter.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDisplayFilter.Location = new System.Drawing.Point(356, 124);
            this.btnDisplayFilter.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
            this.btnDisplayFilter.Name = "btnDisplayFilter";
            this.btnDisplayFilter.Size = new System.Drawing.Size(30, 21);
            this.btnDisplayFilter.TabIndex = 17;
            this.btnDisplayFilter.Text = "...";
            this.btnDisplayFilter.UseVisualStyleBackColor = true;      
            this.btnDisplayFilter.Click += new EventHandler(this.btnDefaultFile_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Location = new System.Drawing.Point(356, 95);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(30, 21);
            this.btnSearch.TabIndex = 16;
            this.btnSearch.Text = "...";
            this.btnSearch.UseVisualStyleBackColor = true;      
            this.btnSearch.Click += new EventHandler(this.btnDefaultFile_Click);
            // 
            // btnStopTrigger
            // 
            this.btnStopTrigger.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopTrigger.Location = new System.Drawing.Point(356, 66);
            this.btnStopTrigger.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
            this.btnStopTrigger.Name = "btnStopTrigger";
            this.btnStopTrigger.Size = new System.Drawing.Size(30, 21);
            this.btnStopTrigger.TabIndex = 15;
            this.btnStopTrigger.Text = "...";
            this.btnStopTrigger.UseVisualStyleBackColor = true;
            this.btnStopTrigger.Click += new EventHandler(this.btnDefaultFile_Click);
            // 
            // btnStartTrigger
            // 
            this.btnStartTrigger.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartTrigger.Location = new System.Drawing.Point(356, 37);
            this.btnStartTrigger.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
            this.btnStartTrigger.Name = "btnStartTrigger";
            this.btnStartTrigger.Size = new System.Drawing.Size(30, 21);
            this.btnStartTrigger.TabIndex = 14;
            this.btnStartTrigger.Text = "...";
            this.btnStartTrigger.UseVisualStyleBackColor = true;
            this.btnStartTrigger.Click += new EventHandler(this.btnDefaultFile_Click);
            // 
            // txtDisplayFilter
            // 
            this.txtDisplayFilter.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDisplayFilter.Location = new System.Drawing.Point(113, 124);
            this.txtDisplayFilter.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.txtDisplayFilter.Name = "txtDisplayFilter";
            this.txtDisplayFilter.Size = new System.Drawing.Size(235, 20);
            this.txtDisplayFilter.TabIndex = 13;
            // 
            // lblDisplayFilter
            // 
            this.lblDisplayFilter.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDisplayFilter.AutoSize = true;
            this.lblDisplayFilter.Location = new System.Drawing.Point(8, 128);
            this.lblDisplayFilter.Margin = new System.Windows.Forms.Padding(8, 8, 1, 0);
            this.lblDisplayFilter.Name = "lblDisplayFilter";
            this.lblDisplayFilter.Size = new System.Drawing.Size(96, 13);
            this.lblDisplayFilter.TabIndex = 12;
            this.lblDisplayFilter.Text = "<Display Filter:>";
            // 
            // lblRecordingFilter
            // 
            this.lblRecordingFilter.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordingFilter.AutoSize = true;
            this.lblRecordingFilter.Location = new System.Drawing.Point(8, 12);
            this.lblRecordingFilter.Margin = new System.Windows.Forms.Padding(8, 8, 1, 0);
            this.lblRecordingFilter.Name = "lblRecordingFilter";
            this.lblRecordingFilter.Size = new System.Drawing.Size(96, 13);
            this.lblRecordingFilter.TabIndex = 0;
            this.lblRecordingFilter.Text = "<Recording Filter:>";
            // 
            // lblStartTrigger
            // 
            this.lblStartTrigger.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStartTrigger.AutoSize = true;
            this.lblStartTrigger.Location = new System.Drawing.Point(8, 41);
            this.lblStartTrigger.Margin = new System.Windows.Forms.Padding(8, 8, 1, 0);
            this.lblStartTrigger.Name = "lblStartTrigger";
            this.lblStartTrigger.Size = new System.Drawing.Size(96, 13);
            this.lblStartTrigger.TabIndex = 1;
            this.lblStartTrigger.Text = "<Start Trigger:>";
            // 
            // lblStopTrigger
            // 
            this.lblStopTrigger.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStopTrigger.AutoSize = true;
            this.lblStopTrigger.Location = new System.Drawing.Point(8, 70);
            this.lblStopTrigger.Margin = new System.Windows.Forms.Padding(8, 8, 1, 0);
            this.lblStopTrigger.Name = "lblStopTrigger";
            this.lblStopTrigger.Size = new System.Drawing.Size(96, 13);
            this.lblStopTrigger.TabIndex = 2;
            this.lblStopTrigger.Text = "<Stop Trigger:>";
            // 
            // lblSearch
            // 
            this.lblSearch.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(8, 99);
            this.lblSearch.Margin = new System.Windows.Forms.Padding(8, 8, 1, 0);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(96, 13);
            this.lblSearch.TabIndex = 3;
            this.lblSearch.Text = "<Search:>";
            // 
            // txtRecordingFilter
            // 
            this.txtRecordingFilter.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtRecordingFilter.Location = new System.Drawing.Point(113, 8);
            this.txtRecordingFilter.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.txtRecordingFilter.Name = "txtRecordingFilter";
            this.txtRecordingFilter.Size = new System.Drawing.Size(235, 20);
            this.txtRecordingFilter.TabIndex = 4;
            // 
            // txtStartTrigger
            // 
            this.txtStartTrigger.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtStartTrigger.Location = new System.Drawing.Point(113, 37);
            this.txtStartTrigger.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.txtStartTrigger.Name = "txtStartTrigger";
            this.txtStartTrigger.Size = new System.Drawing.Size(235, 20);
            this.txtStartTrigger.TabIndex = 5;
            this.txtStartTrigger.Tag = "";
            // 
            // txtStopTrigger
            // 
            this.txtStopTrigger.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtStopTrigger.Location = new System.Drawing.Point(113, 66);
            this.txtStopTrigger.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.txtStopTrigger.Name = "txtStopTrigger";
            this.txtStopTrigger.Size = new System.Drawing.Size(235, 20);
            this.txtStopTrigger.TabIndex = 6;
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtSearch.Location = new System.Drawing.Point(113, 95);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(235, 20);
            this.txtSearch.TabIndex = 7;
            // 
            // btnRecordingFilter
            // 
            this.btnRecordingFilter.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRecordingFilter.Location = new System.Drawing.Point(356, 8);
            this.btnRecordingFilter.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
            this.btnRecordingFilter.Name = "btnRecordingFilter";
            this.btnRecordingFilter.Size = new System.Drawing.Size(30, 21);
            this.btnRecordingFilter.TabIndex = 8;
            this.btnRecordingFilter.Text = "...";
            this.btnRecordingFilter.UseVisualStyleBackColor = true;
            this.btnRecordingFilter.Click += new EventHandler(this.btnDefaultFile_Click);
            // 
            // tbl_FileName
            // 
            this.tbl_FileName.ColumnCount = 2;
            this.tbl_FileName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbl_FileName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl_FileName.Controls.Add(this.lblFileName, 0, 0);
            this.tbl_FileName.Controls.Add(this.txtFileName, 1, 0);
            this.tbl_FileName.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbl_FileName.Location = new System.Drawing.Point(0, 0);
            this.tbl_FileName.Margin = new System.Windows.Forms.Padding(0);
            this.tbl_FileName.Name = "tbl_FileName";
            this.tbl_FileName.RowCount = 1;
            this.tbl_FileName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl_FileName.Size = new System.Drawing.Size(394, 28);
            this.tbl_FileName.TabIndex = 0;
            // 
            // RecordingSettingsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(418, 420);
            this.Name = "RecordingSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "<Recording Settings>";
            this.Load += new System.EventHandler(this.RecordingSettingsForm_Load);
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tcRecordingSettings.ResumeLayout(false);
            this.tpInstantRecording.ResumeLayout(false);
            this.gbBuffer.ResumeLayout(false);
            this.gbBuffer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBufferSize)).EndInit();
            this.tpLongTermRecording.ResumeLayout(false);
            this.tpLongTermRecording.PerformLayout();
            this.gbIncluded.ResumeLayout(false);
            this.gbIncluded.PerformLayout();
            this.gbMultipleFiles.ResumeLayout(false);
            this.gbMultipleFiles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFileDateSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFileSize)).EndInit();
            this.tpDefaultFiles.ResumeLayout(false);
            this.tblDefaultFiles.ResumeLayout(false);
            this.tblDefaultFiles.PerformLayout();
            this.tbl_FileName.ResumeLayout(false);
            this.tbl_FileName.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

        #region controls
        /// <summary> RecordingSettingsForm Components Data
        /// </summary>
        private TabControl tcRecordingSettings;
        /// <summary>
        /// The two recording tabs are enabled or disabled together by LoadScreenData and selected
        /// when their size or file name checks fail.
        /// </summary>
        private TabPage tpInstantRecording;
        private TabPage tpLongTermRecording;
        private System.Windows.Forms.GroupBox gbBuffer;
        /// <summary>
        /// Has no binding. Its state is set as the inverse of RingBuffer in BindControls and
        /// otherwise follows radRingBuffer within gbBuffer.
        /// </summary>
        private System.Windows.Forms.RadioButton radBufferFull;
        private System.Windows.Forms.RadioButton radRingBuffer;
        private System.Windows.Forms.ComboBox cmbBufferSizeUnit;
        private System.Windows.Forms.NumericUpDown numBufferSize;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.GroupBox gbIncluded;
        private System.Windows.Forms.TextBox txtAuthor;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.CheckBox cbDescription;
        private System.Windows.Forms.CheckBox cbAuthor;
        private System.Windows.Forms.TextBox txtFileName;
        /// <summary>
        /// Never assigned in BindControls. Its state follows radOneFile, its sibling on
        /// tpLongTermRecording.
        /// </summary>
        private System.Windows.Forms.RadioButton radMultipleFiles;
        /// <summary>
        /// Enabled only while radMultipleFiles is checked. Disabling it also disables the size and
        /// time inputs inside.
        /// </summary>
        private System.Windows.Forms.GroupBox gbMultipleFiles;
        private System.Windows.Forms.ComboBox cmbFileDatePeriod;
        private System.Windows.Forms.ComboBox cmbFileSizeUnit;
        private System.Windows.Forms.NumericUpDown numFileDateSize;
        private System.Windows.Forms.NumericUpDown numFileSize;
        /// <summary>
        /// Starts unchecked in the designer. BindControls sets it from RotationType, and
        /// EnableDisableFileCtrls clears it when a single file is chosen.
        /// </summary>
        private System.Windows.Forms.RadioButton radTime;
        private System.Windows.Forms.RadioButton radSize;
        private System.Windows.Forms.Label lblConsecutiveFiles;
        private System.Windows.Forms.Label lblIncrementAdd;
        private System.Windows.Forms.RadioButton radOneFile;
        /// <summary>
        /// Always enabled. Every failing default file check selects this tab.
        /// </summary>
        private System.Windows.Forms.TabPage tpDefaultFiles;
        private System.Windows.Forms.TableLayoutPanel tblDefaultFiles;
        private System.Windows.Forms.Label lblRecordingFilter;
        private System.Windows.Forms.Label lblStartTrigger;
        private System.Windows.Forms.Label lblStopTrigger;
        private System.Windows.Forms.Label lblSearch;
        /// <summary>
        /// Together with the other default file boxes, it gets its Tag and binding in BindControls.
        /// The typed names are checked for their extension in ValidateFields.
        /// </summary>
        private System.Windows.Forms.TextBox txtRecordingFilter;
        private System.Windows.Forms.TextBox txtStartTrigger;
        private System.Windows.Forms.TextBox txtStopTrigger;
        private System.Windows.Forms.TextBox txtSearch;
        /// <summary>
        /// This browse button's Tag is its text box, set in BindControls, as with the other four
        /// buttons.
        /// </summary>
        private System.Windows.Forms.Button btnRecordingFilter;
        private System.Windows.Forms.Button btnDisplayFilter;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnStopTrigger;
        private System.Windows.Forms.Button btnStartTrigger;
        private System.Windows.Forms.TextBox txtDisplayFilter;
        private System.Windows.Forms.Label lblDisplayFilter;
        private System.Windows.Forms.TableLayoutPanel tbl_FileName;
        #endregion controls
    }
}
