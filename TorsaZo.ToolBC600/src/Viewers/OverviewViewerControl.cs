/*
 * Shows one overview tab for a recorder channel in three grids: test location, protocol/network
 * and signal quality, each with a traffic-light image, plus an overall validation verdict.
 * Initialize creates the grid columns and LoadDefaultData fills the grids with rows, binding each
 * one to a RowInfo of a fresh OverviewData. UpdateData then asks the recorder channel to fill that
 * OverviewData, which refreshes the bound rows, and turns the protocol and physics status colours
 * into images and a verdict. LoadDefaultData must run before UpdateData, because it creates
 * m_overviewData. The resize handlers spread each area's height evenly over its grid rows and
 * place the quality threshold editor over row 3 of the physics grid.
 */
using System;
using TorsaZo.Configuration;
using TorsaZo.Core;
using TorsaZo.Core.Exceptions;
using TorsaZo.Core.Recorder;
using TorsaZo.ToolBC600.Configuration.Definitions;
using TorsaZo.ToolBC600.Resources;
using TorsaZo.Utils.Helpers;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Wrappers.DateTimeFormatters;
using Images= TorsaZo.Resources.Images;

namespace TorsaZo.ToolBC600.Viewers
{
    public partial class OverviewViewerControl : BasePbt3ViewerControl
    {
        #region Types
        /// <summary>
        /// Stored in the Tag of every cell, so dgv_CellStateChanged and SystemFontChanged can tell
        /// bold section header rows from value rows.
        /// </summary>
        private enum RowType
        {
            Group,
            Normal
        }
        #endregion

        #region Constants
        /// <summary>
        /// Index of the NumThreshold row in dgvPhysics (Min, Average, Max, NumThreshold). Its
        /// height is pinned to the NumericUpDown's height and left out of the even split, and
        /// numQualityThreshold is placed over its value cell.
        /// </summary>
        private const int THRESHOLD_ROW_INDEX = 3;
        #endregion

        #region Colors
        /// <summary>
        /// Each section colour is applied to its title label, its left-hand table and its grid's
        /// default and selection back colours. Value rows override it with white.
        /// </summary>
        private Color BACK_COLOR_MEASUREMENT = Color.FromArgb(255, 201, 216, 222);
        private Color BACK_COLOR_COMM = Color.FromArgb(255, 156, 181, 196);
        private Color BACK_COLOR_PHYSICS = Color.FromArgb(255, 121, 153, 173);
        #endregion

        #region Members
        /// <summary>
        /// Replaced by a new instance on each LoadDefaultData. AddRow binds each of its RowInfo
        /// members to a grid row, so assigning a member's Value updates the grid.
        /// </summary>
        private OverviewData m_overviewData;
        /// <summary>
        /// Names the viewer opened by the communication details link and by OpenProtocolSettings.
        /// </summary>
        private string m_link1ViewerName;
        /// <summary>
        /// Names the viewer opened by the physics details link.
        /// </summary>
        private string m_link2ViewerName;
        /// <summary>
        /// Row index returned by AddGroupRow for the measuring-point header in dgvMeasurement. With
        /// the rows added in LoadDefaultData it is 1. UpdateGroupRow rewrites this row when the
        /// measuring point changes.
        /// </summary>
        private int m_measurementGroupIndex;
        #endregion

        #region Constructor
        public OverviewViewerControl()
        {
            // SystemFontChanged sets fonts on designer-created controls, so it must follow
            // InitializeComponent.
            InitializeComponent();
            SystemFontChanged();
        }
        #endregion

        #region properties
        public string Link1ViewerName
        {
            get { return m_link1ViewerName; }
            set { m_link1ViewerName = value; }
        }

        public string Link2ViewerName
        {
            get { return m_link2ViewerName; }
            set { m_link2ViewerName = value; }
        }

        /// <summary>
        /// Determines the channel on which this viewer cannot work. Do not set this property in the Designer because this needs to be initialized after InitializeComponent(). However, this property works
        /// as setter/getter with local field because this is needed due to a designer error.
        /// </summary>
        public string DisableOnChannel
        {
            // Parsed as a DEVICE_CHANNEL_TYPE in OnDocumentInfoChanged. Null, an empty string or
            // an unparsable text leaves the viewer open.
            get => m_disableOnChannel;
            set => m_disableOnChannel = value;
        }
        private string m_disableOnChannel;

        #endregion

        #region methods
        /// <summary>
        /// Translates the texts of the viewer
        /// </summary>
        public override void Translate()
        {
            base.Translate();
            // Texts are set first. The LoadDefaultData call below rebuilds all rows, so the row
            // names are looked up again in the new language.
            lblTestLocationsTitle.Text = Translation.OverviewTestLocationsTxt;
            lblCommTitle.Text = Translation.OvervwNetworkRow;
            lblOverallDiags.Text = Translation.OverviewOverallDiagnostics;
            lblDetailDiagsRequired.Text = Translation.OverviewDetailDiagsRequired;
            lblComm.Text = Translation.OverviewCommunication;
            lblLinkCommDetails.Text = Translation.OverviewCommunicationDetails;
            // Resets the clickable range to the full length of the translated text, so a longer
            // translation stays clickable to its end.
            lblLinkCommDetails.LinkArea = new LinkArea(0, lblLinkCommDetails.Text.Length);
            lblPhysics.Text = Translation.OverviewPhysics;
            lblLinkPhysicsDetails.Text = Translation.OverviewPhysicsDetails;

            // Rebuilding the rows resets them to defaults, so the values, the header rows and the
            // row heights are restored in this order afterwards.
            LoadDefaultData();
            UpdateData(); 
            UpdateGridHeaders();
            ResizeRows();
        }

