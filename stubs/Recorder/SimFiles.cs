// Stand-in for the BC-600/BC-700 testers and the native recorder libraries (the file parsers):
// recordings and diagnosis snapshots in a simple binary format of its own, written and read back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Recording
{
    internal static class SimFiles
    {
        private const string RecordingMagic = "TZREC1";
        private const string SnapshotMagic = "TZSNAP1";

        public static bool IsSnapshot(string path)
        {
            return Magic(path) == SnapshotMagic;
        }

        public static bool IsRecording(string path)
        {
            return Magic(path) == RecordingMagic;
        }

        private static string Magic(string path)
        {
            try
            {
                using (BinaryReader r = new BinaryReader(File.OpenRead(path), Encoding.UTF8))
                {
                    return r.ReadString();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        #region recordings
        public static void SaveRecording(string path, RecorderTraceHeader header, List<CTraceFrameBuffer> frames)
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(dir);
            using (BinaryWriter w = new BinaryWriter(File.Create(path), Encoding.UTF8))
            {
                w.Write(RecordingMagic);
                w.Write(header.dateTime.Ticks);
                w.Write(header.uiBufferSize);
                w.Write(header.uiBaudRate);
                w.Write(header.sHwType ?? string.Empty);
                w.Write(header.sHwIdOfProbe ?? string.Empty);
                w.Write(header.flags.ucFilter);
                w.Write(header.flags.ucStrtTrg);
                w.Write(header.flags.ucStopTrg);
                WriteBytes(w, header.filter.filters);
                w.Write(header.strtTrigger.bRetriggered);
                w.Write(header.strtTrigger.preTriggerNo);
                w.Write(header.strtTrigger.postTriggerNo);
                WriteBytes(w, header.strtTrigger.triggers);
                w.Write(header.stopTrigger.preTriggerNo);
                w.Write(header.stopTrigger.postTriggerNo);
                WriteBytes(w, header.stopTrigger.triggers);
                lock (frames)
                {
                    w.Write(frames.Count);
                    foreach (CTraceFrameBuffer f in frames)
                    {
                        w.Write(f.Header.FrameId);
                        w.Write(f.Header.ErrorCode);
                        w.Write(f.Header.TimeStampSeconds);
                        w.Write(f.Header.TimeStampNanoSeconds);
                        w.Write(f.Header.Pattern.Vector);
                        w.Write(f.Header.SourceAddress);
                        w.Write(f.Header.DestinationAddress);
                        w.Write(f.Header.FrameNumber);
                        w.Write(f.Header.DataLength);
                        w.Write(f.Data, 0, f.Header.DataLength);
                    }
                }
            }
        }

        public static void LoadRecording(string path, SimChannel channel)
        {
            using (BinaryReader r = new BinaryReader(File.OpenRead(path), Encoding.UTF8))
            {
                if (r.ReadString() != RecordingMagic)
                {
                    throw new InvalidDataException(path);
                }
                RecorderTraceHeader h = new RecorderTraceHeader();
                h.dateTime = new DateTime(r.ReadInt64());
                h.uiBufferSize = r.ReadUInt32();
                h.uiBaudRate = r.ReadUInt32();
                h.sHwType = r.ReadString();
                h.sHwIdOfProbe = r.ReadString();
                h.flags.ucFilter = r.ReadByte();
                h.flags.ucStrtTrg = r.ReadByte();
                h.flags.ucStopTrg = r.ReadByte();
                h.filter.filters = ReadBytes(r);
                h.strtTrigger.bRetriggered = r.ReadBoolean();
                h.strtTrigger.preTriggerNo = r.ReadUInt32();
                h.strtTrigger.postTriggerNo = r.ReadUInt32();
                h.strtTrigger.triggers = ReadBytes(r);
                h.stopTrigger.preTriggerNo = r.ReadUInt32();
                h.stopTrigger.postTriggerNo = r.ReadUInt32();
                h.stopTrigger.triggers = ReadBytes(r);
                channel.Header = h;
                channel.TraceStart = h.dateTime;
                int count = r.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    CTraceFrameBuffer f = new CTraceFrameBuffer();
                    f.Header.FrameId = r.ReadUInt16();
                    f.Header.ErrorCode = r.ReadUInt16();
                    f.Header.TimeStampSeconds = r.ReadUInt32();
                    f.Header.TimeStampNanoSeconds = r.ReadUInt32();
                    f.Header.Pattern.Vector = r.ReadUInt32();
                    f.Header.SourceAddress = r.ReadUInt32();
                    f.Header.DestinationAddress = r.ReadUInt32();
                    f.Header.FrameNumber = r.ReadUInt32();
                    f.Header.DataLength = r.ReadUInt16();
                    f.Data = new byte[256];
                    r.Read(f.Data, 0, f.Header.DataLength);
                    channel.Buffer.Add(f);
                }
            }
        }
        #endregion

        #region snapshots
        /// <summary>
        /// A snapshot: its header, the tools whose measurements it holds, the names, the stations
        /// and the measurement points (with the measurements taken there) of the channel, the
        /// diagnosis start and stop time, and the topology measured at each point.
        /// </summary>
        public static void SaveSnapshot(string path, CHeader header, SimChannel channel)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using (BinaryWriter w = new BinaryWriter(File.Create(path), Encoding.UTF8))
            {
                w.Write(SnapshotMagic);
                w.Write(header.Author ?? string.Empty);
                w.Write(header.Copyright ?? string.Empty);
                w.Write(header.NetworkName ?? string.Empty);
                w.Write(header.ProjectFileName ?? string.Empty);
                w.Write(header.Version ?? string.Format("{0}.{1}", Recorder.Recorder_Snapshot_Major, Recorder.Recorder_Snapshot_Minor));
                w.Write(header.LastSelectedMesPointId);
                w.Write(header.LastTopoSelectedMesPointId);
                w.Write(header.LastConnectedToolSerialDeviceNumber);
                w.Write(channel.TakenMeasurements.Count);
                foreach (REC_ToolType t in channel.TakenMeasurements)
                {
                    w.Write((int)t);
                }
                w.Write((int)channel.LastConnectedTool);
                w.Write(channel.DiagStart.Ticks);
                w.Write((channel.DiagRunning ? DateTime.Now : channel.DiagStop).Ticks);
                w.Write(channel.Names.Count);
                foreach (KeyValuePair<int, string> name in channel.Names)
                {
                    w.Write(name.Key);
                    w.Write(name.Value ?? string.Empty);
                }
                w.Write(channel.Stations.Count);
                foreach (CDiagGetStationInfo s in channel.Stations)
                {
                    w.Write(s.Address);
                    w.Write(s.DeviceName ?? string.Empty);
                    w.Write(s.IdentNumber);
                    w.Write(s.Distance);
                    w.Write(s.IsVisible);
                    w.Write(s.IsMaster);
                    w.Write(s.IsDoubleAddress);
                    w.Write((int)s.StationState);
                }
                w.Write(channel.MesPoints.Count);
                foreach (CDiagGetMesPointInfo m in channel.MesPoints)
                {
                    w.Write(m.MesName ?? string.Empty);
                    w.Write(m.MesLocation);
                    w.Write(m.MesId);
                    w.Write(m.SegName ?? string.Empty);
                    w.Write(m.sLoggerFileName ?? string.Empty);
                    w.Write(m.bSQualMeasured);
                    w.Write(m.SQualStartTime.Ticks);
                    w.Write(m.SQualStopTime.Ticks);
                    CQualityDisturbLogger[] flags = m.MesFlags.QualDisturbLogger ?? new CQualityDisturbLogger[0];
                    w.Write(flags.Length);
                    foreach (CQualityDisturbLogger f in flags)
                    {
                        w.Write(f.bQuality);
                        WriteStamp(w, f.QualityTimeStamp);
                        w.Write(f.bDisturbancy);
                        WriteStamp(w, f.DisturbancyTimeStamp);
                    }
                }
                w.Write(channel.Topo.Count);
                foreach (KeyValuePair<ushort, CDiagGetPBT3TopoInfo> t in channel.Topo)
                {
                    w.Write(t.Key);
                    w.Write(t.Value.bIsTopoMeasured);
                    w.Write(t.Value.TopoStartTimeRef.Ticks);
                    w.Write(t.Value.TopoStopTimeRef.Ticks);
                    WriteWords(w, t.Value.TopoData.Distances);
                    WriteWords(w, t.Value.TopoData.Progresses);
                    WriteWords(w, t.Value.TopoData.Status);
                }
            }
        }

        public static CHeader LoadSnapshot(string path, SimChannel channel)
        {
            using (BinaryReader r = new BinaryReader(File.OpenRead(path), Encoding.UTF8))
            {
                if (r.ReadString() != SnapshotMagic)
                {
                    throw new InvalidDataException(path);
                }
                CHeader h = new CHeader();
                h.Author = r.ReadString();
                h.Copyright = r.ReadString();
                h.NetworkName = r.ReadString();
                h.ProjectFileName = r.ReadString();
                h.Version = r.ReadString();
                h.LastSelectedMesPointId = r.ReadUInt16();
                h.LastTopoSelectedMesPointId = r.ReadUInt16();
                h.LastConnectedToolSerialDeviceNumber = r.ReadUInt32();
                if (channel == null)
                {
                    channel = new SimChannel(null);
                }
                channel.TakenMeasurements.Clear();
                for (int n = r.ReadInt32(); n > 0; n--)
                {
                    channel.TakenMeasurements.Add((REC_ToolType)r.ReadInt32());
                }
                channel.LastConnectedTool = (REC_ToolType)r.ReadInt32();
                channel.DiagStart = new DateTime(r.ReadInt64());
                channel.DiagStop = new DateTime(r.ReadInt64());
                channel.Names.Clear();
                for (int n = r.ReadInt32(); n > 0; n--)
                {
                    int key = r.ReadInt32();
                    channel.Names[key] = r.ReadString();
                }
                channel.Stations = new List<CDiagGetStationInfo>();
                for (int n = r.ReadInt32(); n > 0; n--)
                {
                    CDiagGetStationInfo s = new CDiagGetStationInfo();
                    s.Address = r.ReadUInt16();
                    s.DeviceName = r.ReadString();
                    s.IdentNumber = r.ReadUInt16();
                    s.Distance = r.ReadUInt16();
                    s.IsVisible = r.ReadByte();
                    s.IsMaster = r.ReadByte();
                    s.IsDoubleAddress = r.ReadByte();
                    s.StationState = (REC_StationState)r.ReadInt32();
                    channel.Stations.Add(s);
                }
                channel.MesPoints = new List<CDiagGetMesPointInfo>();
                for (int n = r.ReadInt32(); n > 0; n--)
                {
                    CDiagGetMesPointInfo m = SimChannel.NewMesPoint(0);
                    m.MesName = r.ReadString();
                    m.MesLocation = r.ReadByte();
                    m.MesId = r.ReadUInt16();
                    m.SegName = r.ReadString();
                    m.sLoggerFileName = r.ReadString();
                    m.bSQualMeasured = r.ReadBoolean();
                    m.SQualStartTime = new DateTime(r.ReadInt64());
                    m.SQualStopTime = new DateTime(r.ReadInt64());
                    m.MesFlags.QualDisturbLogger = new CQualityDisturbLogger[r.ReadInt32()];
                    for (int i = 0; i < m.MesFlags.QualDisturbLogger.Length; i++)
                    {
                        m.MesFlags.QualDisturbLogger[i].bQuality = r.ReadBoolean();
                        m.MesFlags.QualDisturbLogger[i].QualityTimeStamp = ReadStamp(r);
                        m.MesFlags.QualDisturbLogger[i].bDisturbancy = r.ReadBoolean();
                        m.MesFlags.QualDisturbLogger[i].DisturbancyTimeStamp = ReadStamp(r);
                    }
                    channel.MesPoints.Add(m);
                }
                channel.Topo.Clear();
                for (int n = r.ReadInt32(); n > 0; n--)
                {
                    ushort mesId = r.ReadUInt16();
                    CDiagGetPBT3TopoInfo t = new CDiagGetPBT3TopoInfo();
                    t.bIsTopoMeasured = r.ReadInt32();
                    t.TopoStartTimeRef = new DateTime(r.ReadInt64());
                    t.TopoStopTimeRef = new DateTime(r.ReadInt64());
                    t.TopoData.Distances = ReadWords(r);
                    t.TopoData.Progresses = ReadWords(r);
                    t.TopoData.Status = ReadWords(r);
                    channel.Topo[mesId] = t;
                }
                return h;
            }
        }
        #endregion

        #region cable tests
        /// <summary>
        /// A cable test file: the XML header (root CableLogger) ended by a NUL byte, then one
        /// 165-byte test record of the stored test: passed, no damage, the cable as long as the
        /// farthest station, 150 Ohm, terminated.
        /// </summary>
        public static void SaveCable(string path, CCTFileParam param, CBC600GetSAMeasMetaDataEntry entry, ushort segmentId, REC_ToolType tool)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            Encoding enc = Encoding.GetEncoding(1252);
            using (BinaryWriter w = new BinaryWriter(File.Create(path), enc))
            {
                w.Write(enc.GetBytes(string.Format(
                    "<CableLogger><Header><Copyright>{0}</Copyright>" +
                    "<Version>{1}</Version><StartTime>{2}</StartTime><Author>{3}</Author><ProjectName>{4}</ProjectName>" +
                    "<NetworkName>{5}</NetworkName><SegmentName>{6}</SegmentName></Header><MeasuredData>{7}</MeasuredData></CableLogger>",
                    param.sCopyright, param.sVersion, param.sStartTime, param.sAuthor, param.sProjectName,
                    param.sNetworkName, param.sSegmentName, tool)));
                w.Write((byte)0);
                CRTCTime t = entry.StartTime;
                w.Write(new byte[] { 1, 1, t.ucSeconds, t.ucMinutes, t.ucHours, t.ucDayOfWeek, t.ucDay, t.ucMonth, (byte)(t.usYear - 2000) });
                w.Write((short)entry.idNW);
                w.Write((short)segmentId);
                w.Write(new byte[] { SimNetwork.BaudrateIndex, (byte)SimNetwork.Stations.Length, (byte)SimNetwork.Stations.Length, 2, 0 });
                w.Write((ushort)0);                         // no error
                w.Write(new byte[] { 1, 0 });               // passed, no damage
                float length = 0;
                foreach (SimStation s in SimNetwork.Stations)
                {
                    length = Math.Max(length, s.Distance);
                }
                w.Write(length);
                w.Write(0f);
                w.Write((ushort)150);
                w.Write(new byte[32]);                      // flags, reserved
                w.Write((byte)0);                           // terminator found
                w.Write(0f);
                w.Write(new byte[2 + 30 + 64]);
            }
        }
        #endregion

        private static void WriteStamp(BinaryWriter w, CpbDiagTimeStamp stamp)
        {
            w.Write(stamp.Seconds);
            w.Write(stamp.NanoSeconds);
        }

        private static CpbDiagTimeStamp ReadStamp(BinaryReader r)
        {
            CpbDiagTimeStamp stamp = new CpbDiagTimeStamp();
            stamp.Seconds = r.ReadUInt32();
            stamp.NanoSeconds = r.ReadUInt32();
            return stamp;
        }

        private static void WriteWords(BinaryWriter w, ushort[] words)
        {
            w.Write(words != null ? words.Length : 0);
            foreach (ushort word in words ?? new ushort[0])
            {
                w.Write(word);
            }
        }

        private static ushort[] ReadWords(BinaryReader r)
        {
            ushort[] words = new ushort[r.ReadInt32()];
            for (int i = 0; i < words.Length; i++)
            {
                words[i] = r.ReadUInt16();
            }
            return words;
        }

        private static void WriteBytes(BinaryWriter w, byte[] bytes)
        {
            w.Write(bytes != null ? bytes.Length : -1);
            if (bytes != null)
            {
                w.Write(bytes);
            }
        }

        private static byte[] ReadBytes(BinaryReader r)
        {
            int n = r.ReadInt32();
            return n < 0 ? null : r.ReadBytes(n);
        }
    }
}
