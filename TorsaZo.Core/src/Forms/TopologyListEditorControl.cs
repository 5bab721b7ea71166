using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using TorsaZo.Core.MultiLanguage;
using Calrito.Controls;
using System.Text.RegularExpressions;
using TorsaZo.Core.Recorder;

namespace TorsaZo.Core.Forms
{
    public partial class TopologyListEditorControl : UserControl, IMultiLanguage
    {
        /// <summary>
        /// Width in pixels of the visibility column; the header check box is centred on it.
        /// </summary>
        private const int CHECK_BOX_COLUMN_WIDTH = 22;
        /// <summary>
        /// Store the sation visibility overall state.
        /// </summary>
        public event EventHandler BeforeSelectAllCheckedChanged;

        /// <summary>
        /// Store the sation visibility overall state.
        /// </summary>
        public event EventHandler AfterSelectAllCheckedChanged;

        /// <summary>
        /// Notifies if the selected bus station has changed..
        /// </summary>
        public event EventHandler<EventArgs> SelectedTopologyChanged;
        public event EventHandler ColumnSorted;

        #region Private Rrivate Members

        private CustomBindingList<TopologyInformation> m_topologyInformationList;
        private DataGridViewTextBoxEditingControl textBoxEditingControl;
        private DataGridViewCheckBoxColumn m_colVisible;
        private DataGridViewTextBoxColumn m_colDesignation;
        private DataGridViewTextBoxColumn m_colAddress;
        private DataGridViewHexaTextBoxColumn m_colIdNumber;
        private DataGridViewTextBoxColumn m_colDistance;
        private DataGridViewProgressColumn m_colPercentage;
        private CheckBox m_checkBox;
        private DataGridViewCell m_lastCurrentCell;
        private bool m_isEditable;
        private bool m_isChanged;
        private TopologyMode m_topologyMode;
        private TopologyInformation m_selectedTopologyInformation;
        /// <summary>
        /// Set in CellValidating when "-" is entered and read in CellValidated.
        /// </summary>
        private bool m_isDistanceMinus;
        /// <summary>
        /// Set in CurrentCellChanged when the visibility cell's edit is begun as it becomes current;
        /// under Mono the next click on the cell commits that edit and clears it (CellContentClick).
        /// </summary>
        private bool m_isVisibleEditBegun;

        #endregion Private Rrivate Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TopologyListEditorControl"/> class.
        /// </summary>
        public TopologyListEditorControl()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region public properties

