/*
 * A recorder viewer base control that adds a measuring-point picker, a station picker and report
 * and test-location commands to the host's main toolbar and menu, and keeps these pickers in step
 * with the recorder channel. When the document or channel changes, it copies the station and
 * measuring-point lists from m_recorderChannel and subscribes to the channel's change events.
 * Those handlers marshal to the UI thread and rebuild the combos. Picking a measuring point writes
 * CurrentMeasPoint back to the channel, while picking a station only calls the
 * OnSelectedStationChanged hook. Initialize must run first, because it creates m_logger, which
 * every catch block here uses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.Forms;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Reports;
using TorsaZo.Core.Viewers;
using TorsaZo.Logger;
using TorsaZo.ToolBC600.Configuration.Definitions;
using TorsaZo.ToolBC600.Reports;
using TorsaZo.ToolBC600.Resources;
using TorsaZo.ToolBC600.Settings;
using TorsaZo.Utils.Helpers;
using TorsaZo.Wrappers.DateTimeFormatters;
using Res = TorsaZo.Resources;
using Calrito.Controls;

namespace TorsaZo.ToolBC600.Viewers
{
    public partial class BasePbt3ViewerControl : RecorderViewer
    {
        #region Private Fields
        /// <summary>
        /// Initialize sets these as pnlContent.AutoScrollMinSize, so the content panel shows scroll
        /// bars once it is smaller than 960 by 500 pixels.
        /// </summary>
        protected const int MINIMUM_HEIGHT = 500;
        protected const int MINIMUM_WIDTH = 960;
        
        #endregion

        #region Protected Fields
        /// <summary>
        /// Rebuilt on each document change: from m_measurementStartDate when a channel is attached,
        /// otherwise from the current time.
        /// </summary>
        protected TimeLongFormatter m_dateTimeFormatter = null;
        /// <summary>
        /// When true, UpdateStationsComboBox puts a synthetic entry with a null address at index 0,
        /// and Translate relabels it; nothing in this class sets it to false.
        /// </summary>
        protected bool m_hasAllStationsItem = true;

        /// <summary>
        /// Null stands for the entry with a null address, because the nullable comparison null ==
        /// null matches it. In this class only UpdateStationsComboBoxSelection writes it; the
        /// combo's change handler passes the address to OnSelectedStationChanged without storing it
        /// here.
        /// </summary>
        protected ushort? m_selectedStationID;
        /// <summary>
        /// Taken from m_recorderChannel.StationInfoList on each document or channel change and
        /// before the station settings dialog opens; UpdateStationsComboBox reads it to fill the
        /// station combo.
        /// </summary>
        protected List<StationInformation> m_stationInformationList;
        /// <summary>
        /// Rebuilt from the channel's MeasPointList on each document or channel change; its
        /// ItemList fills the measuring-point combo and seeds the test-location and station
        /// settings dialogs.
        /// </summary>
        protected CustomBindingList<MeasuringPointInformation> m_measuringPointList;
        #endregion

        #region Constructors
        /// <summary>
        /// The font is set before InitializeComponent, so the strips and panel created there take
        /// the menu-font size as their ambient font. Both lists start empty so code that reads them
        /// works before any channel is attached.
        /// </summary>
        public BasePbt3ViewerControl()
        {
            /* Use the size of the system menu font */
            this.Font = new System.Drawing.Font(this.Font.Name, SystemFonts.MenuFont.Size, this.Font.Style);
            
            this.InitializeComponent();
            m_stationInformationList = new List<StationInformation>();
            m_measuringPointList = new CustomBindingList<MeasuringPointInformation>();
            
        }
        #endregion

        #region Protected Members

        #region Overriden public methods
        /// <summary>
        /// Initialize Control
        /// </summary> 
        public override bool Initialize()
        {
            // The designer creates tsPbt3Viewer and msPbt3Viewer hidden, and merging moves their
            // items into the main toolbar and menu. The Measurement menu item uses
            // MergeAction.MatchOnly, so its drop-down items join the target item with matching
            // text instead of adding a second top-level entry. Layout is suspended around each
            // merge so it runs once.
            m_toolStrip = tsMainToolbar;
            tsMainToolbar.SuspendLayout();
            ToolStripManager.Merge(tsPbt3Viewer, tsMainToolbar);
            tsMainToolbar.ResumeLayout(true);

            #region Menu
            msRecorderViewer.SuspendLayout();
            ToolStripManager.Merge(msPbt3Viewer, msRecorderViewer);
            msRecorderViewer.ResumeLayout(true);
            #endregion
            pnlContent.AutoScrollMinSize = new Size(MINIMUM_WIDTH, MINIMUM_HEIGHT);

            // The logger is created here; the catch blocks in this class depend on it, so it must
            // exist before any list update or dialog can throw.
            m_logger = new ExceptionPublisher(GetType());
            InitializeToolStrip();
            
            return base.Initialize();
        }

        /// <summary>
        /// Runs the refresh in both branches and only then calls the base handler.
        /// </summary>
        protected override void OnDocumentInfoChanged(EventArgs e)
        {
            if (m_recorderChannel != null)
            {
                // The channel's live-list flag is copied from the persisted station viewer setting
                // each time the document changes.
                m_recorderChannel.UseLiveListForStationScan = StationViewerSettings.Instance.UseStations;
                
                m_stationInformationList = m_recorderChannel.StationInfoList;
                m_recorderChannel.StationInfoListChanged += new EventHandler(m_recorderChannel_StationInfoListChanged);

                m_measuringPointList = new CustomBindingList<MeasuringPointInformation>(m_recorderChannel.MeasPointList);
                m_recorderChannel.MeasPointListChanged += new EventHandler(m_recorderChannel_MeasPointListChanged);
                m_recorderChannel.CurrentMeasPointChanged += new EventHandler(m_recorderChannel_CurrentMeasPointChanged);

                // With a channel attached, timestamps are formatted relative to the measurement
                // start date.
                m_dateTimeFormatter = new TimeLongFormatter(m_measurementStartDate);
                // Off the UI thread, both list refreshes are marshalled synchronously, measuring
                // points first and then stations; SelectLastMeasuringPoint runs only on the direct
                // path.
                if (InvokeRequired)
                {
                    SimpleMethodCallback d = OnMesPointsListChanged;
                    Invoke(d);
                    d = OnStationsListChanged;
                    Invoke(d);
                }
                else
                {
                    OnMesPointsListChanged();
                    OnStationsListChanged();
                    SelectLastMeasuringPoint();
                }
            }
            else
            {
                // Without a channel there is no start date, so the current time is used as the
                // formatter's base.
                m_dateTimeFormatter = new TimeLongFormatter(DateTime.Now);
            }

            RefreshDataFromRecorder();

            base.OnDocumentInfoChanged(e);
        }

        /// <summary>
        /// Handlers are removed before the base call and re-added afterwards against whatever
        /// m_recorderChannel then holds, and both lists are reloaded from it. Removing with a new
        /// EventHandler works because delegates that wrap the same target and method compare equal.
        /// </summary>
        protected override void RefreshRecorderChannelEventHahdlers(IToolInfo toolInfo)
        {
            m_recorderChannel.MeasPointListChanged -= new EventHandler(m_recorderChannel_MeasPointListChanged);
            m_recorderChannel.CurrentMeasPointChanged -= new EventHandler(m_recorderChannel_CurrentMeasPointChanged);
            m_recorderChannel.StationInfoListChanged -= new EventHandler(m_recorderChannel_StationInfoListChanged);

            base.RefreshRecorderChannelEventHahdlers(toolInfo);

            m_stationInformationList = m_recorderChannel.StationInfoList;
            m_recorderChannel.StationInfoListChanged += new EventHandler(m_recorderChannel_StationInfoListChanged);

            m_measuringPointList = new CustomBindingList<MeasuringPointInformation>(m_recorderChannel.MeasPointList);
            m_recorderChannel.MeasPointListChanged += new EventHandler(m_recorderChannel_MeasPointListChanged);
            m_recorderChannel.CurrentMeasPointChanged += new EventHandler(m_recorderChannel_CurrentMeasPointChanged);
        }
        
        /// <summary>
        /// Each visibility change calls the settings hook, so subclasses can reapply station viewer
        /// settings when the control is shown.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            OnStationViewerSettingsChanged();
        }
        #endregion

        #region Overriden protected methods
        protected override Point ScrollToControl(Control activeControl)
        {
            return base.ScrollToControl(activeControl);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Set Navigation Button States
        /// </summary>
        public override void SetButtonState()
        {
            // The base states are applied first, and the block below is skipped while the control
            // is disposing.
            base.SetButtonState();

            if (!Disposing)
            {
                // With m_file null, the point combo needs a channel, a non-empty list and a
                // running measurement of None, SignalQuality or Topology; the test-location button
                // needs the same, except for the list. With m_file set, only the test-location
                // button is touched and forced on.
                if (m_file == null)
                {
                    tsCmbMeasuringPoint.Enabled =
                        m_recorderChannel != null &&
                        m_measuringPointList != null &&
                        m_measuringPointList.Count > 0 &&
                        (m_recorderChannel.RunningMeasurement == RunningMeasurement.None ||
                         m_recorderChannel.RunningMeasurement == RunningMeasurement.SignalQuality ||
                         m_recorderChannel.RunningMeasurement == RunningMeasurement.Topology);
                    tsBtnNewTestLocation.Enabled =
                        m_recorderChannel != null &&
                        (m_recorderChannel.RunningMeasurement == RunningMeasurement.None ||
                         m_recorderChannel.RunningMeasurement == RunningMeasurement.SignalQuality ||
                         m_recorderChannel.RunningMeasurement == RunningMeasurement.Topology);
                }
                else
                {
                    tsBtnNewTestLocation.Enabled = true;                    
                }

                // Unlike the other controls, the report button stays off during a Topology
                // measurement. The matching menu items follow through the EnabledChanged handlers.
                tsBtnReport.Enabled =
                    m_recorderChannel != null &&
                    (m_recorderChannel.RunningMeasurement == RunningMeasurement.None ||
                     m_recorderChannel.RunningMeasurement == RunningMeasurement.SignalQuality);
            }
        }
        
        /// <summary>
        /// Handle the system font change.
        /// </summary>
        protected override void SystemFontChanged()
        {
            // Applies the same font rule as the constructor, so the control follows later changes
            // to the system menu font.
            this.Font = new System.Drawing.Font(this.Font.Name, SystemFonts.MenuFont.Size, this.Font.Style);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Owner drawing lets StationsComboBox_DrawItem show master stations in bold and grey out
        /// the list when it is disabled. The button images are replaced with those from Res.Images,
        /// overriding the designer resources.
        /// </summary>
        private void InitializeToolStrip()
        {
            tsCmbStations.ComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            tsCmbStations.ComboBox.DrawItem += new DrawItemEventHandler(StationsComboBox_DrawItem);
            // Translate pictures for localisation 
            tsBtnReport.Image = Res.Images.ReportSettings;
            tsBtnNewTestLocation.Image = Res.Images.NewTestLocation;
        }

        /// <summary>
        /// Rebuilds the station items from m_stationInformationList. Example: with two stations,
        /// one hidden, the combo holds the synthetic entry plus the visible station, two items in
        /// total. The selection is not restored here; OnStationsListChanged calls
        /// UpdateStationsComboBoxSelection next.
        /// </summary>
        private void UpdateStationsComboBox()
        {
            if (tsCmbStations.IsDisposed)
            {
                return;
            }

            try
            {
                tsCmbStations.BeginUpdate();
                // The handler is detached so clearing and refilling do not call
                // OnSelectedStationChanged.
                tsCmbStations.SelectedIndexChanged -= this.tsCmbStations_SelectedIndexChanged;
                tsCmbStations.Items.Clear();

                if (m_hasAllStationsItem)
                {
                    // The synthetic entry has a null address and a translated designation.
                    tsCmbStations.Items.Add(new StationInformation(null, Translation.StavwAllStationsTxt, 0f));
                }

                foreach (StationInformation mi in m_stationInformationList)
                {
                    // Stations with IsVisible false are left out of the combo.
                    if (mi.IsVisible)
                    {
                        tsCmbStations.Items.Add(mi);
                    }
                }

                tsCmbStations.SelectedIndexChanged += this.tsCmbStations_SelectedIndexChanged;
                tsCmbStations.EndUpdate();
            }

            catch (Exception e)
            {
                m_logger.Publish(e, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                // Besides logging, the user sees a generic error message box.
                ExceptionMessageBox.ShowFriendlyErrorMessage(Res.Translation.MsgErrorCaption, Res.Translation.MsgEx);
            }
        }

        /// <summary>
        /// Runs the hooks in a fixed order: the current measuring point, then the stored station id
        /// (which may be null), and only then the base refresh.
        /// </summary>
        protected override void RefreshDataFromRecorder()
        {
            OnCurrentMesPointChanged();
            OnSelectedStationChanged(m_selectedStationID);
            base.RefreshDataFromRecorder();
        }

        public override void RefreshRecorderDataOnDemand()
        {
            RefreshDataFromRecorder();
            base.RefreshRecorderDataOnDemand();
        }
        #endregion

        #endregion

        #region Protected Methods
        /// <summary>
        /// The selection step needs the items that were just rebuilt, so the order of these calls
        /// matters.
        /// </summary>
        protected virtual void OnStationsListChanged()
        {
            UpdateStationsComboBox();
            UpdateStationsComboBoxSelection();
            SetButtonState();
        }

        /// <summary>
        /// Empty hook; it receives null when the synthetic all-stations entry, or nothing, is
        /// selected.
        /// </summary>
        protected virtual void OnSelectedStationChanged(ushort? newSelectedStationId)
        {
        }

        /// <summary>
        /// Only rebuilds the measuring-point combo; button states are not refreshed on this path.
        /// </summary>
        protected virtual void OnMesPointsListChanged()
        {
            UpdateMesPointsComboBoxSelection();
        }

        protected virtual void OnCurrentMesPointChanged()
        {
        }

        protected virtual void OnStationViewerSettingsChanged()
        {
        }

        /// <summary>
        /// Does nothing when the selected entry already has m_selectedStationID as its address.
        /// Otherwise it selects the entry with that address, falls back to index 0, and then stores
        /// the address actually selected. Example: the id is 5 but station 5 is now hidden, so
        /// there is no match; index 0 (address null) is selected, OnSelectedStationChanged(null)
        /// fires, and the field becomes null.
        /// </summary>
        protected void UpdateStationsComboBoxSelection()
        {
            if (tsCmbStations.IsDisposed)
                return;

            tsCmbStations.BeginUpdate();

            bool b = false;
            StationInformation currentSelectedStation = tsCmbStations.SelectedItem as StationInformation;
            if (currentSelectedStation == null ||
                currentSelectedStation.Address != m_selectedStationID)
            {

                // The search runs with the handler detached, so a matching selection does not
                // raise the hook. The handler is re-attached before the fallback, so selecting
                // index 0 does raise it.
                tsCmbStations.SelectedIndexChanged -= this.tsCmbStations_SelectedIndexChanged;
                foreach (StationInformation mi in tsCmbStations.Items)
                {
                    if (mi.Address == m_selectedStationID)
                    {
                        tsCmbStations.SelectedItem = mi;
                        b = true;
                        break;
                    }
                }

                tsCmbStations.SelectedIndexChanged += this.tsCmbStations_SelectedIndexChanged;
                if (!b)
                {
                    if (tsCmbStations.Items.Count > 0)
                    {
                        tsCmbStations.SelectedIndex = 0;
                    }
                    else
                    {
                        tsCmbStations.SelectedItem = null;
                    }
                }

                currentSelectedStation = tsCmbStations.SelectedItem as StationInformation;
                if (currentSelectedStation != null)
                {
                    m_selectedStationID = currentSelectedStation.Address;
                }
                else
                {
                    m_selectedStationID = null;
                }
            }

            tsCmbStations.EndUpdate();
        }

        /// <summary>
        /// Hides the station label, the combo and the separator in front of them, leaving the
        /// measuring-point controls.
        /// </summary>
        protected void HideStationsSelection()
        {
            tsLblStations.Visible = false;
            tsCmbStations.Visible = false;
            tsSep3.Visible = false;
        }

        /// <summary>
        /// Remembers the selected point, refills the combo from ItemList and reselects by Id. The
        /// handler is re-attached before selecting, and Clear leaves the index at -1, so the new
        /// selection writes CurrentMeasPoint to the channel. Example: if Id 7 was selected and now
        /// sits third, index 2 is chosen; if Id 7 is gone, index 0 is chosen.
        /// </summary>
        private void UpdateMesPointsComboBoxSelection()
        {
            if (tsCmbMeasuringPoint.IsDisposed)
            {
                return;
            }

            tsCmbMeasuringPoint.SelectedIndexChanged -= tsCmbMeasuringPoint_SelectedIndexChanged;
            MeasuringPointInformation mi = tsCmbMeasuringPoint.SelectedItem as MeasuringPointInformation;
            tsCmbMeasuringPoint.Items.Clear();
            tsCmbMeasuringPoint.Items.AddRange(m_measuringPointList.ItemList.ToArray());
            tsCmbMeasuringPoint.SelectedIndexChanged += tsCmbMeasuringPoint_SelectedIndexChanged;

            if (mi != null)
            {
                int selectedIndex = 0;

                // Indexes in ItemList match combo indexes because the combo was just filled from
                // that same list.
                int selectedIndexTemp = m_measuringPointList.ItemList.FindIndex(m => mi.Id == m.Id);
                if (selectedIndexTemp != -1)
                {
                    selectedIndex = selectedIndexTemp;
                }
                tsCmbMeasuringPoint.SelectedIndex = selectedIndex;
            }
            else if (tsCmbMeasuringPoint.Items.Count > 0)
            {
                tsCmbMeasuringPoint.SelectedIndex = 0;

            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Builds an online report source when the document is a tool with a device descriptor, and
        /// an offline one from TorsaZoFile otherwise. IsBC6x0Report chooses between the BC6x0 and
        /// PBT3 report settings, and the settings dialog opens only if the report's Initialize
        /// returns true.
        /// </summary>
        protected virtual void ShowPBT3Report()
        {
            ReportInfo reportInfo = null;
            IToolInfo toolInfo = DocumentInfo as IToolInfo;
            if (toolInfo != null &&
                toolInfo.Tool != null &&
                toolInfo.Tool.DeviceDescriptor != null)
            {
                reportInfo = new ReportInfoOnline(m_recorderChannel, true, toolInfo.Tool);
            }
            else
            {
                reportInfo = new ReportInfoOffline(m_recorderChannel, true, TorsaZoFile);
            }

            if (reportInfo != null)
            {
                if (IsBC6x0Report(reportInfo))
                {
                    BC6x0SettingsViewerReport viewerReport = new BC6x0SettingsViewerReport();
                    viewerReport.ReportInfo = reportInfo;
                    if (viewerReport.Initialize())
                    {
                        ReportSettingsForm form = new ReportSettingsForm(viewerReport);
                        form.ShowDialog();
                    }
                }
                else
                {
                    PBT3SettingsViewerReport viewerReport = new PBT3SettingsViewerReport();
                    viewerReport.ReportInfo = reportInfo;
                    if (viewerReport.Initialize())
                    {
                        ReportSettingsForm form = new ReportSettingsForm(viewerReport);
                        form.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Editing is allowed while the running measurement is None, SignalQuality or Topology. On
        /// OK with editing allowed, invalid rows are filtered out, the list is written to the
        /// channel and the view is refreshed. Exceptions are only logged, with no message box.
        /// </summary>
        private void OpenTestLocationDialog()
        {
            try
            {
                using (TestLocationForm frmTestLocation = new TestLocationForm())
                {
                    frmTestLocation.InitializeNetworkEditMode(m_recorderChannel, m_measuringPointList.ItemList);
                    frmTestLocation.CanEditRecorderData =
                        (m_recorderChannel.RunningMeasurement == RunningMeasurement.None ||
                         m_recorderChannel.RunningMeasurement == RunningMeasurement.SignalQuality) ||
                        m_recorderChannel.RunningMeasurement == RunningMeasurement.Topology;
                    if (frmTestLocation.ShowDialog() == DialogResult.OK)
                    {
                        if (frmTestLocation.CanEditRecorderData)
                        {
                            if (m_recorderChannel != null)
                            {
                                frmTestLocation.FilterWrongEntries();
                                m_recorderChannel.SetMeasuringInformationList(frmTestLocation.MeasPointList.ItemList);
                                RefreshDataFromRecorder();
                                // The chosen point is looked up in the channel's list after the
                                // write, so CurrentMeasPoint is set to the channel's own instance
                                // with that Id.
                                MeasuringPointInformation mi = m_recorderChannel.MeasPointList.Find(m => m.Id == frmTestLocation.SelectedMeasPointId);

                                if (mi != null)
                                {
                                    m_recorderChannel.CurrentMeasPoint = mi;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                m_logger.Publish(e, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
            }
        }
        
        /// <summary>
        /// The selection handler is attached, so this assignment can run SetCurrentMeasuringPoint
        /// again with the channel's current point.
        /// </summary>
        protected virtual void SelectMeasuringPoint()
        {
            tsCmbMeasuringPoint.SelectedItem = m_recorderChannel.CurrentMeasPoint;
        }

        /// <summary>
        /// Called from OnDocumentInfoChanged only when that runs on the UI thread; does nothing
        /// without a channel.
        /// </summary>
        protected virtual void SelectLastMeasuringPoint()
        {
            if (m_recorderChannel != null)
            {
                SelectLastMeasuringPoint(m_recorderChannel.LastSelectedMesPointId);
            }
        }

        /// <summary>
        /// Copies the combo items into a list to search by Id, with index 0 as the fallback.
        /// Example: with Ids 3, 8 and 12, id 8 selects index 1 and id 20 selects index 0. An empty
        /// combo is left untouched.
        /// </summary>
        protected void SelectLastMeasuringPoint(ushort lastMeasPointId)
        {
            if (tsCmbMeasuringPoint != null && tsCmbMeasuringPoint.Items.Count > 0)
            {
                MeasuringPointInformation[] miList = new MeasuringPointInformation[tsCmbMeasuringPoint.Items.Count];
                tsCmbMeasuringPoint.Items.CopyTo(miList, 0);
                List<MeasuringPointInformation> miC = new List<MeasuringPointInformation>(miList);
                int selectedIndex = 0;
                int selectedIndexTemp = miC.FindIndex(m => m.Id == lastMeasPointId);
                if (selectedIndexTemp != -1)
                {
                    selectedIndex = selectedIndexTemp;
                }
                tsCmbMeasuringPoint.SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// Opens the station settings dialog only if it initializes with the channel's quality
        /// threshold, and gives it a freshly read station list.
        /// </summary>
        protected override void OpenSignalSettings()
        {
            try
            {
                using (StationsSettingsForm form = new StationsSettingsForm())
                {
                    if (form.Initialize(m_recorderChannel.GetQualityThreshold()))
                    {
                        m_stationInformationList = m_recorderChannel.StationInfoList;
                        form.SetStationInformationList(m_stationInformationList, m_measuringPointList);
                        form.CanEditRecorderData =
                        (m_recorderChannel.RunningMeasurement == RunningMeasurement.None ||
                         m_recorderChannel.RunningMeasurement == RunningMeasurement.SignalQuality) ||
                        m_recorderChannel.RunningMeasurement == RunningMeasurement.Topology;

                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            if (m_recorderChannel != null)
                            {
                                m_recorderChannel.UseLiveListForStationScan = StationViewerSettings.Instance.UseStations;
                            }

                            // A changed cycle timeout is sent to the device only when the document
                            // is an IToolInfo.
                            if (m_recorderChannel != null && form.IsChangedMeasCycleTimeout)
                            {
                                m_recorderChannel.UseLiveListForStationScan = StationViewerSettings.Instance.UseStations;
                                if (this.DocumentInfo is IToolInfo)
                                {
                                    m_recorderChannel.DiagSetPBT3MeasTimeout((ushort)StationViewerSettings.Instance.CycleTimeOut.Value);
                                }
                            }

                            // The settings are saved and the quality threshold is written on every
                            // OK, but the station list is written back, in ESetStationMode.All,
                            // only when editing was allowed. The settings hook runs last.
                            StationViewerSettings.Save();


                            m_recorderChannel.SetQualityThreshold(form.QualityThreshold);
                            if (form.CanEditRecorderData)
                            {
                                if (m_recorderChannel != null)
                                {
                                    m_recorderChannel.SetStationInformationList(form.StationInfoListCopy, ESetStationMode.All);
                                    RefreshDataFromRecorder();
                                }
                            }

                            OnStationViewerSettingsChanged();
                        }
                    }                    
                }
            }
            catch (Exception e)
            {
                m_logger.Publish(e, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
            }
        }
        #endregion

        #region Event-handling methods
        private void tsBtnReport_Click(object sender, EventArgs e)
        {
            ShowPBT3Report();
        }
        /// <summary>
        /// The menu item mirrors the button's enabled state, so SetButtonState only needs to set
        /// the toolbar buttons; the inequality check avoids redundant assignments.
        /// </summary>
        private void tsBtnReport_EnabledChanged(object sender, EventArgs e)
        {
            if (tsMenuItemMeasurementReport.Enabled != tsBtnReport.Enabled)
            {
                tsMenuItemMeasurementReport.Enabled = tsBtnReport.Enabled;
            }
        }
        /// <summary>
        /// Mirrors the enabled state in the same way as the report button handler.
        /// </summary>
        private void tsBtnNewTestLocation_EnabledChanged(object sender, EventArgs e)
        {
            if (tsMenuItemMeasurementNewTestLocation.Enabled != tsBtnNewTestLocation.Enabled)
            {
                tsMenuItemMeasurementNewTestLocation.Enabled = tsBtnNewTestLocation.Enabled;
            }
        }
        private void tsMenuItemMeasurementReport_Click(object sender, EventArgs e)
        {
            ShowPBT3Report();
        }
        private void tsMenuItemMeasurementNewTestLocation_Click(object sender, EventArgs e)
        {
            OpenTestLocationDialog();
        }
        
        /// <summary>
        /// Passes the selected address, or null, to the hook without storing it in
        /// m_selectedStationID.
        /// </summary>
        private void tsCmbStations_SelectedIndexChanged(object sender, EventArgs e)
        {
            StationInformation current = tsCmbStations.SelectedItem as StationInformation;
            if (current != null)
            {
                OnSelectedStationChanged(current.Address);
            }
            else
            {
                OnSelectedStationChanged(null);
            }
        }
        /// <summary>
        /// Ignored while no channel is attached; otherwise the selected point, which may be null,
        /// is forwarded.
        /// </summary>
        protected void tsCmbMeasuringPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_recorderChannel != null)
            {
                SetCurrentMeasuringPoint(tsCmbMeasuringPoint.SelectedItem as MeasuringPointInformation);
            }
        }

        /// <summary>
        /// Subclasses can override this to change how a picked point reaches the channel.
        /// </summary>
        protected virtual void SetCurrentMeasuringPoint(MeasuringPointInformation mi)
        {
            m_recorderChannel.CurrentMeasPoint = mi;
        }

        /// <summary>
        /// Checks the index against the item count before drawing. An enabled combo uses the
        /// standard background; a disabled one is filled light grey with dark text. Selected items
        /// get white text, which overrides the grey, and master stations are drawn in bold at the
        /// top-left of the item bounds.
        /// </summary>
        private void StationsComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index > -1 && e.Index < tsCmbStations.Items.Count)
            {
                var stationInfo = tsCmbStations.Items[e.Index] as StationInformation;
                if (stationInfo != null)
                {
                    var textBrush = SystemBrushes.WindowText;
                    if (tsCmbStations.Enabled == true)
                    {
                        e.DrawBackground();
                    }
                    else
                    {
                        Brush backgroundBrush = SystemBrushes.ControlLight;
                        textBrush = SystemBrushes.ControlDark;
                        e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                    }
                    
                    
                    Font itemFont = tsCmbStations.Font;

                    if ((e.State & DrawItemState.Selected) != 0)
                    {
                        textBrush = Brushes.White;
                    }

                    if (stationInfo.IsMaster)
                    {
                        itemFont = new Font(itemFont, FontStyle.Bold);
                    }

                    e.Graphics.DrawString(stationInfo.ToString(), itemFont, textBrush, e.Bounds.Left, e.Bounds.Top);
                }
            }
        }
        
        private void tsBtnNewTestLocation_Click(object sender, EventArgs e)
        {
            OpenTestLocationDialog();
        }
        
        /// <summary>
        /// Unlike the two list handlers, this one does not marshal; it runs on whichever thread
        /// raises the event.
        /// </summary>
        private void m_recorderChannel_CurrentMeasPointChanged(object sender, EventArgs e)
        {
            // required when form is closing and events are still fired
            if (tsCmbMeasuringPoint.IsDisposed)
                return;

            SelectMeasuringPoint();
            OnCurrentMesPointChanged();
        }

        /// <summary>
        /// Off the UI thread, the rebuild runs through a synchronous Invoke, so the event does not
        /// return until the combo is updated.
        /// </summary>
        private void m_recorderChannel_MeasPointListChanged(object sender, EventArgs e)
        {
            // required when form is closing and events are still fired
            if (IsDisposed)
                return;

            if (InvokeRequired)
            {
                SimpleMethodCallback d = OnMesPointsListChanged;
                Invoke(d);
            }
            else
            {
                OnMesPointsListChanged();
            }
        }

        /// <summary>
        /// Marshals in the same way as the measuring-point handler before rebuilding the station
        /// combo.
        /// </summary>
        private void m_recorderChannel_StationInfoListChanged(object sender, EventArgs e)
        {
            // required when form is closing and events are still fired
            if (IsDisposed)
                return;

            if (InvokeRequired)
            {
                SimpleMethodCallback d = OnStationsListChanged;
                Invoke(d);
            }
            else
            {
                OnStationsListChanged();
            }
        }
        #endregion

        #region invoke control functions
        /// <summary>
        /// Signatures used to marshal calls onto the control's UI thread.
        /// </summary>
        private delegate void SetControlTextCallback(Control control, string text);
        private delegate void SimpleMethodCallback();
        
        /// <summary>
        /// Off the UI thread, the call is posted asynchronously through this control's BeginInvoke
        /// and re-enters SetControlText on the UI thread, where it sets the text directly.
        /// </summary>
        protected void SetControlText(Control control, string text)
        {
            if (control.InvokeRequired)
            {
                SetControlTextCallback d = SetControlText;
                BeginInvoke(d, new object[] { control, text });
            }
            else
            {
                control.Text = text;
            }
        }
        #endregion

        #region Overriden public Methods

        /// <summary>
        /// Translate Control
        /// </summary>
        public override void Translate()
        {
            try
            {
                // Menus
                tsMenuItemPBT3Measurement.Text = Res.Translation.MainMnuMeasurementTxt;
                tsMenuItemMeasurementReport.Text = Res.Translation.MainMnuMeasurementReportSettingsTxt;
                tsMenuItemMeasurementNewTestLocation.Text = Res.Translation.MainMnuMeasurementNewTestLocationTxt;
                tsMenuItemPBT3Measurement.ToolTipText = Res.Translation.MainMnuMeasurementTlt;
                tsMenuItemMeasurementReport.ToolTipText = Res.Translation.MainMnuMeasurementReportSettingsTlt;
                tsMenuItemMeasurementNewTestLocation.ToolTipText = Res.Translation.MainMnuMeasurementNewTestLocationTlt;

                // Labels
                tsLblMeasuringPoints.Text = Translation.StavwlblMeasuringPointTxt;
                tsLblStations.Text = Translation.StavwlblStationDesignationTxt;
                tsBtnNewTestLocation.Text = Translation.StavwStgNewTestLocation;

                // The synthetic entry is removed and reinserted at index 0 with its new
                // designation, so the combo shows the translated text. The selected index is saved
                // and restored with the handler detached, so relabelling does not raise
                // OnSelectedStationChanged.
                if (m_hasAllStationsItem && tsCmbStations.Items.Count > 0)
                {
                    var stationInfo = tsCmbStations.Items[0] as StationInformation;
                    if (stationInfo != null)
                    {
                        tsCmbStations.SelectedIndexChanged -= this.tsCmbStations_SelectedIndexChanged;
                        int index = tsCmbStations.SelectedIndex;
                        tsCmbStations.BeginUpdate();
                        tsCmbStations.Items.RemoveAt(0);
                        stationInfo.Designation = Translation.StavwAllStationsTxt;
                        tsCmbStations.Items.Insert(0, stationInfo);
                        tsCmbStations.SelectedIndex = index;                                     
                        tsCmbStations.EndUpdate();
                        tsCmbStations.SelectedIndexChanged += this.tsCmbStations_SelectedIndexChanged;
                    }
                }

                // Buttons
                tsBtnReport.ToolTipText = Translation.StavwTsbPBT3ReportSettingsTlt;
                base.Translate();
            }
            catch (Exception e)
            {
                m_logger.Publish(e, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
            }
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Clean Up Any Resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The merged toolbar tsPbt3Viewer and the components container are disposed only on
            // the disposing path and only when components exists; the base Dispose runs in every
            // case.
            if (disposing && (components != null))
            {
                tsPbt3Viewer.Dispose();
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