        /// <summary>
        /// Provides additional activities after the view has been activated.<br></br>
        /// This method might resolve the problem if a derived class needs some additional activities 
        /// (like creating ChannelObjects, setting RecorderChannel...) after the base classes are 
        /// initialized. (by for example handling OnDocumentInfoChanged)
        /// </summary>
        public override bool Initialize()
        {
            // Columns must exist before LoadDefaultData adds rows with values.
            // OnStationViewerSettingsChanged then loads the threshold, which may fire
            // numQualityThreshold_ValueChanged and UpdateData once the rows exist.
            tsBtnNewTestLocation.Visible = true;

            HideMesPointsAndStationsCrtls();
            SetDefaultImages();
            SetDataSource();
            LoadDefaultData();
            OnStationViewerSettingsChanged();
            return base.Initialize();
        }

        public override void StartOnlineMeasurement()
        {
            base.StartOnlineMeasurement();
            // When a signal quality measurement is running, the quality start and stop times of
            // the current measuring point become the viewer's measurement dates. The start time
            // also becomes the start reference of the date formatter.
            StartOnlineProtocolSignalMeasurement();

            if (m_recorderChannel.IsRunningMeasurements(RunningMeasurement.SignalQuality))
            {
                m_measurementStartDate = m_recorderChannel.CurrentMeasPoint.QualStartTime;
                m_measurementStopDate = m_recorderChannel.CurrentMeasPoint.QualStopTime;
                m_dateTimeFormatter.StartDate = m_measurementStartDate;
            }
        }

        public override void StopOnlineMeasurement()
        {                 
            try
            {
                // Stopping only happens when a measuring point is selected. Diagnose and signal
                // quality are stopped on the channel before the base stop. Afterwards the start
                // date is reset to the channel's diagnostic start reference.
                if (m_recorderChannel.CurrentMeasPoint != null)
                {
                    m_recorderChannel.StopDiagnose();
                    m_recorderChannel.StopSignalQuality();
                    base.StopOnlineMeasurement();
                    m_measurementStartDate = m_recorderChannel.GetDiagStartTimeReference();
                }
            }
            catch (RecorderChannelException recorderChannelEx)
            {
                m_logger.Publish(recorderChannelEx);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption,
                    TorsaZo.Resources.Translation.MsgRecorderChannelExFormat(recorderChannelEx.Message));
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
            }

            // Runs whether or not stopping failed, so the grids show the data that exists after
            // the attempt.
            UpdateData();
        }

        /// <summary>
        /// Will change the view settings to the current selected item from Organizer/Settings
        /// </summary>
        protected override void OnStationViewerSettingsChanged()
        {
            // NumericUpDown throws when Value is set outside Minimum to Maximum, which the
            // designer sets to 0 and 5000. A changed value also raises
            // numQualityThreshold_ValueChanged.
            if (m_recorderChannel != null)
            {
                numQualityThreshold.Value = m_recorderChannel.GetQualityThreshold();
            }
            base.OnStationViewerSettingsChanged();
        }

        /// <summary>
        /// Refreshes all data from the TorsaZoRecorderx DCOM server instance
        /// </summary>
        protected override void RefreshDataFromRecorder()
        {
            // The grids are refreshed before the base class refresh runs.
            UpdateData();
            base.RefreshDataFromRecorder();
        }

        /// <summary>
        /// Sets the enabled property of all buttons.
        /// </summary>
        public override void SetButtonState()
        {
            // Protocol and signal settings buttons are always enabled here. The measurement
            // buttons below need a channel that provides signal quality.
            tsBtnProtocolSettings.Enabled = true;
            tsBtnSignalSettings.Enabled = true;

            if (m_recorderChannel != null && m_recorderChannel.ProvidesMeasurement(RunningMeasurement.SignalQuality))
            {
                // Start and instant start also need at least one measuring point, and
                // IsRunningMeasurements for SignalQuality and MasterSimulator must return false.
                tsBtnMainStart.Enabled = tsBtnMainStartInstMes.Enabled = m_recorderChannel.MeasPointList.Count > 0 && !m_recorderChannel.IsRunningMeasurements(
                    RunningMeasurement.SignalQuality, RunningMeasurement.MasterSimulator);
            }
            else
            {
                tsBtnMainStart.Enabled = tsBtnMainStartInstMes.Enabled = false;
            }

            if (m_recorderChannel != null && m_recorderChannel.ProvidesMeasurement(RunningMeasurement.SignalQuality))
            {
                // Stop needs signal quality running while the master simulator is not.
                tsBtnMainStop.Enabled = m_recorderChannel.IsRunningMeasurements(RunningMeasurement.SignalQuality)
                    && !m_recorderChannel.IsRunningMeasurements(RunningMeasurement.MasterSimulator);
            }
            else
            {
                tsBtnMainStop.Enabled = false;
            }

            // Scanning needs an idle channel (or only setup running) and a bus in SANA_BUSSTATE_LEVEL_CHANGE state.
            tsBtnScanStations.Enabled = m_recorderChannel != null && m_recorderChannel.ProvidesMeasurement(RunningMeasurement.SignalQuality) &&
                                (m_recorderChannel.RunningMeasurement == RunningMeasurement.None || m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator) &&
                                m_recorderChannel.NetworkStateData.BusStateValue == BusstatePBT3.SANA_BUSSTATE_LEVEL_CHANGE;
            // Bit test, so the button shows checked while setup is running even together with
            // other measurements. Enabled, below, needs setup to be the only running measurement
            // or nothing running on a SANA_BUSSTATE_STATIC_IDLE bus.
            tsBtnMasterSimulator.Checked = m_recorderChannel != null && (m_recorderChannel.RunningMeasurement & RunningMeasurement.MasterSimulator) == RunningMeasurement.MasterSimulator;
            tsBtnMasterSimulator.Enabled = m_recorderChannel != null && m_recorderChannel.ProvidesMeasurement(RunningMeasurement.SignalQuality) &&
                                ((m_recorderChannel.RunningMeasurement == RunningMeasurement.None && m_recorderChannel.NetworkStateData.BusStateValue == BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE) ||
                                m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator);

            base.SetButtonState();
            // Baud rate setting uses the same condition as the measurement buttons: a channel that
            // provides signal quality.
            EnableSetBaudrateMenuItem(m_recorderChannel != null && m_recorderChannel.ProvidesMeasurement(RunningMeasurement.SignalQuality));

            // Save and Save As share a single check. Both are disabled when there is no channel.
            bool btnSaveAllowed = m_recorderChannel != null && m_recorderChannel.IsSaveSnapshotAllowed();
            tsBtnMainSaveNetworkState.Enabled = btnSaveAllowed;
            tsBtnMainSaveAsNetworkState.Enabled = btnSaveAllowed;
        }

