/*
 * Lets the user choose bus addresses by moving numbers between two list boxes, with the choice
 * stored as flags in the first 128 slots of a shared ProtocolSettings object. Initialize stores
 * that object and fills both lists from it. Each button writes 1 or 0 into the slots of the chosen
 * addresses, rebuilds both lists from the slots and raises Changed. The slots are the only state:
 * the lists are always recomputed from them and never edited directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.MultiLanguage;

namespace TorsaZo.Core.Settings
{
    /// <summary>
    /// The addresses page of the filter, trigger and search settings: the bus addresses 0 to 127
    /// are the first slots of the protocol settings array, 1 for a selected address. Addresses
    /// move between the available and the selected list; each move raises Changed.
    /// </summary>
    public class AddressesControl : SettingsControl, IMultiLanguage
    {
        /// <summary>
        /// Number of address slots at the start of the settings array (0 to 126 plus broadcast).
        /// </summary>
        public const int ADDRESS_COUNT = 128;

        /// <summary>
        /// Must be set through Initialize before UpdateControlsWithData or any button runs, since
        /// both index it.
        /// </summary>
        private ProtocolSettings m_dataArray;

        private TableLayoutPanel tblAddresses;
        private Label lblAvailable;
        private Label lblSelected;
        private ListBox lbAvailable;
        private ListBox lbSelected;
        private FlowLayoutPanel pnlButtons;
        private Button btnAdd;
        private Button btnAddAll;
        private Button btnRemove;
        private Button btnRemoveAll;

        public AddressesControl()
        {
            InitializeComponent();
        }

        public void Translate()
        {
            lblAvailable.Text = Resources.Translation.StgAddrAvailableAddresses;
            lblSelected.Text = Resources.Translation.StgAddrSelectedAddresses;
            btnAdd.Text = Resources.Translation.StgAddrAdd;
            btnAddAll.Text = Resources.Translation.StgAddrAddAll;
            btnRemove.Text = Resources.Translation.StgAddrRemove;
            btnRemoveAll.Text = Resources.Translation.StgAddrRemoveAll;
        }

        public void Initialize(ProtocolSettings dataArray)
        {
            m_dataArray = dataArray;
            UpdateControlsWithData();
        }

        /// <summary>
        /// Fills both lists from the settings array.
        /// </summary>
        public void UpdateControlsWithData()
        {
            lbAvailable.BeginUpdate();
            lbSelected.BeginUpdate();
            lbAvailable.Items.Clear();
            lbSelected.Items.Clear();
            for (int address = 0; address < ADDRESS_COUNT; address++)
            {
                // Only the value 1 counts as selected; any other slot value lists the address as
                // available.
                if (m_dataArray[address] == 1)
                    lbSelected.Items.Add(address);
                else
                    lbAvailable.Items.Add(address);
            }
            lbAvailable.EndUpdate();
            lbSelected.EndUpdate();
        }

        /// <summary>
        /// Sets the slots of the given addresses and refreshes the lists.
        /// </summary>
        private void SetAddresses(System.Collections.IEnumerable addresses, bool selected)
        {
            bool changed = false;
            foreach (object address in addresses)
            {
                // Convert.ToByte gives 1 for true and 0 for false. The cast works because the
                // lists hold only the boxed ints added in UpdateControlsWithData.
                m_dataArray[(int)address] = Convert.ToByte(selected);
                changed = true;
            }
            // With nothing selected the loop does not run, so there is neither a refresh nor a
            // Changed event.
            if (changed)
            {
                UpdateControlsWithData();
                OnChanged(new EventArgs<bool>(true));
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Copies the selection into an ArrayList, so the loop reads a fixed snapshot that is
            // independent of the list box collections.
            SetAddresses(new System.Collections.ArrayList(lbAvailable.SelectedItems), true);
        }

        private void btnAddAll_Click(object sender, EventArgs e)
        {
            SetAddresses(new System.Collections.ArrayList(lbAvailable.Items), true);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            SetAddresses(new System.Collections.ArrayList(lbSelected.SelectedItems), false);
        }

        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            SetAddresses(new System.Collections.ArrayList(lbSelected.Items), false);
        }

        private void InitializeComponent()
        {
            tblAddresses = new TableLayoutPanel();
            lblAvailable = new Label();
            lblSelected = new Label();
            lbAvailable = new ListBox();
            lbSelected = new ListBox();
            pnlButtons = new FlowLayoutPanel();
            btnAdd = new Button();
            btnAddAll = new Button();
            btnRemove = new Button();
            btnRemoveAll = new Button();
            tblAddresses.SuspendLayout();
            SuspendLayout();

            tblAddresses.ColumnCount = 3;
            tblAddresses.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblAddresses.ColumnStyles.Add(new ColumnStyle());
            tblAddresses.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblAddresses.RowCount = 2;
            tblAddresses.RowStyles.Add(new RowStyle());
            tblAddresses.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblAddresses.Dock = DockStyle.Fill;
            tblAddresses.Controls.Add(lblAvailable, 0, 0);
            tblAddresses.Controls.Add(lblSelected, 2, 0);
            tblAddresses.Controls.Add(lbAvailable, 0, 1);
            tblAddresses.Controls.Add(pnlButtons, 1, 1);
            tblAddresses.Controls.Add(lbSelected, 2, 1);

            lblAvailable.AutoSize = true;
            lblSelected.AutoSize = true;
            lbAvailable.Dock = DockStyle.Fill;
            lbAvailable.SelectionMode = SelectionMode.MultiExtended;
            lbAvailable.IntegralHeight = false;
            lbSelected.Dock = DockStyle.Fill;
            lbSelected.SelectionMode = SelectionMode.MultiExtended;
            lbSelected.IntegralHeight = false;

            pnlButtons.FlowDirection = FlowDirection.TopDown;
            pnlButtons.AutoSize = true;
            foreach (Button button in new Button[] { btnAdd, btnAddAll, btnRemove, btnRemoveAll })
            {
                button.Size = new Size(100, 23);
                button.UseVisualStyleBackColor = true;
                pnlButtons.Controls.Add(button);
            }
            btnAdd.Click += btnAdd_Click;
            btnAddAll.Click += btnAddAll_Click;
            btnRemove.Click += btnRemove_Click;
            btnRemoveAll.Click += btnRemoveAll_Click;

            Controls.Add(tblAddresses);
            Name = "AddressesControl";
            tblAddresses.ResumeLayout(false);
            tblAddresses.PerformLayout();
            ResumeLayout(false);
        }
    }
}
