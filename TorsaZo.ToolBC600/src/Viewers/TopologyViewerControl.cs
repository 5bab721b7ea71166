/*
 * Shows the topology of one recorder channel for the measuring point picked in the combo box: a
 * list editor of station entries above a drawn network, both kept in step through their selection
 * events. Each measuring point id has a working topology and a backup in m_topologyInfoHolder, and
 * m_pbt3TopoInfo points at the working one for the shown point, which the list and drawing are
 * initialized from. Base viewer hooks (activation, station scan end, station or measuring point
 * list changes, periodic refresh) reload that data, several of them skipped while
 * m_isRefreshStopped is set. Starting a topology run may stop a running master simulator and wait
 * for an idle bus, and stopping restarts it. Edits reach the recorder through DiagSetPBT3TopoInfo
 * and SetStationInformationList on save, close, and events raised by the holder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.Exceptions;
using TorsaZo.Core.Forms;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Viewers;
using TorsaZo.Wrappers;
using TorsaZo.ToolBC600.Configuration.Definitions;
using TorsaZo.ToolBC600.Viewers.Topology;
using TorsaZo.Utils.Helpers;
using TorsaZo.ToolBC600.Resources;

using Calrito.Controls;

namespace TorsaZo.ToolBC600.Viewers
{
    /// <summary>
    ///   Provides a control to show one topology.
    /// </summary>
    public class TopologyViewerControl : BasePbt3ViewerControl
    {
        #region Constants

        /// <summary>
        /// Poll period for WaitForBusState, in milliseconds as Thread.Sleep takes them;
        /// MAX_SLEEP_INTERVAL / SLEEP_INTERVAL gives 1100 / 10 = 110 polls, about 1.1 s of sleeping
        /// at most.
        /// </summary>
        private const int SLEEP_INTERVAL = 10;
        private const int MAX_SLEEP_INTERVAL = 1100;

        #endregion

        #region Fields

        /// <summary>
        /// While true, OnActionStopped, OnMesPointsListChanged and OnCurrentMesPointChanged skip
        /// their reload; it is set from a successful start of a topology run until
        /// StopOnlineMeasurement, and around each station list write.
        /// </summary>
        bool m_isRefreshStopped = false;
        /// <summary>
        /// Set in StartOnlineMeasurement when the master simulator was running and got stopped;
        /// every path that starts the simulator again clears it, so it is restarted once.
        /// </summary>
        bool m_restartMasterSimulator = false;
        /// <summary>
        /// Working topology of the shown measuring point, taken from the holder; it can be null
        /// when the holder has none for the id, which is why most users check it first.
        /// </summary>
        TorsaZo.Core.Recorder.PBT3TopoInfo m_pbt3TopoInfo;
        /// <summary>
        /// Keeps a working topology and a backup per measuring point id; the backup is compared
        /// against the working copy before a start and to mark manually changed distances.
        /// </summary>
        TopologyInformationHolder m_topologyInfoHolder = new TopologyInformationHolder();
        /// <summary>
        /// Decides the visibility of the copy-to-global and use-station-order buttons; set in
        /// OnDocumentInfoChanged.
        /// </summary>
        bool m_isBC600_PBT3 = false;
        string dc;

        private TorsaZo.ToolBC600.Viewers.Topology.TopologyControl topologyControl;
        private System.Windows.Forms.SplitContainer spltTopologyContent;
        private TorsaZo.Core.Forms.TopologyListEditorControl topologiesListEditor;
        private System.Windows.Forms.Label lblStartMesTime;
        private System.Windows.Forms.TextBox txtStartMesTime;
        private System.Windows.Forms.Button btnCopyToGlobal;
        private System.Windows.Forms.Button btnUseStationOrder;
        private System.Windows.Forms.TableLayoutPanel tblTopoHeader;
        private System.Windows.Forms.TableLayoutPanel tblContent;

        #endregion

        #region Properties

        /// <summary>
        /// Parsed in OnDocumentInfoChanged as a DEVICE_CHANNEL_TYPE name; when it parses to DP and
        /// the channel is a DP channel on a TC600 tool, the viewer closes itself. Null or empty
        /// disables the check.
        /// </summary>
        public string DisableOnChannel
        {
            get { return dc; }
            set { dc = value; }
        }

        #endregion

        #region Constructor

        public TopologyViewerControl()
        {
            m_providesAutoMeasSequence = false;

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Double buffering with UserPaint and AllPaintingInWmPaint draws the control off
            // screen to cut flicker, and ResizeRedraw repaints the whole control on every resize.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw |
                          ControlStyles.UserPaint |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer |
                          ControlStyles.ContainerControl,
                          true);
            

            HideStationsSelection();
            // The base version is called here, not this class's override, so the label and text
            // box fonts are only adjusted when SystemFontChanged is called later.
            base.SystemFontChanged();
         }

        #endregion

        #region Operations

        #region internal

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <returns></returns>
        public override bool Initialize()
        {
            tsBtnNewTestLocation.Visible = true;

            bool isInitialized = base.Initialize();
            // Below 480 pixels wide or MINIMUM_HEIGHT high the content panel scrolls instead of
            // shrinking.
            pnlContent.AutoScrollMinSize = new System.Drawing.Size(480, MINIMUM_HEIGHT);

            return isInitialized;
        }
        /// <summary>
        ///   Translates this instance.
        /// </summary>
        public override void Translate()
        {
            base.Translate();
            lblStartMesTime.Text = Translation.TopvwrStartMesTimeTxt;
            btnCopyToGlobal.Text = Translation.TopvwrCopyToGlobalTxt;
            btnUseStationOrder.Text = Translation.TopvwrUseStationOrderTxt;
            // The global entry sits at index 0 of the combo box; it gets its designation in the
            // current language, and removing and reinserting the same object makes the combo box
            // show the new text.
            if ((tsCmbMeasuringPoint.Items).Count > 0)
            {
                var mi = tsCmbMeasuringPoint.Items[0] as MeasuringPointInformation;
                if (mi != null)
                {
                    if (mi.Id == m_recorderChannel.MeasIdGlobal)
                    {
                        // The selection handler is detached so the remove and insert do not reach
                        // the base selection handling as a user choice.
                        tsCmbMeasuringPoint.SelectedIndexChanged -= new System.EventHandler(tsCmbMeasuringPoint_SelectedIndexChanged);
                        tsCmbMeasuringPoint.BeginUpdate();
                        // Removing the selected item clears the selection, so the index is saved
                        // and put back; for example, global selected at 0 becomes -1 after Remove
                        // and is set to 0 again.
                        int indexSelected = tsCmbMeasuringPoint.SelectedIndex;
                        mi.Designation = Translation.TopvwrGlobalTxt;
                        tsCmbMeasuringPoint.Items.Remove(mi);
                        tsCmbMeasuringPoint.Items.Insert(0, mi);
                        if (indexSelected != -1)
                        {
                            tsCmbMeasuringPoint.SelectedIndex = indexSelected;
                        }
                        tsCmbMeasuringPoint.EndUpdate();
                        tsCmbMeasuringPoint.SelectedIndexChanged += new System.EventHandler(tsCmbMeasuringPoint_SelectedIndexChanged);
                    }
                }
            }
            ShowStartDateTime();
        }

        private void topologyControl_SelectedStationChanged(object sender, EventArgs e)
        {
            // Explicit cast: a selected object of another type throws InvalidCastException here.
            topologiesListEditor.SelectedTopologyInformation = (TopologyInformation)topologyControl.SelectedStationInformation;
        }

        private void topologiesListEditor_SelectedStationChanged(object sender, EventArgs e)
        {
            topologyControl.SelectedStationInformation = topologiesListEditor.SelectedTopologyInformation;
        }

        private void topologiesListEditor_ColumnSorted(object sender, EventArgs e)
        {
            // Sorting rebuilds the rows, so manual markers are applied again; ShowTopologyMarkers
            // only acts on the global point.
            ShowTopologyMarkers();
        }

        #endregion

        #region protected

        protected override void OnActionStopped(RunningMeasurement measurement)
        {
            base.OnActionStopped(measurement);

            // After a station scan, the scanned stations set visibility in every stored topology,
            // then the selected point's topology is loaded again into the list and drawing.
            if (measurement == RunningMeasurement.StationScan)
            {
                if (IsHandleCreated && !m_isRefreshStopped)
                {
                    List<StationInformation> stationInfoList = m_recorderChannel.StationInfoList;
                    m_topologyInfoHolder.UpdateStationsVisibility(stationInfoList);

                    var mi = tsCmbMeasuringPoint.SelectedItem as MeasuringPointInformation;
                    if (mi != null)
                    {
                        m_pbt3TopoInfo = m_topologyInfoHolder.GetTopoInfo(mi.Id);
                       
                        if (m_pbt3TopoInfo != null)
                        {
                            // BeginUpdate and EndUpdate bracket the reload so the drawing is
                            // updated once for all the changes.
                            topologyControl.BeginUpdate();
                            
                            topologiesListEditor.Initialize(m_pbt3TopoInfo.TopologyInfoList);
                            bool isGlobalMesPoint = (mi.Id == m_recorderChannel.MeasIdGlobal);
                            topologiesListEditor.Initialize(m_pbt3TopoInfo.TopologyInfoList);
                            topologyControl.SetNetworkData(m_pbt3TopoInfo.TopologyInfoList, m_measuringPointList);
                            topologyControl.Refresh();

                            topologyControl.EndUpdate();
                        }
                    }
                }
            }
        }

        protected override void RefreshDataFromRecorder()
        {
            if (m_pbt3TopoInfo != null)
            {
                topologyControl.BeginUpdate();
                // Reads current values from the recorder into the existing m_pbt3TopoInfo object,
                // so the list editor, bound to the same data, only needs a Refresh.
                m_recorderChannel.DiagGetPBT3TopoInfo(m_pbt3TopoInfo);
                topologiesListEditor.Refresh();
                topologyControl.EndUpdate();

                // Once a running topology measurement reports its result as measured, the run is
                // stopped here, which also restores the master simulator and the editable list.
                if (m_pbt3TopoInfo != null && (m_recorderChannel.RunningMeasurement & RunningMeasurement.Topology) == RunningMeasurement.Topology && m_pbt3TopoInfo.IsTopoMeasured)
                {
                    StopOnlineMeasurement();
                }

                // DateTime.MinValue means no start time and shows as "-".
                txtStartMesTime.Text = GetTimeStampToDisplay(m_pbt3TopoInfo.StartMeasurementTime);
            }
        }

        public override void RefreshRecorderDataOnDemand()
        {
            base.RefreshRecorderDataOnDemand();

            if (m_pbt3TopoInfo != null)
            {
                // The mode follows the channel's current topology measuring point, not the combo
                // box selection.
                topologiesListEditor.SetGlobalTopology((m_recorderChannel.CurrentTopoMeasPoint.Id == m_recorderChannel.MeasIdGlobal) ? TopologyMode.Global : TopologyMode.Other);
                topologiesListEditor.Initialize(m_pbt3TopoInfo.TopologyInfoList);
                topologyControl.SetNetworkData(m_pbt3TopoInfo.TopologyInfoList, m_measuringPointList);
            }
        }

        void RefreshTopologyMarkers()
        {
            if (m_pbt3TopoInfo != null)
            {
                // After a run, a clone of the measured topology becomes the backup for the current
                // topology point, so later distance edits show as manual against the measured
                // values.
                m_topologyInfoHolder.UpdateBkp(m_recorderChannel.CurrentTopoMeasPoint.Id, (PBT3TopoInfo)m_pbt3TopoInfo.Clone());
                ShowTopologyMarkers();
            }
        }

        protected override void OnStationsListChanged()
        {
            UpdateStationList();
            SetButtonState();

            // With an empty station list there is nothing to show, so the current point is only
            // reloaded when stations exist.
            if (m_recorderChannel.StationInfoList.Count > 0)
            {
                OnCurrentMesPointChanged();
            }
        }

        protected override void OnMesPointsListChanged()
        {
            if (!m_isRefreshStopped)
            {
                base.OnMesPointsListChanged();
                // After the base handling, the global entry is put back at index 0 when missing
                // and the holder is synced with the combo box items.
                AddGlobalMesPoint();
                topologyControl.Refresh();
            }
        }

        protected override void OnCurrentMesPointChanged()
        {
            base.OnCurrentMesPointChanged();

            // Skipped before the handle exists and while a run or station write holds
            // m_isRefreshStopped.
            if (IsHandleCreated && !m_isRefreshStopped)
            {
                var mi = tsCmbMeasuringPoint.SelectedItem as MeasuringPointInformation;
                if (mi != null)
                {
                    topologyControl.BeginUpdate();
                    m_pbt3TopoInfo = m_topologyInfoHolder.GetTopoInfo(mi.Id);
                    if (m_pbt3TopoInfo != null)
                    {
                        topologiesListEditor.Initialize(m_pbt3TopoInfo.TopologyInfoList);
                        bool isGlobalMesPoint = (mi.Id == m_recorderChannel.MeasIdGlobal);
                        topologiesListEditor.Initialize(m_pbt3TopoInfo.TopologyInfoList);
                        topologyControl.SetNetworkData(m_pbt3TopoInfo.TopologyInfoList, m_measuringPointList);
                        topologiesListEditor.IsEditable = true;
                        topologiesListEditor.SetGlobalTopology((isGlobalMesPoint) ? TopologyMode.Global : TopologyMode.Other);

                        // Copying to global is offered only from a non-global point on a
                        // BC600/PBT3 tool.
                        btnCopyToGlobal.Visible = (!isGlobalMesPoint && m_isBC600_PBT3);

                        if (mi.Id == m_recorderChannel.MeasIdGlobal)
                        {
                            ShowTopologyMarkers();
                        }

                        ShowStartDateTime();
                    }

                    topologiesListEditor.Refresh();
                    topologyControl.EndUpdate();
                }
            }
        }

        protected override void OnActivated(bool isViewerActive)
        {
            base.OnActivated(isViewerActive);
            // Remark: To avoid taking to much time when RecorderConnection.ViewerManager.SetupViewersAll()
            // is called the operations is done on activated

            if (IsHandleCreated)
            {
                // Reloading happens on activation to keep viewer setup short, and only when the
                // holder has a topology for the selected point.
                if (isViewerActive)
                {
                    var mi = tsCmbMeasuringPoint.SelectedItem as MeasuringPointInformation;
                    if (mi != null && m_topologyInfoHolder.IsTopoExists(mi.Id))
                    {
                        m_pbt3TopoInfo = m_topologyInfoHolder.GetTopoInfo(mi.Id);

                        if (m_pbt3TopoInfo != null)
                        {
                            topologiesListEditor.Initialize(m_pbt3TopoInfo.TopologyInfoList);
                            topologyControl.SetNetworkData(m_pbt3TopoInfo.TopologyInfoList, m_measuringPointList);
                        }
                        topologiesListEditor.SetGlobalTopology((mi.Id == m_recorderChannel.MeasIdGlobal) ? TopologyMode.Global : TopologyMode.Other);
                        
                        btnCopyToGlobal.Visible = (mi.Id != m_recorderChannel.MeasIdGlobal && m_isBC600_PBT3);
                    }
                }
            }
            else if (!IsDisposed)
            {
                // Before the handle exists, the viewer starts on the channel's last selected
                // topology point and takes focus on the drawing.
                SelectLastMeasuringPoint(m_recorderChannel.LastTopoSelectedMesPointId);

                m_pbt3TopoInfo = m_topologyInfoHolder.GetTopoInfo(m_recorderChannel.LastTopoSelectedMesPointId);
                if (m_pbt3TopoInfo != null)
                {
                    bool isGlobalMesPoint = (m_recorderChannel.LastTopoSelectedMesPointId == m_recorderChannel.MeasIdGlobal);
                    topologiesListEditor.Initialize(m_pbt3TopoInfo.TopologyInfoList);
                    topologyControl.SetNetworkData(m_pbt3TopoInfo.TopologyInfoList, m_measuringPointList);
                    topologiesListEditor.IsEditable = true;
                    topologiesListEditor.SetGlobalTopology((isGlobalMesPoint) ? TopologyMode.Global : TopologyMode.Other);

                    ShowTopologyMarkers();
                    ShowStartDateTime();

                    btnCopyToGlobal.Visible = (!isGlobalMesPoint && m_isBC600_PBT3);
                    topologyControl.Focus();
                }
            }
        }

        protected override void SelectMeasuringPoint()
        {
            // The combo selection follows the channel's current topology measuring point.
            tsCmbMeasuringPoint.SelectedItem = m_recorderChannel.CurrentTopoMeasPoint;
        }

        protected override void SelectLastMeasuringPoint()
        {
        }

        protected override void SetCurrentMeasuringPoint(MeasuringPointInformation mi)
        {
            // The channel's point is changed only while the combo box is enabled, which
            // SetButtonState ties to the start button being disabled.
            if (tsCmbMeasuringPoint.Enabled)
            {
                m_recorderChannel.CurrentTopoMeasPoint = mi;
            }
        }

        public override void StartOnlineMeasurement()
        {
            try
            {
                ushort measId = m_recorderChannel.CurrentTopoMeasPoint.Id;
                m_pbt3TopoInfo = m_topologyInfoHolder.GetTopoInfo(measId);

                PBT3TopoInfo bkpTopoInfo = m_topologyInfoHolder.GetBkpTopoInfo(measId);
                // With a backup present, pending edits in child controls are validated first so
                // the comparison sees them; any difference from the backup asks the user before
                // measured values replace edited ones.
                if (bkpTopoInfo != null)
                {
                    ValidateChildren();
                    if (m_pbt3TopoInfo.CompareTo(bkpTopoInfo) != 0)
                    {
                        DialogResult response = ExceptionMessageBox.ShowFriendlyMessage(TorsaZo.Resources.Translation.MsgConfirmCaption, Translation.MsgUserChangedDistances,
                                                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (response == DialogResult.Cancel)
                        {   
                            return;
                        }
                    }
                }

                List<byte> stationAddressList = new List<byte>();

                // Only visible, non-master stations with an address take part; each address is
                // converted to byte for StartTopology.
                foreach (TopologyInformation topoInfo in m_pbt3TopoInfo.TopologyInfoList.ItemList)
                {
                    if (!topoInfo.IsMaster && topoInfo.IsVisible && topoInfo.Address != null)
                    {  
                        stationAddressList.Add((byte)topoInfo.Address);
                    }
                }
                
                // Without any such station nothing is started and only a warning is shown.
                if (stationAddressList.Count == 0)
                {    
                    ExceptionMessageBox.ShowFriendlyMessage(Translation.TopvwrSelectStationMsgTitle, Translation.TopvwrSelectStationMsgTxt, MessageBoxIcon.Warning);
                    return;
                }

                // Remembered so that StopOnlineMeasurement, a cancel below or a failed start
                // starts the simulator again.
                m_restartMasterSimulator = ((m_recorderChannel.RunningMeasurement & RunningMeasurement.MasterSimulator) == RunningMeasurement.MasterSimulator);
                BusstatePBT3 busState = BusstatePBT3.SANA_BUSSTATE_NO_DEVICE;
                // The simulator is stopped first and the bus is polled for up to about 1.1 s to
                // become static idle.
                if (m_restartMasterSimulator)
                {
                    m_recorderChannel.StopMasterSimulator();
                    WaitForBusState();
                }

                busState = m_recorderChannel.GetNetworkStateData().BusStateValue;
                // Each OK reads the bus state again, so the user can retry until the bus is idle;
                // Cancel starts the stopped simulator again and leaves.
                while(busState != BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE)
                {
                    DialogResult response = ExceptionMessageBox.ShowFriendlyMessage(Translation.TopvwrWrongBusStateMsgTitile, Translation.TopvwrWrongBusStateMsgTxt,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (response == DialogResult.Cancel)
                    {
                        if (m_restartMasterSimulator)
                        {
                            m_recorderChannel.Network.ConnectedTool.StartMasterSimulator();
                            m_restartMasterSimulator = false;
                        }
                        return;
                    }
                    busState = m_recorderChannel.GetNetworkStateData().BusStateValue;
                }

                PopUpTopologyForm popUpTopologyForm = new PopUpTopologyForm();
                // The pop-up is skipped once RecentData records it as checked; Cancel in it leaves
                // without starting.
                if (!RecentData.Instance.ChechedPopUpTopology)
                {
                    if (popUpTopologyForm.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // For the global point the visible distances are reset and the markers shown again
                // before the run.
                if (measId == m_recorderChannel.MeasIdGlobal)
                {
                    m_topologyInfoHolder.ResetVisibleDistances(measId);
                    ShowTopologyMarkers();
                }

                if (m_pbt3TopoInfo != null)
                {
                    // Measured and uncertain flags are cleared and the topology written to the
                    // recorder, so the run starts from a clean state.
                    m_pbt3TopoInfo.ResetMeasuredAndUncertainFlag();
                    SaveTopologyInfo(m_pbt3TopoInfo);
                }

                // The list is locked and event reloads are blocked until StopOnlineMeasurement or
                // a failed start releases them.
                topologiesListEditor.IsEditable = false;
                m_isRefreshStopped = true;
                
                m_recorderChannel.StartTopology(stationAddressList);
                base.StartOnlineMeasurement();
            }
            catch (RecorderChannelException rcE)
            {
                m_logger.Publish(rcE, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgRecorderChannelExFormat(rcE.Message));

                // The run did not start: as after a stop, the simulator stopped above runs again
                // and the list is editable and reloaded on events again.
                if (m_restartMasterSimulator)
                {
                    m_recorderChannel.Network.ConnectedTool.StartMasterSimulator();
                    m_restartMasterSimulator = false;
                }
                topologiesListEditor.IsEditable = true;
                m_isRefreshStopped = false;
            }
            catch (PBT3StartMasterSimulatorException tecE)
            {
                m_logger.Publish(tecE, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgInfoCaption, TorsaZo.Resources.Translation.PBT3StartMasterSimulator);
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
            }
        }

        public override void StopOnlineMeasurement()
        {
            try
            {
                // Order matters: the run is stopped, the measured result becomes the backup, the
                // base stops, then the simulator is restarted after waiting for an idle bus.
                m_recorderChannel.StopTopology();
                RefreshTopologyMarkers();
                base.StopOnlineMeasurement();

                if (m_restartMasterSimulator)
                {
                    WaitForBusState();
                    m_recorderChannel.Network.ConnectedTool.StartMasterSimulator();
                    m_restartMasterSimulator = false;
                }

                topologiesListEditor.IsEditable = true;
                // Data is reloaded before m_isRefreshStopped is cleared, so event reloads start
                // only once the list shows the final values.
                RefreshRecorderDataOnDemand();
                m_isRefreshStopped = false;
            }
            catch (RecorderChannelException rcE)
            {
                m_logger.Publish(rcE, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgRecorderChannelExFormat(rcE.Message));
            }
            catch (PBT3StartMasterSimulatorException tecE)
            {
                m_logger.Publish(tecE, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgInfoCaption, TorsaZo.Resources.Translation.PBT3StartMasterSimulator);
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
            }
        }

        protected override void SaveNetworkState()
        {
            // Station edits and every topology are written to the recorder before the base saves
            // the network state.
            SaveStationInformationChanges(ESetStationMode.All);
            SaveTopologiesInfo();

            base.SaveNetworkState();

        }

        protected override void SaveNetworkStateAs()
        {
            // Same writes as SaveNetworkState, before the base saves under a new name.
            SaveStationInformationChanges(ESetStationMode.All);
            SaveTopologiesInfo();

            base.SaveNetworkStateAs();
        }

        private void SaveStationInformationChanges(ESetStationMode eSetStationMode)
        {
            try
            {
                // Held true for the whole write so refresh handlers guarded by it skip any reload
                // meanwhile; with a null topology nothing is written and IsChanged stays set.
                m_isRefreshStopped = true;

                if (m_pbt3TopoInfo != null)
                {
                    m_recorderChannel.SetStationInformationList(m_pbt3TopoInfo.StationInfoList.ItemList, eSetStationMode);
                    topologiesListEditor.IsChanged = false;
                }

                m_isRefreshStopped = false;
            }
            catch (Exception ex)
            {
                // The failure is shown, and refresh handlers work again as after a write.
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
                m_isRefreshStopped = false;
            }
        }

        private void SaveTopologiesInfo()
        {
            // Every stored topology is written, each after UpdateStatus in SaveTopologyInfo.
            foreach (PBT3TopoInfo topoInfo in m_topologyInfoHolder.TopoInfoList)
            {
                SaveTopologyInfo(topoInfo);
            }
        }

        void SaveTopologyInfo(PBT3TopoInfo topoInfo)
        {
            // The status is updated from the current values before the write so the recorder gets
            // a consistent topology.
            topoInfo.UpdateStatus();
            m_recorderChannel.DiagSetPBT3TopoInfo(topoInfo);
        }

        protected override void SystemFontChanged()
        {
            // Only the size follows the system menu font; name and style are kept.
            this.Font = new Font(this.Font.Name, SystemFonts.MenuFont.Size, this.Font.Style);
            lblStartMesTime.Font = this.Font;
            txtStartMesTime.Font = this.Font;
        }

        protected override void OnDocumentInfoChanged(EventArgs e)
        {
            bool isTC600 = false;

            // The tool counts as TC600 when the document carries a tool with a device descriptor,
            // or else when the last connected tool was PBT3.
            IToolInfo ti = DocumentInfo as IToolInfo;
            if ( ti != null && ti.Tool != null && ti.Tool.DeviceDescriptor != null)
            {
                isTC600 = true;
            }
            else
            {
                if (m_recorderChannel.GetLastConnectedTool() == RecorderToolType.Tool_PBT3)
                {
                    isTC600 = true;
                }
            }

            // When DisableOnChannel names DP and this is a DP channel, the viewer closes
            // itself and does no further setup.
            if ( isTC600 && m_recorderChannel != null && !string.IsNullOrEmpty(DisableOnChannel))
            {
                // The start value is replaced by TryParse; when parsing fails the closing check is
                // skipped.
                DEVICE_CHANNEL_TYPE disabledChannelType = DEVICE_CHANNEL_TYPE.DP;
                if (DEVICE_CHANNEL_TYPE.TryParse(DisableOnChannel, out disabledChannelType))
                {
                    if (disabledChannelType == DEVICE_CHANNEL_TYPE.DP && m_recorderChannel.ChannelDefinition.ChannelType == DEVICE_CHANNEL_TYPE.DP)
                    {
                        this.Close();
                        return;
                    }
                }
            }

            // The combo's binding list is rebuilt from the channel's measuring points before the
            // base handling runs.
            m_measuringPointList = new CustomBindingList<MeasuringPointInformation>(m_recorderChannel.MeasPointList);
            base.OnDocumentInfoChanged(e);

            try
            {
                IToolInfo toolInfo = DocumentInfo as IToolInfo;

                if (m_recorderChannel != null && toolInfo != null && toolInfo.Tool != null && toolInfo.Tool.DeviceDescriptor != null)
                {
                    // Example: a connected tool with firmware Ok and a device id other than PBT3
                    // gives false; a tool not connected, or with another firmware state, keeps
                    // true.
                    m_isBC600_PBT3 = true;
                    if (toolInfo.Tool.DeviceDescriptor.DeviceState == DeviceState.ToolStateConnected &&
                        toolInfo.Tool.DeviceDescriptor.FirmwareState == FirmwareState.Ok &&
                        toolInfo.Tool.DeviceDescriptor.DeviceId != DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_PBT3) 
                    {
                        m_isBC600_PBT3 = false;
                    }

                    topologyControl.Initialize(toolInfo.Tool.DeviceDescriptor.DeviceId);
                }
                else if (DocumentInfo is DocumentInfoFile)
                {
                    // For a saved file, the drawing is set up from the last connected tool.
                    // Tool_NOT_DETECTED and Tool_FILE_TYPE leave it uninitialized here.
                    RecorderToolType toolType = m_recorderChannel.GetLastConnectedTool();
                    if (toolType != RecorderToolType.Tool_NOT_DETECTED && toolType != RecorderToolType.Tool_FILE_TYPE)
                    {
                        topologyControl.Initialize(EnumHelper.GetDeviceIdTypeFromToolType(toolType));
                    }
                }

                // Each measuring point's topology is read from the recorder with visibility reset,
                // and its distances are copied into the backup so manual markers compare against
                // recorder values.
                if (tsCmbMeasuringPoint.Items.Count > 0)
                {
                    MeasuringPointInformation[] mpiList = new MeasuringPointInformation[tsCmbMeasuringPoint.Items.Count];
                    (tsCmbMeasuringPoint.Items).CopyTo(mpiList, 0);

                    foreach (MeasuringPointInformation mi in mpiList)
                    {
                        PBT3TopoInfo topoInfo = m_topologyInfoHolder.GetTopoInfo(mi.Id);
                        PBT3TopoInfo bkpTopoInfo = m_topologyInfoHolder.GetBkpTopoInfo(mi.Id);

                        topoInfo.ResetVisibilityInfo();
                        m_recorderChannel.DiagGetPBT3TopoInfo(topoInfo, mi.Id);

                        if (topoInfo.Distances != null)
                        {
                            // Cloning a ushort array copies its values, so later edits to the
                            // topology leave the backup distances unchanged.
                            bkpTopoInfo.Distances = (ushort[])topoInfo.Distances.Clone();
                            topoInfo.UpdateManual(bkpTopoInfo);
                        }
                    }

                    // From here on, edits and marker changes in the holder write to the recorder.
                    m_topologyInfoHolder.TopologyInfoChanged += new EventHandler(TopologyInfoChanged);
                    m_topologyInfoHolder.UpdateTopologyMarker += new EventHandler<EventArgs<bool>>(UpdateTopologyMarker);
                    
                    // Documents not tied to a tool get the buttons disabled, since there is no
                    // device to change.
                    if (!(DocumentInfo is IToolInfo))
                    {
                        btnCopyToGlobal.Enabled = false;
                        btnUseStationOrder.Enabled = false;
                    }
                }

                btnCopyToGlobal.Visible = m_isBC600_PBT3;
                btnUseStationOrder.Visible = m_isBC600_PBT3;

            }
            catch (Exception ex)
            {
                // Any failure during setup is only logged; the viewer stays open with what was set
                // up so far.
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
            }
        }

        private void TopologyInfoChanged(object sender, EventArgs e)
        {
            // Only edits with a selected row that has an address are written: the global point
            // writes all station data, other points only the order.
            if ((m_pbt3TopoInfo != null) && (topologiesListEditor.SelectedTopologyInformation != null) && (topologiesListEditor.SelectedTopologyInformation.Address != null))
            {
                if (m_pbt3TopoInfo.MesId == m_recorderChannel.MeasIdGlobal)
                {
                    SaveStationInformationChanges(ESetStationMode.All);
                }
                else
                {
                    SaveStationInformationChanges(ESetStationMode.Order);
                }
            }
        }
        private void UpdateTopologyMarker(object sender, EventArgs<bool> e)
        {
            if ((topologiesListEditor.SelectedTopologyInformation != null) && (topologiesListEditor.SelectedTopologyInformation.Address != null) && (m_pbt3TopoInfo != null))
            {
                // e.Object carries the new manual flag for the selected row; the topology is
                // written, and for the global point the station data too.
                ushort address = (ushort)topologiesListEditor.SelectedTopologyInformation.Address;
                topologiesListEditor.SelectedTopologyInformation.IsManual = e.Object;
                SaveTopologyInfo(m_pbt3TopoInfo);
                
                if (m_pbt3TopoInfo.MesId == m_recorderChannel.MeasIdGlobal)
                {
                    SaveStationInformationChanges(ESetStationMode.All);
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            if (IsHandleCreated)
            {
                // The base resize is deferred until the current message is handled; resizes before
                // the handle exists do not reach the base at all.
                BeginInvoke(new MethodInvoker(ChangeSize));
            }
        }

        protected void ChangeSize()
        {
            base.OnResize(new EventArgs());
        }

        protected override void OnClosed(EventArgs e)
        {
            // Only tool documents write their topologies back on close.
            if (DocumentInfo is IToolInfo)
            {
                SaveTopologiesInfo();
            }

            base.OnClosed(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            ShowTopologyMarkers();
        }

        void UpdateStationList()
        {
            List<StationInformation> stationInfoList = m_recorderChannel.StationInfoList;

            // A changed station set rebuilds the holder; an equal one updates the global topology
            // in place and refreshes names and id numbers.
            if (!m_topologyInfoHolder.AreEqual(stationInfoList))
            {
                m_topologyInfoHolder.UpdateStations(stationInfoList);
            }
            else
            {
                PBT3TopoInfo topoInfo = m_topologyInfoHolder.GetTopoInfo(m_recorderChannel.MeasIdGlobal);

                if (topoInfo != null)
                {
                    topoInfo.UpdateStations(stationInfoList);
                    ShowTopologyMarkers();
                }
                m_topologyInfoHolder.UpdateStationsNameAndIdNumber(stationInfoList);
            }
        }

        string GetTimeStampToDisplay(DateTime measurementTime)
        {
            try
            {
                // DateTime.MinValue stands for no time and shows "-"; other values use the current
                // culture format, and a failure logs and returns an empty string.
                if (measurementTime != DateTime.MinValue)
                {
                    return measurementTime.ToString();
                }
                else
                {
                    return "-";
                }
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                return String.Empty;
            }
        }

        void AddGlobalMesPoint()
        {
            if (tsCmbMeasuringPoint.IsDisposed)
                return;

            MeasuringPointInformation globalMeasPointInfo = new MeasuringPointInformation(m_recorderChannel.MeasIdGlobal, Translation.TopvwrGlobalTxt);
            // The global entry is added only when the channel's own list lacks the global id; the
            // handler is detached only for the insert.
            if (!(m_measuringPointList.ItemList.Exists((m) => { return (m.Id == m_recorderChannel.MeasIdGlobal); })))
            {
                tsCmbMeasuringPoint.SelectedIndexChanged -= new System.EventHandler(tsCmbMeasuringPoint_SelectedIndexChanged);
                MeasuringPointInformation mi = tsCmbMeasuringPoint.SelectedItem as MeasuringPointInformation;
                tsCmbMeasuringPoint.Items.Insert(0, globalMeasPointInfo);
                tsCmbMeasuringPoint.SelectedIndexChanged += new System.EventHandler(tsCmbMeasuringPoint_SelectedIndexChanged);

                if (mi != null)
                {
                    int index = m_measuringPointList.ItemList.FindIndex((m) => { return mi.Id == m.Id; });
                    if (index != -1)
                    {
                        // The combo box has the global entry in front, so list index plus one
                        // gives the combo index: a point at index 2 in the list is combo index 3.
                        tsCmbMeasuringPoint.SelectedIndex = index + 1;
                    }
                }
                else if (tsCmbMeasuringPoint.Items.Count > 0)
                {
                    tsCmbMeasuringPoint.SelectedIndex = 0;
                }
            }

            MeasuringPointInformation[] mpiList = new MeasuringPointInformation[tsCmbMeasuringPoint.Items.Count];
            (tsCmbMeasuringPoint.Items).CopyTo(mpiList, 0);
            // The holder is synced with all combo items, the global entry included.
            m_topologyInfoHolder.Update(new List<MeasuringPointInformation>(mpiList) );
        }

        void ShowStartDateTime()
        {
            // A null topology also shows "-".
            txtStartMesTime.Text = (m_pbt3TopoInfo != null && m_pbt3TopoInfo.StartMeasurementTime != DateTime.MinValue) ? GetTimeStampToDisplay(m_pbt3TopoInfo.StartMeasurementTime) : "-";
        }

        void ShowTopologyMarkers()
        {
            // Markers exist only for the global point: each row with an address is marked manual
            // when the holder reports its distance changed from the backup.
            if ((m_pbt3TopoInfo != null) && (m_pbt3TopoInfo.MesId == m_recorderChannel.MeasIdGlobal))
            {
                foreach (TopologyInformation topoInfo in m_pbt3TopoInfo.TopologyInfoList.ItemList)
                {
                    if (topoInfo.Address != null)
                    {
                        topoInfo.IsManual = m_topologyInfoHolder.IsDistanceChanged(m_pbt3TopoInfo.MesId, (ushort)topoInfo.Address);
                    }
                }
                topologiesListEditor.Refresh();
            }
        }

        void WaitForBusState()
        {
            int time = 0;
            // The counter checks 0 to 109, so up to 110 sleeps; the loop ends early once the bus
            // is static idle and gives no sign of timing out.
            while ((time++ < (MAX_SLEEP_INTERVAL/SLEEP_INTERVAL)) && 
                (m_recorderChannel.GetNetworkStateData().BusStateValue != BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE))
            {
                System.Threading.Thread.Sleep(SLEEP_INTERVAL);
            }
        }

        public override void SetButtonState()
        {
            tsMenuItemMeasurementNewTestLocation.Visible = false;
            toolStripSeparator16.Visible = false;

            bool providesMeasurement = (m_recorderChannel != null) && (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Topology));
            BusstatePBT3 busState = m_recorderChannel.NetworkStateData.BusStateValue;

            tsBtnMainStartInstMes.Enabled = false;
            // Start needs topology support, at least one station, and either nothing running with
            // an idle bus or the simulator running with a level-change bus.
            tsBtnMainStart.Enabled = providesMeasurement &&
                (((m_recorderChannel.RunningMeasurement == RunningMeasurement.None) && (busState == BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE)) ||
                (m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator  && busState == BusstatePBT3.SANA_BUSSTATE_LEVEL_CHANGE)) &&
                m_recorderChannel.StationInfoList.Count > 0;
            tsBtnMainStop.Enabled = providesMeasurement && m_recorderChannel.IsRunningMeasurements(new RunningMeasurement[1] { RunningMeasurement.Topology });

            // The combo box is locked whenever Start is enabled and free otherwise.
            tsCmbMeasuringPoint.Enabled = !tsBtnMainStart.Enabled;
            tsBtnProtocolSettings.Enabled = false;
            tsBtnSignalSettings.Enabled = false;

            // Station scan needs a level-change bus with nothing or only the simulator running.
            tsBtnScanStations.Enabled = providesMeasurement &&
                (m_recorderChannel.RunningMeasurement == RunningMeasurement.None || m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator) &&
                busState == BusstatePBT3.SANA_BUSSTATE_LEVEL_CHANGE;
            tsBtnMasterSimulator.Enabled = providesMeasurement &&
                (((m_recorderChannel.RunningMeasurement == RunningMeasurement.None) && (busState == BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE)) ||
                (m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator));
            // The simulator button's checked state reflects the simulator flag in the running
            // measurements.
            tsBtnMasterSimulator.Checked = ((m_recorderChannel.RunningMeasurement & RunningMeasurement.MasterSimulator) == RunningMeasurement.MasterSimulator);

            base.SetButtonState();
            base.EnableSetBaudrateMenuItem(providesMeasurement);

            bool snapShotOk = (m_recorderChannel != null) && m_recorderChannel.IsSaveSnapshotAllowed();
            tsBtnMainSaveNetworkState.Enabled = snapShotOk ;
            tsBtnMainSaveAsNetworkState.Enabled = snapShotOk;
        }

        #endregion

        #endregion

        private void topologiesListEditor_BeforeSelectAllCheckedChanged(object sender, EventArgs e)
        {
            // Select-all in the list changes many rows; the drawing is held during it and redrawn
            // once by the paired handler.
            topologyControl.BeginUpdate();
        }

        private void topologiesListEditor_AfterSelectAllCheckedChanged(object sender, EventArgs e)
        {
            topologyControl.EndUpdate();
        }

        private void btnCopyToGlobal_Click(object sender, EventArgs e)
        {
            topologyControl.BeginUpdate();
            PBT3TopoInfo gpti = m_topologyInfoHolder.GetTopoInfo(m_recorderChannel.MeasIdGlobal);

            if (m_pbt3TopoInfo != null && gpti != null)
            {
                if (m_pbt3TopoInfo.TopologyInfoList.Count > 0 && gpti.TopologyInfoList.Count > 0)
                {
                    // Manual flags in the global topology would be overwritten, so the user
                    // confirms first; Cancel must also end the drawing update.
                    if (gpti.HasManualFlags())
                    {
                        DialogResult response = ExceptionMessageBox.ShowFriendlyMessage(TorsaZo.Resources.Translation.MsgConfirmCaption, Translation.MsgUserChangedDistances,
                                                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (response == DialogResult.Cancel)
                        {
                            topologyControl.EndUpdate();
                            return;
                        }
                    }

                    // The shown point's topology and its backup are copied onto the global ones so
                    // markers keep comparing matching data, then the station data is written in
                    // full.
                    m_pbt3TopoInfo.CopyTo(gpti);

                    PBT3TopoInfo backup = m_topologyInfoHolder.GetBkpTopoInfo(m_recorderChannel.MeasIdGlobal);
                    PBT3TopoInfo bkpMesPoint = m_topologyInfoHolder.GetBkpTopoInfo(m_pbt3TopoInfo.MesId);

                    if (bkpMesPoint != null && backup != null)
                    {
                        bkpMesPoint.CopyTo(backup);
                    }

                    SaveStationInformationChanges(ESetStationMode.All);
                }
            }

            topologyControl.Refresh();
            topologyControl.EndUpdate();
        }

        private void btnUseStationOrder_Click(object sender, EventArgs e)
        {
            // Writes the station list in Order mode and turns off automatic sorting by
            // distance.
            SaveStationInformationChanges(ESetStationMode.Order);
            StationViewerSettings.Instance.AutoSortDistance = false;
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer container for components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///   Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.spltTopologyContent = new System.Windows.Forms.SplitContainer();
            this.topologiesListEditor = new TorsaZo.Core.Forms.TopologyListEditorControl();
            this.topologyControl = new TorsaZo.ToolBC600.Viewers.Topology.TopologyControl();
            this.tblTopoHeader = new System.Windows.Forms.TableLayoutPanel();
            this.btnUseStationOrder = new System.Windows.Forms.Button();
            this.btnCopyToGlobal = new System.Windows.Forms.Button();
            this.txtStartMesTime = new System.Windows.Forms.TextBox();
            this.lblStartMesTime = new System.Windows.Forms.Label();
            this.tblContent = new System.Windows.Forms.TableLayoutPanel();
            this.pnlContent.SuspendLayout();
            this.spltTopologyContent.Panel1.SuspendLayout();
            this.spltTopologyContent.Panel2.SuspendLayout();
            this.spltTopologyContent.SuspendLayout();
            this.tblTopoHeader.SuspendLayout();
            this.tblContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.tblContent);
            this.pnlContent.Location = new System.Drawing.Point(0, 74);
            this.pnlContent.Size = new System.Drawing.Size(731, 315);
            // 
            // spltTopologyContent
            // 
            this.spltTopologyContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltTopologyContent.Location = new System.Drawing.Point(0, 45);
            this.spltTopologyContent.Margin = new System.Windows.Forms.Padding(0);
            this.spltTopologyContent.Name = "spltTopologyContent";
            this.spltTopologyContent.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spltTopologyContent.Panel1
            // 
            this.spltTopologyContent.Panel1.Controls.Add(this.topologiesListEditor);
            // 
            // spltTopologyContent.Panel2
            // 
            this.spltTopologyContent.Panel2.BackColor = System.Drawing.Color.White;
            this.spltTopologyContent.Panel2.Controls.Add(this.topologyControl);
            this.spltTopologyContent.Panel2.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.spltTopologyContent.Size = new System.Drawing.Size(731, 270);
            this.spltTopologyContent.SplitterDistance = 122;
            this.spltTopologyContent.TabIndex = 7;
            // 
            // topologiesListEditor
            // 
            this.topologiesListEditor.AutoSize = true;
            this.topologiesListEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topologiesListEditor.IsChanged = false;
            this.topologiesListEditor.IsEditable = false;
            this.topologiesListEditor.Location = new System.Drawing.Point(0, 0);
            this.topologiesListEditor.Margin = new System.Windows.Forms.Padding(0);
            this.topologiesListEditor.Name = "topologiesListEditor";
            this.topologiesListEditor.Size = new System.Drawing.Size(731, 122);
            this.topologiesListEditor.TabIndex = 0;
            this.topologiesListEditor.AfterSelectAllCheckedChanged += new System.EventHandler(this.topologiesListEditor_AfterSelectAllCheckedChanged);
            this.topologiesListEditor.SelectedTopologyChanged += new System.EventHandler<System.EventArgs>(this.topologiesListEditor_SelectedStationChanged);
            this.topologiesListEditor.BeforeSelectAllCheckedChanged += new System.EventHandler(this.topologiesListEditor_BeforeSelectAllCheckedChanged);
            this.topologiesListEditor.ColumnSorted += new System.EventHandler(this.topologiesListEditor_ColumnSorted);
            // 
            // topologyControl
            // 
            this.topologyControl.AutoScroll = true;
            this.topologyControl.AutoSize = true;
            this.topologyControl.BackColor = System.Drawing.Color.White;
            this.topologyControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topologyControl.Location = new System.Drawing.Point(0, 12);
            this.topologyControl.Margin = new System.Windows.Forms.Padding(12);
            this.topologyControl.MinimumSize = new System.Drawing.Size(300, 0);
            this.topologyControl.Name = "topologyControl";
            this.topologyControl.Padding = new System.Windows.Forms.Padding(12);
            this.topologyControl.Size = new System.Drawing.Size(731, 132);
            this.topologyControl.TabIndex = 3;
            this.topologyControl.SelectedStationChanged += new System.EventHandler<System.EventArgs>(this.topologyControl_SelectedStationChanged);
            // 
            // tblTopoHeader
            // 
            this.tblTopoHeader.ColumnCount = 4;
            this.tblTopoHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTopoHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTopoHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTopoHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTopoHeader.Controls.Add(this.btnUseStationOrder, 3, 0);
            this.tblTopoHeader.Controls.Add(this.btnCopyToGlobal, 2, 0);
            this.tblTopoHeader.Controls.Add(this.txtStartMesTime, 1, 0);
            this.tblTopoHeader.Controls.Add(this.lblStartMesTime, 0, 0);
            this.tblTopoHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblTopoHeader.Location = new System.Drawing.Point(0, 8);
            this.tblTopoHeader.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.tblTopoHeader.Name = "tblTopoHeader";
            this.tblTopoHeader.RowCount = 1;
            this.tblTopoHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTopoHeader.Size = new System.Drawing.Size(731, 29);
            this.tblTopoHeader.TabIndex = 16;
            // 
            // btnUseStationOrder
            // 
            this.btnUseStationOrder.AutoSize = true;
            this.btnUseStationOrder.Location = new System.Drawing.Point(510, 0);
            this.btnUseStationOrder.Margin = new System.Windows.Forms.Padding(0);
            this.btnUseStationOrder.Name = "btnUseStationOrder";
            this.btnUseStationOrder.Size = new System.Drawing.Size(240, 29);
            this.btnUseStationOrder.TabIndex = 15;
            this.btnUseStationOrder.Text = "<Use station order for signal analysis>";
            this.btnUseStationOrder.UseVisualStyleBackColor = true;
            this.btnUseStationOrder.Click += new System.EventHandler(this.btnUseStationOrder_Click);
            // 
            // btnCopyToGlobal
            // 
            this.btnCopyToGlobal.Location = new System.Drawing.Point(342, 0);
            this.btnCopyToGlobal.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnCopyToGlobal.Name = "btnCopyToGlobal";
            this.btnCopyToGlobal.Size = new System.Drawing.Size(160, 29);
            this.btnCopyToGlobal.TabIndex = 14;
            this.btnCopyToGlobal.Text = "<Copy to Global>";
            this.btnCopyToGlobal.UseVisualStyleBackColor = true;
            this.btnCopyToGlobal.Click += new System.EventHandler(this.btnCopyToGlobal_Click);
            // 
            // txtStartMesTime
            // 
            this.txtStartMesTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStartMesTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStartMesTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStartMesTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtStartMesTime.Location = new System.Drawing.Point(184, 8);
            this.txtStartMesTime.Margin = new System.Windows.Forms.Padding(8);
            this.txtStartMesTime.Name = "txtStartMesTime";
            this.txtStartMesTime.ReadOnly = true;
            this.txtStartMesTime.Size = new System.Drawing.Size(150, 13);
            this.txtStartMesTime.TabIndex = 11;
            this.txtStartMesTime.Text = "-";
            this.txtStartMesTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblStartMesTime
            // 
            this.lblStartMesTime.AutoSize = true;
            this.lblStartMesTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStartMesTime.Location = new System.Drawing.Point(8, 8);
            this.lblStartMesTime.Margin = new System.Windows.Forms.Padding(8);
            this.lblStartMesTime.Name = "lblStartMesTime";
            this.lblStartMesTime.Size = new System.Drawing.Size(160, 15);
            this.lblStartMesTime.TabIndex = 0;
            this.lblStartMesTime.Text = "<Start Measurement Time:>";
            // 
            // tblContent
            // 
            this.tblContent.AutoSize = true;
            this.tblContent.ColumnCount = 1;
            this.tblContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblContent.Controls.Add(this.tblTopoHeader, 0, 0);
            this.tblContent.Controls.Add(this.spltTopologyContent, 0, 1);
            this.tblContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblContent.Location = new System.Drawing.Point(0, 0);
            this.tblContent.Name = "tblContent";
            this.tblContent.RowCount = 2;
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblContent.Size = new System.Drawing.Size(731, 315);
            this.tblContent.TabIndex = 8;
            // 
            // TopologyViewerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Name = "TopologyViewerControl";
            this.Size = new System.Drawing.Size(731, 411);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.spltTopologyContent.Panel1.ResumeLayout(false);
            this.spltTopologyContent.Panel1.PerformLayout();
            this.spltTopologyContent.Panel2.ResumeLayout(false);
            this.spltTopologyContent.Panel2.PerformLayout();
            this.spltTopologyContent.ResumeLayout(false);
            this.tblTopoHeader.ResumeLayout(false);
            this.tblTopoHeader.PerformLayout();
            this.tblContent.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
