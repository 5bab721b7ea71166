// Stand-in for the BC-600/BC-700 testers and the native recorder libraries (SignalAnalyzer,
// PBMobile): station scan, topology, signal quality and level, disturbances, trend logger,
// master simulator, oscilloscope, plug voltage, stored measurements and BC-700 device objects.
// Values are derived plainly from the station addresses and distances of the fixed network.
using System;
using System.Collections.Generic;
using System.IO;

namespace Recording
{
    public partial class Recorder
    {
        /// <summary>channels with an upload running, to the measurement point it goes to; DiagSAMeasStopUpload ends it</summary>
        private static readonly Dictionary<ushort, ushort> UploadChannels = new Dictionary<ushort, ushort>();

        private static CpbDiagTimeStamp Now(SimChannel c)
        {
            return Stamp(DateTime.Now - c.DiagStart);
        }

        /// <summary>signal quality of a station on the program's scale (0-5000): 5000 less 100 per 10 m of cable</summary>
        private static ushort Quality(ushort address)
        {
            SimStation s = SimNetwork.Find(address);
            return (ushort)(s == null ? 0 : 5000 - s.Distance / 10 * 100);
        }

        /// <summary>
        /// A measurement whose feature bit the tester's key lacks is refused at its start, with the
        /// result its caller turns into the program's message: -0x23, which the program's
        /// RecErrorDescription names REC_ERR_GET_SET_LICENSE.
        /// </summary>
        private static REC_Result Licensed(ushort channelId, byte feature, Func<SimChannel, REC_Result> action)
        {
            return Online(channelId, c => c.Device.Licensed(feature) ? action(c) : NoLicence);
        }

        private const REC_Result NoLicence = (REC_Result)(-0x23);

        #region station scan and topology
        public static REC_Result DiagStartPBT3StationScan(ushort channelId, byte useLiveList)
        {
            return Online(channelId, c =>
            {
                for (int i = 0; i < c.Stations.Count; i++)
                {
                    CDiagGetStationInfo s = c.Stations[i];
                    SimStation found = SimNetwork.Find(s.Address);
                    s.StationState = found == null ? REC_StationState.Missing : REC_StationState.Unchanged;
                    c.Stations[i] = s;
                }
                foreach (SimStation s in SimNetwork.Stations)
                {
                    if (!c.Stations.Exists(x => x.Address == s.Address))
                    {
                        c.Stations.Add(SimChannel.StationInfo(s, REC_StationState.New));
                    }
                }
                return REC_Result.OK;
            });
        }

        public static REC_Result DiagStopPBT3StationScan(ushort channelId)
        {
            return Online(channelId, c => REC_Result.OK);
        }

        /// <summary>
        /// A scan is done as soon as it started.
        /// </summary>
        public static REC_Result IsLastActionScanStatusComplete(ushort channelId, out bool complete)
        {
            complete = true;
            return On(channelId, c => REC_Result.OK);
        }

        public static REC_Result IsDiagShortMeasurementComplete(ushort channelId, out bool complete)
        {
            complete = true;
            return On(channelId, c => REC_Result.OK);
        }

        /// <summary>
        /// Measures the distance of the given stations (all when none are given) from the tester.
        /// </summary>
        public static REC_Result DiagStartPBT3TopoScan(ushort channelId, ushort mesId, CPBT3TopoParam param)
        {
            return Licensed(channelId, SimDevice.LIC_FEATURE_TOPOLOGY, c =>
            {
                CDiagGetPBT3TopoInfo topo = new CDiagGetPBT3TopoInfo();
                topo.bIsTopoMeasured = 1;
                topo.TopoStartTimeRef = topo.TopoStopTimeRef = DateTime.Now;
                topo.TopoData.Distances = new ushort[127];
                topo.TopoData.Progresses = new ushort[127];
                topo.TopoData.Status = new ushort[127];
                foreach (SimStation s in SimNetwork.Stations)
                {
                    if ((param.Stations == null || param.Stations.Count == 0 || param.Stations.Contains(s.Address)) && !(s.IsMaster && SimNetwork.NoMaster))
                    {
                        topo.TopoData.Distances[s.Address] = s.Distance;
                        topo.TopoData.Progresses[s.Address] = 100;
                        topo.TopoData.Status[s.Address] = (ushort)(E_TopoState.eTVS_StationVisible | E_TopoState.eTVS_MeasuredValue);
                    }
                }
                c.Topo[mesId] = topo;
                c.LastMesId = mesId;
                return REC_Result.OK;
            });
        }

