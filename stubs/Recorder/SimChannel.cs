// Stand-in for the BC-600/BC-700 testers and the native recorder libraries: one open recorder
// channel, on a simulated tester (live) or on a file (offline), with its trace and diagnosis state.
using System;
using System.Collections.Generic;
using System.IO;

namespace Recording
{
    internal class SimChannel
    {
        public SimDevice Device;
        public PbDiagOpenMode OpenMode;
        public string FileName;
        public T_CHM_OPEN_MODE FileOpenMode;
        public bool Online { get { return Device != null; } }

        #region trace
        public REC_Mode RecMode = REC_Mode.RecModeInst;
        public InstParams Inst;
        public LongTermParams LongTerm;
        public byte[] RecFilter;
        public byte[] DisplFilter;
        public bool DisplFilterAborted;
        public StartTriggerParams? StartTrigger;
        public StopTriggerParams? StopTrigger;
        public bool TraceRunning;
        public DateTime TraceStart = DateTime.Now;
        public DateTime TraceStop = DateTime.Now;
        public RecorderTraceHeader Header;
        public readonly List<CTraceFrameBuffer> Buffer = new List<CTraceFrameBuffer>();
        public bool BufferFull;
        private uint m_generated;
        private bool m_started;
        private int m_postLeft = -1;
        private int m_bufferBytes;
        #endregion

