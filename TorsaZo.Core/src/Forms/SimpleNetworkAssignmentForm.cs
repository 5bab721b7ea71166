/*
 * Shows a dialog listing project networks in a grid so the user can pick one, optionally with a
 * read-only panel of hardware details for a tool. The constructor fills the grid with either all
 * networks or only networks that have snapshot files, then builds the columns and keeps a binding
 * manager over the same list. Selection moves through that binding manager, from the Network
 * setter, keyboard search or an added network. The caller reads the Network property after the
 * dialog closes with OK, which a double-click or the Return key triggers.
 */
using TorsaZo.Configuration;
using TorsaZo.Core.Recorder;
using TorsaZo.Logger;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace TorsaZo.Core.Forms
{
    public partial class SimpleNetworkAssignmentForm : BaseOkCancelForm
    {        
        /// <summary>The network descriptor used to connect to the DataGridView</summary>
        private class NetworkDescriptor
        {
            /// <summary>
            /// Each field is set once in the constructor, so a row's text is a snapshot taken when
            /// the row was built.
            /// </summary>
            private readonly string m_assignedTo;
            private readonly Network m_network;
            private readonly string m_networkName;
            private readonly string m_projectName;

            public NetworkDescriptor(Network network)
            {
                m_network = network;
                // A null network gives a placeholder row shown as "NONE" with dashes, and its
                // Network property returns null.
                if (network == null)
                {
                    m_networkName = "NONE";
                    m_projectName = "-";
                    m_assignedTo = "-";
                }
                else
                {
                    // With no parent project, m_projectName stays null and the project cell shows
                    // empty.
                    if (network.ParentProject != null)
                        m_projectName = network.ParentProject.Name;
                    m_networkName = network.Name;
                    // A serial number of 0 counts as not assigned and shows "-"; any other number
                    // is formatted as the assigned device.
                    if (network.NetworkSettings.SerialDeviceNumber != 0)
                        m_assignedTo = Common.Resources.Translation.ToolTabSerialNoTxtFormat(network.NetworkSettings.SerialDeviceNumber);
                    else
                        m_assignedTo = "-";
                }
            }


            /// <summary>
            /// The grid columns bind to these property names through DataPropertyName, so renaming
            /// a property breaks its column.
            /// </summary>
            public string ProjectName
            {
                get { return m_projectName; }
            }

            public string NetworkName
            {
                get { return m_networkName; }
            }

            public string AssignedTo
            {
                get { return m_assignedTo; }
            }

            public Network Network
            {
                get { return m_network; }
            }
        }

        /// <summary> DataGridViewcolumns </summary>
        private DataGridViewTextBoxColumn m_colCurrentassignment;
        /// <summary>
        /// These columns are created in SetDataColumns and get their header text in Translate.
        /// </summary>
        private DataGridViewTextBoxColumn m_colNetworkName;
        private DataGridViewTextBoxColumn m_colProjectName;

        /// <summary>
        /// The tool whose hardware details are shown and whose grid row gets focus.
        /// </summary>
        private Tool m_tool;
        /// <summary>This binding manager is used to select a card in the DataGridView without checking all cells</summary>
        BindingManagerBase m_bindingManagerBase;
        /// <summary>All networks as a descriptor list, this is used used for the dataSource</summary>
        private List<NetworkDescriptor> m_networks;
    

        public SimpleNetworkAssignmentForm(NetworkOption networkOption, bool hasAddNetworkButton)
        {
            InitializeComponent();
            
            // add the new button to the ok/cancel button table layout
            pnlButtons.SuspendLayout();
            tblOkCancelButtons.SuspendLayout();
            this.SuspendLayout();
            // Moves the designer-created button into cell (0,0) of the inherited OK/Cancel table.
            // It copies Cancel's margin and height, and turns off AutoSize so that height is kept
            // rather than recomputed from the text.
            tblOkCancelButtons.Controls.Add(btnAddNewNetwork, 0, 0);
            btnAddNewNetwork.Margin = btnCancel.Margin;
            btnAddNewNetwork.Height = btnCancel.Height;
            btnAddNewNetwork.AutoSize = false;
            pnlButtons.ResumeLayout(false);
            pnlButtons.PerformLayout();
            tblOkCancelButtons.ResumeLayout(false);
            tblOkCancelButtons.PerformLayout();
            this.ResumeLayout(false);

            //Initialize the different networks seen by the gui
            switch (networkOption)
            {
                // Any other option skips SetDataColumns, so the grid has no data or columns and
                // m_bindingManagerBase stays null, which makes the Network setter do nothing.
                case NetworkOption.AllAvailable:
                    InitializeNetworksList();
                    break;
                case NetworkOption.WithStateFile:
                    InitializeNetworksWithStateFileList();
                    break;
            }
            btnAddNewNetwork.Visible = hasAddNetworkButton;               
        }


        /// <summary>Gets or sets the selected Tool, only used to show hardware info and for the color of the connected tool</summary>
        [System.ComponentModel.Browsable(false)]
        public Tool Tool
        {
            get
            {
                return m_tool;
            }
            set
            {
                // Only a non-null tool different from the current one refreshes the details and
                // shows the group. A null value, or the tool already held, hides the group and
                // leaves m_tool as it was.
                if (value != null && m_tool != value)
                {
                    m_tool = value;
                    InitializeToolInfo(m_tool);
                    gbHardwareInfo.Visible = true;
                }
                else
                {
                    gbHardwareInfo.Visible = false;
                }
            }
        }

        /// <summary>Gets or sets the selected Network in the DatagridGrow</summary>
        public Network Network
        {
            get
            {
                // The grid allows one full-row selection, so the first selected row is the only
                // one. The placeholder row also yields null, the same as no selection.
                if (dgvNetworks.SelectedRows.Count > 0)
                {
                    NetworkDescriptor networkDescriptor = dgvNetworks.SelectedRows[0].DataBoundItem as NetworkDescriptor;
                    if (networkDescriptor != null)
                        return networkDescriptor.Network;
                }
                return null;
            }
            set
            {
                // Rows are matched against the value by reference, not by name.
                var currentNetworkDescriptors = dgvNetworks.DataSource as List<NetworkDescriptor>;
                if (null != m_bindingManagerBase)
                {
                    // Selection is cleared first, so assigning null or a network not in the list
                    // leaves no row selected.
                    dgvNetworks.ClearSelection();
                    if (value == null)
                    {
                        return;
                    }
                    // Position the binding manager on the filter
                    for (int index = 0; index < currentNetworkDescriptors.Count; index++)
                    {
                        // Setting the binding manager's Position makes that row current, and with
                        // full-row selection this selects it. For example, a match at index 2
                        // moves to the third row.
                        if (currentNetworkDescriptors[index].Network == value)
                        {
                            // OK!!! Found it!!!
                            m_bindingManagerBase.Position = index;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>Initialize the icon depending on the device type</summary>
        public void Initialize()
        {
            // Starts from the generic tool icon; device ids not listed below keep it.
            Icon = Icon.FromHandle(TorsaZo.Resources.Images.Tool.GetHicon());

            DeviceDescriptor deviceDescriptor = null;

            // The form's own tool takes precedence; the tool selected in ToolsManager is the
            // fallback when the form has none.
            if (m_tool != null && m_tool.DeviceDescriptor != null)
                deviceDescriptor = m_tool.DeviceDescriptor;
            else if (ToolsManager.Instance != null && ToolsManager.Instance.SelectedTool != null &&
                ToolsManager.Instance.SelectedTool.DeviceDescriptor != null)
                deviceDescriptor = ToolsManager.Instance.SelectedTool.DeviceDescriptor;

            if (deviceDescriptor != null)
            {
                switch (deviceDescriptor.DeviceId)
                {
                    case DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_400_PB:
                        Icon = Icon.FromHandle(TorsaZo.Resources.Images.BC_400_PB.GetHicon());
                        break;
                    case DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_450_PB:
                        Icon = Icon.FromHandle(TorsaZo.Resources.Images.BC_450_PB.GetHicon());
                        break;
                    case DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_502_PB:
                        Icon = Icon.FromHandle(TorsaZo.Resources.Images.BC_502_PB.GetHicon());
                        break;
                    case DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB:
                        Icon = Icon.FromHandle(TorsaZo.Resources.Images.BC_600_PB.GetHicon());
                        break;
                    case DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB:
                        Icon = Icon.FromHandle(TorsaZo.Resources.Images.BC_700_PB.GetHicon());
                        break;
                    // The PCI device reuses the BC 450 image.
                    case DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_PCI:
                        Icon = Icon.FromHandle(TorsaZo.Resources.Images.BC_450_PB.GetHicon());
                        break;
                    case DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_PBT3:
                        Icon = Icon.FromHandle(TorsaZo.Resources.Images.BC_PBT3_PB.GetHicon());
                        break;
                }

            }
           }

        public void LookupNetwork(string networkName, string projectName)
        {
            // Finds the network, then selects its row through the Network setter. If there is no
            // match, null is assigned and the selection is cleared.
            Network = FindNetworkByName(networkName, projectName);
        }

        /// <summary>Initialize all available networks to the list</summary>
        private void InitializeNetworksList()
        {
            var availableNetwork = new List<NetworkDescriptor>();
            foreach (var network in ProjectsManager.Instance.Networks)
            {
                availableNetwork.Add(new NetworkDescriptor(network));
            }
            SetDataColumns(availableNetwork);
        }

        /// <summary>Initialize the networks with state files to the list</summary>
        /// <remarks>The state files have not been sent to the device (assigned networks and networks with 
        /// a state file but not assigned)</remarks>
        private void InitializeNetworksWithStateFileList()
        {
            var availableNetwork = new List<NetworkDescriptor>();

            foreach (var network in ProjectsManager.Instance.Networks)
            {
                // A network is listed only when at least one snapshot file matches the ".*"
                // pattern for it.
                if (DiagnoseUtils.GetLastSnaphotFiles(network, ".*").Length > 0)
                {
                    availableNetwork.Add(new NetworkDescriptor(network));
                }
            }
            SetDataColumns(availableNetwork);
        }

        /// <summary>Set all Data columns and headers, this depends on the Network selection option</summary>
        /// <param name="networks"></param>
        private void SetDataColumns(List<NetworkDescriptor> networks)
        {
            // Must be false before DataSource is set, or the grid would generate a column for
            // every public descriptor property, Network included, on top of the three added below.
            dgvNetworks.AutoGenerateColumns = false;
	        //Set the datasource of the control
            m_networks = networks;
	        // m_networks and the grid's DataSource are the same list instance, which lets
	        // btnAddNewNetwork_Click append to m_networks and rebind.
	        dgvNetworks.DataSource = networks;

	       
	        //Add the columns
            //Network
	        {
                m_colNetworkName = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "NetworkName"
                };

	            m_colNetworkName.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                // The name and project columns size to their content; the assignment column below
                // fills the remaining width.
                m_colNetworkName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
	            dgvNetworks.Columns.Add(m_colNetworkName);    	        
	        }

            //Project
            {
                m_colProjectName = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "ProjectName"
                };

                m_colProjectName.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                m_colProjectName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dgvNetworks.Columns.Add(m_colProjectName);    	        
            }
   
            //Current assignment
            {
                m_colCurrentassignment = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "AssignedTo"
                };

                m_colCurrentassignment.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                m_colCurrentassignment.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvNetworks.Columns.Add(m_colCurrentassignment);
            }
	
            // Handlers are attached here rather than in the designer, so they exist only once the
            // grid has data.
            dgvNetworks.CellFormatting += dgvNetworks_CellFormatting;
	        dgvNetworks.DataError +=dgvNetworks_DataError;

            //used for selecting a network
            m_bindingManagerBase = BindingContext[networks];
        }

        void dgvNetworks_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // With a handler attached, the grid does not show its default error dialog; Cancel
            // abandons the operation that failed.
            e.Cancel = true;
        }

        void dgvNetworks_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The bounds check skips header cells, which are formatted with RowIndex -1.
            if (dgvNetworks.RowCount > 0 && e.RowIndex >= 0 && e.RowIndex < dgvNetworks.RowCount)
            {
                NetworkDescriptor networkDesc = dgvNetworks.Rows[e.RowIndex].DataBoundItem as NetworkDescriptor;
                // Every cell in a row whose network's connected tool reports ToolStateConnected is
                // drawn in bold.
                if (networkDesc != null && networkDesc.Network != null &&
                    networkDesc.Network.ConnectedTool != null && 
                    networkDesc.Network.ConnectedTool.DeviceDescriptor != null &&
                    networkDesc.Network.ConnectedTool.DeviceDescriptor.DeviceState == DeviceState.ToolStateConnected)
                {
                    e.FormattingApplied = true;
                    e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
                }
            }
        }

        /// <summary>Initialize all tool information</summary>
        private void InitializeToolInfo(Tool tool)
        {
            // initialise the Hardware info based on the tool info
			HardwareInfo hardwareInfo = new HardwareInfo();
            // Without a device descriptor, HardwareInfo is not initialized and the text boxes get
            // whatever values it has by default.
            if (tool.DeviceDescriptor != null)
            {
                hardwareInfo.Initialize(tool.DeviceDescriptor);
            }
            txtDevice.Text = hardwareInfo.DeviceId;
            txtSerialNo.Text = hardwareInfo.SerialDeviceNumber;
            txtFirmwareVersionString.Text = hardwareInfo.FirmwareVersionString;
            txtBootBlockString.Text = hardwareInfo.BootblockVersionString;

            //Highlight the associated tool to this instance
            for (int i = 0; i < dgvNetworks.RowCount; i++)
            {
                NetworkDescriptor networkDescriptor = dgvNetworks.Rows[i].DataBoundItem as NetworkDescriptor;
                // Only the first row whose connected tool is this exact tool object gets focus.
                // Setting CurrentCell to its first cell moves the selection there.
                if (networkDescriptor != null && networkDescriptor.Network != null && networkDescriptor.Network.ConnectedTool == tool)
                {
                    dgvNetworks.CurrentCell = dgvNetworks.Rows[i].Cells[0];
                    return;
                }
            }
        }

        /// <summary>Find network by its network name</summary>
        private Network FindNetworkByName(string networkName, string projectName)
        {
            // Names compare case-insensitively through ToLower. With an empty project name, the
            // first network in any project with that name wins; otherwise the parent project name
            // must match too. Array.Find returns null when nothing matches. For example, ("line1",
            // "") matches a network named "LINE1" in whichever project comes first.
            return Array.Find(ProjectsManager.Instance.Networks,
                                      networkObj => (string.IsNullOrEmpty(projectName) ?
                                            (networkObj.Name.ToLower() == networkName.ToLower()) :
                                            (
                                                networkObj.Name.ToLower() == networkName.ToLower() &&
                                                ! string.IsNullOrEmpty(projectName) && networkObj.ParentProject != null &&
                                                networkObj.ParentProject.Name.ToLower() == projectName.ToLower()
                                             )
                                       )
                );
        }

        /// <summary>Translates the form and all its controllers</summary>
        public override void Translate()
        {
            // The three column fields are used here, so this relies on SetDataColumns having
            // created them.
            base.Translate();

            Text = Resources.Translation.NetwrkAsnTxt;
            m_colNetworkName.HeaderText = Resources.Translation.NetwrkAsnNetworkColTxt;
            m_colProjectName.HeaderText = Resources.Translation.NetwrkAsnProjectColTxt;
            m_colCurrentassignment.HeaderText = Resources.Translation.NetwrkAsnAssignedToColTxt;
            btnAddNewNetwork.Text = Resources.Translation.NetwrkAsnProjectAddNewNetworkTxt;
            lblDevice.Text = Resources.Translation.NetwrkAsnDeviceTxt;
            lblSerialNo.Text = Resources.Translation.NetwrkAsnSerialDeviceNoTxt;
            lblFirmwareVersion.Text = Resources.Translation.NetwrkAsnFirmwareVersionStringTxt;
            lblBootBlock.Text = Resources.Translation.NetwrkAsnBootBlockStringTxt;
            gbAvailableNetworks.Text = Resources.Translation.NetwrkAsnAvailableNetworksTxt;
            gbHardwareInfo.Text = Resources.Translation.NetwrkAsnHardwareInfoTxt;
        }

        private void dgvNetworks_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any cell closes the dialog with OK, the header row included. The caller then reads
            // Network, which may be null.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary> If the user does a search based on the keyboard we would like the scroll
        /// to the networks with that character </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvNetworks_KeyDown(object sender, KeyEventArgs e)
        {
            // Set Handled to True or else the DataGridView will Ding but still not process the key
            if (e.KeyCode == Keys.Return)
                e.Handled = true;

            // check that the key pressed is actually a letter and not a function key or something else
            bool isChar = char.IsLetterOrDigit((char)e.KeyCode);
            // Keys values for letters and digits equal the uppercase character codes, so pressing
            // A searches for "A". StartsWith is case-sensitive, so only names starting with that
            // exact character match.
            if (isChar)
            {
                // check that the DataGridView and the BindingManager exist
                if (null != dgvNetworks)
                {
                    var networkDescriptors = dgvNetworks.DataSource as List<NetworkDescriptor>;

                    if (null != m_bindingManagerBase && null != networkDescriptors)
                    {
                        // get the letter of the key pressed as this is what we will look for
                        string searchChar = new string((char)e.KeyCode, 1);
                        // find the index of the first entry that begins with that letter
                        int i = networkDescriptors.FindIndex(searchNetworkDesc => searchNetworkDesc.NetworkName.StartsWith(searchChar));
                        // check that we found a match, as findindex will return (-1) if no match
                        if (-1 != i)
                        {
                            // Moves the current row to the first matching network in list order.
                            m_bindingManagerBase.Position = i;
                        }
                    }
                }
            }

        }

       private void dgvNetworks_KeyUp(object sender, KeyEventArgs e)
        {
            // Return is marked handled in KeyDown so the grid does not move down a row; releasing
            // it then confirms the current selection.
            if (e.KeyCode == Keys.Return)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnAddNewNetwork_Click(object sender, EventArgs e)
        {
            Network network = null;
            using (var studyWizard = new NewProjectAndNetworkForm())
            {
                // When Initialize returns false the wizard is never shown, and only the form
                // refresh below runs.
                if (studyWizard.Initialize())
                {
                    if (studyWizard.ShowDialog() == DialogResult.OK)
                    {
                        network = studyWizard.Network;
                        var networkDesc = new NetworkDescriptor(network);
                        // add to list
                        m_networks.Add(networkDesc);
                        // re-set datasource
                        var currentDataSource = dgvNetworks.DataSource;
                        // List<T> raises no change notifications, so the grid is unbound and
                        // rebound to the same list to make it pick up the appended row.
                        dgvNetworks.DataSource = null;
                        dgvNetworks.Refresh();
                        dgvNetworks.DataSource = currentDataSource;
                        // The new descriptor was appended last, so the last row is the new network
                        // and becomes the current row.
                        dgvNetworks.CurrentCell = dgvNetworks.Rows[dgvNetworks.Rows.Count - 1].Cells[0];
                    }
                }
                //Don't know why but we have to do this refresh here...
                Refresh();
            }
        }
    }
}