        public static REC_Result DiagStopPBT3TopoScan(ushort channelId)
        {
            return Online(channelId, c => REC_Result.OK);
        }

        public static REC_Result DiagGetPBT3TopoInfo(ushort channelId, ushort mesId, out CDiagGetPBT3TopoInfo topo)
        {
            CDiagGetPBT3TopoInfo t = new CDiagGetPBT3TopoInfo();
            REC_Result ret = On(channelId, c => { c.Topo.TryGetValue(mesId, out t); return REC_Result.OK; });
            topo = t;
            return ret;
        }

        public static REC_Result DiagSetPBT3TopoInfo(ushort channelId, ushort mesId, CDiagGetPBT3TopoInfo topo)
        {
            return On(channelId, c => { c.Topo[mesId] = topo; return REC_Result.OK; });
        }

        public static REC_Result DiagGetPBT3BusInfo(ushort channelId, ref CDiagGetPBT3BusInfo info)
        {
            CDiagGetPBT3BusInfo i = info;
            REC_Result ret = On(channelId, c =>
            {
                i.BaudRate = c.Online ? (ushort)c.Baudrate : (ushort)REC_PBBaudrate.INDEX_UNDEFINED;
                i.BusState = (short)(!c.Online ? 0 : SimNetwork.Idle ? 3 : 1);
                i.BusVoltage = 5000;
                i.DCVoltage_PA = (ushort)(c.OpenMode == PbDiagOpenMode.OPEN_MODE_PA ? 24000 : 0); // a PA segment coupler's 24 V, in mV as the program reads it
                i.MasterAddr = c.Online && SimNetwork.Idle ? (byte)0xFF : SimNetwork.Master.Address;
                i.BusCycleTimeAct = i.BusCycleTimeMin = i.BusCycleTimeMax = (ushort)(CycleTime().NanoSeconds / 100000); // in 0.1 ms
                i.RTSData.RTSStatus = E_RTS_Status.eRTSS_Updated;
                i.RTSData.RTSBits = new byte[16];
                i.PlugVoltage = (ushort)(c.PlugVoltage == EPlugVoltageState.ePLVS_On ? 1 : 0);
                i.MasterSimulatorRunning = (ushort)(c.MasterSimulator ? 1 : 0);
                return REC_Result.OK;
            });
            info = i;
            return ret;
        }

        public static REC_Result DiagSetPBT3MeasTimeout(ushort channelId, ushort timeout)
        {
            return On(channelId, c => REC_Result.OK);
        }

        public static REC_Result DiagResetPBT3ErrorCounter(ushort channelId)
        {
            return On(channelId, c => REC_Result.OK);
        }

        public static REC_Result DDBResetPBT3Data(ushort channelId)
        {
            return On(channelId, c => { c.Topo.Clear(); return REC_Result.OK; });
        }

        public static REC_Result DDBResetBC4xData(ushort channelId)
        {
            return On(channelId, c => REC_Result.OK);
        }

        /// <summary>
        /// The master simulator needs its feature (0x04) and may only run on an idle bus (no master
        /// active); there the tester polls the slaves as the master does until it is stopped. Without
        /// the feature, or on an active bus, it is refused with PBT3_START_MASTER_SIMULATOR_FAILED,
        /// the refusal every caller of the program handles.
        /// </summary>
        public static REC_Result PBT3StartMasterSimulator(ushort channelId)
        {
            return Online(channelId, c =>
            {
                if (!c.Device.Licensed(SimDevice.LIC_FEATURE_MASTER_SIM) || !SimNetwork.Idle)
                {
                    return REC_Result.PBT3_START_MASTER_SIMULATOR_FAILED;
                }
                c.MasterSimulator = true;
                return REC_Result.OK;
            });
        }