        #region diagnosis
        public bool DiagRunning;
        public DateTime DiagStart = DateTime.Now;
        public DateTime DiagStop = DateTime.Now;
        public readonly Dictionary<int, string> Names = new Dictionary<int, string>();
        public List<CDiagGetStationInfo> Stations = new List<CDiagGetStationInfo>();
        public List<CDiagGetMesPointInfo> MesPoints = new List<CDiagGetMesPointInfo>();
        public readonly Dictionary<ushort, CDiagGetPBT3TopoInfo> Topo = new Dictionary<ushort, CDiagGetPBT3TopoInfo>();
        public readonly List<REC_ToolType> TakenMeasurements = new List<REC_ToolType>();
        public REC_ToolType LastConnectedTool = REC_ToolType.NO_TOOL;
        public ushort LastMesId;
        public ushort QualThreshold = 2500;
        public REC_PBBaudrate Baudrate = (REC_PBBaudrate)SimNetwork.BaudrateIndex;
        public CBC600OSCIParam OsciParam;
        public DateTime OsciStart = DateTime.Now;
        public CCriticalThresholdsPA Thresholds;
        public EPlugVoltageState PlugVoltage = EPlugVoltageState.ePLVS_On;
        public EPlugVoltageMode PlugVoltageMode = EPlugVoltageMode.ePLVM_Normal;
        public string NetworkPath;
        public CCTFileParam CableFile;
        /// <summary>the logger parameters an uploaded trend is written with</summary>
        public CPBT3LoggerParam TrendFile;
        /// <summary>appends a record to the trend file every interval while the logger runs</summary>
        public System.Threading.Timer Logger;
        public bool MasterSimulator
        {
            get { lock (SimNetwork.MasterSimulators) { return SimNetwork.MasterSimulators.Contains(this); } }
            set
            {
                lock (SimNetwork.MasterSimulators)
                {
                    if (value)
                    {
                        SimNetwork.MasterSimulators.Add(this);
                    }
                    else
                    {
                        SimNetwork.MasterSimulators.Remove(this);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// A channel on a tester knows the stations of the network it is plugged into; one on a
        /// file knows those of the snapshot loaded into it.
        /// </summary>
        public SimChannel(SimDevice device)
        {
            Device = device;
            Header.flags = new FltTrgFlags();
            if (device != null)
            {
                LastConnectedTool = device.ToolType;
                foreach (SimStation s in SimNetwork.Stations)
                {
                    Stations.Add(StationInfo(s, REC_StationState.Unchanged));
                }
            }
        }

        /// <summary>
        /// The station info of a station of the network as a scan finds it.
        /// </summary>
        public static CDiagGetStationInfo StationInfo(SimStation s, REC_StationState state)
        {
            CDiagGetStationInfo info = new CDiagGetStationInfo();
            info.Address = s.Address;
            info.DeviceName = s.Name;
            info.IdentNumber = s.IdentNumber;
            info.Distance = s.Distance;
            info.IsVisible = 1;
            info.IsMaster = (byte)(s.IsMaster ? 1 : 0);
            info.StationState = state;
            return info;
        }

        /// <summary>
        /// A measurement point with no location and no measurements taken.
        /// </summary>
        public static CDiagGetMesPointInfo NewMesPoint(ushort id)
        {
            CDiagGetMesPointInfo point = new CDiagGetMesPointInfo();
            point.MesId = id;
            point.MesName = string.Empty;
            point.MesLocation = 255;
            point.SegName = SimNetwork.SegmentName;
            point.sLoggerFileName = string.Empty;
            point.MesFlags.QualDisturbLogger = new CQualityDisturbLogger[128];
            return point;
        }

        /// <summary>
        /// Starts a trace: the buffer is emptied and the header records the settings.
        /// </summary>
        public REC_Result StartTrace()
        {
            if (!Online)
            {
                // a file's frames are read in when it opens: starting its trace has nothing to do
                return REC_Result.OK;
            }
            lock (Buffer)
            {
                Buffer.Clear();
                m_generated = 0;
                m_bufferBytes = 0;
                m_started = !StartTrigger.HasValue;
                m_postLeft = -1;
                BufferFull = false;
                TraceStart = DateTime.Now;
                TraceRunning = true;
                Header.dateTime = TraceStart;
                Header.uiBaudRate = (uint)Baudrate;
                Header.uiBufferSize = Inst.bufferSize;
                Header.sHwType = RecMode == REC_Mode.RecModeLong ? LongTerm.sHwType : Inst.sHwType;
                Header.sHwIdOfProbe = RecMode == REC_Mode.RecModeLong ? LongTerm.sHwIdOfProbe : Inst.sHwIdOfProbe;
                Header.flags.ucFilter = (byte)(RecFilter != null ? 1 : 0);
                Header.flags.ucStrtTrg = (byte)(StartTrigger.HasValue ? 1 : 0);
                Header.flags.ucStopTrg = (byte)(StopTrigger.HasValue ? 1 : 0);
                Header.filter.filters = RecFilter;
                Header.strtTrigger = StartTrigger.GetValueOrDefault();
                Header.stopTrigger = StopTrigger.GetValueOrDefault();
            }
            return REC_Result.OK;
        }

        /// <summary>
        /// The file a long-term recording writes: its file name numbered, as the recorder numbers
        /// the files of a series (rec.rpb: rec1.rpb). The ring keeps all its frames in the first.
        /// </summary>
        public string LongTermFile
        {
            get
            {
                string name = LongTerm.sFileName;
                return string.IsNullOrEmpty(name) ? name
                    : Path.Combine(Path.GetDirectoryName(name), Path.GetFileNameWithoutExtension(name) + "1" + Path.GetExtension(name));
            }
        }

        public REC_Result StopTrace()
        {
            if (!TraceRunning)
            {
                return REC_Result.TRACE_NOT_ACTIVATED;
            }
            Update();
            TraceRunning = false;
            TraceStop = DateTime.Now;
            if (RecMode == REC_Mode.RecModeLong && !string.IsNullOrEmpty(LongTerm.sFileName))
            {
                SimFiles.SaveRecording(LongTermFile, Header, Buffer);
            }
            return REC_Result.OK;
        }

        /// <summary>
        /// Stops whatever runs on the channel (on close).
        /// </summary>
        public void Stop()
        {
            if (TraceRunning)
            {
                StopTrace();
            }
            if (DiagRunning)
            {
                DiagRunning = false;
                DiagStop = DateTime.Now;
            }
            Logger?.Dispose();
            Logger = null;
            MasterSimulator = false;
        }

        /// <summary>
        /// Takes in the frames the bus produced since the last call: one frame each FrameSpacingNs
        /// since the trace started, through the recording filter and the triggers, into the buffer.
        /// </summary>
        public void Update()
        {
            if (!TraceRunning)
            {
                return;
            }
            lock (Buffer)
            {
                uint due = (uint)Math.Min((DateTime.Now - TraceStart).Ticks * 100 / SimNetwork.FrameSpacingNs, int.MaxValue);
                if (Baudrate != (REC_PBBaudrate)SimNetwork.BaudrateIndex || SimNetwork.Idle)
                {
                    // at another baud rate than the network's, or on the idle bus, the tester sees no frames
                    m_generated = due;
                }
                uint size = RecMode == REC_Mode.RecModeLong ? LongTerm.ulFileSize : Inst.bufferSize;
                uint capacity = size > 0 ? size : 1024 * 1024;
                bool ring = RecMode == REC_Mode.RecModeLong || Inst.ringBuffer;
                if (ring && m_started && !StopTrigger.HasValue && due - m_generated > capacity / 32)
                {
                    // a ring keeps only the newest frames: older ones need not be made at all
                    m_generated = due - capacity / 32;
                }
                for (; m_generated < due && !BufferFull; m_generated++)
                {
                    CTraceFrameBuffer frame = SimNetwork.Frame(m_generated);
                    if (!SimNetwork.Passes(RecFilter, frame))
                    {
                        continue;
                    }
                    if (!m_started)
                    {
                        // frames before the start trigger are kept only as pre-trigger frames
                        m_started = SimNetwork.Passes(StartTrigger.Value.triggers, frame) && HasAddress(StartTrigger.Value.triggers);
                        frame.Header.FrameId = (ushort)(m_started ? 32 : 0);
                        Add(frame, capacity, true);
                        int pre = (int)StartTrigger.Value.preTriggerNo;
                        if (!m_started && Buffer.Count > pre)
                        {
                            m_bufferBytes -= 32 + Buffer[0].Header.DataLength;
                            Buffer.RemoveAt(0);
                        }
                        continue;
                    }
                    bool stop = m_postLeft < 0 && StopTrigger.HasValue && HasAddress(StopTrigger.Value.triggers)
                        && SimNetwork.Passes(StopTrigger.Value.triggers, frame);
                    frame.Header.FrameId = (ushort)(stop ? 64 : 0);
                    Add(frame, capacity, ring);
                    if (stop)
                    {
                        m_postLeft = (int)StopTrigger.Value.postTriggerNo;
                    }
                    else if (m_postLeft > 0)
                    {
                        m_postLeft--;
                    }
                    if (m_postLeft == 0)
                    {
                        BufferFull = true;
                    }
                }
                // a full ring drops its oldest frames at once, not one by one (each drop moves the whole list)
                int drop = 0;
                for (; m_bufferBytes > capacity && drop < Buffer.Count; drop++)
                {
                    m_bufferBytes -= 32 + Buffer[drop].Header.DataLength;
                }
                Buffer.RemoveRange(0, drop);
            }
        }

        private static bool HasAddress(byte[] flags)
        {
            if (flags != null)
            {
                for (int i = 0; i < 128 && i < flags.Length; i++)
                {
                    if (flags[i] == 1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds a frame; a full buffer takes it and drops its oldest frames after (ring) or stops taking frames.
        /// </summary>
        private void Add(CTraceFrameBuffer frame, uint capacity, bool ring)
        {
            int size = 32 + frame.Header.DataLength;
            if (!ring && m_bufferBytes + size > capacity)
            {
                BufferFull = true;
                return;
            }
            Buffer.Add(frame);
            m_bufferBytes += size;
        }

        /// <summary>
        /// The frames the display filter lets through.
        /// </summary>
        public List<CTraceFrameBuffer> View()
        {
            Update();
            lock (Buffer)
            {
                if (DisplFilter == null || DisplFilterAborted)
                {
                    return new List<CTraceFrameBuffer>(Buffer);
                }
                return Buffer.FindAll(f => SimNetwork.Passes(DisplFilter, f));
            }
        }

        /// <summary>
        /// Number of poll cycles since the diagnosis started (one cycle per FramesPerCycle frames).
        /// </summary>
        public uint Cycles
        {
            get
            {
                if (!Online)
                {
                    return 0;
                }
                DateTime end = DiagRunning ? DateTime.Now : DiagStop;
                long frames = Math.Max(0, (end - DiagStart).Ticks * 100 / SimNetwork.FrameSpacingNs);
                return (uint)(frames / SimNetwork.FramesPerCycle);
            }
        }
    }
}
