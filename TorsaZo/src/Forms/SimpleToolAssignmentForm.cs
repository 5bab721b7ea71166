using System;
using System.Windows.Forms;
using TorsaZo.Core;
using TorsaZo.Core.Forms;
using Translation = TorsaZo.Resources.Translation;

namespace TorsaZo.Forms
{
    /// <summary>
    /// Picks the tool a network is measured with (project tree, switch tool): the devices that
    /// ToolsManager knows, with their serial numbers and the networks they are assigned to. The
    /// counterpart of SimpleNetworkAssignmentForm, which picks a network for a tool.
    /// </summary>
    public class SimpleToolAssignmentForm : BaseOkCancelForm
    {
        private readonly Label lblNetwork;
        private readonly DataGridView dgvTools;
        private Network m_network;

        public SimpleToolAssignmentForm()
        {
            lblNetwork = new Label();
            lblNetwork.Dock = DockStyle.Top;
            lblNetwork.AutoSize = true;
            lblNetwork.Padding = new Padding(0, 0, 0, 8);

            dgvTools = new DataGridView();
            dgvTools.Dock = DockStyle.Fill;
            dgvTools.AllowUserToAddRows = false;
            dgvTools.AllowUserToDeleteRows = false;
            dgvTools.ReadOnly = true;
            dgvTools.RowHeadersVisible = false;
            dgvTools.MultiSelect = false;
            dgvTools.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTools.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvTools.Columns.Add("colDevice", Translation.ToolAsnDeviceIDColTxt);
            dgvTools.Columns.Add("colSerialNo", Translation.ToolAsnSerialNoColTxt);
            dgvTools.Columns.Add("colAssignedTo", Translation.ToolAsnAssignedToColTxt);
            dgvTools.Columns.Add("colProject", Translation.ToolAsnProjectNameTxt);
            dgvTools.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0)
                {
                    btnOk.PerformClick();
                }
            };

            pnlContent.Controls.Add(dgvTools);
            pnlContent.Controls.Add(lblNetwork);
            // Sized here: under Mono a form left AutoSize lays out no docked panel.
            AutoSize = false;
            ClientSize = new System.Drawing.Size(560, 300);
            StartPosition = FormStartPosition.CenterParent;

            foreach (DeviceDescriptor deviceDescriptor in ToolsManager.Instance.GetDeviceDescriptors())
            {
                Tool tool = ToolsManager.Instance.GetTool(deviceDescriptor.SerialDeviceNumber);
                if (tool == null)
                {
                    continue;
                }
                Network assigned = tool.AssignedNetwork;
                int row = dgvTools.Rows.Add(tool.Name,
                                            deviceDescriptor.SerialDeviceNumber,
                                            assigned != null ? assigned.Name : "-",
                                            assigned != null && assigned.ParentProject != null ? assigned.ParentProject.Name : "-");
                dgvTools.Rows[row].Tag = tool;
            }
        }

        /// <summary>
        /// Gets/Sets the network a tool is chosen for; the tool assigned to it is preselected
        /// </summary>
        public Network Network
        {
            get { return m_network; }
            set
            {
                m_network = value;
                lblNetwork.Text = m_network != null ? string.Format("{0} {1}", Translation.ToolAsnNetworkTxt, m_network.Name) : string.Empty;
                foreach (DataGridViewRow row in dgvTools.Rows)
                {
                    Tool tool = (Tool)row.Tag;
                    if (m_network != null && (tool.AssignedNetwork == m_network || m_network.ConnectedTool == tool))
                    {
                        row.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// The chosen tool; null when no row is selected
        /// </summary>
        public Tool Tool
        {
            get { return dgvTools.SelectedRows.Count > 0 ? dgvTools.SelectedRows[0].Tag as Tool : null; }
        }

        public override bool ValidateFields()
        {
            return Tool != null;
        }

        public override void Translate()
        {
            base.Translate();
            Text = Translation.ToolAsnTxt;
        }
    }
}