        public static REC_Result PBT3StopMasterSimulator(ushort channelId)
        {
            return Online(channelId, c => { c.MasterSimulator = false; return REC_Result.OK; });
        }
        #endregion

        #region quality and signal level
        public static REC_Result DiagPBT3StartQualityScan(ushort channelId, ushort mesId)
        {
            return Online(channelId, c =>
            {
                c.LastMesId = mesId;
                int i = c.MesPoints.FindIndex(p => p.MesId == mesId);
                if (i >= 0)
                {
                    CDiagGetMesPointInfo p = c.MesPoints[i];
                    p.bSQualMeasured = true;
                    p.SQualStartTime = p.SQualStopTime = DateTime.Now;
                    foreach (SimStation s in SimNetwork.Stations)
                    {
                        p.MesFlags.QualDisturbLogger[s.Address].bQuality = true;
                        p.MesFlags.QualDisturbLogger[s.Address].QualityTimeStamp = Now(c);
                    }
                    c.MesPoints[i] = p;
                }
                return REC_Result.OK;
            });
        }

        public static REC_Result DiagPBT3StopQualityScan(ushort channelId)
        {
            return Online(channelId, c => REC_Result.OK);
        }

        private static CDiagGetQualityDataPerDevice QualityOf(SimChannel c, ushort address)
        {
            CDiagGetQualityDataPerDevice d = new CDiagGetQualityDataPerDevice();
            d.usDeviceId = address;
            d.timeStamp = Now(c);
            d.qualityData.usQuality = d.qualityData.usMinQuality = d.qualityData.usMaxQuality = Quality(address);
            d.qualityData.MinQualTimeStamp = d.qualityData.MaxQualTimeStamp = d.timeStamp;
            return d;
        }

        private static CDiagGetQualityDataPerDevicePA LevelOf(SimChannel c, ushort address)
        {
            CDiagGetQualityDataPerDevicePA d = new CDiagGetQualityDataPerDevicePA();
            d.usDeviceId = address;
            d.timeStamp = Now(c);
            ushort level = (ushort)(800 - (SimNetwork.Find(address) ?? SimNetwork.Master).Distance);
            d.qualityData.usLevel = d.qualityData.usMinLevel = d.qualityData.usMaxLevel = level;
            d.qualityData.MinLevelTimeStamp = d.qualityData.MaxQualTimeStamp = d.timeStamp;
            d.qualityData.JitterTimeStamp = d.qualityData.MaxJitterTimeStamp = d.timeStamp;
            d.qualityData.ePolarity = E_Polarity.ePOL_Normal;
            return d;
        }

        public static REC_Result DiagGetQualityData(ushort channelId, out List<CDiagGetQualityDataPerDevice> list, ref ushort lastStationAddress, ushort mesId)
        {
            return StationsAfter(channelId, out list, ref lastStationAddress, QualityOf, d => d.usDeviceId);
        }

        /// <summary>
        /// The current data of every station; the address of the last station comes back in
        /// lastStationAddress (the control byte of the last station the tester measured).
        /// </summary>
        private static REC_Result StationsAfter<T>(ushort channelId, out List<T> list, ref ushort lastStationAddress,
                                                   Func<SimChannel, ushort, T> data, Func<T, ushort> address)
        {
            List<T> r = new List<T>();
            ushort last = lastStationAddress;
            REC_Result ret = On(channelId, c =>
            {
                foreach (SimStation s in SimNetwork.Stations)
                {
                    r.Add(data(c, s.Address));
                }
                if (r.Count > 0)
                {
                    last = address(r[r.Count - 1]);
                }
                return REC_Result.OK;
            });
            list = r;
            lastStationAddress = last;
            return ret;
        }

        public static REC_Result DiagGetQualityData(ushort channelId, ushort address, out CDiagGetQualityDataPerDevice data, ushort mesId)
        {
            CDiagGetQualityDataPerDevice d = new CDiagGetQualityDataPerDevice();
            REC_Result ret = On(channelId, c => { d = QualityOf(c, address); return REC_Result.OK; });
            data = d;
            return ret;
        }

