/*
 * Edits a list of at most four user data search entries shown in a grid, backed by either trigger
 * or search settings. Initialize or Update wraps the settings object in the nested UserData class,
 * which picks a state class and exposes a UserDataSettings working copy. The Load handler then
 * fills the combo boxes, the grid rows and the enable-checkbox binding from that copy. The Add,
 * Remove and Update buttons move values between the input controls, the grid rows and the working
 * copy, and grid row i always shows UserDataArray[i]. ValidateFields requires every entry to have
 * Values before it copies the working copy back into the wrapped settings, and CancelEdit restores
 * a clone taken at BeginEdit.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

using TorsaZo.Logger;
using TorsaZo.Configuration.Definitions;

using TorsaZo.Configuration.UserData;
using TorsaZo.Configuration;

using TorsaZo.Core.MultiLanguage;
using TorsaZo.Core.CustomEventArgs;

using Translation = TorsaZo.Resources.Translation;
using Helpers = TorsaZo.Utils.Helpers;
using Sys = System;
using Drawing = System.Drawing;

namespace TorsaZo.Core.Settings
{
    /// <summary>
    /// User Data control for search configuration settings.
    /// </summary>
    public class UserDataControl : SettingsControl, IMultiLanguage, IEditableEntity
    {
        /// <summary>
        /// Cap on grid rows: EnableButtons turns Add off once the grid holds this many rows, and
        /// SelectIncompleteRow only selects an index below it.
        /// </summary>
        private const int USER_DATA_GRID_ROWS = 4;

        /// <summary>
        /// Logs exceptions caught in ValidateFields and in the checkbox click handler.
        /// </summary>
        private readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(UserDataControl));

        /// <summary>
        /// Fixed choices for the data type combo. SetDateTypeSource shows Description and returns
        /// EnumValue as SelectedValue.
        /// </summary>
        private readonly EnumDescriptor[] m_dataType = { new EnumDescriptor(ColumnDataType.DATA_TYPE_UINT8), new EnumDescriptor(ColumnDataType.DATA_TYPE_UINT16) };
        /// <summary>
        /// Fixed choices for the operator combo, bound the same way by SetOperatorSource.
        /// </summary>
        private readonly EnumDescriptor[] m_operator = { new EnumDescriptor(ColumnOperator.OPERATOR_IN_RANGE), new EnumDescriptor(ColumnOperator.OPERATOR_OUT_OF_RANGE) };
        /// <summary>
        /// Fixed choices for the type combo, bound the same way by SetTypeSource.
        /// </summary>
        private readonly EnumDescriptor[] m_type = { new EnumDescriptor(ColumnType.TYPE_INPUT), new EnumDescriptor(ColumnType.TYPE_OUTPUT) };

        /// <summary>
        /// Clone taken by SaveToBackup. CancelEdit writes it into the wrapped settings object.
        /// </summary>
        private UserDataSettings m_bkpUserDataSettings;

        /// <summary>
        /// Index of the first entry with empty Values. ValidateGridRows sets it, Initialize and
        /// Update reset it to 0, and SelectIncompleteRow moves the grid to it.
        /// </summary>
        private int m_incompleteRowPosition;
        /// <summary>
        /// True from BeginEdit until EndEdit or CancelEdit, so a repeated BeginEdit keeps the first
        /// backup.
        /// </summary>
        private bool m_isInEdit;
        /// <summary>
        /// Holds the link to the caller's settings object; m_userDataSettings is read from it.
        /// </summary>
        private UserData m_userData;
        private UserDataSettings m_userDataSettings;
        /// <summary>
        /// True only while the Load handler fills the grid and binds the checkbox, so the checkbox
        /// value set by binding does not raise OnChanged.
        /// </summary>
        private bool m_isLoading;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView userDataGrid;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.GroupBox gbSearchConfig;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.TextBox txtValues;
        private System.Windows.Forms.ComboBox cmbOperator;
        private System.Windows.Forms.ComboBox cmbDataType;
        private System.Windows.Forms.Label lblValues;
        private System.Windows.Forms.Label lblDataPosition;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.Label lblDataType;
        private System.Windows.Forms.ErrorProvider errorProvider;
        public System.Windows.Forms.CheckBox chkEnableDataOption;
        private System.Windows.Forms.NumericUpDown numDataPosition;
        private System.Windows.Forms.Button btnUpdate;

        public UserDataControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with resource strings; column headers are
        /// translated separately in SetUserDataGridColumnsStyle.
        /// </summary>
        public void Translate()
        {
            gbSearchConfig.Text = Translation.SettingsSearchConfig;

            lblDataType.Text = Translation.SettingsDataType;
            lblOperator.Text = Translation.SettingsOperator;
            lblValues.Text = Translation.SettingsValues;
            lblDataPosition.Text = Translation.SettingsDataPosition;

            btnAdd.Text = Translation.StgAddrAdd;
            btnRemove.Text = Translation.StgAddrRemove;
            btnUpdate.Text = Translation.StgAddrUpdate;
        }

        #region IEditableEntity Members

        /// <summary>
        /// The backup is taken only when entering edit mode, so a second BeginEdit before EndEdit
        /// or CancelEdit does not overwrite the snapshot with edited data.
        /// </summary>
        public void BeginEdit()
        {
            if (!m_isInEdit)
            {
                m_isInEdit = true;
                SaveToBackup();
            }
        }

        /// <summary>
        /// Only leaves edit mode: the edited working copy stays as it is, and the result is always
        /// true.
        /// </summary>
        public bool EndEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
            }

            return true;
        }

        /// <summary>
        /// Does nothing outside edit mode. Inside it, pushes the snapshot taken by BeginEdit into
        /// the wrapped settings object through the state's Update.
        /// </summary>
        public void CancelEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
                m_userData.Update(m_bkpUserDataSettings);
            }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Initialize the User Data control.
        /// </summary>
        public bool Initialize(object settings)
        {
            // Columns are built and styled before any settings are read; rows are filled later by
            // the Load handler.
            CreateGridColumns();
            SetUserDataGridColumnsStyle();

            // Only a TriggerSettingsUserData or a SearchSettingsUserData gives UserData a state to
            // read from.
            m_userData = new UserData(settings);
            m_userDataSettings = m_userData.UserDataSettings;

            if (m_userDataSettings != null)
            {
                // SelectIncompleteRow targets the first row until ValidateGridRows finds an empty
                // one.
                m_incompleteRowPosition = 0;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Update User Data configuration.
        /// </summary>
        public bool Update(object settings)
        {
            // Unlike Initialize, this takes a fresh backup and rebuilds the rows at once, so a
            // later CancelEdit restores the newly supplied values.
            m_userData = new UserData(settings);
            m_userDataSettings = m_userData.UserDataSettings;

            if (m_userDataSettings != null)
            {
                m_incompleteRowPosition = 0;
                SaveToBackup();

                // Rebinds the checkbox to the new working copy, then replaces every grid row with
                // its entries.
                ResetUserDataEntries();

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Validates all input fields.
        /// </summary>
        /// <returns>True if all  fields are validated; otherwise, False.</returns>
        public bool ValidateFields()
        {
            try
            {
                // On a false result, m_incompleteRowPosition points at the offending row for
                // SelectIncompleteRow, and nothing is copied to the wrapped settings.
                if (!ValidateGridRows())
                    return false;

                //Update the underlying user data settings
                m_userData.Update(m_userDataSettings);
            }
            catch (Exception exception)
            {
                // Any exception from validation or from the copy is logged and reported as a
                // failed validation.
                m_logger.Publish(exception, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel, new int[0]);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Selects the grid row that is incomplete.
        /// </summary>
        public void SelectIncompleteRow()
        {
            // Keeps the index within 0..3. Example: ValidateGridRows found row 2 empty, so row 2
            // becomes current, its fields load into the inputs through SelectionChanged, and
            // VerifyIncompleteRow flags the empty Values box.
            if (m_incompleteRowPosition > -1 && m_incompleteRowPosition < USER_DATA_GRID_ROWS)
            {
                userDataGrid.CurrentCell = userDataGrid.Rows[m_incompleteRowPosition].Cells[0];
                VerifyIncompleteRow();
            }
        }

        /// <summary>
        /// Save the general settings backup.
        /// </summary>
        public void SaveToBackup()
        {
            //Create backup of UserDataSettings for recovery
            m_bkpUserDataSettings = (UserDataSettings)m_userDataSettings.Clone();
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Load the user data entries.
        /// </summary>
        private void LoadUserGridData()
        {
            // Clears first, so calling this again does not duplicate rows.
            ClearUserDataEntries();
            AddUserDataEntries();
        }

        /// <summary>
        /// Creates the grid columns.
        /// </summary>
        private void CreateGridColumns()
        {
            // The column order here must match the argument order of CreateCells in AddGridRow and
            // SetValues in UpdateGridFromCtrls: X, Active, DataType, Operator, Offset, Type,
            // Values. The click handler also relies on the checkbox being column 0 and Active
            // being column 1.
            userDataGrid.Columns.Clear();

            // The true argument makes the checkbox column three-state.
            userDataGrid.Columns.Add(new DataGridViewCheckBoxColumn(true));
            userDataGrid.Columns[0].Name = UserDataGridColumns.X.ToString();

            userDataGrid.Columns.Add(UserDataGridColumns.Active.ToString(), string.Empty);

            userDataGrid.Columns.Add(UserDataGridColumns.DataType.ToString(), string.Empty);
            userDataGrid.Columns.Add(UserDataGridColumns.Operator.ToString(), string.Empty);
            userDataGrid.Columns.Add(UserDataGridColumns.Offset.ToString(), string.Empty);
            userDataGrid.Columns.Add(UserDataGridColumns.Type.ToString(), string.Empty);
            // Add returns the new column's index. Only the last column, Values, fills the leftover
            // width.
            int index = userDataGrid.Columns.Add(UserDataGridColumns.Values.ToString(), string.Empty);

            if (index != -1)
            {
                userDataGrid.Columns[index].AutoSizeMode = (DataGridViewAutoSizeColumnMode.Fill);
            }
        }

        /// <summary>
        /// Sets the UserDataGrid columns style.
        /// </summary>
        private void SetUserDataGridColumnsStyle()
        {
            // Styles only the columns whose names match a public property of UserDataDefinition.
            // Each width is the numeric value of the UserDataGridColumns member of that name, so
            // the enum doubles as a width table. Enum.Parse finds a member because every column
            // name came from that enum's ToString.
            Type typeInfo = typeof(UserDataDefinition);
            PropertyInfo[] properties = typeInfo.GetProperties();
            foreach (PropertyInfo property in properties)
            {
                if (userDataGrid.Columns.Contains(property.Name))
                {
                    DataGridViewColumn dataGridViewColumn = userDataGrid.Columns[property.Name];

                    dataGridViewColumn.Width = (int)Enum.Parse(typeof(UserDataGridColumns), property.Name);
                    dataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    // Header and tooltip both use the resource string keyed by the column name.
                    dataGridViewColumn.HeaderText = Helpers.TranslationHelper.GetResourceString(Translation.ResourceManager, dataGridViewColumn.Name);
                    dataGridViewColumn.ToolTipText = Helpers.TranslationHelper.GetResourceString(Translation.ResourceManager, dataGridViewColumn.Name);
                }
            }
        }

        /// <summary>
        /// Remove all settings gridview entries.
        /// </summary>
        public void ClearUserDataEntries()
        {
            // Public, and removes only grid rows; the working copy keeps its entries.
            userDataGrid.Rows.Clear();
        }

        /// <summary>
        /// Add all user data entries to grid.
        /// </summary>
        private void AddUserDataEntries()
        {
            // Rows are added in array order, so row index i shows UserDataArray[i].
            // RemoveUserDataGridRow and the checkbox click handler depend on that match.
            foreach (UserDataDefinition userDataDef in m_userDataSettings.UserDataArray)
                AddGridRow(userDataDef);
        }

        /// <summary>
        /// Reset the user data entries, updates the grid form controls with the data.
        /// </summary>
        private void ResetUserDataEntries()
        {
            // Used by Update; the Load handler calls LoadUserGridData and BindControls separately.
            BindControls();
            ClearUserDataEntries();
            AddUserDataEntries();
        }

        /// <summary>
        /// Add new gridview row.
        /// </summary>
        /// <param name="userDataDef">The UserData definition to create a row.</param>
        private int AddGridRow(UserDataDefinition userDataDef)
        {
            // Each row keeps its definition in Tag, so selecting the row can load its fields back
            // into the inputs. Enum fields are shown as ProtocolHelper.GetString text.
            DataGridViewRow row = new DataGridViewRow();

            row.CreateCells(userDataGrid, userDataDef.X, ProtocolHelper.GetString(userDataDef.Active),
                                            ProtocolHelper.GetString(userDataDef.DataType), ProtocolHelper.GetString(userDataDef.Operator), userDataDef.Offset,
                                            ProtocolHelper.GetString(userDataDef.Type), userDataDef.Values);
            row.Tag = userDataDef;

            return userDataGrid.Rows.Add(row);
        }

        /// <summary>
        /// Set the date type values to control and bind it selectively.
        /// </summary>
        private void SetDateTypeSource()
        {
            // SelectedValue yields the EnumValue, which AddUserDataGridRow and UpdateGridFromCtrls
            // turn into a string.
            cmbDataType.DataSource = m_dataType;
            cmbDataType.DisplayMember = "Description";
            cmbDataType.ValueMember = "EnumValue";
        }

        /// <summary>
        /// Set the operator values to control and bind it selectively.
        /// </summary>
        private void SetOperatorSource()
        {
            cmbOperator.DataSource = m_operator;
            cmbOperator.DisplayMember = "Description";
            cmbOperator.ValueMember = "EnumValue";
        }

        /// <summary>
        /// Set the type values to control and bind it selectively.
        /// </summary>
        private void SetTypeSource()
        {
            cmbType.DataSource = m_type;
            cmbType.DisplayMember = "Description";
            cmbType.ValueMember = "EnumValue";
        }

        /// <summary>
        /// Bind UI controls to data providers.
        /// </summary>
        private void BindControls()
        {
            // With no wrapper or no settings, only the button states are refreshed.
            if (m_userData != null)
            {
                if (m_userData.UserDataSettings != null)
                {
                    // Binds to the working copy. Existing bindings are cleared first because
                    // adding a second binding for Checked throws ArgumentException when this runs
                    // again from Update.
                    BindingSource userDataSettingsBinder = new BindingSource(m_userDataSettings, null);

                    chkEnableDataOption.DataBindings.Clear();
                    chkEnableDataOption.DataBindings.Add("Checked", userDataSettingsBinder, "IsUserDataChecked");
                }
            }

            //Enable/Disable buttons
            EnableButtons();
        }

        /// <summary>
        /// Adds a user data grid row and the corresponding user data entry.
        /// The UI is updated with the new user data.
        /// </summary>
        private void AddUserDataGridRow()
        {
            // New entries start checked and active, and their other fields come from the current
            // input controls. Each enum field is set through the definition's indexer, keyed by
            // the field's current value, using the combo's EnumValue as a string.
            UserDataDefinition userData = new UserDataDefinition();

            userData.X = true;
            userData.Active = ColumnActive.ACTIVE_YES;

            userData[userData.DataType] = cmbDataType.SelectedValue.ToString();
            userData[userData.Operator] = cmbOperator.SelectedValue.ToString();
            userData.Offset = numDataPosition.Value.ToString();
            userData[userData.Type] = cmbType.SelectedValue.ToString();
            userData.Values = txtValues.Text;

            // The grid row and the settings entry are created from the same definition object, and
            // the new row becomes current.
            int cellRow = AddGridRow(userData);

            //Select the new grid row
            userDataGrid.CurrentCell = userDataGrid.Rows[cellRow].Cells[0];

            //Add the new UserData entry
            m_userDataSettings.Add(userData);

            // Flags txtValues if the new entry was added with empty Values.
            VerifyIncompleteRow();

            //Enable/Disable buttons
            EnableButtons();
        }

        /// <summary>
        /// Removes a user data grid row and the corresponding user data entry.
        /// The UI is updated with new user data.
        /// </summary>
        private void RemoveUserDataGridRow()
        {
            // The settings entry is removed before the grid row because the index is read from
            // SelectedRows[0] both times. Removing the grid row first would change the selection,
            // so the second read would point at another row or at none.
            if (userDataGrid.SelectedRows.Count > 0)
            {
                m_userDataSettings.RemoveAt(userDataGrid.SelectedRows[0].Index);
                userDataGrid.Rows.RemoveAt(userDataGrid.SelectedRows[0].Index);
            }

            //Enable/Disable buttons
            EnableButtons();
        }

        /// <summary>
        /// Gets the selected user data and updates in the controls.
        /// </summary>
        private void UpdateCtrlsWithData()
        {
            // FullRowSelect with MultiSelect off allows at most one selected row.
            if (userDataGrid.SelectedRows.Count > 0)
            {
                DataGridViewRow selectedRow = userDataGrid.SelectedRows[0];

                if (selectedRow.Tag != null)
                {
                    if (selectedRow.Tag is UserDataDefinition)
                    {
                        UserDataDefinition userData = (UserDataDefinition)selectedRow.Tag;

                        // FindString matches items whose display text starts with the given text;
                        // a miss returns -1, which clears the selection.
                        cmbDataType.SelectedIndex = cmbDataType.FindString(ProtocolHelper.GetString(userData.DataType));
                        cmbOperator.SelectedIndex = cmbOperator.FindString(ProtocolHelper.GetString(userData.Operator));
                        // Offset is stored as text. It must parse as a decimal within
                        // numDataPosition's range of 0 to 243, or Parse or the Value setter
                        // throws.
                        numDataPosition.Value = decimal.Parse(userData.Offset);
                        cmbType.SelectedIndex = cmbType.FindString(ProtocolHelper.GetString(userData.Type));
                        txtValues.Text = userData.Values;

                        VerifyIncompleteRow();
                    }
                }
            }
        }

        /// <summary>
        /// Updates the grid row with the new user data.
        /// </summary>
        private void UpdateGridFromCtrls()
        {
            // Writes the inputs into the definition held in the selected row's Tag, then redraws
            // the row from it.
            if (userDataGrid.SelectedRows.Count > 0)
            {
                DataGridViewRow selectedRow = userDataGrid.SelectedRows[0];

                if (selectedRow.Tag != null)
                {
                    if (selectedRow.Tag is UserDataDefinition)
                    {
                        UserDataDefinition userData = (UserDataDefinition)selectedRow.Tag;

                        userData[userData.DataType] = cmbDataType.SelectedValue.ToString();
                        userData[userData.Operator] = cmbOperator.SelectedValue.ToString();
                        userData.Offset = numDataPosition.Value.ToString();
                        userData[userData.Type] = cmbType.SelectedValue.ToString();
                        userData.Values = txtValues.Text;

                        // Same column order as CreateGridColumns.
                        selectedRow.SetValues(userData.X, ProtocolHelper.GetString(userData.Active),
                                                            ProtocolHelper.GetString(userData.DataType), ProtocolHelper.GetString(userData.Operator), userData.Offset,
                                                            ProtocolHelper.GetString(userData.Type), userData.Values);

                        VerifyIncompleteRow();
                    }
                }
            }

        }

        /// <summary>
        /// Verifies if the Values are filled or not. If not the control receive a highlight.
        /// </summary>
        private void VerifyIncompleteRow()
        {
            // An empty box is flagged only while the grid has rows, and focus moves to it. Any
            // non-empty text clears every error on the provider.
            if (txtValues.Text.Equals(string.Empty))
            {
                if (userDataGrid.Rows.Count > 0)
                {
                    errorProvider.SetIconAlignment(txtValues, ErrorIconAlignment.MiddleLeft);
                    errorProvider.SetError(txtValues, Translation.MsgValuesFieldMandatory);
                    txtValues.Focus();
                }
            }
            else
            {
                errorProvider.Clear();
            }
        }

        /// <summary>
        /// Enables the buttons.
        /// </summary>
        private void EnableButtons()
        {
            // With 4 rows, Add is off and Remove is on; with 0 rows, only Add is on; with 1 to 3
            // rows, both are on. Update is turned off in every case until an input changes.
            if (userDataGrid.Rows.Count == USER_DATA_GRID_ROWS)
            {
                btnAdd.Enabled = false;
                btnRemove.Enabled = true;
            }
            else if (userDataGrid.Rows.Count == 0)
            {
                btnAdd.Enabled = true;
                btnRemove.Enabled = false;
            }
            else
            {
                btnAdd.Enabled = true;
                btnRemove.Enabled = true;
            }

            btnUpdate.Enabled = false;
        }

        /// <summary>
        /// Validades settings grid rows.
        /// </summary>
        private bool ValidateGridRows()
        {
            // Stops at the first entry with empty Values and records its index. Example: Values of
            // "5", "" and "" give m_incompleteRowPosition 1.
            for (int i = 0; i < m_userDataSettings.UserDataArray.Length; i++)
            {
                UserDataDefinition userDataDef = m_userDataSettings.UserDataArray[i];

                if (userDataDef.Values.Equals(string.Empty))
                {
                    m_incompleteRowPosition = i;
                    return false;
                }
            }

            // With no entries, the enable checkbox is cleared. ValidateChildren then runs
            // validation, so the checkbox binding, which updates on validation by default, writes
            // false into IsUserDataChecked.
            if (m_userDataSettings.UserDataArray.Length == 0)
            {
                chkEnableDataOption.Checked = false;
                this.ValidateChildren();
            }

            return true;
        }
        #endregion

        #region Events
        /// <summary>
        /// Combo sources are set first because filling the grid can raise SelectionChanged, whose
        /// handler looks up items in those combos. m_isLoading brackets the grid load and the
        /// binding, so CheckedChanged raised by binding does not report a change.
        /// </summary>
        private void UserDataControl_Load(object sender, EventArgs e)
        {
            try
            {
                SetDateTypeSource();
                SetOperatorSource();
                SetTypeSource();

                m_isLoading = true;
                LoadUserGridData();
                BindControls();
                m_isLoading = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each button applies its action first and then reports the change through OnChanged.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddUserDataGridRow();
            OnChanged(new EventArgs<bool>(true));
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            RemoveUserDataGridRow();
            OnChanged(new EventArgs<bool>(true));
        }

        /// <summary>
        /// UpdateGridFromCtrls leaves the button state alone, so Update is turned off here until an
        /// input changes again.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            UpdateGridFromCtrls();
            btnUpdate.Enabled = false;
            OnChanged(new EventArgs<bool>(true));
        }

        /// <summary>
        /// The grid is read-only, so the checkbox in column 0 does not toggle by itself. This
        /// handler flips it, sets the Active text in column 1, and mirrors both values into
        /// UserDataArray at the same row index. Example: clicking a checked row unchecks it, shows
        /// ACTIVE_NO and stores ACTIVE_NO with X false.
        /// </summary>
        private void userDataGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 0)
                {
                    if (e.RowIndex < userDataGrid.Rows.Count)
                    {
                        DataGridViewCell selectedCell = userDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];

                        // Only bool cell values are toggled; any other value is left alone.
                        if (selectedCell.Value is System.Boolean)
                        {
                            if ((System.Boolean)selectedCell.Value)
                            {
                                userDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = Translation.ACTIVE_NO;
                                m_userDataSettings.UserDataArray[e.RowIndex].Active = ColumnActive.ACTIVE_NO;
                            }
                            else
                            {
                                userDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = Translation.ACTIVE_YES;
                                m_userDataSettings.UserDataArray[e.RowIndex].Active = ColumnActive.ACTIVE_YES;
                            }

                            selectedCell.Value = !((System.Boolean)selectedCell.Value);
                            m_userDataSettings.UserDataArray[e.RowIndex].X = (System.Boolean)selectedCell.Value;
                            OnChanged(new EventArgs<bool>(true));
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged, and the click is ignored.
                m_logger.Publish(exception, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel, new int[0]);
            }
        }

        /// <summary>
        /// Forwards to the click handler only when the event reports a single click.
        /// </summary>
        private void userDataGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Clicks == 1)
                userDataGrid_CellMouseClick(sender, e);
        }

        /// <summary>
        /// Loading the row into the inputs fires their change handlers, which turn Update on. It is
        /// turned off afterwards so that a plain selection does not look like an edit.
        /// </summary>
        private void userDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            UpdateCtrlsWithData();
            btnUpdate.Enabled = false;
        }

        /// <summary>
        /// Empty text re-checks the row and may show the error, and the first typed character
        /// clears it. Any change enables Update.
        /// </summary>
        private void txtValues_TextChanged(object sender, EventArgs e)
        {
            TextBox textbox = sender as TextBox;

            if (textbox.Text.Length == 0)
                VerifyIncompleteRow();

            if (textbox.Text.Length == 1)
                errorProvider.Clear();

            btnUpdate.Enabled = true;
        }

        /// <summary>
        /// Wired to all three combos and the position box; any change offers Update.
        /// </summary>
        private void option_Changed(object sender, EventArgs e)
        {
            btnUpdate.Enabled = true;
        }

        /// <summary>
        /// Ignores changes while m_isLoading is set, which covers the value written by binding
        /// during Load.
        /// </summary>
        private void chkEnableDataOption_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_isLoading)
            {
                OnChanged(new EventArgs<bool>(true));
            }
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns errorProvider, so both are disposed before the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.userDataGrid = new System.Windows.Forms.DataGridView();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.gbSearchConfig = new System.Windows.Forms.GroupBox();
            this.numDataPosition = new System.Windows.Forms.NumericUpDown();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.txtValues = new System.Windows.Forms.TextBox();
            this.cmbOperator = new System.Windows.Forms.ComboBox();
            this.cmbDataType = new System.Windows.Forms.ComboBox();
            this.lblValues = new System.Windows.Forms.Label();
            this.lblDataPosition = new System.Windows.Forms.Label();
            this.lblOperator = new System.Windows.Forms.Label();
            this.lblDataType = new System.Windows.Forms.Label();
            this.chkEnableDataOption = new System.Windows.Forms.CheckBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnUpdate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.userDataGrid)).BeginInit();
            this.gbSearchConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDataPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // userDataGrid
            // 
            this.userDataGrid.AllowDrop = true;
            this.userDataGrid.AllowUserToAddRows = false;
            this.userDataGrid.AllowUserToDeleteRows = false;
            this.userDataGrid.AllowUserToResizeRows = false;
            this.userDataGrid.BackgroundColor = System.Drawing.Color.White;
            this.userDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.userDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.userDataGrid.ColumnHeadersHeight = 22;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.userDataGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.userDataGrid.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.userDataGrid.Location = new System.Drawing.Point(8, 150);
            this.userDataGrid.Margin = new System.Windows.Forms.Padding(0);
            this.userDataGrid.MultiSelect = false;
            this.userDataGrid.Name = "userDataGrid";
            this.userDataGrid.ReadOnly = true;
            this.userDataGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.userDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.userDataGrid.RowHeadersVisible = false;
            this.userDataGrid.RowHeadersWidth = 10;
            this.userDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.userDataGrid.RowTemplate.Height = 18;
            this.userDataGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.userDataGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.userDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.userDataGrid.ShowCellErrors = false;
            this.userDataGrid.ShowCellToolTips = false;
            this.userDataGrid.ShowEditingIcon = false;
            this.userDataGrid.ShowRowErrors = false;
            this.userDataGrid.Size = new System.Drawing.Size(632, 120);
            this.userDataGrid.TabIndex = 11;
            this.userDataGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.userDataGrid_CellMouseClick);
            this.userDataGrid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.userDataGrid_CellMouseDoubleClick);
            this.userDataGrid.SelectionChanged += new System.EventHandler(this.userDataGrid_SelectionChanged);
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(540, 80);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(100, 23);
            this.btnRemove.TabIndex = 13;
            this.btnRemove.Text = "<Remove>";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(540, 40);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 23);
            this.btnAdd.TabIndex = 12;
            this.btnAdd.Text = "<Add>";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // gbSearchConfig
            // 
            this.gbSearchConfig.Controls.Add(this.numDataPosition);
            this.gbSearchConfig.Controls.Add(this.cmbType);
            this.gbSearchConfig.Controls.Add(this.txtValues);
            this.gbSearchConfig.Controls.Add(this.cmbOperator);
            this.gbSearchConfig.Controls.Add(this.cmbDataType);
            this.gbSearchConfig.Controls.Add(this.lblValues);
            this.gbSearchConfig.Controls.Add(this.lblDataPosition);
            this.gbSearchConfig.Controls.Add(this.lblOperator);
            this.gbSearchConfig.Controls.Add(this.lblDataType);
            this.gbSearchConfig.Location = new System.Drawing.Point(8, 34);
            this.gbSearchConfig.Margin = new System.Windows.Forms.Padding(0);
            this.gbSearchConfig.Name = "gbSearchConfig";
            this.gbSearchConfig.Padding = new System.Windows.Forms.Padding(0);
            this.gbSearchConfig.Size = new System.Drawing.Size(519, 108);
            this.gbSearchConfig.TabIndex = 10;
            this.gbSearchConfig.TabStop = false;
            this.gbSearchConfig.Text = "<Search Configuration>";
            // 
            // numDataPosition
            // 
            this.numDataPosition.Location = new System.Drawing.Point(354, 66);
            this.numDataPosition.Margin = new System.Windows.Forms.Padding(0);
            this.numDataPosition.Maximum = new decimal(new int[] {
            243,
            0,
            0,
            0});
            this.numDataPosition.Name = "numDataPosition";
            this.numDataPosition.Size = new System.Drawing.Size(63, 20);
            this.numDataPosition.TabIndex = 9;
            this.numDataPosition.ValueChanged += new System.EventHandler(this.option_Changed);
            // 
            // cmbType
            // 
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(433, 65);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(73, 21);
            this.cmbType.TabIndex = 8;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.option_Changed);
            // 
            // txtValues
            // 
            this.txtValues.Location = new System.Drawing.Point(353, 25);
            this.txtValues.Margin = new System.Windows.Forms.Padding(2);
            this.txtValues.Name = "txtValues";
            this.txtValues.Size = new System.Drawing.Size(153, 20);
            this.txtValues.TabIndex = 5;
            this.txtValues.TextChanged += new System.EventHandler(this.txtValues_TextChanged);
            // 
            // cmbOperator
            // 
            this.cmbOperator.DropDownHeight = 100;
            this.cmbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperator.DropDownWidth = 115;
            this.cmbOperator.FormattingEnabled = true;
            this.cmbOperator.IntegralHeight = false;
            this.cmbOperator.Location = new System.Drawing.Point(87, 67);
            this.cmbOperator.Margin = new System.Windows.Forms.Padding(2);
            this.cmbOperator.MaxDropDownItems = 10;
            this.cmbOperator.Name = "cmbOperator";
            this.cmbOperator.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbOperator.Size = new System.Drawing.Size(115, 21);
            this.cmbOperator.TabIndex = 6;
            this.cmbOperator.SelectedIndexChanged += new System.EventHandler(this.option_Changed);
            // 
            // cmbDataType
            // 
            this.cmbDataType.DropDownHeight = 100;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.DropDownWidth = 115;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.IntegralHeight = false;
            this.cmbDataType.Location = new System.Drawing.Point(87, 24);
            this.cmbDataType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbDataType.MaxDropDownItems = 10;
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbDataType.Size = new System.Drawing.Size(115, 21);
            this.cmbDataType.TabIndex = 4;
            this.cmbDataType.SelectedIndexChanged += new System.EventHandler(this.option_Changed);
            // 
            // lblValues
            // 
            this.lblValues.Location = new System.Drawing.Point(267, 24);
            this.lblValues.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblValues.Name = "lblValues";
            this.lblValues.Size = new System.Drawing.Size(82, 19);
            this.lblValues.TabIndex = 2;
            this.lblValues.Text = "<Values>";
            this.lblValues.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDataPosition
            // 
            this.lblDataPosition.Location = new System.Drawing.Point(267, 67);
            this.lblDataPosition.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDataPosition.Name = "lblDataPosition";
            this.lblDataPosition.Size = new System.Drawing.Size(82, 19);
            this.lblDataPosition.TabIndex = 3;
            this.lblDataPosition.Text = "<Data Position>";
            this.lblDataPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOperator
            // 
            this.lblOperator.Location = new System.Drawing.Point(8, 67);
            this.lblOperator.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(75, 19);
            this.lblOperator.TabIndex = 1;
            this.lblOperator.Text = "<Operator>";
            this.lblOperator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDataType
            // 
            this.lblDataType.Location = new System.Drawing.Point(8, 25);
            this.lblDataType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(75, 19);
            this.lblDataType.TabIndex = 0;
            this.lblDataType.Text = "<Data Type>";
            this.lblDataType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkEnableDataOption
            // 
            this.chkEnableDataOption.AutoSize = true;
            this.chkEnableDataOption.Location = new System.Drawing.Point(8, 8);
            this.chkEnableDataOption.Margin = new System.Windows.Forms.Padding(2);
            this.chkEnableDataOption.Name = "chkEnableDataOption";
            this.chkEnableDataOption.Size = new System.Drawing.Size(131, 17);
            this.chkEnableDataOption.TabIndex = 9;
            this.chkEnableDataOption.Text = "<Enable Data Option>";
            this.chkEnableDataOption.UseVisualStyleBackColor = true;
            this.chkEnableDataOption.CheckedChanged += new System.EventHandler(this.chkEnableDataOption_CheckedChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Location = new System.Drawing.Point(540, 119);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(100, 23);
            this.btnUpdate.TabIndex = 14;
            this.btnUpdate.Text = "<Update>";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // UserDataControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.userDataGrid);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.gbSearchConfig);
            this.Controls.Add(this.chkEnableDataOption);
            this.Name = "UserDataControl";
            this.Size = new System.Drawing.Size(652, 371);
            this.Load += new System.EventHandler(this.UserDataControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.userDataGrid)).EndInit();
            this.gbSearchConfig.ResumeLayout(false);
            this.gbSearchConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDataPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region UserData Types

        /// <summary>
        /// Provides access to UserData configurations given the specific state.
        /// </summary>
        private abstract class UserDataState
        {
            /// <summary>
            /// Set by each subclass constructor from the wrapped settings object.
            /// </summary>
            protected UserDataSettings m_userDataSettings;

            /// <summary>
            /// Copies the given working copy into the wrapped settings object.
            /// </summary>
            public abstract void Update(UserDataSettings userDataSettings);

            public UserDataSettings UserDataSettings { get { return m_userDataSettings; } }
        }

        /// <summary>
        /// Provides access to UserData settings for search configuration.
        /// </summary>
        private class SearchUserDataState : UserDataState
        {
            /// <summary>
            /// The caller's settings object; edits reach it only through Update.
            /// </summary>
            private readonly SearchSettingsUserData m_searchSettingsUserData;

            public SearchUserDataState(SearchSettingsUserData searchSettingsUserData)
            {
                m_searchSettingsUserData = searchSettingsUserData;
                // The working copy is built from the search settings once, at construction.
                m_userDataSettings = new UserDataSettings(searchSettingsUserData);
            }

            public override void Update(UserDataSettings userDataSettings)
            {
                // Writes the working copy's values into the object passed to the constructor.
                userDataSettings.CopyTo(m_searchSettingsUserData);
            }
        }

        /// <summary>
        /// Provides access to UserData settings for trigger search configuration.
        /// </summary>
        private class TriggerUserDataState : UserDataState
        {
            /// <summary>
            /// The caller's settings object; edits reach it only through Update.
            /// </summary>
            private readonly TriggerSettingsUserData m_triggerSettingsUserData;

            public TriggerUserDataState(TriggerSettingsUserData triggerSettingsUserData)
            {
                m_triggerSettingsUserData = triggerSettingsUserData;
                // The working copy is built from the trigger settings once, at construction.
                m_userDataSettings = new UserDataSettings(triggerSettingsUserData);
            }

            public override void Update(UserDataSettings userDataSettings)
            {
                // Writes the working copy's values into the object passed to the constructor.
                userDataSettings.CopyTo(m_triggerSettingsUserData);
            }
        }

        /// <summary>
        /// Provides access to UserData settings.
        /// </summary>
        private class UserData
        {
            private readonly UserDataState m_userDataState;

            /// <summary>
            /// TriggerSettingsUserData is tested first; any other type leaves m_userDataState
            /// unset.
            /// </summary>
            public UserData(object settings)
            {
                if (settings is TriggerSettingsUserData)
                {
                    m_userDataState = new TriggerUserDataState((TriggerSettingsUserData)settings);
                }
                else if (settings is SearchSettingsUserData)
                {
                    m_userDataState = new SearchUserDataState((SearchSettingsUserData)settings);
                }
            }

            /// <summary>
            /// Delegates to the state chosen in the constructor, which is kept for the life of this
            /// wrapper.
            /// </summary>
            public UserDataSettings UserDataSettings { get { return m_userDataState.UserDataSettings; } }

            /// <summary>
            /// Forwards to the state's Update, which copies into the wrapped settings object.
            /// </summary>
            public void Update(UserDataSettings userDataSettings)
            {
                m_userDataState.Update(userDataSettings);
            }
        }
        #endregion
    }
}
