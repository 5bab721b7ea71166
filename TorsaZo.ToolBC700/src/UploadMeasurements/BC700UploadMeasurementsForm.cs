/*
 * Lists BC700 measurements in a grid bound to the measurement objects, with one column per
 * property, so the user can pick an action, network, project and test location for each
 * measurement before upload. SetColumns builds the columns once. CellFormatting then decides, cell
 * by cell, what each shows and whether it is locked, from the row's active state, the Import flag
 * of its action, its network and its measurement type. The selection handlers wired into the
 * network, project and test location columns open modal dialogs and return the chosen value. They
 * also keep the inherited m_usedTestLocations dictionary, which is keyed by network, up to date: a
 * measurement's current location is removed before a new choice and the chosen one is added
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TorsaZo.Core;
using TorsaZo.Core.Forms;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.UploadMeasurements;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;
using TorsaZo.Wrappers.UploadMeasurements;

namespace TorsaZo.ToolBC700.UploadMeasurements
{
    public class BC700UploadMeasurementsForm : CustomUploadMeasurementsForm
    {
        // ###########################################################################################
        #region members

        private DataGridViewColumnStatus m_statusColumn = null;
        /// <summary>
        /// These column fields stay null until SetColumns runs; the formatting and click handlers
        /// test them for null, so grid events raised before the columns exist do nothing.
        /// </summary>
        private DataGridViewTextBoxColumn m_nameColumn = null;
        private DataGridViewTextBoxColumn m_beginColumn = null;
        private DataGridViewTextBoxColumn m_durationColumn = null;
        private DataGridViewComboBoxColumnAction m_actionColumn = null;
        /// <summary>
        /// The three selection columns get their SelectionHandler in SetColumns; the handler's
        /// return value becomes the cell's new value.
        /// </summary>
        private DataGridViewColumnDelegateSelection<BC700Measurement> m_networkColumn = null;
        private DataGridViewColumnDelegateSelection<BC700Measurement> m_projectColumn = null;
        private DataGridViewTextBoxColumn m_segmentColumn = null;
        private DataGridViewColumnDelegateSelection<BC700Measurement> m_testLocationColumn = null;

        /// <summary>
        /// Holds the project last confirmed in the project dialog; it stays unchanged when that
        /// dialog is cancelled.
        /// </summary>
        private Project m_lastSelectedProject = null;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        // ###########################################################################################
        #region constructors

        private BC700UploadMeasurementsForm()
        {
            // Only this parameterless constructor creates the designer container; the public
            // constructor leaves components null, which is why Dispose tests it.
            InitializeComponent();
        }

        public BC700UploadMeasurementsForm(IUploadMeasurementViewModel<BC700Measurement> importViewModel)
            : base(importViewModel)
        {
        }

        #endregion
        
        // ###########################################################################################
        #region public methods


        #endregion

        // ###########################################################################################
        #region protected methods

        /// <summary>
        /// Builds the typed columns the other methods work with, under the names they look up,
        /// before the base binds the grid: network, project and test location cells open their
        /// selection dialog when clicked.
        /// </summary>
        protected override void SetColumns()
        {
            // With auto-generation off, only the columns added below appear, each bound through
            // its DataPropertyName.
            dgvMeasurements.AutoGenerateColumns = false;
            m_statusColumn = new DataGridViewColumnStatus();
            m_nameColumn = new DataGridViewTextBoxColumn();
            m_beginColumn = new DataGridViewTextBoxColumn();
            m_durationColumn = new DataGridViewTextBoxColumn();
            m_actionColumn = new DataGridViewComboBoxColumnAction();
            // The action combo draws its items from the base's action type lists; each item must
            // expose the Label and MeasurementActionType properties named below.
            m_actionColumn.DataSource = GetActionTypes();
            m_actionColumn.LimitedDataSource = GetLimitedActionTypes();
            m_actionColumn.DisplayMember = "Label";
            m_actionColumn.ValueMember = "MeasurementActionType";
            m_networkColumn = new DataGridViewColumnDelegateSelection<BC700Measurement>();
            m_networkColumn.SelectionHandler = SelectMeasurementNetworkName;
            m_projectColumn = new DataGridViewColumnDelegateSelection<BC700Measurement>();
            m_projectColumn.SelectionHandler = SelectMeasurementProjectName;
            m_segmentColumn = new DataGridViewTextBoxColumn();
            m_testLocationColumn = new DataGridViewColumnDelegateSelection<BC700Measurement>();
            m_testLocationColumn.SelectionHandler = SelectMeasurementTestLocation;

            // The status column gets an empty header; it is repainted on upload progress.
            AddColumn(m_statusColumn, "Status", string.Empty);
            AddColumn(m_nameColumn, "Name", Translation.UplMeasDlgNameColTxt);
            AddColumn(m_beginColumn, "Begin", Translation.UplMeasDlgBeginColTxt);
            AddColumn(m_durationColumn, "Duration", TorsaZo.ToolBC600.Resources.Translation.OvervwDurationRow);
            AddColumn(m_actionColumn, "Action", Translation.UplMeasDlgActionColTxt);
            AddColumn(m_networkColumn, "NetworkName", Translation.UplMeasDlgNetworkColTxt);
            AddColumn(m_projectColumn, "ProjectName", Translation.UplMeasDlgProjectColTxt);
            AddColumn(m_segmentColumn, "SegmentName", Translation.UplMeasDlgSegmentColTxt);
            AddColumn(m_testLocationColumn, "TestLocation", Translation.UplMeasDlgTestLocationColTxt);

            // The base runs last, so it sees the full set of columns.
            base.SetColumns();
        }

        private void AddColumn(DataGridViewColumn column, string propertyName, string headerText)
        {
            // Name equals DataPropertyName, so cells can be found by property name, as in
            // Cells["NetworkName"] and Columns["Action"].
            column.Name = column.DataPropertyName = propertyName;
            column.HeaderText = headerText;
            dgvMeasurements.Columns.Add(column);
        }

        protected override void CellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // The grid can format cells before SetColumns has run; in that case the cell is left
            // as the grid formats it.
            if(m_networkColumn == null)
            {
                return ;
            }

            // A row with no bound item casts to null and is skipped.
            BC700Measurement meas = (BC700Measurement)dgvMeasurements.Rows[e.RowIndex].DataBoundItem;
            if( meas == null )
            {
                return ;
            }

            // An inactive row gets the inactive style and is made read-only as a whole; its cell
            // values are not changed, apart from the DateTime check at the end.
            if( !meas.IsActive )
            {
                dgvMeasurements.Rows[e.RowIndex].DefaultCellStyle = InactiveStyle;
                dgvMeasurements.Rows[e.RowIndex].ReadOnly = true;
            }
            else if( (meas.Action & MeasurementActionType.Import) != MeasurementActionType.Import )
            {
                // When the action lacks the Import flag, the network, project, segment and test
                // location cells are blanked and locked; only measurements to be imported get
                // editable selection cells.
                if((m_networkColumn != null && m_networkColumn.Index == e.ColumnIndex) ||
                   (m_projectColumn != null && m_projectColumn.Index == e.ColumnIndex) ||
                   (m_segmentColumn != null && m_segmentColumn.Index == e.ColumnIndex) ||
                   (m_testLocationColumn != null && m_testLocationColumn.Index == e.ColumnIndex))
                {
                    e.Value = "";
                }
                if(m_networkColumn != null && m_networkColumn.Index == e.ColumnIndex)
                {
                    dgvMeasurements.Rows[e.RowIndex].Cells["NetworkName"].ReadOnly = true;
                }
                if(m_projectColumn != null && m_projectColumn.Index == e.ColumnIndex)
                {
                    dgvMeasurements.Rows[e.RowIndex].Cells["ProjectName"].ReadOnly = true;
                }
                if(m_segmentColumn != null && m_segmentColumn.Index == e.ColumnIndex)
                {
                    dgvMeasurements.Rows[e.RowIndex].Cells["SegmentName"].ReadOnly = true;
                }
                if(m_testLocationColumn != null && m_testLocationColumn.Index == e.ColumnIndex)
                {
                    dgvMeasurements.Rows[e.RowIndex].Cells["TestLocation"].ReadOnly = true;
                }
            }
            else
            {
                if(m_networkColumn != null && m_networkColumn.Index == e.ColumnIndex)
                {
                    dgvMeasurements.Rows[e.RowIndex].Cells["NetworkName"].ReadOnly = false;
                    // A single space is shown when no network is set, unlike the empty string used
                    // for locked cells.
                    e.Value = meas.Network != null ? meas.NetworkName : " ";
                }
                if(m_projectColumn != null && m_projectColumn.Index == e.ColumnIndex)
                {
                    // The project cell is locked when the network is the default network, compared
                    // by name without regard to case.
                    dgvMeasurements.Rows[e.RowIndex].Cells["ProjectName"].ReadOnly = meas.Network != null && meas.Network.Name.ToLower() == Network.NetworkDefault.Name.ToLower();
                    // The project shows a space when there is no network, or when the network
                    // belongs to a project but its NetworkPath directory is missing; otherwise it
                    // shows ProjectName.
                    e.Value = (meas.Network == null || (meas.Network.ParentProject != null && !Directory.Exists(meas.Network.NetworkPath))) ? " " : meas.ProjectName;
                }
                if(m_segmentColumn != null && m_segmentColumn.Index == e.ColumnIndex)
                {
                    // The segment cell is always read-only for importable rows; it is only
                    // displayed.
                    dgvMeasurements.Rows[e.RowIndex].Cells["SegmentName"].ReadOnly = true;
                }
                if(m_testLocationColumn != null && m_testLocationColumn.Index == e.ColumnIndex)
                {
                    // Cable measurements carry no test location, so the cell is locked and
                    // empty.
                    dgvMeasurements.Rows[e.RowIndex].Cells["TestLocation"].ReadOnly = ( meas.Type == MeasurementType.Cable );
                    // Cable gives "", a missing test location gives " ", and otherwise the
                    // designation is shown.
                    e.Value = meas.Type == MeasurementType.Cable ? "" : meas.TestLocation != null ? meas.TestLocation.Designation : " ";

                    if( meas.TestLocation != null )
                    {
                        // The location number is appended only when it is set, not 0xff, and the
                        // type is not Cable. For example, designation "A" with location 3
                        // gives the tooltip "A-3".
                        if( meas.TestLocation.Location != null && meas.TestLocation.Location != 0xff && meas.Type != MeasurementType.Cable )
                        {
                            dgvMeasurements.Rows[e.RowIndex].Cells["TestLocation"].ToolTipText = 
                                string.Format("{0}-{1}", meas.TestLocation.Designation, meas.TestLocation.Location);
                        }
                        else
                        {
                            dgvMeasurements.Rows[e.RowIndex].Cells["TestLocation"].ToolTipText = 
                                meas.TestLocation.Designation;
                        }
                    }
                }
            }

            // An unset date, held as DateTime.MinValue, is shown as an empty cell instead of the
            // minimum date.
            if(e.Value is DateTime && (DateTime)e.Value == DateTime.MinValue)
            {
                e.Value = "";
            }
        }

        protected override void CellClick(int columnIndex)
        {
            if(m_actionColumn != null && columnIndex == m_actionColumn.Index)
            {
                // One click on the action cell enters edit mode and drops the combo list open, so
                // the user does not need a second click.
                dgvMeasurements.BeginEdit(true);

                // EditingControl is null when no edit began; casting null gives null, which the
                // check below handles.
                ComboBox editingControl = (ComboBox)dgvMeasurements.EditingControl;
                if( editingControl != null )
                {
                    editingControl.DroppedDown = true;
                }
            }
        }

        protected override void CellMouseClick(int columnIndex)
        {
            // A mouse click on the action column only starts editing; the drop-down is opened by
            // CellClick.
            if(m_actionColumn != null && columnIndex == m_actionColumn.Index)
            {
                dgvMeasurements.BeginEdit(true);
            }
        }

        protected override void CurrentCellDirtyStateChanged()
        {
            // Changes to the action, network, project and test location cells are committed at
            // once. Refresh then repaints the grid, so CellFormatting runs again; for example,
            // clearing the Import flag blanks and locks the selection cells straight away.
            if(dgvMeasurements.CurrentCell.ColumnIndex == dgvMeasurements.Columns["Action"].Index
                || dgvMeasurements.CurrentCell.ColumnIndex == dgvMeasurements.Columns["NetworkName"].Index
                || dgvMeasurements.CurrentCell.ColumnIndex == dgvMeasurements.Columns["ProjectName"].Index
                || dgvMeasurements.CurrentCell.ColumnIndex == dgvMeasurements.Columns["TestLocation"].Index)
            {
                dgvMeasurements.EndEdit();
                dgvMeasurements.Refresh();
            }
        }

        protected override string UpdateProgress<T>(int percentage, T meas)
        {
            // The base does its own progress handling first; this override adds the repaint and
            // the status text.
            base.UpdateProgress(percentage, meas);

            // Repainting the status column lets the new status of each measurement show while the
            // upload runs.
            dgvMeasurements.InvalidateColumn(m_statusColumn.Index);

            BC700Measurement measurement = meas as BC700Measurement;
            if( measurement != null )
            {
                // The status enum name is used as the resource key for its translated label, which
                // is then formatted together with the measurement name.
                return Common.Resources.Translation.UplMeasDlgMeasurementStatusTxtFormat(
                    measurement.Name,
                    TranslationHelper.GetResourceString(Translation.ResourceManager, measurement.Status.ToString())
                    );
            }
            // Items that are not BC700 measurements produce no status text.
            return string.Empty;
        }

        protected string SelectMeasurementNetworkName<T>(T meas)
        {
            try
            {
                BC700Measurement measurement = meas as BC700Measurement;
                if( measurement != null )
                {
                    // The measurement's current test location is released from its current
                    // network's used list before a new network is chosen.
                    if( measurement.Network != null && m_usedTestLocations.ContainsKey(measurement.Network))
                    {
                        m_usedTestLocations[measurement.Network].Remove(measurement.TestLocation);
                    }

                    // The wait cursor is restored in the finally block even if the dialog throws.
                    Cursor.Current = Cursors.WaitCursor;
                    return SelectMeasurementNetworkName(measurement);
                }

                // Null is returned for anything that is not a BC700 measurement.
                return null;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        protected string SelectMeasurementNetworkName(BC700Measurement measurement)
        {
            // The current name is kept as the result, so cancelling the dialog returns it
            // unchanged.
            string networkName = measurement.NetworkName;

            using(SimpleNetworkAssignmentForm form = new SimpleNetworkAssignmentForm(NetworkOption.AllAvailable, true))
            {
                form.StartPosition = FormStartPosition.CenterParent;
                // The dialog opens on the measurement's current network and on its project, if it
                // has one.
                form.LookupNetwork(measurement.NetworkName, measurement.Project != null ? measurement.Project.Name : null);
                form.Tool = null;
                form.Initialize();
                if(form.ShowDialog() == DialogResult.OK)
                {
                    networkName = form.Network.Name;
                    // Choosing a network also sets the project, to the network's parent project or
                    // to an empty name when there is none.
                    measurement.ProjectName = form.Network.ParentProject != null ? form.Network.ParentProject.Name : "";
                    // A used-locations entry is created for the new network, so later test
                    // location picks can add to it.
                    if(!m_usedTestLocations.ContainsKey(form.Network))
                    {
                        m_usedTestLocations.Add(form.Network, new List<MeasuringPointInformation>());
                    }
                }
            }
            return networkName;
        }

        protected string SelectMeasurementProjectName<T>(T meas)
            where T : class
        {
            try
            {
                BC700Measurement measurement = meas as BC700Measurement;
                if( measurement != null )
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // Only the project name is passed on; the dialog opens with it preselected.
                    return SelectMeasurementProjectName(measurement.ProjectName);
                }

                return null;
            }
            finally  
            {
                Cursor.Current = Cursors.Default;
            }
        }

        protected string SelectMeasurementProjectName(string projectName)
        {
            using(SelectProjectForm form = new SelectProjectForm())
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.ProjectName = projectName;
                form.Initalize();
                if(form.ShowDialog() == DialogResult.OK)
                {
                    // On OK the chosen project replaces the name and is remembered; on cancel the
                    // passed-in name is returned as it came.
                    projectName = form.Project.Name;
                    m_lastSelectedProject = form.Project;
                }
            }
            return projectName;
        }

        protected override MeasuringPointInformation SelectMeasurementTestLocation<T>(T meas)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                BC700Measurement measurement = meas as BC700Measurement;
                // Without a network no test location can be chosen, and null is returned.
                if( measurement != null && measurement.Network != null)
                {
                    // The current location is released first, so the dialog can offer it again.
                    if(m_usedTestLocations.ContainsKey(measurement.Network) && measurement.TestLocation != null )
                    {
                        m_usedTestLocations[measurement.Network].Remove(measurement.TestLocation);
                    }
                    // An entry must exist before calling the overload below, which adds to
                    // m_usedTestLocations[network] without a check.
                    if(!m_usedTestLocations.ContainsKey(measurement.Network))
                    {
                        m_usedTestLocations.Add(measurement.Network, new List<MeasuringPointInformation>());
                    }

                    // IsTLFromDevice and the measurement type are passed on, so the dialog can
                    // adjust its network selection mode.
                    return SelectMeasurementTestLocation(measurement.Network, measurement.ProjectName, measurement.Type, measurement.TestLocation, measurement.IsTLFromDevice);
                }

                return null;
            }
            finally
            {
                // The test location column is repainted in every case, including when nothing was
                // chosen.
                dgvMeasurements.InvalidateColumn(m_testLocationColumn.Index);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Precondition: network is already a key in m_usedTestLocations. The passed-in location is
        /// returned when the dialog is cancelled or confirmed without a location.
        /// </summary>
        protected MeasuringPointInformation SelectMeasurementTestLocation(Network network, string selectedProjectName, MeasurementType measurementType, MeasuringPointInformation testLocation, bool isTLFromDevice)
        {
            using(TestLocationForm form = new TestLocationForm())
            {
                form.InitializeNetworkSelectMode(network, measurementType, testLocation, isTLFromDevice);
                form.StartPosition = FormStartPosition.CenterParent;
                form.TestLocation = testLocation;

                form.SetSelectProjectName(selectedProjectName);

                if(form.ShowDialog() == DialogResult.OK && form.TestLocation != null)
                {
                    // modify test location values
                    testLocation = form.TestLocation;
                    // The chosen location is recorded as used on this network.
                    m_usedTestLocations[network].Add(testLocation);
                }
            }
            return testLocation;
        }

        protected override ErrorMeasurement GetErrorCode<T>(T meas)
        {
            BC700Measurement measurement = meas as BC700Measurement;
            if( measurement != null )
            {
                // The error record pairs the status and name with the recorder's result error
                // code.
                return new ErrorMeasurement(measurement.Status, measurement.Name, measurement.RecResultErrorCode);
            }
            // Null is returned for items that are not BC700 measurements.
            return null;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// The designer container is disposed only when disposing managed resources and only if it
        /// was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "BC700UploadMeasurementsForm";

        }

        #endregion
    }
}