        public override void OpenProtocolSettings()
        {
            // Forwards to the viewer named by Link1ViewerName and does nothing when no viewer with
            // that name is found.
            RecorderViewer viewer = DocumentInfo.DocumentControl.GetViewer(m_link1ViewerName);
            if (viewer != null)
            {
                viewer.OpenProtocolSettings();
            }
        }

        private void HideMesPointsAndStationsCrtls()
        {
            // Only the stations controls are hidden. The measuring point combo stays, because its
            // text feeds the grid headers and the physics title.
            tsLblStations.Visible = false;
            tsCmbStations.Visible = false; 
        }

        /// <summary>
        /// Colours every section and starts with the OK verdict and red lights until UpdateData
        /// reads the real status.
        /// </summary>
        private void SetDefaultImages()
        {
            lblTestLocationsTitle.BackColor = BACK_COLOR_MEASUREMENT;
            tblMeasurement.BackColor = BACK_COLOR_MEASUREMENT;

            lblCommTitle.BackColor = BACK_COLOR_COMM;
            tblComm.BackColor = BACK_COLOR_COMM;

            lblPhysicsTitle.BackColor = BACK_COLOR_PHYSICS;
            tblPhysics.BackColor = BACK_COLOR_PHYSICS;
            pnlPhysics.BackColor = BACK_COLOR_PHYSICS;

            SetValidationOKCtrls();
            pbComm.Image = Images.TrafficLightRed;
            pbPhysics.Image = Images.TrafficLightRed;
        }

        private void SetDataSource()
        {
            CreateGridColumns(dgvMeasurement);
            CreateGridColumns(dgvComm);
            CreateGridColumns(dgvPhysics);
        }

        private void CreateGridColumns(DataGridView dgv)
        {
            // Columns are created only once, so repeated Initialize calls do not add duplicate
            // columns. Rows supply their own values, so auto-generation is turned off.
            if (dgv.ColumnCount == 0)
            {
                dgv.AutoGenerateColumns = false;
                DataGridViewTextBoxColumn colName = NewColumn("Name");
                DataGridViewTextBoxColumn colValue = NewColumn("Value");
                dgv.Columns.AddRange(colName, colValue);

                // Splits the visible width 55/45 between name and value, e.g. 500 pixels gives 275
                // and 225.
                colName.Width = dgv.DisplayRectangle.Width * 55 / 100;
                colValue.Width = dgv.DisplayRectangle.Width * 45 / 100;
            }
        }

        private DataGridViewTextBoxColumn NewColumn(string colName)
        {
            // Read-only, not sortable, fill-sized text column that accepts up to 250 characters
            // and never wraps its header.
            return new DataGridViewTextBoxColumn
            {
                MaxInputLength = 250,
                DataPropertyName = colName,
                ReadOnly = true,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                HeaderCell = { Style = { WrapMode = DataGridViewTriState.False } }
            };
        }

