// Stand-in for the BC-600/BC-700 testers and the native recorder libraries: the static recorder
// calls of the diagnosis (live list, master/slave/segment data, stations, names, snapshots).
// Every value is derived from the fixed network and the number of bus cycles since StartDiag.
using System;
using System.Collections.Generic;

namespace Recording
{
    public partial class Recorder
    {
        private static CpbDiagTimeStamp Stamp(TimeSpan t)
        {
            CpbDiagTimeStamp s = new CpbDiagTimeStamp();
            s.Seconds = (uint)Math.Max(0, (long)t.TotalSeconds);
            s.NanoSeconds = (uint)(Math.Max(0, t.Ticks) % TimeSpan.TicksPerSecond * 100);
            return s;
        }

        /// <summary>duration of one bus cycle (all frames of a cycle)</summary>
        private static CpbDiagTimeStamp CycleTime()
        {
            CpbDiagTimeStamp s = new CpbDiagTimeStamp();
            s.NanoSeconds = SimNetwork.FrameSpacingNs * (uint)SimNetwork.FramesPerCycle;
            return s;
        }

        /// <summary>
        /// A slave of the network with the station info of the channel (a loaded snapshot may hold others).
        /// </summary>
        private static REC_Result OnSlave(ushort channelId, byte address, Func<SimChannel, SimStation, REC_Result> action)
        {
            return On(channelId, c =>
            {
                SimStation s = SimNetwork.Find(address);
                return (s == null || s.IsMaster) ? REC_Result.REC_InvalidParameter : action(c, s);
            });
        }

        private static string Name(SimChannel c, int address, string fallback)
        {
            string name;
            return c.Names.TryGetValue(address, out name) ? name : fallback;
        }

        public static REC_Result StartDiag(ushort channelId)
        {
            return Online(channelId, c =>
            {
                if (!c.DiagRunning)
                {
                    c.DiagRunning = true;
                    c.DiagStart = DateTime.Now;
                    if (!c.TakenMeasurements.Contains(c.Device.ToolType))
                    {
                        c.TakenMeasurements.Add(c.Device.ToolType);
                    }
                }
                return REC_Result.OK;
            });
        }

        public static REC_Result StopDiag(ushort channelId)
        {
            return On(channelId, c =>
            {
                if (c.DiagRunning)
                {
                    c.DiagRunning = false;
                    c.DiagStop = DateTime.Now;
                }
                return REC_Result.OK;
            });
        }

        /// <summary>
        /// The live list: every master with the slaves it polls, all green (none on the idle bus); on a
        /// file the stations of the loaded snapshot, the slaves under the first master. Custom names by address, -1 the segment.
        /// </summary>
        public static REC_Result DiagGetLiveList(ushort channelId, out CDiagGetLiveList liveList, out Dictionary<int, string> customNames)
        {
            CDiagGetLiveList list = new CDiagGetLiveList();
            Dictionary<int, string> names = new Dictionary<int, string>();
            REC_Result ret = On(channelId, c =>
            {
                list.MasterState = new CDiagMasterState[127];
                List<byte> masters = new List<byte>();
                List<byte> slaves = new List<byte>();
                foreach (CDiagGetStationInfo s in c.Stations)
                {
                    if (s.IsVisible != 0 && s.Address < 127 && !(c.Online && SimNetwork.Idle))
                    {
                        (s.IsMaster != 0 ? masters : slaves).Add((byte)s.Address);
                    }
                }
                list.MasterAddresses = new byte[16];
                for (int i = 0; i < masters.Count; i++)
                {
                    CDiagMasterState m = new CDiagMasterState();
                    m.MasterColor = REC_DeviceColours.DIAG_DEVICE_COLOUR_GREEN;
                    m.SlaveAddresses = new byte[16];
                    m.SlaveColours = new REC_DeviceColours[127];
                    foreach (byte a in i == 0 ? slaves : new List<byte>())
                    {
                        m.SlaveAddresses[a / 8] |= (byte)(1 << (a % 8));
                        m.SlaveColours[a] = REC_DeviceColours.DIAG_DEVICE_COLOUR_GREEN;
                    }
                    list.MasterState[masters[i]] = m;
                    list.MasterAddresses[masters[i] / 8] |= (byte)(1 << (masters[i] % 8));
                }
                foreach (KeyValuePair<int, string> n in c.Names)
                {
                    names[n.Key] = n.Value;
                }
                return REC_Result.OK;
            });
            liveList = list;
            customNames = names;
            return ret;
        }

