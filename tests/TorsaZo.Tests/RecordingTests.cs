/*
 * Exercises the recorder layer against the BC-600 tester reached through RecorderManager. It
 * covers the static Recorder helpers for snapshot versions, plugged-station bits and device
 * inquiry, and live DP channels opened with OpenBc600Dp for the master simulator, topology,
 * traces, quality, bus state, long-term recording and snapshots. Tests that need a feature set a
 * bit in the second byte of the device's license key, and tests that need a bus without master set
 * TORSAZO_SIM_NO_MASTER; both are undone in finally blocks because they live on shared process
 * state. Each channel opened here is disposed, and each temporary file or folder, named with a
 * fresh GUID, is deleted. ToolBC600Tests reuses the Manager property and OpenBc600Dp.
 */
extern alias core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using DeviceManagement;
using Recording;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using core::TorsaZo.Core;
using core::TorsaZo.Core.Exceptions;
using core::TorsaZo.Core.Recorder;
using TorsaZo.Wrappers.Recorder;
using Xunit;

// The parts share process-wide state (TraceConfiguration, the publishers Recorder creates in its
// type initializer), so test classes must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorsaZo.Tests
{
    public class RecordingTests
    {
        [Fact]
        public void SnapshotVersionCheckAcceptsSameMajorAndNewerMinorOnlyWhenNotSaving()
        {
            // The current version passes even when saving. A minor one above the recorder's own
            // passes only for reading, with saving false. A higher major, a string without a dot,
            // a non-numeric minor and a trailing dot with no minor all fail.
            string current = Recorder.GetCurrentVersion();
            // Built from the recorder's own constants so the case follows them: with major M and
            // minor N this gives "M.(N+1)".
            string newerMinor = string.Format("{0}.{1}", Recorder.Recorder_Snapshot_Major, Recorder.Recorder_Snapshot_Minor + 1);
            Assert.True(Recorder.CheckSnapshotVersion(current, true));
            Assert.True(Recorder.CheckSnapshotVersion(newerMinor, false));
            Assert.False(Recorder.CheckSnapshotVersion(newerMinor, true));
            // A major above the current one is refused even when only reading.
            Assert.False(Recorder.CheckSnapshotVersion((Recorder.Recorder_Snapshot_Major + 1) + ".0", false));
            Assert.False(Recorder.CheckSnapshotVersion("1", false));
            Assert.False(Recorder.CheckSnapshotVersion("1.x", false));
            // ExtractVersions fills both numbers by reference; for "1." the minor part is empty
            // and the call returns false.
            int major = 0, minor = 0;
            Assert.False(Recorder.ExtractVersions("1.", ref major, ref minor));
            // CheckVersion works on numbers already parsed: one major below the current, with
            // minor 9, is classed eSVC_Old.
            Assert.Equal(E_SnapshotVersionCheck.eSVC_Old, Recorder.CheckVersion(Recorder.Recorder_Snapshot_Major - 1, 9));
        }

        [Fact]
        public void PluggedToStationAddressNeedsExactlyOneBit()
        {
            // Sixteen bytes give 128 bit positions. With status Updated, the address is the byte
            // index times eight plus the bit index, so byte 2 with bit 3 (0x08) gives 2*8+3 = 19.
            CRtsData rts = new CRtsData { RTSStatus = E_RTS_Status.eRTSS_Updated, RTSBits = new byte[16] };
            rts.RTSBits[2] = 0x08;
            Assert.Equal(19, Recorder.GetPluggedToStationAddress(ref rts));
            // A second set bit anywhere makes the position ambiguous, and the result drops to -1.
            rts.RTSBits[5] = 0x01;
            Assert.Equal(-1, Recorder.GetPluggedToStationAddress(ref rts));
            rts.RTSBits[5] = 0;
            rts.RTSBits[0] = 0x03; // two positions in one byte beside the one in byte 2
            Assert.Equal(-1, Recorder.GetPluggedToStationAddress(ref rts));
            rts.RTSBits[0] = 0;
            // With all other bits clear again, an error status alone also yields -1, so the bits
            // only count under an updated status.
            rts.RTSStatus = E_RTS_Status.eRTSS_Error;
            Assert.Equal(-1, Recorder.GetPluggedToStationAddress(ref rts));
        }

        [Fact]
        public void RepeatedDeviceInquiryListsEachTesterOnce()
        {
            // The handlers are empty because the result is read through GetDevicesList, not
            // through the notifications.
            Recorder.RegisterDeviceNotifyChannel(n => { }, n => { });
            // Starting twice without a stop in between must not duplicate entries: two testers
            // with different serial numbers are expected afterwards.
            Recorder.StartDeviceInquiry(0);
            Recorder.StartDeviceInquiry(0);
            Recorder.StopDeviceInquiry();
            List<CDeviceDescriptor> devices = new List<CDeviceDescriptor>();
            Recorder.GetDevicesList(ref devices);
            Assert.Equal(2, devices.Count);
            Assert.NotEqual(devices[0].DevInfo.SerialDeviceNumber, devices[1].DevInfo.SerialDeviceNumber);
        }

        [Fact]
        public void TesterIsAnnouncedAgainWithItsNewFirmwareAfterADownload()
        {
            string file = Path.Combine(Path.GetTempPath(), "tz_fw_" + Guid.NewGuid().ToString("N") + ".txt");
            // Single throws when the list holds no BC-600 or more than one, so the test stops
            // early if the device set differs.
            DeviceDescriptor bc600 = Manager.GetDevicesList().Single(d => d.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB);
            List<uint> announced = new List<uint>();
            // The handler may run on the thread that raises DeviceNotification, so the list is
            // locked here and again where it is read.
            EventHandler<core::TorsaZo.Core.CustomEventArgs.EventArgs<DeviceDescriptor>> heard = (s, e) => { lock (announced) announced.Add(e.Object.FirmwareVersion); };
            Manager.DeviceNotification += heard;
            try
            {
                File.WriteAllText(file, (int)bc600.DeviceId + " 2.00.01.05");
                Manager.DownloadFirmware(file, bc600.BoardNumber);
                // Listening starts only after the download, so the announcement checked below has
                // to carry the downloaded version.
                Manager.StartDeviceListening();
                lock (announced)
                {
                    Assert.Contains(0x02000105u, announced);
                }
            }
            finally
            {
                // the tester takes back the version it came with
                Manager.DeviceNotification -= heard;
                // The earlier version is written and downloaded again even after a failed
                // assertion, so later tests find the tester as it was.
                File.WriteAllText(file, (int)bc600.DeviceId + " 2.00.01.00");
                Manager.DownloadFirmware(file, bc600.BoardNumber);
                File.Delete(file);
            }
        }

        /// <summary>
        /// RecorderManager.Instance as the tools take it. Its mandatory-files check looks beside the
        /// process, under dotnet test the SDK's test host and not the test output that holds the
        /// files, so the one instance that check lets through is stored here (and never dropped:
        /// a finalized manager terminates the recorder under every open channel).
        /// </summary>
        internal static RecorderManager Manager
        {
            get
            {
                // m_instance is the private static field read and written here. Checking it
                // directly lets the test tell whether an instance exists without calling Instance.
                FieldInfo instance = typeof(RecorderManager).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static);
                if (instance.GetValue(null) == null)
                {
                    // The true argument lets Activator call the non-public constructor. This
                    // happens once per process, and every later call finds the field already set.
                    instance.SetValue(null, Activator.CreateInstance(typeof(RecorderManager), true));
                }
                return RecorderManager.Instance;
            }
        }

        /// <summary>The BC-600's DP channel, opened and given a network the way its tool does it.</summary>
        internal static IRecorderChannel OpenBc600Dp(out Tool tool)
        {
            // Same lookup as in the firmware test: exactly one BC-600 must be listed.
            DeviceDescriptor bc600 = Manager.GetDevicesList().Single(d => d.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB);
            // The DeviceTool wraps the listed descriptor. Callers reach the license key and serial
            // number through the returned tool.
            tool = new WrappersTests.DeviceTool(bc600);
            // Opens the DP channel of that board by device id and board number, with the channel
            // type passed as its ushort value.
            IRecorderChannel channel = Manager.GetRecorderChannel(tool, bc600.DeviceId, bc600.BoardNumber, (ushort)DEVICE_CHANNEL_TYPE.DP, false);
            // The trace test gives its offline channel this same Network object.
            channel.Network = new Network(null) { Name = "Line1" };
            return channel;
        }

        [Fact]
        public void MasterSimulatorOfTheBc600RunsOnTheIdleBusOnlyWithItsFeature()
        {
            // The stand-in's setting takes the master off the segment; the tester refuses the simulator
            // without its feature (0x04) with the refusal the program handles, PBT3StartMasterSimulatorException;
            // this test gives the key the feature and takes it back.
            DeviceDescriptor bc600 = Manager.GetDevicesList().Single(d => d.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB);
            // Set before connecting, so the first state query already finds the bus static idle.
            Environment.SetEnvironmentVariable("TORSAZO_SIM_NO_MASTER", "1");
            // ConnectingTool opens the channel through the tool's own connect path instead of
            // OpenBc600Dp.
            IRecorderChannel live = new WrappersTests.ConnectingTool(bc600).Connect();
            // The same channel object also implements the station statistics interface.
            IRecorderStationStatistics statistics = (IRecorderStationStatistics)live;
            try
            {
                Assert.Equal(BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE, live.GetNetworkStateData().BusStateValue);
                // Assert.Throws matches the exact type, so a different or derived exception also
                // fails here.
                Assert.Throws<PBT3StartMasterSimulatorException>(() => statistics.StartMasterSimulator());
                // Bit 0x04 of the key's second byte enables the simulator. The descriptor comes
                // from the shared manager, so finally clears the bit again.
                bc600.LicenseInformation.Key[1] = 0x04;
                statistics.StartMasterSimulator();
                Assert.Equal(RunningMeasurement.MasterSimulator, live.RunningMeasurement);
                NetworkStateData state = live.GetNetworkStateData();
                Assert.Equal(1, state.IsMasterSimulatorRunning);
                // While the simulator runs, the state reports level changes instead of static
                // idle; stopping it brings idle back.
                Assert.Equal(BusstatePBT3.SANA_BUSSTATE_LEVEL_CHANGE, state.BusStateValue);
                statistics.StopMasterSimulator();
                Assert.Equal(BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE, live.GetNetworkStateData().BusStateValue);
            }
            finally
            {
                // The key bit, the variable and the channel are restored in this order even when
                // an assertion throws.
                bc600.LicenseInformation.Key[1] = 0;
                Environment.SetEnvironmentVariable("TORSAZO_SIM_NO_MASTER", null);
                live.Dispose();
            }
        }

        [Fact]
        public void TopologyOfTheBc600OnTheIdleBusMeasuresTheSlavesDistances()
        {
            // The topology feature (0x10) is given to the key by this test and taken back.
            Tool tool;
            // Set before the channel opens, so the topology runs on a bus without master.
            Environment.SetEnvironmentVariable("TORSAZO_SIM_NO_MASTER", "1");
            IRecorderChannel live = OpenBc600Dp(out tool);
            IRecorderStationStatistics statistics = (IRecorderStationStatistics)live;
            // The topology bit (0x10) is set after the channel opens but before any measurement
            // starts.
            tool.DeviceDescriptor.LicenseInformation.Key[1] = 0x10;
            try
            {
                // Refreshed first so the measuring points are current before CurrentTopoMeasPoint
                // is read.
                live.RefreshChannelData();
                // Created for that measuring point and filled only by DiagGetPBT3TopoInfo after
                // the stop.
                PBT3TopoInfo topo = new PBT3TopoInfo(live.CurrentTopoMeasPoint.Id);
                // Stations 3, 5 and 7 are measured. Distances is indexed by station address, so
                // the expected 20, 55 and 90 are read at indices 3, 5 and 7.
                statistics.StartTopology(new List<byte> { 3, 5, 7 });
                statistics.StopTopology();
                statistics.DiagGetPBT3TopoInfo(topo);
                Assert.Equal(new ushort[] { 20, 55, 90 }, new[] { 3, 5, 7 }.Select(a => topo.Distances[a]));
            }
            finally
            {
                tool.DeviceDescriptor.LicenseInformation.Key[1] = 0;
                Environment.SetEnvironmentVariable("TORSAZO_SIM_NO_MASTER", null);
                live.Dispose();
            }
        }

        [Fact]
        public void TraceSavedFromTheBc600ReopensOfflineWithTheSameFrames()
        {
            string file = Path.Combine(Path.GetTempPath(), "tz_trace_" + Guid.NewGuid().ToString("N") + ".rec");
            Tool tool;
            IRecorderChannel live = OpenBc600Dp(out tool);
            try
            {
                IRecorderChannelTrace trace = (IRecorderChannelTrace)live;
                // Instant recording with default settings keeps the frames in a buffer that
                // SaveInstantBuffer writes out later.
                trace.SetParams(RecordingType.RECORDING_INSTANT, new RecordingSettings());
                trace.StartTrace();
                // 100 ms of capture must yield more than 20 frames.
                Thread.Sleep(100);
                trace.StopTrace();
                IDisplayFrame[] frames = trace.GetAllFrames();
                Assert.True(frames.Length > 20);
                // GetAllFrames and GetFramesCount must agree.
                Assert.Equal(frames.Length, trace.GetFramesCount());
                // cyclic data exchange and token carry no SAP and no repetition/trigger flags
                Assert.Equal("2", ((DisplayFrame)frames[0]).SourceAddress);
                // The first frame runs from station 2, the master in the snapshot test's live
                // list, to station 3. Addresses compare as strings.
                Assert.Equal("3", ((DisplayFrame)frames[0]).DestinationAddress);
                Assert.DoesNotContain(frames, f => f.IsRepetitionFrame || f.IsStartTriggerFrame || f.IsStopTriggerFrame);
                // Saved only after StopTrace, so the whole buffer is written.
                trace.SaveInstantBuffer(file);

                // Opening by file name gives an offline channel, disposed by the using block
                // before the live one.
                using (IRecorderChannel offline = Manager.GetRecorderChannel(file))
                {
                    // The file channel gets the live channel's Network before its trace starts.
                    offline.Network = live.Network;
                    ((IRecorderChannelTrace)offline).StartTrace(); // as the frame viewer opens a file
                    IDisplayFrame[] read = ((IRecorderChannelTrace)offline).GetAllFrames();
                    RecordingFileHeader header = ((IRecorderChannelTrace)offline).GetFileHeader();
                    // The probe id is the tester's serial with a leading "0". The date must match
                    // the live trace's header, so the header comes from the live recording.
                    Assert.Equal("0" + tool.DeviceDescriptor.SerialDeviceNumber, header.HardwareIdOfProbe);
                    Assert.Equal(trace.GetFileHeader().DateTime, header.DateTime);
                    // Each frame is reduced to one string of number, address, data and total
                    // nanoseconds, so the sequences compare in order and any changed field shows.
                    Assert.Equal(frames.Select(f => f.FrameNumber + f.Address + f.Data + f.TimeStampTotalNanoSeconds),
                        read.Select(f => f.FrameNumber + f.Address + f.Data + f.TimeStampTotalNanoSeconds));
                }
            }
            finally
            {
                live.Dispose();
                File.Delete(file);
            }
        }

        [Fact]
        public void QualityMeasuredAtOneOfTwoPointsOfTheBc600StaysWithThatPointAlone()
        {
            Tool tool;
            IRecorderChannel live = OpenBc600Dp(out tool);
            try
            {
                // Refreshed first so MeasPointList holds the tester's points.
                live.RefreshChannelData();
                IRecorderStationStatistics statistics = (IRecorderStationStatistics)live;
                // Quality runs on the first measuring point only.
                statistics.StartSignalQuality(live.MeasPointList[0].Id);
                List<MeasuringPointInformation> points = new List<MeasuringPointInformation>(live.MeasPointList);
                // The list handed back holds the existing points plus a new one with id 1, named
                // MP 2.
                points.Add(new MeasuringPointInformation(1, "MP 2"));
                statistics.SetMeasuringInformationList(points);
                // Only the point the quality ran on stays marked as measured; the added point
                // starts unmeasured.
                Assert.Equal(new[] { true, false }, live.MeasPointList.Select(p => p.IsQLMeasured));
                // Station 3 has exactly one quality record, 4800.
                Assert.Equal(new ushort[] { 4800 }, statistics.GetQualityDataPerStation(3).Select(q => q.QualityData.Quality));
            }
            finally
            {
                live.Dispose();
            }
        }

        [Fact]
        public void BusCycleOfTheBc600ShowsInMilliseconds()
        {
            // The status line's bus cycle is read in tenths of a millisecond: the bus's 1.4 ms cycle.
            Tool tool;
            using (IRecorderChannel live = OpenBc600Dp(out tool))
            {
                // "{0:f}" prints two decimals with the current culture's separator, so an
                // invariant-like culture gives "1.40 / 1.40 / 1.40 msec". Building the expected
                // text the same way keeps the check culture-independent.
                Assert.Equal(string.Format("{0:f} / {0:f} / {0:f} msec", 1.4), live.GetNetworkStateData().BusCycleTime);
            }
        }

        [Fact]
        public void BusWithoutMasterShowsNoMasterAddressAndStillItsBusCycle()
        {
            // The stand-in's setting takes the master off the segment; the tester then reports no master address (0xFF).
            Tool tool;
            using (IRecorderChannel live = OpenBc600Dp(out tool))
            {
                // With the master present, its address reads "2".
                Assert.Equal("2", live.GetNetworkStateData().MasterAddress);
                // Set while the channel is open: the very next state query already sees no master.
                Environment.SetEnvironmentVariable("TORSAZO_SIM_NO_MASTER", "1");
                try
                {
                    NetworkStateData state = live.GetNetworkStateData();
                    // With no master the address shows "-", while the bus cycle keeps the same 1.4
                    // ms text.
                    Assert.Equal("-", state.MasterAddress);
                    Assert.Equal(string.Format("{0:f} / {0:f} / {0:f} msec", 1.4), state.BusCycleTime);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("TORSAZO_SIM_NO_MASTER", null);
                }
            }
        }

        [Fact]
        public void LongTermRecordingOfTheBc600WritesTheFirstNumberedFileOfItsSeries()
        {
            // This folder does not exist before the recording, and finally deletes it with its
            // contents.
            string folder = Path.Combine(Path.GetTempPath(), "tz_long_" + Guid.NewGuid().ToString("N"));
            Tool tool;
            IRecorderChannel live = OpenBc600Dp(out tool);
            try
            {
                IRecorderChannelTrace trace = (IRecorderChannelTrace)live;
                // The channel definition supplies the file extension used in the expected name.
                live.ChannelDefinition = TorsaZoConfiguration.Core.GetChannelDefinition(DEVICE_CHANNEL_TYPE.DP);
                RecordingSettings settings = new RecordingSettings();
                // With base name rec, the first file of the series is rec1 plus the extension. A
                // start and stop with nothing between must still write exactly that one file.
                settings.LongTermRecording.FileName = "rec";
                settings.LongTermRecording.RecordsFolder = folder;
                trace.SetParams(RecordingType.RECORDING_LONG_TERM, settings);
                trace.StartTrace();
                trace.StopTrace();
                // the frame viewer asks before overwriting a series by its numbered files
                Assert.Equal(new[] { "rec1" + live.ChannelDefinition.RecordFileExtension }, Directory.GetFiles(folder).Select(Path.GetFileName));
            }
            finally
            {
                live.Dispose();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void JunkFileLoadedAsNetworkStateOfTheBc600IsRefusedAsABadFile()
        {
            // The file has the .npb extension but plain text content.
            string file = Path.Combine(Path.GetTempPath(), "tz_junk_" + Guid.NewGuid().ToString("N") + ".npb");
            File.WriteAllText(file, "no network state");
            Tool tool;
            IRecorderChannel live = OpenBc600Dp(out tool);
            try
            {
                // Assert.Throws needs exactly RecorderChannelException: success or any other
                // exception type fails the test.
                Assert.Throws<RecorderChannelException>(() => ((IRecorderChannelDiagnose)live).LoadSnapshot(file));
            }
            finally
            {
                live.Dispose();
                File.Delete(file);
            }
        }

        [Fact]
        public void SnapshotSavedFromTheBc600LoadsItsLiveListAndStationInfos()
        {
            string file = Path.Combine(Path.GetTempPath(), "tz_snap_" + Guid.NewGuid().ToString("N") + ".pds");
            Tool tool;
            IRecorderChannel live = OpenBc600Dp(out tool);
            try
            {
                // Refreshed first so the saved snapshot holds current channel data.
                live.RefreshChannelData();
                ((IRecorderChannelDiagnose)live).SaveSnapshotAs(file, tool, false);
                // Reopening by file name gives an offline channel; its diagnose interface loads
                // the same snapshot again.
                using (IRecorderChannel offline = Manager.GetRecorderChannel(file))
                {
                    IRecorderChannelDiagnose diagnose = (IRecorderChannelDiagnose)offline;
                    // The snapshot stores the serial number of the tool that saved it, as text.
                    Assert.Equal(tool.DeviceDescriptor.SerialDeviceNumber.ToString(), diagnose.LoadSnapshot(file).LastConnectedToolSerialDeviceNumber);
                    // The stored start and stop time references must not be reversed.
                    Assert.True(diagnose.GetDiagStartTimeReference() <= diagnose.GetDiagStopTimeReference());
                    // UpdateLiveList builds LiveListRoot from the loaded data, checked below as a
                    // single master 2 with slaves 3, 5 and 7 in that order.
                    diagnose.UpdateLiveList();
                    var master = diagnose.LiveListRoot.Nodes.Single();
                    Assert.Equal((byte)2, master.Id);
                    Assert.Equal(new byte?[] { 3, 5, 7 }, master.Nodes.Select(n => n.Id));
                    List<StationInformation> stations = ((IRecorderStationStatistics)offline).GetStationInformationList();
                    Assert.Equal(new[] { "DP-Master 2", "Remote IO 3", "Drive 5", "Sensor 7" }, stations.Select(s => s.Designation));
                    // The list follows address order, so index 2 is Drive 5, with ident number
                    // 0x0B22.
                    Assert.Equal((ushort)0x0B22, stations[2].IdNumber);
                }
            }
            finally
            {
                live.Dispose();
                File.Delete(file);
            }
        }
    }
}