        /// <summary>
        /// The quality history of one station: one value per measurement point that measured it
        /// (a point that did not gives none).
        /// </summary>
        public static REC_Result DiagGetQualityData(ushort channelId, ushort address, out List<CDiagGetQualityDataPerDevice?> list)
        {
            List<CDiagGetQualityDataPerDevice?> r = new List<CDiagGetQualityDataPerDevice?>();
            REC_Result ret = On(channelId, c =>
            {
                foreach (CDiagGetMesPointInfo p in c.MesPoints)
                {
                    if (p.bSQualMeasured)
                    {
                        r.Add(QualityOf(c, address));
                    }
                }
                return REC_Result.OK;
            });
            list = r;
            return ret;
        }

        public static REC_Result DiagGetQualityDataPA(ushort channelId, out List<CDiagGetQualityDataPerDevicePA> list, ref ushort lastStationAddress, ushort mesId)
        {
            return StationsAfter(channelId, out list, ref lastStationAddress, LevelOf, d => d.usDeviceId);
        }

        public static REC_Result DiagGetQualitySummaryData(ushort channelId, out CDiagGetQualitySummaryData summary, ushort mesId)
        {
            CDiagGetQualitySummaryData r = new CDiagGetQualitySummaryData();
            REC_Result ret = On(channelId, c =>
            {
                int sum = 0;
                r.usMinQuality = ushort.MaxValue;
                foreach (SimStation s in SimNetwork.Stations)
                {
                    ushort q = Quality(s.Address);
                    sum += q;
                    r.usMinQuality = Math.Min(r.usMinQuality, q);
                    r.usMaxQuality = Math.Max(r.usMaxQuality, q);
                }
                r.usAvgQuality = (ushort)(sum / SimNetwork.Stations.Length);
                r.MinQualTimeStamp = r.MaxQualTimeStamp = Now(c);
                return REC_Result.OK;
            });
            summary = r;
            return ret;
        }

        public static REC_Result DiagGetQualitySummaryDataPA(ushort channelId, out CDiagGetQualitySummaryDataPA summary, ushort mesId)
        {
            CDiagGetQualitySummaryDataPA r = new CDiagGetQualitySummaryDataPA();
            REC_Result ret = On(channelId, c => REC_Result.OK);
            summary = r;
            return ret;
        }

        /// <summary>
        /// Noise of a station in mV: what its quality lost, 100 per 10 m of cable; the oscilloscope trace is flat.
        /// </summary>
        private static CDiagGetDisturbDataPerDevice DisturbOf(SimChannel c, ushort address)
        {
            CDiagGetDisturbDataPerDevice d = new CDiagGetDisturbDataPerDevice();
            d.usDeviceId = address;
            d.timeStamp = Now(c);
            uint noise = (uint)(5000 - Quality(address));
            d.disturbData.usSignalNoise = d.disturbData.usMinSignalNoise = d.disturbData.usMaxSignalNoise = noise;
            d.disturbData.MinNoiseTimeStamp = d.disturbData.MaxNoiseTimeStamp = d.timeStamp;
            d.disturbData.usLevel = 5000;
            d.disturbData.OsziData = new short[64];
            return d;
        }

        public static REC_Result DiagGetDisturbData(ushort channelId, out List<CDiagGetDisturbDataPerDevice> list, ushort mesId)
        {
            List<CDiagGetDisturbDataPerDevice> r = new List<CDiagGetDisturbDataPerDevice>();
            REC_Result ret = On(channelId, c =>
            {
                foreach (SimStation s in SimNetwork.Stations)
                {
                    r.Add(DisturbOf(c, s.Address));
                }
                return REC_Result.OK;
            });
            list = r;
            return ret;
        }