        public static REC_Result DiagGetMasterInfo(ushort channelId, byte masterId, ref CDiagGetMasterInfo info)
        {
            CDiagGetMasterInfo i = info;
            REC_Result ret = On(channelId, c =>
            {
                SimStation m = SimNetwork.Find(masterId);
                if (m == null || !m.IsMaster)
                {
                    return REC_Result.REC_InvalidParameter;
                }
                i.MasterName = Name(c, masterId, m.Name);
                i.StationType = "DP master class 1";
                i.Vendor = "Simulated";
                i.Model = "SIM-M" + m.Address;
                i.StationAddress = m.Address;
                i.PollCycleNumber = c.Cycles;
                i.PollCycleDuration = i.MinPollCycleDuration = i.MaxPollCycleDuration = i.AvgPollCycleDuration = CycleTime();
                i.HSA = 126;
                i.MinIdle1Time = i.MaxIdle1Time = 33;
                i.MinIdle2Time = i.MaxIdle2Time = 11;
                i.MinSlotTime = i.MaxSlotTime = 300;
                i.OperationMode = PbDiag_OperationMode.PbDiag_OPERATION_MODE_OPERATE;
                return REC_Result.OK;
            });
            info = i;
            return ret;
        }

        public static REC_Result DiagGetSlaveInfo(ushort channelId, byte address, ref CDiagGetSlaveInfo info)
        {
            CDiagGetSlaveInfo i = info;
            REC_Result ret = OnSlave(channelId, address, (c, s) =>
            {
                i.State = 0x0020;   // data exchange
                i.MasterAddress = SimNetwork.Master.Address;
                i.QualityValue = Quality(s.Address);
                i.BusCycleNumber = i.PollCycleNumber = c.Cycles;
                i.StationAddress = s.Address;
                i.SlaveName = Name(c, s.Address, s.Name);
                i.Vendor = "Simulated";
                i.Model = "SIM-S" + s.Address;
                i.GSDFile = string.Format("SIM_{0:X4}.GSD", s.IdentNumber);
                i.PrmIdentNumber = i.RealIdentNumber = s.IdentNumber;
                i.StationDelay = i.StationDelayMinimum = i.StationDelayMaximum = 30;
                return REC_Result.OK;
            });
            info = i;
            return ret;
        }

        public static REC_Result DiagGetIdentNumber(ushort channelId, byte address, ref uint identNumber)
        {
            uint ident = identNumber;
            REC_Result ret = On(channelId, c =>
            {
                SimStation s = SimNetwork.Find(address);
                if (s == null)
                {
                    return REC_Result.REC_InvalidParameter;
                }
                ident = s.IdentNumber;
                return REC_Result.OK;
            });
            identNumber = ident;
            return ret;
        }

        public static REC_Result DiagGetSlaveConfiguration(ushort channelId, byte address, ref CDiagGetSlaveConfiguration cfg)
        {
            CDiagGetSlaveConfiguration r = cfg;
            REC_Result ret = OnSlave(channelId, address, (c, s) =>
            {
                r.RealIdentNumber = s.IdentNumber;
                r.CfgDataLength = (ushort)s.CfgData.Length;
                r.CfgData = (byte[])s.CfgData.Clone();
                return REC_Result.OK;
            });
            cfg = r;
            return ret;
        }

        public static REC_Result DiagGetSlaveParameters(ushort channelId, byte address, ref CDiagGetSlaveParameters prm)
        {
            CDiagGetSlaveParameters r = prm;
            REC_Result ret = OnSlave(channelId, address, (c, s) =>
            {
                r.LastPrmData = s.PrmData();
                r.LastPrmDataLength = (ushort)(7 + s.UserPrmData.Length);
                r.ExtPrmData.ExtPrmData = new byte[0];
                return REC_Result.OK;
            });
            prm = r;
            return ret;
        }

        private static CDiagGetSlaveIOData IOData(SimChannel c, SimStation s, bool input)
        {
            CDiagGetSlaveIOData io = new CDiagGetSlaveIOData();
            uint cycle = c.Cycles;
            io.Data = s.CyclicData(input, cycle);
            io.DataLength = (ushort)io.Data.Length;
            io.CfgDataLength = (ushort)io.Data.Length;
            io.BusCycleNumber = io.NumberIOCycles = cycle;
            io.TimeStamp = Stamp(TimeSpan.FromTicks(cycle * (long)SimNetwork.FramesPerCycle * SimNetwork.FrameSpacingNs / 100));
            return io;
        }

