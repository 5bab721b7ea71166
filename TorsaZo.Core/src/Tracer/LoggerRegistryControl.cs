/*
 * Edits the registry settings of a logger module picked elsewhere and writes them back. On load it
 * subscribes to PropertyChanged of each LoggerModule in ModulesManager.Instance and builds the
 * three grid columns once. A "SelectedModule" notification then binds the grid, mask box, enabled
 * check box and size spinner to that module. Each later edit flows into the module, updates the
 * error icons from the module's indexer flags and sets the Save button from IsChanged. Saving
 * calls WriteRegistry and raises TracerRegistrySaved, and Dispose removes the subscriptions made
 * at load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using TorsaZo.Core.MultiLanguage;


namespace TorsaZo.Core.Tracer
{
    /// <summary>
    /// This control provides support for logger components registry save
    /// </summary>
    /// <seealso cref="System.Windows.Forms.UserControl" />
    /// <seealso cref="TorsaZo.Core.MultiLanguage.IMultiLanguage" />
    public class LoggerRegistryControl : UserControl, IMultiLanguage
    {
        #region CONSTRUCTOR

        /// <summary>
        /// Logger registry control constructor
        /// </summary>
        public LoggerRegistryControl()
        {
            // Only builds the controls here; module subscriptions and grid columns wait for
            // OnLoad, so nothing reacts to modules before the control is loaded.
            InitializeComponent();
        }

        #endregion CONSTRUCTOR

        #region PROPERTIES

        /// <summary>
        /// The module the editors are bound to; it stays null until the first "SelectedModule"
        /// notification, and every edit handler does nothing while it is null.
        /// </summary>
        private LoggerModule SelectedModule { get; set; }

        #endregion PROPERTIES


        #region IMultiLanguage

        /// <summary>
        /// Translates this instance.
        /// </summary>
        public void Translate()
        {
            // Replaces the angle-bracket placeholder texts set in InitializeComponent with
            // resource strings; the mask box and spinner have no caption to translate.
            chkEnabled.Text = TorsaZo.Resources.Translation.TrcConfEnabledTxt;
            lblOptionsMask.Text = TorsaZo.Resources.Translation.TrcConfOptionsMaskTxt;
            lblMaxFileSize.Text = TorsaZo.Resources.Translation.TrcConfMaxFileSizeTxt;
            btnSave.Text = TorsaZo.Resources.Translation.TrcConfSaveTxt;
        }

        #endregion IMultiLanguage


        #region EVENTS

        /// <summary>
        /// Occurs when [tracer registry saved].
        /// </summary>
        public event EventHandler TracerRegistrySaved;

        #endregion EVENTS


        #region METHODS

        /// <summary>
        /// Runs from OnLoad; it wires module notifications first, then prepares the grid with its
        /// own handlers detached.
        /// </summary>
        private void LoadData()
        {
            // Connect property change events of the registered logger modules
            ModulesManager modManager = ModulesManager.Instance;
            if (modManager != null)
            {
                foreach (Module mod in modManager.Modules)
                {
                    if (mod is LoggerModule)
                    {
                        mod.PropertyChanged += ModuleChangedEventHandler;
                    }
                }
            }

            #region Disconnect events before load

            // Detaching before setup keeps these handlers from firing while the data source is
            // reset and columns are added; removing a handler that was never attached is a no-op,
            // so the first call is fine.
            dgvOptions.CurrentCellDirtyStateChanged -= dgvOptions_CurrentCellDirtyStateChanged;
            dgvOptions.DataError -= dgvOptions_DataError;
            chkEnabled.CheckedChanged -= chkEnabled_CheckedChanged;
            numMaxFileSize.ValueChanged -= numValueChanged;

            #endregion Disconnect events before load

            // Drops any previously shown option list; rows return only when a module is selected
            // again.
            dgvOptions.DataSource = null;

            // The column count guard makes the column setup run once even if LoadData is called
            // again.
            if (dgvOptions.ColumnCount == 0)
            {
                dgvOptions.AllowUserToAddRows = false;
                dgvOptions.AllowUserToDeleteRows = false;
                dgvOptions.AllowUserToOrderColumns = false;
                dgvOptions.AllowUserToResizeRows = false;
                dgvOptions.RowHeadersVisible = false;
                // With auto-generation off, only the three columns below appear, each bound by
                // DataPropertyName to "Name", "Info" or "Checked" of an option item.
                dgvOptions.AutoGenerateColumns = false;
                
                dgvOptions.AllowUserToResizeColumns = false;
                dgvOptions.SelectionMode = DataGridViewSelectionMode.CellSelect;
                dgvOptions.MultiSelect = false;
                dgvOptions.ReadOnly = false;
                dgvOptions.VirtualMode = true;

                m_colName = new DataGridViewTextBoxColumn();
                m_colName.MaxInputLength = 30;
                m_colName.MinimumWidth = 50;
                m_colName.DataPropertyName = "Name";
                m_colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                m_colName.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                dgvOptions.Columns.Add(m_colName);

                m_colInfo = new DataGridViewTextBoxColumn();
                m_colInfo.MaxInputLength = 30;
                m_colInfo.MinimumWidth = 50;
                m_colInfo.DataPropertyName = "Info";
                m_colInfo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                m_colInfo.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                dgvOptions.Columns.Add(m_colInfo);

                // Clicks in this check box column are committed at once by
                // dgvOptions_CurrentCellDirtyStateChanged.
                m_colChecked = new DataGridViewCheckBoxColumn();
                m_colChecked.DataPropertyName = "Checked";
                m_colChecked.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                m_colChecked.FlatStyle = FlatStyle.Standard;
                m_colChecked.MinimumWidth = 30;
                m_colChecked.Width = 30;
                dgvOptions.Columns.Add(m_colChecked);
            }

            #region Re-Connect events after load

            dgvOptions.CurrentCellDirtyStateChanged += dgvOptions_CurrentCellDirtyStateChanged;
            
            dgvOptions.DataError += dgvOptions_DataError;

            chkEnabled.CheckedChanged += chkEnabled_CheckedChanged;
            numMaxFileSize.ValueChanged += numValueChanged;
            #endregion Re-Connect events after load
        }

        #endregion METHODS


        #region EVENTS HANDLER

        /// <summary>
        /// Handles two property names. For "SelectedModule" it rebinds only when the module differs
        /// by Name from the current one: the first notification, with SelectedModule null, binds; a
        /// repeat for the same name only refreshes the Save button.
        /// </summary>
        private void ModuleChangedEventHandler(object sender, PropertyChangedEventArgs e)
        {
            LoggerModule module = sender as LoggerModule;
            if (module != null)
            {
                // Change module selection
                if (e.PropertyName == "SelectedModule")
                {
                    // Different selected module from options form
                    if (SelectedModule == null || SelectedModule.Name != module.Name)
                    {
                        SelectedModule = module;

                        dgvOptions.ClearSelection();
                        dgvOptions.DataSource = SelectedModule.Options;

                        // One BindingSource over the module object is shared by the three editors
                        // so they all read and write the same instance.
                        BindingSource bs = new BindingSource(SelectedModule, null);

                        // Clearing first is required because WinForms throws when a second binding
                        // targets the same control property.
                        txtOptionsMask.DataBindings.Clear();
                        txtOptionsMask.DataBindings.Add("Text", bs, "OptionsMask");

                        chkEnabled.DataBindings.Clear();
                        chkEnabled.DataBindings.Add("Checked", bs, "Enabled");

                        numMaxFileSize.DataBindings.Clear();
                        numMaxFileSize.DataBindings.Add("Value", bs, "MaxFileSize");

                        // Set error icon on error
                        errorProvider.SetError(txtOptionsMask, SelectedModule["IsOptionsMaskChanged"] ? "The category value has changed!" : "");
                        // The module's string indexer returns a flag per key; an empty message
                        // clears the icon.
                        errorProvider.SetError(chkEnabled, SelectedModule["Enabled"] ? "The Enabled registry tracing has changed!" : "");
                        errorProvider.SetError(numMaxFileSize, SelectedModule["IsMaxFileSizeChanged"] ? "The maximum file size value has changed!" : "");
                    }

                    // Runs for every "SelectedModule" notification, including repeats for the
                    // already bound module.
                    btnSave.Enabled = module.IsChanged;
                }

                // Change registered loger: OptionsMask field
                if (e.PropertyName == "OptionsMask")
                {
                    // Raised when the bound mask text is pushed into the module, so the Save
                    // button and icon follow typing.
                    btnSave.Enabled = module.IsChanged;

                    // Set error icon on error
                    errorProvider.SetError(txtOptionsMask, module["IsOptionsMaskChanged"] ? "The category value has changed!" : "");
                }
            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.UserControl.Load" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // The base call raises Load for other subscribers before the grid is prepared.
            base.OnLoad(e);
            LoadData();
        }

        private void dgvOptions_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A check box cell otherwise stays dirty until focus leaves it; committing here pushes
            // the click into the bound option immediately.
            if (dgvOptions.IsCurrentCellDirty && dgvOptions.CurrentCell is DataGridViewCheckBoxCell)
            {
                // For checkboxes to update on click of the checkbox handle the current cell dirty
                dgvOptions.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvOptions_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cancelling suppresses the grid's default error dialog, and CancelEdit restores the
            // cell's previous value.
            e.Cancel = true;
            dgvOptions.CancelEdit();
        }

        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The check box is also data-bound to Enabled; setting the property here as well makes
            // the icon and Save button update on each click.
            CheckBox chk = sender as CheckBox;
            if (chk != null)
            {
                // Check selected module
                if (SelectedModule != null)
                {
                    SelectedModule.Enabled = chk.Checked;
                    // Set error icon on error
                    errorProvider.SetError(chk, SelectedModule["Enabled"] ? "The 'Enabled' logger flag has changed!" : "");
                    btnSave.Enabled = SelectedModule.IsChanged;
                }
            }
        }

        private void numValueChanged(object sender, EventArgs e)
        {
            NumericUpDown numFiles = sender as NumericUpDown;
            if (numFiles != null)
            {
                // Check selected module
                if (SelectedModule != null)
                {
                    // MaxFileSize is kept as a string: a spinner value of 250 is stored as "250",
                    // and the spinner limits input to 1 through 100000.
                    SelectedModule.MaxFileSize = numFiles.Value.ToString();
                    // Set error icon on error
                    errorProvider.SetError(numFiles, SelectedModule["IsMaxFileSizeChanged"] ? "The maximum file size value has changed!" : "");
                    btnSave.Enabled = SelectedModule.IsChanged;
                }
            }
        }


        /// <summary>
        /// Only acts when a module is selected. After a successful WriteRegistry it raises
        /// TracerRegistrySaved, then re-evaluates the three icons from the module's flags. If
        /// anything throws, the stack trace is shown, the event is not raised and the icons stay as
        /// they were.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SelectedModule != null)
            {
                try
                {
                    SelectedModule.WriteRegistry();
                    OnTracerRegistrySaved();
                    errorProvider.SetError(txtOptionsMask, SelectedModule["IsOptionsMaskChanged"] ? "The option value has changed!" : "");
                    errorProvider.SetError(chkEnabled, SelectedModule["Enabled"] ? "The Enabled registry tracing has changed!" : "");
                    errorProvider.SetError(numMaxFileSize, SelectedModule["IsMaxFileSizeChanged"] ? "The maximum file size value has changed!" : "");
                    MessageBox.Show("The save changes to registry succeeded!", "Save to Registry");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.StackTrace, "Exception");
                }
            }
        }


        /// <summary>
        /// Keys values for letters are consecutive (A=65 to Z=90), so the range above F covers G to
        /// Z; Ctrl and Alt combinations pass so shortcuts such as Ctrl+V still work. Pressing Ctrl
        /// arms m_applyCopy for the next text change.
        /// </summary>
        private void txtOptionsMask_KeyDown(object sender, KeyEventArgs e)
        {
            // Suppress letter keys beyond the hexadecimal digits A-F
            if ((e.KeyCode > Keys.F) && (e.KeyCode <= Keys.Z) && (!e.Control) && (!e.Alt))
            {
                e.SuppressKeyPress = true;
                return;
            }

            if (e.KeyCode == Keys.ControlKey)
            {
                m_applyCopy = true;
            }
        }

        /// <summary>
        /// Subtracting 32 maps lower-case a to f onto upper-case: 'c' (99) becomes 'C' (67).
        /// </summary>
        private void txtOptionsMask_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= 'a' && e.KeyChar <= 'f')
            {
                e.KeyChar = (char)(e.KeyChar - (char)32);

            }
        }


        /// <summary>
        /// Acts only after Ctrl was pressed. The first two characters are the literal "0x" from the
        /// mask and are skipped before the test. If any non-digit remains, the whole text is
        /// upper-cased and the prefix restored: "0xab12" becomes "0XAB12", then "0xAB12". The
        /// handler is detached during the assignment so it does not re-enter, and the caret
        /// position is put back afterwards. With digits only, the flag stays set.
        /// </summary>
        private void txtOptionsMask_TextChanged(object sender, EventArgs e)
        {

            MaskedTextBox maskedTextBox = sender as MaskedTextBox;
            if (maskedTextBox != null)
            {
                if (m_applyCopy)
                {
                    if (HasNonNumericData(maskedTextBox.Text.Remove(0, 2))) // no 0x must test
                    {
                        m_applyCopy = false;
                        maskedTextBox.Text.ToUpper();

                        int currentSelectionPos = maskedTextBox.SelectionStart;
                        int currentSelectionLen = maskedTextBox.SelectionLength;
                        string currentString = maskedTextBox.Text;
                        string newString = currentString.ToUpper();
                        if (newString != currentString)
                        {
                            maskedTextBox.TextChanged -= txtOptionsMask_TextChanged;
                            maskedTextBox.Text = newString.Replace("0X", "0x");
                            maskedTextBox.TextChanged += txtOptionsMask_TextChanged;
                            maskedTextBox.SelectionStart = currentSelectionPos;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// True as soon as one character lies outside 0 to 9: "00FF" gives true, "1234" false, and
        /// an empty string false.
        /// </summary>
        private bool HasNonNumericData(string maskedData)
        {
            return Regex.IsMatch(maskedData, @"[^0-9]", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        /// <summary>
        /// Called when OnTracerRegistrySaved is called to process all the custom event handlers
        /// </summary>
        public void OnTracerRegistrySaved()
        {
            // Raising is a no-op when nothing is subscribed.
            if (TracerRegistrySaved != null)
            {
                TracerRegistrySaved(this, new EventArgs());
            }
        }

        #endregion Custom Event handlers


        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Mirrors the subscriptions LoadData made, walking the manager's current module list.
            if (disposing)
            {
                ModulesManager modManager = ModulesManager.Instance;
                if (modManager != null)
                {
                    foreach (Module mod in modManager.Modules)
                    {
                        if (mod is LoggerModule)
                        {
                            mod.PropertyChanged -= ModuleChangedEventHandler;
                        }
                    }
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        /// <summary>
        /// Lays out a 3-column, 5-row table. The grid, mask label and box, and file-size label and
        /// spinner all start with Visible set to false. The mask "\0xAAAAAAAA" fixes the "0x"
        /// prefix and allows eight alphanumeric characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvOptions = new System.Windows.Forms.DataGridView();
            this.tblRegistry = new System.Windows.Forms.TableLayoutPanel();
            this.lblMaxFileSize = new System.Windows.Forms.Label();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.lblOptionsMask = new System.Windows.Forms.Label();
            this.numMaxFileSize = new System.Windows.Forms.NumericUpDown();
            this.txtOptionsMask = new System.Windows.Forms.MaskedTextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOptions)).BeginInit();
            this.tblRegistry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxFileSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvOptions
            // 
            this.dgvOptions.AllowUserToAddRows = false;
            this.dgvOptions.AllowUserToDeleteRows = false;
            this.dgvOptions.AllowUserToResizeColumns = false;
            this.dgvOptions.AllowUserToResizeRows = false;
            this.dgvOptions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvOptions.ColumnHeadersHeight = 4;
            this.dgvOptions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOptions.ColumnHeadersVisible = false;
            this.dgvOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOptions.GridColor = System.Drawing.Color.DarkGray;
            this.dgvOptions.Location = new System.Drawing.Point(312, 28);
            this.dgvOptions.Margin = new System.Windows.Forms.Padding(11, 0, 11, 4);
            this.dgvOptions.MultiSelect = false;
            this.dgvOptions.Name = "dgvOptions";
            this.dgvOptions.RowHeadersVisible = false;
            this.dgvOptions.RowHeadersWidth = 5;
            this.dgvOptions.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvOptions.RowTemplate.Height = 24;
            this.dgvOptions.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvOptions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvOptions.Size = new System.Drawing.Size(320, 254);
            this.dgvOptions.TabIndex = 7;
            this.dgvOptions.Visible = false;
            // 
            // tblRegistry
            // 
            this.tblRegistry.AutoSize = true;
            this.tblRegistry.ColumnCount = 3;
            this.tblRegistry.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.tblRegistry.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblRegistry.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRegistry.Controls.Add(this.dgvOptions, 2, 1);
            this.tblRegistry.Controls.Add(this.lblMaxFileSize, 0, 3);
            this.tblRegistry.Controls.Add(this.chkEnabled, 0, 0);
            this.tblRegistry.Controls.Add(this.lblOptionsMask, 0, 1);
            this.tblRegistry.Controls.Add(this.numMaxFileSize, 1, 3);
            this.tblRegistry.Controls.Add(this.txtOptionsMask, 1, 1);
            this.tblRegistry.Controls.Add(this.btnSave, 2, 4);
            this.tblRegistry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblRegistry.Location = new System.Drawing.Point(0, 0);
            this.tblRegistry.Margin = new System.Windows.Forms.Padding(0);
            this.tblRegistry.Name = "tblRegistry";
            this.tblRegistry.RowCount = 5;
            this.tblRegistry.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblRegistry.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRegistry.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tblRegistry.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblRegistry.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblRegistry.Size = new System.Drawing.Size(643, 355);
            this.tblRegistry.TabIndex = 1;
            // 
            // lblMaxFileSize
            // 
            this.lblMaxFileSize.AutoSize = true;
            this.lblMaxFileSize.Location = new System.Drawing.Point(11, 298);
            this.lblMaxFileSize.Margin = new System.Windows.Forms.Padding(11, 5, 0, 0);
            this.lblMaxFileSize.Name = "lblMaxFileSize";
            this.lblMaxFileSize.Size = new System.Drawing.Size(106, 17);
            this.lblMaxFileSize.TabIndex = 5;
            this.lblMaxFileSize.Text = "<Max File Size>";
            this.lblMaxFileSize.Visible = false;
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Location = new System.Drawing.Point(13, 5);
            this.chkEnabled.Margin = new System.Windows.Forms.Padding(13, 5, 21, 2);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(98, 21);
            this.chkEnabled.TabIndex = 4;
            this.chkEnabled.Text = "<Enabled>";
            this.chkEnabled.UseVisualStyleBackColor = true;
            // 
            // lblOptionsMask
            // 
            this.lblOptionsMask.AutoSize = true;
            this.lblOptionsMask.Location = new System.Drawing.Point(11, 33);
            this.lblOptionsMask.Margin = new System.Windows.Forms.Padding(11, 5, 0, 0);
            this.lblOptionsMask.Name = "lblOptionsMask";
            this.lblOptionsMask.Size = new System.Drawing.Size(110, 34);
            this.lblOptionsMask.TabIndex = 0;
            this.lblOptionsMask.Text = "<Options mask: (hexa)>";
            this.lblOptionsMask.Visible = false;
            // 
            // numMaxFileSize
            // 
            this.numMaxFileSize.Location = new System.Drawing.Point(147, 293);
            this.numMaxFileSize.Margin = new System.Windows.Forms.Padding(0, 0, 21, 0);
            this.numMaxFileSize.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numMaxFileSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMaxFileSize.Name = "numMaxFileSize";
            this.numMaxFileSize.Size = new System.Drawing.Size(133, 22);
            this.numMaxFileSize.TabIndex = 6;
            this.numMaxFileSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMaxFileSize.Visible = false;
            // 
            // txtOptionsMask
            // 
            this.txtOptionsMask.Location = new System.Drawing.Point(147, 28);
            this.txtOptionsMask.Margin = new System.Windows.Forms.Padding(0, 0, 21, 0);
            this.txtOptionsMask.Mask = "\\0xAAAAAAAA";
            this.txtOptionsMask.Name = "txtOptionsMask";
            this.txtOptionsMask.Size = new System.Drawing.Size(132, 22);
            this.txtOptionsMask.TabIndex = 9;
            this.txtOptionsMask.Visible = false;
            this.txtOptionsMask.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOptionsMask_KeyDown);
            this.txtOptionsMask.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOptionsMask_KeyPress);
            this.txtOptionsMask.TextChanged += new System.EventHandler(this.txtOptionsMask_TextChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(532, 315);
            this.btnSave.Margin = new System.Windows.Forms.Padding(11, 0, 11, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 30);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "<Save>";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // LoggerRegistryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblRegistry);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LoggerRegistryControl";
            this.Size = new System.Drawing.Size(643, 355);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOptions)).EndInit();
            this.tblRegistry.ResumeLayout(false);
            this.tblRegistry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxFileSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Owns the ErrorProvider, so disposing it in Dispose also disposes the provider.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DataGridView dgvOptions;
        /// <summary>
        /// These three columns are created in LoadData rather than here.
        /// </summary>
        private DataGridViewTextBoxColumn m_colName;
        private DataGridViewTextBoxColumn m_colInfo;
        private DataGridViewCheckBoxColumn m_colChecked;
        private TableLayoutPanel tblRegistry;
        private Label lblMaxFileSize;
        private CheckBox chkEnabled;
        private Label lblOptionsMask;
        private NumericUpDown numMaxFileSize;
        private MaskedTextBox txtOptionsMask;
        private Button btnSave;

        /// <summary>
        /// Set by a Ctrl key press in the mask box, then read and cleared by
        /// txtOptionsMask_TextChanged.
        /// </summary>
        private bool m_applyCopy;

        private ErrorProvider errorProvider;
    }

}