        private void LoadDefaultData()
        {
            // The measuring point header text is read from tsCmbMeasuringPoint. If the combo is
            // missing or disposed, the method returns and m_overviewData is left as it was.
            if (tsCmbMeasuringPoint == null || tsCmbMeasuringPoint.IsDisposed)
                return;

            // Rows.Clear below drops the rows bound to the previous instance, so every row is
            // bound again to this new one.
            m_overviewData = new OverviewData();

            // Test Location
            dgvMeasurement.Rows.Clear();
            // Selection back colour equals the section colour, so selecting a header row shows no
            // highlight.
            dgvMeasurement.DefaultCellStyle.BackColor = BACK_COLOR_MEASUREMENT;
            dgvMeasurement.DefaultCellStyle.SelectionBackColor = BACK_COLOR_MEASUREMENT;
            // Row order is Measured (0), measuring-point header (1), then Status, Date, StartTime
            // and Duration, six rows in all.
            AddRow(dgvMeasurement, m_overviewData.Measured);
            m_measurementGroupIndex = AddGroupRow(dgvMeasurement, Translation.OvervwMeasurementRowFormat(tsCmbMeasuringPoint.Text), BACK_COLOR_MEASUREMENT);
            AddRow(dgvMeasurement, m_overviewData.Status);
            AddRow(dgvMeasurement, m_overviewData.Date);
            AddRow(dgvMeasurement, m_overviewData.StartTime);
            AddRow(dgvMeasurement, m_overviewData.Duration);
            dgvMeasurement.ClearSelection();
            // Gives the title row the same percentage as one grid row: with 6 rows the title gets
            // 100/7, about 14.29 percent of the table.
            tblMeasurementGrid.RowStyles[0].Height = 100.0f / (dgvMeasurement.RowCount + 1);

            // Network
            dgvComm.Rows.Clear();
            // Same no-highlight rule as for the measurement grid.
            dgvComm.DefaultCellStyle.BackColor = BACK_COLOR_COMM;
            dgvComm.DefaultCellStyle.SelectionBackColor = BACK_COLOR_COMM;
            // Twelve rows: baud rate, a stations header, five station counts, a critical events
            // header and four counters.
            AddRow(dgvComm, m_overviewData.Baudrate);
            AddGroupRow(dgvComm, Translation.OvervwStationsRow, BACK_COLOR_COMM);
            AddRow(dgvComm, m_overviewData.TotalNumberOfMasters);
            AddRow(dgvComm, m_overviewData.TotalNumberOfSlaves);
            AddRow(dgvComm, m_overviewData.SlavesNotResponding);
            AddRow(dgvComm, m_overviewData.SlavesWithConfigParamErr);
            AddRow(dgvComm, m_overviewData.StationsNotInDPCycle);
            AddGroupRow(dgvComm, Translation.OvervwCriticalEventsRow, BACK_COLOR_COMM);
            AddRow(dgvComm, m_overviewData.FrameErrorCounter);
            AddRow(dgvComm, m_overviewData.RestartCounter);
            AddRow(dgvComm, m_overviewData.RetryCounter);
            AddRow(dgvComm, m_overviewData.DiagCounter);
            dgvComm.ClearSelection();
            // With 12 rows this gives 100/13, about 7.69 percent, the title share set in the
            // designer.
            tblCommGrid.RowStyles[0].Height = 100.0f / (dgvComm.RowCount + 1);

            // Physics
            dgvPhysics.Rows.Clear();
            dgvPhysics.DefaultCellStyle.BackColor = BACK_COLOR_PHYSICS;
            dgvPhysics.DefaultCellStyle.SelectionBackColor = BACK_COLOR_PHYSICS;
            // Index 3 here (NumThreshold) must stay THRESHOLD_ROW_INDEX, because the threshold
            // editor is placed over that row.
            AddRow(dgvPhysics, m_overviewData.MinQualityValue);
            AddRow(dgvPhysics, m_overviewData.AverageQualityValue);
            AddRow(dgvPhysics, m_overviewData.MaxQualityValue);
            AddRow(dgvPhysics, m_overviewData.NumThreshold);
            AddRow(dgvPhysics, m_overviewData.NumBellowThresholds);
            AddRow(dgvPhysics, m_overviewData.StationsInTimeout);
            AddGroupRow(dgvPhysics, Translation.OvervwTopologyMesTimeRow, BACK_COLOR_PHYSICS);
            AddRow(dgvPhysics, m_overviewData.TopologyMesTime);
            dgvPhysics.ClearSelection();
            // Integer division in pixels for this absolute-height row: a 168-pixel panel with 8
            // rows gives 168/9 = 18.
            tblPhysicsTitle.RowStyles[0].Height = pnlPhysics.Height / (dgvPhysics.RowCount + 1);
        }

        private int AddGroupRow(DataGridView dgv, string groupName, Color backColor)
        {
            // Only the first cell receives the text, so the header label sits in the name column.
            int position = dgv.Rows.Add(groupName);
            dgv.Rows[position].DefaultCellStyle.BackColor = backColor;
            dgv.Rows[position].ReadOnly = true;
            dgv.Rows[position].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Bold is derived from the grid's current font. SystemFontChanged redoes this for the
            // group rows of dgvComm and dgvPhysics.
            dgv.Rows[position].DefaultCellStyle.Font = new Font(dgv.Font, FontStyle.Bold);
            foreach (DataGridViewCell cell in dgv.Rows[position].Cells)
            {
                // Every cell is tagged, because dgv_CellStateChanged reads the tag of the cell
                // whose state changed.
                cell.Tag = RowType.Group;
            }
            return position;
        }

        private void UpdateGroupRow(DataGridView dgv, int position, string groupName)
        {
            // -1 means no header row was recorded, so nothing is written.
            if (position != -1)
            {
                // Overwrites the first cell of the header row with the new text.
                dgv.Rows[position].SetValues(groupName);
            }
        }

        private void AddRow<T>(DataGridView dgv, OverviewData.RowInfo<T> rowInfo)
        {
            // rowInfo.Name is a resource key, translated through the resource manager.
            string name = TranslationHelper.GetResourceString(Translation.ResourceManager, rowInfo.Name);
            int position = dgv.Rows.Add(name, rowInfo.Value);
            dgv.Rows[position].ReadOnly = true;
            // Binds the RowInfo to this row, so later assignments to its Value land in this grid.
            rowInfo.SetActiveRow(dgv.Rows[position]);
            rowInfo.Value = rowInfo.Value; // Refresh value in designated row
            // Value rows are white and override the grid's section colour. dgv_CellStateChanged
            // keeps them white when selected.
            dgv.Rows[position].DefaultCellStyle.BackColor = Color.White;
            // Cells do not wrap, so the tooltip shows a name that may be cut off.
            dgv.Rows[position].Cells[0].ToolTipText = name;
            foreach (DataGridViewCell cell in dgv.Rows[position].Cells)
            {
                cell.Tag = RowType.Normal;
            }
        }

