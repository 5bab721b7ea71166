/*
 * Wraps one recorder channel of the Recording.Recorder library. Nearly every public member
 * forwards to a Recording.Recorder call tagged with m_channelID, passes the result code to
 * RecorderManager.HandleRecorderResult, and copies the returned structures into the application's
 * own types. Start and stop methods keep the bit set m_runningMeasurement in step with the device
 * and raise ActionStarted and ActionStopped, while m_sessionMeasurements only grows. The station
 * and measuring point tables live in the recorder: RefreshChannelData reads them back and merges
 * them into cached lists, raising change events only on real differences, and most setters call it
 * after writing. Station scans finish asynchronously through a one-second WinForms timer, recorder
 * error callbacks are posted to the constructing thread through a hidden control, and Dispose
 * stops what runs, unregisters the callback and closes the channel.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Security.Principal;
using System.Windows.Forms;
using TorsaZo.Core;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Recorder.TreeObjects;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.Forms;
using TorsaZo.Resources;
using TorsaZo.Logger;
using TorsaZo.Wrappers.DateTimeFormatters;
using TorsaZo.Utils.Helpers;
using System.IO;
using TorsaZo.Wrappers.Dissectors.Diagnose;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.Exceptions;
using TorsaZo.Wrappers.Dissectors;
using TorsaZo.Core.Recorder.SignalLevelData;
using System.Management;
using Recording;

namespace TorsaZo.Wrappers.Recorder
{
    // Summary:
    //      Represents a recorder channel responsible for communication with PBDIREKT devices,
    //      doing trace-, diagnose-, topology-, and other measurements.
    public class RecorderChannel : IRecorderChannel, IRecorderChannelTrace, IRecorderChannelDiagnose, IRecorderStationStatistics, IDisposable
    {
        // Summary:     Location value of a measuring point without location.
        private const ushort MEAS_POINT_NULL_LOCATION = 255;

        // Summary:     Error code raised when the maximum number of frames has been recorded.
        public const int ERROR_CODE_FRAMES_COUNT = 5555;

        // Summary:     Stores all statuses an error occurred during different actions.
        private ErrorHandling m_errorHandling = new ErrorHandling();

        // Summary:     Stores the value of the baudrate.
        private string m_baudrateStr = "";

        // Summary:     Remembers whether you have to use the live list to start a station scan.
        private bool m_useLiveListForStationScan = false;

        // Summary:     The last topology start time.
        private DateTime m_topologyStartTime = DateTime.MinValue;

        // Summary:     The snapshot header is used to store the network name, segment name etc.
        private DiagnoseSnapshotHeader m_diagnoseSnapshotHeader = 
            new DiagnoseSnapshotHeader(Recording.Recorder.GetCurrentVersion());

        // Summary:     Stores the stop time limit for the trace recording.
        private int m_maxFramesCount = -1;

        // Summary:     Indicates whether the BC500 has recorded the maximum number of frame.
        private bool m_isMaxNoFrames = false;

        // Summary:
        //              Represents the Logger handling all exceptions publishing.
        private readonly TorsaZo.Logger.ExceptionPublisher m_logger = new TorsaZo.Logger.ExceptionPublisher(typeof(RecorderChannel));

        // Summary:     Stores a memory cache of all device diagnoses. The key is the station address.
        private readonly Dictionary<byte, Dictionary<DiagTimeStamp, TreeNodeInfo>> m_cacheDiagnoseHistory = new Dictionary<byte, Dictionary<DiagTimeStamp, TreeNodeInfo>>();

        // Summary:     Stores all PBDIREKT slaves. All slaves got already by DIAG_GET_LIVE_LIST.
        private readonly Dictionary<byte, TreeNodeLiveList> m_slaveDictionary = new Dictionary<byte, TreeNodeLiveList>();

        /// <summary>
        /// Set once by the constructor and never changed. Every Recording.Recorder call and every
        /// HandleRecorderResult report in this class carries it, so it identifies this channel in
        /// the recorder and in any logged error.
        /// </summary>
        private ushort m_channelID;
        /// <summary>
        /// Set at the start of Dispose(bool), before the channel is closed. Every On* raiser
        /// returns early when it is true, so no event reaches subscribers while the channel is
        /// being closed or afterwards.
        /// </summary>
        private bool m_disposed;
        /// <summary>
        /// Becomes true only after Recording.Recorder.Close has run and its result was handled.
        /// CloseChannel checks it, so the stop, unregister and close sequence runs at most once per
        /// instance.
        /// </summary>
        private bool m_closed;
        /// <summary>
        /// Assigned through the Network property. The directory properties, GetBaudRate, SetParams,
        /// the reset methods and GetMainDiagViewData dereference it without a null check, so it
        /// must be set before any of these is used.
        /// </summary>
        private Network m_network;
        /// <summary>
        /// Supplies the channel type that the baudrate methods and StartAutomaticSequence branch
        /// on, plus the file extensions used for long-term recordings and for the snapshot file
        /// name. It must be assigned before those members run.
        /// </summary>
        private ChannelDefinition m_channelDefinition;
        /// <summary>
        /// Segment node created on the first UpdateLiveList call and kept afterwards, so it is null
        /// until then. StartStationScan reads its child count when the live-list flag is set, so a
        /// live list must have been read before that path runs.
        /// </summary>
        private TreeNodeLiveList m_liveListRoot;
        /// <summary>
        /// Numeric baudrate cached by GetDiagnoseSegmentInfo and passed into each DiagnoseSlaveInfo
        /// that GetDiagnoseSlaveInfo builds. It stays zero until segment info has been read once,
        /// directly or through UpdateLiveList.
        /// </summary>
        private uint m_baudrateValue;
        /// <summary>
        /// Reused by every GetDiagnoseSegmentStationStatistics call. Its per-station array is
        /// created in the constructor and then overwritten slot by slot, so values not replaced by
        /// a later call persist from earlier ones.
        /// </summary>
        private DiagnoseSegmentStationStatistics m_segStatisticsData;
        /// <summary>
        /// Holds the delegate handed to the recorder in RegisterErrNotificationChannel, so this
        /// channel keeps a reference to it for as long as the channel object lives and not only for
        /// the duration of the registration call.
        /// </summary>
        private Recording.ErrorNotificationCallback m_errNotificationCallback;
        /// <summary>
        /// Bit set of the measurements running now. Each start ORs its bit in; each stop first
        /// checks that the bit is set and then XORs it, which therefore acts as a clear. Example:
        /// with Trace and Diagnose set, StopTrace leaves only Diagnose.
        /// </summary>
        private RunningMeasurement m_runningMeasurement;
        /// <summary>
        /// One instance created in the constructor and filled in place by GetNetworkStateData,
        /// which also returns it. Callers holding the reference therefore see every later update
        /// without asking again.
        /// </summary>
        private NetworkStateData m_networkStateData;
        /// <summary>
        /// Cached copy of the recorder's station table. The list instance is never replaced;
        /// MergeStationInfoList clears and refills it, so references handed out by StationInfoList
        /// stay valid across refreshes.
        /// </summary>
        private List<StationInformation> m_stationInfoList;
        /// <summary>
        /// Cached copy of the recorder's measuring point table, kept as one instance and refilled
        /// by MergeMeasPointList. The CurrentMeasPoint and CurrentTopoMeasPoint getters fall back
        /// to its first entry.
        /// </summary>
        private List<MeasuringPointInformation> m_measPointList;
        /// <summary>
        /// Null when the channel was built with the single-argument constructor.
        /// ProvidesMeasurement then reports nothing as available, which sends StartStationScan and
        /// StopStationScan down their diagnose-based paths and makes IsRunningMeasurements report
        /// nothing running.
        /// </summary>
        private Tool m_connectedTool;
        /// <summary>
        /// True once the diagnose logger settings were sent by StartTrace or StartDiagnose.
        /// DDBResetBC4xData clears it, so the next trace or diagnose start sends the settings
        /// again; UpdateLoggerSettings resends without touching it.
        /// </summary>
        private bool m_bLogStatesSetOnline;
        /// <summary>
        /// Accumulates every measurement started since construction. OnActionStarted adds all but
        /// StationScan, which StartStationScan and IsLastActionScanStatusComplete add themselves.
        /// No code in this class clears it, and StartAutomaticSequence reads it to detect the very
        /// first run.
        /// </summary>
        private RunningMeasurement m_sessionMeasurements;
        /// <summary>
        /// WinForms timer created with a 1000 ms interval and started by StartStationScan. Its Tick
        /// runs on the thread that pumps this channel's messages, polls the recorder for scan
        /// completion, and stops the timer itself once the scan has ended.
        /// </summary>
        private System.Windows.Forms.Timer timerRefreshStations;
        /// <summary>
        /// Backing field of CurrentMeasPoint. The CurrentMeasPoint and CurrentTopoMeasPoint setters
        /// update each other's field directly, so the two selections stay linked as described at
        /// those setters.
        /// </summary>
        private MeasuringPointInformation m_currentMeasPoint;
        /// <summary>
        /// Backing field of CurrentTopoMeasPoint. DiagGetPBT3TopoInfo and StartTopology read this
        /// field directly instead of the lazy getter, so it must already hold a point when they are
        /// called.
        /// </summary>
        private MeasuringPointInformation m_currentTopoMeasPoint;
        /// <summary>
        /// Count of stations flagged visible. GetStationInformationList and
        /// SetStationInformationList reset it to zero and recount it on every call, and
        /// GetMainDiagViewData passes it on to the overview data.
        /// </summary>
        private ushort m_visibleStationsCounter;
        /// <summary>
        /// Hidden control created in the constructor. ErrorNotificationHandler calls its
        /// BeginInvoke, which queues work on the thread that owns the control, so recorder error
        /// callbacks are processed on the thread that built this channel.
        /// </summary>
        private Control m_SyncControl;
        /// <summary>
        /// Cleared by StartAutomaticSequence and set by CheckAutomaticMeasurementState when any
        /// measurement is still running. It has no effect here besides being forwarded to the
        /// overview data in GetMainDiagViewData.
        /// </summary>
        private bool m_isQuickMeasurementCancelled;


        /// <summary>
        /// Prepares the caches, the statistics array, the refresh timer and the sync control
        /// without any recorder call. Because both the timer and the control deliver work to the
        /// creating thread, the constructor has to run on a thread that pumps Windows messages.
        /// </summary>
        public RecorderChannel(ushort channelID)
        {
            m_channelID = channelID;
            // One statistics slot per possible station address.
            // GetDiagnoseSegmentStationStatistics fills the slots by position, so this size bounds
            // how many entries the recorder may return there.
            m_segStatisticsData.DeviceStatistic = new DiagDeviceStatistics[PBWrapper.PROFIBUS_MAX_NUMBER_STATIONS];
            m_networkStateData = new NetworkStateData();
            m_stationInfoList = new List<StationInformation>();
            m_measPointList = new List<MeasuringPointInformation>();
            timerRefreshStations = new System.Windows.Forms.Timer();
            // Poll period of one second: each Tick asks the recorder whether the running station
            // scan or short diagnose measurement has completed.
            timerRefreshStations.Interval = 1000;
            timerRefreshStations.Tick += new EventHandler(timerRefreshStations_Tick);
            // CreateControl binds the hidden control to the constructing thread; BeginInvoke in
            // ErrorNotificationHandler later posts recorder callbacks to exactly this thread.
            m_SyncControl = new Control();
            m_SyncControl.CreateControl();
        }

        /// <summary>
        /// Chains to the single-argument constructor first, then stores the tool that
        /// ProvidesMeasurement and StopMasterSimulator check and replaces the default error handler
        /// with one built for that tool.
        /// </summary>
        public RecorderChannel(ushort channelID, Tool tool)
            : this(channelID)
        {
            m_connectedTool = tool;
            m_errorHandling = new ErrorHandling(tool);
        }

        /// <summary>
        /// Frame limit enforced by GetFramesCount. The initial value -1 disables the limit; any
        /// other value stops a running trace once the recorder reports more frames than this.
        /// </summary>
        public int MaxFramesCount
        {
            get { return m_maxFramesCount; }
            set { m_maxFramesCount = value; }
        }

        // Summary:
        //      Refers to the identification number of the channel on the DSA.
        public ushort ChannelID
        {
            get { return m_channelID; }
        }


        // Summary:
        //      Refers to the disposed state of the recorder channel.
        public bool IsDisposed
        {
            get { return m_disposed; }
        }

        // Summary:
        //      Refers to the channel definition associated to the receiver channel.
        public ChannelDefinition ChannelDefinition
        {
            get { return m_channelDefinition; }
            set { m_channelDefinition = value; }
        }

        /// <summary>
        /// Start time stored by the last DiagGetPBT3TopoInfo call; it reads as DateTime.MinValue
        /// until topology information has been fetched once.
        /// </summary>
        public DateTime TopologyStartTime
        {
            get { return m_topologyStartTime; }
        }

        // Summary:
        //      Refers to the root node representing a bus segment.
        public TreeNodeLiveList LiveListRoot
        {
            get { return m_liveListRoot; }
        }

        // Summary:
        //      Refers to the global measurement point identifier.
        public ushort MeasIdGlobal
        {
            // Reads a static member of Recording.Recorder, so every channel instance reports the
            // same value. The two measuring point setters compare against it to decide whether the
            // selections follow each other.
            get { return Recording.Recorder.uiMeasIdGlobal; }
        }

        // Summary:
        //      Refers to the network associated to the recorder channel.
        public Network Network
        {
            get { return m_network; }
            set
            {
                // Work happens only on a real change, so assigning the current network again sends
                // nothing to the recorder.
                if (value != m_network)
                {
                    m_network = value;
                    // The recorder is told the network folder's absolute path only when the
                    // network has a directory; with none, no path is sent at all.
                    if (m_network.NetworkDirectory != null)
                    {
                        SetNetworkAbsolutePath(m_network.NetworkDirectory.DirectoryInfo.FullName);
                    }
                }
            }
        }

        // Summary:
        //      Refers to the current measurement point information.
        public MeasuringPointInformation CurrentMeasPoint
        {
            get
            {
                // Lazy default: with no selection yet, the first cached point is chosen through
                // the setter, so this read can raise CurrentMeasPointChanged. With an empty list
                // the result stays null.
                if (m_currentMeasPoint == null)
                {
                    if (m_measPointList.Count > 0)
                    {
                        CurrentMeasPoint = m_measPointList[0];
                    }
                }
                return m_currentMeasPoint;
            }
            set
            {
                if (m_currentMeasPoint != value)
                {
                    // No event when old and new are both non-null and share an Id, so replacing
                    // the object of the same point after a refresh is silent; any change to or
                    // from null, or to a different Id, fires.
                    bool fire = !(m_currentMeasPoint != null && value != null &&
                        (m_currentMeasPoint.Id == value.Id));
                    m_currentMeasPoint = value;
                    // The topology point follows only when one is set and it is not the global
                    // measurement id. Example: topology point holds the global id, user picks
                    // point 3; the topology point stays on the global id.
                    if (m_currentTopoMeasPoint != null && m_currentTopoMeasPoint.Id != MeasIdGlobal)
                    {
                        m_currentTopoMeasPoint = value;
                    }
                    if (fire)
                    {
                        OnCurrentMeasPointChanged(new System.EventArgs());
                    }
                }
            }
        }
        public MeasuringPointInformation CurrentTopoMeasPoint
        {
            get
            {
                if (m_currentTopoMeasPoint == null)
                {
                    if (m_measPointList.Count > 0)
                    {
                        // Same lazy default as CurrentMeasPoint: the first cached point is chosen
                        // through the setter, which may raise CurrentMeasPointChanged; an empty
                        // list leaves the result null.
                        CurrentTopoMeasPoint = m_measPointList[0];
                    }
                }
                return m_currentTopoMeasPoint;
            }
            set
            {
                if (m_currentTopoMeasPoint != value)
                {
                    // Same rule as the CurrentMeasPoint setter: only a switch between two non-null
                    // points with equal Id is silent.
                    bool fire = !(m_currentTopoMeasPoint != null && value != null &&
                        (m_currentTopoMeasPoint.Id == value.Id));
                    m_currentTopoMeasPoint = value;
                    // A topology point other than the global one also becomes the ordinary current
                    // point; choosing the global one leaves the ordinary point as it was, which is
                    // the only case where the two selections differ.
                    if (value.Id != MeasIdGlobal)
                    {
                        m_currentMeasPoint = value;
                    }
                    if (fire)
                    {
                        OnCurrentMeasPointChanged(new System.EventArgs());
                    }
                }
            }
        }

        // Summary:
        //      Refers to the last selected measurement point.
        public ushort LastSelectedMesPointId
        {
            // These three values come from the header stored by LoadSnapshot, or from the default
            // header built at field initialisation when no snapshot has been loaded.
            get { return m_diagnoseSnapshotHeader.LastSelectedMesPointId; }
        }

        // Summary:
        //      Refers to the last selected topology measurement point.
        public ushort LastTopoSelectedMesPointId
        {
            get { return m_diagnoseSnapshotHeader.LastTopoSelectedMesPointId; }
        }

        // Summary:     The last connected tool.
        public string LastConnectedToolSerialDeviceNumber
        {
            get { return m_diagnoseSnapshotHeader.LastConnectedToolSerialDeviceNumber; }
        }

        // Summary:
        //      Refers to the state of the current runing measurement.
        // Return:      Returns a bit mask.
        public RunningMeasurement RunningMeasurement
        {
            get { return m_runningMeasurement; }
        }

        // Summary:
        //      Refers to the formatted measurement text.
        public string FormattedRunningMeasurement
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                if (m_runningMeasurement != RunningMeasurement.None)
                {
                    // Enum.GetValues lists members in ascending value order, so the text follows
                    // that order regardless of start order. Example: with Trace and Diagnose
                    // running the result is their two translated names joined by ' & ', lower
                    // value first.
                    foreach (RunningMeasurement r in Enum.GetValues(typeof(RunningMeasurement)))
                    {
                        if (r != RunningMeasurement.None)
                        {
                            // A member is listed only when all of its bits are present in the
                            // running set.
                            if ((m_runningMeasurement & r) == r)
                            {
                                if (builder.Length > 0)
                                {
                                    builder.Append(" & ");
                                }
                                // The member's own name serves as the resource key for its
                                // translated display text.
                                builder.Append(TranslationHelper.GetResourceString(Translation.ResourceManager, r.ToString()));
                            }
                        }
                    }
                    return builder.ToString();
                }
                else
                {
                    return Translation.None;
                }
            }
        }

        // Summary:
        //      Refers to the network state data.
        public NetworkStateData NetworkStateData
        {
            get { return m_networkStateData; }
        }

        // Summary:
        //      Refers to the information list of all bus stations.
        public List<StationInformation> StationInfoList
        {
            get { return m_stationInfoList; }
        }

        // Summary:
        //      Refers to the information list of all measurement points.
        public List<MeasuringPointInformation> MeasPointList
        {
            get { return m_measPointList; }
        }

        // Summary:
        //      Refers to the current session measurements.
        public RunningMeasurement SessionMeasurements
        {
            get { return m_sessionMeasurements; }
        }

        // Summary:
        //      Enables the station scan within the automatic sequence.
        private bool m_canScanStations = false;

        /// <summary>
        /// Read only by StartAutomaticSequence; it is false by default, so the automatic sequence
        /// never starts a station scan until some caller enables it.
        /// </summary>
        public bool CanScanStations
        {
            get => m_canScanStations;
            set => m_canScanStations = value;
        }

        #region PBT3 measurement request methods
        // Summary:
        //      Indicates whether a measurement is provided by this recorder channel.
        public bool ProvidesMeasurement(RunningMeasurement measurement)
        {
            // False when no tool is connected, it has no definition, or it is not ToolStateConnected.
            // Otherwise every bit of the argument must be in the tool's available measurements, so a
            // combined argument needs all of them.
            if (m_connectedTool != null && m_connectedTool.ToolDefinition != null &&
                m_connectedTool.DeviceDescriptor.DeviceState == DeviceState.ToolStateConnected)
            {
                return (m_connectedTool.ToolDefinition.AvailableMeasurements & measurement) == measurement;
            }
            return false;
        }

        // Summary:
        //      Indicates whether one ore more measurements are running or not. This method will give you an overview of the current PBT3 state.
        public bool IsRunningMeasurements(params RunningMeasurement[] measurements)
        {
            // Same readiness rule as ProvidesMeasurement, so a tool not in ToolStateConnected reports
            // nothing running even while flags are set. Returns true as soon as any argument
            // matches; None matches only when nothing at all runs.
            if (m_connectedTool != null && m_connectedTool.ToolDefinition != null &&
                m_connectedTool.DeviceDescriptor.DeviceState == DeviceState.ToolStateConnected)
            {
                foreach (RunningMeasurement measurement in measurements)
                {
                    if (measurement == RunningMeasurement.None && m_runningMeasurement == measurement)
                    {
                        return true;
                    }
                    else if (measurement != RunningMeasurement.None && 
                        ((m_runningMeasurement & measurement) == measurement))
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        // Summary:
        //      Stops all running measurements.
        public void StopRunningMeasurements()
        {
            try
            {
                // With nothing running, no recorder call is made at all.
                if (m_runningMeasurement == RunningMeasurement.None)
                {
                    return;
                }
                // Stops run in a fixed order. StopTrend and StopStationScan may stop diagnose
                // themselves; each later check re-reads m_runningMeasurement, so StopDiagnose then
                // finds its bit already clear and does nothing.
                if ((m_runningMeasurement & RunningMeasurement.MasterSimulator) == RunningMeasurement.MasterSimulator)
                {
                    StopMasterSimulator();
                }
                if ((m_runningMeasurement & RunningMeasurement.StationScan) == RunningMeasurement.StationScan)
                {
                    StopStationScan();
                }
                if ((m_runningMeasurement & RunningMeasurement.Trend) == RunningMeasurement.Trend)
                {
                    StopTrend();
                }
                if ((m_runningMeasurement & RunningMeasurement.SignalQuality) == RunningMeasurement.SignalQuality)
                {
                    StopSignalQuality();
                }
                if ((m_runningMeasurement & RunningMeasurement.SignalLevel) == RunningMeasurement.SignalLevel)
                {
                    StopSignalLevel();
                }
                if ((m_runningMeasurement & RunningMeasurement.Diagnose) == RunningMeasurement.Diagnose)
                {
                    StopDiagnose();
                }
                if ((m_runningMeasurement & RunningMeasurement.Trace) == RunningMeasurement.Trace)
                {
                    StopTrace();
                }
                if ((m_runningMeasurement & RunningMeasurement.Topology) == RunningMeasurement.Topology)
                {
                    StopTopology();
                }
                if ((m_runningMeasurement & RunningMeasurement.Osci) == RunningMeasurement.Osci)
                {
                    StopOsci();
                }
            }
            catch (RecorderChannelException ex)
            {
                // Any exception ends the whole sequence, so stops that come later in the list are
                // skipped and their bits stay set. The error is logged and shown to the user, not
                // passed on to the caller.
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgRecorderChannelExFormat(ex.Message));
            }
            catch (Exception ex)
            {
                // Exceptions of any other type are logged the same way but shown with a generic
                // message, without their own text.
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgEx);
            }
        }


        // Summary:
        //      Refreshs the channel data within the directory.
        public void RefreshChannelData()
        {
            // merge station info list
            List<StationInformation> stationInfoList = GetStationInformationList();
            // Stations are merged first because the measuring point flags read next are gathered
            // per station address from the freshly merged m_stationInfoList.
            MergeStationInfoList(stationInfoList);

            // merge measuring point list
            List<MeasuringPointInformation> measPointList = GetMeasuringInformationListWithFlags(m_stationInfoList.ToArray());
            // An empty recorder table gets one default point with Id 0 and the translated default
            // name. SetMeasuringInformationList writes it and calls RefreshChannelData again, and
            // that nested pass reads the point back and merges it into the cache.
            if (measPointList.Count == 0)
            {
                MeasuringPointInformation mp = new MeasuringPointInformation(1, null, Translation.DefaultMasurementPointName);
                mp.Id = 0;
                measPointList.Add(mp);
                SetMeasuringInformationList(measPointList);
            }
            else
            {
                // Merging replaces the cached points but raises MeasPointListChanged only when
                // something actually differs.
                MergeMeasPointList(measPointList);
            }
        }
        #endregion


        #region Recorder engine methods
        // Summary:
        //      Indicates whether the PBDIREKT recorder device is currently running or not.
        public bool IsRunning
        {
            get
            {
                // Asked on every read, unlike RunningMeasurement, which only reflects this
                // object's flags. Any state other than RUNNING reads as false, including the
                // initial 0 if HandleRecorderResult lets a failed query through.
                REC_State state = 0;
                REC_Result ret = Recording.Recorder.GetRecorderState(m_channelID, ref state);
                RecorderManager.HandleRecorderResult(ret, "GetRecorderState", m_channelID);
                return state == REC_State.RUNNING;
            }
        }


        // Summary:
        //      Gets the baudrate value from the PBDIREKT recorder device. For a BC600 channel the
        //      index bx1500dop is requested. If the returned index is out of range the baudrate of
        //      index 14 is returned.
        public bool GetBaudRate(out uint baudrate)
        {
            // The request starts from the network's configured index; PA channels always ask with
            // the 1.5 Mbaud index.
            BaudrateIndex baudrateIndex = Network.BaudrateIndex;
            if (m_channelDefinition.ChannelType == DEVICE_CHANNEL_TYPE.PA)
            {
                baudrateIndex = BaudrateIndex.MBAUD_1_5;
            }
            // Configuration and recorder baudrate enums are converted through their byte value, so
            // both must keep the same numbering for this cast to be meaningful.
            REC_PBBaudrate index = (REC_PBBaudrate)((byte)baudrateIndex);
            // index travels by ref: it goes in as the request and comes back holding the
            // recorder's answer.
            REC_Result ret = Recording.Recorder.GetBaudRate(m_channelID, ref index);
            RecorderManager.HandleRecorderResult(ret, "GetBaudRate", m_channelID);
            // Fallback result: the table entry at the PA index, used when the answer lies outside
            // the table.
            baudrate = PBWrapper.Baudrate[PBWrapper.PROFIBUS_BAUDRATE_ARRAY_INDEX_PA];
            short baudrateValue = (short)index;
            // On a DP channel with a fixed, non-automatic baudrate, an answer different from the
            // configured index overwrites the network's configuration. Example: configured index
            // A, recorder answers B; afterwards the network holds B.
            if (m_network.BaudrateIndex != BaudrateIndex.AUTO_BAUD &&
                m_channelDefinition.ChannelType == DEVICE_CHANNEL_TYPE.DP && (int)index != (int)baudrateIndex)
            {
                m_network.BaudrateIndex = (BaudrateIndex)index;
            }
            // Bounds check against the table: a negative answer, or one at or past its length,
            // keeps the fallback from above.
            if (baudrateValue > -1 && baudrateValue < PBWrapper.Baudrate.Length)
            {
                baudrate = PBWrapper.Baudrate[baudrateValue];
            }
            // true means the recorder reported some index other than INDEX_UNDEFINED, even one
            // that fell outside the table and kept the fallback value.
            return index != REC_PBBaudrate.INDEX_UNDEFINED;
        }

        // Summary:
        //      Sets the baudrate value at the PBDIREKT recorder.
        public void SetBaudRate(TorsaZo.Configuration.BaudrateIndex baudrateIndex)
        {
            // Only DP channels send a baudrate to the recorder; PA and any other channel type make
            // no call.
            switch (m_channelDefinition.ChannelType)
            {
                case DEVICE_CHANNEL_TYPE.DP:
                    REC_Result ret = Recording.Recorder.SetBaudRate(m_channelID, (REC_PBBaudrate)(byte)baudrateIndex);
                    RecorderManager.HandleRecorderResult(ret, "SetBaudRate", m_channelID);
                    break;
                case DEVICE_CHANNEL_TYPE.PA:
                    break;
            }
        }

        // Summary:
        //      Register channel for error notification.
        public void RegisterErrNotificationChannel()
        {
            // Stored in a field so this channel keeps the delegate referenced after registration,
            // independent of what the client structure does with it.
            m_errNotificationCallback = new Recording.ErrorNotificationCallback(ErrorNotificationHandler);
            Recording.CErrChannelClient client = new Recording.CErrChannelClient(); 
            client.m_pErrChannel = m_errNotificationCallback;
            // The hash code identifies this client. UnregisterErrNotificationChannel sends the
            // same value, and since RecorderChannel does not override GetHashCode the two calls
            // always use one stable value for the instance.
            client.uiClientId = this.GetHashCode();
            REC_Result ret = Recording.Recorder.RegisterErrNotificationChannel(m_channelID,client);
            RecorderManager.HandleRecorderResult(ret, "RegisterErrNotificationChannel", m_channelID);
        }

        // Summary:     
        //      Unregister channel for error notification.
        public void UnregisterErrNotificationChannel()
        {
            REC_Result ret = Recording.Recorder.UnregisterErrNotificationChannel(m_channelID, this.GetHashCode());
            RecorderManager.HandleRecorderResult(ret, "UnregisterErrNotificationChannel", m_channelID);
        }
        #endregion


        #region Retrieve diagnose data
        // Summary:
        //      Gets the network state data.
        public NetworkStateData GetNetworkStateData()
        {
            CDiagGetPBT3BusInfo busInfo;
            busInfo = new CDiagGetPBT3BusInfo();
            // This single bus-info query feeds every field set below; the object returned at the
            // end is m_networkStateData itself, updated in place.
            REC_Result ret = Recording.Recorder.DiagGetPBT3BusInfo(m_channelID, ref busInfo);
            RecorderManager.HandleRecorderResult(ret, "DiagGetPBT3BusInfo", m_channelID);

            // Baudrate and Baudrate value
            if(busInfo.BaudRate != (int)REC_PBBaudrate.INDEX_UNDEFINED)
            {
                // An undefined index leaves BaudrateValue at its previous value, while the
                // baudrate text just below is still refreshed from the same index.
                m_networkStateData.BaudrateValue = PBWrapper.Baudrate[busInfo.BaudRate];
            }
            string baudrateStr = DiagnoseUtils.BaudrateData((uint)busInfo.BaudRate);
            // BaudrateChanged fires only when the formatted text changes, so polling with a steady
            // baudrate raises no events.
            if (m_networkStateData.Baudrate != baudrateStr)
            {
                m_networkStateData.Baudrate = baudrateStr;
                OnBaudrateChanged(new System.EventArgs());
            }

            // PlugVoltage
            if(m_networkStateData.PlugVoltageInfo == null)
            {
                // Created on the first call and then reused, being updated from the bus info on
                // each later call.
                m_networkStateData.PlugVoltageInfo = new PlugVoltageInfo();
            }
            m_networkStateData.PlugVoltageInfo.SetFromBusInfo(busInfo.PlugVoltage);

            // Bus state voltage
            m_networkStateData.BusStateVoltage = busInfo.BusVoltage;
            
            // RTS Data
            m_networkStateData.RtsData.RTSBits = busInfo.RTSData.RTSBits;            
            // The RTS status is cast to the application enum by value; the plugged-to station
            // address is then derived from the same RTS data by the recorder library.
            m_networkStateData.RtsData.RTSStatus = (RTSStatus)busInfo.RTSData.RTSStatus;

            m_networkStateData.PluggedToStation = GetPluggedToStationAddress(busInfo.RTSData);

            // Bus cycle time
            if (busInfo.BusCycleTimeMin != (ushort)ConstantsBC.PARAMETER_NOT_DEFINED)
            {
                // Raw times are divided by 10.0 and printed with the culture's default fixed-point
                // precision; for example a raw 123 becomes 12.30 where two decimals are the
                // default.
                double busCycleTimeMin = (double)busInfo.BusCycleTimeMin / 10.0;
                double busCycleTimeAct = (double)busInfo.BusCycleTimeAct / 10.0;          
                double busCycleTimeMax = (double)busInfo.BusCycleTimeMax / 10.0;
                // Only the minimum is compared against the invalid marker; when it matches, all
                // three figures in both texts are replaced by dashes.
                if (busInfo.BusCycleTimeMin != (ushort)ConstantsBC.INVALID_VALUE)
                {
                    m_networkStateData.BusCycleTime = string.Format("{0:f} / {1:f} / {2:f} msec", busCycleTimeMin, busCycleTimeAct, busCycleTimeMax);
                    m_networkStateData.BusCycleTimeReport = string.Format("min: {0:f} ms  O: {1:f} ms  max: {2:f} ms", busCycleTimeMin, busCycleTimeAct, busCycleTimeMax);
                }
				else
				{
					m_networkStateData.BusCycleTime = "---" + " / " + "---" + " / " + "---";
					m_networkStateData.BusCycleTimeReport = "min: " + "---" + " O: " + "---" + " max: " + "---";
				}
            }
            else
            {
                // For an undefined parameter only BusCycleTime is reset; BusCycleTimeReport keeps
                // whatever text it held from an earlier call.
                m_networkStateData.BusCycleTime = "-";
            }

            // MasterAdr
            if (busInfo.MasterAddr != (byte)ConstantsBC.MASTER_ADR_NONE)
            {
                // A real master address is shown as its decimal number; the no-master marker
                // becomes '-'.
                m_networkStateData.MasterAddress = busInfo.MasterAddr.ToString();
            }
            else
            {
                m_networkStateData.MasterAddress = "-";
            }

            // The error frame count is stored as text, ready for display.
            m_networkStateData.ErrorFramesCount = busInfo.ErrorCount.ToString();

            // MasterSimulatorRunning
            m_networkStateData.IsMasterSimulatorRunning = busInfo.MasterSimulatorRunning;

            // BusStateChanged fires only when the cast state value actually differs; the PA bus
            // state and DC voltage below are updated without any event.
            if (m_networkStateData.BusStateValue != (BusstatePBT3)busInfo.BusState)
            {
                m_networkStateData.BusStateValue = (BusstatePBT3)busInfo.BusState;
                OnBusStateChanged(new System.EventArgs());
            }

            if (m_networkStateData.BusState_PA != busInfo.BusState_PA)
            {
                m_networkStateData.BusState_PA = busInfo.BusState_PA;
            }
            if (m_networkStateData.DCVoltage_PA != busInfo.DCVoltage_PA)
            {
                m_networkStateData.DCVoltage_PA = busInfo.DCVoltage_PA;
            }
            return m_networkStateData;
        }

        // Summary:
        //      Gets the formatted current frame delay.
        public string GetCurrentFrameDelay()
        {
            int frameDelay = 0;
            REC_Result ret = Recording.Recorder.DiagGetCurrentFrameDelay(m_channelID, ref frameDelay);
            RecorderManager.HandleRecorderResult(ret, "GetCurrentFrameDelay", m_channelID);
            // The recorder's -1 is shown as '-'; any other value is shown in seconds, for example
            // 3 becomes '3 s'.
            return frameDelay == -1 ? "-" : string.Format("{0} s", frameDelay);
        }

        // Summary:
        //      Gets the overview of already done measurements.
        public List<RecorderToolType> GetExistingMeasurements()
        {
            List<REC_ToolType> recToolTypes = new List<REC_ToolType>();
            REC_Result ret = Recording.Recorder.GetExistingMeasurements(m_channelID, ref recToolTypes);
            RecorderManager.HandleRecorderResult(ret, "GetExistingMeasurements", m_channelID);
            List<RecorderToolType> toolTypes = new List<RecorderToolType>();
            foreach (REC_ToolType recToolType in recToolTypes)
            {
                // Plain casts, so the recorder and application tool-type enums must share their
                // numbering.
                toolTypes.Add((RecorderToolType)recToolType);
            }
            return toolTypes;
        }

        // Summary:
        //      Gets last connected tool.
        public RecorderToolType GetLastConnectedTool()
        {
            REC_ToolType recToolType = REC_ToolType.NO_TOOL;
            REC_Result ret = Recording.Recorder.GetLastConnectedTool(m_channelID, ref recToolType);
            RecorderManager.HandleRecorderResult(ret, "GetLastConnectedTool", m_channelID);
            // Starts as NO_TOOL, which is what is returned if the recorder leaves the value
            // untouched.
            return (RecorderToolType)recToolType;
        }

        // Summary:
        //      Sets the measuerment timeout
        public void DiagSetPBT3MeasTimeout(ushort measureTimeout)
        {
            REC_Result ret = Recording.Recorder.DiagSetPBT3MeasTimeout(m_channelID, measureTimeout);
            RecorderManager.HandleRecorderResult(ret, "DiagSetPBT3MeasTimeout", m_channelID);
        }

        // Summary:
        //      Gets the connection date and time from the recorder DLL.
        public IConnectionDateTime GetConnectionDateTime()
        {
            // Start and stop references come from two separate recorder calls, not from one
            // consistent snapshot.
            return new Wrappers.Recorder.ConnectionDateTime(GetDiagStartTimeReference(), GetDiagStopTimeReference());
        }

        // Summary:
        //      Sets the plug voltage command in the recorder DLL.
        public void SetPlugVoltageCommand(PlugVoltageCommand plugVoltageCommand)
        {
            REC_Result ret = Recording.Recorder.DiagBC6x0SetPlugVoltage(m_channelID,
                (EPlugVoltageCommand)plugVoltageCommand);
            // The application command is cast to the recorder's enum by value.
            RecorderManager.HandleRecorderResult(ret, "SetPlugVoltageCommand", m_channelID);
        }

        // Summary:
        //      Gets the plug voltage info from the recorder DLL.
        public PlugVoltageInfo GetPlugVoltageInfo()
        {
            CBC600PlugVoltageInfo bc6x0PlugVoltageInfo;
            bc6x0PlugVoltageInfo = new CBC600PlugVoltageInfo();
            REC_Result ret = Recording.Recorder.DiagBC6x0GetPlugVoltage(m_channelID, 
                ref bc6x0PlugVoltageInfo);
            RecorderManager.HandleRecorderResult(ret, "GetPlugVoltageInfo", m_channelID);

            PlugVoltageInfo plugVoltageInfo = new PlugVoltageInfo();
            // Mode and state are copied only for BC_NO_ERROR; if HandleRecorderResult lets an
            // error through, the caller receives a default PlugVoltageInfo.
            if (ret == REC_Result.BC_NO_ERROR)
            {
                plugVoltageInfo.Mode = (PlugVoltageMode)bc6x0PlugVoltageInfo.m_eMode;
                plugVoltageInfo.State = (PlugVoltageState)bc6x0PlugVoltageInfo.m_eState;
            }
            return plugVoltageInfo;
        }
        #endregion


        #region Retrieve snapshot data
        // Summary:
        //      Returns the station address the pbdirekt is plugged to, if it is
        //      plugged to a station.
        protected int GetPluggedToStationAddress(CRtsData busInfoRtsData)
        {
            return Recording.Recorder.GetPluggedToStationAddress(ref busInfoRtsData);
        }

        /// <summary>
        /// Both directory properties dereference the network without a check, so Network must be
        /// assigned first.
        /// </summary>
        public TorsaZoDirectory RecordsDirectory
        {
            get
            {
                return m_network.RecordsDirectory;
            }
        }
        public TorsaZoDirectory LogsDirectory
        {
            get
            {
                return m_network.LogsDirectory;
            }
        }
        /// <summary>
        /// Null when the network, its snapshot directory or that directory's DirectoryInfo is
        /// missing. SaveSnapshot and GetLastSnaphotFileName treat null as 'no snapshot location'
        /// and then do nothing.
        /// </summary>
        public string SnapshotsDirectoryPath
        {
            get
            {
                if ((m_network != null) && (m_network.SnapshotsDirectory != null) &&
                    (m_network.SnapshotsDirectory.DirectoryInfo != null))
                {
                    return m_network.SnapshotsDirectory.DirectoryInfo.FullName;
                }
                return null;
            }
        }
        #endregion


        #region Measurements settings
        // Summary:
        //      Sets all measuerment recording settings.
        public void SetParams(RecordingType recordingType, RecordingSettings recordingSettings)
        {
            REC_Result ret = REC_Result.BC_NO_ERROR;
            string hwType = String.Empty;
            string hwId = String.Empty;
            // Without a tool or a device descriptor, both hardware fields are sent as empty
            // strings.
            if ((m_connectedTool != null) && (m_connectedTool.DeviceDescriptor != null))
            {
                hwType = (TorsaZoConfiguration.GetDeviceIdTypeName(m_connectedTool.DeviceDescriptor.DeviceId));
                hwId = "0" + m_connectedTool.DeviceDescriptor.SerialDeviceNumber.ToString(); // to achieve equality of four digit device numbers in logger and enu file
            }
            // The recording mode is set before its matching parameter block, each call handled
            // separately; a recording type other than the two handled sends nothing.
            switch (recordingType)
            {
                case RecordingType.RECORDING_INSTANT:
                    ret = Recording.Recorder.SetRecMode(m_channelID, REC_Mode.RecModeInst);
                    RecorderManager.HandleRecorderResult(ret, "SetRecMode", m_channelID);
                    Recording.InstParams instParams = new Recording.InstParams();
                    instParams.bufferSize = recordingSettings.InstantRecording.BufferFullSize();
                    instParams.ringBuffer = recordingSettings.InstantRecording.RingBuffer;
                    instParams.sAuthor = WindowsIdentity.GetCurrent().Name;
                    instParams.sHwType = hwType;
                    instParams.sHwIdOfProbe = hwId;
                    // A network without a parent project sends an empty project name in this
                    // branch.
                    instParams.sProjectName = m_network.ParentProject != null ?
                        string.Format("{0}{1}", m_network.ParentProject.Name, ".bc6") : string.Empty;
                    instParams.sNetworkName = m_network.Name;
                    instParams.sDescription = null;
                    ret = Recording.Recorder.SetTraceInstantParams(m_channelID, instParams);
                    RecorderManager.HandleRecorderResult(ret, "SetTraceInstantParams", m_channelID);
                    break;
                case RecordingType.RECORDING_LONG_TERM:
                    ret = Recording.Recorder.SetRecMode(m_channelID, REC_Mode.RecModeLong);
                    RecorderManager.HandleRecorderResult(ret, "SetRecMode", m_channelID);
                    Recording.LongTermParams ltParams = new Recording.LongTermParams();
                    // The long-term file name includes the channel definition's record file
                    // extension.
                    ltParams.sFileName = recordingSettings.LongTermRecording.FileFullName(m_channelDefinition.RecordFileExtension);
                    ltParams.bRotationType = (byte)recordingSettings.LongTermRecording.RotationType;
                    ltParams.ulFileSize = recordingSettings.LongTermRecording.FileFullSize();
                    ltParams.uiTimeInterval = (ushort)recordingSettings.LongTermRecording.FileDateSize;
                    ltParams.sDateAndTime = "123";
                    ltParams.sAuthor = WindowsIdentity.GetCurrent().Name;
                    ltParams.sHwType = hwType;
                    ltParams.sHwIdOfProbe = hwId;
                    // Unlike the instant branch, a missing project is sent as null here, and an
                    // empty description is also converted to null.
                    ltParams.sProjectName = m_network.ParentProject != null ?
                        string.Format("{0}{1}", m_network.ParentProject.Name, ".bc6") : null;
                    ltParams.sNetworkName = m_network.Name;
                    ltParams.sDescription = (recordingSettings.LongTermRecording.Description == "") ?
                        null : recordingSettings.LongTermRecording.Description;
                    ret = Recording.Recorder.SetTraceLongTermParams(m_channelID, ltParams);
                    RecorderManager.HandleRecorderResult(ret, "SetTraceLongTermParams", m_channelID);
                    break;
            }
        }
        #endregion


        #region Filter and Trigger methods

        // Summary:
        //      Sets the recording filter in the recorder.
        public void SetRecordingFilter(FilterSettings filterSettings)
        {
            Recording.FilterParams filterParams = new Recording.FilterParams();
            filterParams.filters = filterSettings.AddressAndService;
            // The 2-D filter matrix is flattened by ToMatrixLines; a null matrix is passed on as
            // null.
            filterParams.Matrix = ToMatrixLines(filterSettings.FilterData.Data);
            REC_Result ret = Recording.Recorder.SetFilter(m_channelID, filterParams);
            RecorderManager.HandleRecorderResult(ret, "SetFilter", m_channelID);
        }

        // Summary:
        //      Resets the recording filter in the recorder.
        public void ResetRecordingFilter()
        {
            REC_Result ret = Recording.Recorder.ResetFilter(m_channelID);
            RecorderManager.HandleRecorderResult(ret, "ResetFilter", m_channelID);
        }

        // Summary:
        //      Sets the display filter in recorder.
        public void SetDisplayFilter(FilterSettings filterSettings)
        {
            Recording.FilterParams filterParams = new Recording.FilterParams();
            filterParams.filters = filterSettings.AddressAndService;
            filterParams.Matrix = ToMatrixLines(filterSettings.FilterData.Data);
            // Same conversion as SetRecordingFilter, but the block goes to the display-filter call
            // instead of the recording-filter call.
            REC_Result ret = Recording.Recorder.SetDisplFilter(m_channelID, filterParams);
            RecorderManager.HandleRecorderResult(ret, "SetDisplFilter", m_channelID);
        }

        public void SetAbortDisplayFilter()
        {
            REC_Result ret = Recording.Recorder.SetAbortDisplFilter(m_channelID);
            RecorderManager.HandleRecorderResult(ret, "SetAbortDisplayFilter", m_channelID);
        }

        // Summary:
        //      Resets the display filter in recorder.
        public void ResetDisplayFilter()
        {
            REC_Result ret = Recording.Recorder.ResetDisplFilter(m_channelID);
            RecorderManager.HandleRecorderResult(ret, "ResetDisplFilter", m_channelID);
        }


        // Summary:
        //      Sets trigger in the recorder.
        public void SetTrigger(TriggerSettings triggerSettings, TriggerMode triggerMode)
        {
            REC_Result ret = REC_Result.BC_NO_ERROR;
            switch (triggerMode)
            {
                case TriggerMode.Start:
                    Recording.StartTriggerParams startTriggerParams = new Recording.StartTriggerParams();
                    // Convert.ToBoolean turns any non-zero trigger mode into a retriggered start
                    // trigger and zero into a single trigger.
                    startTriggerParams.bRetriggered = Convert.ToBoolean(triggerSettings.TriggerMode);
                    startTriggerParams.preTriggerNo = triggerSettings.PreTriggerNoFrames;
                    startTriggerParams.postTriggerNo = triggerSettings.PostTriggerNoFrames;
                    startTriggerParams.triggers = triggerSettings.AddressAndService;
                    startTriggerParams.tTriggerData = new Recording.TriggerData();
                    // The trigger data block is copied field by field into a new recorder
                    // structure; Data is assigned as is.
                    startTriggerParams.tTriggerData.ActPosition = triggerSettings.TriggerData.ActPosition;
                    startTriggerParams.tTriggerData.Length = triggerSettings.TriggerData.Length;
                    startTriggerParams.tTriggerData.Type = triggerSettings.TriggerData.Type;
                    startTriggerParams.tTriggerData.NumberLines = triggerSettings.TriggerData.NumberLines;
                    startTriggerParams.tTriggerData.Data = triggerSettings.TriggerData.Data;
                    ret = Recording.Recorder.SetStartTrigger(m_channelID, startTriggerParams);
                    RecorderManager.HandleRecorderResult(ret, "SetStartTrigger", m_channelID);
                    break;
                case TriggerMode.Stop:
                    // A stop trigger has no retrigger option; otherwise it carries the same fields
                    // as the start trigger.
                    Recording.StopTriggerParams stopTriggerParams = new Recording.StopTriggerParams();
                    stopTriggerParams.preTriggerNo = triggerSettings.PreTriggerNoFrames;
                    stopTriggerParams.postTriggerNo = triggerSettings.PostTriggerNoFrames;
                    stopTriggerParams.triggers = triggerSettings.AddressAndService;
                    stopTriggerParams.tTriggerData = new Recording.TriggerData();
                    stopTriggerParams.tTriggerData.ActPosition = triggerSettings.TriggerData.ActPosition;
                    stopTriggerParams.tTriggerData.Length = triggerSettings.TriggerData.Length;
                    stopTriggerParams.tTriggerData.Type = triggerSettings.TriggerData.Type;
                    stopTriggerParams.tTriggerData.NumberLines = triggerSettings.TriggerData.NumberLines;
                    stopTriggerParams.tTriggerData.Data = triggerSettings.TriggerData.Data;
                    ret = Recording.Recorder.SetStopTrigger(m_channelID, stopTriggerParams);
                    RecorderManager.HandleRecorderResult(ret, "SetStopTrigger", m_channelID);
                    break;
            }
        }

        // Summary:
        //      Resets trigger in the recorder.
        public void ResetTrigger(TriggerMode triggerMode)
        {
            REC_Result ret = REC_Result.BC_NO_ERROR;
            // Trigger modes other than Start and Stop reset nothing and make no recorder call.
            switch (triggerMode)
            {
                case TriggerMode.Start:
                    ret = Recording.Recorder.ResetStartTrigger(m_channelID);
                    RecorderManager.HandleRecorderResult(ret, "ResetStartTrigger", m_channelID);
                    break;
                case TriggerMode.Stop:
                    ret = Recording.Recorder.ResetStopTrigger(m_channelID);
                    RecorderManager.HandleRecorderResult(ret, "ResetStopTrigger", m_channelID);
                    break;
            }
        }
        #endregion


        #region Retrieve trace data
        // Summary:
        //      Starts trace recording.
        public void StartTrace()
        {
            // A second call while a trace runs does nothing.
            if ((m_runningMeasurement & RunningMeasurement.Trace) == 0)
            {
                // Logger settings are sent only when diagnose is not running; when it runs, the
                // settings are not sent again here.
                if ((m_runningMeasurement & RunningMeasurement.Diagnose) == 0)
                {
                    m_bLogStatesSetOnline = SetDiagLoggerSettings();
                }
                // Starting a trace clears the frame-limit latch that GetFramesCount may have set,
                // so IsBufferFull asks the recorder again.
                m_isMaxNoFrames = false;
                // The bit is set before the call and removed again by XOR if the recorder refuses,
                // so a failed start leaves no Trace bit; HandleRecorderResult reports the error
                // only after that rollback.
                m_runningMeasurement |= RunningMeasurement.Trace;
                REC_Result ret = Recording.Recorder.StartTrace(m_channelID);
                if (ret != REC_Result.BC_NO_ERROR)
                {
                    m_runningMeasurement ^= RunningMeasurement.Trace;
                }
                RecorderManager.HandleRecorderResult(ret, "StartTrace", m_channelID);
                // A 10 ms pause comes before ActionStarted is raised.
                Thread.Sleep(10);
                OnActionStarted(new EventArgs<RunningMeasurement>(RunningMeasurement.Trace));
            }
        }


        // Summary:
        //      Stops trace recording.
        public void StopTrace()
        {
            if ((m_runningMeasurement & RunningMeasurement.Trace) == RunningMeasurement.Trace)
            {
                REC_Result ret = Recording.Recorder.StopTrace(m_channelID);
                // Ignore the error codes of an already stopped trace or recorder
                if (ret != REC_Result.BC_NO_ERROR &&
                    ret != REC_Result.TRACE_NOT_ACTIVATED &&
                    ret != REC_Result.ERR_RECORDER_STOPPED)
                {
                    RecorderManager.HandleRecorderResult(ret, "StopTrace", m_channelID);
                }
                // The bit is cleared and ActionStopped raised also after an ignored result, so a
                // trace already stopped on the device still ends here; any other error code is
                // handled first.
                m_runningMeasurement ^= RunningMeasurement.Trace;
                OnActionStopped(new EventArgs<RunningMeasurement>(RunningMeasurement.Trace));
            }
        }


        public bool IsBufferFull()
        {
            // Once GetFramesCount has hit the frame limit, the buffer counts as full without
            // asking the recorder.
            if (m_isMaxNoFrames) return true;
            CurrentInstantInfo info = new CurrentInstantInfo();
            // The flag is preset to true before the query; whatever the structure holds after the
            // query is returned.
            info.bBufferFillState = true;
            REC_Result ret = Recording.Recorder.GetCurrentInstantInfo(m_channelID, ref info);
            RecorderManager.HandleRecorderResult(ret, "GetCurrentInstantInfo", m_channelID);
            return info.bBufferFillState;
        }

        // Summary:
        //      Gets the header of the recording file.
        public RecordingFileHeader GetFileHeader()
        {
            RecordingFileHeader recordingFileHeader = new RecordingFileHeader();
            CGetFileHeader cGetFileHeader = new CGetFileHeader();
            REC_Result ret = Recording.Recorder.GetFileHeader(m_channelID, out cGetFileHeader);
            RecorderManager.HandleRecorderResult(ret, "GetFileHeader", m_channelID);
            RecorderTraceHeader header = cGetFileHeader.recTraceHeader;
            recordingFileHeader.DateTime = header.dateTime;
            recordingFileHeader.BufferSize = header.uiBufferSize;
            recordingFileHeader.BaudRate = header.uiBaudRate;
            recordingFileHeader.HardwareType = header.sHwType;
            recordingFileHeader.HardwareIdOfProbe = header.sHwIdOfProbe;
            // Each optional section is filled only when its flag byte exceeds the byte value of
            // REC_Result.BC_NO_ERROR; otherwise that settings object stays as RecordingFileHeader
            // left it.
            if (header.flags.ucFilter > (byte)REC_Result.BC_NO_ERROR)
            {
                recordingFileHeader.RecorderFilter = FilterSettings.GetNewInstance();
                recordingFileHeader.RecorderFilter.AddressAndService = header.filter.filters;
            }
            if (header.flags.ucStrtTrg > (byte)REC_Result.BC_NO_ERROR)
            {
                recordingFileHeader.StartTriggerSettings = TriggerSettings.GetNewInstance();
                // From the start trigger only the retrigger flag, as 0 or 1, and the pre-trigger
                // count are restored.
                recordingFileHeader.StartTriggerSettings.TriggerMode = Convert.ToUInt16(header.strtTrigger.bRetriggered);
                recordingFileHeader.StartTriggerSettings.PreTriggerNoFrames = header.strtTrigger.preTriggerNo;
                recordingFileHeader.StartTriggerSettings.AddressAndService = header.strtTrigger.triggers;
                TorsaZo.Configuration.T_SETTING_DATA triggerData = new TorsaZo.Configuration.T_SETTING_DATA();
                triggerData.ActPosition = header.strtTrigger.tTriggerData.ActPosition;
                triggerData.Length = header.strtTrigger.tTriggerData.Length;
                triggerData.Type = header.strtTrigger.tTriggerData.Type;
                // NumberLines is narrowed to byte for the configuration type.
                triggerData.NumberLines = (byte)header.strtTrigger.tTriggerData.NumberLines;
                triggerData.Data = header.strtTrigger.tTriggerData.Data;
                recordingFileHeader.StartTriggerSettings.TriggerData = triggerData;
            }
            if (header.flags.ucStopTrg > (byte)REC_Result.BC_NO_ERROR)
            {
                recordingFileHeader.StopTriggerSettings = TriggerSettings.GetNewInstance();
                // From the stop trigger only the post-trigger count is restored.
                recordingFileHeader.StopTriggerSettings.PostTriggerNoFrames = header.stopTrigger.postTriggerNo;
                recordingFileHeader.StopTriggerSettings.AddressAndService = header.stopTrigger.triggers;
                TorsaZo.Configuration.T_SETTING_DATA triggerData = new TorsaZo.Configuration.T_SETTING_DATA();
                triggerData.ActPosition = header.stopTrigger.tTriggerData.ActPosition;
                triggerData.Length = header.stopTrigger.tTriggerData.Length;
                triggerData.Type = header.stopTrigger.tTriggerData.Type;
                triggerData.NumberLines = (byte)header.stopTrigger.tTriggerData.NumberLines;
                triggerData.Data = header.stopTrigger.tTriggerData.Data;
                recordingFileHeader.StopTriggerSettings.TriggerData = triggerData;
            }
            return recordingFileHeader;
        }

        // Summary:
        //      Saves the trace buffer in the recorder to a specific address.
        public void SaveInstantBuffer(string fileName)
        {
            REC_Result ret = Recording.Recorder.SaveInstantBuffer(m_channelID, fileName);
            RecorderManager.HandleRecorderResult(ret, "SaveInstantBuffer", m_channelID);
        }

        // Summary:
        //      Returns the frame array within the graphic user interface from the recording. The array will
        //      only contain frames the match the conditions required by startIndex and endIndex.
        public IDisplayFrame[] GetFramesBuffer(int startIndex, int maxFramesCount)
        {
            CGetFrames cGetFrames = new CGetFrames();
            // iFromPos and iMaxCount bound the request; the recorder reports how many frames it
            // actually copied, which can be fewer than asked for.
            cGetFrames.iFromPos = startIndex;
            cGetFrames.iMaxCount = maxFramesCount;
            REC_Result ret = Recording.Recorder.GetFrames(m_channelID, ref cGetFrames);
            RecorderManager.HandleRecorderResult(ret, "GetFrames", m_channelID);
            // A copied count of zero or less yields an empty array, never null, so callers can
            // iterate without a check.
            if (cGetFrames.iNumberOfCopiedFrames > 0)
            {
                IDisplayFrame[] frames = new IDisplayFrame[cGetFrames.iNumberOfCopiedFrames];
                for (int i = 0; i < cGetFrames.iNumberOfCopiedFrames; i++)
                {
                    // FrameDissector turns each raw recorder frame into a display frame; the cast
                    // requires its result to implement IDisplayFrame.
                    frames[i] = ((IDisplayFrame)FrameDissector.TranslateTFrame(cGetFrames.pFrames[i]));
                }
                return frames;
            }
            else
            {
                return new IDisplayFrame[0];
            }
        }

        /// <summary>
        /// Same conversion as GetFramesBuffer, applied to every frame the recorder returns, with no
        /// window.
        /// </summary>
        public IDisplayFrame[] GetAllFrames()
        {
            CGetAllFrames cGetFrames = new CGetAllFrames();
            REC_Result ret = Recording.Recorder.GetAllFrames(m_channelID, ref cGetFrames);
            RecorderManager.HandleRecorderResult(ret, "GetAllFrames", m_channelID);
            if (cGetFrames.iNumberOfCopiedFrames > 0)
            {
                IDisplayFrame[] frames = new IDisplayFrame[cGetFrames.iNumberOfCopiedFrames];
                for (int i = 0; i < cGetFrames.iNumberOfCopiedFrames; i++)
                {
                    frames[i] = ((IDisplayFrame)FrameDissector.TranslateTFrame(cGetFrames.pFrames[i]));
                }
                return frames;
            }
            else
            {
                return new IDisplayFrame[0];
            }
        }

        /// <summary>
        /// Bounded by frame numbers instead of buffer positions; both limits are passed to the
        /// recorder unchanged.
        /// </summary>
        public IDisplayFrame[] GetFramesBetweenFrameNumbers(int startFrameNumber, int endFrameNumber)
        {
            CGetFramesBetweenFrameNumbers cGetFrames = new CGetFramesBetweenFrameNumbers();
            cGetFrames.iLowLimitFrameNumber = startFrameNumber;
            cGetFrames.iHighLimitFrameNumber = endFrameNumber;
            REC_Result ret = Recording.Recorder.GetFramesBetweenFrameNumbers(m_channelID, ref cGetFrames);
            RecorderManager.HandleRecorderResult(ret, "GetFramesBetweenFrameNumbers", m_channelID);
            if (cGetFrames.iNumberOfCopiedFrames > 0)
            {
                IDisplayFrame[] frames = new IDisplayFrame[cGetFrames.iNumberOfCopiedFrames];
                for (int i = 0; i < cGetFrames.iNumberOfCopiedFrames; i++)
                {
                    frames[i] = ((IDisplayFrame)FrameDissector.TranslateTFrame(cGetFrames.pFrames[i]));
                }
                return frames;
            }
            else
            {
                return new IDisplayFrame[0];
            }
        }

        // Summary:
        //      Returns the amount of record frames. If the maximum number of frames is set
        //      then the recording will automatically stop when the maximum number is reached.
        public int GetFramesCount()
        {
            CurrentInstantInfo info = new CurrentInstantInfo();
            REC_Result ret = Recording.Recorder.GetCurrentInstantInfo(m_channelID, ref info);
            RecorderManager.HandleRecorderResult(ret, "GetCurrentInstantInfo", m_channelID);
            // Only counts strictly above the limit act. Example: limit 1000; a reported 1000
            // returns 1000 untouched, while 1001 raises the frame-count error, stops a running
            // trace and returns 1000.
            if ((m_maxFramesCount != -1) && (info.uiFrameCount > m_maxFramesCount))
            {
                // The error event and the stop happen only while a trace runs; otherwise the count
                // is just capped at the limit.
                if ((m_runningMeasurement & RunningMeasurement.Trace) == RunningMeasurement.Trace)
                {
                    OnErrorOccurred(new TorsaZo.Core.CustomEventArgs.EventArgs<ChannelErrorDescriptor>(
                        new ChannelErrorDescriptor(m_channelID, ERROR_CODE_FRAMES_COUNT)));
                    // The latch is set before StopTrace, so IsBufferFull reports full during the
                    // stop and until the next StartTrace.
                    m_isMaxNoFrames = true;
                    StopTrace();
                }
                // The limit is returned, not the real count.
                return m_maxFramesCount;
            }
            return (int)info.uiFrameCount;
        }

        // Summary:
        //      Copies the 256 x 256 matrix into one row of 65536 values for the recorder, as
        //      ByValArray marshals only one-dimensional arrays.
        private static ushort[] ToMatrixLines(ushort[,] matrix)
        {
            if (matrix == null) return null;
            // Buffer.BlockCopy copies in row-major order, so element [r, c] of a 256-column matrix
            // lands at r * 256 + c; [1, 2] becomes index 258. The byte count is elements times two
            // bytes.
            ushort[] lines = new ushort[matrix.Length];
            Buffer.BlockCopy(matrix, 0, lines, 0, matrix.Length * sizeof(ushort));
            return lines;
        }

        // Summary:
        //      Searches and returns the frame index accordig to the search mode.
        public uint SearchFrame(TorsaZo.Core.CustomEventArgs.SearchFrameEventArgs searchFrameEventArgs)
        {
            CSearchFrame frame = new CSearchFrame();
            // The search starts from the caller's current position; SearchMode is cast to the
            // recorder's enum by value.
            frame.lastFramePos = searchFrameEventArgs.CurrentPos;
            frame.pFilterParams.filters = searchFrameEventArgs.Filters;
            frame.pFilterParams.Matrix = ToMatrixLines(searchFrameEventArgs.Matrix);
            frame.pSearchMode = (REC_SearchMode)searchFrameEventArgs.SearchMode;
            // The user-data criteria go into the same filter block as the address and service
            // filters.
            frame.pFilterParams.uiNumberLines = searchFrameEventArgs.UserDataNumberLines;
            frame.pFilterParams.ActPosition = searchFrameEventArgs.UserDataActPos;
            frame.pFilterParams.Length = searchFrameEventArgs.UserDataLength;
            frame.pFilterParams.Type = searchFrameEventArgs.UserDataType;
            REC_Result ret = Recording.Recorder.SearchFrame(m_channelID, ref frame);
            RecorderManager.HandleRecorderResult(ret, "SearchFrame", m_channelID);
            // The position found is returned as an unsigned value.
            return (uint)frame.iPos;
        }

        // Summary:
        //      Searches and returns the position of a frame based
        //      on the frame number.
        public int FindFramePosition(uint frameNumber)
        {
            CFindFramePos framePos = new CFindFramePos();
            framePos.uiFrameNumber = frameNumber;
            REC_Result ret = Recording.Recorder.FindFramePos(m_channelID, ref framePos);
            RecorderManager.HandleRecorderResult(ret, "FindFramePos", m_channelID);
            return framePos.iPos;
        }

        public int FindFramePositionByTime(ulong totalNanoseconds)
        {
            CFindFramePosByTime framePos = new CFindFramePosByTime();
            // Quotient and remainder split the total into whole seconds and leftover nanoseconds;
            // with the constant at one billion, 2,500,000,000 becomes 2 and 500,000,000.
            framePos.uiFrameTimeStamp = (uint)(totalNanoseconds / TimeFormaterBase.NANO_SECONDS_IN_SECOND);
            framePos.uiFrameTimeStampNanoSec = (uint)(totalNanoseconds % TimeFormaterBase.NANO_SECONDS_IN_SECOND);
            REC_Result ret = Recording.Recorder.FindFramePosByTime(m_channelID, ref framePos);
            RecorderManager.HandleRecorderResult(ret, "FindFramePosByTime", m_channelID);
            return framePos.iPos;
        }

        // Summary:
        //      Gets long term current information.
        public LongTermInfo GetLongTermCurrentInfo()
        {
            CurrentLongTermInfo caps;
            caps = new CurrentLongTermInfo();
            REC_Result ret = Recording.Recorder.GetCurrentLongTermInfo(m_channelID, ref caps);
            RecorderManager.HandleRecorderResult(ret, "GetCurrentLongTermInfo", m_channelID);
            // Only file name, file size and frame count are passed on.
            return new LongTermInfo(caps.tcFileName, caps.uiFileSize, caps.uiFrameCount);
        }
        #endregion


        #region Diagnose methods
        // Summary:
        //      Sets the network absolut path in the recorder.
        private void SetNetworkAbsolutePath(string networkDirectoryPath)
        {
            REC_Result ret = Recording.Recorder.SetNetworkAbsolutePath(m_channelID, networkDirectoryPath);
            RecorderManager.HandleRecorderResult(ret, "SetNetworkAbsolutePath", m_channelID);
        }


        // Summary:
        //      Sets the diag trace log settings in the recorder.
        private bool SetDiagLoggerSettings()
        {
            DiagnoseLoggerSettings logSettings = DiagnoseLoggerSettings.Instance;
            Recording.CDiagSetLogSettings logParams;
            // Rotation type and period are cast through the recorder's enums before narrowing, so
            // configuration and recorder enums must share values.
            logParams.bRotationType = (byte)(Recording.DIAG_STATE_LOG_RotationCriteria)logSettings.RotationType;
            logParams.ulNumberOfFiles = logSettings.NumberFilesRotated;
            logParams.ulNumberVisibleLogs = logSettings.NumberVisibleLogs;
            logParams.uiTimeInterval = (ushort)(Recording.DIAG_STATE_LOG_DateTimeResolution)logSettings.FileRotationPeriod;
            logParams.ulFileSize = logSettings.FileFullSize();
            // The path is sent with a trailing backslash; without a logs directory an empty path
            // is sent.
            logParams.sLogPath = (LogsDirectory != null && LogsDirectory.DirectoryInfo != null) ? LogsDirectory.DirectoryInfo.FullName + "\\" : "";

            REC_Result ret = Recording.Recorder.DiagSetLogSettings(m_channelID, ref logParams);
            RecorderManager.HandleRecorderResult(ret, "DiagSetLogSettings", m_channelID);
            // Always true on return, which is what the callers store in m_bLogStatesSetOnline.
            return true;
        }

        /// <summary>
        /// Resends the logger settings at any time; the result is ignored and m_bLogStatesSetOnline
        /// is left as it is.
        /// </summary>
        public void UpdateLoggerSettings()
        {
            SetDiagLoggerSettings();
        }

        // Summary:
        //      Starts diagnose.
        public void StartDiagnose()
        {
            if ((m_runningMeasurement & RunningMeasurement.Diagnose) == 0)
            {
                // Logger settings are sent only while the flag is false, that is once until
                // DDBResetBC4xData clears it again.
                if (!m_bLogStatesSetOnline)
                {
                    m_bLogStatesSetOnline = SetDiagLoggerSettings();
                }
                REC_Result ret = Recording.Recorder.StartDiag(m_channelID);
                RecorderManager.HandleRecorderResult(ret, "StartDiag", m_channelID);
                // Unlike StartTrace, the bit is set only after the result was handled, so a
                // throwing result leaves diagnose marked as not running.
                m_runningMeasurement |= RunningMeasurement.Diagnose;
                OnActionStarted(new EventArgs<RunningMeasurement>(RunningMeasurement.Diagnose));
            }
        }


        // Summary:
        //      Stops diagnose.
        public void StopDiagnose()
        {
            if ((m_runningMeasurement & RunningMeasurement.Diagnose) == RunningMeasurement.Diagnose)
            {
                REC_Result ret = Recording.Recorder.StopDiag(m_channelID);
                // The recorder's result is handled only after a 300 ms pause.
                Thread.Sleep(300);
                RecorderManager.HandleRecorderResult(ret, "StopDiagnose", m_channelID);
                m_runningMeasurement ^= RunningMeasurement.Diagnose;
                OnActionStopped(new EventArgs<RunningMeasurement>(RunningMeasurement.Diagnose));
                // When the tool has no native station scan but the StationScan bit is set,
                // StartStationScan simulated the scan with diagnose; stopping diagnose finishes
                // it: a live-list scan is requested with 1, channel data refreshed, the bit
                // cleared and ActionStopped raised.
                if (!ProvidesMeasurement(RunningMeasurement.StationScan))
                {
                    if (IsRunningMeasurements(RunningMeasurement.StationScan))
                    {
                        // From now on StartStationScan asks the user whether to use the live list.
                        m_useLiveListForStationScan = true;
                        ret = Recording.Recorder.DiagStartPBT3StationScan(m_channelID, 1);
                        RecorderManager.HandleRecorderResult(ret, "DiagStartPBT3StationScan", m_channelID);
                        RefreshChannelData();
                        m_runningMeasurement ^= RunningMeasurement.StationScan;
                        OnActionStopped(new EventArgs<RunningMeasurement>(RunningMeasurement.StationScan));
                    }
                }
            }
        }


        // Summary:
        //      Gets the master diagnose information.
        public DiagnoseMasterInfo GetDiagnoseMasterInfo(byte masterID)
        {
            CDiagGetMasterInfo diagGetMasterInfo;
            diagGetMasterInfo = new CDiagGetMasterInfo();
            REC_Result ret = Recording.Recorder.DiagGetMasterInfo(m_channelID, masterID,  ref diagGetMasterInfo);
            RecorderManager.HandleRecorderResult(ret, "GetDiagnoseMasterInfo", m_channelID);
            DiagnoseMasterInfo masterInfo = new DiagnoseMasterInfo();
            masterInfo.StationType = diagGetMasterInfo.StationType;
            masterInfo.MasterName = diagGetMasterInfo.MasterName;
            masterInfo.Model = diagGetMasterInfo.Model;
            masterInfo.Vendor = diagGetMasterInfo.Vendor;
            masterInfo.StationAddress = (byte)diagGetMasterInfo.StationAddress;
            // Poll cycle durations are copied as separate seconds and nanoseconds pairs.
            masterInfo.PollCycleDuration.Seconds = diagGetMasterInfo.PollCycleDuration.Seconds;
            masterInfo.PollCycleDuration.NanoSeconds = diagGetMasterInfo.PollCycleDuration.NanoSeconds;
            masterInfo.MinPollCycleDuration.Seconds = diagGetMasterInfo.MinPollCycleDuration.Seconds;
            masterInfo.MinPollCycleDuration.NanoSeconds = diagGetMasterInfo.MinPollCycleDuration.NanoSeconds;
            masterInfo.AvgPollCycleDuration.Seconds = diagGetMasterInfo.AvgPollCycleDuration.Seconds;
            masterInfo.AvgPollCycleDuration.NanoSeconds = diagGetMasterInfo.AvgPollCycleDuration.NanoSeconds;
            masterInfo.MaxPollCycleDuration.Seconds = diagGetMasterInfo.MaxPollCycleDuration.Seconds;
            masterInfo.MaxPollCycleDuration.NanoSeconds = diagGetMasterInfo.MaxPollCycleDuration.NanoSeconds;
            masterInfo.OperationMode = (OPERATION_MODE)diagGetMasterInfo.OperationMode;
            masterInfo.MinIdle1Time = diagGetMasterInfo.MinIdle1Time;
            masterInfo.MaxIdle1Time = diagGetMasterInfo.MaxIdle1Time;
            masterInfo.MinIdle2Time = diagGetMasterInfo.MinIdle2Time;
            masterInfo.MaxIdle2Time = diagGetMasterInfo.MaxIdle2Time;
            masterInfo.MinSlotTime = diagGetMasterInfo.MinSlotTime;
            masterInfo.MaxSlotTime = diagGetMasterInfo.MaxSlotTime;
            masterInfo.HSA = diagGetMasterInfo.HSA;
            return masterInfo;
        }


        // Summary:     Gets the slave diagnose information.
        public DiagnoseSlaveInfo GetDiagnoseSlaveInfo(byte slaveAddress)
        {
            CDiagGetSlaveInfo diagGetSlaveInfo;
            diagGetSlaveInfo = new CDiagGetSlaveInfo();
            REC_Result ret = Recording.Recorder.DiagGetSlaveInfo(m_channelID, slaveAddress, ref diagGetSlaveInfo);
            RecorderManager.HandleRecorderResult(ret, "DiagGetSlaveInfo", m_channelID);
            // The baudrate value is the one cached by the last GetDiagnoseSegmentInfo call; it is
            // zero before that.
            DiagnoseSlaveInfo slaveInfo = new DiagnoseSlaveInfo(m_baudrateValue);
            slaveInfo.SlaveName = diagGetSlaveInfo.SlaveName;
            slaveInfo.StationAddress = (ushort)diagGetSlaveInfo.StationAddress;
            slaveInfo.PrmIdentNumber = diagGetSlaveInfo.PrmIdentNumber;
            slaveInfo.RealIdentNumber = diagGetSlaveInfo.RealIdentNumber;
            slaveInfo.Vendor = diagGetSlaveInfo.Vendor;
            slaveInfo.Model = diagGetSlaveInfo.Model;
            slaveInfo.GSDFile = diagGetSlaveInfo.GSDFile;

            // Only slaves already seen by UpdateLiveList have a cached node; others get the
            // recorder's vendor, model and file name unchanged.
            if (m_slaveDictionary.ContainsKey(slaveAddress))
            {
                TreeNodeLiveList node = m_slaveDictionary[slaveAddress];

                // The bitmap is refreshed on every call because the chosen picture depends on the
                // slave's current state.
                UpdateSlaveBitmap(node, diagGetSlaveInfo);

                // Once vendor and model are assigned on the node, the node's values replace the
                // recorder's in the result.
                if (node.IsModelVendorAssigned)
                {
                    slaveInfo.Vendor = node.Vendor;
                    slaveInfo.Model = node.Model;
                    slaveInfo.GSDFile = node.GSDFile;
                    slaveInfo.BitmapPath = node.BitmapPath;
                }
                else
                {
                    // Otherwise the node is filled from the slave database; if that completes the
                    // assignment while the recorder runs, the assigned name is sent and channel
                    // data refreshed. The result still holds the recorder's values for this call.
                    UpdateSlaveInfo(node, diagGetSlaveInfo);

                    if (node.IsModelVendorAssigned && IsRunning)
                    {
                        SetSlaveName(node.AssignedSlaveName, node.Id.Value);
                    }
                }
            }

            // State numbers the enum does not define map to SLAVE_STATE_NA instead of an undefined
            // enum value.
            if (Enum.IsDefined(typeof(SLAVE_STATE), (SLAVE_STATE)diagGetSlaveInfo.State))
            {
                slaveInfo.State = (SLAVE_STATE)diagGetSlaveInfo.State;
            }
            else
            {
                slaveInfo.State = SLAVE_STATE.SLAVE_STATE_NA;
            }
            slaveInfo.MasterAddress = diagGetSlaveInfo.MasterAddress;
            slaveInfo.BusCycleNumber = diagGetSlaveInfo.BusCycleNumber;
            slaveInfo.PollCycleNumber = diagGetSlaveInfo.PollCycleNumber;
            slaveInfo.StationDelay = diagGetSlaveInfo.StationDelay;
            slaveInfo.StationDelayMaximum = diagGetSlaveInfo.StationDelayMaximum;
            slaveInfo.StationDelayMinimum = diagGetSlaveInfo.StationDelayMinimum;

            return slaveInfo;
        }


        // Summary:
        //      Gets the slave diagnose cyclic input and output data.
        public DiagnoseSlaveCyclicIO GetDiagnoseSlaveCyclicIO(byte slaveID)
        {
            CDiagGetSlaveCyclicIO getSlaveCyclicIO;
            getSlaveCyclicIO = new CDiagGetSlaveCyclicIO();
            REC_Result ret = Recording.Recorder.DiagGetSlaveCyclicIO(m_channelID, slaveID, ref getSlaveCyclicIO);
            RecorderManager.HandleRecorderResult(ret, "DiagGetSlaveCyclicIO", m_channelID);
            DiagnoseSlaveCyclicIO cyclicIO = new DiagnoseSlaveCyclicIO();
            // Input and output are copied into separate new objects; the Data fields are assigned
            // as is.
            cyclicIO.InputData = new DiagnoseSlaveIOData();
            cyclicIO.InputData.DataLength = getSlaveCyclicIO.InputData.DataLength;
            cyclicIO.InputData.CfgDataLength = getSlaveCyclicIO.InputData.CfgDataLength;
            cyclicIO.InputData.BusCycleNumber = getSlaveCyclicIO.InputData.BusCycleNumber;
            cyclicIO.InputData.NumberIOCycles = getSlaveCyclicIO.InputData.NumberIOCycles;
            cyclicIO.InputData.TimeStamp.Seconds = getSlaveCyclicIO.InputData.TimeStamp.Seconds;
            cyclicIO.InputData.TimeStamp.NanoSeconds = getSlaveCyclicIO.InputData.TimeStamp.NanoSeconds;
            cyclicIO.InputData.Data = getSlaveCyclicIO.InputData.Data;
            cyclicIO.OutputData = new DiagnoseSlaveIOData();
            cyclicIO.OutputData.DataLength = getSlaveCyclicIO.OutputData.DataLength;
            cyclicIO.OutputData.CfgDataLength = getSlaveCyclicIO.OutputData.CfgDataLength;
            cyclicIO.OutputData.BusCycleNumber = getSlaveCyclicIO.OutputData.BusCycleNumber;
            cyclicIO.OutputData.NumberIOCycles = getSlaveCyclicIO.OutputData.NumberIOCycles;
            cyclicIO.OutputData.TimeStamp.Seconds = getSlaveCyclicIO.OutputData.TimeStamp.Seconds;
            cyclicIO.OutputData.TimeStamp.NanoSeconds = getSlaveCyclicIO.OutputData.TimeStamp.NanoSeconds;
            cyclicIO.OutputData.Data = getSlaveCyclicIO.OutputData.Data;
            return cyclicIO;
        }


        // Summary:
        //      Gets the slave diagnose statistics.
        public DiagnoseSlaveStatistics GetDiagnoseSlaveStatistics(byte slaveID)
        {
            CDiagGetSlaveStatistics getSlaveStatistics;
            getSlaveStatistics = new CDiagGetSlaveStatistics();
            REC_Result ret = Recording.Recorder.DiagGetSlaveStatistics(m_channelID, slaveID, ref getSlaveStatistics);
            RecorderManager.HandleRecorderResult(ret, "DiagGetSlaveStatistics", m_channelID);
            DiagnoseSlaveStatistics slaveStatistics = new DiagnoseSlaveStatistics();
            slaveStatistics.InvalidRequestCounter = getSlaveStatistics.InvalidRequestCounter;
            // Service type codes are cast to the application enums by value.
            slaveStatistics.InvalidFdlRequestType = (FDL_SERVICE_TYPE)getSlaveStatistics.InvalidFdlRequestType;
            slaveStatistics.InvalidDpRequestType = (DP_SERVICE_TYPE)getSlaveStatistics.InvalidDpRequestType;
            slaveStatistics.NegativeResponseCounter = getSlaveStatistics.NegativeResponseCounter;
            slaveStatistics.NegativeResponseType = (FDL_SERVICE_TYPE)getSlaveStatistics.NegativeResponseType;
            slaveStatistics.InvalidResponseCounter = getSlaveStatistics.InvalidResponseCounter;
            slaveStatistics.InvalidResponseType = (DP_SERVICE_TYPE)getSlaveStatistics.InvalidResponseType;
            slaveStatistics.RetryCounter = getSlaveStatistics.RetryCounter;
            slaveStatistics.RetriesInPollCycle = getSlaveStatistics.RetriesInPollCycle;
            slaveStatistics.MaxRetriesPerPollCycle = getSlaveStatistics.MaxRetriesPerPollCycle;
            slaveStatistics.MinRetriesPerPollCycle = getSlaveStatistics.MinRetriesPerPollCycle;
            slaveStatistics.StateDiag1Counter = getSlaveStatistics.StateDiag1Counter;
            slaveStatistics.StatePrmCounter = getSlaveStatistics.StatePrmCounter;
            slaveStatistics.StateExtPrmCounter = getSlaveStatistics.StateExtPrmCounter;
            slaveStatistics.StateChkCfgCounter = getSlaveStatistics.StateChkCfgCounter;
            slaveStatistics.StateDiag2Counter = getSlaveStatistics.StateDiag2Counter;
            slaveStatistics.StateDataExchangeCounter = getSlaveStatistics.StateDataExchangeCounter;
            slaveStatistics.DataExchangeDHCounter = getSlaveStatistics.DataExchangeDHCounter;

            return slaveStatistics;
        }


        // Summary:     Gets the slave diagnose parameters.
        public TreeNodeInfo GetDiagnoseSlaveParameters(string slaveName, byte slaveID)
        {
            CDiagGetSlaveParameters diagParameters;
            diagParameters = new CDiagGetSlaveParameters();
            // Two recorder calls are needed: the dissector takes both the parameters and the
            // configuration of the slave.
            REC_Result ret = Recording.Recorder.DiagGetSlaveParameters(m_channelID, slaveID, ref diagParameters);
            RecorderManager.HandleRecorderResult(ret, "DiagGetSlaveParameters", m_channelID);

            CDiagGetSlaveConfiguration diagConfiguration;
            diagConfiguration = new CDiagGetSlaveConfiguration();

            ret = Recording.Recorder.DiagGetSlaveConfiguration(m_channelID, slaveID, ref diagConfiguration);
            RecorderManager.HandleRecorderResult(ret, "DiagGetSlaveConfiguration", m_channelID);

            ParametersDissector parametersDissector = new ParametersDissector();
            parametersDissector.SetParametersData(diagParameters, diagConfiguration);
            // The tree root is labelled with the caller's slave name; the dissected parameter
            // nodes become its children.
            TreeNodeInfo root = new TreeNodeInfo(new object[] { slaveName });
            root.Nodes.AddRange(parametersDissector.DissectCustom());

            return root;
        }


        // Summary:
        //      Gets the slave diagnose configuration data.
        public TreeNodeInfo GetDiagnoseSlaveConfiguration(string slaveName, byte slaveID)
        {
            CDiagGetSlaveConfiguration diagConfiguration;
            diagConfiguration = new CDiagGetSlaveConfiguration();
            REC_Result ret = Recording.Recorder.DiagGetSlaveConfiguration(m_channelID, slaveID, ref diagConfiguration);
            RecorderManager.HandleRecorderResult(ret, "DiagGetSlaveConfiguration", m_channelID);

            ConfigurationDissector configurationDissector = new ConfigurationDissector();
            // The configuration's real ident number is handed to the dissector together with the
            // data.
            configurationDissector.SetConfigurationData(diagConfiguration, diagConfiguration.RealIdentNumber);
            TreeNodeInfo root = new TreeNodeInfo(new object[] { slaveName });
            root.Nodes.AddRange(configurationDissector.DissectCustom());

            return root;
        }


        // Summary:
        //      Gets the slave diagnose history data. The first node in the tree node array represents
        //      the first diagnose result of the PBDIREKT device. The second node in the tree node array represents the
        //      last diagnose result of the PBDIREKT device.
        public TreeNodeInfo[] GetDiagnoseSlaveHistory(string slaveName, DateTime startDateTime, byte slaveID)
        {
            CDiagSlaveHistory diagHistory;
            diagHistory = new CDiagSlaveHistory();
            // The history starts as an empty list, so if the recorder adds nothing the loop below
            // runs zero times.
            diagHistory.diagDataHistory = new List<CDiagSlave>();
            REC_Result ret = Recording.Recorder.DiagGetDiagSlaveHistory(m_channelID, slaveID, ref diagHistory);
            // The handled result is reused: only BC_NO_ERROR fills the two nodes; otherwise both
            // are returned empty but present.
            ret = RecorderManager.HandleRecorderResult(ret, "DiagGetDiagSlaveHistory", m_channelID);

            TreeNodeInfo first = new TreeNodeInfo(new object[] { Translation.FIRST });
            TreeNodeInfo last = new TreeNodeInfo(new object[] { Translation.LAST });
            // One formatter is reused: each entry sets StartDate and formats with zero offsets, so
            // the text is that entry's own time.
            TimeFormaterBase timeFormatter = new TimeLongFormatter();
            if (ret == REC_Result.BC_NO_ERROR)
            {
                DiagnosisDisector diagnosisDissector = new DiagnosisDisector();
                // A first diagnosis with DateTime.MinValue as time counts as absent and leaves the
                // 'first' node empty.
                if (diagHistory.FirstDiagnose.Time != DateTime.MinValue)
                {
                    timeFormatter.StartDate = diagHistory.FirstDiagnose.Time;
                    TreeNodeInfo timeInfo = new TreeNodeInfo(new object[] { timeFormatter.Format(0, 0) });
                    first.Nodes.Add(timeInfo);
                    timeInfo.Nodes.Add(new TreeNodeInfo(new object[] { slaveName }));
                    diagnosisDissector.SetDiagnosisData(diagHistory.FirstDiagnose.DiagData, diagHistory.FirstDiagnose.DiagDataLength);
                    // Per entry the structure is: time node, then a node with the slave name, then
                    // the dissected diagnosis items below it.
                    timeInfo.Nodes[0].Nodes.AddRange(diagnosisDissector.DissectCustom());
                }
                // Every history entry goes under 'last', in the order the recorder returned them.
                foreach (CDiagSlave diagSlave in diagHistory.diagDataHistory)
                {
                    timeFormatter.StartDate = diagSlave.Time;
                    TreeNodeInfo timeInfo = new TreeNodeInfo(new object[] { timeFormatter.Format(0, 0) });
                    timeInfo.Nodes.Add(new TreeNodeInfo(new object[] { slaveName }));
                    diagnosisDissector.SetDiagnosisData(diagSlave.DiagData, diagSlave.DiagDataLength);
                    timeInfo.Nodes[0].Nodes.AddRange(diagnosisDissector.DissectCustom());
                    last.Nodes.Add(timeInfo);
                }
            }
            // Always two nodes, 'first' followed by 'last'.
            return new TreeNodeInfo[] { first, last };
        }


        // Summary:
        //      Gets the segment diagnose frame errors.
        public DiagnoseSegmentFrameErrors GetDiagnoseSegmentFrameErrors()
        {
            CDiagGetSegmentFrameErrors getSegmentFrameErrors;
            getSegmentFrameErrors = new CDiagGetSegmentFrameErrors();
            REC_Result ret = Recording.Recorder.DiagGetSegmentFrameErrors(m_channelID, ref getSegmentFrameErrors);
            RecorderManager.HandleRecorderResult(ret, "DiagGetSegmentFrameErrors", m_channelID);
            DiagnoseSegmentFrameErrors frameErrors = new DiagnoseSegmentFrameErrors();
            // Each error counter is copied one to one into the application type.
            frameErrors.SpikeCounter = getSegmentFrameErrors.SpikeCounter;
            frameErrors.BitErrorCounter = getSegmentFrameErrors.BitErrorCounter;
            frameErrors.ParityErrorCounter = getSegmentFrameErrors.ParityErrorCounter;
            frameErrors.StopBitErrorCounter = getSegmentFrameErrors.StopBitErrorCounter;
            frameErrors.SlipErrorCounter = getSegmentFrameErrors.SlipErrorCounter;
            frameErrors.WrongSDCounter = getSegmentFrameErrors.WrongSDCounter;
            frameErrors.WrongSDRCounter = getSegmentFrameErrors.WrongSDRCounter;
            frameErrors.WrongLERCounter = getSegmentFrameErrors.WrongLERCounter;            
            frameErrors.WrongFCSCounter = getSegmentFrameErrors.WrongFCSCounter;
            frameErrors.WrongEDCounter = getSegmentFrameErrors.WrongEDCounter;
            frameErrors.FrameTooShortCounter = getSegmentFrameErrors.FrameTooShortCounter;
            frameErrors.FrameTooLongCounter = getSegmentFrameErrors.FrameTooLongCounter;
            frameErrors.WrongLECounter = getSegmentFrameErrors.WrongLECounter;
            frameErrors.WrongDAEBitCounter = getSegmentFrameErrors.WrongDAEBitCounter;
            frameErrors.WrongSAEBitCounter = getSegmentFrameErrors.WrongSAEBitCounter;
            frameErrors.AEBitAtSSAPCounter = getSegmentFrameErrors.AEBitAtSSAPCounter;
            frameErrors.AEBitAtDSAPCounter = getSegmentFrameErrors.AEBitAtDSAPCounter;
            frameErrors.OtherCounter = getSegmentFrameErrors.OtherCounter;
            frameErrors.NoSyncTimeCounter = getSegmentFrameErrors.NoSyncTimeCounter;
            return frameErrors;
        }


        // Summary:
        //      Gets the segment diagnose information.
        public DiagnoseSegmentInfo GetDiagnoseSegmentInfo()
        {
            DiagnoseSegmentInfo segInfo = new DiagnoseSegmentInfo();
            CDiagGetSegmentInfo getSegInfo;
            getSegInfo = new CDiagGetSegmentInfo();
            REC_Result ret = Recording.Recorder.DiagGetSegmentInfo(m_channelID, ref getSegInfo);
            RecorderManager.HandleRecorderResult(ret, "DiagGetSegmentInfo", m_channelID);

            segInfo.Baudrate = getSegInfo.Baudrate;
            segInfo.BusCycleNumber = getSegInfo.BusCycleNumber;
            segInfo.BusCycleDuration.Seconds = getSegInfo.BusCycleDuration.Seconds;
            segInfo.BusCycleDuration.NanoSeconds = getSegInfo.BusCycleDuration.NanoSeconds;
            segInfo.MinBusCycleDuration.Seconds = getSegInfo.MinBusCycleDuration.Seconds;
            segInfo.MinBusCycleDuration.NanoSeconds = getSegInfo.MinBusCycleDuration.NanoSeconds;
            segInfo.AvgBusCycleDuration.Seconds = getSegInfo.AvgBusCycleDuration.Seconds;
            segInfo.AvgBusCycleDuration.NanoSeconds = getSegInfo.AvgBusCycleDuration.NanoSeconds;
            segInfo.MaxBusCycleDuration.Seconds = getSegInfo.MaxBusCycleDuration.Seconds;
            segInfo.MaxBusCycleDuration.NanoSeconds = getSegInfo.MaxBusCycleDuration.NanoSeconds;
            segInfo.SegmentName = getSegInfo.SegmentName;
            segInfo.LastMesId = getSegInfo.BC6x0LastMesId;
            segInfo.TotalNumberOfMasters = getSegInfo.TotalNumberOfMasters;
            segInfo.TotalNumberOfSlaves = getSegInfo.TotalNumberOfSlaves;
            segInfo.SlavesNotResponding = getSegInfo.SlavesNotResponding;
            segInfo.SlavesWithDiagnostics = getSegInfo.SlavesWithDiagnostics;
            segInfo.StationsNotInDPCycle = getSegInfo.StationsNotInDPCycle;
            segInfo.RetryCounter = getSegInfo.RetryCounter;
            segInfo.DiagCounter = getSegInfo.DiagCounter;
            segInfo.RestartCounter = getSegInfo.RestartCounter;
            // Side effect: baudrate text and value are cached for UpdateLiveList and
            // GetDiagnoseSlaveInfo.
            m_baudrateStr = segInfo.BaudrateData();
            m_baudrateValue = segInfo.BaudrateValue();
            return segInfo;
        }


        // Summary:
        //      Gets the statistics of all stations of the segment.
        public DiagnoseSegmentStationStatistics GetDiagnoseSegmentStationStatistics()
        {
            CDiagGetSegmentStationStatisticExtended segStationStatistic = new CDiagGetSegmentStationStatisticExtended();
            REC_Result ret = Recording.Recorder.DiagGetSegmentStationStatistic(m_channelID, ref segStationStatistic);
            RecorderManager.HandleRecorderResult(ret, "DiagGetSegmentStationStatistic", m_channelID);

            // Entries are written by position, the n-th recorder entry into slot n, so the
            // recorder must not return more entries than the array holds.
            byte stationIndex = 0;
            foreach (CDiagDeviceStatisticExtended deviceStatistic in segStationStatistic.DeviceStatistic)
            {
                // The slot is read, changed and written back; for a slave the four counters are
                // replaced, while other component types keep counter values from earlier calls.
                DiagDeviceStatistics statistics = m_segStatisticsData.DeviceStatistic[stationIndex];
                statistics.ComponentType = (COMPONENT_TYPE)deviceStatistic.ComponentType;
                statistics.Color = (DEVICE_COLOURS)deviceStatistic.Color;
                if (deviceStatistic.ComponentType == REC_ComponentType.SLAVE)
                {
                    statistics.RetryCounter = deviceStatistic.RetryCounter;
                    statistics.PrmCounter = deviceStatistic.PrmCounter;
                    statistics.Diag2Counter = deviceStatistic.Diag2Counter;
                    statistics.SummaryCounter = deviceStatistic.SummaryCounter;
                }
                m_segStatisticsData.DeviceStatistic[stationIndex++] = statistics;
            }
            // The cached object is returned, not a fresh one.
            return m_segStatisticsData;
        }


        // Summary:
        //      Gets the slave diagnose acyclic (MSAC1) data.
        public DiagnoseSlaveAcyclicIO GetDiagnoseSlaveAcyclicIO(byte slaveID)
        {
            CDiagGetSlaveAcyclicIO getSlaveAcyclicIO = new CDiagGetSlaveAcyclicIO();
            REC_Result ret = Recording.Recorder.DiagGetSlaveAcyclicIO(m_channelID, slaveID, ref getSlaveAcyclicIO);
            RecorderManager.HandleRecorderResult(ret, "DiagGetSlaveAcyclicIO", m_channelID);

            // source is the recorder's acyclic block; every field below is copied into new
            // application objects.
            var source = getSlaveAcyclicIO.Msacc1Data;
            DiagnoseSlaveAcyclicIO acyclicIO = new DiagnoseSlaveAcyclicIO();
            acyclicIO.Msacc1Data = new DiagnoseC1SlaveData();

            // Alarm acknowledge
            acyclicIO.Msacc1Data.AlarmAckPollCounter = source.AlarmAckPollCounter;
            acyclicIO.Msacc1Data.AlarmAckReq = new DiagnoseSlaveAlarmAcknowledge();
            acyclicIO.Msacc1Data.AlarmAckReq.Function = source.AlarmAckReq.Function;
            acyclicIO.Msacc1Data.AlarmAckReq.SlotNumber = source.AlarmAckReq.SlotNumber;
            acyclicIO.Msacc1Data.AlarmAckReq.Type = source.AlarmAckReq.Type;
            acyclicIO.Msacc1Data.AlarmAckReq.Specifier = source.AlarmAckReq.Specifier;
            acyclicIO.Msacc1Data.AlarmAckReqTimeStamp.Seconds = source.AlarmAckReqTimeStamp.Seconds;
            acyclicIO.Msacc1Data.AlarmAckReqTimeStamp.NanoSeconds = source.AlarmAckReqTimeStamp.NanoSeconds;
            acyclicIO.Msacc1Data.AlarmAckRes = new DiagnoseSlaveAlarmAcknowledge();
            acyclicIO.Msacc1Data.AlarmAckRes.Function = source.AlarmAckRes.Function;
            acyclicIO.Msacc1Data.AlarmAckRes.SlotNumber = source.AlarmAckRes.SlotNumber;
            acyclicIO.Msacc1Data.AlarmAckRes.Specifier = source.AlarmAckRes.Specifier;
            acyclicIO.Msacc1Data.AlarmAckRes.Type = source.AlarmAckRes.Type;
            acyclicIO.Msacc1Data.AlarmAckResTimeStamp.Seconds = source.AlarmAckResTimeStamp.Seconds;
            acyclicIO.Msacc1Data.AlarmAckResTimeStamp.NanoSeconds = source.AlarmAckResTimeStamp.NanoSeconds;

            // Counters
            acyclicIO.Msacc1Data.InvalidRequestCounter = source.InvalidRequestCounter;
            acyclicIO.Msacc1Data.InvalidFdlRequestType = (FDL_SERVICE_TYPE)source.InvalidFdlRequestType;
            acyclicIO.Msacc1Data.InvalidDpRequestType = (DP_SERVICE_TYPE)source.InvalidDpRequestType;
            acyclicIO.Msacc1Data.InvalidResponseCounter = source.InvalidResponseCounter;
            acyclicIO.Msacc1Data.InvalidResponseType = (DP_SERVICE_TYPE)source.InvalidResponseType;
            acyclicIO.Msacc1Data.ReadPollCounter = source.ReadPollCounter;
            // The retry extremes are narrowed to ushort.
            acyclicIO.Msacc1Data.MaxRetriesPerPollCycle = (ushort)source.MaxRetriesPerPollCycle;
            acyclicIO.Msacc1Data.MinRetriesPerPollCycle = (ushort)source.MinRetriesPerPollCycle;
            acyclicIO.Msacc1Data.NegativeResponseCounter = source.NegativeResponseCounter;
            acyclicIO.Msacc1Data.NegativeResponseType = (FDL_SERVICE_TYPE)source.NegativeResponseType;

            // Read request and response
            acyclicIO.Msacc1Data.ReadReq = new DiagnoseSlaveReadWrite();
            acyclicIO.Msacc1Data.ReadReq.Function = source.ReadReq.Function;
            acyclicIO.Msacc1Data.ReadReq.Index = source.ReadReq.Index;
            acyclicIO.Msacc1Data.ReadReq.Length = source.ReadReq.Length;
            acyclicIO.Msacc1Data.ReadReq.SlotNumber = source.ReadReq.SlotNumber;
            acyclicIO.Msacc1Data.ReadReqTimeStamp.Seconds = source.ReadReqTimeStamp.Seconds;
            acyclicIO.Msacc1Data.ReadReqTimeStamp.NanoSeconds = source.ReadReqTimeStamp.NanoSeconds;
            acyclicIO.Msacc1Data.ReadRes = new DiagnoseSlaveReadWriteWithData();
            acyclicIO.Msacc1Data.ReadRes.Data = source.ReadRes.Data;
            // The shared fields are set through the base-typed reference readRes; Data was set on
            // the derived object just before.
            DiagnoseSlaveReadWrite readRes = acyclicIO.Msacc1Data.ReadRes;
            readRes.Function = source.ReadRes.Function;
            readRes.Index = source.ReadRes.Index;
            readRes.Length = source.ReadRes.Length;
            readRes.SlotNumber = source.ReadRes.SlotNumber;
            acyclicIO.Msacc1Data.ReadResTimeStamp.Seconds = source.ReadResTimeStamp.Seconds;
            acyclicIO.Msacc1Data.ReadResTimeStamp.NanoSeconds = source.ReadResTimeStamp.NanoSeconds;
            acyclicIO.Msacc1Data.RetriesInPollCycle = (ushort)source.RetriesInPollCycle;
            acyclicIO.Msacc1Data.RetryCounter = source.RetryCounter;

            // Unknown state numbers map to SLAVE_STATE_NA.
            if (Enum.IsDefined(typeof(SLAVE_STATE), (SLAVE_STATE)source.State))
            {
                acyclicIO.Msacc1Data.State = (SLAVE_STATE)source.State;
            }
            else
            {
                acyclicIO.Msacc1Data.State = SLAVE_STATE.SLAVE_STATE_NA;
            }

            // Write request and response
            acyclicIO.Msacc1Data.WritePollCounter = source.WritePollCounter;
            acyclicIO.Msacc1Data.WriteReq = new DiagnoseSlaveReadWriteWithData();
            acyclicIO.Msacc1Data.WriteReq.Data = source.WriteReq.Data;
            // Same pattern as the read response: Data on the derived object, shared fields through
            // the base-typed reference.
            DiagnoseSlaveReadWrite writeReq = acyclicIO.Msacc1Data.WriteReq;
            writeReq.SlotNumber = source.WriteReq.SlotNumber;
            writeReq.Function = source.WriteReq.Function;
            writeReq.Index = source.WriteReq.Index;
            writeReq.Length = source.WriteReq.Length;
            acyclicIO.Msacc1Data.WriteReqTimeStamp.Seconds = source.WriteReqTimeStamp.Seconds;
            acyclicIO.Msacc1Data.WriteReqTimeStamp.NanoSeconds = source.WriteReqTimeStamp.NanoSeconds;
            acyclicIO.Msacc1Data.WriteRes = new DiagnoseSlaveReadWrite();
            acyclicIO.Msacc1Data.WriteRes.SlotNumber = source.WriteRes.SlotNumber;
            acyclicIO.Msacc1Data.WriteRes.Function = source.WriteRes.Function;
            acyclicIO.Msacc1Data.WriteRes.Index = source.WriteRes.Index;
            acyclicIO.Msacc1Data.WriteRes.Length = source.WriteRes.Length;
            acyclicIO.Msacc1Data.WriteResTimeStamp.Seconds = source.WriteResTimeStamp.Seconds;
            acyclicIO.Msacc1Data.WriteResTimeStamp.NanoSeconds = source.WriteResTimeStamp.NanoSeconds;
            return acyclicIO;
        }

        /// <summary>
        /// Shared by all channels: the folder of slave pictures next to the executable.
        /// </summary>
        private static readonly DirectoryInfo BITMAPS_DIR;
        private static readonly string BITMAPS_PATH;

        /// <summary>
        /// Runs once before first use of the class and creates the folder if missing, so
        /// BITMAPS_DIR refers to an existing folder at that moment.
        /// </summary>
        static RecorderChannel()
        {
            string path = Path.GetDirectoryName(Application.ExecutablePath);
            BITMAPS_PATH = Path.Combine(path, "bitmaps");

            if (!Directory.Exists(BITMAPS_PATH))
            {
                Directory.CreateDirectory(BITMAPS_PATH);
            }

            BITMAPS_DIR = new DirectoryInfo(BITMAPS_PATH);
        }

        /// <summary>
        /// Looks up vendor, model and device-description file by real ident number; ident 0 leaves
        /// the node untouched.
        /// </summary>
        private static void UpdateSlaveInfo(TreeNodeLiveList slaveNode, CDiagGetSlaveInfo slaveInfo)
        {
            if (slaveInfo.RealIdentNumber > 0)
            {
                slaveNode.Vendor = SlaveDBFileHelper.ReadProperty(slaveInfo.RealIdentNumber, SlaveDBFileHelper.EntryOption.Vendor);
                slaveNode.Model = SlaveDBFileHelper.ReadProperty(slaveInfo.RealIdentNumber, SlaveDBFileHelper.EntryOption.Model);
                slaveNode.GSDFile = SlaveDBFileHelper.ReadProperty(slaveInfo.RealIdentNumber, SlaveDBFileHelper.EntryOption.Gsd);
            }
        }

        /// <summary>
        /// Builds 'Model (Vendor)' from the slave database, e.g. model X and vendor Y give 'X (Y)';
        /// ident 0 or a missing vendor or model gives an empty string, which ValidateStationScan
        /// skips.
        /// </summary>
        private static string ResetStationName(ushort identNumber)
        {
            string stationName = string.Empty;
            if (identNumber > 0)
            {
                string vendor = SlaveDBFileHelper.ReadProperty(identNumber, SlaveDBFileHelper.EntryOption.Vendor);
                string model = SlaveDBFileHelper.ReadProperty(identNumber, SlaveDBFileHelper.EntryOption.Model);

                if (!string.IsNullOrEmpty(vendor) && !string.IsNullOrEmpty(model))
                {
                    stationName = string.Format("{0} ({1})", model, vendor);
                }
            }
            return stationName;
        }

        /// <summary>
        /// Picks a picture by state: diagnosis states use the database's Diag entry, parameter and
        /// configuration errors its SF entry, everything else its Device entry; ident 0 changes
        /// nothing.
        /// </summary>
        private static void UpdateSlaveBitmap(TreeNodeLiveList slaveNode, CDiagGetSlaveInfo slaveInfo)
        {
            if (slaveInfo.RealIdentNumber > 0)
            {
                string desc = null;

                switch (slaveInfo.State)
                {
                    case (int)SLAVE_STATE.SLAVE_STATE_DIAG:
                    case (int)SLAVE_STATE.SLAVE_STATE_DIAG1:
                        desc = SlaveDBFileHelper.ReadProperty(slaveInfo.RealIdentNumber, SlaveDBFileHelper.EntryOption.Diag);
                        break;
                    case (int)SLAVE_STATE.SLAVE_STATE_PRM_ERROR:
                    case (int)SLAVE_STATE.SLAVE_STATE_CFG_ERROR:
                        desc = SlaveDBFileHelper.ReadProperty(slaveInfo.RealIdentNumber, SlaveDBFileHelper.EntryOption.SF);
                        break;
                    default:
                        desc = SlaveDBFileHelper.ReadProperty(slaveInfo.RealIdentNumber, SlaveDBFileHelper.EntryOption.Device);
                        break;
                }

                if (!string.IsNullOrEmpty(desc))
                {
                    if (BITMAPS_DIR != null)
                    {
                        // The first file whose name contains the entry text is taken;
                        // Directory.GetFiles order is not guaranteed. No match leaves the previous
                        // BitmapPath, while an empty entry clears it.
                        FileInfo[] files = BITMAPS_DIR.GetFiles("*" + desc + "*");

                        if (files.Length > 0)
                        {
                            slaveNode.BitmapPath = files[0].FullName;
                        }
                    }
                }
                else
                {
                    slaveNode.BitmapPath = "";
                }
            }
        }

        // Summary:
        //      Updates the live list data.
        public void UpdateLiveList()
        {
            Dictionary<int, string> customNames = new Dictionary<int, string>();
            CDiagGetLiveList diagLiveList = new CDiagGetLiveList();

            // The recorder returns the live list together with custom names keyed by address, with
            // key -1 for the segment itself.
            REC_Result ret = Recording.Recorder.DiagGetLiveList(m_channelID, out diagLiveList, out customNames);
            RecorderManager.HandleRecorderResult(ret, "DiagGetLiveList", m_channelID);

            // The root is created once and kept, so references to it stay valid between refreshes.
            if (m_liveListRoot == null)
            {
                m_liveListRoot = new TreeNodeLiveList(null, TreeNodeLiveList.NodeType.Segment);
                m_liveListRoot.ImageIndex = (int)LIVE_LIST_IMAGE_INDEXES.SEGMENT;
            }

            if (customNames.ContainsKey(-1))
            {
                m_liveListRoot.CustomName = customNames[-1];
            }

            // Called for its side effect: it caches the baudrate text used next.
            GetDiagnoseSegmentInfo();

            if (m_liveListRoot.BaudRate != m_baudrateStr)
            {
                m_liveListRoot.BaudRate = m_baudrateStr; 
            }

            List<TreeNodeLiveList> masters = new List<TreeNodeLiveList>();
            foreach (byte masterAddress in diagLiveList.GetMasterAddresses())
            {
                // Existing master nodes are reused by address so their state survives a refresh;
                // unknown masters get new nodes.
                TreeNodeLiveList master = m_liveListRoot.FindNode(masterAddress);
                if (master == null)
                {
                    master = new TreeNodeLiveList(masterAddress, TreeNodeLiveList.NodeType.Master);
                }

                if (customNames.ContainsKey(masterAddress))
                {
                    master.CustomName = customNames[masterAddress];
                }

                // The node picture reflects the master's colour from this live list.
                master.ImageIndex = GetColorImageIndex(diagLiveList.MasterState[masterAddress].MasterColor);
                masters.Add(master);

                List<TreeNodeLiveList> slaves = new List<TreeNodeLiveList>();
                foreach (byte slaveAddress in diagLiveList.MasterState[masterAddress].GetSlaveAddresses())
                {
                    // Slave node lookup order: child of this master, then the channel-wide slave
                    // cache, then a new node that is also cached. A slave moving to another master
                    // keeps its node and gathered details.
                    TreeNodeLiveList slaveNode = master.FindNode(slaveAddress);
                    if (slaveNode == null)
                    {
                        if (m_slaveDictionary.ContainsKey(slaveAddress))
                        {
                            slaveNode = m_slaveDictionary[slaveAddress];
                        }
                        else
                        {
                            slaveNode = new TreeNodeLiveList(slaveAddress, TreeNodeLiveList.NodeType.Slave);
                            m_slaveDictionary.Add(slaveAddress, slaveNode);
                        }

                        master.Nodes.Add(slaveNode);
                    }

                    slaveNode.ImageIndex = GetColorImageIndex(diagLiveList.MasterState[masterAddress].SlaveColours[slaveAddress]);

                    if (customNames.ContainsKey(slaveAddress))
                    {
                        slaveNode.CustomName = customNames[slaveAddress];
                    }

                    // Slave info is queried only until vendor and model are assigned, so later
                    // refreshes skip that recorder call.
                    if (!slaveNode.IsModelVendorAssigned)
                    {
                        CDiagGetSlaveInfo slaveInfo = new CDiagGetSlaveInfo();
                        ret = Recording.Recorder.DiagGetSlaveInfo(m_channelID, slaveAddress, ref slaveInfo);
                        RecorderManager.HandleRecorderResult(ret, "DiagGetSlaveInfo", m_channelID);

                        UpdateSlaveInfo(slaveNode, slaveInfo);

                        // If the lookup just completed while the recorder runs, the assigned name
                        // is sent; SetSlaveName also refreshes channel data.
                        if (slaveNode.IsModelVendorAssigned && IsRunning)
                        {
                            SetSlaveName(slaveNode.AssignedSlaveName, slaveNode.Id.Value);
                        }
                    }

                    slaves.Add(slaveNode);
                }

                // Children are rebuilt from this pass's list, so slaves missing from the new live
                // list drop out of the tree but stay in m_slaveDictionary.
                master.Nodes.Clear();
                master.Nodes.AddRange(slaves.ToArray());
            }
            // Masters are rebuilt the same way, so masters absent from this live list leave the
            // tree.
            m_liveListRoot.Nodes.Clear();
            m_liveListRoot.Nodes.AddRange(masters.ToArray());

        }

        /// <summary>
        /// Maps recorder colours to live-list image indexes; any colour not listed shows the
        /// not-available image.
        /// </summary>
        private int GetColorImageIndex(REC_DeviceColours deviceColor)
        {
            switch (deviceColor)
            {
                case REC_DeviceColours.DIAG_DEVICE_COLOUR_YELLOW:
                    return (int)LIVE_LIST_IMAGE_INDEXES.YELLOW;
                case REC_DeviceColours.DIAG_DEVICE_COLOUR_GREEN:
                    return (int)LIVE_LIST_IMAGE_INDEXES.GREEN;
                case REC_DeviceColours.DIAG_DEVICE_COLOUR_RED:
                    return (int)LIVE_LIST_IMAGE_INDEXES.RED;
                case REC_DeviceColours.DIAG_DEVICE_COLOUR_BLUE:
                    return (int)LIVE_LIST_IMAGE_INDEXES.BLUE;
                case REC_DeviceColours.DIAG_DEVICE_COLOUR_ORANGE:
                    return (int)LIVE_LIST_IMAGE_INDEXES.ORANGE;
                default:
                    return (int)LIVE_LIST_IMAGE_INDEXES.NOT_AVAILABLE;
            }
        }

        // Summary:
        //      Gets the recorder channel start time reference.
        public DateTime GetSystemStartTimeReference()
        {
            DateTime dt = DateTime.Now;
            // DateTime.Now is only a placeholder, because the out parameter always overwrites it.
            REC_Result ret = Recording.Recorder.GetSystemStartTimeReference(m_channelID, out dt);
            RecorderManager.HandleRecorderResult(ret, "GetSystemStartTimeReference", m_channelID);
            return dt;
        }

        /// <summary>
        /// Same recorder call as GetSystemStartTimeReference.
        /// </summary>
        public DateTime GetDiagStartTimeReference()
        {
            DateTime dt = DateTime.Now;
            REC_Result ret = Recording.Recorder.GetSystemStartTimeReference(m_channelID, out dt);
            RecorderManager.HandleRecorderResult(ret, "GetSystemStartTimeReference", m_channelID);
            return dt;
        }

        public DateTime GetDiagStopTimeReference()
        {
            DateTime dt = DateTime.Now;
            REC_Result ret = Recording.Recorder.GetSystemStopTimeReference(m_channelID, out dt);
            RecorderManager.HandleRecorderResult(ret, "GetSystemStopTimeReference", m_channelID);
            return dt;
        }

        public DiagnoseLogStatesData GetDiagnoseStateLogs(byte address)
        {
            CDiagLoggedStates states;
            states = new CDiagLoggedStates();
            states.loggedStates = new List<CDiagDeviceState>();
            REC_Result ret = REC_Result.BC_NO_ERROR;
            // Address 255 requests the logged states of all devices; any other value those of that
            // one address.
            if (address == 255)
            {
                ret = Recording.Recorder.DiagGetAllLoggedStates(m_channelID, out states);
                RecorderManager.HandleRecorderResult(ret, "DiagGetAllLoggedStates", m_channelID);
            }
            else
            {
                ret = Recording.Recorder.DiagGetLoggedStates(m_channelID, address, out states);
                RecorderManager.HandleRecorderResult(ret, "DiagGetLoggedStates", m_channelID);
            }
            // One two-column buffer is filled for every logged state: formatted date and time,
            // then the message.
            string[] columnData = new string[2];
            DiagnoseLogStatesData statesData = new DiagnoseLogStatesData();
            DiagnoseLogStateData logStateData;
            foreach (CDiagDeviceState state in states.loggedStates)
            {
                columnData[0] = DiagnoseUtils.LogStateDateTime(state.StartTime, state.Seconds, state.Nanoseconds);
                columnData[1] = DiagnoseUtils.LogStateMessage(state.sDeviceName, state.MasterAddress, state.SlaveAddress, state.State);
                logStateData = new DiagnoseLogStateData(columnData);
                statesData.DiagLogStatesData.Add(logStateData);
            }
            return statesData;
        }

        // Summary:
        //      Gets the snapshot version check.
        public SnapshotVersionCheck GetSnapshotVersion()
        {
            int mainVersion = 0;
            int subVersion = 0;
            // A null header or an unparsable version string yields Unknown; otherwise the
            // recorder's check result is cast to the application enum by value.
            if ((m_diagnoseSnapshotHeader != null) &&
                (Recording.Recorder.ExtractVersions(m_diagnoseSnapshotHeader.Version, ref mainVersion, ref subVersion)))
            {
                return (SnapshotVersionCheck)Recording.Recorder.CheckVersion(mainVersion, subVersion);
            }
            return SnapshotVersionCheck.Unknown;
        }


        // Summary:
        //      Gets a value indicating whether it is allowed to save the snapshot or not.
        public bool IsSaveSnapshotAllowed()
        {
            int mainVersion = 0;
            int subVersion = 0;
            if ((m_diagnoseSnapshotHeader != null) &&
                (Recording.Recorder.ExtractVersions(m_diagnoseSnapshotHeader.Version, ref mainVersion, ref subVersion)))
            {
                // Only Ok and OkOld allow saving; every other check result, and an unparsable
                // version, do not.
                switch (Recording.Recorder.CheckVersion(mainVersion, subVersion))
                {
                    case E_SnapshotVersionCheck.eSVC_Ok:
                    case E_SnapshotVersionCheck.eSVC_OkOld:
                        return true;
                }
            }
            return false;
        }


        // Summary:
        //      Gets the list of station information within the station info table of the recorder.
        public List<StationInformation> GetStationInformationList()
        {
            List<CDiagGetStationInfo> cStations = new List<CDiagGetStationInfo>();
            REC_Result ret = Recording.Recorder.DiagGetStationInfos(m_channelID, out cStations);
            RecorderManager.HandleRecorderResult(ret, "DiagGetStationInfos", m_channelID);
            List<StationInformation> stationInfoList = new List<StationInformation>();
            // The visible counter is recounted on every read.
            m_visibleStationsCounter = 0;
            foreach (CDiagGetStationInfo cStation in cStations)
            {
                StationInformation stationInfo = new StationInformation((ushort)cStation.Address,
                    cStation.DeviceName, cStation.Distance);
                stationInfo.IdNumber = cStation.IdentNumber;
                // The recorder's byte flags count as true for any non-zero value.
                stationInfo.IsVisible = cStation.IsVisible > 0;
                stationInfo.IsMaster = cStation.IsMaster > 0;
                stationInfo.IsDoubleAddress = cStation.IsDoubleAddress > 0;
                stationInfo.State = (REC_STATION_STATE)cStation.StationState;
                if (cStation.IsVisible > 0)
                {
                    m_visibleStationsCounter++;
                }
                stationInfoList.Add(stationInfo);
            }
            return stationInfoList;
        }


        // Summary:
        //      Sets the list of station information within the station info table of the recorder.
        public void SetStationInformationList(List<StationInformation> stationInfoList, ESetStationMode eSetStationMode)
        {
            List<CDiagGetStationInfo> cStations = new List<CDiagGetStationInfo>();
            m_visibleStationsCounter = 0;
            foreach (StationInformation stationInfo in stationInfoList)
            {
                CDiagGetStationInfo cStation = new CDiagGetStationInfo();
                cStation.DeviceName = stationInfo.Designation;
                // A missing ident number or address is written as 65535.
                cStation.IdentNumber = stationInfo.IdNumber.HasValue ? (ushort)stationInfo.IdNumber.Value : (ushort)65535;
                cStation.IsVisible = (byte)(stationInfo.IsVisible ? 1 : 0);
                cStation.IsMaster = (byte)(stationInfo.IsMaster ? 1 : 0);
                cStation.IsDoubleAddress = (byte)(stationInfo.IsDoubleAddress ? 1 : 0);
                cStation.Distance = (ushort)stationInfo.Distance;
                cStation.Address = stationInfo.Address.HasValue ? stationInfo.Address.Value : (ushort)65535;
                cStation.StationState = (REC_StationState)stationInfo.State;
                if (stationInfo.IsVisible)
                {
                    m_visibleStationsCounter++;
                }
                cStations.Add(cStation);
            }
            REC_Result ret = Recording.Recorder.DiagSetStationInfos(m_channelID, cStations, (E_SetStationMode)eSetStationMode);
            RecorderManager.HandleRecorderResult(ret, "DiagSetStationInfos", m_channelID);

            // Reading the table back makes the cached list reflect what the recorder stored.
            RefreshChannelData();
        }


        // Summary:
        //      Saves the diagnose snapshot back to the current snapshot.
        //      This method is supposed to handle the connected tools differently.
        public void SaveSnapshot(Tool tool, bool isOverwrite)
        {
            // A new header is built but replaced by the stored one whenever one exists; the stored
            // header is then updated with the tool in place, so the change persists in
            // m_diagnoseSnapshotHeader.
            DiagnoseSnapshotHeader snapshotHeader = new DiagnoseSnapshotHeader(tool);
            if ((m_diagnoseSnapshotHeader != null))
            {
                snapshotHeader = m_diagnoseSnapshotHeader;
                snapshotHeader.Update(tool);
            }
            SaveSnapshot(snapshotHeader, isOverwrite);
        }

        /// <summary>
        /// Saves without tool details: the stored header is used unchanged, or a fresh one with the
        /// recorder's current version.
        /// </summary>
        public void SaveSnapshot(bool isOverwrite)
        {
            DiagnoseSnapshotHeader snapshotHeader = new DiagnoseSnapshotHeader(Recording.Recorder.GetCurrentVersion());
            if ((m_diagnoseSnapshotHeader != null))
            {
                snapshotHeader = m_diagnoseSnapshotHeader;
            }
            SaveSnapshot(snapshotHeader, isOverwrite);
        }

        /// <summary>
        /// Writes to the 'last' file in the snapshot folder; without a folder nothing happens.
        /// </summary>
        private void SaveSnapshot(DiagnoseSnapshotHeader diagSnapshotHeader, bool isOverwrite)
        {
            if (SnapshotsDirectoryPath != null)
            {
                // Overwrite first pushes the cached station and measuring point tables to the
                // recorder; each push reads the tables back through RefreshChannelData.
                if (isOverwrite)
                {
                    SetStationInformationList(m_stationInfoList, ESetStationMode.All);
                    SetMeasuringInformationList(m_measPointList);
                }
                // Reading CurrentMeasPoint and CurrentTopoMeasPoint may select the first measuring
                // point and raise CurrentMeasPointChanged.
                CHeader snapshotHeader = ObjectXerox.CreateSnapshotCHeader(diagSnapshotHeader,
                    CurrentMeasPoint.Id, CurrentTopoMeasPoint.Id);
                // Three gates: the recorder accepts the header version, the version string parses,
                // and the check is Ok or OkOld; newer versions or any failed gate skip the save
                // silently.
                if (Recording.Recorder.CheckSnapshotVersion(diagSnapshotHeader.Version, false))
                {
                    int mainVersion = 0, subVersion = 0;
                    if (Recording.Recorder.ExtractVersions(diagSnapshotHeader.Version, ref mainVersion, ref subVersion))
                    {
                        switch(Recording.Recorder.CheckVersion(mainVersion, subVersion))
                        {
                            case E_SnapshotVersionCheck.eSVC_Ok:
                            case E_SnapshotVersionCheck.eSVC_OkOld:
                                REC_Result ret = Recording.Recorder.DiagSaveSnapshot(m_channelID,
                                    GetLastSnaphotFileName(), snapshotHeader);
                                RecorderManager.HandleRecorderResult(ret, "DiagSaveSnapshot", m_channelID);
                                break;
                            case E_SnapshotVersionCheck.eSVC_OkNew:
                                break;
                        }
                    }
                }
            }
        }

        // Summary:
        //      Saves the diagnose snapshot based on the argument snapshot file name.
        //      This method is supposed to handle the connected tools differently.
        public void SaveSnapshotAs(string snapshotFileName, Tool tool, bool isOverwrite)
        {
            DiagnoseSnapshotHeader snapshotHeader = new DiagnoseSnapshotHeader(tool);
            if ((m_diagnoseSnapshotHeader != null))
            {
                snapshotHeader = m_diagnoseSnapshotHeader;
                snapshotHeader.Update(tool);
            }
            SaveSnapshotAs(snapshotFileName, snapshotHeader, isOverwrite);
        }

        public void SaveSnapshotAs(string snapshotFileName, bool isOverwrite)
        {
            DiagnoseSnapshotHeader snapshotHeader = new DiagnoseSnapshotHeader(Recording.Recorder.GetCurrentVersion());
            if ((m_diagnoseSnapshotHeader != null))
            {
                snapshotHeader = m_diagnoseSnapshotHeader;
            }
            SaveSnapshotAs(snapshotFileName, snapshotHeader, isOverwrite);
        }

        private void SaveSnapshotAs(string snapshotFileName, DiagnoseSnapshotHeader diagSnapshotHeader, bool isOverwrite)
        {
            // The target folder must exist; a bare file name has an empty directory part, for
            // which Directory.Exists is false, so nothing is saved.
            string directoryPath = Path.GetDirectoryName(snapshotFileName);
            if (Directory.Exists(directoryPath))
            {
                if (isOverwrite)
                {
                    SetStationInformationList(m_stationInfoList, ESetStationMode.All);
                    SetMeasuringInformationList(m_measPointList);
                }
                CHeader snapshotHeader = ObjectXerox.CreateSnapshotCHeader(diagSnapshotHeader,
                    CurrentMeasPoint.Id, CurrentTopoMeasPoint.Id);
                // Same three version gates as SaveSnapshot; only Ok and OkOld write the file.
                if (Recording.Recorder.CheckSnapshotVersion(diagSnapshotHeader.Version, false))
                {
                    int mainVersion = 0, subVersion = 0;
                    if (Recording.Recorder.ExtractVersions(diagSnapshotHeader.Version, ref mainVersion, ref subVersion))
                    {
                        switch(Recording.Recorder.CheckVersion(mainVersion, subVersion))
                        {
                            case E_SnapshotVersionCheck.eSVC_Ok:
                            case E_SnapshotVersionCheck.eSVC_OkOld:
                                REC_Result ret = Recording.Recorder.DiagSaveSnapshot(m_channelID,
                                    snapshotFileName, snapshotHeader);
                                RecorderManager.HandleRecorderResult(ret, "DiagSaveSnapshot", m_channelID);
                                break;
                            case E_SnapshotVersionCheck.eSVC_OkNew:
                                break;
                        }
                    }
                }
            }
        }

        // Summary:
        //      Loads the snapshot the graphical user interface has started with. 
        // Remark:
        //      Only after loading the last version the GUI will be in the same state it has
        //      been shut down last time.
        public DiagnoseSnapshotHeader LoadSnapshot()
        {
            // Without a snapshot folder the name is empty, the file check fails and a default
            // header is returned.
            return LoadSnapshot(GetLastSnaphotFileName());
        }

        // Summary:
        //      Loads the snapshot the graphical user interface has started with. 
        // Remark:
        //      Argument snapshotFileFullName is the absolute or relative path and
        //      name of the snapshot file.
        public DiagnoseSnapshotHeader LoadSnapshot(string snapshotFileFullName)
        {
            // Returned unchanged when the file does not exist; m_diagnoseSnapshotHeader is then
            // left as it was.
            DiagnoseSnapshotHeader diagSnapshotHeader = new DiagnoseSnapshotHeader(Recording.Recorder.GetCurrentVersion());
            if (File.Exists(snapshotFileFullName))
            {
                Recording.CHeader cHeader = new Recording.CHeader();
                // The load result is handled only on the accepted path below.
                REC_Result ret = Recording.Recorder.DiagLoadSnapshot(snapshotFileFullName, m_channelID, out cHeader);
                diagSnapshotHeader = ObjectXerox.CreateDiagnoseSnapshotHeader(cHeader);
                // The loaded header replaces the stored one before any version check, so it is
                // kept even when the load is rejected and null is returned.
                m_diagnoseSnapshotHeader = diagSnapshotHeader;
                int mainVersion = 0, subVersion = 0;
                E_SnapshotVersionCheck versionCheck = E_SnapshotVersionCheck.eSVC_Ok;
                // A version string that cannot be parsed leaves versionCheck at Ok.
                if (Recording.Recorder.ExtractVersions(diagSnapshotHeader.Version, ref mainVersion, ref subVersion))
                {
                    versionCheck = Recording.Recorder.CheckVersion(mainVersion, subVersion);
                }
                if (Recording.Recorder.CheckSnapshotVersion(cHeader.Version, false))
                {
                    // A newer but compatible snapshot is loaded with a read-only warning.
                    if (versionCheck == E_SnapshotVersionCheck.eSVC_OkNew)
                    {
                        ExceptionMessageBox.ShowFriendlyMessage(Resources.Translation.StgFrmMsgAttention,
                            Resources.Translation.PDSNewerReadonlyMsg, MessageBoxIcon.Warning);
                    }
                    RecorderManager.HandleRecorderResult(ret, "DiagLoadSnapshot", m_channelID);
                    // The loaded tables are read back into the cached lists.
                    RefreshChannelData();
                }
                else
                {
                    // Rejected versions show a warning for Unknown, Old and New and nothing for
                    // other results; every rejection returns null.
                    switch(versionCheck)
                    {
                        case E_SnapshotVersionCheck.eSVC_Unknown:
                            ExceptionMessageBox.ShowFriendlyMessage(Resources.Translation.StgFrmMsgAttention, 
                                Resources.Translation.PDSUnknowVersionMsg, MessageBoxIcon.Warning);
                            break;
                        case E_SnapshotVersionCheck.eSVC_Old:
                            ExceptionMessageBox.ShowFriendlyMessage(Resources.Translation.StgFrmMsgAttention, 
                                Resources.Translation.PDSOldVersionMsg, MessageBoxIcon.Warning);
                            break;
                        case E_SnapshotVersionCheck.eSVC_New:
                            ExceptionMessageBox.ShowFriendlyMessage(Resources.Translation.StgFrmMsgAttention, 
                                Resources.Translation.PDSNewVersionMsg, MessageBoxIcon.Warning);
                            break;
                    }
                    return null;
                }
            }
            return diagSnapshotHeader;
        }

        /// <summary>
        /// The path is the snapshot folder plus 'last' and the channel definition's state-file
        /// extension; it is empty when there is no folder.
        /// </summary>
        private string GetLastSnaphotFileName()
        {
            if (SnapshotsDirectoryPath != null)
            {
                return Path.Combine(SnapshotsDirectoryPath, String.Format("last{0}", m_channelDefinition.NetworkStateFileExtension));
            }
            return string.Empty;
        }

        // Summary:
        //      Sets the segment name.
        public void SetSegmentName(string segmentName)
        {
            REC_Result ret = Recording.Recorder.DiagSetSegmentName(m_channelID, segmentName);
            RecorderManager.HandleRecorderResult(ret, "DiagSetSegmentName", m_channelID);
        }

        // Summary:
        //      Sets the master name.
        public void SetMasterName(string masterName, byte aControllerId)
        {
            REC_Result ret = Recording.Recorder.DiagSetMasterName(m_channelID, aControllerId, masterName);
            RecorderManager.HandleRecorderResult(ret, "DiagSetMasterName", m_channelID);

            // Refreshes so the renamed master appears in the cached lists.
            RefreshChannelData();
        }

        // Summary:
        //      Sets the slave name.
        public void SetSlaveName(string slaveName, byte aControllerId)
        {
            REC_Result ret = Recording.Recorder.DiagSetSlaveName(m_channelID, aControllerId, slaveName);
            RecorderManager.HandleRecorderResult(ret, "DiagSetSlaveName", m_channelID);

            // Refreshes so the renamed slave appears in the cached lists; UpdateLiveList and
            // ValidateStationScan rely on this.
            RefreshChannelData();
        }

        // Summary:
        //      Resets the slave and master device information in the recorder.
        public void DDBResetBC4xData()
        {
            REC_Result ret = Recording.Recorder.DDBResetBC4xData(m_channelID);
            RecorderManager.HandleRecorderResult(ret, "DDBResetBC4xData", m_channelID);

            // Cleared so the next StartTrace or StartDiagnose sends the logger settings again.
            m_bLogStatesSetOnline = false;

            // The configured baudrate is applied again after the reset.
            SetBaudRate(m_network.BaudrateIndex);

            // Dropping the cached slave nodes makes UpdateLiveList fetch vendor and model afresh.
            m_slaveDictionary.Clear();

            // BaudrateChanged fires unconditionally here.
            OnBaudrateChanged(new System.EventArgs());
        }

        public void ResetErrorCounter()
        {
            REC_Result ret = Recording.Recorder.DiagResetPBT3ErrorCounter(m_channelID);
            RecorderManager.HandleRecorderResult(ret, "DiagResetPBT3ErrorCounter", m_channelID);
        }
        #endregion


        #region Measurement station managment
        // Summary : Gets the trends directory path
        public string TrendsDirectoryPath
        {
            get
            {
                // Requires the network and its trends directory; there are no null checks.
                return m_network.TrendsDirectory.DirectoryInfo.FullName;
            }
        }

        // Summary : Gets the scopes directory path
        public string ScopesDirectoryPath
        {
            get
            {
                return m_network.ScopesDirectory.DirectoryInfo.FullName;
            }
        }
 

        // Summary:
        //      Gets the list of measruing information within the measuring point table of the recorder.
        public List<MeasuringPointInformation> GetMeasuringInformationListWithFlags(StationInformation[] stationsInfo)
        {
            List<CDiagGetMesPointInfo> cMesPoints = new List<CDiagGetMesPointInfo>();
            REC_Result ret = Recording.Recorder.DiagGetMesPointsInf(m_channelID, out cMesPoints);
            RecorderManager.HandleRecorderResult(ret, "DiagGetMesPointsInf", m_channelID);
            List<MeasuringPointInformation> measPointList = new List<MeasuringPointInformation>();
            // Running number from 1 in recorder order; e.g. the third point gets 3 regardless of
            // its Id.
            uint lfdNo = 1;
            foreach (CDiagGetMesPointInfo c in cMesPoints)
            {
                CDiagGetMesPointInfo cMesPoint = c;
                // Location 255 becomes null; names from fixed-size buffers have NUL characters
                // turned into spaces and trimmed, so 'Pump' followed by NUL padding becomes
                // 'Pump'.
                MeasuringPointInformation measPointInfo =
                    new MeasuringPointInformation(0, (cMesPoint.MesLocation != MEAS_POINT_NULL_LOCATION)
                                                     ? (ushort?)cMesPoint.MesLocation
                                                     : null, cMesPoint.MesName.Replace('\0', ' ').Trim());
                measPointInfo.SegmentName = cMesPoint.SegName.Replace('\0', ' ').Trim();
                measPointInfo.Id = cMesPoint.MesId;
                measPointInfo.Number = lfdNo++;
                measPointInfo.LogFilePath = cMesPoint.sLoggerFileName;
                measPointInfo.QualStartTime = cMesPoint.SQualStartTime;
                measPointInfo.QualStopTime = cMesPoint.SQualStopTime;
                // Flags are gathered per station: the recorder's per-address array is indexed with
                // each station's address; stations without an address are skipped.
                foreach (StationInformation stationInfo in stationsInfo)
                {
                    if (stationInfo.Address.HasValue)
                    {
                        measPointInfo.TakenMeasurements.AddMeasurementFlags(ObjectXerox.CQualityDisturbLogger(stationInfo.Address.Value,
                            cMesPoint.MesFlags.QualDisturbLogger[stationInfo.Address.Value]));
                    }
                }
                measPointList.Add(measPointInfo);
            }
            return measPointList;
        }

        public string GetLastUsedMesId()
        {
            // Starts at the invalid marker; that marker or an empty cache yields an empty string.
            ushort measPointId = (ushort)ConstantsBC.INVALID_VALUE;
            REC_Result ret = Recording.Recorder.GetLastUsedMesId(m_channelID, out measPointId);
            RecorderManager.HandleRecorderResult(ret, "GetLastUsedMesId", m_channelID);
            if ((measPointId != (ushort)ConstantsBC.INVALID_VALUE) && (m_measPointList.Count > 0))
            {
                MeasuringPointInformation measPoint = Array.Find(m_measPointList.ToArray(),
                    delegate(MeasuringPointInformation measPoint2) { return measPoint2.Id == measPointId; } );
                if (measPoint != null)
                {
                    // Designation, then '-' and the location, or a space when there is none; e.g.
                    // 'Pump' at location 3 gives 'Pump-3', without location 'Pump '.
                    return String.Format("{0}{1}{2}", measPoint.Designation, (measPoint.Location.HasValue) ? "-" : " ", measPoint.Location);
                }
            }
            return String.Empty;
        }

        // Summary:
        //      Sets the list of measuring information within the measuring point table of the recorder.
        public void SetMeasuringInformationList(List<MeasuringPointInformation> pointList)
        {
            List<CDiagGetMesPointInfo> cMesPoints = new List<CDiagGetMesPointInfo>();
            foreach (MeasuringPointInformation measPoint in pointList)
            {
                CDiagGetMesPointInfo cMesPoint = new CDiagGetMesPointInfo();
                cMesPoint.MesId = measPoint.Id;
                // A null location is sent as 255, the value GetMeasuringInformationListWithFlags
                // maps back to null.
                cMesPoint.MesLocation = (byte)((measPoint.Location.HasValue) ? measPoint.Location.Value : MEAS_POINT_NULL_LOCATION);
                cMesPoint.MesName = measPoint.Designation;
                cMesPoint.SegName = measPoint.SegmentName;
                cMesPoint.sLoggerFileName = measPoint.LogFilePath;
                // Only id, location, names and log path are sent; times and flags are not written.
                cMesPoints.Add(cMesPoint);
            }
            REC_Result ret = Recording.Recorder.DiagSetMesPointsInf(m_channelID, cMesPoints);
            RecorderManager.HandleRecorderResult(ret, "DiagSetMesPointsInf", m_channelID);
            // Reading back may add the default point when the table comes back empty.
            RefreshChannelData();
        }
        #endregion


        #region Measuerment session methods
        // Summary:
        //      Gets the signal disturb data at a device based on the station address.
        public DisturbDataPerDevice GetDisturbData(ushort deviceId, ushort measurementId)
        {
            CDiagGetDisturbDataPerDevice cDiagGetDisturbDataPerDevice;
            cDiagGetDisturbDataPerDevice = new CDiagGetDisturbDataPerDevice();
            REC_Result ret = Recording.Recorder.DiagGetDisturbData(m_channelID, deviceId,
                out cDiagGetDisturbDataPerDevice, measurementId);
            RecorderManager.HandleRecorderResult(ret, "DiagGetDisturbData", m_channelID);
            return ObjectXerox.CreateDisturbDataPerDevice(cDiagGetDisturbDataPerDevice);
        }

        // Summary:
        //      Gets the disturb data of all devices for a certain measurement.
        public List<DisturbDataPerDevice> GetDisturbData(ushort measurementId)
        {
            List<CDiagGetDisturbDataPerDevice> cDisturbList = new List<CDiagGetDisturbDataPerDevice>();
            REC_Result ret = Recording.Recorder.DiagGetDisturbData(m_channelID, out cDisturbList, measurementId);
            RecorderManager.HandleRecorderResult(ret, "DiagGetDisturbData", m_channelID);
            List<DisturbDataPerDevice> disturbList = new List<DisturbDataPerDevice>();
            foreach(CDiagGetDisturbDataPerDevice cDiagGetDisturbDataPerDevice in cDisturbList)
            {
                // Each per-device block is converted by ObjectXerox in recorder order.
                disturbList.Add(ObjectXerox.CreateDisturbDataPerDevice(cDiagGetDisturbDataPerDevice));
            }
            return disturbList;
        }

        // Summary:
        //      Gets the quality data from all devices.
        // Parameter
        //      lastStationCBAddr: Last control byte in the PBDirekt tempate of all station.
        public List<QualityDataPerDevice> GetQualityData(ushort measurementId, ref ushort lastStationCBAddr)
        {
            List<CDiagGetQualityDataPerDevice> list = new List<CDiagGetQualityDataPerDevice>();
            // lastStationCBAddr goes in and comes back through ref.
            REC_Result ret = Recording.Recorder.DiagGetQualityData(m_channelID, 
                        out list, ref lastStationCBAddr, measurementId);
            RecorderManager.HandleRecorderResult(ret, "DiagGetQualityData", m_channelID);
            List<QualityDataPerDevice> data = new List<QualityDataPerDevice>();
            foreach (CDiagGetQualityDataPerDevice c in list)
            {
                data.Add(ObjectXerox.CreateQualityDataPerDevice(c));
            }
            return data;
        }

        // Summary:
        //      Gets the quality data of all addresses for a certain button.
        public List<QualityDataPerDevice> GetQualityDataPerStation(ushort deviceId)
        {
            List<CDiagGetQualityDataPerDevice?> list = new List<CDiagGetQualityDataPerDevice?>();
            REC_Result ret = Recording.Recorder.DiagGetQualityData(m_channelID, deviceId, out list);
            RecorderManager.HandleRecorderResult(ret, "DiagGetQualityData", m_channelID);
            List<QualityDataPerDevice> data = new List<QualityDataPerDevice>();
            foreach (CDiagGetQualityDataPerDevice? c in list)
            {
                // Entries are nullable; casting a null entry to the non-nullable struct throws
                // InvalidOperationException.
                CDiagGetQualityDataPerDevice cc = (CDiagGetQualityDataPerDevice)c;
                data.Add(ObjectXerox.CreateQualityDataPerDevice(cc));
            }
            return data;
        }

        // Summary:
        //      Gets the quality data from a device based on the station address.
        public QualityDataPerDevice GetQualityData(ushort stationID, ushort measurementId)
        {
            CDiagGetQualityDataPerDevice cDiagGetQualityDataPerDevice;
            cDiagGetQualityDataPerDevice = new CDiagGetQualityDataPerDevice();
            REC_Result ret = Recording.Recorder.DiagGetQualityData(m_channelID, stationID,
                out cDiagGetQualityDataPerDevice, measurementId);
            RecorderManager.HandleRecorderResult(ret, "DiagGetQualityData", m_channelID);
            return ObjectXerox.CreateQualityDataPerDevice(cDiagGetQualityDataPerDevice);
        }


        // Summary:
        //      Gets the quality summary data.
        public QualitySummaryData GetQualitySummaryData(ushort measurementId)
        {
            CDiagGetQualitySummaryData cDiagGetQualitySummaryData;
            cDiagGetQualitySummaryData = new CDiagGetQualitySummaryData();
            REC_Result ret = Recording.Recorder.DiagGetQualitySummaryData(m_channelID, out cDiagGetQualitySummaryData,
                measurementId);
            RecorderManager.HandleRecorderResult(ret, "DiagGetQualitySummaryData", m_channelID);
            DiagTimeStamp minTimstamp;
            minTimstamp = new DiagTimeStamp();
            // Both timestamps are copied into new DiagTimeStamp values before the summary is
            // built.
            minTimstamp.Seconds = cDiagGetQualitySummaryData.MinQualTimeStamp.Seconds;
            minTimstamp.NanoSeconds = cDiagGetQualitySummaryData.MinQualTimeStamp.NanoSeconds;
            DiagTimeStamp maxTimestamp;
            maxTimestamp = new DiagTimeStamp();
            maxTimestamp.Seconds = cDiagGetQualitySummaryData.MaxQualTimeStamp.Seconds;
            maxTimestamp.NanoSeconds = cDiagGetQualitySummaryData.MaxQualTimeStamp.NanoSeconds;
            QualitySummaryData summaryData = new QualitySummaryData(cDiagGetQualitySummaryData.usAvgQuality,
                cDiagGetQualitySummaryData.usMinQuality, minTimstamp, cDiagGetQualitySummaryData.usMaxQuality,
                maxTimestamp, cDiagGetQualitySummaryData.usSumErrorsLevel,
                cDiagGetQualitySummaryData.usSumErrorsGlitch, cDiagGetQualitySummaryData.usSumErrorsEdge);
            return summaryData;
        }

        public DateTime GetStartActionDateTime()
        {
            // Local machine time, not a value from the recorder.
            return DateTime.Now;
        }

        // Summary:
        //      Starts signal quality measurement.
        // Remark : measurementId is used as parameter to distinguish different measurement series
        public void StartSignalQuality(ushort measurementId)
        {
            if ((m_runningMeasurement & RunningMeasurement.SignalQuality) == 0)
            {
                // measurementId selects the series; StartSignalLevel uses the same recorder start
                // call, only the bit differs.
                REC_Result ret = Recording.Recorder.DiagPBT3StartQualityScan(m_channelID, 
                    measurementId);
                RecorderManager.HandleRecorderResult(ret, "DiagPBT3StartQualityScan", m_channelID);
                m_runningMeasurement |= RunningMeasurement.SignalQuality;
                // The cached tables are read back after starting, and again after stopping.
                RefreshChannelData();
                OnActionStarted(new EventArgs<RunningMeasurement>(RunningMeasurement.SignalQuality));
            }
        }


        // Summary:
        //      Stops signal quality measurement.
        public void StopSignalQuality()
        {
            if ((m_runningMeasurement & RunningMeasurement.SignalQuality) == RunningMeasurement.SignalQuality)
            {
                REC_Result ret = Recording.Recorder.DiagPBT3StopQualityScan(m_channelID);
                RecorderManager.HandleRecorderResult(ret, "DiagPBT3StopQualityScan", m_channelID);
                // Clears the bit and raises ActionStopped before the refresh.
                m_runningMeasurement ^= RunningMeasurement.SignalQuality;
                OnActionStopped(new EventArgs<RunningMeasurement>(RunningMeasurement.SignalQuality));
                RefreshChannelData();
            }
        }

        /// <summary>
        /// PA counterpart of GetQualityData: each per-device block is converted with ObjectXerox.
        /// </summary>
        public List <TorsaZo.Core.Recorder.SignalLevelData.SignalDataPerDevice> GetSignalData(ushort measurementId, ref ushort lastStationCBAddr) {
            List<CDiagGetQualityDataPerDevicePA> list = new List<CDiagGetQualityDataPerDevicePA>();
            REC_Result ret = Recording.Recorder.DiagGetQualityDataPA(m_channelID, 
                            out list, ref lastStationCBAddr, measurementId);
            RecorderManager.HandleRecorderResult(ret, "DiagGetQualityDataPA", m_channelID);
            List<TorsaZo.Core.Recorder.SignalLevelData.SignalDataPerDevice> data =new List<TorsaZo.Core.Recorder.SignalLevelData.SignalDataPerDevice>();
            foreach(CDiagGetQualityDataPerDevicePA c in list)
            {
                data.Add(ObjectXerox.CreateSignalDataPerDevice(c));
            }
            return data;
        }

        // Summary:
        //      Gets the signal summary data.
        public SignalSummaryData GetSignalSummaryData(ushort measurementId)
        {
            CDiagGetQualitySummaryDataPA cDiagGetQualitySummaryData;
            cDiagGetQualitySummaryData = new CDiagGetQualitySummaryDataPA();
            REC_Result ret = Recording.Recorder.DiagGetQualitySummaryDataPA(m_channelID, out cDiagGetQualitySummaryData,
                measurementId);
            RecorderManager.HandleRecorderResult(ret, "DiagGetQualitySummaryDataPA", m_channelID);
            DiagTimeStamp minTimstamp;
            minTimstamp = new DiagTimeStamp();
            minTimstamp.Seconds = cDiagGetQualitySummaryData.MinLevelTimeStamp.Seconds;
            minTimstamp.NanoSeconds = cDiagGetQualitySummaryData.MinLevelTimeStamp.NanoSeconds;
            DiagTimeStamp maxTimestamp;
            maxTimestamp = new DiagTimeStamp();
            maxTimestamp.Seconds = cDiagGetQualitySummaryData.MaxLevelTimeStamp.Seconds;
            maxTimestamp.NanoSeconds = cDiagGetQualitySummaryData.MaxLevelTimeStamp.NanoSeconds;
            // The argument order differs from the quality summary: both levels come before both
            // timestamps.
            SignalSummaryData summaryData = new SignalSummaryData(cDiagGetQualitySummaryData.usAvgLevel,
                cDiagGetQualitySummaryData.usMinLevel, cDiagGetQualitySummaryData.usMaxLevel, minTimstamp,
                maxTimestamp, cDiagGetQualitySummaryData.u8ErrorsJitterPA,
                cDiagGetQualitySummaryData.u8ErrorsBitrateDevPA, cDiagGetQualitySummaryData.u8ErrorsNoisePA,
                cDiagGetQualitySummaryData.u8ErrorsRiseTimePA, cDiagGetQualitySummaryData.usDCVoltage);
            return summaryData;
        }


        // Summary:
        //      Starts signal level measurement.
        public void StartSignalLevel(ushort measurementId)
        {
            if ((m_runningMeasurement & RunningMeasurement.SignalLevel) == 0)
            {
                // Same recorder start as StartSignalQuality; only the SignalLevel bit and event
                // differ.
                REC_Result ret = Recording.Recorder.DiagPBT3StartQualityScan(m_channelID,
                    measurementId);
                RecorderManager.HandleRecorderResult(ret, "DiagPBT3StartQualityScan", m_channelID);
                m_runningMeasurement |= RunningMeasurement.SignalLevel;
                RefreshChannelData();
                OnActionStarted(new EventArgs<RunningMeasurement>(RunningMeasurement.SignalLevel));
            }
        }


        // Summary:
        //      Stops signal level measurement.
        public void StopSignalLevel()
        {
            if ((m_runningMeasurement & RunningMeasurement.SignalLevel) == RunningMeasurement.SignalLevel)
            {
                REC_Result ret = Recording.Recorder.DiagPBT3StopQualityScan(m_channelID);
                RecorderManager.HandleRecorderResult(ret, "DiagPBT3StopQualityScan", m_channelID);
                m_runningMeasurement ^= RunningMeasurement.SignalLevel;
                OnActionStopped(new EventArgs<RunningMeasurement>(RunningMeasurement.SignalLevel));
                RefreshChannelData();
            }
        }

        // Summary:
        //      Starts trend measurement.
        public void StartTrend(ushort mesPointID, TorsaZo.Core.Recorder.PBT3LoggerParameters logParam)
        {
            if ((m_runningMeasurement & RunningMeasurement.Trend) == 0)
            {
                // The logger starts for the given measuring point first; diagnose follows only if
                // the tool offers it.
                CPBT3LoggerParam cLoggerParam = ObjectXerox.CreateCPBT3LoggerParam(logParam);
                REC_Result ret = Recording.Recorder.DiagStartPBT3Logger(m_channelID,
                    cLoggerParam, mesPointID);
                RecorderManager.HandleRecorderResult(ret, "DiagStartPBT3Logger", m_channelID);
                if (ProvidesMeasurement(RunningMeasurement.Diagnose))
                {
                    StartDiagnose();
                }
                m_runningMeasurement |= RunningMeasurement.Trend;
                OnActionStarted(new EventArgs<RunningMeasurement>(RunningMeasurement.Trend));
            }
        }


        // Summary:
        //      Stops trend measurement.
        public void StopTrend()
        {
            if ((m_runningMeasurement & RunningMeasurement.Trend) == RunningMeasurement.Trend)
            {
                // Reverse order of StartTrend: diagnose stops before the logger.
                if (ProvidesMeasurement(RunningMeasurement.Diagnose))
                {
                    StopDiagnose();
                }
                REC_Result ret = Recording.Recorder.DiagStopPBT3Logger(m_channelID);
                RecorderManager.HandleRecorderResult(ret, "DiagStopPBT3Logger", m_channelID);
                m_runningMeasurement ^= RunningMeasurement.Trend;
                OnActionStopped(new EventArgs<RunningMeasurement>(RunningMeasurement.Trend));
            }
        }

        // Summary: Renames file in Trends directory
        public void RenameTrendFile(ushort mesId, string trendFileName)
        {
            // The name is placed under a relative 'trends' folder, e.g. 'a.csv' becomes
            // 'trends\a.csv' on Windows.
            REC_Result ret = Recording.Recorder.DiagSetPBT3LoggerFileName(m_channelID, Path.Combine("trends", trendFileName),
                mesId);
            RecorderManager.HandleRecorderResult(ret, "RenameTrendFile", m_channelID);
        }
        #endregion


        #region Quick measurement helper methods
        // Summary:
        //      Starts the quick measurement. Depending on the settings and the state of the PBDIREKT
        //      recorder the master simulator and the station scan might get started.
        public bool StartAutomaticSequence()
        {
            // Every run clears the cancelled flag; CheckAutomaticMeasurementState sets it again if
            // needed.
            m_isQuickMeasurementCancelled = false;
            if (ProvidesMeasurement(RunningMeasurement.StationScan))
            {
                // The bus-traffic question is asked only before anything has run in this session.
                if (m_sessionMeasurements == RunningMeasurement.None)
                {
                    BusstatePBT3 busStatePBT3 = GetNetworkStateData().BusStateValue;
                    // Only DP channels with a static bus state, idle or not, offer to start the
                    // master simulator.
                    if (ChannelDefinition.ChannelType == DEVICE_CHANNEL_TYPE.DP && (busStatePBT3 == BusstatePBT3.SANA_BUSSTATE_STATIC || busStatePBT3 == BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE))
                    {
                        if (DialogResult.Yes == MessageBox.Show(Translation.QMFrmMsgNoBusTraficDetected, 
                            Translation.MsgInfoCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            try
                            {
                                // Started through the network's connected tool;
                                // StartMasterSimulator's dedicated start exception is caught below
                                // and shown without stopping the sequence.
                                m_network.ConnectedTool.StartMasterSimulator();
                            }
                            catch (PBT3StartMasterSimulatorException ex)
                            {
                                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgInfoCaption, Translation.PBT3StartMasterSimulator);
                            }
                        }
                    }
                }
                // A scan runs when enabled and either no scan is recorded for the session or the
                // station table is empty; true means StartStationScan was called.
                if (CanScanStations && (((m_sessionMeasurements & RunningMeasurement.StationScan) == 0) ||
                    (m_stationInfoList.Count == 0)))
                {
                    StartStationScan();
                    return true;
                }
            }
            return false;
        }


        // Summary:
        //      Starts the station scan. If the recorders doesn't provide a station scan
        //      then a diagnose trace will measured which contains the information needed
        //      for the station info list inside the recorder device.
        public void StartStationScan()
        {
            // Remembers whether the live-list flag was switched off for this scan only.
            bool resetUseLiveList = false;

            if (m_useLiveListForStationScan)
            {
                DialogResult dialog;
                string msg = "";
                // With a populated live list the user gets Yes/No/Cancel, otherwise OK/Cancel.
                if (m_liveListRoot.Nodes.Count > 0)
                {
                    msg = Translation.MsgExistStationScanUseLiveListTxt;
                    dialog = MessageBox.Show(msg, Translation.MsgConfirmCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                }
                else
                {
                    msg = Translation.MsgStationScanUseLiveListTxt;
                    dialog = MessageBox.Show(msg, Translation.MsgConfirmCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                }

                // Cancel aborts without changes. No keeps the live-list flag set. Yes or OK clear
                // it for this scan and mark it for restoring at the end.
                if (dialog == DialogResult.Cancel)
                {
                    return;
                }
                else if (dialog != DialogResult.No)
                {
                    m_useLiveListForStationScan = false;
                    resetUseLiveList = true;
                }
            }

            // Without a native scan, diagnose stands in: the bit is set and the timer waits for
            // the short diagnose measurement to complete.
            if (!ProvidesMeasurement(RunningMeasurement.StationScan))
            {
                // Simulation of the station scan using diagnose
                StartDiagnose();
                timerRefreshStations.Start();
                m_runningMeasurement |= RunningMeasurement.StationScan;
                m_sessionMeasurements |= RunningMeasurement.StationScan;
                OnActionStarted(new EventArgs<RunningMeasurement>(RunningMeasurement.StationScan));
            }
            else if ((m_runningMeasurement & RunningMeasurement.StationScan) == 0)
            {
                // The recorder gets 1 to use the live list, 0 otherwise. Example: flag true, empty
                // live list, user OK: the scan starts with 0 and the flag is set back to true
                // afterwards.
                REC_Result ret = Recording.Recorder.DiagStartPBT3StationScan(m_channelID, (byte)(m_useLiveListForStationScan ? 1 : 0));
                RecorderManager.HandleRecorderResult(ret, "DiagStartPBT3StationScan", m_channelID);
                m_runningMeasurement |= RunningMeasurement.StationScan;
                OnActionStarted(new EventArgs<RunningMeasurement>(RunningMeasurement.StationScan));
                m_sessionMeasurements |= RunningMeasurement.StationScan;
                // The timer then polls IsLastActionScanStatusComplete once per second.
                timerRefreshStations.Start();
            }

            // Restores the flag cleared above for this scan only.
            if (resetUseLiveList)
            {
                m_useLiveListForStationScan = true;
            }
        }


        // Summary:
        //      Stops the station scan.
        public void StopStationScan()
        {
            // Without a native scan, stopping diagnose also ends the simulated scan, as
            // StopDiagnose shows.
            if (!ProvidesMeasurement(RunningMeasurement.StationScan))
            {
                StopDiagnose();
            }
            else if ((m_runningMeasurement & RunningMeasurement.StationScan) == RunningMeasurement.StationScan)
            {
                REC_Result ret = Recording.Recorder.DiagStopPBT3StationScan(m_channelID);
                RecorderManager.HandleRecorderResult(ret, "DiagStopPBT3StationScan", m_channelID);
                // No ActionStopped here; the timer tick raises it after validation.
                m_runningMeasurement ^= RunningMeasurement.StationScan;
            }
        }

        public void StartOsci()
        {
            if ((m_runningMeasurement & RunningMeasurement.Osci) == 0)
            {
                REC_Result ret = Recording.Recorder.StartBC6x0OscilloscopeScan(m_channelID);
                RecorderManager.HandleRecorderResult(ret, "StartBC6x0OscilloscopeScan", m_channelID);
                m_runningMeasurement |= RunningMeasurement.Osci;
                OnActionStarted(new EventArgs<RunningMeasurement>(RunningMeasurement.Osci));
            }
        }

        public void StopOsci()
        {
            if ((m_runningMeasurement & RunningMeasurement.Osci) == RunningMeasurement.Osci)
            {
                REC_Result ret = Recording.Recorder.StopBC6x0OscilloscopeScan(m_channelID);
                RecorderManager.HandleRecorderResult(ret, "StopBC6x0OscilloscopeScan", m_channelID);
                m_runningMeasurement ^= RunningMeasurement.Osci;
                OnActionStopped(new EventArgs<RunningMeasurement>(RunningMeasurement.Osci));
            }
        }

        public void GetOsciData(TorsaZo.Core.Recorder.OsciData osciData)
        {
            CBC600GetOSCIData cBC600GetOSCIData;
            cBC600GetOSCIData = new CBC600GetOSCIData();
            REC_Result ret = Recording.Recorder.GetBC6x0OscilloscopeData(m_channelID, out cBC600GetOSCIData);
            RecorderManager.HandleRecorderResult(ret, "GetOsciData", m_channelID);

            DiagTimeStamp timeStamp = new DiagTimeStamp();
            timeStamp.Seconds = cBC600GetOSCIData.TimeStamp.Seconds;
            timeStamp.NanoSeconds = cBC600GetOSCIData.TimeStamp.NanoSeconds;
            osciData.Timestamp = timeStamp;
            // Only the waveforms of the mode actually used are copied; fields of the other mode
            // keep their earlier contents in the caller's object.
            switch (cBC600GetOSCIData.UsedParam.eMode)
            {
                case E_OsciMode.eOM_1Chan:
                    osciData.OsciDataWaves.Mode1C = cBC600GetOSCIData.Data.Mode1C;
                    break;
                case E_OsciMode.eOM_2Chan:
                    osciData.OsciDataWaves.Mode2C_ChannelA = cBC600GetOSCIData.Data.Mode2C_ChannelA;
                    osciData.OsciDataWaves.Mode2C_ChannelB = cBC600GetOSCIData.Data.Mode2C_ChannelB;
                    break;
            }
            // The parameters used for this capture are copied back into the caller's OsciParam.
            GetOsciParam(osciData.OsciParam, cBC600GetOSCIData.UsedParam);
        }

        public void SetOsciParam(TorsaZo.Core.Recorder.StartOsciParam startOsciParam)
        {
            CBC600StartOSCIParam cBC600StartOSCIParam;
            cBC600StartOSCIParam = new CBC600StartOSCIParam();
            cBC600StartOSCIParam.MesId = startOsciParam.MesId;
            // The options are written through ref straight into the Param field of the local
            // parameter block.
            SetOsciParam(startOsciParam.OsciParam, ref cBC600StartOSCIParam.Param);
            REC_Result ret = Recording.Recorder.SetBC6x0OscilloscopeParam(m_channelID, cBC600StartOSCIParam);
            RecorderManager.HandleRecorderResult(ret, "SetBC6x0OscilloscopeParam", m_channelID);
        }

        protected void GetOsciParam(TorsaZo.Core.Recorder.OsciParam osciParam, CBC600OSCIParam param)
        {
            // The calibration flag becomes 0 or 1.
            osciParam.Calibrated = Convert.ToInt32(param.bCalibrated);
            osciParam.Mode = (OsciMode)param.eMode;
            osciParam.TimeInterval = param.fTimeInterval;
            osciParam.SamplingRate = (OsciSamplingRate)param.eSamplingRate;
            osciParam.TriggerMode = (OsciTriggerMode)param.eTriggerMode;
            switch (param.eTriggerMode)
            {
                // None shares the address options with Address.
                case E_OsciTriggerMode.eOTM_None:
                case E_OsciTriggerMode.eOTM_Address:
                    osciParam.TriggerOpts.Address.TriggerPos = param.triggerOpts.Address.u16TriggerPos;
                    osciParam.TriggerOpts.Address.DevAddress = param.triggerOpts.Address.u8DevAddress;
                    break;
                case E_OsciTriggerMode.eOTM_External:
                    osciParam.TriggerOpts.ExtTrigger.RisingEdge = param.triggerOpts.ExtTrigger.bRisingEdge;
                    osciParam.TriggerOpts.ExtTrigger.MinLen = param.triggerOpts.ExtTrigger.u8MinLen;
                    osciParam.TriggerOpts.ExtTrigger.TriggerPos = param.triggerOpts.ExtTrigger.u16TriggerPos;
                    break;
                case E_OsciTriggerMode.eOTM_ErrFrame:
                    osciParam.TriggerOpts.FrameErr.TriggerPos = param.triggerOpts.FrameErr.u16TriggerPos;
                    break;
                case E_OsciTriggerMode.eOTM_Pulse:
                    osciParam.TriggerOpts.Impulse.Length = param.triggerOpts.Impulse.u8Length;
                    osciParam.TriggerOpts.Impulse.Mode = param.triggerOpts.Impulse.u8Mode;
                    osciParam.TriggerOpts.Impulse.Postcharge = param.triggerOpts.Impulse.u8Postcharge;
                    osciParam.TriggerOpts.Impulse.Precharge = param.triggerOpts.Impulse.u8Precharge;
                    break;
                case E_OsciTriggerMode.eOTM_Voltage:
                    osciParam.TriggerOpts.Voltage.Positive = param.triggerOpts.Voltage.bPositive;
                    osciParam.TriggerOpts.Voltage.Channel = (ChanSelect)param.triggerOpts.Voltage.eChannel;
                    osciParam.TriggerOpts.Voltage.VoltLevel1 = param.triggerOpts.Voltage.i16VoltLevel1;
                    osciParam.TriggerOpts.Voltage.VoltLevel2 = param.triggerOpts.Voltage.i16VoltLevel2;
                    osciParam.TriggerOpts.Voltage.TriggerPos = param.triggerOpts.Voltage.u16TriggerPos;
                    break;
            }
        }

        protected void SetOsciParam(TorsaZo.Core.Recorder.OsciParam osciParam, ref CBC600OSCIParam param)
        {
            param.eMode = (E_OsciMode)osciParam.Mode;
            param.eTriggerMode = (E_OsciTriggerMode)osciParam.TriggerMode;
            param.fTimeInterval = osciParam.TimeInterval;
            param.eSamplingRate = (E_OsciSamplingRate)osciParam.SamplingRate;
            // Always sent as calibrated.
            param.bCalibrated = true;
            switch (osciParam.TriggerMode)
            {
                // None writes no trigger options.
                case (TorsaZo.Core.Recorder.OsciTriggerMode.OTM_None):
                    break;
                case (TorsaZo.Core.Recorder.OsciTriggerMode.OTM_Address):
                    param.triggerOpts.Address.u8DevAddress = osciParam.TriggerOpts.Address.DevAddress;
                    param.triggerOpts.Address.u16TriggerPos = osciParam.TriggerOpts.Address.TriggerPos;
                    break;
                case TorsaZo.Core.Recorder.OsciTriggerMode.OTM_Voltage:
                    param.triggerOpts.Voltage.i16VoltLevel1 = osciParam.TriggerOpts.Voltage.VoltLevel1;
                    param.triggerOpts.Voltage.i16VoltLevel2 = osciParam.TriggerOpts.Voltage.VoltLevel2;
                    param.triggerOpts.Voltage.bPositive = osciParam.TriggerOpts.Voltage.Positive;
                    param.triggerOpts.Voltage.eChannel = (E_ChanSelect)osciParam.TriggerOpts.Voltage.Channel;
                    param.triggerOpts.Voltage.u16TriggerPos = osciParam.TriggerOpts.Voltage.TriggerPos;
                    break;
                case TorsaZo.Core.Recorder.OsciTriggerMode.OTM_ErrFrame:
                    param.triggerOpts.FrameErr.u16TriggerPos = osciParam.TriggerOpts.FrameErr.TriggerPos;
                    break;
                case TorsaZo.Core.Recorder.OsciTriggerMode.OTM_Pulse:
                    param.triggerOpts.Impulse.u8Length = osciParam.TriggerOpts.Impulse.Length;
                    param.triggerOpts.Impulse.u8Mode = osciParam.TriggerOpts.Impulse.Mode;
                    param.triggerOpts.Impulse.u8Precharge = osciParam.TriggerOpts.Impulse.Precharge;
                    param.triggerOpts.Impulse.u8Postcharge = osciParam.TriggerOpts.Impulse.Postcharge;
                    break;
                case TorsaZo.Core.Recorder.OsciTriggerMode.OTM_External:
                    param.triggerOpts.ExtTrigger.bRisingEdge = osciParam.TriggerOpts.ExtTrigger.RisingEdge;
                    param.triggerOpts.ExtTrigger.u8MinLen = osciParam.TriggerOpts.ExtTrigger.MinLen;
                    param.triggerOpts.ExtTrigger.u16TriggerPos = osciParam.TriggerOpts.ExtTrigger.TriggerPos;
                    break;
            }
        }

        public DateTime GetBC6x0StartTimeReference()
        {
            DateTime dt = DateTime.Now;
            REC_Result ret = Recording.Recorder.GetBC6x0StartTimeReference(m_channelID, out dt);
            RecorderManager.HandleRecorderResult(ret, "GetBC6x0StartTimeReference", m_channelID);
            return dt;
        }

        // Summary:
        //      Defines if it is allowed to use the live list to get the station information.
        public bool UseLiveListForStationScan
        {
            get { return m_useLiveListForStationScan; }
            set { m_useLiveListForStationScan = value; }
        }

        // Summary:
        //      Gets a value indicating whether the last station scan is completed.
        // Return:      True if the last station scan is complete.
        //              True if neither a station scan nor a quality scan is running.
        public bool IsLastActionScanStatusComplete
        {
            get
            {
                if (IsRunningMeasurements(RunningMeasurement.StationScan, RunningMeasurement.SignalQuality))
                {
                    bool ret = false;
                    // A completed station scan is recorded in m_sessionMeasurements here, which
                    // StartAutomaticSequence reads.
                    REC_Result state = Recording.Recorder.IsLastActionScanStatusComplete(m_channelID, out ret);
                    RecorderManager.HandleRecorderResult(state, "IsLastActionScanStatusComplete", m_channelID);
                    if (ret && IsRunningMeasurements(RunningMeasurement.StationScan))
                    {
                        m_sessionMeasurements |= RunningMeasurement.StationScan;
                    }
                    return ret;
                }
                return true;
            }
        }

        // Requests if a diagnose short measurement is complete
        public bool IsDiagShortMeasurementComplete
        {
            get
            {
                // Without diagnose running this reports true, so the timer tick stops waiting.
                if ((m_runningMeasurement & RunningMeasurement.Diagnose) == RunningMeasurement.Diagnose)
                {
                    bool ret = false;
                    REC_Result state = Recording.Recorder.IsDiagShortMeasurementComplete(m_channelID, out ret);
                    RecorderManager.HandleRecorderResult(state, "IsDiagShortMeasurementComplete", m_channelID);
                    return ret;
                }
                return true;
            }
        }

        // Summary:
        //      Gets the bus state for the segment.
        public short DiagGetPBT3BusState()
        {
            CDiagGetPBT3BusInfo pbt3BusInfo;
            pbt3BusInfo = new CDiagGetPBT3BusInfo();
            REC_Result ret = Recording.Recorder.DiagGetPBT3BusInfo(m_channelID, ref pbt3BusInfo);
            RecorderManager.HandleRecorderResult(ret, "DiagGetPBT3BusInfo", m_channelID);
            // Same bus-info query as GetNetworkStateData, but only the state is returned and
            // nothing cached changes.
            return pbt3BusInfo.BusState;
        }
        /// <summary>
        /// Uses the topology point field directly, not the lazy getter, so a point must already be
        /// selected.
        /// </summary>
        public void DiagGetPBT3TopoInfo(TorsaZo.Core.Recorder.PBT3TopoInfo topoInfo)
        {
            DiagGetPBT3TopoInfo(topoInfo, m_currentTopoMeasPoint.Id);
        }

        // Summary:
        //      Obtains the topology information from the recorder channel.
        public void DiagGetPBT3TopoInfo(TorsaZo.Core.Recorder.PBT3TopoInfo topoInfo, ushort uiMesId)
        {
            CDiagGetPBT3TopoInfo topo_data;
            topo_data = new CDiagGetPBT3TopoInfo();
            REC_Result ret = Recording.Recorder.DiagGetPBT3TopoInfo(m_channelID, uiMesId, out topo_data);
            RecorderManager.HandleRecorderResult(ret, "DiagGetPBT3TopoInfo", m_channelID);
            topoInfo.IsTopoMeasured = topo_data.bIsTopoMeasured > 0 ? true : false;
            topoInfo.StartMeasurementTime = topo_data.TopoStartTimeRef;
            topoInfo.StopMeasurementTime = topo_data.TopoStopTimeRef;
            topoInfo.Progresses = topo_data.TopoData.Progresses;
            topoInfo.Distances = topo_data.TopoData.Distances;
            // The status is taken from the recorder only while it is not running.
            if (!IsRunning)
            {
                topoInfo.Status = topo_data.TopoData.Status;
            }
            topoInfo.UpdateTopoInfo();
            // Stores the start time for TopologyStartTime.
            m_topologyStartTime = topo_data.TopoStartTimeRef;
        }

        // Summary:
        //      Stores the topology information to the recorder channel.
        public void DiagSetPBT3TopoInfo(TorsaZo.Core.Recorder.PBT3TopoInfo topoInfo)
        {
            CDiagGetPBT3TopoInfo topo_data;
            topo_data = new CDiagGetPBT3TopoInfo();
            // Boolean stored as 0 or 1; the data is written under the info's own MesId.
            topo_data.bIsTopoMeasured = System.Convert.ToInt32(topoInfo.IsTopoMeasured);
            topo_data.TopoStartTimeRef = topoInfo.StartMeasurementTime;
            topo_data.TopoStopTimeRef = topoInfo.StopMeasurementTime;
            topo_data.TopoData.Progresses = topoInfo.Progresses;
            topo_data.TopoData.Distances = topoInfo.Distances;
            topo_data.TopoData.Status = topoInfo.Status;
            REC_Result ret = Recording.Recorder.DiagSetPBT3TopoInfo(m_channelID, topoInfo.MesId, topo_data);
            RecorderManager.HandleRecorderResult(ret, "DiagSetPBT3TopoInfo", m_channelID);
        }

        // Summary:
        //      Starts topology.
        public void StartTopology(List<byte> stations)
        {
            // Needs a current measuring point; the scan runs for the current topology point with
            // the given station list.
            if
            ((m_runningMeasurement & RunningMeasurement.Topology) == 0 && 
                m_currentMeasPoint != null)
            {
                CPBT3TopoParam cPBT3TopoParam = new CPBT3TopoParam();
                cPBT3TopoParam.Stations = stations;
                REC_Result ret = Recording.Recorder.DiagStartPBT3TopoScan(m_channelID, m_currentTopoMeasPoint.Id, cPBT3TopoParam);
                RecorderManager.HandleRecorderResult(ret, "DiagStartPBT3TopoScan", m_channelID);
                m_runningMeasurement |= RunningMeasurement.Topology;
                OnActionStarted(new EventArgs<RunningMeasurement>(RunningMeasurement.Topology));
            }
        }

        // Summary:
        //      Stops topology.
        public void StopTopology()
        {
            if ((m_runningMeasurement & RunningMeasurement.Topology) == RunningMeasurement.Topology)
            {
                REC_Result ret = Recording.Recorder.DiagStopPBT3TopoScan(m_channelID);
                RecorderManager.HandleRecorderResult(ret, "DiagStopPBT3TopoScan", m_channelID);
                m_runningMeasurement ^= RunningMeasurement.Topology;
                OnActionStopped(new EventArgs<RunningMeasurement>(RunningMeasurement.Topology));
                // Reads tables back after stopping.
                RefreshChannelData();
            }
        }

        // Summary:
        //      Starts master simulator.
        public void StartMasterSimulator()
        {
            if ((m_runningMeasurement & RunningMeasurement.MasterSimulator) == 0)
            {
                REC_Result ret = Recording.Recorder.PBT3StartMasterSimulator(m_channelID);
                // This failure code becomes a dedicated exception before the generic handling, so
                // StartAutomaticSequence can catch it; the bit stays clear.
                if (ret == REC_Result.PBT3_START_MASTER_SIMULATOR_FAILED)
                {
                    throw new PBT3StartMasterSimulatorException();
                }
                RecorderManager.HandleRecorderResult(ret, "PBT3StartMasterSimulator", m_channelID);
                m_runningMeasurement |= RunningMeasurement.MasterSimulator;
                OnActionStarted(new EventArgs<RunningMeasurement>(RunningMeasurement.MasterSimulator));
            }
        }


        // Summary:
        //      Stops master simulator.
        public void StopMasterSimulator()
        {
            // The recorder is asked to stop only when a tool is connected and the bit is set.
            if (m_connectedTool != null &&
                m_connectedTool.DeviceDescriptor != null &&
                m_connectedTool.DeviceDescriptor.DeviceState == DeviceState.ToolStateConnected && 
                (m_runningMeasurement & RunningMeasurement.MasterSimulator) == RunningMeasurement.MasterSimulator)
            {
                REC_Result ret = Recording.Recorder.PBT3StopMasterSimulator(m_channelID);
                RecorderManager.HandleRecorderResult(ret, "PBT3StopMasterSimulator", m_channelID);
                m_runningMeasurement ^= RunningMeasurement.MasterSimulator;
                OnActionStopped(new EventArgs<RunningMeasurement>(RunningMeasurement.MasterSimulator));
            }
            else
            {
                // Otherwise no recorder call is made; the bit is toggled by XOR and ActionStopped
                // is raised.
                m_runningMeasurement ^= RunningMeasurement.MasterSimulator;
                OnActionStopped(new EventArgs<RunningMeasurement>(RunningMeasurement.MasterSimulator));
            }
        }
        #endregion


        // Summary:
        //      Resets the PBT data.
        public void DDBResetPBT3Data()
        {
            REC_Result ret = Recording.Recorder.DDBResetPBT3Data(m_channelID);
            RecorderManager.HandleRecorderResult(ret, "DDBResetPBT3Data", m_channelID);

            SetBaudRate(m_network.BaudrateIndex);

            // Writing an empty table makes RefreshChannelData add the default point if the table
            // reads back empty.
            SetMeasuringInformationList(new List<MeasuringPointInformation>());
        }


        #region Measurement quality and level thresholds handling methods
        // Summary:
        //      Gets the PBT3 quality threshold value.
        public ushort GetQualityThreshold()
        {
            // Preset to the invalid marker; the out parameter overwrites it.
            ushort qualityThreshold = (ushort)ConstantsBC.INVALID_VALUE;
            REC_Result ret = Recording.Recorder.GetQualThreshold(m_channelID, out qualityThreshold);
            RecorderManager.HandleRecorderResult(ret, "GetQualityThreshold", m_channelID);
            return qualityThreshold;
        }

        // Summary:
        //      Sets the PBT3 quality threshold value.
        public void SetQualityThreshold(ushort qualityThreshold)
        {
            REC_Result ret = Recording.Recorder.SetQualThreshold(m_channelID, qualityThreshold);
            RecorderManager.HandleRecorderResult(ret, "SetQualityThreshold", m_channelID);
        }
        #endregion


        // Summary:
        //      Retrieves the PBT3 bus level thresholds from the recorder channel.
        public CriticalThresholdsPA GetCriticalThresholdsPA()
        {
            CCriticalThresholdsPA cCriticalThresholdsPA;
            cCriticalThresholdsPA = new CCriticalThresholdsPA();
            REC_Result ret = Recording.Recorder.GetCriticalThresholdsPA(m_channelID, out cCriticalThresholdsPA);
            RecorderManager.HandleRecorderResult(ret, "GetCriticalThresholdsPA", m_channelID);
            CriticalThresholdsPA thresholds = new CriticalThresholdsPA();
            // DC and jitter thresholds are narrowed to byte; AC thresholds are copied as they are.
            thresholds.CritDCVoltageThreshold = (byte)cCriticalThresholdsPA.CritDCVoltageThreshold;
            thresholds.CritDCUnbalanceThreshold = (byte)cCriticalThresholdsPA.CritDCUnbalanceThreshold;
            thresholds.LowerACThreshold = cCriticalThresholdsPA.LowerACThreshold;
            thresholds.UpperACThreshold = cCriticalThresholdsPA.UpperACThreshold;
            thresholds.CritJitterThreshold = (byte)cCriticalThresholdsPA.CritJitterThreshold;
            return thresholds;
        }

        // Summary:
        //      Sets the PBT3 bus level thresholds inside the recorder channel.
        public void SetCriticalThresholdsPA(CriticalThresholdsPA critThresholds)
        {
            CCriticalThresholdsPA cCriticalThresholdsPA;
            cCriticalThresholdsPA = new CCriticalThresholdsPA();
            cCriticalThresholdsPA.CritDCVoltageThreshold = critThresholds.CritDCVoltageThreshold;
            cCriticalThresholdsPA.CritDCUnbalanceThreshold = critThresholds.CritDCUnbalanceThreshold;
            cCriticalThresholdsPA.LowerACThreshold = critThresholds.LowerACThreshold;
            cCriticalThresholdsPA.UpperACThreshold = critThresholds.UpperACThreshold;
            cCriticalThresholdsPA.CritJitterThreshold = critThresholds.CritJitterThreshold;
            REC_Result ret = Recording.Recorder.SetCriticalThresholdsPA(m_channelID, cCriticalThresholdsPA);
            RecorderManager.HandleRecorderResult(ret, "SetCriticalThresholdsPA", m_channelID);
        }


        // Summary:
        //      Gets the main diagnose view data. The main diagnose view does contain
        //      critical data such as the total amount of stations.
        public void GetMainDiagViewData(OverviewData overviewData, ushort mesPointId)
        {
            CDiagGetMainView mainViewData;
            mainViewData = new CDiagGetMainView();
            // The measuring point id is narrowed to byte for the recorder.
            REC_Result ret = Recording.Recorder.DiagGetMainDiagView(m_channelID, (byte)mesPointId, out mainViewData);
            RecorderManager.HandleRecorderResult(ret, "GetMainDiagViewData", m_channelID);
            // The overview also gets local state: running bits, their text, visible station count,
            // configured baudrate and the cancelled flag.
            ObjectXerox.UpdateOverviewData(overviewData, mainViewData, m_runningMeasurement, FormattedRunningMeasurement, m_visibleStationsCounter, Network.BaudrateIndex, m_isQuickMeasurementCancelled);
        }
        /// <summary>
        /// Marks the automatic sequence cancelled when anything still runs at the time of the call,
        /// and clears the mark otherwise.
        /// </summary>
        public void CheckAutomaticMeasurementState()
        {
            m_isQuickMeasurementCancelled = (m_runningMeasurement != RunningMeasurement.None);
        }
        #region Handles diagnose station validation and cb shadow

        // Summary:
        //      Merges the station information list with the one saved within the recorder thread.
        private void MergeStationInfoList(List<StationInformation> stationInfoList)
        {
            // Reference check: merging the cached list into itself would clear it before copying
            // and leave it empty.
            if (m_stationInfoList != stationInfoList)
            {
                // Changes are detected by a different count, or a new station whose address is
                // missing from the cache or whose CompareTo is non-zero.
                bool fire = m_stationInfoList.Count != stationInfoList.Count;
                if (!fire)
                {
                    foreach (StationInformation newStation in stationInfoList)
                    {
                        StationInformation currentStation = m_stationInfoList.Find(si => si.Address == newStation.Address);
                        if (currentStation == null || currentStation.CompareTo(newStation) != 0)
                        {
                            fire = true;
                            break;
                        }
                    }
                }
                // Contents are replaced even without an event, keeping the same list instance for
                // StationInfoList callers.
                m_stationInfoList.Clear();
                m_stationInfoList.AddRange(stationInfoList);
                if (fire)
                {
                    OnStationInfoListChanged(new System.EventArgs());
                }
            }
        }


        // Summary:
        //      Merges the measuring point list with the one saved within the recorder thread.
        private void MergeMeasPointList(List<MeasuringPointInformation> measPointList)
        {
            if (m_measPointList != measPointList)
            {
                // Same rule as MergeStationInfoList, matching points by Id instead of address.
                bool fire = measPointList.Count != m_measPointList.Count;
                if (!fire)
                {
                    foreach (MeasuringPointInformation newPoint in measPointList)
                    {
                        MeasuringPointInformation currentPoint = m_measPointList.Find(mp => mp.Id == newPoint.Id);
                        if (currentPoint == null || currentPoint.CompareTo(newPoint) != 0)
                        {
                            fire = true;
                            break;
                        }
                    }
                }
                m_measPointList.Clear();
                m_measPointList.AddRange(measPointList.ToArray());
                if (fire)
                {
                    OnMeasPointListChanged(new System.EventArgs());
                }
            }
        }

        private void ValidateStationScan()
        {
            // Reads the scan result fresh from the recorder.
            List<StationInformation> stationInfoList = GetStationInformationList();

            if (stationInfoList.Count > 0)
            {
                foreach (StationInformation stationInfo in stationInfoList)
                {
                    // Slaves with a known ident number and address get 'Model (Vendor)' as name
                    // when the database has both; each SetSlaveName refreshes channel data.
                    if (!stationInfo.IsMaster && stationInfo.IdNumber > 0)
                    {
                        if (stationInfo.IdNumber.HasValue && stationInfo.Address.HasValue)
                        {
                            string name = ResetStationName((ushort)stationInfo.IdNumber.Value);
                            
                            if (!string.IsNullOrEmpty(name))
                            {
                                SetSlaveName(name, Convert.ToByte(stationInfo.Address.Value));
                            }
                        }
                    }
                }
                // Read again so the list carries the names just written.
                stationInfoList = GetStationInformationList();
            }

            // With no cached stations, the result is stored as is.
            if (StationInfoList.Count == 0 && stationInfoList.Count > 0)
            {
                SetStationInformationList(stationInfoList, ESetStationMode.All);
            }
            // Select target stations
            else if (stationInfoList.Exists(stationInfo => stationInfo.State != REC_STATION_STATE.Unchanged))
            {
                // If any station is new or changed, the user reviews the result; OK with
                // ApplyChanges stores the scan, any other outcome writes the previous cached list
                // back.
                using (StationScanResultForm stationInformationForm = new StationScanResultForm(stationInfoList))
                {
                    if (stationInformationForm.Initialize())
                    {
                        if (stationInformationForm.ShowDialog() == DialogResult.OK)
                        {
                            if (stationInformationForm.ApplyChanges)
                            {
                                SetStationInformationList(stationInfoList, ESetStationMode.All);
                                return;
                            }
                        }
                    }
                }
                SetStationInformationList(m_stationInfoList, ESetStationMode.All);
            }
            else
            {
                // Required to ensure up-to-date channel information 
                // after station scan measurement is completed
                RefreshChannelData();
            }
        }

        /// <summary>
        /// Shows a dialog only when at least one cached station has a double address and the form
        /// initializes.
        /// </summary>
        private void ShowStationsWithDoubleAddress()
        {
            StationInformation[] stationsInformation = Array.FindAll<StationInformation>(m_stationInfoList.ToArray(),
                delegate(StationInformation stationInfo) { return stationInfo.IsDoubleAddress; });
            if (stationsInformation.Length > 0)
            {
                using (StationsWithDoubleAddressForm stationsWithDoubleAddressForm = new StationsWithDoubleAddressForm())
                {
                    if (stationsWithDoubleAddressForm.Initialize(stationsInformation))
                    {
                        stationsWithDoubleAddressForm.ShowDialog();
                    }
                }
            }
        }
        #endregion


        #region Events
        // Summary:     Stores the multicast delegate of the ErrorOccurred event.
        private System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<ChannelErrorDescriptor>> m_errorOccurred;

        // Summary:
        //      Raises if an error occurs.
        public event System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<ChannelErrorDescriptor>> ErrorOccurred
        {
            // Lock-free add: read the field, combine, and swap in only if the field still holds
            // what was read; otherwise CompareExchange returns the newer value and the loop
            // retries with it.
            add
            {
                System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<ChannelErrorDescriptor>> events = m_errorOccurred;
                System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<ChannelErrorDescriptor>> pre;
                do
                {
                    pre = events;
                    System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<ChannelErrorDescriptor>> post = (System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<ChannelErrorDescriptor>>)System.Delegate.Combine(pre, value);
                    events = System.Threading.Interlocked.CompareExchange(
                            ref m_errorOccurred, post, pre);
                } while (events != pre);
            }
            remove
            {
                System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<ChannelErrorDescriptor>> events = m_errorOccurred;
                System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<ChannelErrorDescriptor>> pre;
                do
                {
                    // Get the previous value of the delegate
                    pre = events;
                    // Set the value of the delegate without the value being removed
                    System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<ChannelErrorDescriptor>> post = (System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<ChannelErrorDescriptor>>)System.Delegate.Remove(pre, value);
                    // try to set the value of the event delegate; the events parameter contains the return value of the method
                    // this is  the value of event will get unless it has been changed by another thread in the meantime
                    events = System.Threading.Interlocked.CompareExchange(
                            ref m_errorOccurred, post, pre);
                    // If the value of event is different to pre then this wasn't successful
                    // and therefore this delegate must repeat or the value that has been placed in event must be removed by this delegate
                } while (events != pre);
            }
        }

        // Summary:     Stores the multicast delegate of the ActionStarted event.
        private System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>> m_actionStarted;

        // Summary:
        //      Raises if a measurement action has started.
        public event System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>> ActionStarted
        {
            // Same compare-and-swap loop as ErrorOccurred, on the ActionStarted field.
            add
            {
                System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>> events = m_actionStarted;
                System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>> pre;
                do
                {
                    pre = events;
                    System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>> post = (System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>>)System.Delegate.Combine(pre, value);
                    events = System.Threading.Interlocked.CompareExchange(
                            ref m_actionStarted, post, pre);
                } while (events != pre);
            }
            remove
            {
                System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>> events = m_actionStarted;
                System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>> pre;
                do
                {
                    // Get the previous value of the delegate
                    pre = events;
                    // Set the value of the delegate without the value being removed
                    System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>> post = (System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>>)System.Delegate.Remove(pre, value);
                    // try to set the value of the event delegate; the events parameter contains the return value of the method
                    // this is  the value of event will get unless it has been changed by another thread in the meantime
                    events = System.Threading.Interlocked.CompareExchange(
                            ref m_actionStarted, post, pre);
                    // If the value of event is different to pre then this wasn't successful
                    // and therefore this delegate must repeat or the value that has been placed in event must be removed by this delegate
                } while (events != pre);
            }
        }

        // Summary:     Stores the multicast delegate of the ActionStopped event.
        private System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>> m_actionStopped;

        // Summary:
        //      Raises if a measurement action has stopped.
        public event System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>> ActionStopped
        {
            add
            {
                System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>> events = m_actionStopped;
                System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>> pre;
                do
                {
                    pre = events;
                    System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>> post = (System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>>)System.Delegate.Combine(pre, value);
                    events = System.Threading.Interlocked.CompareExchange(
                            ref m_actionStopped, post, pre);
                } while (events != pre);
            }
            remove
            {
                System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>> events = m_actionStopped;
                System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>> pre;
                do
                {
                    // Get the previous value of the delegate
                    pre = events;
                    // Set the value of the delegate without the value being removed
                    System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>> post = (System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>>)System.Delegate.Remove(pre, value);
                    // try to set the value of the event delegate; the events parameter contains the return value of the method
                    // this is  the value of event will get unless it has been changed by another thread in the meantime
                    events = System.Threading.Interlocked.CompareExchange(
                            ref m_actionStopped, post, pre);
                    // If the value of event is different to pre then this wasn't successful
                    // and therefore this delegate must repeat or the value that has been placed in event must be removed by this delegate
                } while (events != pre);
            }
        }

        // Summary:     Stores the multicast delegate of the BusStateChanged event.
        private System.EventHandler m_busStateChanged;

        // Summary:
        //      Raises if the bus state has changed.
        public event System.EventHandler BusStateChanged
        {
            // Same compare-and-swap loop for the bus state handlers; remove uses Delegate.Remove
            // in the same way.
            add
            {
                System.EventHandler events = m_busStateChanged;
                System.EventHandler pre;
                do
                {
                    pre = events;
                    System.EventHandler post = (System.EventHandler)System.Delegate.Combine(pre, value);
                    events = System.Threading.Interlocked.CompareExchange(ref m_busStateChanged, post, pre);
                } while (events != pre);
            }
            remove
            {
                System.EventHandler events = m_busStateChanged;
                System.EventHandler pre;
                do
                {
                    pre = events;
                    System.EventHandler post = (System.EventHandler)System.Delegate.Remove(pre, value);
                    events = System.Threading.Interlocked.CompareExchange(ref m_busStateChanged, post, pre);
                } while (events != pre);
            }
        }
        
        // Summary:     Stores the multicast delegate of the StationInfoListChanged event.
        private System.EventHandler m_stationInfoListChanged;

        // Summary:
        //      Raises if the list of stations has changed.
        public event System.EventHandler StationInfoListChanged
        {
            add
            {
                System.EventHandler events = m_stationInfoListChanged;
                System.EventHandler pre;
                do
                {
                    pre = events;
                    System.EventHandler post = (System.EventHandler)System.Delegate.Combine(pre, value);
                    events = System.Threading.Interlocked.CompareExchange(ref m_stationInfoListChanged, post, pre);
                } while (events != pre);
            }
            remove
            {
                System.EventHandler events = m_stationInfoListChanged;
                System.EventHandler pre;
                do
                {
                    pre = events;
                    System.EventHandler post = (System.EventHandler)System.Delegate.Remove(pre, value);
                    events = System.Threading.Interlocked.CompareExchange(ref m_stationInfoListChanged, post, pre);
                } while (events != pre);
            }
        }

        // Summary:     Stores the multicast delegate of the MeasPointListChanged event.
        private System.EventHandler m_measPointListChanged;

        // Summary:
        //      Raises if the list of measurement points has changed.
        public event System.EventHandler MeasPointListChanged
        {
            add
            {
                System.EventHandler events = m_measPointListChanged;
                System.EventHandler pre;
                do
                {
                    pre = events;
                    System.EventHandler post = (System.EventHandler)System.Delegate.Combine(pre, value);
                    events = System.Threading.Interlocked.CompareExchange(ref m_measPointListChanged, post, pre);
                } while (events != pre);
            }
            remove
            {
                System.EventHandler events = m_measPointListChanged;
                System.EventHandler pre;
                do
                {
                    pre = events;
                    System.EventHandler post = (System.EventHandler)System.Delegate.Remove(pre, value);
                    events = System.Threading.Interlocked.CompareExchange(ref m_measPointListChanged, post, pre);
                } while (events != pre);
            }
        }

        // Summary:     Stores the multicast delegate of the CurrentMeasPointChanged event.
        private System.EventHandler m_currentMeasPointChanged;

        // Summary:
        //      Raises if the current measurement point has changed.
        public event System.EventHandler CurrentMeasPointChanged
        {
            add
            {
                System.EventHandler events = m_currentMeasPointChanged;
                System.EventHandler pre;
                do
                {
                    pre = events;
                    System.EventHandler post = (System.EventHandler)System.Delegate.Combine(pre, value);
                    events = System.Threading.Interlocked.CompareExchange(ref m_currentMeasPointChanged, post, pre);
                } while (events != pre);
            }
            remove
            {
                System.EventHandler events = m_currentMeasPointChanged;
                System.EventHandler pre;
                do
                {
                    pre = events;
                    System.EventHandler post = (System.EventHandler)System.Delegate.Remove(pre, value);
                    events = System.Threading.Interlocked.CompareExchange(ref m_currentMeasPointChanged, post, pre);
                } while (events != pre);
            }
        }

        // Summary:     Stores the multicast delegate of the BaudrateChanged event.
        private System.EventHandler m_baudrateChanged;

        // Summary:
        //      Raises if the baudrate has changed.
        public event System.EventHandler BaudrateChanged
        {
            add
            {
                System.EventHandler events = m_baudrateChanged;
                System.EventHandler pre;
                do
                {
                    pre = events;
                    System.EventHandler post = (System.EventHandler)System.Delegate.Combine(pre, value);
                    events = System.Threading.Interlocked.CompareExchange(ref m_baudrateChanged, post, pre);
                } while (events != pre);
            }
            remove
            {
                System.EventHandler events = m_baudrateChanged;
                System.EventHandler pre;
                do
                {
                    pre = events;
                    System.EventHandler post = (System.EventHandler)System.Delegate.Remove(pre, value);
                    events = System.Threading.Interlocked.CompareExchange(ref m_baudrateChanged, post, pre);
                } while (events != pre);
            }
        }
        #endregion


        // Summary:
        //      Closes the recorder channel. Only the first call closes the channel,
        //      further calls are ignored.
        private void CloseChannel()
        {
            if (!m_closed)
            {
                // Running measurements are stopped before unregistering and closing; from Dispose,
                // m_disposed is already set, so their events are suppressed.
                if (m_runningMeasurement != RunningMeasurement.None)
                {
                    StopRunningMeasurements();
                }
                UnregisterErrNotificationChannel();
                // Checked once and used for two extra waits: 1500 ms before Close and 4000 ms
                // after it when a tool is connected.
                bool isVmway = IsVMWareMachine();
                System.Threading.Thread.Sleep(500);
                if (isVmway)
                {
                    System.Threading.Thread.Sleep(1500);
                }
                REC_Result ret = Recording.Recorder.Close(m_channelID);
                RecorderManager.HandleRecorderResult(ret, "Close", m_channelID);
                // Set only after the close result was handled.
                m_closed = true;
                if (m_connectedTool != null && isVmway)
                {
                    System.Threading.Thread.Sleep(4000);
                }
            }
        }

        /// <summary>
        /// Queries WMI Win32_ComputerSystem and returns true when any entry's lower-cased
        /// manufacturer matches or contains one of the fixed strings, or its model equals the fixed
        /// model string.
        /// </summary>
        private bool IsVMWareMachine()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_ComputerSystem");
            ManagementObjectCollection computers;
            try { computers = searcher.Get(); }
            catch (NotImplementedException) { return false; } // Mono's System.Management has no WMI
            foreach (ManagementBaseObject info in computers)
            {
                string manufact = info["Manufacturer"].ToString().ToLower();
                if (manufact == "microsoft corporation"
                    || manufact.Contains("vmware") || info["Model"].ToString() == "VirtualBox")
                {
                    return true;
                }
            }
            return false;
        }

        // Summary:
        //      Displays the validate dialog at the end of the station scan.
        private void timerRefreshStations_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stop polling first; a modal dialog below pumps messages and could otherwise let
                // another tick re-enter. Then stop the scan, validate, raise ActionStopped and
                // show double addresses.
                if (ProvidesMeasurement(RunningMeasurement.StationScan) && IsLastActionScanStatusComplete)
                {
                    timerRefreshStations.Stop();
                    StopStationScan();
                    ValidateStationScan();
                    OnActionStopped(new EventArgs<RunningMeasurement>(RunningMeasurement.StationScan));
                    ShowStationsWithDoubleAddress();
                }
                else if (!ProvidesMeasurement(RunningMeasurement.StationScan) && IsDiagShortMeasurementComplete)
                {
                    // Simulated scan: once the short diagnose measurement completes, stopping
                    // diagnose finishes it.
                    timerRefreshStations.Stop();
                    StopDiagnose();
                }
            }
            catch (RecorderTimeoutException)
            {
                // A recorder timeout ends the scan with a message; ActionStopped is still raised.
                timerRefreshStations.Stop();
                StopStationScan();
                MessageBox.Show(Translation.MsgStationScanTimeoutTxt,
                    Translation.MsgInfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                OnActionStopped(new EventArgs<RunningMeasurement>(RunningMeasurement.StationScan));
            }
        }


        #region IDispose implementation

        // Summary:     Handles the real dispose of the object.
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        // Summary:     Disposes the channel.
        protected void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                // Set before closing, so a second Dispose and any events raised while closing are
                // ignored.
                m_disposed = true;
                CloseChannel();
                timerRefreshStations.Dispose();
            }
        }

        // Summary:     Destructor.
        ~RecorderChannel()
        {
            // The disposing argument is not consulted, so finalization runs the same close
            // sequence and timer disposal as Dispose().
            Dispose(false);
        }
        #endregion


        #region Event raising methods
        // Summary:
        //      Called if an error occurred.
        protected virtual void OnErrorOccurred(EventArgs<TorsaZo.Core.Recorder.ChannelErrorDescriptor> e)
        {
            if (m_disposed) return;
            // The field is copied first, so a handler removed on another thread between check and
            // call cannot cause a null invoke.
            System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<TorsaZo.Core.Recorder.ChannelErrorDescriptor>> eh = this.m_errorOccurred;
            if (eh != null)
            {
                eh(this, e);
            }
        }

        // Summary:     Called if a measurement action has started.
        protected virtual void OnActionStarted(EventArgs<RunningMeasurement> e)
        {
            if (m_disposed) return;
            // StationScan is left out because the scan paths add it to the session themselves.
            if (e.Object != RunningMeasurement.StationScan)
            {
                m_sessionMeasurements |= e.Object;
            }
            System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>> eh = this.m_actionStarted;
            if (eh != null)
            {
                eh(this, e);
            }
        }

        // Summary:     Called if a measurement action has stopped.
        protected virtual void OnActionStopped(EventArgs<RunningMeasurement> e)
        {
            if (m_disposed) return;
            System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<RunningMeasurement>> eh = this.m_actionStopped;
            if (eh != null)
            {
                eh(this, e);
            }
        }

        // Summary:     Called if the list of stations has changed.
        protected virtual void OnStationInfoListChanged(System.EventArgs e)
        {
            if (m_disposed) return;
            System.EventHandler eh = this.m_stationInfoListChanged;
            if (eh != null)
            {
                eh(this, e);
            }
        }

        // Summary:     Called if the list of measurement points has changed.
        protected virtual void OnMeasPointListChanged(System.EventArgs e)
        {
            if (m_disposed) return;
            System.EventHandler eh = this.m_measPointListChanged;
            if (eh != null)
            {
                eh(this, e);
            }
        }

        // Summary:     Called if the current measurement point has changed.
        protected virtual void OnCurrentMeasPointChanged(System.EventArgs e)
        {
            if (m_disposed) return;
            System.EventHandler eh = this.m_currentMeasPointChanged;
            if (eh != null)
            {
                eh(this, e);
            }
        }

        // Summary:     Called if the bus state has changed.
        protected virtual void OnBusStateChanged(System.EventArgs e)
        {
            if (m_disposed) return;
            System.EventHandler eh = this.m_busStateChanged;
            if (eh != null)
            {
                eh(this, e);
            }
        }

        // Summary:     Called if the baudrate has changed.
        protected virtual void OnBaudrateChanged(System.EventArgs e)
        {
            if (m_disposed) return;
            System.EventHandler eh = this.m_baudrateChanged;
            if (eh != null)
            {
                eh(this, e);
            }
        }
        #endregion


        /// <summary>
        /// Matches the recorder callback's signature so the handler can be queued through
        /// BeginInvoke.
        /// </summary>
        private delegate void ErrorNotificationCallback2(int errSource, ushort errCode);
        #region Error handling methods

        private void ErrorNotificationHandler(int errSource, ushort errCode)
        {
            // The callback may arrive on a recorder thread; BeginInvoke queues the handling on the
            // thread owning m_SyncControl and returns without waiting.
            ErrorNotificationCallback2 c = ErrorNotificationHandler2;
            m_SyncControl.BeginInvoke(c, new object[] { errSource, errCode });
        }

        // Summary:
        //      Common function for all error notifications.
        private void ErrorNotificationHandler2(int errSource, ushort errCode)
        {
            string tcMessage = String.Format("ErrorManagementCallBack Source: {0} Error code: {1} Channel {2}",
                errSource, errCode, m_channelID);
            // Only codes the error handler marks as logged are logged and resolved; ErrorOccurred
            // fires for every code.
            if (m_errorHandling.IsErrorLogged((DIAGDEV_ERR)errCode))
            {
                m_logger.Publish(null, tcMessage, ExceptionTraceLevel.Warning, TraceClass.BCTraceRecorderLevel);
                m_errorHandling.ResolveError((DIAGDEV_ERR)errCode, this);
            }
            OnErrorOccurred(new TorsaZo.Core.CustomEventArgs.EventArgs<ChannelErrorDescriptor>(
                new ChannelErrorDescriptor(errSource, errCode)));
        }
        #endregion
    }
}