        public static REC_Result DiagGetSlaveCyclicIO(ushort channelId, byte address, ref CDiagGetSlaveCyclicIO io)
        {
            CDiagGetSlaveCyclicIO r = io;
            REC_Result ret = OnSlave(channelId, address, (c, s) =>
            {
                r.InputData = IOData(c, s, true);
                r.OutputData = IOData(c, s, false);
                return REC_Result.OK;
            });
            io = r;
            return ret;
        }

        /// <summary>
        /// The slaves of the network have no acyclic connection: all counters stay 0.
        /// </summary>
        public static REC_Result DiagGetSlaveAcyclicIO(ushort channelId, byte address, ref CDiagGetSlaveAcyclicIO io)
        {
            CDiagGetSlaveAcyclicIO r = io;
            REC_Result ret = OnSlave(channelId, address, (c, s) => { r.Msacc1Data = new CDiagSlaveC1Data(); return REC_Result.OK; });
            io = r;
            return ret;
        }

        public static REC_Result DiagGetSlaveStatistics(ushort channelId, byte address, ref CDiagGetSlaveStatistics stat)
        {
            CDiagGetSlaveStatistics r = stat;
            REC_Result ret = OnSlave(channelId, address, (c, s) =>
            {
                r = new CDiagGetSlaveStatistics();
                r.StateDiag1Counter = r.StatePrmCounter = r.StateChkCfgCounter = r.StateDiag2Counter = (uint)(c.Online ? 1 : 0);
                r.StateDataExchangeCounter = r.DataExchangeDHCounter = c.Cycles;
                return REC_Result.OK;
            });
            stat = r;
            return ret;
        }

        /// <summary>
        /// The one diagnosis of a slave: the one it answered at start-up (station status 2: parameters ok).
        /// </summary>
        public static REC_Result DiagGetDiagSlaveHistory(ushort channelId, byte address, ref CDiagSlaveHistory history)
        {
            CDiagSlaveHistory r = history;
            REC_Result ret = OnSlave(channelId, address, (c, s) =>
            {
                CDiagSlave d = new CDiagSlave();
                d.Time = c.DiagStart;
                d.DiagDataLength = 6;
                d.DiagData.StationStatus2 = 0x0C;
                d.DiagData.MasterAddress = SimNetwork.Master.Address;
                d.DiagData.IdentNumberHighByte = (byte)(s.IdentNumber >> 8);
                d.DiagData.IdentNumberLowByte = (byte)s.IdentNumber;
                d.DiagData.ExtDiagData = new byte[0];
                r.FirstDiagnose = d;
                if (r.diagDataHistory == null)
                {
                    r.diagDataHistory = new List<CDiagSlave>();
                }
                r.diagDataHistory.Add(d);
                return REC_Result.OK;
            });
            history = r;
            return ret;
        }

        public static REC_Result DiagGetSegmentInfo(ushort channelId, ref CDiagGetSegmentInfo info)
        {
            CDiagGetSegmentInfo i = info;
            REC_Result ret = On(channelId, c =>
            {
                i.SegmentName = Name(c, -1, SimNetwork.SegmentName);
                i.BusCycleNumber = c.Cycles;
                i.BusCycleDuration = i.MinBusCycleDuration = i.MaxBusCycleDuration = i.AvgBusCycleDuration = CycleTime();
                i.Baudrate = (uint)c.Baudrate;
                i.TotalNumberOfMasters = (ushort)c.Stations.FindAll(s => s.IsMaster != 0).Count;
                i.TotalNumberOfSlaves = (ushort)c.Stations.FindAll(s => s.IsMaster == 0).Count;
                i.TestLocation = c.MesPoints.Count > 0 ? c.MesPoints[0].MesName : string.Empty;
                i.BC6x0LastMesId = c.LastMesId;
                return REC_Result.OK;
            });
            info = i;
            return ret;
        }

        /// <summary>
        /// The simulated bus is free of frame errors.
        /// </summary>
        public static REC_Result DiagGetSegmentFrameErrors(ushort channelId, ref CDiagGetSegmentFrameErrors errors)
        {
            CDiagGetSegmentFrameErrors e = errors;
            REC_Result ret = On(channelId, c => { e = new CDiagGetSegmentFrameErrors(); return REC_Result.OK; });
            errors = e;
            return ret;
        }