        private void UpdateData()
        {
            // Does nothing while hidden or without a channel and measuring point. OnVisibleChanged
            // calls it again when the control becomes visible.
            if (Visible && m_recorderChannel != null && m_recorderChannel.CurrentMeasPoint != null)
            {
                // Fills the bound m_overviewData for the current measuring point, which updates
                // the grid rows.
                m_recorderChannel.GetMainDiagViewData(m_overviewData, m_recorderChannel.CurrentMeasPoint.Id);

                // A start time equal to the NotDetected text marks a measuring point that has
                // never been measured. The lights are switched off, the verdict is hidden and the
                // fixed placeholder values below are written into the rows.
                if (m_overviewData.StartTime.Value == TorsaZo.Resources.Translation.NotDetected)
                {
                    // Nothing to begin with
                    SetValidationEmptyCtrls();
                    pbComm.Image = Images.TrafficLightOff;
                    pbPhysics.Image = Images.TrafficLightOff;

                    m_overviewData.Status.Value = TorsaZo.Resources.Translation.NotMeasured;
                    m_overviewData.Duration.Value = TorsaZo.Resources.Translation.NotDetected;
                    m_overviewData.TotalNumberOfMasters.Value = -1;
                    m_overviewData.TotalNumberOfSlaves.Value = -1;
                    m_overviewData.SlavesNotResponding.Value = -1;
                    m_overviewData.SlavesWithConfigParamErr.Value = ushort.MaxValue;
                    m_overviewData.StationsNotInDPCycle.Value = -1;
                    m_overviewData.FrameErrorCounter.Value = ushort.MaxValue;
                    m_overviewData.RestartCounter.Value = ushort.MaxValue;
                    m_overviewData.RetryCounter.Value = ushort.MaxValue;
                    m_overviewData.DiagCounter.Value = ushort.MaxValue;
                    m_overviewData.MinQualityValue.Value = TorsaZo.Resources.Translation.NotMeasured;
                    m_overviewData.AverageQualityValue.Value = TorsaZo.Resources.Translation.NotMeasured;
                    m_overviewData.MaxQualityValue.Value = TorsaZo.Resources.Translation.NotMeasured;
                    m_overviewData.NumBellowThresholds.Value = TorsaZo.Resources.Translation.NotMeasured;
                    m_overviewData.StationsInTimeout.Value = ushort.MaxValue - 1;
                    m_overviewData.TopologyMesTime.Value = TorsaZo.Resources.Translation.NotMeasured;
                }
                else
                {
                    // Measured point: the protocol and physics lights come first, then the
                    // combined verdict.
                    UpdateProtocolStatusControl(m_overviewData.ProtocolStatus);
                    UpdatePhysicalStatus(m_overviewData.PhysicalStatus);
                    UpdateNetworkStatusControl(m_overviewData.ProtocolStatus, m_overviewData.PhysicalStatus);
                }
            }
        }

        private void UpdateGridHeaders()
        {
            // Finds the position of the current measuring point in the list. The result is -1 with
            // no channel or when the point is not in the list, and then the Measured count is left
            // unchanged.
            int currMesPointId = m_recorderChannel == null ? -1 : m_recorderChannel.MeasPointList.FindIndex(miSearch => miSearch.Id == m_recorderChannel.CurrentMeasPoint.Id);
            if (currMesPointId != -1)
            {
                int measured = 0;
                // A separate OverviewData is used, so scanning every measuring point does not
                // overwrite the values bound to the grids.
                OverviewData overviewData = new OverviewData();
                foreach (MeasuringPointInformation mpi in m_recorderChannel.MeasPointList)
                {
                    m_recorderChannel.GetMainDiagViewData(overviewData, mpi.Id);
                    if (overviewData.StartTime.Value != TorsaZo.Resources.Translation.NotDetected)
                    {
                        measured++;
                    }
                }

                // Counts the points whose start time is not NotDetected, e.g. 2 measured out of 5
                // shows "2/5".
                m_overviewData.Measured.Value = $"{measured}/{m_recorderChannel.MeasPointList.Count}";
            }

            // Header row and physics title both show the measuring point name from the combo.
            UpdateGroupRow(dgvMeasurement, m_measurementGroupIndex, Translation.OvervwMeasurementRowFormat(tsCmbMeasuringPoint.Text));
            lblPhysicsTitle.Text = Translation.OvervwQualityIndexesRowFormat(tsCmbMeasuringPoint.Text);
        }

        private void UpdateProtocolStatusControl(DEVICE_COLOURS protocolStatus)
        {
            // Maps the four protocol colours to lights. Any other value leaves the current image.
            switch (protocolStatus)
            {
                case DEVICE_COLOURS.DIAG_DEVICE_COLOUR_RED:
                    pbComm.Image = Images.TrafficLightRed;
                    break;
                case DEVICE_COLOURS.DIAG_DEVICE_COLOUR_YELLOW:
                    pbComm.Image = Images.TrafficLightYellow;
                    break;
                case DEVICE_COLOURS.DIAG_DEVICE_COLOUR_ORANGE:
                    pbComm.Image = Images.TrafficLightOrange;
                    break;
                case DEVICE_COLOURS.DIAG_DEVICE_COLOUR_GREEN:
                    pbComm.Image = Images.TrafficLightGreen;
                    break;
            }
        }

        private void UpdatePhysicalStatus(DEVICE_COLOURS physicsStatus)
        {
            // The physics light knows only green, yellow and red. Orange or any other value leaves
            // the current image.
            switch (physicsStatus)
            {
                case DEVICE_COLOURS.DIAG_DEVICE_COLOUR_GREEN:
                    pbPhysics.Image = Images.TrafficLightGreen;
                    break;
                case DEVICE_COLOURS.DIAG_DEVICE_COLOUR_YELLOW:
                    pbPhysics.Image = Images.TrafficLightYellow;
                    break;
                case DEVICE_COLOURS.DIAG_DEVICE_COLOUR_RED:
                    pbPhysics.Image = Images.TrafficLightRed;
                    break;
            }
        }

