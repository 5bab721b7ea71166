/*
 * Edits a filter's AddressAndService data in a dialog with four tab controls (general, addresses,
 * FDL, DP) that share one ProtocolSettings instance, and reads and writes filter files from a
 * toolbar. OptionMode supplies the mode-specific captions, icons, save rules and validation by
 * wrapping an edit-mode or filter-mode state, chosen from the boxed value given to the
 * constructor. The expected order is construction, then Initialize to set the caption and hand
 * ProtocolSettings to the controls, then OnLoad to attach change handlers. A Changed event from a
 * control puts a star in the caption and enables Save. BeginEdit snapshots the data so CancelEdit
 * can roll it back.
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

namespace TorsaZo.Core.Settings
{
  public class FilterSettingsForm : BaseOkCancelForm, IEditableEntity
  {
    #region member variables
    /// <summary>
    /// The filter being edited, set only by the constructors and written out by Save, Save As and
    /// SaveToFilterFile; when it is null, Initialize and the mode Save both return false.
    /// </summary>
    private readonly TorsaZo.Configuration.Definitions.FilterSettings m_filterSettings = null;
    private readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(FilterSettingsForm));
    /// <summary>
    /// Mode-specific behavior; Initialize, OnLoad, ValidateFields and StarToTitle all call through
    /// it, and the public constructors set it.
    /// </summary>
    private readonly OptionMode m_optionMode;

    /// <summary>
    /// Empty means no file is associated yet; Add mode uses this to force Save As, and the caption
    /// then shows no file name.
    /// </summary>
    private string m_filterFileName = String.Empty;
    /// <summary>
    /// Clone taken by SaveToBackup; CancelEdit rolls m_protocolSettings back to it.
    /// </summary>
    private ProtocolSettings m_bkpProtocolSettings;
    private bool m_isInEdit = false;
    /// <summary>
    /// Shared by all four tab controls; stays null when the filter has no AddressAndService
    /// entries, and then SaveToBackup and CancelEdit skip their work.
    /// </summary>
    private ProtocolSettings m_protocolSettings = null;
    /// <summary>
    /// Caption without the change star; StarToTitle and Translate build Text from it.
    /// </summary>
    private string m_title = String.Empty;

    //Controls
    private ToolStrip toolStripSettings;
    private ToolStripButton tsBtnOpen;
    private ToolStripButton tsBtnSave;
    private ToolStripButton tsBtnSaveAs;
    private TabControl tcSettings;
    private TabPage tpGeneral;
    private TabPage tpAddresses;
    private TabPage tpFDL;
    private TabPage tpDP;
    private GeneralControl generalControl;
    private AddressesControl addressesControl;
    private FDLControl fdlControl;
    private DPControl dpControl;
    private System.ComponentModel.IContainer components = null;

    //State
    private abstract class OptionState
    {
      protected readonly FilterSettingsForm m_filterSettingsForm;
      public abstract bool Initialize();
      protected OptionState(FilterSettingsForm filterSettingsForm)
      {
        m_filterSettingsForm = filterSettingsForm;
      }
      public virtual void Open(string filterFileName)
      {

      }
      public virtual bool Save()
      {
        return true;
      }
      public virtual void OnLoad()
      {

      }
      public virtual void EnableSaveBtn(bool bEnabled)
      {

      }
      public virtual bool ValidateFields()
      {
        return true;
      }
    }

    private class EditModeState : OptionState
    {
      private readonly EditMode m_editMode;

      public EditModeState(FilterSettingsForm filterSettingsForm, ValueType valueType)
        : base(filterSettingsForm)
      {
        // Unboxes the value; OptionMode builds this state only when the value is an EditMode.
        m_editMode = (EditMode) valueType;
      }

      #region Overrides of OptionState

      public override bool Initialize()
      {
        switch (m_editMode)
        {
          case EditMode.Add:
            m_filterSettingsForm.m_title = Translation.StgFilterUntitled;
            break;
          case EditMode.Edit:
            m_filterSettingsForm.m_title = String.Format("{0} - {1}",
                                                         Translation.StgFilterEditTxt,
                                                         Path.GetFileName(m_filterSettingsForm.m_filterFileName));
            break;
        }
        m_filterSettingsForm.Icon = Icon.FromHandle(Images.RecordingFilter.GetHicon());
        return true;
      }

      public override void Open(string filterFileName)
      {
        // Add and Edit both switch to the edit caption once a file is associated, so an untitled
        // Add filter gets a titled caption after Open or Save As.
        switch (m_editMode)
        {
          case (EditMode.Edit):
          case (EditMode.Add):
            m_filterSettingsForm.m_filterFileName = filterFileName;
            m_filterSettingsForm.m_title = String.Format("{0} - {1}", Translation.StgFilterEditTxt,
                                                         Path.GetFileName(filterFileName));
            m_filterSettingsForm.Text = m_filterSettingsForm.m_title;
            break;
        }
      }

      public override bool Save()
      {
        if (m_filterSettingsForm.m_filterSettings == null)
          return false;

        bool bSuccess = false;

        switch (m_editMode)
        {
          case (EditMode.Add):
            // An Add filter with no file goes through Save As; if the name is still empty
            // afterwards, the Save As result is returned without resetting the change flags.
            if (m_filterSettingsForm.m_filterFileName.Equals(String.Empty))
            {
              bSuccess = m_filterSettingsForm.SaveAs();
              if (m_filterSettingsForm.m_filterFileName.Equals(String.Empty))
                return bSuccess;
            }
            else
            {
              bSuccess = m_filterSettingsForm.SaveToFile(m_filterSettingsForm.m_filterSettings,
                                                         m_filterSettingsForm.m_filterFileName);
            }
            break;
          case (EditMode.Edit):
            bSuccess = m_filterSettingsForm.SaveToFile(m_filterSettingsForm.m_filterSettings,
                                                       m_filterSettingsForm.m_filterFileName);
            break;
        }
        // Change flags and the star are cleared only after a successful write.
        if (bSuccess)
          m_filterSettingsForm.ResetAllIsChangedFlags(false);
        return bSuccess;
      }

      public override void EnableSaveBtn(bool bEnabled)
      {
        m_filterSettingsForm.tsBtnSave.Enabled = bEnabled;
      }

      public override bool ValidateFields()
      {
        // In Add mode validation first requires a file: it offers Save As and fails if no name
        // results.
        if (m_editMode == EditMode.Add)
        {
          if (m_filterSettingsForm.m_filterFileName.Equals(String.Empty))
          {
            m_filterSettingsForm.SaveAs();
            if (m_filterSettingsForm.m_filterFileName.Equals(String.Empty))
            {
              return false;
            }
          }
        }
        return true;
      }

      #endregion
    }

    private class FilterModeState : OptionState
    {
      private readonly FilterMode m_filterMode;

      public FilterModeState(FilterSettingsForm filterSettingsForm, ValueType valueType)
        : base(filterSettingsForm)
      {
        m_filterMode = (FilterMode) valueType;
      }

      #region Overrides of OptionState

      public override bool Initialize()
      {
        bool bEnablePanel = true;
        // The result tells Initialize whether the tab controls are enabled; cases match exact
        // values, so only View combined with exactly Recording or Display reaches the read-only
        // branches, which also disable Open and Save.
        switch (m_filterMode)
        {
          case (FilterMode.Recording):
            // The separator is "-" when a file is set and a space otherwise: a file ending in
            // r.flt gives "<text> - r.flt", and no file gives the text followed by three spaces.
            m_filterSettingsForm.m_title = String.Format("{0} {1} {2}", Translation.StgRecFilterEditTxt,
                                                         !String.IsNullOrEmpty(m_filterSettingsForm.m_filterFileName)
                                                           ? "-"
                                                           : " ",
                                                         Path.GetFileName(m_filterSettingsForm.m_filterFileName));
            m_filterSettingsForm.Icon = Icon.FromHandle(Images.RecordingFilter.GetHicon());
            break;
          case (FilterMode.Display):
            m_filterSettingsForm.m_title = String.Format("{0} {1} {2}", Translation.StgDisplayFilterEditTxt,
                                                         !String.IsNullOrEmpty(m_filterSettingsForm.m_filterFileName)
                                                           ? "-"
                                                           : " ",
                                                         Path.GetFileName(m_filterSettingsForm.m_filterFileName));
            m_filterSettingsForm.Icon = Icon.FromHandle(Images.DisplayFilter.GetHicon());
            break;
          case (FilterMode.View | FilterMode.Recording):
            bEnablePanel = false;
            m_filterSettingsForm.m_title = Translation.StgFilterViewRecordingTxt;
            m_filterSettingsForm.Icon = Icon.FromHandle(Images.DisplayFilter.GetHicon());
            m_filterSettingsForm.tsBtnOpen.Enabled = false;
            m_filterSettingsForm.tsBtnSave.Enabled = false;
            break;
          case (FilterMode.View | FilterMode.Display):
            bEnablePanel = false;
            m_filterSettingsForm.m_title = Translation.StgFilterViewDisplayTxt;
            m_filterSettingsForm.Icon = Icon.FromHandle(Images.DisplayFilter.GetHicon());
            m_filterSettingsForm.tsBtnOpen.Enabled = false;
            m_filterSettingsForm.tsBtnSave.Enabled = false;
            break;
        }
        return bEnablePanel;
      }

      public override void OnLoad()
      {
        // For editable Recording and Display filters, the caption gets a star at load when the
        // current AddressAndService differs, by ArrayHelper.Equals, from the last used filter for
        // the same file; View modes skip this.
        switch (m_filterMode)
        {
          case (FilterMode.Recording):
          case (FilterMode.Display):
            TorsaZo.Configuration.Definitions.FilterSettings filterSettings = m_filterSettingsForm.m_filterSettings;
            TorsaZo.Configuration.Definitions.FilterSettings lastUsedFilter =
              TorsaZo.Configuration.Definitions.FilterSettings.GetLastUsedFilter(
              m_filterSettingsForm.m_filterFileName);
            bool isEqual = ArrayHelper.Equals(filterSettings.AddressAndService, lastUsedFilter.AddressAndService);
            m_filterSettingsForm.StarToTitle(!isEqual);
            break;
        }
      }

      public override void Open(string filterFileName)
      {
        // Only Recording and Display adopt the new file; in the View modes the call changes
        // nothing.
        switch (m_filterMode)
        {
          case (FilterMode.Recording):
            m_filterSettingsForm.m_filterFileName = filterFileName;
            m_filterSettingsForm.m_title = String.Format("{0} {1} {2}", Translation.StgRecFilterEditTxt,
                                                         !String.IsNullOrEmpty(m_filterSettingsForm.m_filterFileName)
                                                           ? "-"
                                                           : " ",
                                                         Path.GetFileName(m_filterSettingsForm.m_filterFileName));
            m_filterSettingsForm.Text = m_filterSettingsForm.m_title;
            break;
          case (FilterMode.Display):
            m_filterSettingsForm.m_filterFileName = filterFileName;
            m_filterSettingsForm.m_title = String.Format("{0} {1} {2}", Translation.StgDisplayFilterEditTxt,
                                                         !String.IsNullOrEmpty(m_filterSettingsForm.m_filterFileName)
                                                           ? "-"
                                                           : " ",
                                                         Path.GetFileName(m_filterSettingsForm.m_filterFileName));
            m_filterSettingsForm.Text = m_filterSettingsForm.m_title;
            break;
        }
      }

      public override void EnableSaveBtn(bool bEnabled)
      {
        m_filterSettingsForm.tsBtnSave.Enabled = bEnabled;
      }

      public override bool Save()
      {
        if (m_filterSettingsForm.m_filterSettings == null)
          return false;

        bool bSuccess = false;

        // Filter modes never prompt for a name; they write to the current file, and SaveToFile
        // fails when that file does not exist.
        switch (m_filterMode)
        {
          case (FilterMode.Recording):
          case (FilterMode.Display):
            bSuccess = m_filterSettingsForm.SaveToFile(m_filterSettingsForm.m_filterSettings,
                                                       m_filterSettingsForm.m_filterFileName);
            break;
        }
        if (bSuccess)
          m_filterSettingsForm.ResetAllIsChangedFlags(false);
        return bSuccess;
      }

      #endregion
    }

    /// <summary>
    /// Public wrapper that picks the state from the runtime type of the boxed mode value and
    /// forwards each call to it.
    /// </summary>
    public class OptionMode
    {
      #region member variables

      private readonly OptionState m_optionState;

      #endregion

      public OptionMode(FilterSettingsForm filterSettingsForm, ValueType valueType)
      {
        // Only EditMode and FilterMode values produce a state.
        if (valueType is EditMode)
          m_optionState = new EditModeState(filterSettingsForm, valueType);
        else if (valueType is FilterMode)
          m_optionState = new FilterModeState(filterSettingsForm, valueType);
      }

      #region member functions

      public bool Initialize()
      {
        return m_optionState.Initialize();
      }

      public void OnLoad()
      {
        m_optionState.OnLoad();
      }

      public void Open(string filterFileName)
      {
        m_optionState.Open(filterFileName);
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

      #endregion
    }
    #endregion

    #region constructor

    private FilterSettingsForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // Control styles for smooth scrolling.
      SetStyle(ControlStyles.ContainerControl |
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);

      // m_editableEntity belongs to the base form; pointing it at this form gives it this
      // IEditableEntity implementation.
      m_editableEntity = this;
      // Applies the menu font size at construction.
      SystemFontChanged();
    }

    /// <summary>
    /// Chains to the private constructor first, so the controls exist before the mode state is
    /// built; the file name stays empty.
    /// </summary>
    public FilterSettingsForm(TorsaZo.Configuration.Definitions.FilterSettings filterSettings, ValueType optionMode)
      : this()
    {
      m_filterSettings = filterSettings;
      m_optionMode = new OptionMode(this, optionMode);
    }

    /// <summary>
    /// Same as above, but with a known file that Edit mode and the filter modes show in the
    /// caption.
    /// </summary>
    public FilterSettingsForm(TorsaZo.Configuration.Definitions.FilterSettings filterSettings, string filterFileName,
                              ValueType optionMode)
      : this()
    {
      m_filterSettings = filterSettings;
      m_filterFileName = filterFileName;
      m_optionMode = new OptionMode(this, optionMode);
    }

    #endregion

    #region properties

    public override string ConfirmCancelEditMsg
    {
      get { return Translation.MsgDiscardChanges; }
    }

    public override string ConfirmCaption
    {
      get { return Translation.MsgConfirmCaption; }
    }

    public string FilterFilePath
    {
      get { return m_filterFileName; }
    }

    #endregion properties

    #region IEditableEntity members

    bool IEditableEntity.IsChanged
    {
      get
      {
        // True only between BeginEdit and EndEdit or CancelEdit, and only if at least one tab
        // control reports a change.
        return m_isInEdit && (generalControl.IsChanged || addressesControl.IsChanged || fdlControl.IsChanged ||
                               dpControl.IsChanged);
      }
    }

    public void BeginEdit()
    {
      // Repeated calls are ignored, so the backup keeps the data from the first call.
      if (!m_isInEdit)
      {
        m_isInEdit = true;
        SaveToBackup();
      }
    }

    /// <summary>
    /// Always succeeds; it only leaves edit mode and keeps the current data.
    /// </summary>
    public bool EndEdit()
    {
      if (m_isInEdit)
      {
        m_isInEdit = false;
      }
      return true;
    }

    public void CancelEdit()
    {
      // Restores the protocol data from the clone taken at BeginEdit or at the last successful
      // Open.
      if (m_isInEdit)
      {
        m_isInEdit = false;
        if (m_protocolSettings != null)
          m_protocolSettings.RollbackDataArray(m_bkpProtocolSettings);
      }
    }

    #endregion IEditableEntity members

    #region member functions

    public override void Translate()
    {
      base.Translate();
      // The caption comes from m_title, so the mode state must have set it first; the FDL and DP
      // tab texts use the common resource set.
      Text = m_title;
      tsBtnOpen.Text = Translation.StgFiterOpenFileTxt;
      tsBtnSave.Text = Translation.StgFilterSaveFileTxt;
      tsBtnSaveAs.Text = Translation.StgFilterSaveAsFileTxt;
      tpGeneral.Text = Translation.FrmStgSettingsGeneral;
      generalControl.Translate();
      tpAddresses.Text = Translation.FrmStgSettingsAddress;
      addressesControl.Translate();
      tpFDL.Text = TorsaZo.Common.Resources.Translation.StgFDLTxt;
      fdlControl.Translate();
      tpDP.Text = TorsaZo.Common.Resources.Translation.FrmStgSettingsDP;
      dpControl.Translate();
    }

    public override bool ValidateFields()
    {
      // Checks run in order and stop at the first failure: mode check (which may show Save As),
      // then the user-data parse of the whole filter, then the base checks.
      if (!m_optionMode.ValidateFields())
        return false;

      bool valid =
        TorsaZo.Configuration.UserData.UserDataCompiler.Parse(m_filterSettings);

      if (!valid)
      {
        MessageBox.Show(Translation.StgFilterMsgDataUserCondition, Translation.StgFrmMsgAttention,
                         MessageBoxButtons.OK, MessageBoxIcon.Stop);
        return false;
      }

      return base.ValidateFields();
    }

    protected override void SystemFontChanged()
    {
      // Keeps the current face and style but takes the size of the system menu font.
      Font = new Font(Font.Name, SystemFonts.MenuFont.Size, Font.Style);
    }

    /// <summary>
    /// Returns true whenever m_filterSettings is non-null, even if AddressAndService is empty; in
    /// that case no ProtocolSettings is built and the tab controls are neither initialized nor
    /// disabled. Returns false for null settings or after an exception is logged and reported.
    /// </summary>
    public bool Initialize()
    {
      tsBtnOpen.Image = Images.Open;
      tsBtnSave.Image = Images.Save;
      tsBtnSaveAs.Image = Images.SaveAs;


      try
      {
        // Sets the caption and icon and decides whether the tabs are editable.
        bool bEnablePanel = m_optionMode.Initialize();

        if (m_filterSettings != null)
        {
          if (m_filterSettings.AddressAndService != null && m_filterSettings.AddressAndService.Length > 0)
          {
            // One ProtocolSettings goes to all four controls, so they all work on the same data.
            m_protocolSettings = new ProtocolSettings(m_filterSettings.AddressAndService);

            //initialize sub forms
            addressesControl.Enabled = bEnablePanel;
            addressesControl.Initialize(m_protocolSettings);
            fdlControl.Enabled = bEnablePanel;
            fdlControl.Initialize(m_protocolSettings);
            dpControl.Enabled = bEnablePanel;
            dpControl.Initialize(m_protocolSettings);
            generalControl.Enabled = bEnablePanel;
            generalControl.Initialize(m_protocolSettings);
          }

          return true;
        }
      }
      catch (Exception e)
      {
        m_logger.Publish(e);
        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                     Translation.StgFilterMsgInitEx);
      }

      return false;
    }

    public void SaveToFilterFile()
    {
      // Writes to the current file with no mode checks and ignores the result; SaveToFile reports
      // its own errors.
      SaveToFile(m_filterSettings, m_filterFileName);
    }

    #region Private methods

    private void SaveToBackup()
    {
      if (m_protocolSettings != null)
        m_bkpProtocolSettings = (ProtocolSettings)m_protocolSettings.Clone();
    }

    private void UpdateControlsWithData(TabControl tabControl)
    {
      // Only the selected tab's control is refreshed; the others catch up when their tab is
      // selected through tcSettings_SelectedIndexChanged.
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

    private void ResetAllIsChangedFlags(bool bChanged)
    {
      // Called with false after each successful open or save, which also removes the star and
      // disables Save.
      addressesControl.IsChanged = bChanged;
      fdlControl.IsChanged = bChanged;
      dpControl.IsChanged = bChanged;
      generalControl.IsChanged = bChanged;
      StarToTitle(bChanged);
    }

    private void StarToTitle(bool bChanged)
    {
      if (bChanged)
      {
        Text = m_title + " * ";
      }
      else
      {
        Text = m_title;
      }
      // Save button state follows the star: it is enabled exactly when a change is shown.
      m_optionMode.EnableSaveBtn(bChanged);
    }

    private void ResetTitleStar()
    {
      if (!addressesControl.IsChanged && !fdlControl.IsChanged && !dpControl.IsChanged)
      {
        StarToTitle(false);
      }
    }

    private void Open()
    {
      //is forbidden to load a filter while form is "in edit", because
      //is not possible to restore data into the backup with data from another file

      BeginEdit();

      // An empty name skips loading.
      string fileName = ProtocolHelper.Open(SettingsType.Filter, this);

      // Brings the form back to the front and repaints it after the file dialog.
      Select();
      Refresh();

      if (!fileName.Equals(String.Empty))
      {
        try
        {
          TorsaZo.Configuration.Definitions.FilterSettings filterSettings =
            TorsaZo.Configuration.Definitions.FilterSettings.ReadData(fileName);

          if (filterSettings != null)
          {
            if (filterSettings.AddressAndService != null)
            {
              // Copies each entry into the shared ProtocolSettings by index instead of replacing
              // the object, so the tab controls keep working on the same instance.
              for (byte address = 0; address < filterSettings.AddressAndService.Length; address++)
              {
                m_protocolSettings[address] = filterSettings.AddressAndService[address];
              }
              // The loaded data becomes the new rollback point for CancelEdit; then the visible
              // tab is refreshed, the flags cleared and the caption set to the new file.
              SaveToBackup();
              UpdateControlsWithData(tcSettings);
              ResetAllIsChangedFlags(false);
              m_optionMode.Open(fileName);
            }
          }
        }
        catch (Exception e)
        {
          m_logger.Publish(e);
          ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                       Translation.StgFilterMsgOpenEx);
        }
      }
      // Clears the in-edit flag even when editing had begun before Open, so IsChanged reads false
      // until BeginEdit runs again.
      EndEdit();
    }

    private void Save()
    {
      // A false result, including one caused by a null filter, shows a generic error on top of any
      // message SaveToFile already showed.
      if (!m_optionMode.Save())
      {
        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                     Translation.StgFilterMsgScreenDataEx);
      }
    }

    private bool SaveAs()
    {
      // Stays true when the dialog returns no name, so callers check m_filterFileName to tell a
      // cancel from a save.
      bool bSuccess = true;

      //is forbidden to save (different profile version) while form is "in edit", because
      //is not possible to restore data into the backup with data from a new file

      BeginEdit();

      string fileName = ProtocolHelper.SaveAs(SettingsType.Filter, this);

      Select();
      Refresh();

      if (!fileName.Equals(String.Empty))
      {
        // CreateFile is used because the chosen file may not exist yet, and SaveToFile refuses
        // missing files.
        bSuccess = CreateFile(m_filterSettings, fileName);

        if (bSuccess)
        {
          ResetAllIsChangedFlags(false);
          // On success the mode adopts the new file, which updates FilterFilePath and the caption.
          m_optionMode.Open(fileName);
        }
      }
      EndEdit();
      return bSuccess;
    }

    private bool SaveToFile(TorsaZo.Configuration.Definitions.FilterSettings filterSettings, string fileName)
    {
      bool bSuccess = true;

      // Only an existing file is overwritten; a missing file gives a warning and false without
      // writing, and write errors are logged, shown and returned as false.
      if (File.Exists(fileName))
      {
        try
        {
          TorsaZo.Configuration.Definitions.FilterSettings.WriteData(filterSettings, fileName);
        }
        catch (Exception e)
        {
          bSuccess = false;
          m_logger.Publish(e);
          ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                       Translation.StgFrmMsgCouldNotSaveEx);
        }
      }
      else
      {
        bSuccess = false;
        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgWarningCaption,
                                                     Translation.StgFrmMsgFileMissingEx);
      }
      return bSuccess;
    }

    private bool CreateFile(TorsaZo.Configuration.Definitions.FilterSettings filterSettings, string fileName)
    {
      bool bSuccess = true;
      // Writes whether or not the file exists; errors are logged, shown and returned as false.
      try
      {
        TorsaZo.Configuration.Definitions.FilterSettings.WriteData(filterSettings, fileName);
      }
      catch (Exception e)
      {
        bSuccess = false;
        m_logger.Publish(e);
        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                     Translation.StgFrmMsgCouldNotSaveEx);
      }
      return bSuccess;
    }
    #endregion

    #endregion

    #region Overrides of Form
    protected override void OnLoad(EventArgs e)
    {
      // Makes the form and the content panel size themselves to their contents.
      SuspendLayout();
      AutoSizeMode = AutoSizeMode.GrowAndShrink;
      AutoSize = true;
      pnlContent.SuspendLayout();
      pnlContent.AutoSize = true;
      pnlContent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      pnlContent.ResumeLayout();
      ResumeLayout();

      //Initially never change
      tsBtnSave.Enabled = false;

      //Attach handle
      EventHandler<EventArgs<bool>> ea = OnTitleChanged;
      generalControl.Changed += ea;
      addressesControl.Changed += ea;
      fdlControl.Changed += ea;
      dpControl.Changed += ea;

      base.OnLoad(e);
      // The mode OnLoad runs last, after Save is disabled and the handlers are attached, so a star
      // it sets can re-enable Save.
      m_optionMode.OnLoad();
    }

    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: a toolbar at the top, the content panel from y=25 holding the four-tab
    /// control, and the button panel at y=427. Each tab control is docked to fill its page and
    /// starts with IsChanged false, and the toolbar and tab-change events are wired here.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterSettingsForm));
      this.toolStripSettings = new System.Windows.Forms.ToolStrip();
      this.tsBtnOpen = new System.Windows.Forms.ToolStripButton();
      this.tsBtnSave = new System.Windows.Forms.ToolStripButton();
      this.tsBtnSaveAs = new System.Windows.Forms.ToolStripButton();
      this.tcSettings = new System.Windows.Forms.TabControl();
      this.tpGeneral = new System.Windows.Forms.TabPage();
      this.generalControl = new TorsaZo.Core.Settings.GeneralControl();
      this.tpAddresses = new System.Windows.Forms.TabPage();
      this.addressesControl = new TorsaZo.Core.Settings.AddressesControl();
      this.tpFDL = new System.Windows.Forms.TabPage();
      this.fdlControl = new TorsaZo.Core.Settings.FDLControl();
      this.tpDP = new System.Windows.Forms.TabPage();
      this.dpControl = new TorsaZo.Core.Settings.DPControl();
      this.pnlContent.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.toolStripSettings.SuspendLayout();
      this.tcSettings.SuspendLayout();
      this.tpGeneral.SuspendLayout();
      this.tpAddresses.SuspendLayout();
      this.tpFDL.SuspendLayout();
      this.tpDP.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlContent
      // 
      this.pnlContent.Controls.Add(this.tcSettings);
      this.pnlContent.Location = new System.Drawing.Point(0, 25);
      this.pnlContent.Size = new System.Drawing.Size(674, 402);
      // 
      // pnlButtons
      // 
      this.pnlButtons.Location = new System.Drawing.Point(0, 427);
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
      this.tsBtnOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnOpen.Image")));
      this.tsBtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsBtnOpen.Name = "tsBtnOpen";
      this.tsBtnOpen.Size = new System.Drawing.Size(23, 22);
      this.tsBtnOpen.Text = "<Open>";
      this.tsBtnOpen.Click += new System.EventHandler(this.tsBtnOpen_Click);
      // 
      // tsBtnSave
      // 
      this.tsBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsBtnSave.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSave.Image")));
      this.tsBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsBtnSave.Name = "tsBtnSave";
      this.tsBtnSave.Size = new System.Drawing.Size(23, 22);
      this.tsBtnSave.Text = "<Save>";
      this.tsBtnSave.Click += new System.EventHandler(this.tsBtnSave_Click);
      // 
      // tsBtnSaveAs
      // 
      this.tsBtnSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsBtnSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSaveAs.Image")));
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
      this.tpGeneral.Controls.Add(this.generalControl);
      this.tpGeneral.Location = new System.Drawing.Point(4, 22);
      this.tpGeneral.Margin = new System.Windows.Forms.Padding(0);
      this.tpGeneral.Name = "tpGeneral";
      this.tpGeneral.Size = new System.Drawing.Size(652, 371);
      this.tpGeneral.TabIndex = 0;
      this.tpGeneral.Text = "<General>";
      this.tpGeneral.UseVisualStyleBackColor = true;
      // 
      // generalControl
      // 
      this.generalControl.AutoScroll = true;
      this.generalControl.AutoSize = true;
      this.generalControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.generalControl.Location = new System.Drawing.Point(0, 0);
      this.generalControl.Margin = new System.Windows.Forms.Padding(0);
      this.generalControl.Name = "generalControl";
      this.generalControl.Size = new System.Drawing.Size(652, 371);
      this.generalControl.TabIndex = 0;
      this.generalControl.FastCheckLocation = new System.Drawing.Point(8, 8);
      this.generalControl.FastCheckSize = new System.Drawing.Size(632, 172);
      this.generalControl.IsChanged = false;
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
      this.addressesControl.AutoScroll = true;
      this.addressesControl.AutoSize = true;
      this.addressesControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.addressesControl.Location = new System.Drawing.Point(0, 0);
      this.addressesControl.Margin = new System.Windows.Forms.Padding(0);
      this.addressesControl.Name = "addressesControl";
      this.addressesControl.Size = new System.Drawing.Size(652, 371);
      this.addressesControl.TabIndex = 0;
      this.addressesControl.IsChanged = false;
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
      this.fdlControl.AutoScroll = true;
      this.fdlControl.AutoSize = true;
      this.fdlControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.fdlControl.Location = new System.Drawing.Point(0, 0);
      this.fdlControl.Margin = new System.Windows.Forms.Padding(0);
      this.fdlControl.Name = "fdlControl";
      this.fdlControl.Size = new System.Drawing.Size(652, 371);
      this.fdlControl.TabIndex = 0;
      this.fdlControl.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
      this.fdlControl.IsChanged = false;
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
      this.dpControl.AutoScroll = true;
      this.dpControl.AutoSize = true;
      this.dpControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dpControl.Location = new System.Drawing.Point(0, 0);
      this.dpControl.Margin = new System.Windows.Forms.Padding(0);
      this.dpControl.Name = "dpControl";
      this.dpControl.Size = new System.Drawing.Size(652, 371);
      this.dpControl.TabIndex = 0;
      this.dpControl.IsChanged = false;
      // 
      // FilterSettingsForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(674, 466);
      this.Controls.Add(this.toolStripSettings);
      this.Name = "FilterSettingsForm";
      this.ShowInTaskbar = false;
      this.Text = "<Filter Settings Form>";
      this.Controls.SetChildIndex(this.toolStripSettings, 0);
      this.Controls.SetChildIndex(this.pnlButtons, 0);
      this.Controls.SetChildIndex(this.pnlContent, 0);
      this.pnlContent.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.toolStripSettings.ResumeLayout(false);
      this.toolStripSettings.PerformLayout();
      this.tcSettings.ResumeLayout(false);
      this.tpGeneral.ResumeLayout(false);
      this.tpGeneral.PerformLayout();
      this.tpAddresses.ResumeLayout(false);
      this.tpAddresses.PerformLayout();
      this.tpFDL.ResumeLayout(false);
      this.tpFDL.PerformLayout();
      this.tpDP.ResumeLayout(false);
      this.tpDP.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    #region controls events

    private void tcSettings_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The sender is tcSettings, the only control wired to this handler.
      UpdateControlsWithData(sender as TabControl);
    }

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

    /// <summary>
    /// isChanged flag is updated
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnTitleChanged(object sender, EventArgs<bool> e)
    {
      // The star and Save button follow only the bool of the latest Changed event; the other
      // controls' flags are not checked again.
      StarToTitle(e.Object);
    }

    #endregion control events
  }
}
