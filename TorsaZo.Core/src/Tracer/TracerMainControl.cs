/*
 * A WinForms user control that edits the trace settings of one MainModule at a time: the enabled
 * flag, trace level, priority, rotation kind (date, size or both) with its interval, size and
 * unit, and the backup file limit. On load it fills the combos from enums and listens to
 * PropertyChanged on the modules held by ModulesManager. When a MainModule raises
 * "SelectedModule", the control rebinds every editor to that module while its change handlers are
 * detached. Each edit handler writes the new value into the module as a string or byte, marks
 * changed fields with an ErrorProvider icon, and enables Save while the module reports pending
 * changes. Save rolls back the unused rotation settings, calls the module's Save, refreshes the
 * icons, and reports either success or the exception's stack trace.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using TorsaZo.Configuration;
using TorsaZo.Core.MultiLanguage;


namespace TorsaZo.Core.Tracer
{
    /// <summary>
    /// The Trace files usercontrol.
    /// </summary>
    public class TracerMainControl : UserControl, IMultiLanguage
    {
        #region private variables
        #region Controls

        /// <summary>
        /// Two-column grid with labels in a fixed 187-pixel first column and editors in the second.
        /// The rotation group box spans both columns.
        /// </summary>
        private TableLayoutPanel tblTracerMain;
        private CheckBox chkEnabled;
        private Label lblLevel;
        private ComboBox cmbLevels;
        private Label lblPriority;
        private ComboBox cmbPriorities;
        /// <summary>
        /// Holds the three rotation radios and the interval, size and unit editors. Its change icon
        /// is aligned bottom right.
        /// </summary>
        private GroupBox gbRotationType;
        private Label lblBackupFilesLimit;
        /// <summary>
        /// The designer sets no Maximum here, so the NumericUpDown default of 100 applies. This
        /// keeps the value inside the byte range that numValueChanged converts to.
        /// </summary>
        private NumericUpDown numBackupFilesLimit;
        private TableLayoutPanel tblRotationType;
        private RadioButton radByBoth;
        private RadioButton radByDate;
        private RadioButton radBySize;
        /// <summary>
        /// Enabled only under Size or Composite rotation, because the radio handlers toggle it.
        /// </summary>
        private NumericUpDown numFileSize;
        private ComboBox cmbFileSizeUnit;
        private ComboBox cmbTimeIntervals;
        private Button btnSave;
        /// <summary>
        /// Used as a "changed" marker rather than for validation messages. An icon with text
        /// appears next to any field whose module flag reports a change.
        /// </summary>
        private ErrorProvider errorProvider;

        #endregion
        /// <summary>
        /// Its DataSource is swapped to each newly selected module. Its CurrentItemChanged event
        /// drives the Save button's state.
        /// </summary>
        private BindingSource mainBindingSource;
        /// <summary>
        /// Backing field for SelectedModule. It is written only by ModuleChangedEventHandler.
        /// </summary>
        private MainModule selectedModule;
        #endregion

        /// <summary>
        /// The designer builds the controls and wires their handlers. The combos stay empty until
        /// OnLoad calls LoadData.
        /// </summary>
        public TracerMainControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null until a module raises "SelectedModule". Handlers skip module updates while it is
        /// null.
        /// </summary>
        private MainModule SelectedModule
        {
            get { return selectedModule; }
            // The setter only stores the module. All rebinding happens in
            // ModuleChangedEventHandler after this assignment.
            set { selectedModule = value; }
        }

        #region IMultiLanguage Methods
        /// <summary>
        /// Only fixed captions are translated. Combo items keep their enum names.
        /// </summary>
        public void Translate()
        {
            // The angle-bracket placeholders set in InitializeComponent stay visible until this
            // method runs.
            this.chkEnabled.Text = TorsaZo.Resources.Translation.TrcConfEnabledTxt;
            this.lblLevel.Text = TorsaZo.Resources.Translation.TrcConfLevelTxt;
            this.lblPriority.Text = TorsaZo.Resources.Translation.TrcConfPriorityTxt;
            this.gbRotationType.Text = TorsaZo.Resources.Translation.TrcConfRotationTypeTxt;
            this.radByBoth.Text = TorsaZo.Resources.Translation.TrcConfRotationByBothTxt;
            this.radByDate.Text = TorsaZo.Resources.Translation.TrcConfRotationByDateTxt;
            this.radBySize.Text = TorsaZo.Resources.Translation.TrcConfRotationBySizeTxt;
            this.lblBackupFilesLimit.Text = TorsaZo.Resources.Translation.TrcConfBackupFilesLimitTxt;
            this.btnSave.Text = TorsaZo.Resources.Translation.TrcConfSaveTxt;
        }
        #endregion

        #region Private Methods

        private void LoadData()
        {
            // With no manager instance, no module can ever become selected. The combos are still
            // filled below.
            ModulesManager manager = ModulesManager.Instance;
            if (manager != null)
            {
                // Every module is subscribed, but ModuleChangedEventHandler only acts on a
                // MainModule raising "SelectedModule".
                foreach (Module module in manager.Modules)
                {
                    // Each call adds one more subscription to every module. Dispose removes it
                    // again.
                    module.PropertyChanged += ModuleChangedEventHandler;
                }
            }

            // Each combo lists every member of its enum. cmb_DrawItem draws them with ToString,
            // which gives the member name.
            cmbLevels.DataSource = Enum.GetValues(typeof(CategoryLevel));
            cmbLevels.DisplayMember =  "Name";

            cmbPriorities.DataSource = Enum.GetValues(typeof(PriorityLevel));
            cmbPriorities.DisplayMember = "Name";

            cmbTimeIntervals.DataSource = Enum.GetValues(typeof(RotationDateType));
            cmbTimeIntervals.DisplayMember = "Name";

            // Unit names shown in the size unit combo come from the SIZE_UNITS members.
            cmbFileSizeUnit.DataSource = Enum.GetValues(typeof(SIZE_UNITS));
            cmbFileSizeUnit.DisplayMember = "Name";            
        }      

        #endregion       

        #region Control Events

        /// <summary>
        /// OnLoad Event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Combos are filled and module events subscribed before base.OnLoad raises Load, so
            // Load subscribers see a populated control.
            LoadData();            
            base.OnLoad(e);
        }

        /// <summary>
        /// The Both Radio Button Checked Evnet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radByBoth_CheckedChanged(object sender, EventArgs e)
        {
            // Composite rotation uses both the interval and the size fields, so all three editors
            // are enabled.
            cmbTimeIntervals.Enabled = true;
            numFileSize.Enabled = true;
            cmbFileSizeUnit.Enabled = true;

            if (SelectedModule != null)
            {
                // The rotation type is kept as the enum member name, for example "Composite".
                SelectedModule.RotationType = RotationType.Composite.ToString();
                // All three rotation parts are active under Composite, so the change icon is
                // refreshed for each of them.
                errorProvider.SetError(gbRotationType, SelectedModule["RotationType"] ? "The rotation type has changed!" : "");
                errorProvider.SetError(cmbTimeIntervals, SelectedModule["FileDateTime"] ? "The time interval has changed!" : "");
                errorProvider.SetError(cmbFileSizeUnit, SelectedModule["FileUnitSize"] ? "The size unit interval has changed!" : "");
                // Every edit handler ends this way, so the Save button tracks the module's
                // pending-change state after each edit.
                btnSave.Enabled = SelectedModule.IsChanged;                
            }            
        }

        /// <summary>
        /// The Date Radio Button Checked Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radByDate_CheckedChanged(object sender, EventArgs e)
        {
            // Date rotation uses only the interval combo. The size value and unit are greyed out.
            cmbTimeIntervals.Enabled = true;
            numFileSize.Enabled = false;
            cmbFileSizeUnit.Enabled = false;

            if (SelectedModule != null)
            {
                SelectedModule.RotationType = RotationType.Date.ToString();
                errorProvider.SetError(gbRotationType, SelectedModule["RotationType"] ? "The rotation type has changed!" : "");
                errorProvider.SetError(cmbTimeIntervals, SelectedModule["FileDateTime"] ? "The time interval has changed!" : "");
                // Size fields are disabled under Date rotation, so their change icon is cleared
                // instead of evaluated.
                errorProvider.SetError(cmbFileSizeUnit, "");
                btnSave.Enabled = SelectedModule.IsChanged;                
            }
        }

        /// <summary>
        /// The Size Radio Button Checked Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radBySize_CheckedChanged(object sender, EventArgs e)
        {
            // Size rotation uses the size value and unit. The interval combo is greyed out.
            cmbTimeIntervals.Enabled = false;
            numFileSize.Enabled = true;
            cmbFileSizeUnit.Enabled = true;

            if (SelectedModule != null)
            {
                SelectedModule.RotationType = RotationType.Size.ToString();
                errorProvider.SetError(gbRotationType, SelectedModule["RotationType"] ? "The rotation type has changed!" : "");
                // Time interval is disabled under Size rotation, so its change icon is cleared.
                errorProvider.SetError(cmbTimeIntervals, "");
                errorProvider.SetError(cmbFileSizeUnit, SelectedModule["FileUnitSize"] ? "The size unit interval has changed!" : "");
                btnSave.Enabled = SelectedModule.IsChanged;                
            }
        }

        /// <summary>
        /// The Enabled Checkbox Changed Event 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // A sender that is not a CheckBox is ignored.
            CheckBox chk = sender as CheckBox;
            if (chk != null)
            {
                if (SelectedModule != null)
                {
                    // Enabled is stored as text, "True" or "False", from the bool's string form.
                    SelectedModule.Enabled = Convert.ToString(chk.Checked);
                    btnSave.Enabled = SelectedModule.IsChanged;
                }
            }
        }

        /// <summary>
        /// The cmbLevels SelectedIndex Changed Method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by all four combos. A sender that is not a ComboBox does nothing.
            ComboBox cmb = sender as ComboBox;
            if (cmb != null)
            {
                if (SelectedModule != null)
                {
                    // The four combos share this handler and are told apart by the enum type of
                    // SelectedValue. Each combo must therefore list a different enum type.
                    if (cmb.SelectedValue is CategoryLevel)
                    {
                        // The module stores the member name as text. For example, a selected
                        // CategoryLevel member is written as its name string.
                        SelectedModule.TraceLevel = ((CategoryLevel)cmb.SelectedValue).ToString();
                        // The module indexer takes a property name and returns a flag. When it is
                        // set, the error icon marks the field as changed.
                        errorProvider.SetError(cmb, SelectedModule["TraceLevel"] ? "The trace level has changed!" : "");
                    }
                    else if (cmb.SelectedValue is PriorityLevel)
                    {
                        // ToString on the boxed enum gives the member name, the same result as
                        // casting first.
                        SelectedModule.PriorityLevel = cmb.SelectedValue.ToString();
                        errorProvider.SetError(cmb, SelectedModule["PriorityLevel"] ? "The priority level has changed!" : "");
                    }
                    else if (cmb.SelectedValue is RotationDateType)
                    {
                        SelectedModule.FileDateTime = ((RotationDateType)cmb.SelectedValue).ToString();
                        errorProvider.SetError(cmb, SelectedModule["FileDateTime"] ? "The time interval has changed!" : "");
                    }
                    else if (cmb.SelectedValue is SIZE_UNITS)
                    {
                        SelectedModule.FileUnitSize = ((SIZE_UNITS)cmb.SelectedValue).ToString();
                        errorProvider.SetError(cmb, SelectedModule["FileUnitSize"] ? "The size unit interval has changed!" : "");
                    }

                    // This runs even when SelectedValue matched none of the four enum types, for
                    // example while it is null, so the Save state is still refreshed.
                    btnSave.Enabled = SelectedModule.IsChanged;                    
                }
            }
        }

        /// <summary>
        /// The numFileSize and numBackupFilesLimit ValueChanged Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numValueChanged(object sender, EventArgs e)
        {
            // Shared by numFileSize and numBackupFilesLimit. Other senders are ignored.
            NumericUpDown num = sender as NumericUpDown;
            if (num != null)
            {
                if (SelectedModule != null)
                {
                    if (num.Tag != null)
                    {
                        // The tags are set when a module is bound, so before that this step is
                        // skipped. A non-string Tag would throw here.
                        string tagName = (string)num.Tag;
                        if (tagName != null)
                        {
                            // A tag that matches neither case writes nothing; only the Save button
                            // state is refreshed below.
                            switch (tagName)
                            {
                                case "fileSize":
                                    // Convert.ToByte rounds the decimal to the nearest integer; the
                                    // box stops at 255, the most the stored byte holds.
                                    SelectedModule.FileSize = Convert.ToByte(num.Value);
                                    errorProvider.SetError(num, SelectedModule["FileSize"] ? "The file size has changed!" : "");
                                    break;

                                case "numberOfFilesLimit":
                                    // Convert.ToByte throws OverflowException above 255. The
                                    // exception would escape this handler, but this box's default
                                    // maximum of 100 stays below that limit.
                                    SelectedModule.NumberOfFilesLimit = Convert.ToByte(num.Value);                                
                                    errorProvider.SetError(num, SelectedModule["NumberOfFilesLimit"] ? "The backup number of files has changed!" : "");
                                    break;
                            }
                        }
                    }
                    
                    // This runs even when no tag is set yet, so the Save state is refreshed either
                    // way.
                    btnSave.Enabled = SelectedModule.IsChanged;
                }
            }
        }

        /// <summary>
        /// The Save Button Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // With no module selected, a click does nothing and shows no message.
                if (SelectedModule != null)
                {
                    // Before saving, the settings for the rotation kind not in use are rolled
                    // back. Date drops size edits, Size drops date edits, and Composite keeps
                    // both. An unknown rotation name rolls back nothing.
                    if (Enum.IsDefined(typeof(RotationType), SelectedModule.RotationType))
                    {
                        object type = Enum.Parse(typeof(RotationType), SelectedModule.RotationType);
                        
                        if (type is RotationType)
                        {
                            switch ((RotationType)type)
                            {
                                case RotationType.Date:
                                    SelectedModule.RollbackSize();
                                    break;

                                case RotationType.Size:
                                    SelectedModule.RollbackDate();
                                    break;
                            }
                        }
                    }

                    // If Save throws, the catch below shows the stack trace, and the icons and
                    // Save button keep their state from before the click.
                    SelectedModule.Save();

                    // The change flags are read again after Save, so any icon still shown marks a
                    // value that stays different after saving.
                    errorProvider.SetError(chkEnabled, SelectedModule["Enabled"] ? "The enabled flag has changed!" : "");
                    errorProvider.SetError(cmbLevels, SelectedModule["TraceLevel"] ? "The trace level has changed!" : "");
                    errorProvider.SetError(cmbPriorities, SelectedModule["PriorityLevel"] ? "The priority level has changed!" : "");
                    errorProvider.SetError(cmbTimeIntervals, SelectedModule["FileDateTime"] ? "The time interval has changed!" : "");
                    errorProvider.SetError(cmbFileSizeUnit, SelectedModule["FileUnitSize"] ? "The size unit interval has changed!" : "");
                    
                    // disable save button
                    btnSave.Enabled = SelectedModule.IsChanged;

                    // inform the user
                    MessageBox.Show("The save changes to file succeeded!", 
                        "Save to Trace file");                    
                }
            }
            catch (Exception exp)
            {
                // Only the stack trace is shown, not the exception message.
                MessageBox.Show(exp.StackTrace, "Exception");
            }
        }

        /// <summary>
        /// The cmb_DrawItem Draw Method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Shared by all four owner-drawn combos. Other senders are ignored.
            ComboBox cmb = sender as ComboBox;
            if (cmb != null)
            {
                // DrawBackground fills with the highlight colour when the item is selected, which
                // is why selected text is drawn in white.
                e.DrawBackground();
                // Index is -1 when there is no item to draw. Background and focus rectangle are
                // still drawn so the box is repainted.
                if (e.Index >= 0 && e.Index < cmb.Items.Count)
                {
                    // Selected items are drawn white on the highlight background, all others
                    // black.
                    e.Graphics.DrawString(cmb.Items[e.Index].ToString(), e.Font,
                        ((e.State & DrawItemState.Selected) == DrawItemState.Selected) ? 
                        Brushes.White : Brushes.Black, 
                        new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
                }

                // This is drawn even for index -1, matching the background drawn above.
                e.DrawFocusRectangle();
            }
        }
        #endregion

        #region MainBindingSource Methods       
        /// <summary>
        /// The Module Changed Event Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModuleChangedEventHandler(object sender, PropertyChangedEventArgs e)
        {
            // Events from modules that are not MainModule instances, and any property name other
            // than "SelectedModule", are ignored.
            MainModule module = sender as MainModule;
            if (module != null)
            {                
                if (e.PropertyName == "SelectedModule")
                {
                    // The module raising "SelectedModule" becomes the one shown and edited here.
                    SelectedModule = module;
                    // Detach the save-state handler while the data source is swapped, so the
                    // switch itself does not run it. It is reattached right after, and it only
                    // runs once SelectedModule is set.
                    this.mainBindingSource.CurrentItemChanged -= MainBindingSource_DataSourceChanged;
                    // The handler above is detached at this point, so this swap does not update
                    // the Save button. It is set explicitly at the end of this method.
                    this.mainBindingSource.DataSource = SelectedModule;
                    this.mainBindingSource.CurrentItemChanged += MainBindingSource_DataSourceChanged;
                    // The change handlers stay detached while bindings are rebuilt and selections
                    // are set from the module. Otherwise loading a module would write its own
                    // values back through the handlers. They are reattached further down in the
                    // same order.
                    this.chkEnabled.CheckedChanged -= chkEnabled_CheckedChanged;
                    this.cmbLevels.SelectedIndexChanged -= cmbSelectedIndexChanged;
                    this.cmbPriorities.SelectedIndexChanged -= cmbSelectedIndexChanged;
                    this.cmbTimeIntervals.SelectedIndexChanged -= cmbSelectedIndexChanged;
                    this.cmbFileSizeUnit.SelectedIndexChanged -= cmbSelectedIndexChanged;
                    this.numFileSize.ValueChanged -= numValueChanged;
                    this.numBackupFilesLimit.ValueChanged -= numValueChanged;
                    // WinForms throws if two bindings target the same control property. Clearing
                    // first lets a module switch replace the previous module's binding.
                    this.chkEnabled.DataBindings.Clear();
                    this.chkEnabled.DataBindings.Add("Checked", SelectedModule, "Enabled");
                    this.cmbLevels.DataBindings.Clear();
                    // The level, time interval and size unit combos are bound through their Text
                    // property to the module's string values. In these drop-down lists, that text
                    // picks the item to select.
                    this.cmbLevels.DataBindings.Add("Text", SelectedModule, "TraceLevel");

                    // Priority is set by selected item instead of a Text binding. Enum.IsDefined
                    // and Enum.Parse both match names case-sensitively here. An unknown name
                    // leaves the previous selection in place.
                    if (Enum.IsDefined(typeof(PriorityLevel), SelectedModule.PriorityLevel))
                    {
                        // IsDefined has already confirmed the name, so Parse does not throw here.
                        object priority = Enum.Parse(typeof(PriorityLevel), SelectedModule.PriorityLevel);
                        if (priority is PriorityLevel)
                        {
                            // This selection is made while cmbSelectedIndexChanged is detached, so
                            // it does not write the priority back into the module.
                            cmbPriorities.SelectedItem = (PriorityLevel)priority;
                        }
                    }
                    
                    this.cmbTimeIntervals.DataBindings.Clear();
                    this.cmbTimeIntervals.DataBindings.Add("Text", SelectedModule, "FileDateTime");
                    this.numFileSize.DataBindings.Clear();
                    // Binding Value to FileSize fills the box with the module's stored size when
                    // the module is loaded.
                    this.numFileSize.DataBindings.Add("Value", SelectedModule, "FileSize");
                    // Tags route numValueChanged to the matching module property.
                    this.numFileSize.Tag = "fileSize";
                    this.cmbFileSizeUnit.DataBindings.Clear();
                    this.cmbFileSizeUnit.DataBindings.Add("Text", SelectedModule, "FileUnitSize");

                    // An unknown rotation name checks no button, so the radios and enabled fields
                    // keep whatever the previous module left.
                    if (Enum.IsDefined(typeof(RotationType), SelectedModule.RotationType))
                    {
                        // IsDefined has already confirmed the name, so Parse does not throw here.
                        object type = Enum.Parse(typeof(RotationType), SelectedModule.RotationType);
                        if (type is RotationType)
                        {
                            switch ((RotationType)type)
                            {
                                case RotationType.Composite:
                                    // The radio handlers are not detached, so checking a button
                                    // here runs its CheckedChanged handler. That handler rewrites
                                    // RotationType with the same value and refreshes the enabled
                                    // fields and change icons.
                                    radByBoth.Checked = true;                                    
                                    break;

                                case RotationType.Date:
                                    // Checking this radio runs radByDate_CheckedChanged, which
                                    // disables the size editors and clears the size unit icon.
                                    radByDate.Checked = true;                                    
                                    break;

                                case RotationType.Size:
                                    // Checking this radio runs radBySize_CheckedChanged, which
                                    // disables the interval combo and clears its icon.
                                    radBySize.Checked = true;                                    
                                    break;
                            }
                        }
                    }

                    // The backup limit is bound last, after the rotation radios have been set.
                    this.numBackupFilesLimit.DataBindings.Clear();
                    this.numBackupFilesLimit.DataBindings.Add("Value", SelectedModule, "NumberOfFilesLimit");
                    // This tag is assigned while numValueChanged is detached, so setting it here
                    // triggers no write to the module.
                    this.numBackupFilesLimit.Tag = "numberOfFilesLimit";
                    // The handlers are reattached only after all bindings and selections are in
                    // place. From here on, only user edits reach them.
                    this.chkEnabled.CheckedChanged += chkEnabled_CheckedChanged;
                    this.cmbLevels.SelectedIndexChanged += cmbSelectedIndexChanged;
                    this.cmbPriorities.SelectedIndexChanged += cmbSelectedIndexChanged;
                    this.cmbTimeIntervals.SelectedIndexChanged += cmbSelectedIndexChanged;
                    this.cmbFileSizeUnit.SelectedIndexChanged += cmbSelectedIndexChanged;
                    this.numFileSize.ValueChanged += numValueChanged;
                    this.numBackupFilesLimit.ValueChanged += numValueChanged;
                    // This sets the Save state for the newly loaded module. It is enabled only if
                    // the module already reports pending changes.
                    btnSave.Enabled = SelectedModule.IsChanged;
                }
            }
        }

        /// <summary>
        /// The MainBindingSource Data Source Changed Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainBindingSource_DataSourceChanged(object sender, EventArgs e)
        {
            // This handler assumes SelectedModule is not null. It is only attached after a module
            // has been selected.
            btnSave.Enabled = SelectedModule.IsChanged;
        }
        #endregion

		/// <summary>
		/// Owns errorProvider and mainBindingSource, which both receive this container in
		/// InitializeComponent. Disposing it disposes them.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Removes the handler that LoadData added to each module, so the modules no longer
			// hold a reference to this control. Removing a handler that was never added has no
			// effect.
			if (disposing)
			{
				foreach (Module module in ModulesManager.Instance.Modules)
				{
					module.PropertyChanged -= ModuleChangedEventHandler;
				}
			}
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base class disposes the child controls after the modules and components above
			// have been released.
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tblTracerMain = new System.Windows.Forms.TableLayoutPanel();
			this.chkEnabled = new System.Windows.Forms.CheckBox();
			this.lblLevel = new System.Windows.Forms.Label();
			this.cmbLevels = new System.Windows.Forms.ComboBox();
			this.lblPriority = new System.Windows.Forms.Label();
			this.cmbPriorities = new System.Windows.Forms.ComboBox();
			this.gbRotationType = new System.Windows.Forms.GroupBox();
			this.tblRotationType = new System.Windows.Forms.TableLayoutPanel();
			this.radByBoth = new System.Windows.Forms.RadioButton();
			this.radByDate = new System.Windows.Forms.RadioButton();
			this.radBySize = new System.Windows.Forms.RadioButton();
			this.numFileSize = new System.Windows.Forms.NumericUpDown();
			this.cmbFileSizeUnit = new System.Windows.Forms.ComboBox();
			this.cmbTimeIntervals = new System.Windows.Forms.ComboBox();
			this.lblBackupFilesLimit = new System.Windows.Forms.Label();
			this.numBackupFilesLimit = new System.Windows.Forms.NumericUpDown();
			this.btnSave = new System.Windows.Forms.Button();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.mainBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.tblTracerMain.SuspendLayout();
			this.gbRotationType.SuspendLayout();
			this.tblRotationType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numFileSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numBackupFilesLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mainBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// tblTracerMain
			// 
			this.tblTracerMain.AutoSize = true;
			this.tblTracerMain.ColumnCount = 2;
			this.tblTracerMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
			this.tblTracerMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblTracerMain.Controls.Add(this.chkEnabled, 0, 0);
			this.tblTracerMain.Controls.Add(this.lblLevel, 0, 1);
			this.tblTracerMain.Controls.Add(this.cmbLevels, 1, 1);
			this.tblTracerMain.Controls.Add(this.lblPriority, 0, 2);
			this.tblTracerMain.Controls.Add(this.cmbPriorities, 1, 2);
			this.tblTracerMain.Controls.Add(this.gbRotationType, 0, 3);
			this.tblTracerMain.Controls.Add(this.lblBackupFilesLimit, 0, 4);
			this.tblTracerMain.Controls.Add(this.numBackupFilesLimit, 1, 4);
			this.tblTracerMain.Controls.Add(this.btnSave, 1, 5);
			this.tblTracerMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblTracerMain.Location = new System.Drawing.Point(0, 0);
			this.tblTracerMain.Margin = new System.Windows.Forms.Padding(0);
			this.tblTracerMain.Name = "tblTracerMain";
			this.tblTracerMain.RowCount = 6;
			this.tblTracerMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblTracerMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblTracerMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblTracerMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblTracerMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblTracerMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblTracerMain.Size = new System.Drawing.Size(613, 335);
			this.tblTracerMain.TabIndex = 2;
			// 
			// chkEnabled
			// 
			this.chkEnabled.AutoSize = true;
			this.chkEnabled.Location = new System.Drawing.Point(13, 5);
			this.chkEnabled.Margin = new System.Windows.Forms.Padding(13, 5, 11, 2);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.Size = new System.Drawing.Size(98, 21);
			this.chkEnabled.TabIndex = 0;
			this.chkEnabled.Text = "<Enabled>";
			this.chkEnabled.UseVisualStyleBackColor = true;
			this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
			// 
			// lblLevel
			// 
			this.lblLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblLevel.AutoSize = true;
			this.lblLevel.Location = new System.Drawing.Point(11, 38);
			this.lblLevel.Margin = new System.Windows.Forms.Padding(11, 10, 11, 10);
			this.lblLevel.Name = "lblLevel";
			this.lblLevel.Size = new System.Drawing.Size(165, 17);
			this.lblLevel.TabIndex = 1;
			this.lblLevel.Text = "<Level>";
			this.lblLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbLevels
			// 
			this.cmbLevels.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbLevels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLevels.FormattingEnabled = true;
			this.cmbLevels.Location = new System.Drawing.Point(198, 33);
			this.cmbLevels.Margin = new System.Windows.Forms.Padding(11, 5, 11, 5);
			this.cmbLevels.Name = "cmbLevels";
			this.cmbLevels.Size = new System.Drawing.Size(160, 23);
			this.cmbLevels.TabIndex = 2;
			this.cmbLevels.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmb_DrawItem);
			// 
			// lblPriority
			// 
			this.lblPriority.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblPriority.AutoSize = true;
			this.lblPriority.Location = new System.Drawing.Point(11, 75);
			this.lblPriority.Margin = new System.Windows.Forms.Padding(11, 10, 11, 10);
			this.lblPriority.Name = "lblPriority";
			this.lblPriority.Size = new System.Drawing.Size(165, 17);
			this.lblPriority.TabIndex = 3;
			this.lblPriority.Text = "<Priority>";
			this.lblPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbPriorities
			// 
			this.cmbPriorities.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPriorities.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPriorities.FormattingEnabled = true;
			this.cmbPriorities.Location = new System.Drawing.Point(198, 70);
			this.cmbPriorities.Margin = new System.Windows.Forms.Padding(11, 5, 11, 5);
			this.cmbPriorities.Name = "cmbPriorities";
			this.cmbPriorities.Size = new System.Drawing.Size(160, 23);
			this.cmbPriorities.TabIndex = 4;
			this.cmbPriorities.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmb_DrawItem);
			// 
			// gbRotationType
			// 
			this.gbRotationType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.gbRotationType.AutoSize = false;
			this.gbRotationType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tblTracerMain.SetColumnSpan(this.gbRotationType, 2);
			this.gbRotationType.Controls.Add(this.tblRotationType);
			this.errorProvider.SetIconAlignment(this.gbRotationType, System.Windows.Forms.ErrorIconAlignment.BottomRight);
			this.gbRotationType.Location = new System.Drawing.Point(11, 112);
			this.gbRotationType.Margin = new System.Windows.Forms.Padding(11, 10, 0, 10);
			this.gbRotationType.Name = "gbRotationType";
			this.gbRotationType.Padding = new System.Windows.Forms.Padding(5);
			this.gbRotationType.Size = new System.Drawing.Size(433, 132);
			this.gbRotationType.TabIndex = 5;
			this.gbRotationType.TabStop = false;
			this.gbRotationType.Text = "<Rotation Type>";
			// 
			// tblRotationType
			// 
			this.tblRotationType.AutoSize = true;
			this.tblRotationType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tblRotationType.ColumnCount = 3;
			this.tblRotationType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 173F));
			this.tblRotationType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblRotationType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblRotationType.Controls.Add(this.radByBoth, 0, 0);
			this.tblRotationType.Controls.Add(this.radByDate, 0, 1);
			this.tblRotationType.Controls.Add(this.radBySize, 0, 2);
			this.tblRotationType.Controls.Add(this.numFileSize, 1, 2);
			this.tblRotationType.Controls.Add(this.cmbFileSizeUnit, 2, 2);
			this.tblRotationType.Controls.Add(this.cmbTimeIntervals, 1, 1);
			this.tblRotationType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblRotationType.Location = new System.Drawing.Point(5, 20);
			this.tblRotationType.Margin = new System.Windows.Forms.Padding(0, 0, 21, 0);
			this.tblRotationType.Name = "tblRotationType";
			this.tblRotationType.RowCount = 3;
			this.tblRotationType.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblRotationType.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblRotationType.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblRotationType.Size = new System.Drawing.Size(423, 107);
			this.tblRotationType.TabIndex = 0;
			// 
			// radByBoth
			// 
			this.radByBoth.AutoSize = true;
			this.radByBoth.Location = new System.Drawing.Point(11, 10);
			this.radByBoth.Margin = new System.Windows.Forms.Padding(11, 10, 11, 2);
			this.radByBoth.Name = "radByBoth";
			this.radByBoth.Size = new System.Drawing.Size(93, 21);
			this.radByBoth.TabIndex = 0;
			this.radByBoth.TabStop = true;
			this.radByBoth.Text = "<by Both>";
			this.radByBoth.UseVisualStyleBackColor = true;
			this.radByBoth.CheckedChanged += new System.EventHandler(this.radByBoth_CheckedChanged);
			// 
			// radByDate
			// 
			this.radByDate.AutoSize = true;
			this.radByDate.Location = new System.Drawing.Point(11, 43);
			this.radByDate.Margin = new System.Windows.Forms.Padding(11, 10, 11, 10);
			this.radByDate.Name = "radByDate";
			this.radByDate.Size = new System.Drawing.Size(94, 21);
			this.radByDate.TabIndex = 1;
			this.radByDate.TabStop = true;
			this.radByDate.Text = "<by Date>";
			this.radByDate.UseVisualStyleBackColor = true;
			this.radByDate.CheckedChanged += new System.EventHandler(this.radByDate_CheckedChanged);
			// 
			// radBySize
			// 
			this.radBySize.AutoSize = true;
			this.radBySize.Location = new System.Drawing.Point(11, 79);
			this.radBySize.Margin = new System.Windows.Forms.Padding(11, 5, 11, 2);
			this.radBySize.Name = "radBySize";
			this.radBySize.Size = new System.Drawing.Size(91, 21);
			this.radBySize.TabIndex = 2;
			this.radBySize.TabStop = true;
			this.radBySize.Text = "<by Size>";
			this.radBySize.UseVisualStyleBackColor = true;
			this.radBySize.CheckedChanged += new System.EventHandler(this.radBySize_CheckedChanged);
			// 
			// numFileSize
			// 
			this.numFileSize.Location = new System.Drawing.Point(184, 79);
			this.numFileSize.Margin = new System.Windows.Forms.Padding(11, 5, 21, 5);
			this.numFileSize.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numFileSize.Name = "numFileSize";
			this.numFileSize.Size = new System.Drawing.Size(107, 22);
			this.numFileSize.TabIndex = 3;
			// 
			// cmbFileSizeUnit
			// 
			this.cmbFileSizeUnit.BackColor = System.Drawing.SystemColors.Window;
			this.cmbFileSizeUnit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbFileSizeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFileSizeUnit.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbFileSizeUnit.FormattingEnabled = true;
			this.cmbFileSizeUnit.Location = new System.Drawing.Point(323, 79);
			this.cmbFileSizeUnit.Margin = new System.Windows.Forms.Padding(11, 5, 21, 5);
			this.cmbFileSizeUnit.Name = "cmbFileSizeUnit";
			this.cmbFileSizeUnit.Size = new System.Drawing.Size(79, 23);
			this.cmbFileSizeUnit.TabIndex = 4;
			this.cmbFileSizeUnit.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmb_DrawItem);
			// 
			// cmbTimeIntervals
			// 
			this.cmbTimeIntervals.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tblRotationType.SetColumnSpan(this.cmbTimeIntervals, 2);
			this.cmbTimeIntervals.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbTimeIntervals.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTimeIntervals.FormattingEnabled = true;
			this.cmbTimeIntervals.Location = new System.Drawing.Point(184, 38);
			this.cmbTimeIntervals.Margin = new System.Windows.Forms.Padding(11, 5, 21, 5);
			this.cmbTimeIntervals.Name = "cmbTimeIntervals";
			this.cmbTimeIntervals.Size = new System.Drawing.Size(218, 23);
			this.cmbTimeIntervals.TabIndex = 5;
			this.cmbTimeIntervals.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmb_DrawItem);
			// 
			// lblBackupFilesLimit
			// 
			this.lblBackupFilesLimit.AutoSize = true;
			this.lblBackupFilesLimit.Location = new System.Drawing.Point(11, 264);
			this.lblBackupFilesLimit.Margin = new System.Windows.Forms.Padding(11, 10, 11, 10);
			this.lblBackupFilesLimit.Name = "lblBackupFilesLimit";
			this.lblBackupFilesLimit.Size = new System.Drawing.Size(128, 17);
			this.lblBackupFilesLimit.TabIndex = 6;
			this.lblBackupFilesLimit.Text = "<Backup files limit>";
			this.lblBackupFilesLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numBackupFilesLimit
			// 
			this.numBackupFilesLimit.Location = new System.Drawing.Point(198, 259);
			this.numBackupFilesLimit.Margin = new System.Windows.Forms.Padding(11, 5, 11, 5);
			this.numBackupFilesLimit.Name = "numBackupFilesLimit";
			this.numBackupFilesLimit.Size = new System.Drawing.Size(107, 22);
			this.numBackupFilesLimit.TabIndex = 7;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.Location = new System.Drawing.Point(502, 301);
			this.btnSave.Margin = new System.Windows.Forms.Padding(11, 10, 11, 10);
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
			this.errorProvider.DataSource = this.mainBindingSource;
			// 
			// TracerMainControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tblTracerMain);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "TracerMainControl";
			this.Size = new System.Drawing.Size(613, 335);
			this.tblTracerMain.ResumeLayout(false);
			this.tblTracerMain.PerformLayout();
			this.gbRotationType.ResumeLayout(false);
			this.gbRotationType.PerformLayout();
			this.tblRotationType.ResumeLayout(false);
			this.tblRotationType.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numFileSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numBackupFilesLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mainBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

    }
}
