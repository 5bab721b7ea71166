/*
 * Lists the modules loaded by ModulesManager and shows one of three stacked pages in a shared
 * panel, chosen by the selected module's type. Selecting a module switches the visible page, binds
 * the registry page's controls when the module is a RegistryModule, and then begins the module's
 * edit. The registry page edits a RegistryModule through data bindings and a checked category
 * list, and writes it only when its Save button is clicked. Closing the form cancels the edit of
 * every module still marked changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Core.Forms;

namespace TorsaZo.Core.Tracer
{
    /// <summary>
    /// The tracer settings dialog (menu "toggle tracing"): the modules of ModulesManager on the
    /// left; on the right the page of the selected module: TracerMainControl for the main logger,
    /// LoggerRegistryControl for the recorder logger, and the enabled flag, category mask and
    /// maximum file size of a driver trace registry. Selecting a module begins its edit, which
    /// binds the page; each page saves on its own, and what is left unsaved is cancelled when the
    /// dialog closes.
    /// </summary>
    public class TracerConfigForm : BaseOkForm
    {
        private ListBox lbModules;
        private Panel pnlModule;
        private TracerMainControl tracerMainControl;
        private LoggerRegistryControl loggerRegistryControl;
        private TableLayoutPanel tblRegistry;
        private CheckBox chkRegistryEnabled;
        private CheckedListBox clbCategories;
        private Label lblCategoryMask;
        private TextBox txtCategoryMask;
        private Label lblRegistryMaxFileSize;
        private NumericUpDown numRegistryMaxFileSize;
        private Button btnRegistrySave;
        private RegistryModule m_registryModule;

        public TracerConfigForm()
        {
            InitializeComponent();
            // Modules are loaded on the shared ModulesManager instance before the list is filled,
            // so the list shows whatever that instance holds after loading.
            ModulesManager.Instance.LoadModules();
            foreach (Module module in ModulesManager.Instance.Modules)
            {
                lbModules.Items.Add(module);
            }
        }

        public override void Translate()
        {
            base.Translate();
            Text = Resources.Translation.TrcConfTitle;
            tracerMainControl.Translate();
            loggerRegistryControl.Translate();
            chkRegistryEnabled.Text = Resources.Translation.TrcConfEnabledTxt;
            btnRegistrySave.Text = Resources.Translation.TrcConfSaveTxt;
            lblCategoryMask.Text = Resources.Translation.TrcConfCategoryMaskTxt;
            lblRegistryMaxFileSize.Text = Resources.Translation.TrcConfMaxFileSizeTxt;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (lbModules.Items.Count > 0)
            {
                // Selecting the first module raises SelectedIndexChanged, so a page is bound as
                // soon as the dialog appears.
                lbModules.SelectedIndex = 0;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (Module module in ModulesManager.Instance.Modules)
            {
                if (module.IsChanged)
                {
                    module.CancelEdit();
                }
            }
            base.OnFormClosed(e);
        }

        private void lbModules_SelectedIndexChanged(object sender, EventArgs e)
        {
            Module module = lbModules.SelectedItem as Module;
            if (module == null)
                return;

            // Exactly one page is shown for each module type; m_registryModule is null for the
            // other types, and the Save handler checks for that.
            tracerMainControl.Visible = module is MainModule;
            loggerRegistryControl.Visible = module is LoggerModule;
            tblRegistry.Visible = module is RegistryModule;
            m_registryModule = module as RegistryModule;
            if (m_registryModule != null)
            {
                BindRegistryModule();
            }
            // Raises "SelectedModule", on which the pages bind the module.
            module.BeginEdit();
        }

        private void BindRegistryModule()
        {
            // Detached while the list is refilled, so adding checked items does not write back to
            // the categories.
            clbCategories.ItemCheck -= clbCategories_ItemCheck;
            clbCategories.Items.Clear();
            foreach (Category category in m_registryModule.Categories)
            {
                clbCategories.Items.Add(category.Info, category.Checked);
            }
            clbCategories.ItemCheck += clbCategories_ItemCheck;

            BindingSource bs = new BindingSource(m_registryModule, null);
            // Old bindings are cleared first, because WinForms refuses a second binding to the
            // same property, and the bound module changes with each selection.
            chkRegistryEnabled.DataBindings.Clear();
            chkRegistryEnabled.DataBindings.Add("Checked", bs, "Enabled", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCategoryMask.DataBindings.Clear();
            // The mask box is read-only and bound with the default update mode, so ItemCheck
            // refreshes its text directly.
            txtCategoryMask.DataBindings.Add("Text", bs, "CategoryMask");
            numRegistryMaxFileSize.DataBindings.Clear();
            numRegistryMaxFileSize.DataBindings.Add("Value", bs, "MaxFileSize", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// ItemCheck fires before the item's state changes, so the new value is taken from the
        /// event. e.Index matches Categories because the items were added in that order.
        /// </summary>
        private void clbCategories_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // The category's own handler in TraceRegistry updates the mask.
            m_registryModule.Categories[e.Index].Checked = e.NewValue == CheckState.Checked;
            txtCategoryMask.Text = m_registryModule.CategoryMask;
        }

        private void btnRegistrySave_Click(object sender, EventArgs e)
        {
            if (m_registryModule != null)
            {
                // Writes only the selected registry module; when another module type is selected,
                // nothing happens.
                m_registryModule.WriteRegistry();
            }
        }

        /// <summary>
        /// The three pages share pnlModule with Fill docking and are told apart only by Visible;
        /// pnlContent comes from BaseOkForm. NumericUpDown limits the maximum file size to 0
        /// through 1000000.
        /// </summary>
        private void InitializeComponent()
        {
            lbModules = new ListBox();
            pnlModule = new Panel();
            tracerMainControl = new TracerMainControl();
            loggerRegistryControl = new LoggerRegistryControl();
            tblRegistry = new TableLayoutPanel();
            chkRegistryEnabled = new CheckBox();
            clbCategories = new CheckedListBox();
            lblCategoryMask = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            txtCategoryMask = new TextBox();
            lblRegistryMaxFileSize = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            numRegistryMaxFileSize = new NumericUpDown();
            btnRegistrySave = new Button();
            SuspendLayout();

            lbModules.Dock = DockStyle.Left;
            lbModules.Width = 140;
            lbModules.IntegralHeight = false;
            lbModules.SelectedIndexChanged += lbModules_SelectedIndexChanged;

            tblRegistry.ColumnCount = 2;
            tblRegistry.ColumnStyles.Add(new ColumnStyle());
            tblRegistry.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblRegistry.Dock = DockStyle.Fill;
            chkRegistryEnabled.AutoSize = true;
            clbCategories.Dock = DockStyle.Fill;
            clbCategories.CheckOnClick = true;
            txtCategoryMask.ReadOnly = true;
            numRegistryMaxFileSize.Maximum = 1000000;
            btnRegistrySave.AutoSize = true;
            btnRegistrySave.Click += btnRegistrySave_Click;
            tblRegistry.Controls.Add(chkRegistryEnabled, 0, 0);
            tblRegistry.SetColumnSpan(chkRegistryEnabled, 2);
            tblRegistry.Controls.Add(clbCategories, 0, 1);
            tblRegistry.SetColumnSpan(clbCategories, 2);
            tblRegistry.Controls.Add(lblCategoryMask, 0, 2);
            tblRegistry.Controls.Add(txtCategoryMask, 1, 2);
            tblRegistry.Controls.Add(lblRegistryMaxFileSize, 0, 3);
            tblRegistry.Controls.Add(numRegistryMaxFileSize, 1, 3);
            tblRegistry.Controls.Add(btnRegistrySave, 1, 4);

            tracerMainControl.Dock = DockStyle.Fill;
            loggerRegistryControl.Dock = DockStyle.Fill;
            pnlModule.Dock = DockStyle.Fill;
            pnlModule.Controls.Add(tblRegistry);
            pnlModule.Controls.Add(loggerRegistryControl);
            pnlModule.Controls.Add(tracerMainControl);

            pnlContent.Controls.Add(pnlModule);
            pnlContent.Controls.Add(lbModules);
            AutoSize = false;
            ClientSize = new Size(760, 480);
            FormBorderStyle = FormBorderStyle.Sizable;
            Name = "TracerConfigForm";
            ResumeLayout(false);
        }
    }
}