        private void UpdateNetworkStatusControl(DEVICE_COLOURS protocolStatus, DEVICE_COLOURS physicsStatus)
        {
            // Combines both statuses into the verdict. Green protocol follows the physics colour.
            // Yellow protocol gives an error only with red physics, otherwise a warning, e.g.
            // yellow plus green gives a warning. Red or orange protocol always gives an error. Any
            // other pairing leaves the verdict unchanged.
            switch (protocolStatus)
            {
                case DEVICE_COLOURS.DIAG_DEVICE_COLOUR_GREEN:
                    switch (physicsStatus)
                    {
                        case DEVICE_COLOURS.DIAG_DEVICE_COLOUR_GREEN:
                            SetValidationOKCtrls();
                            break;
                        case DEVICE_COLOURS.DIAG_DEVICE_COLOUR_YELLOW:
                            SetValidationWarningCtrls();
                            break;
                        case DEVICE_COLOURS.DIAG_DEVICE_COLOUR_RED:
                            SetValidationErrorCtrls();
                            break;
                    }
                    break;
                case DEVICE_COLOURS.DIAG_DEVICE_COLOUR_YELLOW:
                    if (physicsStatus == DEVICE_COLOURS.DIAG_DEVICE_COLOUR_RED)
                    {
                        SetValidationErrorCtrls();
                    }
                    else
                    {
                        SetValidationWarningCtrls();
                    }
                    break;
                case DEVICE_COLOURS.DIAG_DEVICE_COLOUR_RED:
                case DEVICE_COLOURS.DIAG_DEVICE_COLOUR_ORANGE:
                    SetValidationErrorCtrls();
                    break;
            }
        }
                
        private void SetValidationEmptyCtrls()
        {
            // Used for an unmeasured point: image, verdict text and detail note are all hidden.
            pbValidation.Hide();
            lblValidation.Hide();
            lblDetailDiagsRequired.Hide();
        }

        private void SetValidationOKCtrls()
        {
            pbValidation.Image = Images.ValidationOK;
            pbValidation.Show();
            lblValidation.Text = Translation.OvervwValidationOK;
            lblValidation.Show();
            // A good result hides the detail diagnostics note that the warning and error states
            // show.
            lblDetailDiagsRequired.Hide();
        }

        private void SetValidationWarningCtrls()
        {
            pbValidation.Image = Images.ValidationWarning;
            pbValidation.Show();
            lblValidation.Text = Translation.OvervwValidationWarning;
            lblValidation.Show();
            lblDetailDiagsRequired.Show();
        }

        private void SetValidationErrorCtrls()
        {
            pbValidation.Image = Images.ValidationError;
            pbValidation.Show();
            lblValidation.Text = Translation.OvervwValidationError;            
            lblValidation.Show();
            lblDetailDiagsRequired.Show();
        }
       
        private void ResizeRows()
        {
            // The physics grid goes through the Panel overload, which also handles the threshold
            // row and its editor.
            ResizeRows(tblMeasurementGrid, dgvMeasurement);
            ResizeRows(pnlPhysics, dgvPhysics);
            ResizeRows(tblCommGrid, dgvComm);
        }

        private void ResizeRows(Panel pnl, DataGridView dgv)
        {
            if (dgv != null)
            {
                if (dgv.RowCount > 0)
                {
                    // Pins the threshold row to the NumericUpDown height before the remaining
                    // height is shared out. The title height is computed from dgvPhysics whatever
                    // grid is passed in.
                    dgv.Rows[THRESHOLD_ROW_INDEX].Height = numQualityThreshold.Height;
                    tblPhysicsTitle.Height = pnl.Height / (dgvPhysics.RowCount + 1);
                    ResizeRows(dgv, pnl.Height, tblPhysicsTitle.Height, THRESHOLD_ROW_INDEX);
                    Rectangle rect = dgv.GetCellDisplayRectangle(1, THRESHOLD_ROW_INDEX, true);
                    // dgvPhysics fills the panel below the top-docked title, so the cell rectangle
                    // is shifted down by the title height to get panel coordinates.
                    numQualityThreshold.Location = new Point(rect.X, rect.Y + tblPhysicsTitle.Height);
                    // The text box is added to the panel first and so sits in front of the
                    // NumericUpDown at the same spot. It shows the value while the NumericUpDown
                    // takes the input.
                    txtQualityThreshold.Location = numQualityThreshold.Location;
                }
            }
        }

        private void ResizeRows(TableLayoutPanel tbl, DataGridView dgv)
        {
            if (tbl.RowStyles.Count > 0)
            {
                // Title height is the first row's percentage of the table height, e.g. 101 pixels
                // at 14.29 percent gives about 14.43.
                ResizeRows(dgv, tbl.Height, tbl.Height * tbl.RowStyles[0].Height / 100.0F, -1);
            }
        }

