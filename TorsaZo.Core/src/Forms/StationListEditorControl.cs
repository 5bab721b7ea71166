/*
 * Shows a caller-owned list of StationInformation in a grid bound straight to it, so every cell
 * edit lands in that list, with two check boxes and up/down buttons below. Initialize binds the
 * list and must come before sorting or moving can do anything; IsEditable decides whether the
 * grid, boxes and buttons accept input, and it starts false. Every user edit, check box toggle or
 * move sets one shared changed flag, while the property setters keep that flag untouched by
 * raising an updating flag. Distance edits and the auto-sort box reorder the list in place through
 * SortByDistance, which rebuilds it from the same station objects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calrito.Controls;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Core.Recorder;

namespace TorsaZo.Core.Forms
{
    /// <summary>
    /// Edits the station list of a tester: visibility, designation, ident number and distance of
    /// each station (the address is fixed), the station order (up/down, or sorted by distance
    /// with AutoSortingDistance) and whether the viewers use this list (UseStations). Changes are
    /// only taken while IsEditable; IsChanged reports them. TopologyListEditorControl and
    /// MeasuringPointListEditorControl are its look-alikes.
    /// </summary>
    public class StationListEditorControl : UserControl, IMultiLanguage
    {
        private CustomBindingList<StationInformation> m_stationInformationList;
        private bool m_isEditable;
        private bool m_isChanged;
        /// <summary>
        /// Raised only around programmatic check box changes, so the CheckedChanged handlers, which
        /// run inside the Checked setter, do not count those changes as user edits.
        /// </summary>
        private bool m_isUpdating;

        private TableLayoutPanel tblStations;
        private DataGridView dgvStations;
        private DataGridViewCheckBoxColumn m_colVisible;
        private DataGridViewTextBoxColumn m_colDesignation;
        private DataGridViewTextBoxColumn m_colAddress;
        private DataGridViewHexaTextBoxColumn m_colIdNumber;
        private DataGridViewTextBoxColumn m_colDistance;
        private FlowLayoutPanel pnlOptions;
        private CheckBox chkUseStations;
        private CheckBox chkAutoSort;
        private Button btnUp;
        private Button btnDown;
        private ToolTip toolTip;

        public StationListEditorControl()
        {
            InitializeComponent();
        }

        #region Properties

        [Browsable(false)]
        public bool IsEditable
        {
            get { return m_isEditable; }
            set
            {
                m_isEditable = value;
                dgvStations.ReadOnly = !value;
                // Set again after the grid flag, so the address column stays read-only whenever
                // the grid is made editable.
                m_colAddress.ReadOnly = true;
                chkUseStations.Enabled = value;
                chkAutoSort.Enabled = value;
                btnUp.Enabled = value;
                btnDown.Enabled = value;
            }
        }

        /// <summary>
        /// True when the list was edited while editable.
        /// </summary>
        [Browsable(false)]
        public bool IsChanged
        {
            // Gated on editability, so a flag left set from earlier reads false while the control
            // is read-only.
            get { return m_isChanged && m_isEditable; }
            set { m_isChanged = value; }
        }

        [Browsable(false)]
        public bool UseStations
        {
            get { return chkUseStations.Checked; }
            set
            {
                m_isUpdating = true;
                chkUseStations.Checked = value;
                m_isUpdating = false;
            }
        }

        /// <summary>
        /// Keeps the stations sorted by distance.
        /// </summary>
        [Browsable(false)]
        public bool AutoSortingDistance
        {
            get { return chkAutoSort.Checked; }
            set
            {
                m_isUpdating = true;
                chkAutoSort.Checked = value;
                m_isUpdating = false;
                // Runs after the flag is cleared, because the handler skipped the sort. With no
                // list yet, or with the box unchecked, it does nothing, and Initialize sorts
                // later.
                SortByDistance();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the stations; the list itself is edited.
        /// </summary>
        public bool Initialize(CustomBindingList<StationInformation> stationInformationList)
        {
            // On null the previously bound list, if any, stays bound and false is returned.
            if (stationInformationList == null)
                return false;

            m_stationInformationList = stationInformationList;
            dgvStations.DataSource = m_stationInformationList;
            SortByDistance();
            return true;
        }

        public void Translate()
        {
            m_colDesignation.HeaderText = Resources.Translation.StaLstDGVColumnDesignationHeaderTxt;
            m_colDesignation.ToolTipText = Resources.Translation.StaLstDGVColumnDesignationHeaderTlt;
            m_colAddress.HeaderText = Resources.Translation.StaLstDGVColumnAddressHeaderTxt;
            m_colAddress.ToolTipText = Resources.Translation.StaLstDGVColumnAddressHeaderTlt;
            m_colIdNumber.HeaderText = Resources.Translation.StaLstDGVColumnIdHeaderTxt;
            m_colIdNumber.ToolTipText = Resources.Translation.StaLstDGVColumnIdHeaderTlt;
            m_colDistance.HeaderText = Resources.Translation.StaLstDGVColumnDistanceHeaderTxt;
            m_colDistance.ToolTipText = Resources.Translation.StaLstDGVColumnDistanceHeaderTlt;
            chkUseStations.Text = Resources.Translation.MeasLstUseStationsTxt;
            chkAutoSort.Text = Resources.Translation.StaLstAutoSortTxt;
            toolTip.SetToolTip(chkAutoSort, Resources.Translation.StaLstAutoSortTlt);
            toolTip.SetToolTip(btnUp, Resources.Translation.StaLstBtnUpTlt);
            toolTip.SetToolTip(btnDown, Resources.Translation.StaLstBtnDownTlt);
        }

        /// <summary>
        /// With AutoSortingDistance, orders the stations by distance (stable, so equal distances
        /// keep their order).
        /// </summary>
        private void SortByDistance()
        {
            if (m_stationInformationList == null || !chkAutoSort.Checked)
                return;

            // Takes a copy of the current order; the item list is then cleared and refilled with
            // the same objects, so no station is created or lost. Sorting by itself never sets the
            // changed flag; only the callers that react to user input do.
            StationInformation[] stations = m_stationInformationList.ItemList.ToArray();
            int[] order = new int[stations.Length];
            float[] distances = new float[stations.Length];
            for (int i = 0; i < stations.Length; i++)
            {
                order[i] = i;
                distances[i] = stations[i].Distance;
            }
            // Sorts indices instead of stations and breaks ties on the original index, which keeps
            // the order stable even though Array.Sort is not stable. For example, distances 5, 2,
            // 5 at indices 0, 1, 2 give the order 1, 0, 2.
            Array.Sort(order, (a, b) => distances[a] != distances[b] ? distances[a].CompareTo(distances[b]) : a.CompareTo(b));
            m_stationInformationList.ItemList.Clear();
            foreach (int i in order)
            {
                m_stationInformationList.ItemList.Add(stations[i]);
            }
            // Tells the bound grid to re-read the whole list after the in-place rebuild.
            m_stationInformationList.ResetBindings();
        }

        private void MoveSelected(int offset)
        {
            if (m_stationInformationList == null || dgvStations.CurrentRow == null)
                return;

            int index = dgvStations.CurrentRow.Index;
            int newIndex = index + offset;
            // Moves past either end are ignored: up on the first row or down on the last leaves
            // the list alone. For example, current row 2 with offset -1 removes the station at 2
            // and inserts it at 1.
            if (newIndex < 0 || newIndex >= m_stationInformationList.Count)
                return;

            StationInformation station = m_stationInformationList.ItemList[index];
            m_stationInformationList.ItemList.RemoveAt(index);
            m_stationInformationList.ItemList.Insert(newIndex, station);
            m_stationInformationList.ResetBindings();
            // Puts the current cell on the moved station, in the same column, so the next click
            // moves the same station again.
            dgvStations.CurrentCell = dgvStations.Rows[newIndex].Cells[dgvStations.CurrentCell.ColumnIndex];
            m_isChanged = true;
        }

        #endregion

        #region Event handlers

        private void dgvStations_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A check box cell is committed at once, so IsVisible changes without leaving the cell.
            if (dgvStations.IsCurrentCellDirty && dgvStations.CurrentCell is DataGridViewCheckBoxCell)
            {
                dgvStations.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvStations_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, and its changes are not data edits.
            if (e.RowIndex < 0)
                return;

            m_isChanged = true;
            if (e.ColumnIndex == m_colDistance.Index)
            {
                // Posted so it runs after the grid has finished handling the value change, instead
                // of rebuilding the bound list from within this event. The sort still does nothing
                // unless auto-sort is checked.
                BeginInvoke(new MethodInvoker(SortByDistance));
            }
        }

        private void dgvStations_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Input that does not convert (a letter as distance) keeps the old value.
            e.Cancel = true;
            dgvStations.CancelEdit();
        }

        private void chkUseStations_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_isUpdating)
                m_isChanged = true;
        }

        private void chkAutoSort_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_isUpdating)
            {
                m_isChanged = true;
                // A user toggle marks the list changed and sorts at once when auto-sort is turned
                // on; turning it off keeps the current order.
                SortByDistance();
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveSelected(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveSelected(1);
        }

        #endregion

        /// <summary>
        /// Columns are added by hand with AutoGenerateColumns off, so only these five appear, and
        /// each DataPropertyName must match a StationInformation property. The IsEditable call at
        /// the end leaves the boxes and buttons disabled until a caller enables editing.
        /// </summary>
        private void InitializeComponent()
        {
            tblStations = new TableLayoutPanel();
            dgvStations = new DataGridView();
            m_colVisible = new DataGridViewCheckBoxColumn();
            m_colDesignation = new DataGridViewTextBoxColumn();
            m_colAddress = new DataGridViewTextBoxColumn();
            m_colIdNumber = new DataGridViewHexaTextBoxColumn();
            m_colDistance = new DataGridViewTextBoxColumn();
            pnlOptions = new FlowLayoutPanel();
            chkUseStations = new CheckBox();
            chkAutoSort = new CheckBox();
            btnUp = new Button();
            btnDown = new Button();
            toolTip = new ToolTip();
            ((ISupportInitialize)dgvStations).BeginInit();
            tblStations.SuspendLayout();
            SuspendLayout();

            m_colVisible.DataPropertyName = "IsVisible";
            m_colVisible.Width = 22;
            m_colDesignation.DataPropertyName = "Designation";
            m_colDesignation.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_colAddress.DataPropertyName = "Address";
            m_colAddress.ReadOnly = true;
            m_colAddress.Width = 60;
            m_colIdNumber.DataPropertyName = "IdNumber";
            m_colIdNumber.Width = 70;
            m_colDistance.DataPropertyName = "Distance";
            m_colDistance.Width = 70;
            dgvStations.AutoGenerateColumns = false;
            dgvStations.Columns.AddRange(new DataGridViewColumn[] { m_colVisible, m_colDesignation, m_colAddress, m_colIdNumber, m_colDistance });
            dgvStations.AllowUserToAddRows = false;
            dgvStations.AllowUserToDeleteRows = false;
            dgvStations.AllowUserToResizeRows = false;
            dgvStations.RowHeadersVisible = false;
            dgvStations.MultiSelect = false;
            dgvStations.ReadOnly = true;
            dgvStations.BackgroundColor = SystemColors.Window;
            dgvStations.Dock = DockStyle.Fill;
            dgvStations.Name = "dgvStations";
            dgvStations.CurrentCellDirtyStateChanged += dgvStations_CurrentCellDirtyStateChanged;
            dgvStations.CellValueChanged += dgvStations_CellValueChanged;
            dgvStations.DataError += dgvStations_DataError;

            chkUseStations.AutoSize = true;
            chkUseStations.CheckedChanged += chkUseStations_CheckedChanged;
            chkAutoSort.AutoSize = true;
            chkAutoSort.CheckedChanged += chkAutoSort_CheckedChanged;
            btnUp.Text = "\u25B2";
            btnUp.Size = new Size(30, 23);
            btnUp.Click += btnUp_Click;
            btnDown.Text = "\u25BC";
            btnDown.Size = new Size(30, 23);
            btnDown.Click += btnDown_Click;
            pnlOptions.AutoSize = true;
            pnlOptions.Dock = DockStyle.Fill;
            pnlOptions.Controls.AddRange(new Control[] { chkUseStations, chkAutoSort, btnUp, btnDown });

            tblStations.ColumnCount = 1;
            tblStations.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblStations.RowCount = 2;
            tblStations.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblStations.RowStyles.Add(new RowStyle());
            tblStations.Controls.Add(dgvStations, 0, 0);
            tblStations.Controls.Add(pnlOptions, 0, 1);
            tblStations.Dock = DockStyle.Fill;

            Controls.Add(tblStations);
            Name = "StationListEditorControl";
            Size = new Size(527, 178);
            ((ISupportInitialize)dgvStations).EndInit();
            tblStations.ResumeLayout(false);
            tblStations.PerformLayout();
            ResumeLayout(false);
            IsEditable = false;
        }
    }
}
