/*
 * Shows diagnosis data from a recorder channel: a live list of segment, master and slave nodes on
 * the left, and a tab control on the right whose pages depend on the tree level of the selected
 * node. One private state object per node type decides which pages are shown and which Update
 * method fills the active page. Those methods copy channel values into m_diagnoseViewerData's
 * property lists and bind or repaint a grid, or synchronize a tree view. Selection changes, tab
 * changes, station list events, Translate and saved settings all go through
 * m_tabControlState.Update, and m_properties being null decides whether a grid is bound again or
 * only repainted. The document type, device tool or opened file, decides how a measurement starts,
 * stops and saves, and SetButtonState derives the toolbar and menu states from the channel's
 * running and provided measurements.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.Settings;
using TorsaZo.Core.UseMode;
using TorsaZo.Core.Viewers;
using TorsaZo.Core.Exceptions;
using TorsaZo.Core.Recorder.TreeObjects;
using TorsaZo.Core.Recorder;
using TorsaZo.Logger;
using TorsaZo.ToolDefault.Configuration.Definitions;
using TorsaZo.ToolDefault.Reports;
using TorsaZo.ToolDefault.Settings;
using TorsaZo.Utils.Helpers;
using Calrito.Controls;
using TorsaZo.Core.Reports;

namespace TorsaZo.ToolDefault.Viewers
{
    /// <summary>
    /// Class for a common tab control handling. Sub classes contain the specific handling.
    /// </summary>
    public class DiagnoseViewerControl : RecorderViewer, IUseModeProvider
    {
        //---------------------
        // Tab Control States
        //---------------------
        #region Tab Control States

        private abstract class TabControlState
        {
            /// <summary>
            /// Each node type in the live list has one state object that decides which tab pages
            /// are shown and which update method the selected tab calls. m_deviceFlag is fixed by
            /// the subclass; m_deviceSubset is the subset of the selected tab.
            /// </summary>
            protected readonly DiagnoseViewerControl m_diagnoseViewerControl;
            /// <summary>
            /// Set once by each subclass constructor to Subset.Slave, Subset.Segment or
            /// Subset.Master and never reassigned, so it names the node type for the whole life of
            /// the state object.
            /// </summary>
            protected Subset m_deviceFlag;
            /// <summary>
            /// Holds only the tab part last assigned through DeviceSubset, which the subclass
            /// Update methods switch on; before any assignment it holds the enum's default value.
            /// </summary>
            protected Subset m_deviceSubset;

            /// <summary>
            /// Each override forwards to the viewer's Show*TabPages method for its node type, which
            /// clears the tab control, adds that type's pages and selects the Info page.
            /// </summary>
            public abstract void ShowTabPages();

            /// <summary>
            /// Each override forwards to the viewer's Translate*TabPages method, which rewrites the
            /// page captions for its node type; the viewer calls this from its own Translate, just
            /// before Update.
            /// </summary>
            public abstract void Translate();
            /// <summary>
            /// Called after a node selection, a tab change, a data refresh, a translation or a
            /// saved settings dialog; each override forwards to one viewer Update method chosen
            /// from m_deviceSubset.
            /// </summary>
            public abstract void Update();

            /// <summary>
            /// The viewer reference is kept for the object's whole life, and every override calls
            /// back into it, so a state object only works with the viewer that created it.
            /// </summary>
            protected TabControlState(DiagnoseViewerControl diagnoseViewerControl)
            {
                m_diagnoseViewerControl = diagnoseViewerControl;
            }

            public Subset DeviceSubset
            {
                get
                {
                    // The getter ORs the node-type flag into the stored tab subset, so outside
                    // callers see a combined value such as Subset.Segment | Subset.Statistics and
                    // must compare against that. The setter stores only the tab part, and that
                    // part is what the Update overrides switch on.
                    return m_deviceFlag | m_deviceSubset;
                }

                set
                {
                    // Callers pass the bare Subset read from a page Tag, not a combined value,
                    // because this stored part is what the Update switches compare directly.
                    m_deviceSubset = value;
                }
            }
        }

        /// <summary>
        /// Slave node state: maps each slave tab to its update method. A subset that is not listed
        /// here, such as FrameErrors, updates nothing.
        /// </summary>
        private class TabControlStateSlave : TabControlState
        {
            /// <summary>
            /// Created in the selection handler when a level-2 node is chosen and no slave state is
            /// active; further slave selections reuse the same object.
            /// </summary>
            public TabControlStateSlave(DiagnoseViewerControl diagnoseViewerControl)
                : base(diagnoseViewerControl)
            {
                m_deviceFlag = Subset.Slave;
            }

            public override void ShowTabPages()
            {
                // Shows seven pages in this order: Info, Cyclic I/O, Acyclic I/O, Parameters,
                // Configuration, Diagnosis and Statistics, with the slave statistics grid brought
                // to the front.
                m_diagnoseViewerControl.ShowSlaveTabPages();
            }

            public override void Translate()
            {
                // Sets the slave captions and, while the Diagnosis tab is active, translates the
                // diagnosis history tree again.
                m_diagnoseViewerControl.TranslateSlaveTabPages();
            }

            public override void Update()
            {
                // Only the tab part is compared. Example: after the Statistics tab is selected,
                // m_deviceSubset is Subset.Statistics and UpdateSlaveStatistics runs, while
                // DeviceSubset reports Subset.Slave | Subset.Statistics.
                switch (m_deviceSubset)
                {
                    case Subset.Info:
                        {
                            m_diagnoseViewerControl.UpdateSlaveInfo();
                            break;
                        }

                    case Subset.CyclicIO:
                        {
                            m_diagnoseViewerControl.UpdateSlaveCyclicIO();
                            break;
                        }

                    case Subset.AcyclicIO:
                        {
                            m_diagnoseViewerControl.UpdateSlaveAcyclicIO();
                            break;
                        }

                    // Parameters and Configuration fill tree views rather than property grids, so
                    // these two tabs never read or set m_properties.
                    case Subset.Parameters:
                        {
                            m_diagnoseViewerControl.UpdateSlaveParameters();
                            break;
                        }

                    case Subset.Configuration:
                        {
                            m_diagnoseViewerControl.UpdateSlaveConfiguration();
                            break;
                        }

                    // Diagnosis rebuilds the date tree and then shows the history of the selected
                    // date node.
                    case Subset.Diagnosis:
                        {
                            m_diagnoseViewerControl.UpdateSlaveDiagnosis();
                            break;
                        }

                    // For a slave, Statistics fills pgStatistics, which ShowSlaveTabPages has
                    // brought in front of the station statistics control on the shared page.
                    case Subset.Statistics:
                        {
                            m_diagnoseViewerControl.UpdateSlaveStatistics();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Segment node state: Info, FrameErrors and Statistics. Statistics means the station
        /// statistics control, not pgStatistics.
        /// </summary>
        private class TabControlStateSegment : TabControlState
        {
            /// <summary>
            /// Created when a level-0 node is selected, or by OpenProtocolSettings when no state
            /// exists yet.
            /// </summary>
            public TabControlStateSegment(DiagnoseViewerControl diagnoseViewerControl)
                : base(diagnoseViewerControl)
            {
                m_deviceFlag = Subset.Segment;
            }

            public override void ShowTabPages()
            {
                // Shows three pages, Info, Statistics and Frame Errors, in that order.
                m_diagnoseViewerControl.ShowSegmentTabPages();
            }

            public override void Translate()
            {
                // Only the Info, Frame Errors and Statistics captions are rewritten.
                m_diagnoseViewerControl.TranslateSegmentTabPages();
            }

            public override void Update()
            {
                // As in the slave state, only the stored tab part is compared; Subset.Info here
                // means the segment's Info page because this object only serves the segment.
                switch (m_deviceSubset)
                {
                    case Subset.Info:
                        {
                            // UpdateSegmentInfo is the only update method here that returns early
                            // when the recorder channel is missing.
                            m_diagnoseViewerControl.UpdateSegmentInfo();
                            break;
                        }

                    case Subset.FrameErrors:
                        {
                            // The frame error counters go to pgFrameErrors, which only the segment
                            // uses.
                            m_diagnoseViewerControl.UpdateSegmentFrameErrors();
                            break;
                        }

                    case Subset.Statistics:
                        {
                            m_diagnoseViewerControl.UpdateSegmentStationStatistics();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Master node state: a master only has the Info tab, so Update ignores the subset.
        /// </summary>
        private class TabControlStateMaster : TabControlState
        {
            /// <summary>
            /// Created when a level-1 node is selected and no master state is active yet.
            /// </summary>
            public TabControlStateMaster(DiagnoseViewerControl diagnoseViewerControl)
                : base(diagnoseViewerControl)
            {
                m_deviceFlag = Subset.Master;
            }

            public override void ShowTabPages()
            {
                // Shows only the Info page, with the master caption.
                m_diagnoseViewerControl.ShowMasterTabPages();
            }

            public override void Translate()
            {
                m_diagnoseViewerControl.TranslateMasterTabPages();
            }

            public override void Update()
            {
                // No switch is needed: whatever m_deviceSubset holds, the master info for the
                // address the live list reports is reloaded into pgInfo.
                m_diagnoseViewerControl.UpdateMasterInfo();
            }
        }

        #endregion

        //------------
        // Delegates
        //------------
        #region Delegates

        private delegate void OnStationInfoListChangedCallback(); 

        #endregion

        //------------
        // Variables
        //------------
        #region Variables

        private readonly DiagnoseViewerData m_diagnoseViewerData;

        /// <summary>
        /// Remembers the slave address for which UpdateSlaveDiagnosis last picked a date node, so
        /// that method can tell a change of slave from a plain refresh of the same slave.
        /// </summary>
        private byte m_lastSelectedItemAddress;
        /// <summary>
        /// Null until the first live-list selection, or until OpenProtocolSettings creates a
        /// segment state; after that it is replaced only when the selection moves to another tree
        /// level.
        /// </summary>
        private TabControlState m_tabControlState;

        /// <summary>
        /// The property list currently bound to a grid. It is only ever tested against null: null
        /// forces SetData on the next Update, any other value means a Refresh is enough.
        /// </summary>
        private IList m_properties;
        private SplitContainer spltContMain;
        private LiveListViewerControl liveListViewerControl;
        private SplitContainer spltContDiagnose;
        private TabControl tcDiagnoseContent;
        private TabPage tpInfo;
        private TabPage tpFrameErrors;
        private TabPage tpCyclicIO;
        private TabPage tpAcyclicIO;
        private TabPage tpParameters;
        private TabPage tpConfiguration;
        private TabPage tpDiagnosis;
        private TabPage tpStatistics;
        /// <summary>
        /// Tree of the selected slave's parameters, kept in step with TreeNodeInfo data by
        /// UpdateSlaveParameters.
        /// </summary>
        private FlickerFreeTreeView tvParameters;
        public ImageList imgListTabPages;
        /// <summary>
        /// Shares tpStatistics with pgStatistics; whichever of the two was brought to the front
        /// last is the visible one.
        /// </summary>
        private TorsaZo.ToolDefault.Controls.SegmentStationStatisticsControl segStationStatisticsControl;
        private FlickerFreeTreeView tvConfiguration;
        /// <summary>
        /// Holds the copy time item and is attached only to the currently selected node of
        /// tvDiagDates.
        /// </summary>
        protected ContextMenuStrip DiagDatesContextMenu;
        protected ToolStripMenuItem tsCopyTime;
        private ToolStripButton tsBtnAvailableLogFiles;
        private System.Windows.Forms.SplitContainer spltContDiagMessages;
        /// <summary>
        /// Left pane of the Diagnosis page: one root per element returned by
        /// GetDiagnoseSlaveHistory, with one child per entry; selecting a node shows its details in
        /// tvDiagnosisHistory.
        /// </summary>
        private FlickerFreeTreeView tvDiagDates;
        /// <summary>
        /// Right pane of the Diagnosis page, showing the first child of the TreeNodeInfo that the
        /// selected date node carries in its Tag.
        /// </summary>
        private FlickerFreeTreeView tvDiagnosisHistory;
        /// <summary>
        /// Hidden in the designer; Initialize merges its buttons into the main toolbar.
        /// </summary>
        private System.Windows.Forms.ToolStrip tsDiagnoseViewer;
        private System.Windows.Forms.ToolStripButton tsBtnBC4x0ReportSettings;
        private ToolStripSeparator tsSepDiag1;
        /// <summary>
        /// Hidden in the designer; its Measurement item uses MergeAction.MatchOnly, so its
        /// drop-down items join the matching item of the recorder menu instead of adding a second
        /// top-level item.
        /// </summary>
        private System.Windows.Forms.MenuStrip msDiagViewer;
        protected System.Windows.Forms.ToolStripMenuItem tsMenuItemDiagMeasurement;
        protected ToolStripMenuItem tsMenuItemMeasurementReport;
        protected ToolStripSeparator toolStripSeparator16;
        protected ToolStripMenuItem tsMenuItemMeasurementLogFiles;
        /// <summary>
        /// Lower panel of the diagnose splitter; it is refreshed with the name and address of the
        /// node selected in the live list.
        /// </summary>
        private TorsaZo.ToolDefault.Controls.SlaveStatesRecBrowserControl slaveStatesRecBrowserControl;
        /// <summary>
        /// Used for segment, master and slave info alike; the list it shows is the one passed in
        /// its last SetData call.
        /// </summary>
        private Calrito.Controls.PropertyPage.PropertyGridExt pgInfo;
        private Calrito.Controls.PropertyPage.PropertyGridExt pgFrameErrors;
        private Calrito.Controls.PropertyPage.PropertyGridExt pgCyclicIO;
        private Calrito.Controls.PropertyPage.PropertyGridExt pgAcyclicIO;
        /// <summary>
        /// Slave statistics grid; the segment uses the station statistics control on the same page
        /// instead.
        /// </summary>
        private Calrito.Controls.PropertyPage.PropertyGridExt pgStatistics;
        /// <summary>
        /// Shown and enabled only for recording files, by OnDocumentInfoChanged; the designer hides
        /// and disables it.
        /// </summary>
        private ToolStripMenuItem tsMenuItemMeasurementSave;
        /// <summary>
        /// Container passed to the image list and the context menu in InitializeComponent; Dispose
        /// releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Standard c-tor.
        /// </summary>
        public DiagnoseViewerControl()
        {
            // Creates all child controls; the subscription below needs liveListViewerControl, so
            // this call must come first.
            InitializeComponent();
            // Paints the control through an off-screen buffer, which cuts flicker during repeated
            // updates.
            DoubleBuffered = true;

            // Created once; every Update method writes into its property lists in place, so the
            // same list objects stay bound to the grids between refreshes.
            m_diagnoseViewerData = new DiagnoseViewerData();

            // Selection changes in the live list decide which state object and which tab pages are
            // active.
            liveListViewerControl.SelectionChanged += m_liveList_SelectionChanged;
        }

        #region Viewer

        /// <summary>
        /// Merges the strips, hands the recorder channel to the child controls, sets tab images and
        /// tags, and returns the result of the base initialization.
        /// </summary>
        public override bool Initialize()
        {
            // determine our toolstrip object
            m_toolStrip = tsMainToolbar;

            // The viewer's own tool strip and menu are hidden in the designer; their items appear
            // only through these merges into the main toolbar and the recorder menu.
            ToolStripManager.Merge(tsDiagnoseViewer, tsMainToolbar);
            // Layout of the recorder menu is suspended during the merge and redone once afterwards
            // with ResumeLayout(true).
            msRecorderViewer.SuspendLayout();
            ToolStripManager.Merge(msDiagViewer, msRecorderViewer);
            msRecorderViewer.ResumeLayout(true);

            // The live list gets the channel before it is refreshed, and before the state browser
            // initializes.
            liveListViewerControl.SetRecorderChannel(RecorderChannel);
            liveListViewerControl.RefreshLiveList();
            // The state browser gets the same channel as the live list.
            slaveStatesRecBrowserControl.Initialize(RecorderChannel);

            InitializeToolStrip();
            // Adds the tab images and sets the Subset tags that the selection handlers cast back.
            InitializeTabControl();

            // base.Initialize runs last, after the strips have been merged.
            return base.Initialize();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The lower panel is fixed and holds the slave state browser. This gives it about 250
            // pixels when the container is taller than that; otherwise the designer distance of
            // 200 stays. Example: a height of 538 gives a splitter distance of 288.
            if (spltContDiagnose.Height > 250)
            {
                // Panel 2 is the fixed panel, so when the container grows later the extra height
                // goes to the tab area while the state browser keeps its height.
                spltContDiagnose.SplitterDistance = spltContDiagnose.Height - 250;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            // Until the window handle exists, resize events are dropped entirely and not passed to
            // the base. Once it exists, the base handling is posted with BeginInvoke and runs
            // later on the UI thread, after the current message has been handled.
            if (IsHandleCreated)
            {
                // BeginInvoke returns at once, so several quick resizes queue several posted
                // calls, each of which passes a fresh event to the base handler.
                BeginInvoke(new MethodInvoker(ChangeSize));
            }
        }

        protected void ChangeSize()
        {
            // Runs from the posted message; a fresh EventArgs stands in for the arguments of the
            // original event, which are not kept.
            base.OnResize(new EventArgs());
        }

        protected override void OnDocumentInfoChanged(EventArgs e)
        {
            base.OnDocumentInfoChanged(e);

            // An opened device tool shows the live device state. Anything else is treated as an
            // opened file, and the cast below throws for any other document type.
            IToolInfo toolInfo = DocumentInfo as IToolInfo;
            // A tool counts only when it has a tool object with a device descriptor; a tool info
            // without one falls into the file branch.
            if (toolInfo != null && toolInfo.Tool != null && toolInfo.Tool.DeviceDescriptor != null)
            {
                UpdateDeviceState(toolInfo.Tool.DeviceDescriptor);
            }
            else
            {
                // FileInfo.Extension includes the leading dot, and this value is compared with the
                // extensions in the channel definition.
                string fileExtension = ((DocumentInfoFile)DocumentInfo).File.FileInfo.Extension;

                // A missing channel definition or a network state file only loads the stored data.
                // Any other file starts an offline measurement over it.
                if ((m_recorderChannel != null && m_recorderChannel.ChannelDefinition == null) ||
                    m_recorderChannel.ChannelDefinition.NetworkStateFileExtension == fileExtension)
                {
                    // Loads the stored network state into the views without starting a diagnosis.
                    RefreshDataFromRecorder();
                }
                else
                {
                    // Only the record file extension changes the Save commands; any other file
                    // starts the offline measurement with the network-state save commands left as
                    // they are.
                    if (m_recorderChannel != null && m_recorderChannel.ChannelDefinition != null &&
                         m_recorderChannel.ChannelDefinition.RecordFileExtension == fileExtension)
                    {
                        // Recording files are saved back as recordings, so the plain Save item
                        // replaces the network-state save commands.
                        tsMenuItemMeasurementSave.Visible = true;
                        tsMenuItemMeasurementSave.Enabled = true;
                        tsBtnMainSaveAsNetworkState.Visible = false;
                        tsMenuItemMeasurementSaveNetworkState.Visible = false;
                        tsMenuItemMeasurementSaveAsNetworkState.Visible = false;
                    }

                    // Starts the diagnosis and then the base measurement; any error is logged and
                    // shown in a message box rather than passed on.
                    StartOfflineMeasurement();
                }
            }

            // From here on, changes to the station list refresh all views through
            // OnStationInfoListChanged.
            m_recorderChannel.StationInfoListChanged += m_recorderChannel_StationInfoListChanged;

            // Acyclic I/O timestamps and the diagnosis history are computed against
            // m_measurementStartDate, so it is re-read whenever the document changes.
            m_measurementStartDate = m_recorderChannel.GetDiagStartTimeReference();
            // The stop reference is read alongside the start reference on every document change.
            m_measurementStopDate = m_recorderChannel.GetDiagStopTimeReference();
        }

        protected override void OnActionStarted(RunningMeasurement measurement)
        {
            // The base handling runs first for every kind of measurement.
            base.OnActionStarted(measurement);

            // Only an offline measurement drives the periodic refresh timer. The start reference
            // is re-read so the views use this run's start.
            if (measurement == RunningMeasurement.Diagnose)
            {
                m_measurementStartDate = m_recorderChannel.GetDiagStartTimeReference();

                // Started here only for the offline measurement; OnActionStopped stops it again.
                timRefreshData.Start();
            }
        }

        protected override void OnActionStopped(RunningMeasurement measurement)
        {
            base.OnActionStopped(measurement);

            // For file documents, stopping an online measurement ends the diagnosis, stops the
            // timer and loads the final data once; any other stop only updates the buttons. Device
            // documents refresh once when the offline measurement ends.
            if (!(DocumentInfo is IToolInfo))
            {
                // For a file document, a stop of RunningMeasurement.Trace is the one that ends the
                // diagnosis.
                if (measurement == RunningMeasurement.Trace)
                {
                    m_recorderChannel.StopDiagnose();

                    // The timer is stopped before the last refresh is made on demand.
                    timRefreshData.Stop();
                    RefreshRecorderDataOnDemand();
                }
                else
                {
                    // Any other stop of a file document only re-evaluates which buttons are
                    // enabled.
                    SetButtonState();
                }
            }
            else
            {
                // For a device document, only the end of the offline measurement stops the timer
                // and reloads the data; other stops do nothing here.
                if (measurement == RunningMeasurement.Diagnose)
                {
                    timRefreshData.Stop();
                    RefreshRecorderDataOnDemand();
                }
            }
        }

        protected override void RefreshRecorderChannelEventHahdlers(IToolInfo toolInfo)
        {
            // The handler is detached before the base call and reattached after it. If the base
            // call replaces m_recorderChannel, the handler moves from the old channel to the new
            // one, and repeating this call does not add another handler to the same channel.
            m_recorderChannel.StationInfoListChanged -= m_recorderChannel_StationInfoListChanged;

            base.RefreshRecorderChannelEventHahdlers(toolInfo);

            m_recorderChannel.StationInfoListChanged += m_recorderChannel_StationInfoListChanged;
        }

        protected override void SaveNetworkState()
        {
            // A recording file opened as a document is saved through the recording dialog.
            // Everything else, including device tools, uses the base network-state save.
            bool isSaveFinished = false;

            // Only file documents can hold a recording; device tools go straight to the base save.
            if (!(DocumentInfo is IToolInfo))
            {
                string fileExtension = ((DocumentInfoFile)DocumentInfo).File.FileInfo.Extension;

                if (m_recorderChannel != null && m_recorderChannel.ChannelDefinition != null &&
                    m_recorderChannel.ChannelDefinition.RecordFileExtension == fileExtension)
                {
                    // Set before the dialog opens, so the base save is skipped even if the user
                    // cancels the recording dialog.
                    isSaveFinished = true;

                    SaveRecordingFile();
                }
            }

            if (!isSaveFinished)
            {
                // Reached for device tools, for files whose extension differs from the record
                // extension, and when the channel or its definition is missing.
                base.SaveNetworkState();
            }
        }

        private void m_recorderChannel_StationInfoListChanged(object sender, EventArgs e)
        {
            // Forwards to the thread-checking method, so the handler itself never touches
            // controls.
            OnStationInfoListChanged();
        }

        private void OnStationInfoListChanged()
        {
            // The event can arrive off the UI thread. Invoke marshals the refresh and blocks the
            // raising thread until the controls have been updated.
            if (InvokeRequired)
            {
                // The method refers to itself through the delegate, so the marshalled call enters
                // again on the UI thread and takes the else branch.
                OnStationInfoListChangedCallback callback = OnStationInfoListChanged;
               
                Invoke(callback);
            }
            else
            {
                // RefreshRecorderDataOnDemand calls RefreshDataFromRecorder, which reloads the
                // base data, the state browser, the active tab and the live list.
                RefreshRecorderDataOnDemand();
            }
        }

        private void m_liveList_SelectionChanged(object sender, TreeViewEventArgs e)
        {
            // Clearing m_properties makes the next Update call SetData instead of Refresh. The
            // property grids are shared between node types (pgInfo shows segment, master or slave
            // info), so after a selection change the grid must be bound to the new node's property
            // list.
            m_properties = null;
            // The state browser follows every selection, including moves within the same node
            // type, before any tab is updated.
            slaveStatesRecBrowserControl.RefreshLogBrowser(liveListViewerControl.SelectedNode.Text, liveListViewerControl.SelectedItemAddress);

            // Tree depth decides the node type: 0 is the segment, 1 a master, 2 a slave. Deeper
            // nodes keep the current state and still rebuild its pages below.
            if (e.Node.Level == 0) //is segment
            {
                // Staying within the same node type keeps the current tab pages and selected tab;
                // only the data is reloaded for the newly selected node.
                if (m_tabControlState is TabControlStateSegment)
                {
                    m_tabControlState.Update();
                    return;
                }
                // A new state starts with the enum's default tab subset; the subset is set from
                // the selected page's Tag further down.
                m_tabControlState = new TabControlStateSegment(this);
            }
            else if (e.Node.Level == 1) //is master
            {
                if (m_tabControlState is TabControlStateMaster)
                {
                    m_tabControlState.Update();
                    return;
                }
                m_tabControlState = new TabControlStateMaster(this);
            }
            else if (e.Node.Level == 2) //is slave
            {
                if (m_tabControlState is TabControlStateSlave)
                {
                    m_tabControlState.Update();
                    return;
                }
                m_tabControlState = new TabControlStateSlave(this);
            }

            // The state is assigned before its tab pages are built, because TranslateSlaveTabPages
            // and the tab control's Selected handler both read m_tabControlState while pages are
            // added and selected.
            m_tabControlState.ShowTabPages();

            if (tcDiagnoseContent.SelectedTab != null)
            {
                // ShowTabPages has just selected tpInfo, so the subset comes from the Tag set in
                // InitializeTabControl. Every page added to the control needs a Subset tag, or
                // this cast throws.
                m_tabControlState.DeviceSubset = (Subset)tcDiagnoseContent.SelectedTab.Tag;
                // This Update runs with m_properties already null, so the Info grid is bound with
                // SetData to the new node's list.
                m_tabControlState.Update();
                // Focus goes back to the live list so keyboard navigation stays in the node tree.
                liveListViewerControl.Focus();
            }
        }

        #region IUseModeProvider Members

        /// <summary>
        /// The three use-mode members have empty bodies, so a change of use mode alters nothing in
        /// this viewer.
        /// </summary>
        public void ApplyStandardMode()
        {
        }

        public void ApplyExpertMode()
        {
        }

        public void ApplyTroubleShootingMode()
        {
        } 

        #endregion

        public override void Translate()
        {
            // The base translation runs first, then the live list, the viewer's own buttons and
            // menu items, and finally the active state's captions and data.
            base.Translate();

            liveListViewerControl.Translate();

            tsBtnAvailableLogFiles.ToolTipText = Resources.Translation.DiagvwLogFAvailableLogFiles;
            tsBtnBC4x0ReportSettings.ToolTipText = Resources.Translation.BC4x0StgTitle;

            // The Save captions are relabelled only for recording files, which is the only case
            // where those items save a recording.
            if (!(DocumentInfo is IToolInfo))
            {
                // Same document test as in OnDocumentInfoChanged: the cast applies to every
                // document that is not a tool.
                string fileExtension = ((DocumentInfoFile)DocumentInfo).File.FileInfo.Extension;

                if (m_recorderChannel != null && m_recorderChannel.ChannelDefinition != null &&
                    m_recorderChannel.ChannelDefinition.RecordFileExtension == fileExtension)
                {
                    tsMenuItemMeasurementSave.Text = Resources.Translation.FrvwTsbSaveTlt;
                    tsMenuItemMeasurementSave.ToolTipText = Resources.Translation.FrvwTsbSaveTlt;
                    // The network-state Save button gets the plain Save caption for recordings,
                    // matching SaveNetworkState, which saves recordings through SaveRecordingFile.
                    tsBtnMainSaveNetworkState.Text = Resources.Translation.FrvwTsbSaveTlt;
                    tsBtnMainSaveNetworkState.ToolTipText = Resources.Translation.FrvwTsbSaveTlt;
                }
            }


            // The report menu item and the report button share the same caption resource.
            tsMenuItemMeasurementReport.Text = Resources.Translation.BC4x0StgTitle;
            tsMenuItemDiagMeasurement.Text = TorsaZo.Resources.Translation.MainMnuMeasurementTxt;
            tsMenuItemMeasurementLogFiles.Text = TorsaZo.Resources.Translation.MainMnuMeasurementAvailableLogFilesTxt;

            tsMenuItemDiagMeasurement.ToolTipText = TorsaZo.Resources.Translation.MainMnuMeasurementTlt;
            tsMenuItemMeasurementReport.ToolTipText = Resources.Translation.BC4x0StgTitle;
            tsMenuItemMeasurementLogFiles.ToolTipText =
                    TorsaZo.Resources.Translation.MainMnuMeasurementNewTestLocationTlt;

            // Update follows Translate because several shown values are resource strings, such as
            // the slave state or NotDetected, and they are only re-read when the data is written
            // again.
            if (m_tabControlState != null)
            {
                m_tabControlState.Translate();
                m_tabControlState.Update();
            }

            // Set outside the state check, so the copy time caption is translated even before any
            // node has been selected.
            tsCopyTime.Text = Resources.Translation.DiagvwCopyTime;
        }

        #endregion

        //---------------------------
        // Init ToolStrip and Device
        //---------------------------
        #region InitToolstrip and DeviceState

        private void InitializeToolStrip()
        {
            // These assignments replace the images that the designer loaded for both buttons.
            tsBtnAvailableLogFiles.Image = Resources.Images.AvailableLogFiles;
            tsBtnBC4x0ReportSettings.Image = TorsaZo.Resources.Images.ReportSettings;
        }

        /// <summary>
        /// Links each page to an icon through its ImageKey and to a Subset through its Tag.
        /// </summary>
        private void InitializeTabControl()
        {
            // These keys are the ImageKey names used just below; a page whose key has no image
            // here shows no icon.
            imgListTabPages.Images.Add("Info", Resources.Images.Info);
            imgListTabPages.Images.Add("Error", Resources.Images.Error);
            imgListTabPages.Images.Add("Configuration", Resources.Images.Configuration);
            imgListTabPages.Images.Add("Parameters", Resources.Images.Parameters);
            imgListTabPages.Images.Add("Cyclic", Resources.Images.Cyclic);
            imgListTabPages.Images.Add("Acyclic", Resources.Images.Acyclic);
            imgListTabPages.Images.Add("Diagnosis", Resources.Images.Diagnosis);
            imgListTabPages.Images.Add("Statistics", Resources.Images.Statistics);

            // ImageKey is looked up in tcDiagnoseContent.ImageList, which the designer set to
            // imgListTabPages, so each key must match a name added above exactly.
            tpInfo.ImageKey = "Info";
            tpFrameErrors.ImageKey = "Error";
            tpConfiguration.ImageKey = "Configuration";
            tpParameters.ImageKey = "Parameters";
            tpCyclicIO.ImageKey = "Cyclic";
            tpAcyclicIO.ImageKey = "Acyclic";
            tpDiagnosis.ImageKey = "Diagnosis";
            tpStatistics.ImageKey = "Statistics";


            // The tab selection handlers cast these tags back to Subset, so any new page must get
            // one here.
            tpInfo.Tag = Subset.Info;
            // Example: a click on Frame Errors hands Subset.FrameErrors to the handler, which the
            // segment state maps to UpdateSegmentFrameErrors.
            tpFrameErrors.Tag = Subset.FrameErrors;
            tpConfiguration.Tag = Subset.Configuration;
            tpParameters.Tag = Subset.Parameters;
            tpCyclicIO.Tag = Subset.CyclicIO;
            tpAcyclicIO.Tag = Subset.AcyclicIO;
            tpDiagnosis.Tag = Subset.Diagnosis;
            tpStatistics.Tag = Subset.Statistics;
        }

        public override bool IsMeasurementStarted()
        {
            // True only while an offline measurement runs without an advanced measurement
            // alongside it.
            if (m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Diagnose) &&
                !m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Topology))
            {
                // Example: a running offline measurement with no Topology measurement gives true;
                // the same state with Topology also running gives false.
                return true;
            }

            return false;
        } 
        #endregion

        //--------------------------
        // Measurement Action Triggers
        //--------------------------
        #region Measurement Action Triggers

        public void StartOfflineMeasurement()
        {
            // The diagnosis is started before the base measurement. If StartDiagnose throws, the
            // base start is skipped and the start reference is not re-read. Errors are logged and
            // shown to the user, never rethrown.
            try
            {
                m_recorderChannel.StartDiagnose();

                base.StartOfflineMeasurement();

                // Read only after both starts have succeeded, so the diagnosis history and acyclic
                // timestamps are measured from this run.
                m_measurementStartDate = m_recorderChannel.GetDiagStartTimeReference();
            }
            catch (RecorderChannelException recorderChannelException)
            {
                // The channel exception is logged at error level, and the message shown to the
                // user includes its text.
                m_logger.Publish(recorderChannelException, ExceptionTraceLevel.Error, TraceClass.BCTraceRecorderLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption,
                    TorsaZo.Resources.Translation.MsgRecorderChannelExFormat(recorderChannelException.Message));
            }
            catch (Exception exception)
            {
                // Any other exception shows only a generic message; its details go to the log
                // alone.
                m_logger.Publish(exception, ExceptionTraceLevel.Error, TraceClass.BCTraceRecorderLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
            }
        }

        public override void StopOfflineMeasurement()
        {
            try
            {
                // RunningMeasurement is tested as a bit set, so the stop runs whenever the offline
                // bit is on, whatever else is running.
                if ((m_recorderChannel.RunningMeasurement & RunningMeasurement.Diagnose) != 0)
                {
                    // StopDiagnose runs before the base stop, the same order as in the start.
                    m_recorderChannel.StopDiagnose();

                    // When the bit is clear, neither the channel nor the base is told to stop.
                    base.StopOfflineMeasurement();
                }
            }
            catch (RecorderChannelException recorderChannelException)
            {
                m_logger.Publish(recorderChannelException, ExceptionTraceLevel.Error, TraceClass.BCTraceRecorderLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption,
                    TorsaZo.Resources.Translation.MsgRecorderChannelExFormat(recorderChannelException.Message));
            }
            catch (Exception exception)
            {
                m_logger.Publish(exception, ExceptionTraceLevel.Error, TraceClass.BCTraceRecorderLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
            }
        }

        public override void StartOnlineMeasurement()
        {
            // The station statistics are reset first, even when no measurement is started below.
            segStationStatisticsControl.Initialize();

            // Only a device tool starts an online measurement; for a file document the method ends
            // after the statistics reset.
            IToolInfo toolInfo = DocumentInfo as IToolInfo;
            
            // Without an opened device tool nothing is started. A BC400PA on an RS485 channel gets
            // the signal level measurement; every other combination gets the signal measurement.
            if (m_recorderChannel != null && toolInfo != null && toolInfo.Tool != null && toolInfo.Tool.DeviceDescriptor != null)
            {
                // ChannelType DP together with the device id DIAGDEV_HW_TYPE_BC_400_PB selects the
                // signal level path; StopOnlineMeasurement and SetButtonState make the same test.
                if (m_recorderChannel.ChannelDefinition.ChannelType == DEVICE_CHANNEL_TYPE.DP && toolInfo.Tool.DeviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_400_PB)
                {
                    base.StartOnlineProtocolSignalLevelMeasurement();
                }
                else
                {
                    base.StartOnlineProtocolSignalMeasurement();
                }
            }
        }

        public override void StopOnlineMeasurement()
        {
            try
            {
                // Same tool check as in StartOnlineMeasurement; for a file document nothing is
                // stopped.
                IToolInfo toolInfo = DocumentInfo as IToolInfo;

                if (m_recorderChannel != null && toolInfo != null && toolInfo.Tool != null && toolInfo.Tool.DeviceDescriptor != null)
                {
                    // Mirrors the choice made in StartOnlineMeasurement and only stops a
                    // measurement the channel says it provides.
                    if (m_recorderChannel.ChannelDefinition.ChannelType == DEVICE_CHANNEL_TYPE.DP && toolInfo.Tool.DeviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_400_PB)
                    {
                        // ProvidesMeasurement guards each stop call, so a channel without that
                        // measurement goes straight on to StopDiagnose.
                        if (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.SignalLevel))
                        {
                            m_recorderChannel.StopSignalLevel();   
                        }
                    }
                    else
                    {
                        if (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.SignalQuality))
                        {
                            m_recorderChannel.StopSignalQuality();    
                        }
                    }

                    // In both paths the diagnosis stops after the signal measurement and before
                    // the base stop.
                    m_recorderChannel.StopDiagnose();

                    base.StopOnlineMeasurement();

                    // The stop reference is read once the base stop has returned.
                    m_measurementStopDate = m_recorderChannel.GetDiagStopTimeReference();
                }
            }
            catch (RecorderChannelException recorderChannelException)
            {
                m_logger.Publish(recorderChannelException, ExceptionTraceLevel.Error, TraceClass.BCTraceRecorderLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption,
                    TorsaZo.Resources.Translation.MsgRecorderChannelExFormat(recorderChannelException.Message));
            }
            catch (Exception exception)
            {
                m_logger.Publish(exception, ExceptionTraceLevel.Error, TraceClass.BCTraceRecorderLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
            }
        }
        #endregion

        //--------------
        // Data Update 
        //--------------
        #region Data Update
        
        protected override void RefreshDataFromRecorder()
        {
            // Base data comes first, then the slave state browser and the active tab, and the live
            // list last. SelectedNode.Text is read, so a node must be selected in the live list.
            base.RefreshDataFromRecorder();

            // As in the selection handler, the log browser is refreshed with the selected node's
            // text and address before the tab data.
            slaveStatesRecBrowserControl.RefreshLogBrowser(liveListViewerControl.SelectedNode.Text, liveListViewerControl.SelectedItemAddress);

            // Null until the first selection, in which case no tab data is loaded.
            if (m_tabControlState != null)
            {
                m_tabControlState.Update();
            }

            // The live list is refreshed last, after the tab data for the current selection has
            // been read.
            liveListViewerControl.RefreshLiveList();
        }

        public override void RefreshRecorderDataOnDemand()
        {
            // Entry point for the station list handler and for OnActionStopped.
            RefreshDataFromRecorder();
        } 
        #endregion


        //-------------
        // File Menu
        //-------------
        #region File Menu

        private void ShowBC4x0Report()
        {
            // Both branches below assign a report object, online for a device tool and offline for
            // a file.
            ReportInfo reportInfo = null;
            IToolInfo toolInfo = DocumentInfo as IToolInfo;
            // A device tool gives an online report built on the tool; an opened file gives an
            // offline report built on the file.
            if (toolInfo != null && toolInfo.Tool != null && toolInfo.Tool.DeviceDescriptor != null)
            {
                reportInfo = new ReportInfoOnline(m_recorderChannel, true, toolInfo.Tool);
            }
            else
            {
                reportInfo = new ReportInfoOffline(m_recorderChannel, true, TorsaZoFile);
            }

            if (reportInfo != null)
            {
                // BC6x0 devices use the named report, with the BC7x0 PA name as its variant. The
                // dialog opens only if a report was created for this kind of document.
                if (IsBC6x0Report(reportInfo))
                {
                    ViewerReport viewerReport = null;
                    ReportLink link = new ReportLink();
                    // Example: a report info for which IsBC7x0PAReport is true gets the name
                    // "BC7x0Report"; any other BC6x0 report gets "BC6x0Report".
                    link.reportName = IsBC7x0PAReport(reportInfo) ? "BC7x0Report" : "BC6x0Report";

                    if (reportInfo is ReportInfoOnline)
                    {
                        // Online reports use the tool and the channel type; snapshot reports use
                        // the opened file.
                        viewerReport = ReportsManager.Instance.CreateOnlineReport(link, toolInfo.Tool, m_recorderChannel.ChannelDefinition.ChannelType);
                    }
                    else if (reportInfo is ReportInfoOffline)
                    {
                        viewerReport = ReportsManager.Instance.CreateSnapshotFileReport(link, TorsaZoFile);
                    }

                    // If the manager returns null, no dialog is shown.
                    if (viewerReport != null)
                    {
                        // The using block disposes the settings form once the modal dialog closes.
                        using (ReportSettingsForm reportSettingsForm = new ReportSettingsForm(viewerReport))
                        {
                            reportSettingsForm.ShowDialog();
                        }
                    }
                }
                else
                { 
                    // This path builds its report directly from reportInfo rather than through
                    // ReportsManager.
                    BC4x0SettingsViewerReport viewerReport = new BC4x0SettingsViewerReport();
                    viewerReport.ReportInfo = reportInfo;
                    // The BC4x0 settings dialog opens only when the report initializes
                    // successfully.
                    if (viewerReport.Initialize())
                    {
                        using (ReportSettingsForm reportSettingsForm = new ReportSettingsForm(viewerReport))
                        {
                            reportSettingsForm.ShowDialog();
                        }
                    }
                }
            }
        }

        private void SaveRecordingFile()
        {
            // The using block disposes the dialog whether or not the user saved.
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                // RecordFileExtension is compared elsewhere with FileInfo.Extension, so it carries
                // its leading dot.
                string fileExtension = m_recorderChannel.ChannelDefinition.RecordFileExtension;

                // The file name prefix is the tool's network name, else the name of the directory
                // two levels above the opened file, else "network".
                string prefix = "network";

                // Example: for a file document at Line1/records/run.ext the parent directory is
                // records and its parent Line1, so the prefix is "Line1"; without a grandparent
                // directory it stays "network".
                IToolInfo toolInfo = DocumentInfo as IToolInfo;
                if (toolInfo != null && toolInfo.Tool != null && toolInfo.Tool.DeviceDescriptor != null && 
                    toolInfo.Tool.AssignedNetwork != null)
                {
                    prefix = toolInfo.Tool.AssignedNetwork.Name;
                }
                else
                {
                    TorsaZoDirectory parentDir = TorsaZoFile.ParentDirectory.Parent;
                    if (parentDir != null)
                    {
                        prefix = parentDir.DirectoryInfo.Name;
                    }
                }

                // RestoreDirectory makes the dialog put the current directory back when it closes.
                saveFileDialog.RestoreDirectory = true;

                // The filter text comes from a translated format with the record extension filled
                // in.
                saveFileDialog.Filter = Resources.Translation.FrvwSaveRecFilesFilteringMsgFormat(fileExtension);
                // DefaultExt is added when the user types a name without an extension.
                saveFileDialog.DefaultExt = fileExtension;
                // Example: prefix "Line1" and extension ".ext" give "Line1.<timestamp>.ext". A dot
                // joins the prefix and the timestamp, and the extension brings its own dot.
                saveFileDialog.FileName = string.Format("{0}.{1}{2}", prefix,
                    TorsaZoConfiguration.TimeStampForFileName, fileExtension);

                // The records directory is offered as the start folder only when it exists;
                // otherwise the dialog chooses its own.
                if (m_recorderChannel.RecordsDirectory.DirectoryInfo.Exists)
                {
                    saveFileDialog.InitialDirectory = m_recorderChannel.RecordsDirectory.DirectoryInfo.FullName;
                }

                // A cancelled dialog writes nothing and leaves the cursor alone.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Repaints the area the dialog covered before the wait cursor is shown and the
                    // save starts.
                    Refresh();
                    // The previous cursor is kept so it can be put back after the save.
                    var previousCursor = Cursor;
                    Cursor = Cursors.WaitCursor;
                    // An empty name writes nothing, but the cursor is still restored below.
                    if (saveFileDialog.FileName != "")
                    {
                        // An existing file is deleted first, so SaveInstantBuffer never meets a
                        // file of that name; the dialog has already asked about overwriting.
                        if (File.Exists(saveFileDialog.FileName))
                        {
                            File.Delete(saveFileDialog.FileName);
                        }

                        // Writes the channel's instant buffer to the chosen path.
                        m_recorderChannel.SaveInstantBuffer(saveFileDialog.FileName);

                    }
                    Cursor = previousCursor;
                }
            }
        }

        #endregion

        #region Update Slave/Master

        internal void UpdateSegmentInfo()
        {
            // A missing channel or a null segment result leaves the grid as it was.
            if (m_recorderChannel == null)
                return;

            // The segment info takes no address; it describes the whole segment.
            DiagnoseSegmentInfo diagnoseSegmentInfo = m_recorderChannel.GetDiagnoseSegmentInfo();
            if (diagnoseSegmentInfo != null && m_diagnoseViewerData != null)
            {
                // Each key names an entry in the SegmentInfo property list; the *Data() calls
                // return formatted values, while plain properties are stored as they come.
                m_diagnoseViewerData.SegmentInfo["SI_BAUD_RATE"].Value =
                    diagnoseSegmentInfo.BaudrateData();
                m_diagnoseViewerData.SegmentInfo["SI_BUS_CYCLE_NUMBER"].Value =
                    diagnoseSegmentInfo.BusCycleNumberData();
                m_diagnoseViewerData.SegmentInfo["SI_BUS_CYCLE_DURATION"].Value =
                    diagnoseSegmentInfo.BusCycleDurationData();
                m_diagnoseViewerData.SegmentInfo["SI_MIN_AVG_MAX_BUS_CYCLE"].Value =
                    diagnoseSegmentInfo.MinAvgMaxCycleDuration();
                m_diagnoseViewerData.SegmentInfo["SI_TOTAL_NUMBER_MASTERS"].Value =
                    diagnoseSegmentInfo.TotalNumberOfMasters;
                m_diagnoseViewerData.SegmentInfo["SI_TOTAL_NUMBER_SLAVES"].Value =
                    diagnoseSegmentInfo.TotalNumberOfSlaves;
                m_diagnoseViewerData.SegmentInfo["SI_SLAVES_NOT_RESPONDING"].Value =
                    diagnoseSegmentInfo.SlavesNotResponding;
                m_diagnoseViewerData.SegmentInfo["SI_SLAVES_WITH_DIAGNOSTICS"].Value =
                    diagnoseSegmentInfo.SlavesWithDiagnostics;
                m_diagnoseViewerData.SegmentInfo["SI_STATIONS_NOT_IN_DP_CYCLE"].Value =
                    diagnoseSegmentInfo.StationsNotInDPCycle;
                m_diagnoseViewerData.SegmentInfo["SI_SEGMENT_NAME"].Value =
                    diagnoseSegmentInfo.SegmentName;
                // The test location comes from the channel, not from the segment info.
                m_diagnoseViewerData.SegmentInfo["SI_TEST_LOCATION"].Value =
                    m_recorderChannel.GetLastUsedMesId();
                m_diagnoseViewerData.SegmentInfo["SI_RETRY_COUNTER"].Value =
                    diagnoseSegmentInfo.RetryCounter;
                m_diagnoseViewerData.SegmentInfo["SI_DIAG_COUNTER"].Value =
                    diagnoseSegmentInfo.DiagCounter;
                m_diagnoseViewerData.SegmentInfo["SI_RESTART_COUNTER"].Value =
                    diagnoseSegmentInfo.RestartCounter;

                // m_properties is null after a selection, tab or settings change, and only then is
                // the grid bound to the list with SetData. Later calls only repaint, which relies
                // on the grid still holding this same list whose values were overwritten above.
                if (m_properties == null)
                {
                    pgInfo.SetData(m_diagnoseViewerData.SegmentInfo.Properties);
                    m_properties = m_diagnoseViewerData.SegmentInfo.Properties;
                }
                else
                {
                    // The grid already holds this list, so a repaint shows the values written
                    // above.
                    pgInfo.Refresh();
                }
            }
        }

        internal void UpdateSegmentFrameErrors()
        {
            // All seventeen counters are copied into the list unformatted, as the channel reports
            // them.
            DiagnoseSegmentFrameErrors diagnoseSegmentFrameErrors = m_recorderChannel.GetDiagnoseSegmentFrameErrors();

            m_diagnoseViewerData.SegmentErrorFrames["SE_SPIKE_COUNTER"].Value =
                diagnoseSegmentFrameErrors.SpikeCounter;
            m_diagnoseViewerData.SegmentErrorFrames["SE_BIT_ERROR_COUNTER"].Value =
                diagnoseSegmentFrameErrors.BitErrorCounter;
            m_diagnoseViewerData.SegmentErrorFrames["SE_PARITY_ERROR_COUNTER"].Value =
                diagnoseSegmentFrameErrors.ParityErrorCounter;
            m_diagnoseViewerData.SegmentErrorFrames["SE_STOP_BIT_ERROR_COUNTER"].Value =
                diagnoseSegmentFrameErrors.StopBitErrorCounter;
            m_diagnoseViewerData.SegmentErrorFrames["SE_SLIP_ERROR_COUNTER"].Value =
                diagnoseSegmentFrameErrors.SlipErrorCounter;
            m_diagnoseViewerData.SegmentErrorFrames["SE_WRONG_SAE_BIT_COUNTER"].Value =
                diagnoseSegmentFrameErrors.WrongSAEBitCounter;
            m_diagnoseViewerData.SegmentErrorFrames["SE_WRONG_DAE_BIT_COUNTER"].Value =
                diagnoseSegmentFrameErrors.WrongDAEBitCounter;
            m_diagnoseViewerData.SegmentErrorFrames["SE_AE_BIT_AT_SSAP_COUNTER"].Value =
                diagnoseSegmentFrameErrors.AEBitAtSSAPCounter;
            m_diagnoseViewerData.SegmentErrorFrames["SE_AE_BIT_AT_DSAP_COUNTER"].Value =
                diagnoseSegmentFrameErrors.AEBitAtDSAPCounter;
            m_diagnoseViewerData.SegmentErrorFrames["SE_WRONG_SD_COUNTER"].Value =
                diagnoseSegmentFrameErrors.WrongSDCounter;
            m_diagnoseViewerData.SegmentErrorFrames["SE_WRONG_FCS_COUNTER"].Value =
                diagnoseSegmentFrameErrors.WrongFCSCounter;
            m_diagnoseViewerData.SegmentErrorFrames["SE_WRONG_ED_COUNTER"].Value =
                diagnoseSegmentFrameErrors.WrongEDCounter;
            m_diagnoseViewerData.SegmentErrorFrames["SE_FRAME_TOO_SHORT_COUNTER"].Value =
                diagnoseSegmentFrameErrors.FrameTooShortCounter;
            m_diagnoseViewerData.SegmentErrorFrames["SE_FRAME_TOO_LONG_COUNTER"].Value =
                diagnoseSegmentFrameErrors.FrameTooLongCounter;
            m_diagnoseViewerData.SegmentErrorFrames["SE_WRONG_SDR_COUNTER"].Value =
                diagnoseSegmentFrameErrors.WrongSDRCounter;
            m_diagnoseViewerData.SegmentErrorFrames["SE_WRONG_LER_COUNTER"].Value =
                diagnoseSegmentFrameErrors.WrongLERCounter;
            m_diagnoseViewerData.SegmentErrorFrames["SE_NO_SYNC_TIME_COUNTER"].Value =
                diagnoseSegmentFrameErrors.NoSyncTimeCounter;

            // Same bind-or-repaint rule as the other grids, here for pgFrameErrors.
            if (m_properties == null)
            {
                pgFrameErrors.SetData(m_diagnoseViewerData.SegmentErrorFrames.Properties);
                m_properties = m_diagnoseViewerData.SegmentErrorFrames.Properties;
            }
            else
            {
                pgFrameErrors.Refresh();
            }
        }

        /// <summary>
        /// This tab uses the station statistics control rather than a property grid, so
        /// m_properties is not involved.
        /// </summary>
        internal void UpdateSegmentStationStatistics()
        {
            // The station statistics are passed to the control as a whole, and the control does
            // its own display.
            segStationStatisticsControl.UpdateStationStatistics(m_recorderChannel.GetDiagnoseSegmentStationStatistics());
        }

        internal void UpdateMasterInfo()
        {
            // The master is looked up by the address selected in the live list.
            DiagnoseMasterInfo diagnoseMasterInfo =
                m_recorderChannel.GetDiagnoseMasterInfo(liveListViewerControl.SelectedItemAddress);

            m_diagnoseViewerData.MasterInfo["MI_STATION_TYPE"].Value = diagnoseMasterInfo.StationTypeData();
            m_diagnoseViewerData.MasterInfo["MI_MASTER_NAME"].Value = diagnoseMasterInfo.MasterName;
            m_diagnoseViewerData.MasterInfo["MI_STATION_ADDRESS"].Value =
                diagnoseMasterInfo.StationAddress;
            m_diagnoseViewerData.MasterInfo["MI_VENDOR"].Value = diagnoseMasterInfo.Vendor;
            m_diagnoseViewerData.MasterInfo["MI_MODEL"].Value = diagnoseMasterInfo.Model;
            m_diagnoseViewerData.MasterInfo["MI_POLL_CYCLE_DURATION"].Value =
                diagnoseMasterInfo.PollCycleDurationData();
            m_diagnoseViewerData.MasterInfo["MI_MIN_AVG_MAX_POLL_CYCLE"].Value =
                diagnoseMasterInfo.MinAvgMaxPollCycleDurationData();
            m_diagnoseViewerData.MasterInfo["MI_OPERATION_MODE"].Value =
                diagnoseMasterInfo.OperationModeData();
            m_diagnoseViewerData.MasterInfo["MI_IDLE_TIME_1"].Value = diagnoseMasterInfo.IdleTime1Data();
            m_diagnoseViewerData.MasterInfo["MI_IDLE_TIME_2"].Value = diagnoseMasterInfo.IdleTime2Data();
            m_diagnoseViewerData.MasterInfo["MI_SLOT_TIME"].Value = diagnoseMasterInfo.SlotTimeData();
            // HSA is stored unformatted, like the name, address, vendor and model.
            m_diagnoseViewerData.MasterInfo["MI_HSA"].Value = diagnoseMasterInfo.HSA;

            // pgInfo is shared with segment and slave info; after a selection m_properties is
            // null, so the master list replaces whatever was bound before.
            if (m_properties == null)
            {
                pgInfo.SetData(m_diagnoseViewerData.MasterInfo.Properties);
                m_properties = m_diagnoseViewerData.MasterInfo.Properties;
            }
            else
            {
                pgInfo.Refresh();
            }
        }

        internal void UpdateSlaveInfo()
        {
            // Looked up by the live-list address, like every slave update method.
            DiagnoseSlaveInfo diagnoseSlaveInfo =
                m_recorderChannel.GetDiagnoseSlaveInfo(liveListViewerControl.SelectedItemAddress);

            m_diagnoseViewerData.SlaveInfo["SLI_SLAVE_TYPE"].Value = diagnoseSlaveInfo.SlaveTypeData();
            m_diagnoseViewerData.SlaveInfo["SLI_SLAVE_NAME"].Value =
                diagnoseSlaveInfo.SlaveName;
            m_diagnoseViewerData.SlaveInfo["SLI_STATION_ADDRESS"].Value =
                diagnoseSlaveInfo.StationAddress;
            m_diagnoseViewerData.SlaveInfo["SLI_VENDOR"].Value = diagnoseSlaveInfo.Vendor;
            m_diagnoseViewerData.SlaveInfo["SLI_MODEL"].Value = diagnoseSlaveInfo.Model;
            m_diagnoseViewerData.SlaveInfo["SLI_GSD_FILE"].Value = diagnoseSlaveInfo.GSDFile;
            // The ident numbers are read into locals because they are both compared and displayed.
            string prmIdentNumberData = diagnoseSlaveInfo.PrmIdentNumberData();
            string realIdentNumberData = diagnoseSlaveInfo.RealIdentNumberData();
            // Both ident numbers are highlighted only when both were detected and they differ; if
            // either is missing or they match, the colors are reset.
            if (prmIdentNumberData != TorsaZo.Resources.Translation.NotDetected &&
                realIdentNumberData != TorsaZo.Resources.Translation.NotDetected &&
                prmIdentNumberData != realIdentNumberData)
            {
                // Example: two detected ident numbers that differ both get the wrong-value color;
                // if either reads NotDetected, or both are equal, both colors are reset.
                m_diagnoseViewerData.SlaveInfo["SLI_PRM_IDENT_NUMBER"].WrongValueColor();
                m_diagnoseViewerData.SlaveInfo["SLI_REAL_IDENT_NUMBER"].WrongValueColor();
            }
            else
            {
                m_diagnoseViewerData.SlaveInfo["SLI_PRM_IDENT_NUMBER"].ResetColor();
                m_diagnoseViewerData.SlaveInfo["SLI_REAL_IDENT_NUMBER"].ResetColor();
            }

            // The colors are set before the values are written, and both show after the SetData or
            // Refresh at the end.
            m_diagnoseViewerData.SlaveInfo["SLI_PRM_IDENT_NUMBER"].Value =
                prmIdentNumberData;
            m_diagnoseViewerData.SlaveInfo["SLI_REAL_IDENT_NUMBER"].Value =
                realIdentNumberData;
            // The state enum's name is used as a resource key, so the text follows the current
            // language; this is why Translate runs Update again.
            m_diagnoseViewerData.SlaveInfo["SLI_STATE"].Value =
                TranslationHelper.GetResourceString(TorsaZo.Resources.Translation.ResourceManager, diagnoseSlaveInfo.State.ToString());
            m_diagnoseViewerData.SlaveInfo["SLI_MASTER_ADDRESS"].Value =
                diagnoseSlaveInfo.MasterAddressData();
            m_diagnoseViewerData.SlaveInfo["SLI_BUS_CYCLE_NUMBER"].Value =
                diagnoseSlaveInfo.BusCycleNumberData();
            m_diagnoseViewerData.SlaveInfo["SLI_POLL_CYCLE_NUMBER"].Value =
                diagnoseSlaveInfo.PollCycleNumberData();
            m_diagnoseViewerData.SlaveInfo["SLI_LAST_STATION_DELAY"].Value =
                diagnoseSlaveInfo.LastStationDelayData();
            m_diagnoseViewerData.SlaveInfo["SLI_STATION_DELAY_TIME"].Value =
                diagnoseSlaveInfo.StationDelayData();

            // The slave list replaces the segment or master list in pgInfo after any selection,
            // because m_properties is null then.
            if (m_properties == null)
            {
                pgInfo.SetData(m_diagnoseViewerData.SlaveInfo.Properties);
                m_properties = m_diagnoseViewerData.SlaveInfo.Properties;
            }
            else
            {
                pgInfo.Refresh();
            }
        }

        internal void UpdateSlaveCyclicIO()
        {
            // The input and output blocks are filled the same way, from InputData and OutputData.
            DiagnoseSlaveCyclicIO diagnoseSlaveCyclicIO =
                m_recorderChannel.GetDiagnoseSlaveCyclicIO(liveListViewerControl.SelectedItemAddress);

            //---------
            // Input
            //---------
            m_diagnoseViewerData.SlaveCyclicIO["SLCIO_INPUT_DATA_LENGTH"].Value =
                diagnoseSlaveCyclicIO.InputData.DataLength;
            m_diagnoseViewerData.SlaveCyclicIO["SLCIO_INPUT_CFG_DATA_LENGTH"].Value =
                diagnoseSlaveCyclicIO.InputData.CfgDataLengthData();
            m_diagnoseViewerData.SlaveCyclicIO["SLCIO_INPUT_BUS_CYCLE_NUMBER"].Value =
                diagnoseSlaveCyclicIO.InputData.BusCycleNumberData();
            m_diagnoseViewerData.SlaveCyclicIO["SLCIO_INPUT_NUMBER_IO_CYCLES"].Value =
                diagnoseSlaveCyclicIO.InputData.NumberIOCyclesData();
            m_diagnoseViewerData.SlaveCyclicIO["SLCIO_INPUT_TIME_STAMP"].Value =
                diagnoseSlaveCyclicIO.InputData.TimeStampData();

            // A zero data length blanks the field, so bytes from a previously shown slave do not
            // remain on screen.
            if (diagnoseSlaveCyclicIO.InputData.DataLength > 0)
            {
                // DataArray is called only when there is data. Example: a length of 8 shows what
                // DataArray returns, while a length of 0 shows an empty field.
                m_diagnoseViewerData.SlaveCyclicIO["SLCIO_INPUT_DATA"].Value = diagnoseSlaveCyclicIO.InputData.DataArray();
            }
            else
            {
                m_diagnoseViewerData.SlaveCyclicIO["SLCIO_INPUT_DATA"].Value = string.Empty;
            }


            //----------
            // Output
            //----------
            m_diagnoseViewerData.SlaveCyclicIO["SLCIO_OUTPUT_DATA_LENGTH"].Value =
                diagnoseSlaveCyclicIO.OutputData.DataLength;
            m_diagnoseViewerData.SlaveCyclicIO["SLCIO_OUTPUT_CFG_DATA_LENGTH"].Value =
                diagnoseSlaveCyclicIO.OutputData.CfgDataLengthData();
            m_diagnoseViewerData.SlaveCyclicIO["SLCIO_OUTPUT_BUS_CYCLE_NUMBER"].Value =
                diagnoseSlaveCyclicIO.OutputData.BusCycleNumberData();
            m_diagnoseViewerData.SlaveCyclicIO["SLCIO_OUTPUT_NUMBER_IO_CYCLES"].Value =
                diagnoseSlaveCyclicIO.OutputData.NumberIOCyclesData();
            m_diagnoseViewerData.SlaveCyclicIO["SLCIO_OUTPUT_TIME_STAMP"].Value =
                diagnoseSlaveCyclicIO.OutputData.TimeStampData();

            if (diagnoseSlaveCyclicIO.OutputData.DataLength > 0)
            {
                m_diagnoseViewerData.SlaveCyclicIO["SLCIO_OUTPUT_DATA"].Value = diagnoseSlaveCyclicIO.OutputData.DataArray();
            }
            else
            {
                m_diagnoseViewerData.SlaveCyclicIO["SLCIO_OUTPUT_DATA"].Value = string.Empty;
            }

            // pgCyclicIO is bound only on the first update after m_properties was cleared.
            if (m_properties == null)
            {
                pgCyclicIO.SetData(m_diagnoseViewerData.SlaveCyclicIO.Properties);
                m_properties = m_diagnoseViewerData.SlaveCyclicIO.Properties;
            }
            else
            {
                pgCyclicIO.Refresh();
            }
        }

        internal void UpdateSlaveAcyclicIO()
        {
            // The acyclic data is read for the live-list address, and every field below comes from
            // its Msacc1Data.
            DiagnoseSlaveAcyclicIO diagnoseSlaveAcyclicIO =
                m_recorderChannel.GetDiagnoseSlaveAcyclicIO(liveListViewerControl.SelectedItemAddress);

            // The Msacc1Data state name is used as a resource key, like the slave state in
            // UpdateSlaveInfo.
            m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_STATE"].Value = TranslationHelper.GetResourceString(TorsaZo.Resources.Translation.ResourceManager, diagnoseSlaveAcyclicIO.Msacc1Data.State.ToString());
            m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_ALARM_ACK_POLL_COUNTER"].Value =
                diagnoseSlaveAcyclicIO.Msacc1Data.AlarmAckPollCounterData();

            //-----------------------
            // Alarm Acknowledge Req            
            //-----------------------
            if (diagnoseSlaveAcyclicIO.Msacc1Data.AlarmAckReqTimeStamp.Seconds > 0 ||
                diagnoseSlaveAcyclicIO.Msacc1Data.AlarmAckReqTimeStamp.NanoSeconds > 0)
            {
                // A telegram was recorded, so its time is formatted against m_measurementStartDate
                // and its fields are shown.
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_ALARM_ACK_REQ_TIME_STAMP"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.AlarmAckReqTimeStampData(m_measurementStartDate);
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_ALARM_ACK_REQ_SLOT_NUMBER"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.AlarmAckReqSlotNumberData();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_ALARM_ACK_REQ_TYPE"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.AlarmAckReqTypeData();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_ALARM_ACK_REQ_SPECIFIER"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.AlarmAckReqSpecifierData();
            }
            else
            {
                // Zero seconds and zero nanoseconds mean no such telegram was seen. The time is
                // left blank and the other fields read NotDetected, and the read and write blocks
                // below follow the same rule.
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_ALARM_ACK_REQ_TIME_STAMP"].Value =
                    string.Empty;
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_ALARM_ACK_REQ_SLOT_NUMBER"].Value =
                    DiagnoseUtils.NotDetected();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_ALARM_ACK_REQ_TYPE"].Value =
                    DiagnoseUtils.NotDetected();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_ALARM_ACK_REQ_SPECIFIER"].Value =
                    DiagnoseUtils.NotDetected();
            }

            //----------------
            // Alarm Acknowledge Res            
            //----------------
            if (diagnoseSlaveAcyclicIO.Msacc1Data.AlarmAckResTimeStamp.Seconds > 0 ||
                diagnoseSlaveAcyclicIO.Msacc1Data.AlarmAckResTimeStamp.NanoSeconds > 0)
            {
                // Example: a response stamp of 0 seconds and 500 nanoseconds counts as recorded,
                // since either part above zero is enough.
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_ALARM_ACK_RES_TIME_STAMP"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.AlarmAckResTimeStampData(m_measurementStartDate);
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_ALARM_ACK_RES_SLOT_NUMBER"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.AlarmAckResSlotNumberData();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_ALARM_ACK_RES_TYPE"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.AlarmAckResTypeData();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_ALARM_ACK_RES_SPECIFIER"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.AlarmAckResSpecifierData();
            }
            else
            {
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_ALARM_ACK_RES_TIME_STAMP"].Value =
                    string.Empty;
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_ALARM_ACK_RES_SLOT_NUMBER"].Value =
                    DiagnoseUtils.NotDetected();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_ALARM_ACK_RES_TYPE"].Value =
                    DiagnoseUtils.NotDetected();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_ALARM_ACK_RES_SPECIFIER"].Value =
                    DiagnoseUtils.NotDetected();
            }

            //---------------
            // Read Req            
            //---------------
            if (diagnoseSlaveAcyclicIO.Msacc1Data.ReadReqTimeStamp.Seconds > 0 ||
                diagnoseSlaveAcyclicIO.Msacc1Data.ReadReqTimeStamp.NanoSeconds > 0)
            {
                // Read requests show an index and a length where the alarm blocks show a type and
                // a specifier.
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_READ_REQ_TIME_STAMP"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.ReadReqTimeStampData(m_measurementStartDate);
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_READ_REQ_SLOT_NUMBER"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.ReadReqSlotNumberData();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_READ_REQ_INDEX"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.ReadReqIndexData();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_READ_REQ_LENGTH"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.ReadReqLengthData();
            }
            else
            {
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_READ_REQ_TIME_STAMP"].Value =
                    string.Empty;
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_READ_REQ_SLOT_NUMBER"].Value =
                    DiagnoseUtils.NotDetected();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_READ_REQ_INDEX"].Value =
                    DiagnoseUtils.NotDetected();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_READ_REQ_LENGTH"].Value =
                    DiagnoseUtils.NotDetected();
            }

            //---------------
            // Read Res            
            //---------------
            if (diagnoseSlaveAcyclicIO.Msacc1Data.ReadResTimeStamp.Seconds > 0 ||
                diagnoseSlaveAcyclicIO.Msacc1Data.ReadResTimeStamp.NanoSeconds > 0)
            {
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_READ_RES_TIME_STAMP"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.ReadResTimeStampData(m_measurementStartDate);
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_READ_RES_SLOT_NUMBER"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.ReadResSlotNumberData();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_READ_RES_INDEX"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.ReadResIndexData();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_READ_RES_LENGTH"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.ReadResLengthData();
            }
            else
            {
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_READ_RES_TIME_STAMP"].Value =
                    string.Empty;
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_READ_RES_SLOT_NUMBER"].Value =
                    DiagnoseUtils.NotDetected();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_READ_RES_INDEX"].Value =
                    DiagnoseUtils.NotDetected();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_READ_RES_LENGTH"].Value =
                    DiagnoseUtils.NotDetected();
            }

            //---------------
            // Write Req            
            //---------------
            if (diagnoseSlaveAcyclicIO.Msacc1Data.WriteReqTimeStamp.Seconds > 0 ||
                diagnoseSlaveAcyclicIO.Msacc1Data.WriteReqTimeStamp.NanoSeconds > 0)
            {
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_WRITE_REQ_TIME_STAMP"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.WriteReqTimeStampData(m_measurementStartDate);
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_WRITE_REQ_SLOT_NUMBER"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.WriteReqSlotNumberData();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_WRITE_REQ_INDEX"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.WriteReqIndexData();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_WRITE_REQ_LENGTH"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.WriteReqLengthData();
            }
            else
            {
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_WRITE_REQ_TIME_STAMP"].Value =
                    string.Empty;
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_WRITE_REQ_SLOT_NUMBER"].Value =
                    DiagnoseUtils.NotDetected();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_WRITE_REQ_INDEX"].Value =
                    DiagnoseUtils.NotDetected();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_WRITE_REQ_LENGTH"].Value =
                    DiagnoseUtils.NotDetected();
            }

            //---------------
            // Write Res            
            //---------------
            if (diagnoseSlaveAcyclicIO.Msacc1Data.WriteResTimeStamp.Seconds > 0 ||
                diagnoseSlaveAcyclicIO.Msacc1Data.WriteResTimeStamp.NanoSeconds > 0)
            {
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_WRITE_RES_TIME_STAMP"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.WriteResTimeStampData(m_measurementStartDate);
                // The write response block takes slot number, index and length straight from
                // WriteRes, without the *Data() formatting the other blocks use.
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_WRITE_RES_SLOT_NUMBER"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.WriteRes.SlotNumber;
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_WRITE_RES_INDEX"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.WriteRes.Index;
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_WRITE_RES_LENGTH"].Value =
                    diagnoseSlaveAcyclicIO.Msacc1Data.WriteRes.Length;
            }
            else
            {
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_WRITE_RES_TIME_STAMP"].Value =
                    string.Empty;
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_WRITE_RES_SLOT_NUMBER"].Value =
                    DiagnoseUtils.NotDetected();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_WRITE_RES_INDEX"].Value =
                    DiagnoseUtils.NotDetected();
                m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_WRITE_RES_LENGTH"].Value =
                    DiagnoseUtils.NotDetected();
            }

            // The counters and types below are written on every call, whether or not any telegram
            // was seen.
            m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_INVALID_REQUEST_COUNTER"].Value =
                diagnoseSlaveAcyclicIO.Msacc1Data.InvalidRequestCounterData();
            m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_INVALID_FDL_REQUEST_TYPE"].Value =
                diagnoseSlaveAcyclicIO.Msacc1Data.InvalidFdlRequestTypeData();
            m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_INVALID_DP_REQUEST_TYPE"].Value =
                diagnoseSlaveAcyclicIO.Msacc1Data.InvalidDpRequestTypeData();
            m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_INVALID_RESPONSE_COUNTER"].Value =
                diagnoseSlaveAcyclicIO.Msacc1Data.InvalidResponseCounterData();
            m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_INVALID_RESPONSE_TYPE"].Value =
                diagnoseSlaveAcyclicIO.Msacc1Data.InvalidResponseTypeData();
            m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_NEGATIVE_RESPONSE_COUNTER"].Value =
                diagnoseSlaveAcyclicIO.Msacc1Data.NegativeResponseCounterData();
            m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_NEGATIVE_RESPONSE_TYPE"].Value =
                diagnoseSlaveAcyclicIO.Msacc1Data.NegativeResponseTypeData();
            m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_RETRY_COUNTER"].Value =
                diagnoseSlaveAcyclicIO.Msacc1Data.RetryCounterData();
            m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_RETRIES_IN_POLL_CYCLE"].Value =
                diagnoseSlaveAcyclicIO.Msacc1Data.RetriesInPollCycleData();
            m_diagnoseViewerData.SlaveAcyclicIO["SLACIO_RETRIES_PER_POLL_CYCLE"].Value =
                diagnoseSlaveAcyclicIO.Msacc1Data.RetriesPerPollCycleData();

            // pgAcyclicIO follows the same bind-or-repaint rule as the other grids.
            if (m_properties == null)
            {
                pgAcyclicIO.SetData(m_diagnoseViewerData.SlaveAcyclicIO.Properties);
                m_properties = m_diagnoseViewerData.SlaveAcyclicIO.Properties;
            }
            else
            {
                pgAcyclicIO.Refresh();
            }
        }

        internal void UpdateSlaveParameters()
        {
            // The channel gets both the node text and the address; the returned TreeNodeInfo is
            // the root the tree mirrors.
            TreeNodeInfo paramInfo =
                m_recorderChannel.GetDiagnoseSlaveParameters(liveListViewerControl.SelectedNode.Text,
                                                             liveListViewerControl.SelectedItemAddress);

            // Nothing is done once the tree view is disposed.
            if (!tvParameters.IsDisposed)
            {
                // BeginUpdate and EndUpdate hold off repainting while the nodes are synchronized.
                tvParameters.BeginUpdate();

                // ExpandAll runs only when the root has just been created, so later refreshes keep
                // whatever the user collapsed. TopNode is saved and restored so that expanding
                // does not scroll the view.
                bool syncNodes = false;
                // The root is never removed here, so the count is 0 only on the first call; later
                // slaves reuse the same root.
                if (tvParameters.Nodes.Count == 0)
                {
                    // The tree has a single root, added empty on first use and filled from
                    // paramInfo.
                    tvParameters.Nodes.Add(new TreeNode());
                    syncNodes = true;
                }

                // SynchronizeTreeNode brings the existing root in line with paramInfo, and
                // TranslateTreeNode then runs over the whole root.
                TreeNodeInfoHelper.SynchronizeTreeNode(tvParameters.Nodes[0], paramInfo);
                TreeNodeInfoHelper.TranslateTreeNode<TreeNodeInfo>(tvParameters.Nodes[0]);

                if (syncNodes)
                {
                    // TopNode is the first visible node, read before ExpandAll can change it.
                    TreeNode selectedTreeNode = tvParameters.TopNode;
                    tvParameters.ExpandAll();
                    if (selectedTreeNode != null)
                    {
                        tvParameters.TopNode = selectedTreeNode;
                    }
                }

                tvParameters.EndUpdate();
            }
        }

        internal void UpdateSlaveConfiguration()
        {
            // Same node text and address arguments as for the parameters.
            TreeNodeInfo cfgInfo =
                m_recorderChannel.GetDiagnoseSlaveConfiguration(liveListViewerControl.SelectedNode.Text,
                                                                liveListViewerControl.SelectedItemAddress);

            if (!tvConfiguration.IsDisposed)
            {
                tvConfiguration.BeginUpdate();

                // The root is created once, as for the parameters tree, but this method never
                // calls ExpandAll on it.
                if (tvConfiguration.Nodes.Count == 0)
                {
                    tvConfiguration.Nodes.Add(new TreeNode());
                }

                TreeNodeInfoHelper.SynchronizeTreeNode(tvConfiguration.Nodes[0], cfgInfo);
                TreeNodeInfoHelper.TranslateTreeNode<TreeNodeInfo>(tvConfiguration.Nodes[0]);

                TreeNode selectedTreeNode = tvConfiguration.TopNode;
                if (selectedTreeNode != null)
                {
                    tvConfiguration.TopNode = selectedTreeNode;
                }

                tvConfiguration.EndUpdate();
            }
        }

        /// <summary>
        /// Example: a date node with three children shows only the first of them as the history
        /// root.
        /// </summary>
        internal void UpdateSlaveDiagnosisHistory(TreeNodeInfo timestampInfo)
        {
            // Null or childless input leaves the history view unchanged. Only the first child of
            // the given node is shown.
            if (timestampInfo == null ||
                timestampInfo.Nodes.Count == 0)
                return;
            timestampInfo = timestampInfo.Nodes[0];

            if (!tvDiagnosisHistory.IsDisposed)
            {
                tvDiagnosisHistory.BeginUpdate();

                bool syncNodes = false;
                // As with the parameters tree, the root is created once and expanded only then.
                if (tvDiagnosisHistory.Nodes.Count == 0)
                {
                    tvDiagnosisHistory.Nodes.Add(new TreeNode());
                    syncNodes = true;
                }

                // The history root is synchronized with the chosen child and translated on every
                // call.
                TreeNodeInfoHelper.SynchronizeTreeNode(tvDiagnosisHistory.Nodes[0], timestampInfo);
                TreeNodeInfoHelper.TranslateTreeNode<TreeNodeInfo>(tvDiagnosisHistory.Nodes[0]);

                if (syncNodes)
                {
                    TreeNode selectedTreeNode = tvDiagnosisHistory.TopNode;
                    tvDiagnosisHistory.ExpandAll();
                    if (selectedTreeNode != null)
                    {
                        tvDiagnosisHistory.TopNode = selectedTreeNode;
                    }
                }

                tvDiagnosisHistory.EndUpdate();
            }
        }

        /// <summary>
        /// Called from the AfterSelect handler and at the end of UpdateSlaveDiagnosis.
        /// </summary>
        internal void ShowSelectedDiagnosisHistory(TreeNode selectedTreeNode)
        {
            // The history pane is cleared when the chosen date node carries no TreeNodeInfo or has
            // no entries, so an old history does not stay next to a new date.
            bool clearTreeView = true;

            // The Tag holds the TreeNodeInfo that UpdateSlaveDiagnosis stored there; the as cast
            // yields null for any other tag.
            TreeNodeInfo diagInfo = selectedTreeNode.Tag as TreeNodeInfo;
            if (diagInfo != null)
            {
                if (diagInfo.Nodes.Count > 0)
                {
                    UpdateSlaveDiagnosisHistory(diagInfo);
                    clearTreeView = false;
                }
            }

            if (clearTreeView)
            {
                // Clearing is wrapped in BeginUpdate and EndUpdate like every other change to this
                // tree.
                tvDiagnosisHistory.BeginUpdate();
                tvDiagnosisHistory.Nodes.Clear();
                tvDiagnosisHistory.EndUpdate();
            }
        }

        internal void UpdateSlaveDiagnosis()
        {
            // The start reference is passed along with the node text and the address.
            TreeNodeInfo[] diagInfo =
                m_recorderChannel.GetDiagnoseSlaveHistory(liveListViewerControl.SelectedNode.Text,
                                                          m_measurementStartDate,
                                                          liveListViewerControl.SelectedItemAddress);

            tvDiagDates.BeginUpdate();

            TreeNode rootTreeNode = null;
            // The selection is read before any node is added or removed, so a removed node can be
            // spotted later through its TreeView property.
            TreeNode selectedNode = tvDiagDates.SelectedNode;
            // Each array element becomes one root node, matched by index.
            for (int i = 0; i < diagInfo.Length; ++i)
            {
                // Root nodes are reused by index and only added when missing; existing roots keep
                // their place and get new tags.
                if (tvDiagDates.Nodes.Count < (i + 1))
                {
                    tvDiagDates.Nodes.Add(new TreeNode());
                }

                // The root keeps its place and gets the new element as its tag.
                rootTreeNode = tvDiagDates.Nodes[i];
                // insert tag and translation process
                tvDiagDates.Nodes[i].Tag = diagInfo[i];

                // remove unused remote tree nodes
                while (rootTreeNode.Nodes.Count > diagInfo[i].Nodes.Count)
                {
                    // Children are removed at index diagInfo[i].Nodes.Count until the counts
                    // match. Example: 5 existing nodes and 3 new entries remove index 3 twice.
                    rootTreeNode.Nodes.RemoveAt(diagInfo[i].Nodes.Count);
                }
                // add new remote tree nodes
                while (rootTreeNode.Nodes.Count < diagInfo[i].Nodes.Count)
                {
                    // New children start empty; the loop below gives every child its tag.
                    rootTreeNode.Nodes.Add(new TreeNode());
                }
                // syncronize remote tree nodes
                for (int j = 0; j < rootTreeNode.Nodes.Count; ++j)
                {
                    // Only tags are set here; TranslateTreeNode then runs over the whole root.
                    rootTreeNode.Nodes[j].Tag = diagInfo[i].Nodes[j];
                }

                TreeNodeInfoHelper.TranslateTreeNode<TreeNodeInfo>(tvDiagDates.Nodes[i]);
                // Every root is expanded on each call, unlike the trees on the other pages.
                tvDiagDates.Nodes[i].ExpandAll();
            }
            // The selection is only chosen again when a different slave is shown; for the same
            // slave the user's choice stays. m_lastSelectedItemAddress starts at 0, so a slave at
            // address 0 shown first skips this block.
            if (m_lastSelectedItemAddress != liveListViewerControl.SelectedItemAddress)
            {
                if (selectedNode != null)
                {
                    // The old selection is replaced only when its node was removed from the tree.
                    // A still-attached node stays selected and now carries the new slave's data at
                    // that position. With two roots, the newest entry of the second root is taken;
                    // otherwise the first entry of the first root is taken.
                    if (selectedNode.TreeView == null)
                    {
                        // Example: with two roots and four entries under the second, the entry at
                        // index 3 of the second root is chosen.
                        if (tvDiagDates.Nodes.Count == 2 && tvDiagDates.Nodes[1].Nodes.Count > 0)
                        {
                            // choose latest trace
                            selectedNode = tvDiagDates.Nodes[1].Nodes[tvDiagDates.Nodes[1].Nodes.Count - 1];
                        }
                        else if (tvDiagDates.Nodes.Count > 0 && tvDiagDates.Nodes[0].Nodes.Count > 0)
                        {
                            selectedNode = tvDiagDates.Nodes[0].Nodes[0];
                        }
                    }
                }
                else if (tvDiagDates.Nodes.Count > 0 && tvDiagDates.Nodes[0].Nodes.Count > 0)
                {
                    // With no previous selection, the first entry of the first root is taken.
                    selectedNode = tvDiagDates.Nodes[0].Nodes[0];
                }

                // Only a node that is still in the tree can be selected.
                if (selectedNode != null && selectedNode.TreeView != null)
                {
                    // Assigning SelectedNode raises AfterSelect when the selection changes, and
                    // that handler also calls ShowSelectedDiagnosisHistory.
                    tvDiagDates.SelectedNode = selectedNode;
                }

                // Updated even when no node could be selected, so a later refresh of the same
                // slave does not try the choice again.
                m_lastSelectedItemAddress = liveListViewerControl.SelectedItemAddress;
            }

            // Runs on every call, so the history pane follows the refreshed tag of the selected
            // date node.
            if (tvDiagDates.SelectedNode != null)
            {
                ShowSelectedDiagnosisHistory(tvDiagDates.SelectedNode);
                // The copy time menu is attached to the selected date node only.
                tvDiagDates.SelectedNode.ContextMenuStrip = DiagDatesContextMenu;
            }

            // Repainting of the date tree resumes only after selection and history are settled.
            tvDiagDates.EndUpdate();
        }

        internal void UpdateSlaveStatistics()
        {
            // The statistics are read for the live-list address.
            DiagnoseSlaveStatistics diagnoseSlaveStatistics =
                m_recorderChannel.GetDiagnoseSlaveStatistics(liveListViewerControl.SelectedItemAddress);

            // A zero counter shows "0" and leaves the type fields blank instead of formatting
            // them; the next two counters follow the same rule.
            if (diagnoseSlaveStatistics.InvalidRequestCounter != 0)
            {
                // Example: an invalid request counter of 0 shows "0" with empty FDL and DP type
                // fields; a counter of 3 shows the formatted counter and both types.
                m_diagnoseViewerData.SlaveStatistics["SLS_INVALID_REQUEST_COUNTER"].Value = diagnoseSlaveStatistics.InvalidRequestCounterData();
                m_diagnoseViewerData.SlaveStatistics["SLS_INVALID_FDL_REQUEST_TYPE"].Value = diagnoseSlaveStatistics.InvalidFdlRequestTypeData();
                m_diagnoseViewerData.SlaveStatistics["SLS_INVALID_DP_REQUEST_TYPE"].Value = diagnoseSlaveStatistics.InvalidDpRequestTypeData();
            }
            else
            {
                m_diagnoseViewerData.SlaveStatistics["SLS_INVALID_REQUEST_COUNTER"].Value = "0";
                m_diagnoseViewerData.SlaveStatistics["SLS_INVALID_FDL_REQUEST_TYPE"].Value = string.Empty;
                m_diagnoseViewerData.SlaveStatistics["SLS_INVALID_DP_REQUEST_TYPE"].Value = string.Empty;
            }

            if (diagnoseSlaveStatistics.NegativeResponseCounter != 0)
            {
                m_diagnoseViewerData.SlaveStatistics["SLS_NEGATIVE_RESPONSE_COUNTER"].Value = diagnoseSlaveStatistics.NegativeResponseCounterData();
                m_diagnoseViewerData.SlaveStatistics["SLS_NEGATIVE_RESPONSE_TYPE"].Value = diagnoseSlaveStatistics.NegativeResponseTypeData();
            }
            else
            {
                m_diagnoseViewerData.SlaveStatistics["SLS_NEGATIVE_RESPONSE_COUNTER"].Value = "0";
                m_diagnoseViewerData.SlaveStatistics["SLS_NEGATIVE_RESPONSE_TYPE"].Value = string.Empty;
            }

            if (diagnoseSlaveStatistics.InvalidResponseCounter != 0)
            {
                m_diagnoseViewerData.SlaveStatistics["SLS_INVALID_RESPONSE_COUNTER"].Value = diagnoseSlaveStatistics.InvalidResponseCounterData();
                m_diagnoseViewerData.SlaveStatistics["SLS_INVALID_RESPONSE_TYPE"].Value = diagnoseSlaveStatistics.InvalidResponseTypeData();
            }
            else
            {
                m_diagnoseViewerData.SlaveStatistics["SLS_INVALID_RESPONSE_COUNTER"].Value = "0";
                m_diagnoseViewerData.SlaveStatistics["SLS_INVALID_RESPONSE_TYPE"].Value = string.Empty;
            }

            // The remaining counters are always written through their formatting methods.
            m_diagnoseViewerData.SlaveStatistics["SLS_RETRY_COUNTER"].Value = diagnoseSlaveStatistics.RetryCounterData();
            m_diagnoseViewerData.SlaveStatistics["SLS_RETRIES_IN_POLL_CYCLE"].Value = diagnoseSlaveStatistics.RetriesInPollCycleData();
            m_diagnoseViewerData.SlaveStatistics["SLS_RETRIES_PER_POLL_CYCLE"].Value = diagnoseSlaveStatistics.RetriesPerPollCycleData();
            m_diagnoseViewerData.SlaveStatistics["SLS_STATE_DIAG1_COUNTER"].Value = diagnoseSlaveStatistics.StateDiag1CounterData();
            m_diagnoseViewerData.SlaveStatistics["SLS_STATE_PRM_COUNTER"].Value = diagnoseSlaveStatistics.StatePrmCounterData();
            m_diagnoseViewerData.SlaveStatistics["SLS_STATE_EXT_PRM_COUNTER"].Value = diagnoseSlaveStatistics.StateExtPrmCounterData();
            m_diagnoseViewerData.SlaveStatistics["SLS_STATE_CHK_CFG_COUNTER"].Value = diagnoseSlaveStatistics.StateChkCfgCounterData();
            m_diagnoseViewerData.SlaveStatistics["SLS_STATE_DIAG2_COUNTER"].Value = diagnoseSlaveStatistics.StateDiag2CounterData();
            m_diagnoseViewerData.SlaveStatistics["SLS_STATE_DATA_EXCHANGE_COUNTER"].Value = diagnoseSlaveStatistics.StateDataExchangeCounterData();
            m_diagnoseViewerData.SlaveStatistics["SLS_DATA_EXCHANGE_DH_COUNTER"].Value = diagnoseSlaveStatistics.DataExchangeDHCounterData();

            // pgStatistics is bound on the first update after m_properties was cleared, and only
            // repainted after that.
            if (m_properties == null)
            {
                pgStatistics.SetData(m_diagnoseViewerData.SlaveStatistics.Properties);
                m_properties = m_diagnoseViewerData.SlaveStatistics.Properties;
            }
            else
            {
                pgStatistics.Refresh();
            }
        } 
        #endregion

        //-------------
        // TabControl
        //-------------
        #region Tab Control

        public void ShowSegmentTabPages()
        {
            // Pages are removed and added again in the order shown, and the same page objects are
            // reused. Captions are set before the pages are added.
            tcDiagnoseContent.SuspendLayout();

            // Clearing only removes the pages from the control; the page objects stay in their
            // fields and are added back below.
            tcDiagnoseContent.TabPages.Clear();

            // Captions are set before the pages are added.
            TranslateSegmentTabPages();

            tcDiagnoseContent.TabPages.Add(tpInfo);
            tcDiagnoseContent.TabPages.Add(tpStatistics);
            tcDiagnoseContent.TabPages.Add(tpFrameErrors);

            // tpStatistics holds both the station statistics control and pgStatistics, each docked
            // to fill the page, and bringing one to the front picks which one is seen. The segment
            // shows the station statistics; ShowSlaveTabPages brings pgStatistics forward instead.
            segStationStatisticsControl.BringToFront();
            // RedrawScreenCells runs here and again whenever the segment's Statistics tab is
            // selected.
            segStationStatisticsControl.RedrawScreenCells();
            tpStatistics.Show();

            // Each Show*TabPages method selects Info, so a change of node type always lands on the
            // Info page.
            tcDiagnoseContent.SelectTab(tpInfo);
            // ResumeLayout lays out the control once, after all pages are in place.
            tcDiagnoseContent.ResumeLayout();
        }

        public void TranslateSegmentTabPages()
        {
            tpInfo.Text = Resources.Translation.DiagvwSegInfoCaptionText;
            tpFrameErrors.Text = Resources.Translation.DiagvwSegErrCaptionText;
            tpStatistics.Text = Resources.Translation.DiagvwSegStationStatsCaptionText;
        }

        public void ShowMasterTabPages()
        {
            tcDiagnoseContent.SuspendLayout();

            // The slave and segment pages are removed, leaving only Info.
            tcDiagnoseContent.TabPages.Clear();

            TranslateMasterTabPages();

            // The master shares tpInfo and pgInfo with the other node types.
            tcDiagnoseContent.TabPages.Add(tpInfo);

            tcDiagnoseContent.SelectTab(tpInfo);
            tcDiagnoseContent.ResumeLayout();
        }

        public void TranslateMasterTabPages()
        {
            tpInfo.Text = Resources.Translation.DiagvwMICaptionText;
        }

        public void ShowSlaveTabPages()
        {
            tcDiagnoseContent.SuspendLayout();

            // Same pattern as for the segment: clear, caption, add, select.
            tcDiagnoseContent.TabPages.Clear();

            TranslateSlaveTabPages();

            // The order of these calls is the order of the tabs on screen.
            tcDiagnoseContent.TabPages.Add(tpInfo);
            tcDiagnoseContent.TabPages.Add(tpCyclicIO);
            tcDiagnoseContent.TabPages.Add(tpAcyclicIO);
            tcDiagnoseContent.TabPages.Add(tpParameters);
            tcDiagnoseContent.TabPages.Add(tpConfiguration);
            tcDiagnoseContent.TabPages.Add(tpDiagnosis);
            tcDiagnoseContent.TabPages.Add(tpStatistics);

            // Info is selected before pgStatistics is brought forward, so the Statistics page is
            // not on screen at that point.
            tcDiagnoseContent.SelectTab(tpInfo);

            // This is the same shared page as for the segment: the slave statistics grid is put
            // over the station statistics control.
            pgStatistics.BringToFront();

            tcDiagnoseContent.ResumeLayout();
        }

        public void TranslateSlaveTabPages()
        {
            // Info and Statistics get slave captions here, replacing the segment or master
            // captions on the same page objects.
            tpInfo.Text = Resources.Translation.DiagvwSlvInfoCaptionText;
            tpCyclicIO.Text = Resources.Translation.DiagvwSlvCyclicIOCaptionText;
            tpAcyclicIO.Text = Resources.Translation.DiagvwSlvAcyclicIOCaptionText;
            tpParameters.Text = Resources.Translation.DiagvwSlvPrmsCaptionText;
            tpConfiguration.Text = Resources.Translation.DiagvwSlvConfigCaptionText;
            tpDiagnosis.Text = Resources.Translation.DiagvwSlvDiagnosisCaptionText;
            tpStatistics.Text = Resources.Translation.DiagvwSlvStatsCaptionText;

            // Only while the Diagnosis tab is active is the history tree translated again. This
            // reads m_tabControlState, so the state must be set before slave pages are shown or
            // translated.
            if ((m_tabControlState.DeviceSubset & Subset.Diagnosis) == Subset.Diagnosis)
            {
                // The history tree is translated only when it already has its root.
                if (tvDiagnosisHistory.Nodes.Count > 0) { TreeNodeInfoHelper.TranslateTreeNode<TreeNodeInfo>(tvDiagnosisHistory.Nodes[0]); }
            }
        }

        /// <summary>
        /// Wired to the tab control's Selected event in InitializeComponent.
        /// </summary>
        private void tcDiagnoseContent_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage != null)
            {
                // Each tab binds its own property list, so the grid is bound anew on the next
                // Update.
                m_properties = null;
                // m_tabControlState is used without a null check, so a state must exist before any
                // page selection reaches this handler.
                m_tabControlState.DeviceSubset = (Subset)e.TabPage.Tag;
                m_tabControlState.Update();

                // DeviceSubset carries the node-type flag, so the station statistics redraw only
                // for the segment's Statistics tab. The slave Statistics tab uses the same page
                // but yields Subset.Slave | Subset.Statistics.
                if (m_tabControlState.DeviceSubset == (Subset.Segment | Subset.Statistics))
                {
                    segStationStatisticsControl.RedrawScreenCells();
                }
            }
        } 
        #endregion

        //----------
        // Settings
        //----------
        #region Settings

        public override void OpenProtocolSettings()
        {
            // The using block disposes the form when the method ends.
            using (DiagnoseSettingsForm diagnoseSettingsForm = new DiagnoseSettingsForm())
            {
                // If Initialize returns false, no dialog is shown and nothing changes.
                if (diagnoseSettingsForm.Initialize())
                {
                    // Before any node has been selected, a segment state on the current tab is
                    // created so the settings form can open at a matching section. From then on
                    // m_tabControlState stays set.
                    if (m_tabControlState == null)
                    {
                        m_tabControlState = new TabControlStateSegment(this);
                        // The selected page's Tag supplies the tab subset, so a page must be
                        // selected at this point.
                        m_tabControlState.DeviceSubset = (Subset)tcDiagnoseContent.SelectedTab.Tag;
                    }

                    // select current open setting section
                    diagnoseSettingsForm.SelectConfigurationSection(m_tabControlState.DeviceSubset);

                    if (diagnoseSettingsForm.ShowDialog() == DialogResult.OK)
                    {
                        // Settings are saved only when the dialog closes with OK; any other result
                        // leaves the grids as they are.
                        DiagnoseViewerSettings.Save();

                        // Saved settings can change how values are shown, so the grids are bound
                        // again and the current tab reloaded.
                        m_properties = null;
                        // Update runs with m_properties null, so the active grid is bound again
                        // with SetData.
                        m_tabControlState.Update();
                    }
                }
            }
        }

        private void tsBtnAvailableLogFiles_Click(object sender, EventArgs e)
        {
            // The toolbar button and the Log Files menu item open the same dialog.
            SlaveStateLogFiles();
        }

        protected override void SlaveStateLogFiles()
        {
            // The dialog is given the channel's logs directory and is disposed when it closes.
            using (SlaveStateLogFilesForm slaveStateLogFilesForm = new SlaveStateLogFilesForm(m_recorderChannel.LogsDirectory))
            {
                slaveStateLogFilesForm.ShowDialog();
            }
        } 
        #endregion

        //--------------
        // ContextMenu
        //--------------
        #region ContextMenu

        private void tsBC4x0ReportSettings_Click(object sender, EventArgs e)
        {
            // The toolbar button and the Report menu item both lead to ShowBC4x0Report.
            ShowBC4x0Report();
        }

        private void tsCopyTime_Click(object sender, EventArgs e)
        {
            if (tvDiagDates.SelectedNode != null)
            {
                // The date node's text is copied, so the clipboard gets exactly what the tree
                // shows.
                Clipboard.SetText(tvDiagDates.SelectedNode.Text);
            }
        } 
        #endregion

        #region TabPages Events

        private void tvDiagDates_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null)
            {
                // A date chosen by mouse or keyboard shows its history; UpdateSlaveDiagnosis ends
                // with the same call.
                ShowSelectedDiagnosisHistory(e.Node);
            }
        } 
        #endregion

        private void tsMenuItemMeasurementReport_Click(object sender, EventArgs e)
        {
            ShowBC4x0Report();
        }

        private void tsMenuItemMeasurementSave_Click(object sender, EventArgs e)
        {
            // Same recording check as in SaveNetworkState; for any other document this item does
            // nothing.
            if (!(DocumentInfo is IToolInfo))
            {
                string fileExtension = ((DocumentInfoFile)DocumentInfo).File.FileInfo.Extension;

                if (m_recorderChannel != null && m_recorderChannel.ChannelDefinition != null &&
                    m_recorderChannel.ChannelDefinition.RecordFileExtension == fileExtension)
                {
                    SaveRecordingFile();
                }
            }
        }

        private void tsMenuItemMeasurementLogFiles_Click(object sender, EventArgs e)
        {
            SlaveStateLogFiles();
        }



        private void tsBtnBC4x0ReportSettings_EnabledChanged(object sender, EventArgs e)
        {
            // Toolbar buttons are enabled in SetButtonState; these handlers make the matching menu
            // items follow them.
            if (tsMenuItemMeasurementReport.Enabled != tsBtnBC4x0ReportSettings.Enabled)
            {
                tsMenuItemMeasurementReport.Enabled = tsBtnBC4x0ReportSettings.Enabled;
            }
        }

        private void tsBtnAvailableLogFiles_EnabledChanged(object sender, EventArgs e)
        {
            if (tsMenuItemMeasurementLogFiles.Enabled != tsBtnAvailableLogFiles.Enabled)
            {
                // Same mirroring for the log files button and its menu item.
                tsMenuItemMeasurementLogFiles.Enabled = tsBtnAvailableLogFiles.Enabled;
            }
        }

        /// <summary>
        /// The two local flags carry results from the branches to the code after
        /// base.SetButtonState.
        /// </summary>
        public override void SetButtonState()
        {
            bool isBC400PARAEnabled = false;
            bool measurementEnabled = false;

            // A channel that passes this check gets the full button set. Otherwise only offline
            // start and stop are offered, and scanning and the master simulator stay off.
            if (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Diagnose | RunningMeasurement.SignalQuality))
            {
                // Repeats the branch condition with a null check, so inside this branch it is true
                // whenever the channel exists.
                measurementEnabled = m_recorderChannel != null && m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Diagnose | RunningMeasurement.SignalQuality);

                // Both settings buttons are set again near the end of the method for every
                // channel.
                tsBtnProtocolSettings.Enabled = false;
                tsBtnSignalSettings.Enabled = false;

                // The bus state is read once and used by both the scan rule and the simulator
                // rule.
                BusstatePBT3 busState = m_recorderChannel.NetworkStateData.BusStateValue;

                // Start is possible only while none of the listed measurements run and at least
                // one measuring point exists; the plain Start button follows it.
                tsBtnMainStartInstMes.Enabled = measurementEnabled &&
                                            !m_recorderChannel.IsRunningMeasurements(
                                                RunningMeasurement.Diagnose,
                                                RunningMeasurement.SignalQuality,
                                                RunningMeasurement.SignalLevel,
                                                RunningMeasurement.Trace,
                                                RunningMeasurement.Topology)
                                            && (m_recorderChannel.MeasPointList.Count > 0);
                // Example: with two measuring points and nothing running, both start buttons are
                // enabled; with a running Trace or an empty point list, both are disabled.
                tsBtnMainStart.Enabled = tsBtnMainStartInstMes.Enabled;
                // Stop needs an offline or signal quality measurement and is blocked while a
                // signal level or advanced measurement runs.
                tsBtnMainStop.Enabled = measurementEnabled &&
                                            m_recorderChannel.IsRunningMeasurements(
                                                RunningMeasurement.Diagnose,
                                                RunningMeasurement.SignalQuality)
                                            &&
                                            !m_recorderChannel.IsRunningMeasurements(
                                                RunningMeasurement.SignalLevel,
                                                RunningMeasurement.Topology);

                // Scanning needs an idle channel, or one running only the master simulator, and a
                // bus state of ONLINE.
                tsBtnScanStations.Enabled = measurementEnabled &&
                                            (m_recorderChannel.RunningMeasurement == RunningMeasurement.None ||
                                             m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator) &&
                                            (busState == BusstatePBT3.SANA_BUSSTATE_LEVEL_CHANGE);

                // Same DP and BC_400_PB test as in StartOnlineMeasurement.
                IToolInfo toolInfo = DocumentInfo as IToolInfo;              
                if (toolInfo != null && toolInfo.Tool != null && toolInfo.Tool.DeviceDescriptor != null && 
                    m_recorderChannel.ChannelDefinition.ChannelType== DEVICE_CHANNEL_TYPE.DP && toolInfo.Tool.DeviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_400_PB)
                {
                    isBC400PARAEnabled = true;
                }
                // A BC400PA on RS485 never offers the master simulator.
                if (isBC400PARAEnabled)
                {
                    tsBtnMasterSimulator.Checked = false;
                    tsBtnMasterSimulator.Enabled = false;    

                }
                else
                {
                    // Checked reflects whether the simulator bit is set, even when other bits are
                    // set too.
                    tsBtnMasterSimulator.Checked = (m_recorderChannel.RunningMeasurement &
                                                                RunningMeasurement.MasterSimulator) ==
                                                                RunningMeasurement.MasterSimulator;
                    // Otherwise the simulator can be switched on only when the channel is idle and
                    // the bus carries no traffic (idle or static). It can be switched off while it
                    // is the only running measurement.
                    tsBtnMasterSimulator.Enabled = measurementEnabled &&
                                                (
                                                    (m_recorderChannel.RunningMeasurement == RunningMeasurement.None &&
                                                     (busState == BusstatePBT3.SANA_BUSSTATE_STATIC ||
                                                      busState == BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE))
                                                    ||
                                                    (m_recorderChannel.RunningMeasurement ==
                                                     RunningMeasurement.MasterSimulator)
                                                );   
                }
            }
            else
            {
                // This branch only needs diagnosis support from the channel.
                measurementEnabled = m_recorderChannel != null && m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Diagnose);

                // Start needs the diagnosis bit off; stop needs it on while neither signal level
                // nor topology runs.
                tsBtnMainStartInstMes.Enabled = measurementEnabled && !m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Diagnose);
                tsBtnMainStart.Enabled = tsBtnMainStartInstMes.Enabled;
                tsBtnMainStop.Enabled = measurementEnabled && m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Diagnose) &&
                                        !m_recorderChannel.IsRunningMeasurements(RunningMeasurement.SignalLevel, RunningMeasurement.Topology);

                // Without signal quality support, scanning and the master simulator are always
                // off.
                tsBtnScanStations.Enabled = false;
                tsBtnMasterSimulator.Enabled = false;
            }

            // The reset button of the station statistics follows measurementEnabled, which is
            // false when the channel provides none of the tested measurements.
            segStationStatisticsControl.EnableBtnReset = measurementEnabled;

            // Log files are offered only when no file is open and the channel provides offline
            // measurement.
            tsBtnAvailableLogFiles.Enabled = m_file == null && m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Diagnose);
            // These last assignments settle the settings buttons for both branches above.
            tsBtnProtocolSettings.Enabled = true;
            // Signal settings stay disabled for every channel in this viewer.
            tsBtnSignalSettings.Enabled = false;
            // The report button works only while the channel is idle or runs only the master
            // simulator.
            tsBtnBC4x0ReportSettings.Enabled = m_recorderChannel != null && (m_recorderChannel.RunningMeasurement == RunningMeasurement.None || m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator);

            base.SetButtonState();

            // Applied after base.SetButtonState, so these settings take effect after anything the
            // base call sets.
            if (isBC400PARAEnabled)
            {
                // For the DP and BC_400_PB combination the baud rate item is disabled and the plug
                // voltage item hidden.
                EnableSetBaudrateMenuItem(false);
                HidePlugVoltageMenuItem();
            }
            else
            {
                // For every other device the baud rate item follows measurementEnabled.
                EnableSetBaudrateMenuItem(measurementEnabled);
            }

            // Both network-state save buttons follow whether the channel allows a snapshot.
            bool saveGatewayConfigurationEneabled = m_recorderChannel != null && m_recorderChannel.IsSaveSnapshotAllowed(); 

            tsBtnMainSaveNetworkState.Enabled = saveGatewayConfigurationEneabled;
            tsBtnMainSaveAsNetworkState.Enabled = saveGatewayConfigurationEneabled;
        }
  

        #region Windows Forms Designer generated code

        protected override void Dispose(bool disposing)
        {
            // components owns the image list and context menu created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base disposal runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnoseViewerControl));
            this.spltContMain = new System.Windows.Forms.SplitContainer();
            this.liveListViewerControl = new TorsaZo.ToolDefault.Viewers.LiveListViewerControl();
            this.spltContDiagnose = new System.Windows.Forms.SplitContainer();
            this.tcDiagnoseContent = new System.Windows.Forms.TabControl();
            this.tpInfo = new System.Windows.Forms.TabPage();
            this.pgInfo = new Calrito.Controls.PropertyPage.PropertyGridExt();
            this.tpFrameErrors = new System.Windows.Forms.TabPage();
            this.pgFrameErrors = new Calrito.Controls.PropertyPage.PropertyGridExt();
            this.tpCyclicIO = new System.Windows.Forms.TabPage();
            this.pgCyclicIO = new Calrito.Controls.PropertyPage.PropertyGridExt();
            this.tpAcyclicIO = new System.Windows.Forms.TabPage();
            this.pgAcyclicIO = new Calrito.Controls.PropertyPage.PropertyGridExt();
            this.tpParameters = new System.Windows.Forms.TabPage();
            this.tvParameters = new Calrito.Controls.FlickerFreeTreeView();
            this.tpConfiguration = new System.Windows.Forms.TabPage();
            this.tvConfiguration = new Calrito.Controls.FlickerFreeTreeView();
            this.tpDiagnosis = new System.Windows.Forms.TabPage();
            this.spltContDiagMessages = new System.Windows.Forms.SplitContainer();
            this.tvDiagDates = new Calrito.Controls.FlickerFreeTreeView();
            this.tvDiagnosisHistory = new Calrito.Controls.FlickerFreeTreeView();
            this.tpStatistics = new System.Windows.Forms.TabPage();
            this.segStationStatisticsControl = new TorsaZo.ToolDefault.Controls.SegmentStationStatisticsControl();
            this.pgStatistics = new Calrito.Controls.PropertyPage.PropertyGridExt();
            this.imgListTabPages = new System.Windows.Forms.ImageList(this.components);
            this.slaveStatesRecBrowserControl = new TorsaZo.ToolDefault.Controls.SlaveStatesRecBrowserControl();
            this.DiagDatesContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsCopyTime = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDiagnoseViewer = new System.Windows.Forms.ToolStrip();
            this.tsBtnBC4x0ReportSettings = new System.Windows.Forms.ToolStripButton();
            this.tsSepDiag1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnAvailableLogFiles = new System.Windows.Forms.ToolStripButton();
            this.msDiagViewer = new System.Windows.Forms.MenuStrip();
            this.tsMenuItemDiagMeasurement = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemMeasurementLogFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementSave = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.spltContMain)).BeginInit();
            this.spltContMain.Panel1.SuspendLayout();
            this.spltContMain.Panel2.SuspendLayout();
            this.spltContMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spltContDiagnose)).BeginInit();
            this.spltContDiagnose.Panel1.SuspendLayout();
            this.spltContDiagnose.Panel2.SuspendLayout();
            this.spltContDiagnose.SuspendLayout();
            this.tcDiagnoseContent.SuspendLayout();
            this.tpInfo.SuspendLayout();
            this.tpFrameErrors.SuspendLayout();
            this.tpCyclicIO.SuspendLayout();
            this.tpAcyclicIO.SuspendLayout();
            this.tpParameters.SuspendLayout();
            this.tpConfiguration.SuspendLayout();
            this.tpDiagnosis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spltContDiagMessages)).BeginInit();
            this.spltContDiagMessages.Panel1.SuspendLayout();
            this.spltContDiagMessages.Panel2.SuspendLayout();
            this.spltContDiagMessages.SuspendLayout();
            this.tpStatistics.SuspendLayout();
            this.DiagDatesContextMenu.SuspendLayout();
            this.tsDiagnoseViewer.SuspendLayout();
            this.msDiagViewer.SuspendLayout();
            this.SuspendLayout();
            // 
            // spltContMain
            // 
            this.spltContMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltContMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spltContMain.Location = new System.Drawing.Point(0, 49);
            this.spltContMain.Margin = new System.Windows.Forms.Padding(0);
            this.spltContMain.Name = "spltContMain";
            // 
            // spltContMain.Panel1
            // 
            this.spltContMain.Panel1.Controls.Add(this.liveListViewerControl);
            this.spltContMain.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            // 
            // spltContMain.Panel2
            // 
            this.spltContMain.Panel2.Controls.Add(this.spltContDiagnose);
            this.spltContMain.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.spltContMain.Size = new System.Drawing.Size(865, 540);
            this.spltContMain.SplitterDistance = 220;
            this.spltContMain.TabIndex = 4;
            // 
            // liveListViewerControl
            // 
            this.liveListViewerControl.AutoSize = true;
            this.liveListViewerControl.TorsaZoFile = null;
            this.liveListViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.liveListViewerControl.IsClosing = false;
            this.liveListViewerControl.Location = new System.Drawing.Point(0, 0);
            this.liveListViewerControl.Name = "liveListViewerControl";
            this.liveListViewerControl.Size = new System.Drawing.Size(220, 538);
            this.liveListViewerControl.TabIndex = 0;
            // 
            // spltContDiagnose
            // 
            this.spltContDiagnose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltContDiagnose.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.spltContDiagnose.Location = new System.Drawing.Point(0, 0);
            this.spltContDiagnose.Margin = new System.Windows.Forms.Padding(0);
            this.spltContDiagnose.Name = "spltContDiagnose";
            this.spltContDiagnose.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spltContDiagnose.Panel1
            // 
            this.spltContDiagnose.Panel1.Controls.Add(this.tcDiagnoseContent);
            // 
            // spltContDiagnose.Panel2
            // 
            this.spltContDiagnose.Panel2.Controls.Add(this.slaveStatesRecBrowserControl);
            this.spltContDiagnose.Size = new System.Drawing.Size(641, 538);
            this.spltContDiagnose.SplitterDistance = 200;
            this.spltContDiagnose.TabIndex = 0;
            // 
            // tcDiagnoseContent
            // 
            this.tcDiagnoseContent.Controls.Add(this.tpInfo);
            this.tcDiagnoseContent.Controls.Add(this.tpFrameErrors);
            this.tcDiagnoseContent.Controls.Add(this.tpCyclicIO);
            this.tcDiagnoseContent.Controls.Add(this.tpAcyclicIO);
            this.tcDiagnoseContent.Controls.Add(this.tpParameters);
            this.tcDiagnoseContent.Controls.Add(this.tpConfiguration);
            this.tcDiagnoseContent.Controls.Add(this.tpDiagnosis);
            this.tcDiagnoseContent.Controls.Add(this.tpStatistics);
            this.tcDiagnoseContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDiagnoseContent.HotTrack = true;
            this.tcDiagnoseContent.ImageList = this.imgListTabPages;
            this.tcDiagnoseContent.Location = new System.Drawing.Point(0, 0);
            this.tcDiagnoseContent.Multiline = true;
            this.tcDiagnoseContent.Name = "tcDiagnoseContent";
            this.tcDiagnoseContent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tcDiagnoseContent.SelectedIndex = 0;
            this.tcDiagnoseContent.ShowToolTips = true;
            this.tcDiagnoseContent.Size = new System.Drawing.Size(641, 200);
            this.tcDiagnoseContent.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tcDiagnoseContent.TabIndex = 6;
            this.tcDiagnoseContent.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcDiagnoseContent_Selected);
            // 
            // tpInfo
            // 
            this.tpInfo.Controls.Add(this.pgInfo);
            this.tpInfo.Location = new System.Drawing.Point(4, 23);
            this.tpInfo.Name = "tpInfo";
            this.tpInfo.Size = new System.Drawing.Size(633, 173);
            this.tpInfo.TabIndex = 0;
            this.tpInfo.Text = "Info";
            this.tpInfo.UseVisualStyleBackColor = true;
            // 
            // pgInfo
            // 
            this.pgInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgInfo.Location = new System.Drawing.Point(0, 0);
            this.pgInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pgInfo.Name = "pgInfo";
            this.pgInfo.Size = new System.Drawing.Size(633, 173);
            this.pgInfo.TabIndex = 0;
            // 
            // tpFrameErrors
            // 
            this.tpFrameErrors.Controls.Add(this.pgFrameErrors);
            this.tpFrameErrors.Location = new System.Drawing.Point(4, 23);
            this.tpFrameErrors.Name = "tpFrameErrors";
            this.tpFrameErrors.Size = new System.Drawing.Size(633, 148);
            this.tpFrameErrors.TabIndex = 1;
            this.tpFrameErrors.Text = "Frame Errors";
            this.tpFrameErrors.UseVisualStyleBackColor = true;
            // 
            // pgFrameErrors
            // 
            this.pgFrameErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgFrameErrors.Location = new System.Drawing.Point(0, 0);
            this.pgFrameErrors.Name = "pgFrameErrors";
            this.pgFrameErrors.Size = new System.Drawing.Size(633, 148);
            this.pgFrameErrors.TabIndex = 0;
            // 
            // tpCyclicIO
            // 
            this.tpCyclicIO.Controls.Add(this.pgCyclicIO);
            this.tpCyclicIO.Location = new System.Drawing.Point(4, 23);
            this.tpCyclicIO.Name = "tpCyclicIO";
            this.tpCyclicIO.Size = new System.Drawing.Size(633, 148);
            this.tpCyclicIO.TabIndex = 2;
            this.tpCyclicIO.Text = "Cyclic IO";
            this.tpCyclicIO.UseVisualStyleBackColor = true;
            // 
            // pgCyclicIO
            // 
            this.pgCyclicIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgCyclicIO.Location = new System.Drawing.Point(0, 0);
            this.pgCyclicIO.Name = "pgCyclicIO";
            this.pgCyclicIO.Size = new System.Drawing.Size(633, 148);
            this.pgCyclicIO.TabIndex = 0;
            // 
            // tpAcyclicIO
            // 
            this.tpAcyclicIO.Controls.Add(this.pgAcyclicIO);
            this.tpAcyclicIO.Location = new System.Drawing.Point(4, 23);
            this.tpAcyclicIO.Name = "tpAcyclicIO";
            this.tpAcyclicIO.Size = new System.Drawing.Size(633, 148);
            this.tpAcyclicIO.TabIndex = 3;
            this.tpAcyclicIO.Text = "Acyclic IO";
            this.tpAcyclicIO.UseVisualStyleBackColor = true;
            // 
            // pgAcyclicIO
            // 
            this.pgAcyclicIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgAcyclicIO.Location = new System.Drawing.Point(0, 0);
            this.pgAcyclicIO.Name = "pgAcyclicIO";
            this.pgAcyclicIO.Size = new System.Drawing.Size(633, 148);
            this.pgAcyclicIO.TabIndex = 0;
            // 
            // tpParameters
            // 
            this.tpParameters.Controls.Add(this.tvParameters);
            this.tpParameters.Location = new System.Drawing.Point(4, 23);
            this.tpParameters.Name = "tpParameters";
            this.tpParameters.Size = new System.Drawing.Size(633, 148);
            this.tpParameters.TabIndex = 4;
            this.tpParameters.Text = "Parameters";
            this.tpParameters.UseVisualStyleBackColor = true;
            // 
            // tvParameters
            // 
            this.tvParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvParameters.HideSelection = false;
            this.tvParameters.Location = new System.Drawing.Point(0, 0);
            this.tvParameters.Name = "tvParameters";
            this.tvParameters.Size = new System.Drawing.Size(633, 148);
            this.tvParameters.TabIndex = 6;
            // 
            // tpConfiguration
            // 
            this.tpConfiguration.Controls.Add(this.tvConfiguration);
            this.tpConfiguration.Location = new System.Drawing.Point(4, 23);
            this.tpConfiguration.Name = "tpConfiguration";
            this.tpConfiguration.Size = new System.Drawing.Size(633, 148);
            this.tpConfiguration.TabIndex = 5;
            this.tpConfiguration.Text = "Configuration";
            this.tpConfiguration.UseVisualStyleBackColor = true;
            // 
            // tvConfiguration
            // 
            this.tvConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvConfiguration.HideSelection = false;
            this.tvConfiguration.Location = new System.Drawing.Point(0, 0);
            this.tvConfiguration.Name = "tvConfiguration";
            this.tvConfiguration.Size = new System.Drawing.Size(633, 148);
            this.tvConfiguration.TabIndex = 7;
            // 
            // tpDiagnosis
            // 
            this.tpDiagnosis.Controls.Add(this.spltContDiagMessages);
            this.tpDiagnosis.Location = new System.Drawing.Point(4, 23);
            this.tpDiagnosis.Name = "tpDiagnosis";
            this.tpDiagnosis.Size = new System.Drawing.Size(633, 148);
            this.tpDiagnosis.TabIndex = 6;
            this.tpDiagnosis.Text = "Diagnosis";
            this.tpDiagnosis.UseVisualStyleBackColor = true;
            // 
            // spltContDiagMessages
            // 
            this.spltContDiagMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltContDiagMessages.Location = new System.Drawing.Point(0, 0);
            this.spltContDiagMessages.Margin = new System.Windows.Forms.Padding(0);
            this.spltContDiagMessages.Name = "spltContDiagMessages";
            // 
            // spltContDiagMessages.Panel1
            // 
            this.spltContDiagMessages.Panel1.Controls.Add(this.tvDiagDates);
            this.spltContDiagMessages.Panel1.Padding = new System.Windows.Forms.Padding(1);
            // 
            // spltContDiagMessages.Panel2
            // 
            this.spltContDiagMessages.Panel2.Controls.Add(this.tvDiagnosisHistory);
            this.spltContDiagMessages.Panel2.Padding = new System.Windows.Forms.Padding(1);
            this.spltContDiagMessages.Size = new System.Drawing.Size(633, 148);
            this.spltContDiagMessages.SplitterDistance = 296;
            this.spltContDiagMessages.SplitterWidth = 1;
            this.spltContDiagMessages.TabIndex = 3;
            // 
            // tvDiagDates
            // 
            this.tvDiagDates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDiagDates.HideSelection = false;
            this.tvDiagDates.Location = new System.Drawing.Point(1, 1);
            this.tvDiagDates.Margin = new System.Windows.Forms.Padding(1);
            this.tvDiagDates.Name = "tvDiagDates";
            this.tvDiagDates.Size = new System.Drawing.Size(294, 146);
            this.tvDiagDates.TabIndex = 1;
            this.tvDiagDates.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDiagDates_AfterSelect);
            // 
            // tvDiagnosisHistory
            // 
            this.tvDiagnosisHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDiagnosisHistory.HideSelection = false;
            this.tvDiagnosisHistory.Location = new System.Drawing.Point(1, 1);
            this.tvDiagnosisHistory.Margin = new System.Windows.Forms.Padding(1);
            this.tvDiagnosisHistory.Name = "tvDiagnosisHistory";
            this.tvDiagnosisHistory.Size = new System.Drawing.Size(334, 146);
            this.tvDiagnosisHistory.TabIndex = 2;
            // 
            // tpStatistics
            // 
            this.tpStatistics.Controls.Add(this.segStationStatisticsControl);
            this.tpStatistics.Controls.Add(this.pgStatistics);
            this.tpStatistics.Location = new System.Drawing.Point(4, 23);
            this.tpStatistics.Name = "tpStatistics";
            this.tpStatistics.Size = new System.Drawing.Size(633, 148);
            this.tpStatistics.TabIndex = 7;
            this.tpStatistics.Text = "Statistics";
            this.tpStatistics.UseVisualStyleBackColor = true;
            // 
            // segStationStatisticsControl
            // 
            this.segStationStatisticsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.segStationStatisticsControl.EnableBtnReset = false;
            this.segStationStatisticsControl.Location = new System.Drawing.Point(0, 0);
            this.segStationStatisticsControl.Margin = new System.Windows.Forms.Padding(0);
            this.segStationStatisticsControl.Name = "segStationStatisticsControl";
            this.segStationStatisticsControl.Size = new System.Drawing.Size(633, 148);
            this.segStationStatisticsControl.TabIndex = 6;
            // 
            // pgStatistics
            // 
            this.pgStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgStatistics.Location = new System.Drawing.Point(0, 0);
            this.pgStatistics.Name = "pgStatistics";
            this.pgStatistics.Size = new System.Drawing.Size(633, 148);
            this.pgStatistics.TabIndex = 7;
            // 
            // imgListTabPages
            // 
            this.imgListTabPages.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgListTabPages.ImageSize = new System.Drawing.Size(16, 16);
            this.imgListTabPages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // slaveStatesRecBrowserControl
            // 
            this.slaveStatesRecBrowserControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.slaveStatesRecBrowserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slaveStatesRecBrowserControl.IsClosing = false;
            this.slaveStatesRecBrowserControl.Location = new System.Drawing.Point(0, 0);
            this.slaveStatesRecBrowserControl.Margin = new System.Windows.Forms.Padding(0);
            this.slaveStatesRecBrowserControl.Name = "slaveStatesRecBrowserControl";
            this.slaveStatesRecBrowserControl.Size = new System.Drawing.Size(641, 334);
            this.slaveStatesRecBrowserControl.TabIndex = 0;
            // 
            // DiagDatesContextMenu
            // 
            this.DiagDatesContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsCopyTime});
            this.DiagDatesContextMenu.Name = "FolderDContextMenu";
            this.DiagDatesContextMenu.Size = new System.Drawing.Size(146, 26);
            // 
            // tsCopyTime
            // 
            this.tsCopyTime.Name = "tsCopyTime";
            this.tsCopyTime.Size = new System.Drawing.Size(145, 22);
            this.tsCopyTime.Text = "<CopyTime>";
            this.tsCopyTime.Click += new System.EventHandler(this.tsCopyTime_Click);
            // 
            // tsDiagnoseViewer
            // 
            this.tsDiagnoseViewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnBC4x0ReportSettings,
            this.tsSepDiag1,
            this.tsBtnAvailableLogFiles});
            this.tsDiagnoseViewer.Location = new System.Drawing.Point(0, 49);
            this.tsDiagnoseViewer.Name = "tsDiagnoseViewer";
            this.tsDiagnoseViewer.Size = new System.Drawing.Size(865, 25);
            this.tsDiagnoseViewer.TabIndex = 1;
            this.tsDiagnoseViewer.Text = "toolStrip1";
            this.tsDiagnoseViewer.Visible = false;
            // 
            // tsBtnBC4x0ReportSettings
            // 
            this.tsBtnBC4x0ReportSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnBC4x0ReportSettings.Enabled = false;
            this.tsBtnBC4x0ReportSettings.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnBC4x0ReportSettings.Image")));
            this.tsBtnBC4x0ReportSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnBC4x0ReportSettings.Name = "tsBtnBC4x0ReportSettings";
            this.tsBtnBC4x0ReportSettings.Size = new System.Drawing.Size(23, 22);
            this.tsBtnBC4x0ReportSettings.Text = "<BC4x0 Report Settings>";
            this.tsBtnBC4x0ReportSettings.Click += new System.EventHandler(this.tsBC4x0ReportSettings_Click);
            this.tsBtnBC4x0ReportSettings.EnabledChanged += new System.EventHandler(this.tsBtnBC4x0ReportSettings_EnabledChanged);
            // 
            // tsSepDiag1
            // 
            this.tsSepDiag1.Name = "tsSepDiag1";
            this.tsSepDiag1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnAvailableLogFiles
            // 
            this.tsBtnAvailableLogFiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnAvailableLogFiles.Enabled = false;
            this.tsBtnAvailableLogFiles.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnAvailableLogFiles.Image")));
            this.tsBtnAvailableLogFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnAvailableLogFiles.Name = "tsBtnAvailableLogFiles";
            this.tsBtnAvailableLogFiles.Size = new System.Drawing.Size(23, 22);
            this.tsBtnAvailableLogFiles.Text = "<Available Log Files>";
            this.tsBtnAvailableLogFiles.Click += new System.EventHandler(this.tsBtnAvailableLogFiles_Click);
            this.tsBtnAvailableLogFiles.EnabledChanged += new System.EventHandler(this.tsBtnAvailableLogFiles_EnabledChanged);
            // 
            // msDiagViewer
            // 
            this.msDiagViewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemDiagMeasurement});
            this.msDiagViewer.Location = new System.Drawing.Point(0, 49);
            this.msDiagViewer.Name = "msDiagViewer";
            this.msDiagViewer.Size = new System.Drawing.Size(865, 24);
            this.msDiagViewer.TabIndex = 24;
            this.msDiagViewer.Text = "menuStrip1";
            this.msDiagViewer.Visible = false;
            // 
            // tsMenuItemDiagMeasurement
            // 
            this.tsMenuItemDiagMeasurement.Checked = true;
            this.tsMenuItemDiagMeasurement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsMenuItemDiagMeasurement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemMeasurementSave,
            this.tsMenuItemMeasurementReport,
            this.toolStripSeparator16,
            this.tsMenuItemMeasurementLogFiles});
            this.tsMenuItemDiagMeasurement.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.tsMenuItemDiagMeasurement.Name = "tsMenuItemDiagMeasurement";
            this.tsMenuItemDiagMeasurement.Size = new System.Drawing.Size(108, 20);
            this.tsMenuItemDiagMeasurement.Text = "<Measurement>";
            // 
            // tsMenuItemMeasurementReport
            // 
            this.tsMenuItemMeasurementReport.Enabled = false;
            this.tsMenuItemMeasurementReport.Name = "tsMenuItemMeasurementReport";
            this.tsMenuItemMeasurementReport.Size = new System.Drawing.Size(152, 22);
            this.tsMenuItemMeasurementReport.Text = "<Report>";
            this.tsMenuItemMeasurementReport.Click += new System.EventHandler(this.tsMenuItemMeasurementReport_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(149, 6);
            // 
            // tsMenuItemMeasurementLogFiles
            // 
            this.tsMenuItemMeasurementLogFiles.Enabled = false;
            this.tsMenuItemMeasurementLogFiles.Name = "tsMenuItemMeasurementLogFiles";
            this.tsMenuItemMeasurementLogFiles.Size = new System.Drawing.Size(152, 22);
            this.tsMenuItemMeasurementLogFiles.Text = "<Log Files>";
            this.tsMenuItemMeasurementLogFiles.Click += new System.EventHandler(this.tsMenuItemMeasurementLogFiles_Click);
            // 
            // tsMenuItemMeasurementSave
            // 
            this.tsMenuItemMeasurementSave.Enabled = false;
            this.tsMenuItemMeasurementSave.Name = "tsMenuItemMeasurementSave";
            this.tsMenuItemMeasurementSave.Size = new System.Drawing.Size(152, 22);
            this.tsMenuItemMeasurementSave.Text = "<Save>";
            this.tsMenuItemMeasurementSave.Visible = false;
            this.tsMenuItemMeasurementSave.Click += new System.EventHandler(this.tsMenuItemMeasurementSave_Click);
            // 
            // DiagnoseViewerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.msDiagViewer);
            this.Controls.Add(this.spltContMain);
            this.Controls.Add(this.tsDiagnoseViewer);
            this.Name = "DiagnoseViewerControl";
            this.Size = new System.Drawing.Size(865, 611);
            this.Controls.SetChildIndex(this.tsDiagnoseViewer, 0);
            this.Controls.SetChildIndex(this.spltContMain, 0);
            this.Controls.SetChildIndex(this.msDiagViewer, 0);
            this.spltContMain.Panel1.ResumeLayout(false);
            this.spltContMain.Panel1.PerformLayout();
            this.spltContMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spltContMain)).EndInit();
            this.spltContMain.ResumeLayout(false);
            this.spltContDiagnose.Panel1.ResumeLayout(false);
            this.spltContDiagnose.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spltContDiagnose)).EndInit();
            this.spltContDiagnose.ResumeLayout(false);
            this.tcDiagnoseContent.ResumeLayout(false);
            this.tpInfo.ResumeLayout(false);
            this.tpFrameErrors.ResumeLayout(false);
            this.tpCyclicIO.ResumeLayout(false);
            this.tpAcyclicIO.ResumeLayout(false);
            this.tpParameters.ResumeLayout(false);
            this.tpConfiguration.ResumeLayout(false);
            this.tpDiagnosis.ResumeLayout(false);
            this.spltContDiagMessages.Panel1.ResumeLayout(false);
            this.spltContDiagMessages.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spltContDiagMessages)).EndInit();
            this.spltContDiagMessages.ResumeLayout(false);
            this.tpStatistics.ResumeLayout(false);
            this.DiagDatesContextMenu.ResumeLayout(false);
            this.tsDiagnoseViewer.ResumeLayout(false);
            this.tsDiagnoseViewer.PerformLayout();
            this.msDiagViewer.ResumeLayout(false);
            this.msDiagViewer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