        private void ResizeRows(DataGridView dgv, float parentHeight, float headerHeight, int avoidRowIndex)
        {
            try
            {
                if (dgv != null)
                {
                    dgv.SuspendLayout();
                    if (dgv.RowCount > 0)
                    {
                        // A pinned row (avoidRowIndex other than -1) keeps its height and is left
                        // out of both the count and the height to share.
                        int rowCount = avoidRowIndex != -1 ? dgv.RowCount - 1 : dgv.RowCount;
                        float rowHeight = (parentHeight - headerHeight - (avoidRowIndex != -1 ? dgv.Rows[avoidRowIndex].Height : 0)) / rowCount;
                        // Each row gets the whole-pixel part. For example (101 - 14.43) / 6 is
                        // about 14.43, so every row gets 14.
                        int height = (int)rowHeight;
                        for (int i = 0; i < dgv.RowCount; i++)
                        {
                            if (i != avoidRowIndex)
                            {
                                dgv.Rows[i].Height = height;
                            }
                        }
                        // Leftover fraction times the row count, added one pixel per row from the
                        // top: 0.43 * 6 is about 2.57, so rows 0 and 1 become 15 pixels tall. The
                        // pinned row is skipped.
                        float pendingHeight = (rowHeight - height) * (avoidRowIndex != -1 ? rowCount : dgv.RowCount);
                        if (pendingHeight > 0.0F)
                        {
                            for (int i = 0; i < (int)pendingHeight; i++)
                            {
                                if (i != avoidRowIndex)
                                {
                                    dgv.Rows[i].Height += 1;
                                }
                            }
                        }
                    }
                    if (dgv.Columns.Count > 0)
                    {
                        // Widths are reset only when columns with these names exist, using the
                        // same 55/45 split as CreateGridColumns.
                        if (dgv.Columns["Name"] != null && dgv.Columns["Value"] != null)
                        {
                            dgv.Columns["Name"].Width = dgv.DisplayRectangle.Width * 55 / 100;
                            dgv.Columns["Value"].Width = dgv.DisplayRectangle.Width * 45 / 100;
                        }
                    }
                    dgv.ResumeLayout(false);
                    dgv.PerformLayout();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed resize does not escape from a
                // Resize event handler.
                m_logger.Publish(ex);
            }
        }

        private void dgvMeasurement_Resize(object sender, EventArgs e)
        {
            // The measurement and comm grids resize on their own Resize event. The physics grid
            // follows its panel's Resize instead.
            ResizeRows(tblMeasurementGrid, sender as DataGridView);
        }

        private void dgvComm_Resize(object sender, EventArgs e)
        {
            ResizeRows(tblCommGrid, sender as DataGridView);
        }

        private void pnlPhysics_Resize(object sender, EventArgs e)
        {
            ResizeRows(sender as Panel, dgvPhysics);
        }

        private void dgv_CellStateChanged(object sender, DataGridViewCellStateChangedEventArgs e)
        {
            // Cells without a tag are left alone. Value cells get white selection colours, so
            // clicking them shows no highlight. Header rows keep the section colour set in
            // LoadDefaultData.
            if (e.Cell.Tag != null)
            {
                if (((RowType)e.Cell.Tag) == RowType.Normal)
                {
                    e.Cell.Style.SelectionBackColor = Color.White;
                    e.Cell.Style.SelectionForeColor = e.Cell.Style.ForeColor;
                }
            }
        }

        private void txtQualityThreshold_Enter(object sender, EventArgs e)
        {
            // The read-only text box covers the NumericUpDown, so focus entering it is passed on
            // to the NumericUpDown underneath.
            numQualityThreshold.Focus();
        }

        private void numQualityThreshold_Enter(object sender, EventArgs e)
        {
            // While the NumericUpDown has focus, the text box in front of it is highlighted
            // instead, since that is what the user sees.
            txtQualityThreshold.BackColor = SystemColors.Highlight;
            txtQualityThreshold.ForeColor = SystemColors.HighlightText;
        }

        private void numQualityThreshold_Leave(object sender, EventArgs e)
        {
            // Restores the normal look when focus leaves the NumericUpDown.
            txtQualityThreshold.BackColor = Color.White;
            txtQualityThreshold.ForeColor = SystemColors.ControlText;
        }

        #endregion

        #region Events
        /// <summary>
        /// If not set otherwise is fired when the cached reference is invalidated and the ViewerControl 
        /// is opened. For example if a RecorderChannel was not selected when the ViewControl was opened.
        /// This method checks if the RecorderChannel is set by the base class method OnDocumentInfoChanged.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnDocumentInfoChanged(EventArgs e)
        {
            // The Overview tab must be closed if the viewer is inside a DPV0 channel 
            if (m_recorderChannel != null && !string.IsNullOrEmpty(DisableOnChannel))
            {
                DEVICE_CHANNEL_TYPE disableOnChannel;
                // The Designer fails during the parsing of the Enum (probably it is not possible because not initialized).
                if(Enum.TryParse<DEVICE_CHANNEL_TYPE>(DisableOnChannel, out disableOnChannel))
                {
                    // Closes only when DisableOnChannel names DP and the channel is DP. Any
                    // other parsed value keeps the viewer open.
                    if (disableOnChannel == DEVICE_CHANNEL_TYPE.DP && m_recorderChannel.ChannelDefinition.ChannelType == DEVICE_CHANNEL_TYPE.DP)
                    {
                        // Returning skips the threshold setup and base.OnDocumentInfoChanged for a
                        // closed viewer.
                        Close(); return; // there is no point of continuing
                    }
                }                
            }

            if (m_recorderChannel != null)
            {
                // Loads the channel's threshold. A changed value raises ValueChanged, which stores
                // it back on the channel and refreshes the grids.
                numQualityThreshold.Value = m_recorderChannel.GetQualityThreshold();
            }
            // Step size comes from the station viewer settings, replacing the designer's step of
            // 100.
            numQualityThreshold.Increment = (decimal)StationViewerSettings.Instance.CritQualityLevel.Increment;
            numQualityThreshold.Enabled = m_recorderChannel != null && m_recorderChannel.ProvidesMeasurement(RunningMeasurement.SignalQuality);
            // Grey back colour shows the disabled state through the text box that covers the
            // NumericUpDown.
            txtQualityThreshold.BackColor = numQualityThreshold.Enabled ? Color.White : SystemColors.Control;
            base.OnDocumentInfoChanged(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // UpdateData was skipped while hidden, so the physics layout and the data are brought
            // up to date when the control is shown.
            if (Visible)
            {
                ResizeRows(pnlPhysics, dgvPhysics);
                UpdateData();
            }
        }

        /// <summary>
        /// Gets called when the ViewControl is modified by the user. For example if he changes the column width of a list view. 
        /// It will "BeginInvoke" the ChangeSize() method after the current Application work is completed (when Application is idle).<br></br>
        /// This method might resolve the problem if the ViewControl is not refreshed properly when control size changes. 
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnResize(EventArgs e)
        {
            // Before the window handle exists the resize is dropped, and base.OnResize is not
            // called.
            if (IsHandleCreated)
            {
                // Defers the base resize handling until queued work is done, through ChangeSize.
                BeginInvoke((MethodInvoker)ChangeSize);
            }
        }

        /// <summary>
        /// Will be invoked when resizing is finished (see OnResize() for details)
        /// </summary>
        protected void ChangeSize()
        {
            // Runs the base resize handling, and so raises Resize, with fresh event data once the
            // deferred call runs.
            base.OnResize(new EventArgs());
        }

        /// <summary>
        /// Will update the view if a new current measurement point has been selected.
        /// </summary>
        protected override void OnCurrentMesPointChanged()
        {
            base.OnCurrentMesPointChanged();
            // Values come first, then the Measured count and the header texts for the new point.
            UpdateData();
            UpdateGridHeaders();
        }

        protected override void OnActionStopped(RunningMeasurement measurement)
        {
            base.OnActionStopped(measurement);

            // When signal quality stops, the periodic refresh stops and one last UpdateData shows
            // the final values. Other measurements only trigger an on-demand recorder refresh.
            if (measurement == RunningMeasurement.SignalQuality)
            {
                timRefreshData.Stop();
                UpdateData();
            }
            else
            {
                RefreshRecorderDataOnDemand();
            }
        }

        /// <summary>
        /// Starts the periodic data refresh if a measurement has been started.
        /// </summary>
        /// <param name="measurement">Type of measurement that has been started</param>
        protected override void OnActionStarted(RunningMeasurement measurement)
        {
            base.OnActionStarted(measurement);

            if (measurement == RunningMeasurement.SignalQuality)
            {
                // Only signal quality starts the periodic refresh timer.
                timRefreshData.Start();
            }
            else
            {
                RefreshRecorderDataOnDemand();
            }
        }

        #endregion

        private void numQualityThreshold_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown num = sender as NumericUpDown;
            if (num != null)
            {
                // Convert.ToUInt16 rounds the decimal value. The designer maximum of 5000 fits an
                // unsigned 16-bit value.
                m_recorderChannel.SetQualityThreshold(Convert.ToUInt16(num.Value));
                // Mirrors the value into the text box that covers the NumericUpDown, then
                // refreshes so rows derived from the threshold follow.
                txtQualityThreshold.Text = num.Value.ToString();
                UpdateData();
            }
        }

        private void lblLinkCommDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only a left click switches to the linked viewer.
            if (e.Button == MouseButtons.Left)
            {
                DocumentInfo.DocumentControl.SelectViewer(m_link1ViewerName);
            }
        }