        /// <summary>
        /// Gets or sets a value indicating whether this instance is editable.
        /// </summary>
        /// <value>
        /// true if this instance is editable; otherwise, false.
        /// </value>
        [Browsable(false)]
        public bool IsEditable
        {
            get
            {
                return m_isEditable;
            }
            set
            {
                m_isEditable = value;
                // m_checkBox and the columns exist only after Initialize. Before that only the
                // grid flag is set, and the header check box copies it when it is created.
                if (null != m_checkBox)
                {
                    m_checkBox.Enabled = value;
                }
                if (null != m_colDesignation)
                {
                    this.dgvTopologies.ReadOnly = !value;
                    this.m_colDesignation.ReadOnly = !value;
                    m_colAddress.ReadOnly = true;
                    m_colDistance.ReadOnly = !value;
                    m_colIdNumber.ReadOnly = !value;
                    // The visibility column stays writable in both states. The address and
                    // progress columns never are.
                    m_colVisible.ReadOnly = false;
                    if (m_colPercentage != null)
                    {
                        m_colPercentage.ReadOnly = true;
                    }
                }
                else
                {
                    this.dgvTopologies.ReadOnly = !value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is changed. Changes are only set when IsEditable is set to "true".
        /// </summary>
        /// <value>
        /// true if this instance is changed; otherwise, false.
        /// </value>
        [Browsable(false)]
        public bool IsChanged
        {
            get
            {
                // m_isChanged can be set while the control is not editable. It is only hidden here
                // and shows again once IsEditable becomes true.
                return m_isChanged && m_isEditable;
            }
            set
            {
                m_isChanged = value;
            }
        }

        /// <summary>
        /// Gets the selected bus station.
        /// </summary>
        /// <value>The selected bus station.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TopologyInformation SelectedTopologyInformation
        {
            get
            {
                return m_selectedTopologyInformation;
            }
            set
            {
                if (!StationInformation.AreEqual(value, m_selectedTopologyInformation))
                {
                    // Items are matched on Address only, and the first match wins. A null value or
                    // an address not in the list leaves the selection unchanged.
                    int index = m_topologyInformationList.ItemList.FindIndex(si => 
                    {
                        if (value == null || si == null)
                        {
                            return false;
                        }
                        else if (si.Address == value.Address)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    });
                    if (index > -1)
                    {
                        // The field is set before SelectGridRow so that UpdateSelectedTopologyInfo
                        // compares the grid row with the new item, not the old one.
                        m_selectedTopologyInformation = this.m_topologyInformationList[index];
                        SelectGridRow(index);
                    }
                }
            }
        }

        #endregion public properties

        #region Public Methods

        /// <summary>
        /// Translate this instance.
        /// </summary>
        public void Translate()
        {
            if (null != m_colDesignation)
            {
                m_colDesignation.HeaderText = Resources.Translation.StaLstDGVColumnDesignationHeaderTxt;
                m_colDesignation.ToolTipText = Resources.Translation.StaLstDGVColumnDesignationHeaderTlt;
            }

            if (null != m_colAddress)
            {
                m_colAddress.HeaderText = Resources.Translation.StaLstDGVColumnAddressHeaderTxt;
                m_colAddress.ToolTipText = Resources.Translation.StaLstDGVColumnAddressHeaderTlt;
            }

            if (null != m_colIdNumber)
            {
                m_colIdNumber.HeaderText = Resources.Translation.StaLstDGVColumnIdHeaderTxt;
                m_colIdNumber.ToolTipText = Resources.Translation.StaLstDGVColumnIdHeaderTlt;
            }

            if (null != m_colIdNumber)
            {
                this.m_colDistance.HeaderText = Resources.Translation.StaLstDGVColumnDistanceHeaderTxt;
                this.m_colDistance.ToolTipText = Resources.Translation.StaLstDGVColumnDistanceHeaderTlt;
            }
            if (null != m_colPercentage)
            {
                m_colPercentage.HeaderText = Resources.Translation.StaLstDGVColumnPercentageHeaderTxt;
                m_colPercentage.ToolTipText = Resources.Translation.StaLstDGVColumnPercentageHeaderTlt;
            }
        }

        /// <summary>
        /// Initializes this instance with the specified station parameters.
        /// </summary>
        /// <returns></returns>
        public bool Initialize(CustomBindingList<TopologyInformation> topologyInformationList)
        {
            m_topologyInformationList = topologyInformationList;

            SetDataSource();
            return true;
        }

        /// <summary>
        /// Sets global topology and adapts the topology grid.
        /// </summary>
        /// <param name="topologyMode">A value indicating if the topology should be global or local</param>
        public void SetGlobalTopology(TopologyMode topologyMode)
        {
            m_topologyMode = topologyMode;

            if (null != m_colDesignation)
            {
                // These flags are set independently of IsEditable, and a later IsEditable
                // assignment overwrites them. The mode also decides whether distances can be typed
                // and how they are validated.
                this.m_colVisible.ReadOnly = false;
                this.m_colDesignation.ReadOnly = false;
                m_colAddress.ReadOnly = true;
                m_colIdNumber.ReadOnly = false;
                m_colDistance.ReadOnly = false;
                this.m_colPercentage.ReadOnly = true;
            }
        }

        #endregion Public Methods

        #region Localy Private Methods

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void SetDataSource()
        {
            //Remove Handler for grid events
            dgvTopologies.CurrentCellDirtyStateChanged -= dgvTopologies_CurrentCellDirtyStateChanged;
            // Handlers stay off while the data source changes, so rebinding raises no value,
            // selection or formatting events. Removing them first also keeps repeated Initialize
            // calls from subscribing twice.
            dgvTopologies.CellValueChanged -= dgvTopologies_CellValueChanged;
            dgvTopologies.DataError -= dgvTopologies_DataError;
            dgvTopologies.KeyUp -= dgvTopologies_KeyUp;
            dgvTopologies.CurrentCellChanged -= dgvTopologies_CurrentCellChanged;
            dgvTopologies.SelectionChanged -= dgvTopologies_SelectionChanged;
            dgvTopologies.CellFormatting -= dgvTopologies_CellFormatting;
            dgvTopologies.CellValidating -= dgvTopologies_CellValidating;
            dgvTopologies.CellValidated -= dgvTopologies_CellValidated;
            dgvTopologies.RowLeave -= dgvTopologies_RowLeave;
            dgvTopologies.Sorted -= dgvTopologies_Sorted;
            dgvTopologies.EditingControlShowing -= dgvTopologies_EditingControlShowing;
            dgvTopologies.CellContentClick -= dgvTopologies_CellContentClick;

            //Set data source to null
            dgvTopologies.DataSource = null;

            // Columns and the header check box are built only on the first call. Later calls to
            // Initialize rebind the same columns.
            if (dgvTopologies.ColumnCount == 0)
            {
                this.dgvTopologies.AllowUserToAddRows = false;
                this.dgvTopologies.AllowUserToDeleteRows = false;
                this.dgvTopologies.AllowUserToOrderColumns = false;
                this.dgvTopologies.AllowUserToResizeRows = false;
                this.dgvTopologies.RowHeadersVisible = false;
                this.dgvTopologies.AutoGenerateColumns = false;
                this.dgvTopologies.AllowUserToResizeColumns = true;
                // add columns necessary for a multi-drop
                this.dgvTopologies.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dgvTopologies.MultiSelect = false;


                m_colVisible = new DataGridViewCheckBoxColumn();
                m_colVisible.DataPropertyName = "IsVisible";
                m_colVisible.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                // Keeps the check box cell from taking the row highlight colour.
                m_colVisible.DefaultCellStyle.SelectionBackColor = m_colVisible.DefaultCellStyle.BackColor;

                m_colVisible.MinimumWidth = CHECK_BOX_COLUMN_WIDTH;
                m_colVisible.Width = CHECK_BOX_COLUMN_WIDTH;
                dgvTopologies.Columns.Add(m_colVisible);

                m_checkBox = new CheckBox();
                m_checkBox.Enabled = !(dgvTopologies.ReadOnly);
                m_checkBox.CheckAlign = ContentAlignment.MiddleCenter;
                m_checkBox.AutoSize = true;
                m_checkBox.Text = string.Empty;
                dgvTopologies.Controls.Add(m_checkBox);
                // Centres the header check box over the 22 px column and the header height, with 2
                // px extra on the left. For a 15 px wide box, x = (22 - 15) / 2 + 2 = 5 in integer
                // arithmetic. The box is a child of the grid, so the visibility column must stay
                // first; AllowUserToOrderColumns is off for that reason.
                m_checkBox.Location = new Point((CHECK_BOX_COLUMN_WIDTH - m_checkBox.Width) / 2 + 2, (dgvTopologies.ColumnHeadersHeight - m_checkBox.Height) / 2);
                m_checkBox.CheckedChanged += m_checkBox_CheckedChanged;

                m_colDesignation = new DataGridViewTextBoxColumn();
                // Designations are limited to 80 characters.
                m_colDesignation.MaxInputLength = 80;
                m_colDesignation.MinimumWidth = 100;
                m_colDesignation.DataPropertyName = "Designation";
                m_colDesignation.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                m_colDesignation.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                dgvTopologies.Columns.Add(m_colDesignation);

                m_colAddress = new DataGridViewTextBoxColumn();
                m_colAddress.DataPropertyName = "Address";
                m_colAddress.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_colAddress.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                m_colAddress.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_colAddress.ReadOnly = true;
                m_colAddress.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                m_colAddress.MinimumWidth = 80;
                dgvTopologies.Columns.Add(m_colAddress);

                m_colIdNumber = new DataGridViewHexaTextBoxColumn();
                m_colIdNumber.DataPropertyName = "IdNumber";
                m_colIdNumber.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_colIdNumber.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                m_colIdNumber.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_colIdNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                m_colIdNumber.MinimumWidth = 80;
                dgvTopologies.Columns.Add(m_colIdNumber);

                m_colDistance = new DataGridViewTextBoxColumn();
                m_colDistance.DataPropertyName = "Distance";
                m_colDistance.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_colDistance.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                m_colDistance.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_colDistance.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                m_colDistance.MinimumWidth = 100;
                m_colDistance.SortMode = DataGridViewColumnSortMode.Automatic;
                dgvTopologies.Columns.Add(m_colDistance);

                m_colPercentage = new DataGridViewProgressColumn();
                m_colPercentage.MinimumWidth = 80;
                m_colPercentage.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                m_colPercentage.DataPropertyName = "Percentage";
                m_colPercentage.ReadOnly = true;
                m_colPercentage.ProgressBarColor = Color.Lime;
                // Replaces the Fill mode set above, so the column sizes to its header.
                m_colPercentage.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                m_colPercentage.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                m_colPercentage.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_colPercentage.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // P0 multiplies by 100 and shows no decimals, e.g. 0.456 shows as 46 with the
                // culture's percent sign.
                m_colPercentage.DefaultCellStyle.Format = "P0";
                dgvTopologies.Columns.Add(m_colPercentage);
            }

            //Set DataSource
            if (m_topologyInformationList != null && m_topologyInformationList.Count > 0)
            {
                // With a null or empty list the DataSource stays null and the grid shows no rows.
                dgvTopologies.DataSource = m_topologyInformationList;
            }

            UpdateCheckBoxState();
            Translate();

            //Reattach Grid Event Handlers
            dgvTopologies.CurrentCellDirtyStateChanged += dgvTopologies_CurrentCellDirtyStateChanged;
            dgvTopologies.CellValueChanged += dgvTopologies_CellValueChanged;
            dgvTopologies.DataError += dgvTopologies_DataError;
            dgvTopologies.KeyUp += dgvTopologies_KeyUp;
            dgvTopologies.CurrentCellChanged += dgvTopologies_CurrentCellChanged;
            dgvTopologies.SelectionChanged += dgvTopologies_SelectionChanged;
            dgvTopologies.CellFormatting += dgvTopologies_CellFormatting;
            dgvTopologies.CellValidating += dgvTopologies_CellValidating;
            dgvTopologies.CellValidated += dgvTopologies_CellValidated;
            dgvTopologies.RowLeave += dgvTopologies_RowLeave;
            dgvTopologies.Sorted += dgvTopologies_Sorted;
            dgvTopologies.EditingControlShowing += dgvTopologies_EditingControlShowing;
            dgvTopologies.CellContentClick += dgvTopologies_CellContentClick;
        }

        /// <summary>
        /// Updates the selected bus station.
        /// </summary>
        private void UpdateSelectedTopologyInfo()
        {
            // Any exception is swallowed, leaving the previous selection in place.
            try
            {
                if (null != this.dgvTopologies.CurrentRow)
                {
                    // A row not bound to a TopologyInformation yields null here.
                    TopologyInformation selectedTopologyInformation = dgvTopologies.CurrentRow.DataBoundItem as TopologyInformation;
                    if (!StationInformation.AreEqual(selectedTopologyInformation, m_selectedTopologyInformation))
                    {
                        m_selectedTopologyInformation = selectedTopologyInformation;
                        OnSelectedTopologyChanged(new EventArgs());
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the IsVisible flag.
        /// </summary>
        /// <param name="visible">if set to <c>true</c> [visible].</param>
        private void SetIsVisibleFlag(bool visible)
        {
            foreach (TopologyInformation topologyInformation in m_topologyInformationList)
            {
                topologyInformation.IsVisible = visible;
            }
        }

        /// <summary>
        /// Updates the bus state.
        /// </summary>
        private void UpdateCheckBoxState()
        {
            if (null != this.dgvTopologies.SelectedCells)
                this.dgvTopologies.EndEdit();

            int state = 0;
            // m_topologyInformationList must not be null here. SetDataSource calls this
            // unconditionally, and the foreach throws on null.
            foreach (TopologyInformation topologyInformation in m_topologyInformationList)
            {
                if (topologyInformation.IsVisible)
                {
                    state++;
                }
            }

            // The handler is detached while the state is set. Otherwise the change would run
            // m_checkBox_CheckedChanged and overwrite every row's IsVisible with the summary
            // state.
            m_checkBox.CheckedChanged -= m_checkBox_CheckedChanged;
            // None visible gives Unchecked, all visible gives Checked, and anything between gives
            // Indeterminate, e.g. 3 of 5 gives Indeterminate. An empty list counts 0 visible and
            // ends up Unchecked.
            if (state == 0)
            {
                m_checkBox.CheckState = CheckState.Unchecked;
            }
            else if (state == m_topologyInformationList.Count)
            {
                m_checkBox.CheckState = CheckState.Checked;
            }
            else
            {
                m_checkBox.CheckState = CheckState.Indeterminate;
            }
            m_checkBox.CheckedChanged += m_checkBox_CheckedChanged;
        }

        /// <summary>
        /// Selects the grid row.
        /// </summary>
        /// <param name="index">The index.</param>
        private void SelectGridRow(int index)
        {
            // An index outside the rows is ignored without a message.
            if (index >= 0 && index < dgvTopologies.RowCount)
            {
                // Both handlers are detached while the row is moved, so the intermediate
                // selections neither run UpdateSelectedTopologyInfo nor count as an edit. It is
                // called once below instead.
                dgvTopologies.CellValueChanged -= dgvTopologies_CellValueChanged;
                dgvTopologies.SelectionChanged -= dgvTopologies_SelectionChanged;

                // Clearing the current cell first makes the next assignment a real change even
                // when this row is already current.
                dgvTopologies.CurrentCell = null;
                dgvTopologies.CurrentCell = dgvTopologies.Rows[index].Cells[0];
                dgvTopologies.Rows[index].Selected = true;
                UpdateSelectedTopologyInfo();

                dgvTopologies.CellValueChanged += dgvTopologies_CellValueChanged;
                dgvTopologies.SelectionChanged += dgvTopologies_SelectionChanged;
            }
        }

        #endregion Localy Private Methods

        #region Event Handler

        /// <summary>
        /// Handles the CheckedChanged event of the m_checkBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void m_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvTopologies.SelectedCells != null)
                dgvTopologies.EndEdit();

            // Before is raised after pending edits are committed and before any flag changes.
            // After follows once all rows are set.
            OnBeforeSelectAllCheckedChanged(new EventArgs());

            switch (m_checkBox.CheckState)
            {
                case CheckState.Checked:
                    SetIsVisibleFlag(true);
                    break;
                case CheckState.Unchecked:
                    SetIsVisibleFlag(false);
                    break;
                default:
                    // Don't update the state because this mode is only activated from the checked state management
                    break;
            }

            // The flags were set on the items, not through the cells, so the column is repainted
            // explicitly.
            dgvTopologies.InvalidateColumn(m_colVisible.Index);

            OnAfterSelectAllCheckedChanged(new EventArgs());
        }

        /// <summary>
        /// Handles the CellValueChanged event of the dgvStations control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>        
        void dgvTopologies_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (null != m_colVisible && e.ColumnIndex == m_colVisible.Index)
            {
                // The handler is off during UpdateCheckBoxState: its EndEdit commits the cell again,
                // and Mono's grid then raises CellValueChanged for the unchanged value (.NET does
                // not), which would recurse without end.
                dgvTopologies.CellValueChanged -= dgvTopologies_CellValueChanged;
                UpdateCheckBoxState();
                dgvTopologies.CellValueChanged += dgvTopologies_CellValueChanged;
            }
            else
            {
                m_lastCurrentCell = dgvTopologies.CurrentCell;
            }
            // Any committed value, including a visibility toggle, raises SelectedTopologyChanged
            // and marks the control changed.
            OnSelectedTopologyChanged(new EventArgs());
            m_isChanged = true;
        }

        /// <summary>
        /// Handles the CurrentCellDirtyStateChanged event of the dgvStations control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void dgvTopologies_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.dgvTopologies.IsCurrentCellDirty)
            {
                // Check box edits are committed at once. CellValueChanged, and with it the header
                // check box, then follows each click instead of waiting until the cell is left.
                if(this.dgvTopologies.CurrentCell is DataGridViewCheckBoxCell)
                    dgvTopologies.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Handles the CellContentClick event of the dgvTopologies control. Mono's grid never raises
        /// CurrentCellDirtyStateChanged; its check box cell turns its editing value on every click,
        /// beginning an edit itself where none is open, shows that value from then on and commits it
        /// when the cell is left. As under .NET, a click on the visibility cell is committed at once
        /// if the cell's edit was begun as it became current, and is dropped if that edit was ended;
        /// the cell then shows its value.
        /// </summary>
        void dgvTopologies_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            IDataGridViewEditingCell cell = dgvTopologies.CurrentCell as IDataGridViewEditingCell;
            if (null != cell && e.ColumnIndex == m_colVisible.Index && WeifenLuo.WinFormsUI.Docking.Win32Helper.IsRunningOnMono)
            {
                if (m_isVisibleEditBegun)
                    dgvTopologies.CommitEdit(DataGridViewDataErrorContexts.Commit);
                else
                    dgvTopologies.CancelEdit();
                cell.EditingCellValueChanged = m_isVisibleEditBegun = false;
            }
        }

        /// <summary>
        /// Handles the CurrentCellChanged event of the dgvStations control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void dgvTopologies_CurrentCellChanged(object sender, EventArgs e)
        {
            if (null != dgvTopologies.CurrentCell)
            {
                // Entering a cell starts editing at once; a distance cell does so only in Global
                // mode.
                if (dgvTopologies.CurrentCell.ColumnIndex == m_colDistance.Index)
                {
                    if (m_topologyMode == TopologyMode.Global)
                        dgvTopologies.BeginEdit(false);
                }
                else
                {
                    dgvTopologies.BeginEdit(false);
                }

                if (null != m_colVisible && dgvTopologies.CurrentCell.ColumnIndex == m_colVisible.Index)
                {
                    m_isVisibleEditBegun = dgvTopologies.IsCurrentCellInEditMode;
                    // A white editing panel keeps the check box cell free of the selection colour.
                    SetEditingPanelBackColor(Color.White);
                    if (dgvTopologies.EditingControl != null)
                    {
                        dgvTopologies.EditingControl.BackColor = Color.White;
                    }
                }
                else
                {
                    SetEditingPanelBackColor(dgvTopologies.DefaultCellStyle.SelectionBackColor);
                }
            }
        }

        /// <summary>
        /// Colours the panel behind the editing control. Mono's grid has no such panel (its
        /// EditingPanel throws NotImplementedException): the editing control sits on the grid.
        /// </summary>
        private void SetEditingPanelBackColor(Color color)
        {
            try
            {
                dgvTopologies.EditingPanel.BackColor = color;
            }
            catch (NotImplementedException)
            {
            }
        }

        /// <summary>
        /// Handles the SelectionChanged event of the dgvStations control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void dgvTopologies_SelectionChanged(object sender, EventArgs e)
        {
            UpdateSelectedTopologyInfo();
        }

        /// <summary>
        /// Handles the KeyUp event of the dgvStations control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        void dgvTopologies_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space && null != m_colVisible && null != dgvTopologies.CurrentCell && m_colVisible.Index == dgvTopologies.CurrentCell.ColumnIndex)
            {
                // Toggles from the bound item's current flag. This assumes grid row N is list item
                // N.
                dgvTopologies.CurrentCell.Value = !(m_topologyInformationList[dgvTopologies.CurrentCell.RowIndex].IsVisible);
            }
        }

        void dgvTopologies_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            OnSelectedTopologyChanged(new EventArgs());
        }

        void dgvTopologies_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < this.m_topologyInformationList.Count)
            {
                if (m_topologyInformationList[e.RowIndex].IsMaster)
                {
                    e.CellStyle.Font = new Font(dgvTopologies.DefaultCellStyle.Font, FontStyle.Bold);
                }
                else
                {
                    e.CellStyle.Font = new Font(dgvTopologies.DefaultCellStyle.Font, FontStyle.Regular);
                }
                // If a distance is both uncertain and manual, manual wins, because its blue is
                // applied after the red.
                if (e.ColumnIndex == this.m_colDistance.Index && (m_topologyInformationList[e.RowIndex].IsUncertain))
                {
                    e.CellStyle.ForeColor = Color.Red;
                }

                if (e.ColumnIndex == this.m_colDistance.Index && (m_topologyInformationList[e.RowIndex].IsManual))
                {
                    e.CellStyle.ForeColor = Color.Blue;
                    e.CellStyle.BackColor = Color.LightGoldenrodYellow;
                }

                if (null != m_colPercentage && e.ColumnIndex == m_colPercentage.Index)
                {
                    // The bound value is compared against the float 655.35 (65535 / 100). It
                    // matches only when the value is a boxed float; a double or int is formatted
                    // normally.
                    if (e.Value is float && StationsViewerConstants.NOT_MEASURED_VALUE / 100.0f == (float)e.Value)
                    {
                        e.FormattingApplied = true;
                        e.Value = "-";
                    }
                }
                else if(null != this.m_colDistance && e.ColumnIndex == this.m_colDistance.Index)
                {
                    // Only a boxed float equal to 65535 is shown as "-". Any other type or value
                    // keeps the normal format.
                    if (e.Value is float && (float)e.Value == StationsViewerConstants.NOT_MEASURED_VALUE)
                    {
                        e.FormattingApplied = true;
                        e.Value = "-";
                    }
                }

                // Raised for each formatted cell while a cell is current, so subscribers get it
                // many times per repaint.
                if (dgvTopologies.CurrentCell != null)
                {
                    OnSelectedTopologyChanged(new EventArgs());
                }
            }

        }

        void dgvTopologies_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (this.m_topologyMode == TopologyMode.Global)
            {
                if (null != dgvTopologies.CurrentCell && dgvTopologies.CurrentCell.ColumnIndex == m_colDistance.Index)
                {
                    if (e.FormattedValue is string)
                    {
                        ushort address = Convert.ToUInt16(dgvTopologies.Rows[e.RowIndex].Cells[m_colAddress.Index].Value);
                        string stationDistance = Convert.ToString(e.FormattedValue);
                        // Carries the "-" entry over to CellValidated, which runs after this
                        // handler and writes 65535 into the cell. "-" itself never parses as a
                        // number.
                        m_isDistanceMinus = (stationDistance == "-");
                        ushort value;
                        if (m_isDistanceMinus)
                        {
                            dgvTopologies.EndEdit();
                            return;
                        }
                        else if (UInt16.TryParse(stationDistance, out value))
                        {
                            // UInt16.TryParse accepts only 0 to 65535. Entries such as "70000",
                            // "-5", "1-2" or an empty string fall through to e.Cancel below, which
                            // keeps the user in the cell.
                            return;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        void dgvTopologies_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (m_isDistanceMinus && m_topologyMode == TopologyMode.Global && null != dgvTopologies.CurrentCell && dgvTopologies.CurrentCell.ColumnIndex == m_colDistance.Index)
            {
                // max value
                dgvTopologies.CurrentCell.Value = 65535;
            }
        }

        void dgvTopologies_Sorted(object sender, EventArgs e)
        {
            OnColumnSorted();
        }

        /// <summary>
        /// Handle data error on the dgvTopologies control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dgvTopologies_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Conversion errors are dropped without a message, and the pending edit is cancelled.
            e.Cancel = true;
            dgvTopologies.CancelEdit();
        }

        #region dgvTopologies EditingControlShowing

        /// <summary>
        /// Dgvs the topologies_ editing control showing.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewEditingControlShowingEventArgs"/> instance containing the event data.</param>
        void dgvTopologies_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing control, so the handler is removed from the previous
            // control first. Otherwise one key press would run textBoxEditing_KeyPress several
            // times.
            if (null != textBoxEditingControl)
            {
                textBoxEditingControl.KeyPress -= textBoxEditing_KeyPress;
            }

            // Every column that opens an editing control must use a text box editing control; the
            // cast throws otherwise.
            textBoxEditingControl = (DataGridViewTextBoxEditingControl)e.Control;
            // This switches the whole grid to EditOnEnter the first time any cell is edited.
            textBoxEditingControl.EditingControlDataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            textBoxEditingControl.KeyPress += new KeyPressEventHandler(textBoxEditing_KeyPress);
        }


        /// <summary>
        /// Handles the text box editing control KeyPress event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        void textBoxEditing_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (null != dgvTopologies.CurrentCell)
            {
                if (dgvTopologies.CurrentCell.ColumnIndex == m_colDistance.Index)
                {
                    if (m_topologyMode == TopologyMode.Global)
                    {
                        // Digits, '-' and backspace (char 8) pass; other keys are swallowed. The
                        // position of '-' is not checked here, so CellValidating still rejects
                        // entries like "1-2".
                        if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != 8)
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        // only float of all bus stations
                        e.Handled = true;
                    }
                }
                else if (dgvTopologies.CurrentCell.ColumnIndex == m_colIdNumber.Index)
                {
                    // Only hex digits and backspace pass, e.g. "1A2B3C".
                    Regex rgx = new Regex("^[0-9a-fA-F]+$");
                    if (!rgx.IsMatch(e.KeyChar.ToString()) && e.KeyChar != 8)
                    {
                        e.Handled = true;
                    }
                    else if (null != textBoxEditingControl)
                    {
                        // The length counts the whole text. Once it holds 6 characters, any key
                        // except backspace is swallowed, so "1A2B3C" refuses a further "D".
                        if (null != textBoxEditingControl.EditingControlFormattedValue && textBoxEditingControl.EditingControlFormattedValue.ToString().Length >= 6 && e.KeyChar != 8)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        #endregion dgvTopologies EditingControlShowing

        #endregion Event Handler

        #region Events

        /// <summary>
        /// Raises the <see cref="E:SelectedTopologyChanged"/> event.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected virtual void OnSelectedTopologyChanged(EventArgs e)
        {
            if (null != this.SelectedTopologyChanged)
                this.SelectedTopologyChanged(this, e);
        }

        protected virtual void OnColumnSorted()
        {
            if (null != this.ColumnSorted)
            {
                this.ColumnSorted(this, new EventArgs());
            }
        }

        /// <summary>
        /// Raises the <see cref="E:BeforeSelectAllCheckedChanged"/> event.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected virtual void OnBeforeSelectAllCheckedChanged(EventArgs e)
        {
            if (null != BeforeSelectAllCheckedChanged)
                this.BeforeSelectAllCheckedChanged(this, e);
        }


        /// <summary>
        /// Raises the <see cref="E:AfterSelectAllCheckedChanged"/> event.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected virtual void OnAfterSelectAllCheckedChanged(EventArgs e)
        {
            if (null != AfterSelectAllCheckedChanged)
                this.AfterSelectAllCheckedChanged(this, e);
        }
        #endregion
    }
}