        public static REC_Result DiagGetSegmentStationStatistic(ushort channelId, ref CDiagGetSegmentStationStatisticExtended statistic)
        {
            CDiagGetSegmentStationStatisticExtended r = statistic;
            REC_Result ret = On(channelId, c =>
            {
                List<CDiagDeviceStatisticExtended> list = new List<CDiagDeviceStatisticExtended>();
                foreach (CDiagGetStationInfo s in c.Stations)
                {
                    CDiagDeviceStatisticExtended d = new CDiagDeviceStatisticExtended();
                    d.Address = (byte)s.Address;
                    d.ComponentType = s.IsMaster != 0 ? REC_ComponentType.MASTER : REC_ComponentType.SLAVE;
                    d.Color = REC_DeviceColours.DIAG_DEVICE_COLOUR_GREEN;
                    d.Diag2Counter = d.PrmCounter = (uint)(c.Online ? 1 : 0);
                    list.Add(d);
                }
                r.DeviceStatistic = list.ToArray();
                return REC_Result.OK;
            });
            statistic = r;
            return ret;
        }

        public static REC_Result DiagGetMainDiagView(ushort channelId, byte mesPointId, out CDiagGetMainView view)
        {
            CDiagGetMainView v = new CDiagGetMainView();
            REC_Result ret = On(channelId, c =>
            {
                v.NetworkStatus = Rec_NetworkStatus.OK;
                v.ProtocolStatus = REC_DeviceColours.DIAG_DEVICE_COLOUR_GREEN;
                v.MeasurementState = !c.Online ? Rec_MeasurementState.FROM_FILE
                    : (c.DiagRunning ? Rec_MeasurementState.IN_PROGRESS : Rec_MeasurementState.READY);
                v.StartTime = c.DiagStart;
                v.MeasurementDuration = Stamp((c.DiagRunning ? DateTime.Now : c.DiagStop) - c.DiagStart);
                v.Baudrate = (byte)c.Baudrate;
                v.TotalNumberOfMasters = (ushort)c.Stations.FindAll(s => s.IsMaster != 0).Count;
                v.TotalNumberOfSlaves = (ushort)c.Stations.FindAll(s => s.IsMaster == 0).Count;
                CDiagGetQualitySummaryData quality;
                DiagGetQualitySummaryData(channelId, out quality, mesPointId);
                v.MinQualityValue = quality.usMinQuality;
                v.MaxQualityValue = quality.usMaxQuality;
                v.AverageQualityValue = quality.usAvgQuality;
                v.QualityThreshold = c.QualThreshold;
                v.QualityBelowThreshold = (ushort)Array.FindAll(SimNetwork.Stations, s => Quality(s.Address) < c.QualThreshold).Length;
                v.TopologyMesTime = c.DiagStart;
                v.PhysStatus.MesId = mesPointId;
                v.PhysStatus.PhysicalStatus = REC_DeviceColours.DIAG_DEVICE_COLOUR_GREEN;
                return REC_Result.OK;
            });
            view = v;
            return ret;
        }

        public static REC_Result DiagGetCurrentFrameDelay(ushort channelId, ref int frameDelay)
        {
            int d = frameDelay;
            REC_Result ret = On(channelId, c => { d = (int)(SimNetwork.FrameSpacingNs / 1000); return REC_Result.OK; });
            frameDelay = d;
            return ret;
        }

        /// <summary>
        /// State changes: each station went to data exchange when the diagnosis started.
        /// </summary>
        public static REC_Result DiagGetLoggedStates(ushort channelId, byte address, out CDiagLoggedStates states)
        {
            CDiagLoggedStates r = new CDiagLoggedStates();
            r.loggedStates = new List<CDiagDeviceState>();
            REC_Result ret = On(channelId, c =>
            {
                foreach (CDiagGetStationInfo s in c.Stations)
                {
                    if (address == 255 || s.Address == address)
                    {
                        CDiagDeviceState st = new CDiagDeviceState();
                        st.StartTime = c.DiagStart;
                        st.sDeviceName = Name(c, s.Address, s.DeviceName);
                        st.MasterAddress = s.IsMaster != 0 ? (byte)s.Address : SimNetwork.Master.Address;
                        st.SlaveAddress = (byte)s.Address;
                        st.State = 0x0020;
                        r.loggedStates.Add(st);
                    }
                }
                return REC_Result.OK;
            });
            states = r;
            return ret;
        }

        public static REC_Result DiagGetAllLoggedStates(ushort channelId, out CDiagLoggedStates states)
        {
            return DiagGetLoggedStates(channelId, 255, out states);
        }

        public static REC_Result DiagSetLogSettings(ushort channelId, ref CDiagSetLogSettings settings)
        {
            return On(channelId, c => REC_Result.OK);
        }

        public static REC_Result DiagSetMasterName(ushort channelId, byte address, string name)
        {
            return On(channelId, c => { c.Names[address] = name; return REC_Result.OK; });
        }