        private void lblLinkPhysicsDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DocumentInfo.DocumentControl.SelectViewer(m_link2ViewerName);
            }
        }

        protected override void SystemFontChanged()
        {
            // Keeps the face and style but takes the size from the system menu font.
            Font = new Font(Font.Name, SystemFonts.MenuFont.Size, Font.Style);
            lblOverallDiags.Font =
                lblDetailDiagsRequired.Font =
                    lblValidation.Font =
                        lblComm.Font =
                            lblPhysics.Font =
                                lblTestLocationsTitle.Font =
                                    lblCommTitle.Font =
                                        lblPhysicsTitle.Font = new Font(Font, FontStyle.Bold);
            // Threshold text box uses a fixed 8.5-point size rather than the system font size.
            txtQualityThreshold.Font = new Font(Font.FontFamily, 8.5f, FontStyle.Regular);

            // Group rows of the comm grid get bold derived from the grid's current font again.
            foreach (DataGridViewRow row in dgvComm.Rows)
            {
                if (row.Cells[0].Tag != null)
                {
                    if ((RowType) row.Cells[0].Tag == RowType.Group)
                    {
                        row.DefaultCellStyle.Font = new Font(dgvComm.Font, FontStyle.Bold);
                    }
                }
            }

            // Same for the group rows of the physics grid.
            foreach (DataGridViewRow row in dgvPhysics.Rows)
            {
                if (row.Cells[0].Tag != null)
                {
                    if ((RowType) row.Cells[0].Tag == RowType.Group)
                    {
                        row.DefaultCellStyle.Font = new Font(dgvPhysics.Font, FontStyle.Bold);
                    }
                }
            }

            // Needs data refresh for updating the text due to FontChanged
            if (Visible && m_recorderChannel != null && m_recorderChannel.CurrentMeasPoint != null)
            {
                // Fills m_overviewData again only under the same visibility, channel and measuring
                // point conditions as UpdateData.
                m_recorderChannel.GetMainDiagViewData(m_overviewData, m_recorderChannel.CurrentMeasPoint.Id);
            }
        }
    }
}