        public static REC_Result DiagGetDisturbData(ushort channelId, ushort address, out CDiagGetDisturbDataPerDevice data, ushort mesId)
        {
            CDiagGetDisturbDataPerDevice d = new CDiagGetDisturbDataPerDevice();
            REC_Result ret = On(channelId, c => { d = DisturbOf(c, address); return REC_Result.OK; });
            data = d;
            return ret;
        }

        public static REC_Result GetQualThreshold(ushort channelId, out ushort threshold)
        {
            ushort t = 0;
            REC_Result ret = On(channelId, c => { t = c.QualThreshold; return REC_Result.OK; });
            threshold = t;
            return ret;
        }

        public static REC_Result SetQualThreshold(ushort channelId, ushort threshold)
        {
            return On(channelId, c => { c.QualThreshold = threshold; return REC_Result.OK; });
        }

        public static REC_Result GetCriticalThresholdsPA(ushort channelId, out CCriticalThresholdsPA thresholds)
        {
            CCriticalThresholdsPA t = new CCriticalThresholdsPA();
            REC_Result ret = On(channelId, c => { t = c.Thresholds; return REC_Result.OK; });
            thresholds = t;
            return ret;
        }

        public static REC_Result SetCriticalThresholdsPA(ushort channelId, CCriticalThresholdsPA thresholds)
        {
            return On(channelId, c => { c.Thresholds = thresholds; return REC_Result.OK; });
        }
        #endregion

        #region trend logger
        /// <summary>
        /// Writes the trend file under the network path: an XML header ended by a zero, then every
        /// interval (10 s when automatic) a record of the logged stations.
        /// </summary>
        public static REC_Result DiagStartPBT3Logger(ushort channelId, CPBT3LoggerParam param, ushort mesId)
        {
            REC_Result ret = DiagSetPBT3LoggerFileName(channelId, param.FilePath, mesId);
            return ret != REC_Result.OK ? ret : Licensed(channelId, SimDevice.LIC_FEATURE_TREND, c =>
            {
                string path = Path.Combine(c.NetworkPath ?? string.Empty, param.FilePath);
                WriteTrend(path, param, c.Device.ToolType, true);
                DateTime start = DateTime.Now;
                int ms = (param.TimeInterval == 0 ? 10 : param.TimeInterval) * 1000;
                c.Logger = new System.Threading.Timer(o =>
                {
                    try
                    {
                        WriteTrend(path, param, c.Device.ToolType, false, DateTime.Now - start);
                    }
                    catch (IOException)
                    {
                        // the tester misses a record when its file or folder has gone (a stop's last tick may still run)
                    }
                }, null, ms, ms);
                return REC_Result.OK;
            });
        }