        public static REC_Result DiagSetSlaveName(ushort channelId, byte address, string name)
        {
            return On(channelId, c => { c.Names[address] = name; return REC_Result.OK; });
        }

        public static REC_Result DiagSetSegmentName(ushort channelId, string name)
        {
            return On(channelId, c => { c.Names[-1] = name; return REC_Result.OK; });
        }

        public static REC_Result DiagGetStationInfos(ushort channelId, out List<CDiagGetStationInfo> stations)
        {
            List<CDiagGetStationInfo> list = new List<CDiagGetStationInfo>();
            REC_Result ret = On(channelId, c => { list.AddRange(c.Stations); return REC_Result.OK; });
            stations = list;
            return ret;
        }

        /// <summary>
        /// All and Order take the given list as the stations in their order; Topo takes only the
        /// distances of the stations already known.
        /// </summary>
        public static REC_Result DiagSetStationInfos(ushort channelId, List<CDiagGetStationInfo> stations, E_SetStationMode mode)
        {
            return On(channelId, c =>
            {
                if (mode != E_SetStationMode.eSSM_Topo)
                {
                    c.Stations = new List<CDiagGetStationInfo>(stations);
                    return REC_Result.OK;
                }
                foreach (CDiagGetStationInfo s in stations)
                {
                    int i = c.Stations.FindIndex(x => x.Address == s.Address);
                    if (i >= 0)
                    {
                        CDiagGetStationInfo known = c.Stations[i];
                        known.Distance = s.Distance;
                        c.Stations[i] = known;
                    }
                }
                return REC_Result.OK;
            });
        }

        public static REC_Result DiagGetMesPointsInf(ushort channelId, out List<CDiagGetMesPointInfo> points)
        {
            List<CDiagGetMesPointInfo> list = new List<CDiagGetMesPointInfo>();
            REC_Result ret = On(channelId, c => { list.AddRange(c.MesPoints); return REC_Result.OK; });
            points = list;
            return ret;
        }

        public static REC_Result DiagSetMesPointsInf(ushort channelId, List<CDiagGetMesPointInfo> points)
        {
            return On(channelId, c =>
            {
                List<CDiagGetMesPointInfo> known = c.MesPoints;
                c.MesPoints = new List<CDiagGetMesPointInfo>();
                foreach (CDiagGetMesPointInfo p in points)
                {
                    CDiagGetMesPointInfo q = p;
                    int i = known.FindIndex(m => m.MesId == p.MesId);
                    if (i >= 0)
                    {
                        // what was measured at a point stays with its id: the program sets its name, place and logger file
                        q.MesFlags = known[i].MesFlags;
                        q.bSQualMeasured = known[i].bSQualMeasured;
                        q.SQualStartTime = known[i].SQualStartTime;
                        q.SQualStopTime = known[i].SQualStopTime;
                    }
                    if (q.MesFlags.QualDisturbLogger == null)
                    {
                        q.MesFlags.QualDisturbLogger = new CQualityDisturbLogger[128];
                    }
                    c.MesPoints.Add(q);
                }
                return REC_Result.OK;
            });
        }

        public static REC_Result GetLastUsedMesId(ushort channelId, out ushort mesId)
        {
            ushort id = 0;
            REC_Result ret = On(channelId, c => { id = c.LastMesId; return REC_Result.OK; });
            mesId = id;
            return ret;
        }

        /// <summary>
        /// Saves the diagnosis of the channel (stations, names, measurement points) as a snapshot.
        /// </summary>
        public static REC_Result DiagSaveSnapshot(ushort channelId, string fileName, CHeader header)
        {
            return On(channelId, c =>
            {
                try
                {
                    SimFiles.SaveSnapshot(fileName, header, c);
                }
                catch (Exception)
                {
                    return REC_Result.REC_FileError;
                }
                return REC_Result.OK;
            });
        }

        /// <summary>
        /// Loads a snapshot into the channel; its stations, names and measurement points replace the channel's.
        /// The header carries the recorder's own version until the file's is read, so a file that is no
        /// snapshot comes back with REC_FileError under that version.
        /// </summary>
        public static REC_Result DiagLoadSnapshot(string fileName, ushort channelId, out CHeader header)
        {
            CHeader h = new CHeader { Version = GetCurrentVersion() };
            REC_Result ret = On(channelId, c =>
            {
                try
                {
                    h = SimFiles.LoadSnapshot(fileName, c);
                }
                catch (Exception)
                {
                    return REC_Result.REC_FileError;
                }
                return REC_Result.OK;
            });
            header = h;
            return ret;
        }
    }
}
