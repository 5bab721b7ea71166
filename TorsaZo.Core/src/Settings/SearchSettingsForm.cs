/*
 * Edits a search settings object across five tab controls, loads and saves it as a file, and in
 * search mode raises SearchFrame with the compiled search criteria. The boxed EditMode or
 * SearchMode passed to the constructor selects an OptionState through OptionMode, which then
 * decides the title, icon, save target, validation and Save-button state. The caller constructs
 * the form, calls Initialize, and then shows it. Initialize builds one ProtocolSettings from
 * AddressAndService and passes that instance to the protocol controls. OnLoad wires every
 * control's Changed event to the title star. BeginEdit snapshots the settings for CancelEdit, and
 * Hold keeps the caller waiting, while pumping messages, until the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

#region Namespaces

using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Configuration.UserData;
using TorsaZo.Core.Forms;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Logger;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;

#endregion

namespace TorsaZo.Core.Settings
{
	/// <summary>
	/// Sets the base form's m_editableEntity to itself in the private constructor, so the explicit
	/// IsChanged and the BeginEdit, EndEdit and CancelEdit members below serve as its editable
	/// entity.
	/// </summary>
	public class SearchSettingsForm : BaseOkCancelForm, IEditableEntity
	{
		#region Fields
		/// <summary>
		/// Publishes exceptions caught in Initialize, Open, SaveToFile and CreateFile before the
		/// friendly error box is shown.
		/// </summary>
		private readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(SearchSettingsForm));

		/// <summary>
		/// Strategy chosen once from the constructor's ValueType; all mode-specific behaviour is
		/// reached through it.
		/// </summary>
		private readonly OptionMode m_optionMode;
		/// <summary>
		/// Caller's settings object, edited in place; CancelEdit restores it from
		/// m_bkpSearchSettings.
		/// </summary>
		private readonly SearchSettings m_searchSettings;
		/// <summary>
		/// Empty means no file yet; in Add mode this makes Save and ValidateFields go through
		/// SaveAs. OptionState.Open replaces it after Open or SaveAs.
		/// </summary>
		private string m_searchFileName = String.Empty;
	
		private ProtocolSettings m_bkpProtocolSettings;
		/// <summary>
		/// Clone read back by CancelEdit to undo edits made to m_searchSettings during the session.
		/// </summary>
		private SearchSettings m_bkpSearchSettings;
		/// <summary>
		/// Prevents nested BeginEdit snapshots and gates IEditableEntity.IsChanged, which is false
		/// outside an edit session.
		/// </summary>
		private bool m_isInEdit;

		/// <summary>
		/// Built in Initialize from AddressAndService and passed to the address, FDL, DP and
		/// general controls; stays null while AddressAndService is empty.
		/// </summary>
		private ProtocolSettings m_protocolSettings;
		/// <summary>
		/// Search request given through Initialize(SearchFrameEventArgs); null unless that overload
		/// was used. It is refilled from compiled user data before each SearchFrame and carries
		/// CurrentPos between Find clicks.
		/// </summary>
		private SearchFrameEventArgs m_searchFrameEventArgs;
		/// <summary>
		/// Set in OnClosing; the worker's DoWork loop polls it and ends only once it is true.
		/// </summary>
		private bool m_isClosed;
		/// <summary>
		/// Title without the unsaved star; set by the mode states and restored by Translate and
		/// StarToTitle.
		/// </summary>
		private string m_title = string.Empty;
		#endregion events
		/// <summary>
		/// Raised by FindFrame with the shared m_searchFrameEventArgs; the Find buttons do nothing
		/// while it has no subscriber.
		/// </summary>
		public event EventHandler<SearchFrameEventArgs> SearchFrame;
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

		private Button btnFindNext;
		private Button btnFindPrevious;
		/// <summary>
		/// Its DoWork loop lasts until the form is closing; Hold and OnClosing both wait on IsBusy.
		/// </summary>
		private BackgroundWorker bkgWorkerTask;
		/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	
		#region Constructors
		/// <summary>
		/// Shared by both public constructors. It moves the two Find buttons into the base
		/// OK/Cancel button table and sizes them like Cancel, with layout suspended so the table is
		/// laid out once at the end.
		/// </summary>
		private SearchSettingsForm()
		{
			this.InitializeComponent();
			m_editableEntity = this;

			// MOVE COMMON BUTTONS FROM 'OK/CANCEL' PANEL TO 'FINDER' PANEL
			pnlButtons.SuspendLayout();	// Suspend the layout logic for the form
			tblOkCancelButtons.SuspendLayout();
			this.SuspendLayout();
			
			// Find Next takes column 0 and Find Previous column 1 of the first row.
			tblOkCancelButtons.Controls.Add(btnFindNext, 0, 0);
			tblOkCancelButtons.Controls.Add(btnFindPrevious, 1, 0);

			btnFindNext.Image = Resources.Images.SearchNext;
			btnFindPrevious.Image = Resources.Images.SearchPrevious;
			// Set Margin
			btnFindNext.Margin = btnCancel.Margin;
			// Height is copied as well as margin, so the borrowed buttons line up with the base
			// buttons.
			btnFindNext.Height = btnCancel.Height;
			btnFindPrevious.Margin = btnCancel.Margin;
			btnFindPrevious.Height = btnCancel.Height;

			pnlButtons.ResumeLayout(false);		// Resume the layout logic
			pnlButtons.PerformLayout();

			tblOkCancelButtons.ResumeLayout(false);
			tblOkCancelButtons.PerformLayout();

			this.ResumeLayout(false);
			// Applies the system menu font size before translation or initialization runs.
			SystemFontChanged();
		}
		/// <summary>
		/// With no file name the path stays empty, so in Add mode the first save opens Save As.
		/// </summary>
		public SearchSettingsForm(SearchSettings searchSettings, ValueType optionMode)
			: this()
		{
			m_searchSettings = searchSettings;
			// valueType is expected to be a boxed EditMode or SearchMode; OptionMode picks the
			// matching state from its type.
			m_optionMode = new OptionMode(this, optionMode);
		}

		/// <summary>
		/// Used when the settings came from a file; the name feeds the title and plain Save.
		/// </summary>
		public SearchSettingsForm(SearchSettings searchSettings, String searchFileName, ValueType optionMode)
			: this()
		{
			m_searchSettings = searchSettings;
			m_searchFileName = searchFileName;
			m_optionMode = new OptionMode(this, optionMode);
		}
		#endregion constructors
		#region Properties
		public override String ConfirmCancelEditMsg
		{
			// Returns null whenever the OK button is hidden.
			get { return btnOk.Visible ? Translation.MsgDiscardChanges : null; }
		}

		public override String ConfirmCaption
		{
			get { return Translation.MsgConfirmCaption; }
		}

		/// <summary>
		/// Current file path; Open and SaveAs update it, so the caller can read where the settings
		/// now live.
		/// </summary>
		public String SearchFilePath
		{
			get { return m_searchFileName; }
		}
		#endregion Properties
		#region Methods
		#region IEditableEntity interface methods
		bool IEditableEntity.IsChanged
		{
			get
			{
				// True only inside an edit session and when at least one of the five tab controls
				// reports a change.
				return m_isInEdit && (generalControl.IsChanged || addressesControl.IsChanged ||
					fdlControl.IsChanged || dpControl.IsChanged || userDataControl.IsChanged);
			}
		}

		/// <summary>
		/// SaveToBackup clones m_protocolSettings. Initialize only creates it when
		/// AddressAndService is non-empty; before that, the protocol backup stays null.
		/// </summary>
		public void BeginEdit()
		{
			// Only the first call of a session takes a snapshot; repeated calls keep that backup.
			if (!m_isInEdit)
			{
				m_isInEdit = true;
				userDataControl.BeginEdit();
				SaveToBackup();
			}
		}

		/// <summary>
		/// Always returns true. It closes the session and ends the user data control's edit, but
		/// writes nothing to m_searchSettings itself.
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
		/// Restores m_searchSettings from the snapshot taken by BeginEdit or by the latest
		/// SaveToBackup.
		/// </summary>
		public void CancelEdit()
		{
			if (m_isInEdit)
			{
				m_isInEdit = false;
				userDataControl.CancelEdit();
				m_searchSettings.RollbackData(m_bkpSearchSettings);
			}
		}
		#endregion

		/// <summary>
		/// Resets Text to m_title, so any unsaved star disappears until the next change event. The
		/// Find captions are cleared because those buttons show only their images.
		/// </summary>
		public override void Translate()
		{
			base.Translate();
			this.Text = m_title;
			tsBtnOpen.Text = Translation.StgSearchOpenFileTxt;
			tsBtnSave.Text = Translation.StgSearchSaveFileTxt;
			tsBtnSaveAs.Text = Translation.StgSearchSaveAsFileTxt;

			tpGeneral.Text = Translation.FrmStgSettingsGeneral;
			generalControl.Translate();
			tpAddresses.Text = Translation.FrmStgSettingsAddress;
			addressesControl.Translate();
			tpFDL.Text = Common.Resources.Translation.StgFDLTxt;
			fdlControl.Translate();
			tpDP.Text = Common.Resources.Translation.FrmStgSettingsDP;
			dpControl.Translate();

			tpUserData.Text = Translation.SettingsUserData;
			userDataControl.chkEnableDataOption.Text = Translation.SettingsEnableDataSearch;
			userDataControl.Translate();
			btnFindPrevious.Text = "";
			btnFindNext.Text = "";
		}

		
		/// <summary>
		/// Order matters. The mode check runs first and may open Save As in Add mode. User data is
		/// then compiled and copied into the search request, and base validation runs last.
		/// </summary>
		public override bool ValidateFields()
		{
			if (!m_optionMode.ValidateFields())
			{
				return false;
			}

			if (!ValidateUserData())
			{
				return false;
			}

			return base.ValidateFields();
		}
		#endregion Methods
		#region protected methods
		//BuschkFontBehavior
		protected override void SystemFontChanged()
		{
			// Keeps the font family and style and takes only the size from SystemFonts.MenuFont;
			// for example, a 9 pt menu font gives a 9 pt form font.
			this.Font = new System.Drawing.Font(this.Font.Name, SystemFonts.MenuFont.Size, this.Font.Style);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion protected methods
		#region public methods
		/// <summary>
		/// Stores the search request first, so the parameterless Initialize can fill it through
		/// InitSearchFrame.
		/// </summary>
		public Boolean Initialize(SearchFrameEventArgs searchFrameEventArgs)
		{
			m_searchFrameEventArgs = searchFrameEventArgs;
			return Initialize();
		}
		/// <summary>
		/// Returns false when the settings are null, when the user data control rejects its data,
		/// or when an exception occurs. It returns true otherwise, including when AddressAndService
		/// is empty, in which case no tab control is initialized.
		/// </summary>
		public Boolean Initialize()
		{
			tsBtnOpen.Image = Resources.Images.Open;
			tsBtnSave.Image = Resources.Images.Save;
			tsBtnSaveAs.Image = Resources.Images.SaveAs;

			try
			{
				// ok is false in View mode, so the tabs are still loaded but disabled for
				// read-only display.
				Boolean ok = m_optionMode.Initialize();

				if (m_searchSettings != null)
				{
					if (m_searchSettings.AddressAndService != null && m_searchSettings.AddressAndService.Length > 0)
					{
						// The same instance goes to all four protocol controls below.
						m_protocolSettings = new ProtocolSettings(m_searchSettings.AddressAndService);
						addressesControl.Enabled = ok;
						addressesControl.Initialize(m_protocolSettings);
						fdlControl.Enabled = ok;
						fdlControl.Initialize(m_protocolSettings);
						dpControl.Enabled = ok;
						dpControl.Initialize(m_protocolSettings);
						userDataControl.Enabled = ok;
						// A rejected user data set stops here, before the general control is set
						// up and the search request is filled.
						if (!userDataControl.Initialize(m_searchSettings.UserData))
						{
							return false;
						}
						generalControl.Enabled = ok;
						generalControl.Initialize(m_protocolSettings);

						// Runs only when a search request was supplied; it fills the request from
						// compiled user data without raising SearchFrame.
						if (m_searchFrameEventArgs != null)
						{
							InitSearchFrame();
						}
					}
					return true;
				}
			}
			catch (Exception ex)
			{
				m_logger.Publish(ex);
				ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.StgSearchMsgInitEx);
			}

			return false;
		}

		/// <summary>
		/// Writes to the current path; SaveToFile warns and writes nothing when that file does not
		/// exist yet.
		/// </summary>
		public void SaveToSearchFile()
		{
			SaveToFile(m_searchSettings, m_searchFileName);
		}
		
		/// <summary>
		/// Blocks the caller until the form closes while keeping the UI responsive. The worker
		/// sleeps until m_isClosed is set, and this loop pumps messages until the worker finishes
		/// or the form is disposed, so the form's own events keep running meanwhile.
		/// </summary>
		public void Hold()
		{
			bkgWorkerTask.RunWorkerAsync();
			while (bkgWorkerTask.IsBusy  && !IsDisposed)
			{
				Application.DoEvents();
			}
		}
		#endregion public methods
		#region private methods

		/// <summary>
		/// m_protocolSettings is null when AddressAndService was empty, hence the conditional
		/// clone.
		/// </summary>
		private void SaveToBackup()
		{
			m_bkpProtocolSettings = (m_protocolSettings != null) ? (ProtocolSettings)m_protocolSettings.Clone() : null;

			// Calling clone method.
			m_bkpSearchSettings = (SearchSettings)m_searchSettings.Clone();
		}

		/// <summary>
		/// For incomplete rows it switches to the User Data tab, selects the row and warns.
		/// Otherwise it compiles the user data with UserDataCompiler.Parse, reads SearchData
		/// afterwards, and copies filters and compiled data into the search request if there is
		/// one.
		/// </summary>
		private Boolean ValidateUserData()
		{
			if (!userDataControl.ValidateFields())
			{
				tcSettings.SelectedTab = tpUserData;
				userDataControl.SelectIncompleteRow();
				MessageBox.Show(Translation.MsgValuesFieldMandatory, Translation.StgFrmMsgAttention, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			else
			{
				if (UserDataCompiler.Parse(m_searchSettings))
				{
					if (m_searchFrameEventArgs != null)
					{
						m_searchFrameEventArgs.Filters = m_searchSettings.AddressAndService;

						m_searchFrameEventArgs.Matrix = m_searchSettings.SearchData.Data;
						m_searchFrameEventArgs.UserDataNumberLines = m_searchSettings.SearchData.NumberLines;
						m_searchFrameEventArgs.UserDataActPos = m_searchSettings.SearchData.ActPosition;
						m_searchFrameEventArgs.UserDataLength = m_searchSettings.SearchData.Length;
						m_searchFrameEventArgs.UserDataType = m_searchSettings.SearchData.Type;
					}
				}
				else
				{
					MessageBox.Show(Translation.StgSearchMsgDataUserCondition, Translation.StgFrmMsgAttention, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Refreshes only the control on the newly selected tab, so that tab shows current values
		/// when it appears. The User Data tab has no case here.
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
		/// Sets the flag on every control, then makes the title star and the Save button match it.
		/// </summary>
		private void ResetAllIsChangedFlags(Boolean bChanged)
		{
			addressesControl.IsChanged = bChanged;
			fdlControl.IsChanged = bChanged;
			dpControl.IsChanged = bChanged;
			generalControl.IsChanged = bChanged;
			userDataControl.IsChanged = bChanged;
			StarToTitle(bChanged);
		}
		/// <summary>
		/// Puts a star in the form title bar if bChanged is true, otherwise removes it
		/// </summary>
		/// <param name="bChanged"></param>
		private void StarToTitle(Boolean bChanged)
		{
			if (bChanged)
			{
				this.Text = m_title + " * ";
			}
			else
			{
				this.Text = m_title;
			}

			// The Save button follows the star: it is enabled exactly when the title is marked
			// changed.
			m_optionMode.EnableSaveBtn(bChanged);
		}

		/// <summary>
		/// Removes the star from the title bar if all stars were removed, e.g. all of the children have neither been changed and need to be saved and the star needs to be removed from the title bar.
		/// </summary>
		private void ResetTitleStar()
		{
			if (!addressesControl.IsChanged && !fdlControl.IsChanged && !dpControl.IsChanged)
			{
				StarToTitle(false);
			}
		}

		/// <summary>
		/// Runs inside an edit session so that the loaded data becomes the new backup. An empty
		/// path from ProtocolHelper.Open skips loading, but the session is still ended.
		/// </summary>
		private void Open()
		{
			BeginEdit();
			String filePath = ProtocolHelper.Open(SettingsType.Search, this);
			// Reactivates and repaints the form after the file dialog.
			Select();
			Refresh();
			if (!filePath.Equals(String.Empty))
			{
				try
				{
					SearchSettings settings = SearchSettings.ReadData(filePath);
					if (settings != null && settings.AddressAndService != null)
					{
						// Copies entry by entry into the existing m_protocolSettings rather than
						// replacing it, keeping the instance handed to the controls in Initialize.
						for (Byte i = 0; i < settings.AddressAndService.Length; i++)
						{
							m_protocolSettings[i] = settings.AddressAndService[i];
						}

						m_searchSettings.UserData = settings.UserData;
						userDataControl.Update(settings.UserData);

						// Takes a new snapshot so a later Cancel returns to the loaded file. It
						// then refreshes the visible tab, clears change flags, and lets the mode
						// adopt the file name and title.
						SaveToBackup();
						UpdateControlsWithData(tcSettings);
						ResetAllIsChangedFlags(false);
						m_optionMode.Open(filePath);
					}
				}
				catch (Exception ex)
				{
					m_logger.Publish(ex);
					ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.StgSearchMsgOpenEx);
				}
			}
			EndEdit();
		}

		
		/// <summary>
		/// Saves only after the user data compiles; the mode state picks the target file or falls
		/// back to Save As.
		/// </summary>
		private void Save()
		{
			if (ValidateUserData())
			{
				if (!m_optionMode.Save())
				{
					ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.StgSearchMsgScreenDataEx);
				}
			}
		}

		
		/// <summary>
		/// success changes only through CreateFile, so a cancelled dialog or failed validation
		/// still returns true; only a write exception gives false.
		/// </summary>
		private Boolean SaveAs()
		{
			Boolean success = true;
			BeginEdit();
			String filePath = ProtocolHelper.SaveAs(SettingsType.Search, this);
			Select();
			Refresh();
			if (!filePath.Equals(String.Empty))
			{
				if (ValidateUserData())
				{
					success = CreateFile(m_searchSettings, filePath);
					if (success)
					{
						ResetAllIsChangedFlags(false);
						m_optionMode.Open(filePath);
					}
				}
			}
			EndEdit();
			return success;
		}


		/// <summary>
		/// Overwrites only an existing file; a missing file gives a warning and false without
		/// writing. Exceptions from WriteData are logged, reported and turned into false.
		/// </summary>
		private Boolean SaveToFile(SearchSettings searchSettings, String fileName)
		{
			Boolean success = true;
			if (File.Exists(fileName))
			{
				try
				{
					SearchSettings.WriteData(searchSettings, fileName);
				}
				catch (Exception ex)
				{
					success = false;
					m_logger.Publish(ex);
					ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.StgFrmMsgCouldNotSaveEx);
				}
			}
			else
			{
				success = false;
				ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgWarningCaption, Translation.StgFrmMsgFileMissingEx);
			}
			return success;
		}

		/// <summary>
		/// Unlike SaveToFile, it writes whether or not the file exists; SaveAs uses it for the
		/// newly chosen path.
		/// </summary>
		private Boolean CreateFile(SearchSettings searchSettings, String fileName)
		{
			Boolean success = true;
			try
			{
				SearchSettings.WriteData(searchSettings, fileName);
			}
			catch (Exception ex)
			{
				success = false;
				m_logger.Publish(ex);
				ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.StgFrmMsgCouldNotSaveEx);
			}

			return success;
		}


		/// <summary>
		/// When the direction reverses after a Next search, CurrentPos steps back one, but never
		/// below 0. For example, 5 becomes 4 before the Previous request is raised.
		/// </summary>
		private void FindPreviousFrame()
		{
			if (m_searchFrameEventArgs.SearchMode == SearchFrameMode.Next)
			{
				if (m_searchFrameEventArgs.CurrentPos > 0)
				{
					m_searchFrameEventArgs.CurrentPos -= 1;
				}
			}

			FindFrame(SearchFrameMode.Previous);
		}

		/// <summary>
		/// Mirrors FindPreviousFrame: after a Previous search, CurrentPos moves forward one, but
		/// only when it is above 0, so a position of 0 stays 0.
		/// </summary>
		private void FindNextFrame()
		{
			if (m_searchFrameEventArgs.SearchMode == SearchFrameMode.Previous)
			{
				if (m_searchFrameEventArgs.CurrentPos > 0)
				{
					m_searchFrameEventArgs.CurrentPos += 1;
				}
			}

			FindFrame(SearchFrameMode.Next);
		}

		/// <summary>
		/// Recompiles user data on each call so the request carries the current filters and matrix.
		/// It then sets the direction and raises SearchFrame. On a parse failure it warns and
		/// raises nothing.
		/// </summary>
		private void FindFrame(SearchFrameMode searchFrameMode)
		{
			if (UserDataCompiler.Parse(m_searchSettings))
			{
				m_searchFrameEventArgs.Filters = m_searchSettings.AddressAndService;
				m_searchFrameEventArgs.Matrix = m_searchSettings.SearchData.Data;

				m_searchFrameEventArgs.SearchMode = searchFrameMode;

				m_searchFrameEventArgs.UserDataNumberLines = m_searchSettings.SearchData.NumberLines;
				m_searchFrameEventArgs.UserDataActPos = m_searchSettings.SearchData.ActPosition;
				m_searchFrameEventArgs.UserDataLength = m_searchSettings.SearchData.Length;
				m_searchFrameEventArgs.UserDataType = m_searchSettings.SearchData.Type;
				SearchFrame(this, m_searchFrameEventArgs);
			}
			else
			{
				MessageBox.Show(Translation.StgSearchMsgDataUserCondition, Translation.StgFrmMsgAttention, MessageBoxButtons.OK, MessageBoxIcon.Hand);

				return ;
			}

		}
		/// <summary>
		/// Fills the request the same way as FindFrame, but sets no SearchMode and raises no event;
		/// Initialize calls it.
		/// </summary>
		private void InitSearchFrame()
		{
			if (UserDataCompiler.Parse(m_searchSettings))
			{
				m_searchFrameEventArgs.Filters = m_searchSettings.AddressAndService;
				m_searchFrameEventArgs.Matrix = m_searchSettings.SearchData.Data;

				m_searchFrameEventArgs.UserDataNumberLines = m_searchSettings.SearchData.NumberLines;
				m_searchFrameEventArgs.UserDataActPos = m_searchSettings.SearchData.ActPosition;
				m_searchFrameEventArgs.UserDataLength = m_searchSettings.SearchData.Length;
				m_searchFrameEventArgs.UserDataType = m_searchSettings.SearchData.Type;
			}
			else
			{
				MessageBox.Show(Translation.StgSearchMsgDataUserCondition, Translation.StgFrmMsgAttention, MessageBoxButtons.OK, MessageBoxIcon.Hand);

				return;
			}
		}

		/// <summary>
		/// Switches the form and content panel to grow-and-shrink autosize and starts with Save
		/// disabled. It subscribes one shared handler to every control's Changed event. The mode's
		/// OnLoad runs after base.OnLoad and may set the star from a comparison with the last used
		/// search.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			SuspendLayout();

			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			AutoSize = true;
			pnlContent.SuspendLayout();
			pnlContent.AutoSize = true;
			pnlContent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			pnlContent.ResumeLayout();

			ResumeLayout();
			tsBtnSave.Enabled = false;
			EventHandler<EventArgs<Boolean>> titleChanged = new EventHandler<EventArgs<Boolean>>(OnTitleChanged);
			generalControl.Changed += titleChanged;
			addressesControl.Changed += titleChanged;
			fdlControl.Changed += titleChanged;
			dpControl.Changed += titleChanged;
			userDataControl.Changed += titleChanged;
			base.OnLoad(e);
			m_optionMode.OnLoad();
		}

		private void tcSettings_SelectedIndexChanged(object sender, EventArgs e)
		{
			// sender is the tab control itself, so this refreshes the tab just selected.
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
		/// Does nothing without a SearchFrame subscriber. Valid pending changes become the new
		/// backup with flags cleared. Invalid data still reaches FindPreviousFrame, which parses
		/// again and warns.
		/// </summary>
		private void btnFindPrevious_Click(object sender, EventArgs e)
		{
			if (SearchFrame != null)
			{
				if (IsChanged)
				{
					if (ValidateUserData())
					{
						SaveToBackup();
						ResetAllIsChangedFlags(false);
					}
				}
				FindPreviousFrame();
			}
		}

		/// <summary>
		/// Same flow as the Previous button, ending in a forward search.
		/// </summary>
		private void btnFindNext_Click(object sender, EventArgs e)
		{
			if (SearchFrame != null)
			{
				if (IsChanged)
				{
					if (ValidateUserData())
					{
						SaveToBackup();
						ResetAllIsChangedFlags(false);
					}
				}
				FindNextFrame();
			}
		}

		/// <summary>
		/// Sets m_isClosed so the worker loop exits, requests cancellation, and pumps messages
		/// until the worker finishes, which also lets a waiting Hold loop return.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			m_isClosed = true;
			if (bkgWorkerTask.IsBusy)
			{
				bkgWorkerTask.CancelAsync();
			}			
			while (bkgWorkerTask.IsBusy)
			{
				Application.DoEvents();
			}
		}

		private void bkgWorkerTask_DoWork(object sender, DoWorkEventArgs e)
		{
			// Only the UI thread pumps messages (Hold); the worker just waits for the form to close.
			while (!m_isClosed)
			{
				// Polls every 10 ms; CancelAsync alone does not end this loop, only m_isClosed
				// does.
				System.Threading.Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Each control passes its changed state: true adds the star and enables Save, false
		/// removes both.
		/// </summary>
		private void OnTitleChanged(object sender, EventArgs<Boolean> e)
		{
			StarToTitle(e.Object);
		}
		#endregion private methods

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolStripSettings = new System.Windows.Forms.ToolStrip();
			this.tsBtnOpen = new System.Windows.Forms.ToolStripButton();
			this.tsBtnSave = new System.Windows.Forms.ToolStripButton();
			this.tsBtnSaveAs = new System.Windows.Forms.ToolStripButton();
			this.tcSettings = new System.Windows.Forms.TabControl();
			this.tpGeneral = new System.Windows.Forms.TabPage();
			this.generalControl = new GeneralControl();
			this.tpAddresses = new System.Windows.Forms.TabPage();
			this.addressesControl = new AddressesControl();
			this.tpFDL = new System.Windows.Forms.TabPage();
			this.fdlControl = new FDLControl();
			this.tpDP = new System.Windows.Forms.TabPage();
			this.dpControl = new DPControl();
			this.tpUserData = new System.Windows.Forms.TabPage();
			this.userDataControl = new UserDataControl();
			this.btnFindNext = new System.Windows.Forms.Button();
			this.btnFindPrevious = new System.Windows.Forms.Button();
			this.bkgWorkerTask = new System.ComponentModel.BackgroundWorker();
			this.pnlContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.toolStripSettings.SuspendLayout();
			this.tcSettings.SuspendLayout();
			this.tpGeneral.SuspendLayout();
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
			this.pnlContent.Size = new System.Drawing.Size(674, 401);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 426);
			this.pnlButtons.Size = new System.Drawing.Size(674, 42);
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
			this.generalControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.generalControl.FastCheckLocation = new System.Drawing.Point(8, 8);
			this.generalControl.FastCheckSize = new System.Drawing.Size(632, 172);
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
			// btnFindNext
			// 
			this.btnFindNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFindNext.Location = new System.Drawing.Point(343, 6);
			this.btnFindNext.Name = "btnFindNext";
			this.btnFindNext.Size = new System.Drawing.Size(100, 28);
			this.btnFindNext.TabIndex = 12;
			this.btnFindNext.Text = "<Find Next>";
			this.btnFindNext.UseVisualStyleBackColor = true;
			this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
			// 
			// btnFindPrevious
			// 
			this.btnFindPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFindPrevious.Location = new System.Drawing.Point(232, 6);
			this.btnFindPrevious.Name = "btnFindPrevious";
			this.btnFindPrevious.Size = new System.Drawing.Size(100, 28);
			this.btnFindPrevious.TabIndex = 11;
			this.btnFindPrevious.Text = "<Find Previous>";
			this.btnFindPrevious.UseVisualStyleBackColor = true;
			this.btnFindPrevious.Click += new System.EventHandler(this.btnFindPrevious_Click);
			// 
			// bkgWorkerTask
			// 
			this.bkgWorkerTask.WorkerSupportsCancellation = true;
			this.bkgWorkerTask.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkgWorkerTask_DoWork);
			// 
			// SearchSettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(674, 468);
			this.Controls.Add(this.toolStripSettings);
			this.Name = "SearchSettingsForm";
			this.Text = "<Search Settings Form>";
			this.Controls.SetChildIndex(this.toolStripSettings, 0);
			this.Controls.SetChildIndex(this.pnlButtons, 0);
			this.Controls.SetChildIndex(this.pnlContent, 0);
			this.pnlContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.toolStripSettings.ResumeLayout(false);
			this.toolStripSettings.PerformLayout();
			this.tcSettings.ResumeLayout(false);
			this.tpGeneral.ResumeLayout(false);
			this.tpAddresses.ResumeLayout(false);
			this.tpFDL.ResumeLayout(false);
			this.tpDP.ResumeLayout(false);
			this.tpUserData.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion


		#region SubClasses

		/// <summary>
		/// Base of the mode strategies. It holds the owning form and gives no-op defaults, so a
		/// state overrides only what its mode changes; Initialize is the one required member.
		/// </summary>
		private abstract class OptionState
		{
			protected readonly SearchSettingsForm m_searchSettingsForm;

			public abstract Boolean Initialize();

			protected OptionState(SearchSettingsForm searchSettingsForm)
			{
				m_searchSettingsForm = searchSettingsForm;
			}

			public virtual void Open(String searchFileName) {}
			public virtual void OnLoad() {}
			public virtual Boolean Save() { return true; }
			public virtual void EnableSaveBtn(Boolean bEnabled) {}
			public virtual Boolean ValidateFields() { return true; }
		}

		/// <summary>
		/// Behaviour for editing a settings file: Add starts untitled, Edit shows the file name,
		/// and both hide the Find buttons.
		/// </summary>
		private class EditModeState : OptionState
		{
			private readonly EditMode m_editMode;

			public EditModeState(SearchSettingsForm searchSettingsForm, ValueType valueType)
				: base(searchSettingsForm)
			{
				m_editMode = (EditMode)valueType;
			}

			public override Boolean Initialize()
			{
				switch (m_editMode)
				{
					case EditMode.Add:
						m_searchSettingsForm.m_title = Translation.StgSearchUntitled;
						m_searchSettingsForm.Icon = Resources.Images.TriggerIcon;
						break;
					case EditMode.Edit:
						m_searchSettingsForm.m_title = String.Format("{0} - {1}", Translation.StgSearchEditTxt, Path.GetFileName(m_searchSettingsForm.m_searchFileName));
						m_searchSettingsForm.Icon = Icon.FromHandle(Resources.Images.Search.GetHicon());
						break;
				}
				m_searchSettingsForm.btnFindPrevious.Hide();
				m_searchSettingsForm.btnFindNext.Hide();

				return true;
			}

			/// <summary>
			/// Both edit modes adopt the newly opened or saved file; afterwards, an Add form saves
			/// straight to it instead of asking for a path.
			/// </summary>
			public override void Open(String searchFileName)
			{
				switch (m_editMode)
				{
					case EditMode.Edit:
					case EditMode.Add:
						m_searchSettingsForm.m_searchFileName = searchFileName;
						m_searchSettingsForm.m_title = String.Format("{0} - {1}", Translation.StgSearchEditTxt, Path.GetFileName(searchFileName));
						m_searchSettingsForm.Text = m_searchSettingsForm.m_title;

						break;
				}
			}

			/// <summary>
			/// Add with no file returns the SaveAs result directly, since SaveAs clears flags
			/// itself on success.
			/// </summary>
			public override Boolean Save()
			{
				if (m_searchSettingsForm.m_searchSettings == null)
				{
					return false;
				}

				Boolean ok = false;

				switch (m_editMode)
				{
					case EditMode.Add:
						if (m_searchSettingsForm.m_searchFileName.Equals(String.Empty))
						{
							return m_searchSettingsForm.SaveAs();
						}
						else
						{
							ok = m_searchSettingsForm.SaveToFile(m_searchSettingsForm.m_searchSettings, m_searchSettingsForm.m_searchFileName);
						}
						break;
					case EditMode.Edit:
						ok = m_searchSettingsForm.SaveToFile(m_searchSettingsForm.m_searchSettings, m_searchSettingsForm.m_searchFileName);
						break;
				}

				if (ok)
				{
					m_searchSettingsForm.ResetAllIsChangedFlags(false);
				}

				return ok;
			}

			public override void EnableSaveBtn(Boolean bEnabled)
			{
				m_searchSettingsForm.tsBtnSave.Enabled = bEnabled;
			}

			/// <summary>
			/// In Add mode with no file yet, OK first opens Save As, and validation fails if no
			/// file name was set. SaveAs' return value is not used here; only the file name counts.
			/// </summary>
			public override Boolean ValidateFields()
			{
				if (m_editMode == EditMode.Add)
				{
					if (m_searchSettingsForm.m_searchFileName.Equals(String.Empty))
					{
						m_searchSettingsForm.SaveAs();
						if (m_searchSettingsForm.m_searchFileName.Equals(String.Empty))
						{
							return false;
						}
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Forwards every call to the state chosen by the boxed value's type: EditMode selects
		/// EditModeState, and SearchMode selects SearchModeState.
		/// </summary>
		private class OptionMode
		{
			private readonly OptionState m_optionState;

			public OptionMode(SearchSettingsForm searchSettingsForm, ValueType valueType)
			{
				if (valueType is EditMode)
				{
					m_optionState = new EditModeState(searchSettingsForm, valueType);
				}
				else if (valueType is SearchMode)
				{
					m_optionState = new SearchModeState(searchSettingsForm, valueType);
				}
			}

			public Boolean Initialize()
			{
				return m_optionState.Initialize();
			}

			public void OnLoad()
			{
				m_optionState.OnLoad();
			}

			public void Open(String searchFileName)
			{
				m_optionState.Open(searchFileName);
			}

			public Boolean Save()
			{
				return m_optionState.Save();
			}

			public void EnableSaveBtn(Boolean bEnabled)
			{
				m_optionState.EnableSaveBtn(bEnabled);
			}

			public Boolean ValidateFields()
			{
				return m_optionState.ValidateFields();
			}
		}

		/// <summary>
		/// Behaviour for running searches. Search allows editing and saving to the current file.
		/// View disables Open and Save and returns false from Initialize, which disables the tabs.
		/// </summary>
		private class SearchModeState : OptionState
		{
			private readonly SearchMode m_searchMode;

			public SearchModeState(SearchSettingsForm searchSettingsForm, ValueType valueType)
				: base(searchSettingsForm)
			{
				m_searchMode = (SearchMode)valueType;
			}

			public override Boolean Initialize()
			{
				Boolean ok = true;
				switch (m_searchMode)
				{
					case SearchMode.Search:
						// The separator is "-" only when a file name exists; without one, the
						// title is the edit text followed by blanks.
						m_searchSettingsForm.m_title = String.Format("{0} {1} {2}", Translation.StgSearchEditTxt, !String.IsNullOrEmpty(m_searchSettingsForm.m_searchFileName) ? "-" : " ", Path.GetFileName(m_searchSettingsForm.m_searchFileName));
						break;
					case SearchMode.View:
						ok = false;
						m_searchSettingsForm.m_title = Translation.StgSearchViewTxt;
						m_searchSettingsForm.tsBtnOpen.Enabled = false;
						m_searchSettingsForm.tsBtnSave.Enabled = false;
						break;
				}
				m_searchSettingsForm.Icon = Icon.FromHandle(Resources.Images.Search.GetHicon());
				return ok;
			}

			/// <summary>
			/// In Search mode, compares the current addresses with the last used search for this
			/// file and shows the star, enabling Save, when they differ.
			/// </summary>
			public override void OnLoad()
			{
				switch (m_searchMode)
				{
					case SearchMode.Search:
						var settings = m_searchSettingsForm.m_searchSettings;
						var lastUsed = SearchSettings.GetLastUsedSearch(m_searchSettingsForm.m_searchFileName);

						var equal = ArrayHelper.Equals(settings.AddressAndService, lastUsed.AddressAndService);

						m_searchSettingsForm.StarToTitle(!equal);

						break;
				}
			}

			public override void Open(String searchFileName)
			{
				switch (m_searchMode)
				{
					case SearchMode.Search:
						m_searchSettingsForm.m_searchFileName = searchFileName;
						m_searchSettingsForm.m_title = String.Format("{0} {1} {2}", Translation.StgSearchEditTxt, !String.IsNullOrEmpty(m_searchSettingsForm.m_searchFileName) ? "-" : " ", Path.GetFileName(m_searchSettingsForm.m_searchFileName));
						m_searchSettingsForm.Text = m_searchSettingsForm.m_title;
						break;
				}
			}

			public override void EnableSaveBtn(Boolean bEnabled)
			{
				m_searchSettingsForm.tsBtnSave.Enabled = bEnabled;
			}

			/// <summary>
			/// Only Search mode writes, and only to an existing file; in View mode ok stays false.
			/// </summary>
			public override Boolean Save()
			{
				if (m_searchSettingsForm.m_searchSettings == null)
				{
					return false;
				}

				Boolean ok = false;

				switch (m_searchMode)
				{
					case SearchMode.Search:
						ok = m_searchSettingsForm.SaveToFile(m_searchSettingsForm.m_searchSettings, m_searchSettingsForm.m_searchFileName);
						break;
				}

				if (ok)
				{
					m_searchSettingsForm.ResetAllIsChangedFlags(false);
				}

				return ok;
			}
		}

		#endregion
	}
}
