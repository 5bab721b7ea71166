/*
 * Binds a station list to a grid whose only editable column is a check box tied to each station's
 * IsVisible, and sets IsChanged when a box is toggled after Initialize has cleared it.
 */
using System.Windows.Forms;
using TorsaZo.Core.Recorder;
using Calrito.Controls;
using ResTranslation = TorsaZo.Resources.Translation;

namespace TorsaZo.ToolBC600.Viewers
{
    /// <summary>
    /// A list of stations (designation, address) with a check box each that selects the station
    /// through its IsVisible flag.
    /// </summary>
    public class StationListSelectorControl : UserControl
    {
        private DataGridView dgvStations;
        private DataGridViewCheckBoxColumn m_colSelected;
        private DataGridViewTextBoxColumn m_colDesignation;
        private DataGridViewTextBoxColumn m_colAddress;
        /// <summary>
        /// Mirrors IsEditable; the check box column starts read-only from InitializeComponent, so
        /// ticking is off until IsEditable is set true.
        /// </summary>
        private bool m_isEditable;

        public StationListSelectorControl()
        {
            InitializeComponent();
            m_colDesignation.HeaderText = ResTranslation.StaLstDGVColumnDesignationHeaderTxt;
            m_colDesignation.ToolTipText = ResTranslation.StaLstDGVColumnDesignationHeaderTlt;
            m_colAddress.HeaderText = ResTranslation.StaLstDGVColumnAddressHeaderTxt;
            m_colAddress.ToolTipText = ResTranslation.StaLstDGVColumnAddressHeaderTlt;
        }

        /// <summary>
        /// Whether the check boxes can be changed.
        /// </summary>
        public bool IsEditable
        {
            get { return m_isEditable; }
            set
            {
                m_isEditable = value;
                // Only the check box column follows this flag; designation and address stay
                // read-only.
                m_colSelected.ReadOnly = !value;
            }
        }

        /// <summary>
        /// True once a station was ticked or unticked.
        /// </summary>
        public bool IsChanged { get; set; }

        public void Initialize(CustomBindingList<StationInformation> stationsInfo)
        {
            // IsChanged is cleared after binding, so any value events raised while the grid fills
            // do not count as a user change.
            dgvStations.DataSource = stationsInfo;
            IsChanged = false;
        }

        private void dgvStations_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row; only the check box column counts, so edits elsewhere
            // leave IsChanged alone.
            if (e.RowIndex >= 0 && e.ColumnIndex == m_colSelected.Index)
            {
                IsChanged = true;
            }
        }

        private void dgvStations_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            // A check box cell commits at once, so the change is seen without leaving the cell.
            if (dgvStations.IsCurrentCellDirty)
            {
                dgvStations.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void InitializeComponent()
        {
            this.dgvStations = new System.Windows.Forms.DataGridView();
            this.m_colSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_colDesignation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStations)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvStations
            // 
            this.dgvStations.AllowUserToAddRows = false;
            this.dgvStations.AllowUserToDeleteRows = false;
            this.dgvStations.AutoGenerateColumns = false;
            this.dgvStations.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvStations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.m_colSelected, this.m_colDesignation, this.m_colAddress });
            this.dgvStations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvStations.Name = "dgvStations";
            this.dgvStations.RowHeadersVisible = false;
            this.dgvStations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvStations.TabIndex = 0;
            this.dgvStations.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStations_CellValueChanged);
            this.dgvStations.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvStations_CurrentCellDirtyStateChanged);
            // 
            // m_colSelected
            // 
            this.m_colSelected.DataPropertyName = "IsVisible";
            this.m_colSelected.ReadOnly = true;
            this.m_colSelected.Width = 25;
            // 
            // m_colDesignation
            // 
            this.m_colDesignation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_colDesignation.DataPropertyName = "Designation";
            this.m_colDesignation.ReadOnly = true;
            // 
            // m_colAddress
            // 
            this.m_colAddress.DataPropertyName = "Address";
            this.m_colAddress.ReadOnly = true;
            this.m_colAddress.Width = 60;
            // 
            // StationListSelectorControl
            // 
            this.Controls.Add(this.dgvStations);
            this.Name = "StationListSelectorControl";
            this.Size = new System.Drawing.Size(474, 302);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStations)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
