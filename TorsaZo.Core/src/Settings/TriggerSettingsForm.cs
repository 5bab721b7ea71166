/*
 * Shows a tabbed dialog for editing one trigger settings object: trigger mode, pre- and
 * post-trigger frame counts, protocol address and service data, and user data conditions, with
 * toolbar buttons to open, save and save the settings as trigger files. The constructor's boxed
 * mode value picks an option state through OptionMode, and that state sets the title and icon,
 * decides whether the tabs are editable, and handles saving and validation for its mode.
 * Initialize must run before the form is used, because it creates the protocol settings and binds
 * the controls. The form keeps backup clones so that an edit can be rolled back, and a star in the
 * title marks unsaved changes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Configuration.UserData;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.Forms;
using TorsaZo.Logger;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;
using DatabaseTranslation = TorsaZo.Common.Resources.Translation;

namespace TorsaZo.Core.Settings
{
    public class TriggerSettingsForm : BaseOkCancelForm, IEditableEntity
    {

        #region ***      Member Variables      ***

        /// <summary>
        /// Writes exceptions from initializing, opening and saving to the log before a friendly
        /// message is shown.
        /// </summary>
        private readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(TriggerSettingsForm));
        /// <summary>
        /// The strategy object that holds all the mode-specific behaviour; it is chosen once in the
        /// constructor and is read-only afterwards.
        /// </summary>
        private readonly TriggerSettingsForm.OptionMode m_optionMode;
        /// <summary>
        /// The settings object being edited; it comes from the caller and is changed in place
        /// rather than replaced.
        /// </summary>
        private readonly TorsaZo.Configuration.Definitions.TriggerSettings m_triggerSettings;
        /// <summary>
        /// Clone of m_protocolSettings taken by SaveToBackup; it stays null when no protocol
        /// settings exist yet.
        /// </summary>
        private ProtocolSettings m_bkpProtocolSettings;
        /// <summary>
        /// Clone of m_triggerSettings taken by SaveToBackup; CancelEdit restores from it and
        /// IsChanged compares against it.
        /// </summary>
        private TorsaZo.Configuration.Definitions.TriggerSettings m_bkpTriggerSettings;
        /// <summary>
        /// True between BeginEdit and EndEdit or CancelEdit; it guards against taking a second
        /// backup or restoring twice.
        /// </summary>
        private bool m_isInEdit;
        private ProtocolSettings m_protocolSettings;
        /// <summary>
        /// The title without the change star, set by the option state; StarToTitle appends the star
        /// to it.
        /// </summary>
        private string m_title = string.Empty;
        /// <summary>
        /// An empty string means no file is chosen yet, which the Add mode uses to decide that Save
        /// and OK must first run Save As.
        /// </summary>
        private string m_triggerFileName = string.Empty;

        #endregion


        #region ***      Constructor / Destructor      ***

        /// <summary>
        /// Shared setup for both public constructors; it builds the controls, registers the form as
        /// its own editable entity, and applies the system menu font size.
        /// </summary>
        private TriggerSettingsForm()
        {
            this.InitializeComponent();

            // The base form uses this reference to drive the begin, end and cancel edit cycle
            // through IEditableEntity.
            m_editableEntity = this;

            this.SystemFontChanged();
        }

        /// <summary>
        ///     Change the title and behaviour of the form depending on the option mode.
        /// </summary>
        /// <param name="triggerSettings">TriggerSettings object</param>
        /// <param name="optionMode">Indicates the option mod of the trigger form</param>
        public TriggerSettingsForm(TriggerSettings triggerSettings, ValueType optionMode) : this()
        {
            // The caller's object is held, not cloned, so edits show up in the caller's instance.
            m_triggerSettings = triggerSettings;
            // The boxed optionMode is expected to be an EditMode or a TriggerMode value;
            // OptionMode chooses the state from its runtime type.
            m_optionMode = new OptionMode(this, optionMode);
        }

        /// <summary>
        ///     Change the title and behaviour of the form to edit mode.
        /// </summary>
        /// <param name="triggerSettings">TriggerSettings object</param>
        /// <param name="triggerFileName">The name of the trigger file</param>
        /// <param name="optionMode">Indicates the option mod of the trigger form</param>
        public TriggerSettingsForm(TriggerSettings triggerSettings, string triggerFileName, ValueType optionMode) : this()
        {
            // Used by edit and trigger-mode forms that already have a file, which the option state
            // puts into the title.
            m_triggerSettings = triggerSettings;

            m_triggerFileName = triggerFileName;
            m_optionMode = new OptionMode(this, optionMode);
        }

        #endregion


        #region ***      Properties      ***

        /// <summary>
        /// Text of the confirmation prompt that the base form shows before it discards changes on
        /// cancel.
        /// </summary>
        public override string ConfirmCancelEditMsg
        {
            get { return Translation.MsgDiscardChanges; }
        }

        public override string ConfirmCaption
        {
            get { return Translation.MsgConfirmCaption; }
        }

        /// <summary>
        /// Returns the current file name field, which Open and Save As change through the option
        /// state, so it can differ from the name given to the constructor.
        /// </summary>
        public string TriggerFilePath
        {
            get { return m_triggerFileName; }
        }

        #endregion


        #region ***      Methods of IEditableEntity      ***


        /// <summary>
        /// Tells the base form whether cancelling needs a confirmation.
        /// </summary>
        bool IEditableEntity.IsChanged
        {
            get
            {
                // Because && binds tighter than ||, the three trigger fields are compared with the
                // backup only while in edit, while the tab controls' own flags always count. For
                // example, after EndEdit a changed PreTriggerNoFrames alone no longer reports a
                // change.
                return m_isInEdit && (m_triggerSettings.TriggerMode != m_bkpTriggerSettings.TriggerMode ||
                                      m_triggerSettings.PreTriggerNoFrames != m_bkpTriggerSettings.PreTriggerNoFrames ||
                                      m_triggerSettings.PostTriggerNoFrames != m_bkpTriggerSettings.PostTriggerNoFrames)
                       || (generalControl.IsChanged || addressesControl.IsChanged || fdlControl.IsChanged || dpControl.IsChanged)
                       || userDataControl.IsChanged;
            }
        }

        /// <summary>
        /// Takes a backup only on the first call, so nested calls from Open or SaveAs keep the
        /// earlier baseline.
        /// </summary>
        public void BeginEdit()
        {
            if (!m_isInEdit)
            {
                m_isInEdit = true;

                userDataControl.BeginEdit();

                // SaveToBackup clones m_triggerSettings, which must not be null at this point.
                SaveToBackup();
            }
        }

        /// <summary>
        /// Always returns true; it ends the user data edit but keeps the current values and the
        /// backups.
        /// </summary>
        public bool EndEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;

                userDataControl.EndEdit();
            }

            return true;
        }

        /// <summary>
        /// Restores the three general fields directly, then lets the user data control and the
        /// settings object roll back the rest from the same backup clone.
        /// </summary>
        public void CancelEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;

                m_triggerSettings.TriggerMode = m_bkpTriggerSettings.TriggerMode;
                m_triggerSettings.PreTriggerNoFrames = m_bkpTriggerSettings.PreTriggerNoFrames;
                m_triggerSettings.PostTriggerNoFrames = m_bkpTriggerSettings.PostTriggerNoFrames;

                userDataControl.CancelEdit();
                m_triggerSettings.RollbackData(m_bkpTriggerSettings);
            }
        }

        #endregion


        #region ***      Public Methods      ***

        /// <summary>
        /// Pushes the localized text into every tab and control; the form caption is whatever
        /// m_title holds at that moment, without a star.
        /// </summary>
        public override void Translate()
        {
            base.Translate();

            Text = m_title;

            tsBtnOpen.Text = Translation.StgTriggerOpenFileTxt;
            tsBtnSave.Text = Translation.StgTriggerSaveFileTxt;
            tsBtnSaveAs.Text = Translation.StgTriggerSaveAsFileTxt;

            //general
            tpGeneral.Text = Translation.FrmStgSettingsGeneral;
            gbTriggerModeGeneral.Text = Translation.SettingsTriggerMode;
            lblTrigModeExplanation.Text = Translation.SettingsTriggerModeExpl;
            radOneShotGeneral.Text = Translation.SettingsOneShot;
            radRetriggeredGeneral.Text = Translation.SettingsRetriggered;
            gbFramesGeneral.Text = Translation.SettingsCondRecFrames;
            lblNoPreTrigExpl.Text = Translation.SettingsPreTrigExpl;
            lblPreTrigFrGeneral.Text = Translation.SettingsNoPreTriggered;
            lblNoPostTrigExpl.Text = Translation.SettingsPostTrigExpl;
            lblPostTrigFrGeneral.Text = Translation.SettingsNoPostTriggered;
            generalControl.Translate();

            //addresses
            tpAddresses.Text = Translation.FrmStgSettingsAddress;
            addressesControl.Translate();

            //fdl
            tpFDL.Text = DatabaseTranslation.StgFDLTxt;
            // The FDL and DP tab captions come from the shared database translation resources
            // instead of this form's own resources.
            fdlControl.Translate();

            //dp
            tpDP.Text = DatabaseTranslation.FrmStgSettingsDP;
            dpControl.Translate();

            //user data
            tpUserData.Text = Translation.SettingsUserData;
            userDataControl.chkEnableDataOption.Text = Translation.SettingsEnableDataTrigger;
            userDataControl.Translate();
        }

        /// <summary>
        /// Runs in order: the option state's check, which in Add mode may first run Save As, then
        /// the user data checks, then the base form's own validation. The first failure stops the
        /// chain.
        /// </summary>
        public override bool ValidateFields()
        {
            if (!m_optionMode.ValidateFields())
            {
                return false;
            }
            else if (!this.ValidateUserData())
            {
                return false;
            }

            return base.ValidateFields();
        }

        /// <summary>
        /// Keeps the current font family and style but takes the size from the system menu font, so
        /// the dialog follows system font changes.
        /// </summary>
        protected override void SystemFontChanged()
        {
            Font = new Font(Font.Name, SystemFonts.MenuFont.Size, Font.Style);
        }

        /// <summary>
        /// Prepares the form after construction. It returns false when there is no settings object,
        /// when the user data control cannot initialize, or when an exception occurs, which is
        /// logged and reported.
        /// </summary>
        public bool Initialize()
        {
            tsBtnOpen.Image = Images.Open;
            tsBtnSave.Image = Images.Save;
            tsBtnSaveAs.Image = Images.SaveAs;

            try
            {
                // The option state sets the title and icon here; its result decides whether the
                // tab controls below accept input, and it is false in the view-only trigger modes.
                bool isEnable = m_optionMode.Initialize();

                if (m_triggerSettings != null)
                {
                    // Protocol settings, bindings and tab controls are set up only when address
                    // and service bytes exist; with none the method still returns true, but
                    // nothing is bound.
                    if (m_triggerSettings.AddressAndService != null && m_triggerSettings.AddressAndService.Length > 0)
                    {
                        m_protocolSettings = new ProtocolSettings(m_triggerSettings.AddressAndService);

                        // Binds the general tab to m_triggerSettings before the other tab controls
                        // get the shared protocol settings.
                        BindControls();

                        addressesControl.Enabled = isEnable;
                        // All protocol tabs share the same ProtocolSettings instance, so a change
                        // on one tab is visible on the others.
                        addressesControl.Initialize(m_protocolSettings);

                        fdlControl.Enabled = isEnable;
                        fdlControl.Initialize(m_protocolSettings);

                        dpControl.Enabled = isEnable;
                        dpControl.Initialize(m_protocolSettings);

                        userDataControl.Enabled = isEnable;
                        if (!userDataControl.Initialize(m_triggerSettings.UserData))
                        {
                            return false;
                        }

                        generalControl.Enabled = isEnable;

                        generalControl.Initialize(m_protocolSettings);
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex);
                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                   Translation.StgTriggerMsgInitEx);
            }

            return false;
        }

        /// <summary>
        ///     Save all UI information in the trigger file.
        /// </summary>
        public void SaveToTriggerFile()
        {
            SaveToFile(m_triggerSettings, m_triggerFileName);
        }


        #endregion


        #region ***     Private Methods        ***


        /// <summary>
        /// Takes clones that form the baseline for IsChanged and CancelEdit; it is called from
        /// BeginEdit and again after a file is opened.
        /// </summary>
        private void SaveToBackup()
        {
            // m_protocolSettings is set by Initialize only when AddressAndService is non-empty.
            // Before that, the protocol backup stays null.
            m_bkpProtocolSettings = (m_protocolSettings != null) ? (ProtocolSettings)m_protocolSettings.Clone() : null;
            m_bkpTriggerSettings = (TorsaZo.Configuration.Definitions.TriggerSettings)m_triggerSettings.Clone();
        }


        /// <summary>
        /// Checks user data in two steps: first that no row is incomplete, then that the conditions
        /// parse. Each failure shows its own message and returns false.
        /// </summary>
        private bool ValidateUserData()
        {
            if (!userDataControl.ValidateFields())
            {
                // Switches to the user data tab and selects the incomplete row so the user can see
                // which entry is missing.
                tcSettings.SelectedTab = tpUserData;
                userDataControl.SelectIncompleteRow();
                MessageBox.Show(Translation.MsgValuesFieldMandatory,
                                   Translation.StgFrmMsgAttention,
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Error);

                return false;
            }
            else if (!UserDataCompiler.Parse(m_triggerSettings))
            {

                MessageBox.Show(Translation.StgTriggerMsgDataUserCondition,
                                   Translation.StgFrmMsgAttention,
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Error);

                return false;
            }

            return true;
        }


        /// <summary>
        /// Update the actual control with data is needed
        /// <param name="tabControl">The tab container</param>
        /// </summary>
        private void UpdateControlsWithData(TabControl tabControl)
        {
            if (tabControl.SelectedTab == tpGeneral)
            {
                generalControl.UpdateControlsWithData();
            }
            else if (tabControl.SelectedTab == tpAddresses)
            {
                addressesControl.UpdateControlsWithData();
            }
            else if (tabControl.SelectedTab == tpFDL)
            {
                fdlControl.UpdateControlsWithData();
            }
            else if (tabControl.SelectedTab == tpDP)
            {
                dpControl.UpdateControlsWithData();
            }
        }


        /// <summary>
        /// Sets the change flag of every tab control to one value and updates the title star and
        /// the save button to match.
        /// </summary>
        private void ResetAllIsChangedFlags(bool bChanged)
        {
            addressesControl.IsChanged = bChanged;
            fdlControl.IsChanged = bChanged;
            dpControl.IsChanged = bChanged;
            generalControl.IsChanged = bChanged;
            dpControl.IsChanged = bChanged;
            userDataControl.IsChanged = bChanged;

            StarToTitle(bChanged);
        }


        /// <summary>
        /// Adds " * " to the base title when bChanged is true, and lets the option state enable or
        /// disable the Save button.
        /// </summary>
        private void StarToTitle(bool bChanged)
        {
            if (bChanged)
            {
                Text = string.Concat(m_title, " * ");
            }
            else
            {
                Text = m_title;
            }

            m_optionMode.EnableSaveBtn(bChanged);
        }


        /// <summary>
        /// Removes the star only when none of the addresses, FDL and DP controls reports a change.
        /// </summary>
        private void ResetTitleStar()
        {
            if (!addressesControl.IsChanged && !fdlControl.IsChanged && !dpControl.IsChanged)
            {
                StarToTitle(false);
            }
        }


        /// <summary>
        /// Loads a trigger file into the existing objects instead of replacing them, so the
        /// bindings and the caller's reference stay valid. It runs inside BeginEdit and EndEdit,
        /// and an empty name from the file dialog skips loading.
        /// </summary>
        private void Open()
        {
            this.BeginEdit();

            string triggerFileName = ProtocolHelper.Open(SettingsType.Trigger, this);

            // Brings focus and painting back to this form after the file dialog closes.
            this.Select();
            this.Refresh();

            if (!triggerFileName.Equals(string.Empty))
            {
                try
                {
                    TriggerSettings triggerSettings = TriggerSettings.ReadData(triggerFileName);

                    if (triggerSettings != null)
                    {
                        if (triggerSettings.AddressAndService != null)
                        {
                            // Copies the file's bytes into the shared ProtocolSettings by index,
                            // so every tab control sees the new values without being initialized
                            // again.
                            for (byte i = 0; i < triggerSettings.AddressAndService.Length; i++)
                            {
                                m_protocolSettings[i] = triggerSettings.AddressAndService[i];                                
                            }

                            // These fields are set on the existing settings object because the
                            // BindingSource from BindControls and the caller both hold that
                            // instance. It tells of no change, so the mode buttons and frame
                            // boxes are set from it again.
                            m_triggerSettings.TriggerMode = triggerSettings.TriggerMode;
                            // This only happens when the file has address and service data; a file
                            // without it leaves the form unchanged.
                            m_triggerSettings.PreTriggerNoFrames = triggerSettings.PreTriggerNoFrames;
                            m_triggerSettings.PostTriggerNoFrames = triggerSettings.PostTriggerNoFrames;
                            m_triggerSettings.UserData = triggerSettings.UserData;
                            userDataControl.Update(triggerSettings.UserData);
                            // Any mode other than 0 checks Retriggered. If a radio state changes,
                            // its CheckedChanged handler writes 0 or 1 back into TriggerMode.
                            radOneShotGeneral.Checked = (m_triggerSettings.TriggerMode == 0);
                            radRetriggeredGeneral.Checked = (m_triggerSettings.TriggerMode > 0);
                            // ReadValue pulls the new frame counts from the bound settings into
                            // the NumericUpDown controls, because setting the properties directly
                            // does not update them.
                            numPreTrigFrGeneral.DataBindings[0].ReadValue();
                            numPostTrigFrGeneral.DataBindings[0].ReadValue();

                            // The loaded values become the new baseline, so the form reports no
                            // changes right after a file is opened.
                            SaveToBackup();
                            UpdateControlsWithData(tcSettings);
                            ResetAllIsChangedFlags(false);

                            // The option state stores the new file name and sets the title to show
                            // it.
                            m_optionMode.Open(triggerFileName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_logger.Publish(ex);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                       Translation.StgTriggerMsgOpenEx);
                }
            }

            this.EndEdit();
        }


        /// <summary>
        /// Validates user data first, then saves through the option state; a false result from the
        /// state shows a generic save error in addition to any message already shown.
        /// </summary>
        private void Save()
        {

            if (ValidateUserData())
            {
                if (!m_optionMode.Save())
                {
                    ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                       Translation.StgTriggerMsgScreenDataEx);
                }
            }
        }


        /// <summary>
        /// Asks for a file name and writes the settings there. bResult starts as true, so the
        /// method returns false only when writing fails; an empty name or failed validation still
        /// returns true.
        /// </summary>
        private bool SaveAs()
        {
            bool bResult = true;
            this.BeginEdit();

            string triggerFileName = ProtocolHelper.SaveAs(SettingsType.Trigger, this);

            this.Select();
            this.Refresh();
            if (!triggerFileName.Equals(string.Empty))
            {
                if (ValidateUserData())
                {
                    // CreateFile writes even when the file does not exist yet, unlike SaveToFile.
                    bResult = CreateFile(m_triggerSettings, triggerFileName);
                    if (bResult)
                    {
                        ResetAllIsChangedFlags(false);
                        // After a successful write the form switches to the new file, so later
                        // saves go to it.
                        m_optionMode.Open(triggerFileName);
                    }
                }
            }

            this.EndEdit();

            return bResult;
        }

        /// <summary>
        /// Save the trigger settings object to the file specified by trigger file name.
        /// </summary>
        /// <param name="triggerSettings">Trigger settings</param>
        /// <param name="fileName">Trigger file name</param>
        private bool SaveToFile(TriggerSettings triggerSettings, string fileName)
        {
            bool bResult = true;
            if (File.Exists(fileName))
            {
                try
                {
                    TriggerSettings.WriteData(triggerSettings, fileName);
                }
                catch (Exception exception)
                {
                    bResult = false;
                    m_logger.Publish(exception);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                        Translation.StgFrmMsgCouldNotSaveEx);
                }
            }
            else
            {
                bResult = false;
                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgWarningCaption,
                                    Translation.StgFrmMsgFileMissingEx);
            }

            return bResult;
        }


        /// <summary>
        ///     Create a trigger file at the specified fileName path
        /// </summary>
        /// <param name="triggerSettings">The TriggerSettings object</param>
        /// <param name="fileName">File Path</param>
        /// <returns>If the operation is successful</returns>
        private bool CreateFile(TriggerSettings triggerSettings, string fileName)
        {
            bool bResult = true;

            try
            {
                TriggerSettings.WriteData(triggerSettings, fileName);
            }
            catch (Exception exception)
            {
                bResult = false;
                m_logger.Publish(exception);
                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                    Translation.StgFrmMsgCouldNotSaveEx);
            }

            return bResult;
        }


        /// <summary>
        /// The radio buttons are checked before their handlers are attached, so the first setting
        /// does not write TriggerMode back. The handlers are attached on each call, and Initialize
        /// is the only caller.
        /// </summary>
        private void BindControls()
        {
            radOneShotGeneral.Checked = (m_triggerSettings.TriggerMode == 0);
            radRetriggeredGeneral.Checked = (m_triggerSettings.TriggerMode > 0);
            radOneShotGeneral.CheckedChanged += radOneShotGeneral_CheckedChanged;
            radRetriggeredGeneral.CheckedChanged += radRetriggeredGeneral_CheckedChanged;

            // The BindingSource wraps the same settings object, so values typed into the frame
            // counters go straight into m_triggerSettings.
            var ds = new BindingSource(m_triggerSettings, null);

            // Old bindings are cleared first because adding a second binding to the Value property
            // would throw.
            numPreTrigFrGeneral.DataBindings.Clear();
            numPreTrigFrGeneral.DataBindings.Add("Value", ds, "PreTriggerNoFrames");
            numPostTrigFrGeneral.DataBindings.Clear();
            numPostTrigFrGeneral.DataBindings.Add("Value", ds, "PostTriggerNoFrames");
        }

        #endregion



        #region ***      Override BaseForm Methods      ***


        /// <summary>
        ///     Prepares the dialog to be shown.
        /// </summary>
        /// <param name="e">
        ///     The <see cref="T:System.EventArgs">EventArgs</see> are passed to this event.
        /// </param>
        protected override void OnLoad(EventArgs e)
        {
            this.SuspendLayout();
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.AutoSize = true;


            this.pnlContent.SuspendLayout();
            this.pnlContent.AutoSize = true;
            this.pnlContent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlContent.ResumeLayout();


            this.ResumeLayout();

            // don't allow save until changes are made
            tsBtnSave.Enabled = false;
            EventHandler<EventArgs<bool>> changedEventHandler = OnTitleChanged;
            generalControl.Changed += changedEventHandler;
            addressesControl.Changed += changedEventHandler;
            fdlControl.Changed += changedEventHandler;
            dpControl.Changed += changedEventHandler;
            userDataControl.Changed += changedEventHandler;

            // Runs the base form's load handling before the option state looks at the loaded
            // settings.
            base.OnLoad(e);

            m_optionMode.OnLoad();
        }

        #endregion


        #region ***      Events      ***

        #region ***  tcSettings     ***


        /// <summary>
        /// When the user switches tabs, the new tab's control reloads its values from the shared
        /// data.
        /// </summary>
        private void tcSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControlsWithData(sender as TabControl);
        }

        #endregion


        #region ***   toolStripSettings   ***


        private void tsBtnOpen_Click(object sender, EventArgs e)
        {
            Open();
        }

        private void tsBtnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void tsBtnSaveAs_Click(object sender, EventArgs e)
        {
            SaveAs();
        }

        #endregion


        #region ***  tpGeneral: gbTriggerModeGeneral, gbFramesGeneral     ***

        /// <summary>
        /// Both radio handlers run when the selection moves, one for the button that clears and one
        /// for the button that becomes checked. Both write the same value: choosing Retriggered
        /// gives 1 from each, and choosing One Shot gives 0 from each.
        /// </summary>
        private void radOneShotGeneral_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton != null)
            {
                m_triggerSettings.TriggerMode = (ushort)((radioButton.Checked) ? 0 : 1);
            }
        }

        private void radRetriggeredGeneral_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton != null)
            {
                m_triggerSettings.TriggerMode = (ushort)((radioButton.Checked) ? 1 : 0);
            }
        }
        /// <summary>
        /// Attached to both frame counters so that each key release validates the form's child
        /// controls. With the default validation update mode this pushes a typed number into the
        /// bound settings property.
        /// </summary>
        private void numTriggerUpDown_KeyUp(object sender, KeyEventArgs e)
        {

            NumericUpDown keyDown = sender as NumericUpDown;
            if (keyDown != null)
            {
                this.ValidateChildren();

                keyDown.Value = keyDown.Value;
            }
        }

        #endregion


        #region ***      All Forms     ***

        /// <summary>
        ///     Show a star "*" on the title form if some elements of the screen have changed
        /// </summary>
        /// <param name="sender">a Form that inherit from BaseControl</param>
        /// <param name="e">EventArgs that indicates if the form has changed</param>
        private void OnTitleChanged(object sender, EventArgs<bool> e)
        {
            StarToTitle(e.Object);
        }

        #endregion

        #endregion


        #region ***      Windows Form Designer generated code      ***

        /// <summary>
        /// Designer-created component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStripSettings;
        private System.Windows.Forms.ToolStripButton tsBtnOpen;
        private System.Windows.Forms.ToolStripButton tsBtnSave;
        private System.Windows.Forms.ToolStripButton tsBtnSaveAs;
        private System.Windows.Forms.TabControl tcSettings;
        private System.Windows.Forms.TabPage tpGeneral;
        private System.Windows.Forms.TabPage tpAddresses;
        private System.Windows.Forms.TabPage tpFDL;
        private System.Windows.Forms.TabPage tpDP;
        private GeneralControl generalControl;
        private AddressesControl addressesControl;
        private FDLControl fdlControl;
        private DPControl dpControl;
        private System.Windows.Forms.TabPage tpUserData;
        private UserDataControl userDataControl;
        private System.Windows.Forms.GroupBox gbFramesGeneral;
        private System.Windows.Forms.Label lblNoPostTrigExpl;
        private System.Windows.Forms.Label lblNoPreTrigExpl;
        private System.Windows.Forms.Label lblPostTrigFrGeneral;
        private System.Windows.Forms.Label lblPreTrigFrGeneral;
        private System.Windows.Forms.NumericUpDown numPostTrigFrGeneral;
        private System.Windows.Forms.NumericUpDown numPreTrigFrGeneral;
        private System.Windows.Forms.GroupBox gbTriggerModeGeneral;
        private System.Windows.Forms.Label lblTrigModeExplanation;
        private System.Windows.Forms.RadioButton radRetriggeredGeneral;
        private System.Windows.Forms.RadioButton radOneShotGeneral;
        private System.Windows.Forms.TableLayoutPanel tblTriggerConditions;

        /// <summary>
        /// Releases the designer components when the form is disposed with disposing true, then
        /// lets the base form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the tool strip, the five tab pages and their controls. The frame counters go up
        /// to 200, and both of them use the same KeyUp handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripSettings = new System.Windows.Forms.ToolStrip();
            this.tsBtnOpen = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSaveAs = new System.Windows.Forms.ToolStripButton();
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.gbFramesGeneral = new System.Windows.Forms.GroupBox();
            this.tblTriggerConditions = new System.Windows.Forms.TableLayoutPanel();
            this.numPostTrigFrGeneral = new System.Windows.Forms.NumericUpDown();
            this.lblPostTrigFrGeneral = new System.Windows.Forms.Label();
            this.lblNoPostTrigExpl = new System.Windows.Forms.Label();
            this.lblNoPreTrigExpl = new System.Windows.Forms.Label();
            this.lblPreTrigFrGeneral = new System.Windows.Forms.Label();
            this.numPreTrigFrGeneral = new System.Windows.Forms.NumericUpDown();
            this.gbTriggerModeGeneral = new System.Windows.Forms.GroupBox();
            this.lblTrigModeExplanation = new System.Windows.Forms.Label();
            this.radRetriggeredGeneral = new System.Windows.Forms.RadioButton();
            this.radOneShotGeneral = new System.Windows.Forms.RadioButton();
            this.generalControl = new GeneralControl();
            this.tpAddresses = new System.Windows.Forms.TabPage();
            this.addressesControl = new AddressesControl();
            this.tpFDL = new System.Windows.Forms.TabPage();
            this.fdlControl = new FDLControl();
            this.tpDP = new System.Windows.Forms.TabPage();
            this.dpControl = new DPControl();
            this.tpUserData = new System.Windows.Forms.TabPage();
            this.userDataControl = new UserDataControl();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.toolStripSettings.SuspendLayout();
            this.tcSettings.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.gbFramesGeneral.SuspendLayout();
            this.tblTriggerConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPostTrigFrGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreTrigFrGeneral)).BeginInit();
            this.gbTriggerModeGeneral.SuspendLayout();
            this.tpAddresses.SuspendLayout();
            this.tpFDL.SuspendLayout();
            this.tpDP.SuspendLayout();
            this.tpUserData.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.tcSettings);
            this.pnlContent.Location = new System.Drawing.Point(0, 25);
            this.pnlContent.Size = new System.Drawing.Size(674, 404);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 429);
            this.pnlButtons.Size = new System.Drawing.Size(674, 39);
            // 
            // toolStripSettings
            // 
            this.toolStripSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnOpen,
            this.tsBtnSave,
            this.tsBtnSaveAs});
            this.toolStripSettings.Location = new System.Drawing.Point(0, 0);
            this.toolStripSettings.Name = "toolStripSettings";
            this.toolStripSettings.Size = new System.Drawing.Size(674, 25);
            this.toolStripSettings.TabIndex = 6;
            this.toolStripSettings.Text = "<Tool Strip Filter>";
            // 
            // tsBtnOpen
            // 
            this.tsBtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnOpen.Name = "tsBtnOpen";
            this.tsBtnOpen.Size = new System.Drawing.Size(23, 22);
            this.tsBtnOpen.Text = "<Open>";
            this.tsBtnOpen.Click += new System.EventHandler(this.tsBtnOpen_Click);
            // 
            // tsBtnSave
            // 
            this.tsBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSave.Name = "tsBtnSave";
            this.tsBtnSave.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSave.Text = "<Save>";
            this.tsBtnSave.Click += new System.EventHandler(this.tsBtnSave_Click);
            // 
            // tsBtnSaveAs
            // 
            this.tsBtnSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSaveAs.Name = "tsBtnSaveAs";
            this.tsBtnSaveAs.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSaveAs.Text = "<Save As>";
            this.tsBtnSaveAs.Click += new System.EventHandler(this.tsBtnSaveAs_Click);
            // 
            // tcSettings
            // 
            this.tcSettings.Controls.Add(this.tpGeneral);
            this.tcSettings.Controls.Add(this.tpAddresses);
            this.tcSettings.Controls.Add(this.tpFDL);
            this.tcSettings.Controls.Add(this.tpDP);
            this.tcSettings.Controls.Add(this.tpUserData);
            this.tcSettings.Location = new System.Drawing.Point(8, 8);
            this.tcSettings.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.SelectedIndex = 0;
            this.tcSettings.Size = new System.Drawing.Size(660, 397);
            this.tcSettings.TabIndex = 0;
            this.tcSettings.SelectedIndexChanged += new System.EventHandler(this.tcSettings_SelectedIndexChanged);
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.gbFramesGeneral);
            this.tpGeneral.Controls.Add(this.gbTriggerModeGeneral);
            this.tpGeneral.Controls.Add(this.generalControl);
            this.tpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Size = new System.Drawing.Size(652, 371);
            this.tpGeneral.TabIndex = 0;
            this.tpGeneral.Text = "<General>";
            this.tpGeneral.UseVisualStyleBackColor = true;
            // 
            // gbFramesGeneral
            // 
            this.gbFramesGeneral.Controls.Add(this.tblTriggerConditions);
            this.gbFramesGeneral.Location = new System.Drawing.Point(8, 188);
            this.gbFramesGeneral.Name = "gbFramesGeneral";
            this.gbFramesGeneral.Size = new System.Drawing.Size(400, 122);
            this.gbFramesGeneral.TabIndex = 4;
            this.gbFramesGeneral.TabStop = false;
            this.gbFramesGeneral.Text = "<Conditioned Recordable Frames>";
            // 
            // tblTriggerConditions
            // 
            this.tblTriggerConditions.ColumnCount = 2;
            this.tblTriggerConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTriggerConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTriggerConditions.Controls.Add(this.numPostTrigFrGeneral, 1, 3);
            this.tblTriggerConditions.Controls.Add(this.lblPostTrigFrGeneral, 0, 3);
            this.tblTriggerConditions.Controls.Add(this.lblNoPostTrigExpl, 0, 2);
            this.tblTriggerConditions.Controls.Add(this.lblNoPreTrigExpl, 0, 0);
            this.tblTriggerConditions.Controls.Add(this.lblPreTrigFrGeneral, 0, 1);
            this.tblTriggerConditions.Controls.Add(this.numPreTrigFrGeneral, 1, 1);
            this.tblTriggerConditions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tblTriggerConditions.Location = new System.Drawing.Point(3, 24);
            this.tblTriggerConditions.Margin = new System.Windows.Forms.Padding(4, 16, 4, 16);
            this.tblTriggerConditions.Name = "tblTriggerConditions";
            this.tblTriggerConditions.RowCount = 4;
            this.tblTriggerConditions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTriggerConditions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTriggerConditions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTriggerConditions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTriggerConditions.Size = new System.Drawing.Size(394, 95);
            this.tblTriggerConditions.TabIndex = 5;
            // 
            // numPostTrigFrGeneral
            // 
            this.numPostTrigFrGeneral.Location = new System.Drawing.Point(316, 63);
            this.numPostTrigFrGeneral.Margin = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.numPostTrigFrGeneral.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numPostTrigFrGeneral.Name = "numPostTrigFrGeneral";
            this.numPostTrigFrGeneral.Size = new System.Drawing.Size(62, 20);
            this.numPostTrigFrGeneral.TabIndex = 5;
            this.numPostTrigFrGeneral.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numTriggerUpDown_KeyUp);
            // 
            // lblPostTrigFrGeneral
            // 
            this.lblPostTrigFrGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPostTrigFrGeneral.AutoSize = true;
            this.lblPostTrigFrGeneral.Location = new System.Drawing.Point(4, 67);
            this.lblPostTrigFrGeneral.Margin = new System.Windows.Forms.Padding(4);
            this.lblPostTrigFrGeneral.Name = "lblPostTrigFrGeneral";
            this.lblPostTrigFrGeneral.Size = new System.Drawing.Size(308, 24);
            this.lblPostTrigFrGeneral.TabIndex = 4;
            this.lblPostTrigFrGeneral.Text = "<No. Post-TrigFrames>";
            // 
            // lblNoPostTrigExpl
            // 
            this.lblNoPostTrigExpl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoPostTrigExpl.AutoSize = true;
            this.tblTriggerConditions.SetColumnSpan(this.lblNoPostTrigExpl, 2);
            this.lblNoPostTrigExpl.Location = new System.Drawing.Point(4, 46);
            this.lblNoPostTrigExpl.Margin = new System.Windows.Forms.Padding(4);
            this.lblNoPostTrigExpl.Name = "lblNoPostTrigExpl";
            this.lblNoPostTrigExpl.Size = new System.Drawing.Size(386, 13);
            this.lblNoPostTrigExpl.TabIndex = 3;
            this.lblNoPostTrigExpl.Text = "<PostTrigExpl>";
            // 
            // lblNoPreTrigExpl
            // 
            this.lblNoPreTrigExpl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoPreTrigExpl.AutoSize = true;
            this.tblTriggerConditions.SetColumnSpan(this.lblNoPreTrigExpl, 2);
            this.lblNoPreTrigExpl.Location = new System.Drawing.Point(4, 4);
            this.lblNoPreTrigExpl.Margin = new System.Windows.Forms.Padding(4);
            this.lblNoPreTrigExpl.Name = "lblNoPreTrigExpl";
            this.lblNoPreTrigExpl.Size = new System.Drawing.Size(386, 13);
            this.lblNoPreTrigExpl.TabIndex = 0;
            this.lblNoPreTrigExpl.Text = "<PreTrigExpl>";
            // 
            // lblPreTrigFrGeneral
            // 
            this.lblPreTrigFrGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPreTrigFrGeneral.AutoSize = true;
            this.lblPreTrigFrGeneral.Location = new System.Drawing.Point(4, 25);
            this.lblPreTrigFrGeneral.Margin = new System.Windows.Forms.Padding(4);
            this.lblPreTrigFrGeneral.Name = "lblPreTrigFrGeneral";
            this.lblPreTrigFrGeneral.Size = new System.Drawing.Size(308, 13);
            this.lblPreTrigFrGeneral.TabIndex = 1;
            this.lblPreTrigFrGeneral.Text = "<No. Pre-TrigFrames>";
            // 
            // numPreTrigFrGeneral
            // 
            this.numPreTrigFrGeneral.Location = new System.Drawing.Point(316, 21);
            this.numPreTrigFrGeneral.Margin = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.numPreTrigFrGeneral.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numPreTrigFrGeneral.Name = "numPreTrigFrGeneral";
            this.numPreTrigFrGeneral.Size = new System.Drawing.Size(62, 20);
            this.numPreTrigFrGeneral.TabIndex = 2;
            this.numPreTrigFrGeneral.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numTriggerUpDown_KeyUp);
            // 
            // gbTriggerModeGeneral
            // 
            this.gbTriggerModeGeneral.Controls.Add(this.lblTrigModeExplanation);
            this.gbTriggerModeGeneral.Controls.Add(this.radRetriggeredGeneral);
            this.gbTriggerModeGeneral.Controls.Add(this.radOneShotGeneral);
            this.gbTriggerModeGeneral.Location = new System.Drawing.Point(8, 8);
            this.gbTriggerModeGeneral.Name = "gbTriggerModeGeneral";
            this.gbTriggerModeGeneral.Size = new System.Drawing.Size(400, 172);
            this.gbTriggerModeGeneral.TabIndex = 3;
            this.gbTriggerModeGeneral.TabStop = false;
            this.gbTriggerModeGeneral.Text = "<Trigger Mode>";
            // 
            // lblTrigModeExplanation
            // 
            this.lblTrigModeExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTrigModeExplanation.Location = new System.Drawing.Point(8, 24);
            this.lblTrigModeExplanation.Name = "lblTrigModeExplanation";
            this.lblTrigModeExplanation.Size = new System.Drawing.Size(386, 92);
            this.lblTrigModeExplanation.TabIndex = 3;
            this.lblTrigModeExplanation.Text = "<Mode Explanation> ";
            // 
            // radRetriggeredGeneral
            // 
            this.radRetriggeredGeneral.AutoSize = true;
            this.radRetriggeredGeneral.Location = new System.Drawing.Point(8, 148);
            this.radRetriggeredGeneral.Name = "radRetriggeredGeneral";
            this.radRetriggeredGeneral.Size = new System.Drawing.Size(92, 17);
            this.radRetriggeredGeneral.TabIndex = 2;
            this.radRetriggeredGeneral.TabStop = true;
            this.radRetriggeredGeneral.Text = "<Retriggered>";
            this.radRetriggeredGeneral.UseVisualStyleBackColor = true;
            // 
            // radOneShotGeneral
            // 
            this.radOneShotGeneral.AutoSize = true;
            this.radOneShotGeneral.Location = new System.Drawing.Point(8, 123);
            this.radOneShotGeneral.Name = "radOneShotGeneral";
            this.radOneShotGeneral.Size = new System.Drawing.Size(82, 17);
            this.radOneShotGeneral.TabIndex = 1;
            this.radOneShotGeneral.TabStop = true;
            this.radOneShotGeneral.Text = "<One Shot>";
            this.radOneShotGeneral.UseVisualStyleBackColor = true;
            // 
            // generalControl
            // 
            this.generalControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalControl.FastCheckLocation = new System.Drawing.Point(416, 8);
            this.generalControl.FastCheckSize = new System.Drawing.Size(224, 172);
            this.generalControl.IsChanged = false;
            this.generalControl.Location = new System.Drawing.Point(0, 0);
            this.generalControl.Margin = new System.Windows.Forms.Padding(0);
            this.generalControl.Name = "generalControl";
            this.generalControl.Size = new System.Drawing.Size(652, 371);
            this.generalControl.TabIndex = 0;
            // 
            // tpAddresses
            // 
            this.tpAddresses.Controls.Add(this.addressesControl);
            this.tpAddresses.Location = new System.Drawing.Point(4, 22);
            this.tpAddresses.Margin = new System.Windows.Forms.Padding(0);
            this.tpAddresses.Name = "tpAddresses";
            this.tpAddresses.Size = new System.Drawing.Size(652, 371);
            this.tpAddresses.TabIndex = 1;
            this.tpAddresses.Text = "<Addresses>";
            this.tpAddresses.UseVisualStyleBackColor = true;
            // 
            // addressesControl
            // 
            this.addressesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addressesControl.IsChanged = false;
            this.addressesControl.Location = new System.Drawing.Point(0, 0);
            this.addressesControl.Margin = new System.Windows.Forms.Padding(0);
            this.addressesControl.Name = "addressesControl";
            this.addressesControl.Size = new System.Drawing.Size(652, 371);
            this.addressesControl.TabIndex = 0;
            // 
            // tpFDL
            // 
            this.tpFDL.Controls.Add(this.fdlControl);
            this.tpFDL.Location = new System.Drawing.Point(4, 22);
            this.tpFDL.Name = "tpFDL";
            this.tpFDL.Size = new System.Drawing.Size(652, 371);
            this.tpFDL.TabIndex = 2;
            this.tpFDL.Text = "<FDL>";
            this.tpFDL.UseVisualStyleBackColor = true;
            // 
            // fdlControl
            // 
            this.fdlControl.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.fdlControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdlControl.IsChanged = false;
            this.fdlControl.Location = new System.Drawing.Point(0, 0);
            this.fdlControl.Margin = new System.Windows.Forms.Padding(0);
            this.fdlControl.Name = "fdlControl";
            this.fdlControl.Size = new System.Drawing.Size(652, 371);
            this.fdlControl.TabIndex = 0;
            // 
            // tpDP
            // 
            this.tpDP.Controls.Add(this.dpControl);
            this.tpDP.Location = new System.Drawing.Point(4, 22);
            this.tpDP.Name = "tpDP";
            this.tpDP.Size = new System.Drawing.Size(652, 371);
            this.tpDP.TabIndex = 3;
            this.tpDP.Text = "<DP>";
            this.tpDP.UseVisualStyleBackColor = true;
            // 
            // dpControl
            // 
            this.dpControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dpControl.IsChanged = false;
            this.dpControl.Location = new System.Drawing.Point(0, 0);
            this.dpControl.Margin = new System.Windows.Forms.Padding(0);
            this.dpControl.Name = "dpControl";
            this.dpControl.Size = new System.Drawing.Size(652, 371);
            this.dpControl.TabIndex = 0;
            // 
            // tpUserData
            // 
            this.tpUserData.Controls.Add(this.userDataControl);
            this.tpUserData.Location = new System.Drawing.Point(4, 22);
            this.tpUserData.Name = "tpUserData";
            this.tpUserData.Size = new System.Drawing.Size(652, 371);
            this.tpUserData.TabIndex = 4;
            this.tpUserData.Text = "<User Data>";
            this.tpUserData.UseVisualStyleBackColor = true;
            // 
            // userDataControl
            // 
            this.userDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userDataControl.IsChanged = false;
            this.userDataControl.Location = new System.Drawing.Point(0, 0);
            this.userDataControl.Margin = new System.Windows.Forms.Padding(0);
            this.userDataControl.Name = "userDataControl";
            this.userDataControl.Size = new System.Drawing.Size(652, 371);
            this.userDataControl.TabIndex = 0;
            // 
            // TriggerSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 468);
            this.Controls.Add(this.toolStripSettings);
            this.Name = "TriggerSettingsForm";
            this.ShowInTaskbar = false;
            this.Text = "<Trigger Settings Form>";
            this.Controls.SetChildIndex(this.toolStripSettings, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.toolStripSettings.ResumeLayout(false);
            this.toolStripSettings.PerformLayout();
            this.tcSettings.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.gbFramesGeneral.ResumeLayout(false);
            this.tblTriggerConditions.ResumeLayout(false);
            this.tblTriggerConditions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPostTrigFrGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreTrigFrGeneral)).EndInit();
            this.gbTriggerModeGeneral.ResumeLayout(false);
            this.gbTriggerModeGeneral.PerformLayout();
            this.tpAddresses.ResumeLayout(false);
            this.tpFDL.ResumeLayout(false);
            this.tpDP.ResumeLayout(false);
            this.tpUserData.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


        #region ***     Hierarchy class     ***
        /// <summary>
        /// Base of the mode strategies. Each method has a default that does nothing or returns
        /// true, except Initialize, which every mode must define.
        /// </summary>
        private abstract class OptionState
        {
            /// <summary>
            /// Back reference the states use to reach the form's private fields and controls
            /// directly.
            /// </summary>
            protected readonly TriggerSettingsForm m_triggerSettingsForm;

            protected OptionState(TriggerSettingsForm triggerSettingsForm)
            {
                m_triggerSettingsForm = triggerSettingsForm;
            }

            public abstract bool Initialize();
            public virtual void Open(string triggerFileName) { }
            public virtual void OnLoad() { }
            public virtual bool Save() { return true; }
            public virtual void EnableSaveBtn(bool bEnabled) { }
            public virtual bool ValidateFields()
            {
                return true;
            }
        }
        /// <summary>
        /// This is the hierarchy that maintains the edition behaviour
        /// </summary>
        private class EditModeState : OptionState
        {
            private readonly EditMode m_editMode;

            public EditModeState(TriggerSettingsForm triggerSettingsForm, ValueType valueType) : base(triggerSettingsForm)
            {
                // The unboxing cast throws if the value is not an EditMode.
                m_editMode = (EditMode)valueType;
            }

            /// <summary>
            /// Sets the title and icon and always returns true, so the tab controls stay editable
            /// in both edit modes.
            /// </summary>
            public override bool Initialize()
            {
                switch (m_editMode)
                {
                    case EditMode.Add:
                        {
                            m_triggerSettingsForm.m_title = Translation.StgTriggerUntitled;
                            m_triggerSettingsForm.Icon = Images.TriggerIcon;
                            break;
                        }
                    case EditMode.Edit:
                        {
                            m_triggerSettingsForm.m_title = string.Format("{0} - {1}", Translation.StgTriggerEditTxt,
                                                                    Path.GetFileName(m_triggerSettingsForm.m_triggerFileName));
                            m_triggerSettingsForm.Icon = Images.TriggerIcon;
                            break;
                        }
                }

                return true;
            }

            /// <summary>
            /// After Open or Save As, both the Add and Edit modes take on the new file name, and
            /// the title uses the edit text.
            /// </summary>
            public override void Open(string triggerFileName)
            {
                switch (m_editMode)
                {
                    case EditMode.Edit:
                    case EditMode.Add:
                        {
                            m_triggerSettingsForm.m_triggerFileName = triggerFileName;

                            m_triggerSettingsForm.m_title = string.Format("{0} - {1}", Translation.StgTriggerEditTxt,
                                                                    Path.GetFileName(triggerFileName));
                            m_triggerSettingsForm.Text = m_triggerSettingsForm.m_title;
                            break;
                        }
                }
            }

            /// <summary>
            /// Returns false when there is no settings object. The change flags are cleared only
            /// after a successful write.
            /// </summary>
            public override bool Save()
            {
                if (m_triggerSettingsForm.m_triggerSettings == null)
                {
                    return false;
                }

                bool result = false;
                switch (m_editMode)
                {
                    case EditMode.Add:
                        {
                            // An Add form with no file yet falls back to Save As, which clears
                            // the change flags itself only when a file was written.
                            if (m_triggerSettingsForm.m_triggerFileName.Equals(String.Empty))
                            {
                                // Returns right away because SaveAs clears the change flags itself
                                // after a successful write.
                                return m_triggerSettingsForm.SaveAs();
                            }
                            else
                            {
                                result = m_triggerSettingsForm.SaveToFile(m_triggerSettingsForm.m_triggerSettings, m_triggerSettingsForm.m_triggerFileName);
                            }
                            break;
                        }
                    case EditMode.Edit:
                        {
                            result = m_triggerSettingsForm.SaveToFile(m_triggerSettingsForm.m_triggerSettings, m_triggerSettingsForm.m_triggerFileName);
                            break;
                        }
                }

                if (result)
                {
                    m_triggerSettingsForm.ResetAllIsChangedFlags(false);
                }

                return result;
            }

            public override void EnableSaveBtn(bool bEnabled)
            {
                m_triggerSettingsForm.tsBtnSave.Enabled = bEnabled;
            }
            /// <summary>
            /// In Add mode with no file, OK first runs Save As. Validation fails if no file name
            /// was set afterwards, so an untitled form cannot be confirmed without choosing a file.
            /// </summary>
            public override bool ValidateFields()
            {
                if (m_editMode == EditMode.Add)
                {
                    if (m_triggerSettingsForm.m_triggerFileName.Equals(String.Empty))
                    {
                        m_triggerSettingsForm.SaveAs();

                        if (m_triggerSettingsForm.m_triggerFileName.Equals(String.Empty))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
        }
        /// <summary>
        /// This is the hierarchy that maintains the option mode
        /// </summary>
        private class OptionMode
        {
            private readonly OptionState m_optionState;

            public OptionMode(TriggerSettingsForm triggerSettingsForm, ValueType valueType)
            {

                // A value of any other type matches neither branch and leaves m_optionState null.
                if (valueType is EditMode)
                {
                    m_optionState = new EditModeState(triggerSettingsForm, valueType);
                }
                else if (valueType is TriggerMode)
                {
                    m_optionState = new TriggerModeState(triggerSettingsForm, valueType);
                }
            }

            public bool Initialize()
            {
                return m_optionState.Initialize();
            }

            public void OnLoad()
            {
                m_optionState.OnLoad();
            }
            public void Open(string triggerFileName)
            {
                m_optionState.Open(triggerFileName);
            }

            public bool Save()
            {
                return m_optionState.Save();
            }

            public void EnableSaveBtn(bool bEnabled)
            {
                m_optionState.EnableSaveBtn(bEnabled);
            }
            public bool ValidateFields()
            {
                return m_optionState.ValidateFields();
            }
        }
        /// <summary>
        /// Behaviour for forms opened with a TriggerMode value: Start and Stop can be edited, while
        /// the View combinations show the settings read-only.
        /// </summary>
        private class TriggerModeState : OptionState
        {
            private readonly TriggerMode m_triggerMode;

            public TriggerModeState(TriggerSettingsForm triggerSettingsForm, ValueType valueType) : base(triggerSettingsForm)
            {
                m_triggerMode = (TriggerMode)valueType;
            }

            /// <summary>
            /// Returns true for Start and Stop, false for the View combinations, and true for any
            /// other value, which matches no case. The result decides whether Initialize enables
            /// the tab controls.
            /// </summary>
            public override bool Initialize()
            {
                bool isStartStop = true;
                switch (m_triggerMode)
                {
                    case TriggerMode.Start:
                        {
                            // The middle part is "-" when there is a file name and a space when
                            // there is none. For example, a file "a.trg" gives "<start text> -
                            // a.trg", while no file gives the start text followed by three spaces,
                            // because the file name part is empty.
                            m_triggerSettingsForm.m_title = string.Format("{0} {1} {2}", Translation.StgTriggerEditStartTxt,
                                (!String.IsNullOrEmpty(m_triggerSettingsForm.m_triggerFileName))? "-":" ",
                                Path.GetFileName(m_triggerSettingsForm.m_triggerFileName));
                            m_triggerSettingsForm.Icon = Icon.FromHandle(Images.StartTrigger.GetHicon());
                            break;
                        }
                    case TriggerMode.Stop:
                        {
                            m_triggerSettingsForm.m_title = string.Format("{0} {1} {2}", Translation.StgTriggerEditStopTxt,
                                (!String.IsNullOrEmpty(m_triggerSettingsForm.m_triggerFileName))? "-":" ",
                                Path.GetFileName(m_triggerSettingsForm.m_triggerFileName));
                            m_triggerSettingsForm.Icon = Icon.FromHandle(Images.StopTrigger.GetHicon());
                            break;
                        }

                    // TriggerMode is combined as flags here; only the exact View-with-Start and
                    // View-with-Stop values reach these read-only branches.
                    case TriggerMode.View | TriggerMode.Start:
                        {
                            isStartStop = false;
                            m_triggerSettingsForm.m_title = Translation.StgTriggerViewStartTxt;
                            m_triggerSettingsForm.Icon = Icon.FromHandle(Images.StartTrigger.GetHicon());
                            // Open and Save are disabled, and the general tab's mode and frame
                            // controls are disabled by the two helpers below.
                            m_triggerSettingsForm.tsBtnOpen.Enabled = false;
                            m_triggerSettingsForm.tsBtnSave.Enabled = false;
                            DisablePreTriggerCtrls();
                            DisablePostTriggerCtrls();

                            break;
                        }
                    case TriggerMode.View | TriggerMode.Stop:
                        {
                            isStartStop = false;
                            m_triggerSettingsForm.m_title = Translation.StgTriggerViewStopTxt;
                            m_triggerSettingsForm.Icon = Icon.FromHandle(Images.StopTrigger.GetHicon());
                            m_triggerSettingsForm.tsBtnOpen.Enabled = false;
                            m_triggerSettingsForm.tsBtnSave.Enabled = false;
                            DisablePreTriggerCtrls();
                            DisablePostTriggerCtrls();

                            break;
                        }
                }

                return isStartStop;
            }

            /// <summary>
            /// For Start and Stop, compares the address and service bytes of the current settings
            /// with the last used trigger for this file name, and shows the star when they differ.
            /// </summary>
            public override void OnLoad()
            {
                switch (m_triggerMode)
                {
                    case TriggerMode.Start:
                    case TriggerMode.Stop:
                        {
                            TorsaZo.Configuration.Definitions.TriggerSettings bkpTriggerSettings = m_triggerSettingsForm.m_triggerSettings;

                            TorsaZo.Configuration.Definitions.TriggerSettings lastUsedFile = TorsaZo.Configuration.Definitions.TriggerSettings.GetLastUsedTrigger(m_triggerSettingsForm.m_triggerFileName);

                            bool isEqual = ArrayHelper.Equals<byte>(bkpTriggerSettings.AddressAndService, lastUsedFile.AddressAndService);
                            m_triggerSettingsForm.StarToTitle(!isEqual);
                            break;
                        }
                }

            }

            /// <summary>
            /// For Start and Stop, the new file name is stored and the title is rebuilt in the same
            /// format as Initialize; the View modes keep their title.
            /// </summary>
            public override void Open(string triggerFileName)
            {
                switch (m_triggerMode)
                {
                    case TriggerMode.Start:
                        {
                            m_triggerSettingsForm.m_triggerFileName = triggerFileName;
                            m_triggerSettingsForm.m_title = String.Format("{0} {1} {2}", Translation.StgTriggerEditStartTxt,
                                (!String.IsNullOrEmpty(m_triggerSettingsForm.m_triggerFileName))? "-":" ",
                                Path.GetFileName(m_triggerSettingsForm.m_triggerFileName));
                            m_triggerSettingsForm.Text = m_triggerSettingsForm.m_title;
                            break;
                        }
                    case TriggerMode.Stop:
                        {
                            m_triggerSettingsForm.m_triggerFileName = triggerFileName;
                            m_triggerSettingsForm.m_title = String.Format("{0} {1} {2}", Translation.StgTriggerEditStopTxt,
                                (!String.IsNullOrEmpty(m_triggerSettingsForm.m_triggerFileName))? "-":" ",
                                Path.GetFileName(m_triggerSettingsForm.m_triggerFileName));
                            m_triggerSettingsForm.Text = m_triggerSettingsForm.m_title;
                            break;
                        }
                }
            }

            public override void EnableSaveBtn(bool bEnabled)
            {
                m_triggerSettingsForm.tsBtnSave.Enabled = bEnabled;
            }

            /// <summary>
            /// Only Start and Stop write to the existing file; the View combinations return false,
            /// so Save shows the generic error. The change flags are cleared only after a
            /// successful write.
            /// </summary>
            public override bool Save()
            {
                if (m_triggerSettingsForm.m_triggerSettings == null)
                {
                    return false;
                }

                bool result = false;


                switch (m_triggerMode)
                {
                    case TriggerMode.Start:
                    case TriggerMode.Stop:
                        {
                            result = m_triggerSettingsForm.SaveToFile(m_triggerSettingsForm.m_triggerSettings, m_triggerSettingsForm.m_triggerFileName);
                            break;
                        }
                }

                if (result)
                {
                    m_triggerSettingsForm.ResetAllIsChangedFlags(false);
                }

                return result;
            }

            /// <summary>
            /// Disables the explanation, label and counter in the post-trigger rows of the frames
            /// table.
            /// </summary>
            private void DisablePreTriggerCtrls()
            {
                m_triggerSettingsForm.lblNoPostTrigExpl.Enabled = false;
                m_triggerSettingsForm.lblPostTrigFrGeneral.Enabled = false;
                m_triggerSettingsForm.numPostTrigFrGeneral.Enabled = false;
            }

            /// <summary>
            /// Disables both trigger mode radio buttons and the explanation, label and counter in
            /// the pre-trigger rows.
            /// </summary>
            private void DisablePostTriggerCtrls()
            {
                m_triggerSettingsForm.radOneShotGeneral.Enabled = false;
                m_triggerSettingsForm.radRetriggeredGeneral.Enabled = false;
                m_triggerSettingsForm.lblNoPreTrigExpl.Enabled = false;
                m_triggerSettingsForm.lblPreTrigFrGeneral.Enabled = false;
                m_triggerSettingsForm.numPreTrigFrGeneral.Enabled = false;
            }
        }


        #endregion
    }
}