        /// <summary>
        /// Writes a trend file: with header, the file anew with its XML header ended by a zero;
        /// then a record for each time since the start given: the seconds and nanoseconds and, for
        /// each logged station by address, its signal quality and four counters (the simulated
        /// network has no retries, diagnoses, restarts or errors).
        /// </summary>
        private static void WriteTrend(string path, CPBT3LoggerParam param, REC_ToolType tool, bool header, params TimeSpan[] times)
        {
            char[] list = new char[128];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = param.Stations.Contains((byte)i) ? '1' : '0';
            }
            if (header)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            }
            using (BinaryWriter w = new BinaryWriter(new FileStream(path, header ? FileMode.Create : FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
            {
                if (header)
                {
                    w.Write(System.Text.Encoding.GetEncoding(1252).GetBytes(string.Format("<?xml version=\"1.0\"?><QualityLogger><Header><Copyright>{0}</Copyright><Version>{1}</Version>" +
                        "<StartTime>{2}</StartTime><Author>{3}</Author><ProjectName>{4}</ProjectName><NetworkName>{5}</NetworkName></Header>" +
                        "<StationList>{6}</StationList><TimeInterval>{7}</TimeInterval><MeasuredData>{8}</MeasuredData></QualityLogger>\0",
                        param.sCopyright, param.sVersion, param.sStartTime, param.sAuthor, param.sProjectName, param.sNetworkName,
                        new string(list), param.TimeInterval, tool)));
                }
                foreach (TimeSpan t in times)
                {
                    w.Write((uint)t.TotalSeconds);
                    w.Write((uint)(t.Ticks % TimeSpan.TicksPerSecond * 100));
                    for (int i = 0; i < list.Length; i++)
                    {
                        if (list[i] == '1')
                        {
                            w.Write(Quality((ushort)i));
                            w.Write(new byte[16]);
                        }
                    }
                }
            }
        }

        public static REC_Result DiagStopPBT3Logger(ushort channelId)
        {
            return Online(channelId, c => { c.Logger?.Dispose(); c.Logger = null; return REC_Result.OK; });
        }

        public static REC_Result DiagSetPBT3LoggerFileName(ushort channelId, string fileName, ushort mesId)
        {
            return On(channelId, c =>
            {
                int i = c.MesPoints.FindIndex(p => p.MesId == mesId);
                if (i < 0)
                {
                    return REC_Result.REC_InvalidParameter;
                }
                CDiagGetMesPointInfo p2 = c.MesPoints[i];
                p2.sLoggerFileName = fileName;
                c.MesPoints[i] = p2;
                return REC_Result.OK;
            });
        }
        #endregion

        #region oscilloscope and plug voltage
        public static REC_Result SetBC6x0OscilloscopeParam(ushort channelId, CBC600StartOSCIParam param)
        {
            return Online(channelId, c => { c.OsciParam = param.Param; c.LastMesId = param.MesId; return REC_Result.OK; });
        }

        public static REC_Result StartBC6x0OscilloscopeScan(ushort channelId)
        {
            return Licensed(channelId, SimDevice.LIC_FEATURE_OSCI, c => { c.OsciStart = DateTime.Now; return REC_Result.OK; });
        }

        public static REC_Result StopBC6x0OscilloscopeScan(ushort channelId)
        {
            return Online(channelId, c => REC_Result.OK);
        }

        /// <summary>
        /// 256 samples of the RS-485 signal: the differential voltage in mV, a square wave of the bit
        /// pattern 0x55 (+/-2500 mV); in two-channel mode channel B is its inverse.
        /// </summary>
        public static REC_Result GetBC6x0OscilloscopeData(ushort channelId, out CBC600GetOSCIData data)
        {
            CBC600GetOSCIData d = new CBC600GetOSCIData();
            REC_Result ret = Online(channelId, c =>
            {
                d.UsedParam = c.OsciParam;
                d.TimeStamp = Stamp(c.OsciStart - c.DiagStart);
                short[] a = new short[256];
                short[] b = new short[256];
                for (int i = 0; i < a.Length; i++)
                {
                    a[i] = (short)(((i / 16) % 2 == 0) ? 2500 : -2500);
                    b[i] = (short)-a[i];
                }
                d.Data.Mode1C = a;
                d.Data.Mode2C_ChannelA = a;
                d.Data.Mode2C_ChannelB = b;
                return REC_Result.OK;
            });
            data = d;
            return ret;
        }

        public static REC_Result DiagBC6x0GetPlugVoltage(ushort channelId, ref CBC600PlugVoltageInfo info)
        {
            CBC600PlugVoltageInfo i = info;
            REC_Result ret = Online(channelId, c =>
            {
                i.m_eMode = c.PlugVoltageMode;
                i.m_eState = c.PlugVoltage;
                return REC_Result.OK;
            });
            info = i;
            return ret;
        }

        public static REC_Result DiagBC6x0SetPlugVoltage(ushort channelId, EPlugVoltageCommand command)
        {
            return Online(channelId, c =>
            {
                c.PlugVoltage = command == EPlugVoltageCommand.ePLVC_Switch_Off ? EPlugVoltageState.ePLVS_Off : EPlugVoltageState.ePLVS_On;
                c.PlugVoltageMode = command == EPlugVoltageCommand.ePLVC_Switch_Auto ? EPlugVoltageMode.ePLVM_Auto : EPlugVoltageMode.ePLVM_Normal;
                return REC_Result.OK;
            });
        }
        #endregion

        #region stored measurements and device objects
        public static REC_Result DiagBC6x0SAMeasGetMetadata(ushort deviceId, ushort boardNumber, List<CBC600GetSAMeasMetaDataEntry> metadata)
        {
            SimDevice device = SimDevice.ByBoard(boardNumber);
            if (device == null || device.DeviceId != deviceId)
            {
                return REC_Result.E_SC6X0_INVALID_HANDLE;
            }
            lock (device.Measurements)
            {
                metadata.AddRange(device.Measurements.FindAll(m => device.Allows(m.Type)));
            }
            return REC_Result.OK;
        }

        public static REC_Result DiagBC6x0SAMeasGetInfo(ushort deviceId, ushort boardNumber, ref CBCGetSAMeasInfo info)
        {
            SimDevice device = SimDevice.ByBoard(boardNumber);
            if (device == null || device.DeviceId != deviceId)
            {
                return REC_Result.E_SC6X0_INVALID_HANDLE;
            }
            info.uiTrendCapacity = 4;
            info.uiQMCapacity = 4;
            info.uiCableCapacity = (ushort)(device.DeviceId == SimDevice.BC700 ? 4 : 0);
            return REC_Result.OK;
        }

        public static REC_Result DiagBC6x0SAMeasErase(ushort deviceId, ushort boardNumber, E_SAMeasType type, ushort index)
        {
            SimDevice device = SimDevice.ByBoard(boardNumber);
            if (device == null || device.DeviceId != deviceId)
            {
                return REC_Result.E_SC6X0_INVALID_HANDLE;
            }
            lock (device.Measurements)
            {
                return device.Measurements.RemoveAll(m => m.uiIndex == index && m.Type == type) > 0
                    ? REC_Result.OK : REC_Result.REC_InvalidParameter;
            }
        }

        /// <summary>
        /// Uploads a stored measurement into a measurement point of the channel: the point gets the
        /// quality (QM, trend) of every station, as if measured at the stored time; a trend is also
        /// written to the file set by DiagSetPBT3SALoggerParameters, a cable test to the one set by
        /// DiagSetCTFileParameters. A kind the key lacks is refused (a
        /// cable test with 0xE04, the cable test's CT_ERR_NOLICENCE).
        /// </summary>
        private static REC_Result Upload(ushort channelId, ushort index, ushort mesId, E_SAMeasType type, SAMeasUploadProgressCallback callback)
        {
            return Online(channelId, c =>
            {
                if (!c.Device.Allows(type))
                {
                    return type == E_SAMeasType.eSAMT_Cable ? (REC_Result)0xE04 : NoLicence;
                }
                CBC600GetSAMeasMetaDataEntry entry;
                lock (c.Device.Measurements)
                {
                    int i = c.Device.Measurements.FindIndex(m => m.uiIndex == index && m.Type == type);
                    if (i < 0)
                    {
                        return REC_Result.REC_InvalidParameter;
                    }
                    entry = c.Device.Measurements[i];
                }
                lock (UploadChannels)
                {
                    UploadChannels[channelId] = mesId;
                }
                if (callback != null)
                {
                    callback(0f, E_SAActionStatus.eSAS_UploadingData);
                }
                if (type != E_SAMeasType.eSAMT_Cable)
                {
                    int p = c.MesPoints.FindIndex(m => m.MesId == mesId);
                    if (p < 0)
                    {
                        c.MesPoints.Add(SimChannel.NewMesPoint(mesId));
                    }
                    DiagPBT3StartQualityScan(channelId, mesId);
                    if (type == E_SAMeasType.eSAMT_Trend && c.TrendFile.FilePath != null)
                    {
                        // the tester logged every station of its segment over the stored span
                        CPBT3LoggerParam param = c.TrendFile;
                        param.Stations = new List<byte>();
                        foreach (SimStation s in SimNetwork.Stations)
                        {
                            param.Stations.Add(s.Address);
                        }
                        List<TimeSpan> times = new List<TimeSpan>();
                        TimeSpan interval = TimeSpan.FromSeconds(param.TimeInterval == 0 ? 10 : param.TimeInterval);
                        for (TimeSpan t = interval; t <= SimDevice.Time(entry.EndTime) - SimDevice.Time(entry.StartTime); t += interval)
                        {
                            times.Add(t);
                        }
                        WriteTrend(Path.Combine(c.NetworkPath ?? string.Empty, param.FilePath), param, c.Device.ToolType, true, times.ToArray());
                    }
                    if (!c.TakenMeasurements.Contains(c.Device.ToolType))
                    {
                        c.TakenMeasurements.Add(c.Device.ToolType);
                    }
                }
                else if (c.CableFile.sFilePath != null)
                {
                    SimFiles.SaveCable(Path.Combine(c.NetworkPath ?? string.Empty, c.CableFile.sFilePath), c.CableFile, entry, mesId, c.Device.ToolType);
                }
                bool stopped;
                lock (UploadChannels)
                {
                    stopped = !UploadChannels.Remove(channelId);
                }
                if (callback != null)
                {
                    callback(1f, stopped ? E_SAActionStatus.eSAS_Stopped : E_SAActionStatus.eSAS_Finished);
                }
                return REC_Result.OK;
            });
        }

        public static REC_Result DiagBC6x0SAMeasQMUpload(ushort channelId, ushort index, ushort mesId, SAMeasUploadProgressCallback callback)
        {
            return Upload(channelId, index, mesId, E_SAMeasType.eSAMT_Quick, callback);
        }

        public static REC_Result DiagBC6x0SAMeasTrendUpload(ushort channelId, ushort index, ushort mesId, SAMeasUploadProgressCallback callback)
        {
            return Upload(channelId, index, mesId, E_SAMeasType.eSAMT_Trend, callback);
        }

        public static REC_Result DiagBC6x0SAMeasCableUpload(ushort channelId, ushort index, ushort segmentId, SAMeasUploadProgressCallback callback)
        {
            return Upload(channelId, index, segmentId, E_SAMeasType.eSAMT_Cable, callback);
        }

        public static REC_Result DiagSAMeasStopUpload(ushort channelId)
        {
            lock (UploadChannels)
            {
                UploadChannels.Remove(channelId);
            }
            return REC_Result.OK;
        }

        public static REC_Result DiagSetPBT3SALoggerParameters(ushort channelId, CPBT3LoggerParam param, ushort mesId)
        {
            REC_Result ret = DiagSetPBT3LoggerFileName(channelId, param.FilePath, mesId);
            return ret != REC_Result.OK ? ret : Online(channelId, c => { c.TrendFile = param; return REC_Result.OK; });
        }

        public static REC_Result DiagSetCTFileParameters(ushort channelId, CCTFileParam param)
        {
            return Online(channelId, c => { c.CableFile = param; return REC_Result.OK; });
        }

        /// <summary>
        /// The objects the BC-700 holds, ended by an object of type unknown with id -1.
        /// </summary>
        public static REC_Result DiagBC700GetDeviceObjects(ushort deviceId, ushort boardNumber, ref List<CDevObject> objects)
        {
            SimDevice device = SimDevice.ByBoard(boardNumber);
            if (device == null || device.DeviceId != SimDevice.BC700 || deviceId != device.DeviceId)
            {
                return REC_Result.REC_NotSupported;
            }
            lock (device)
            {
                objects.AddRange(device.DeviceObjects);
            }
            if (objects.Count == 0 || objects[objects.Count - 1].idObj != -1)
            {
                objects.Add(new CDevObject { eType = E_DevObjType.eOBJ_Unknown, idObj = -1, idParent = -1, sName = string.Empty });
            }
            return REC_Result.OK;
        }

        public static REC_Result DiagBC700SetDeviceObjects(ushort deviceId, ushort boardNumber, ref List<CDevObject> objects)
        {
            SimDevice device = SimDevice.ByBoard(boardNumber);
            if (device == null || device.DeviceId != SimDevice.BC700 || deviceId != device.DeviceId)
            {
                return REC_Result.REC_NotSupported;
            }
            lock (device)
            {
                device.DeviceObjects = new List<CDevObject>(objects);
            }
            return REC_Result.OK;
        }
        #endregion
    }
}
