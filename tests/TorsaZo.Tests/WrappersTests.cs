/*
 * Tests drive the wrapper layer of a PROFIBUS recorder through recorded frames, GSD-based
 * dissectors, time formatters, upload view models, recorder result handling and device tools. Many
 * internal dissector types are reached by reflection on the PBWrapper assembly and called the way
 * the recorder channel calls them. The constructor and Dispose bracket every test: they switch the
 * thread to the invariant culture and write two GSD files that the dissectors read by ident
 * number. Frame builds display frames from raw header fields, and Texts flattens the resulting
 * trees into strings for the assertions.
 */
extern alias core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Recording;
using TorsaZo.Configuration;
using core::TorsaZo.Core;
using core::TorsaZo.Core.Exceptions;
using core::TorsaZo.Core.Recorder;
using core::TorsaZo.Core.Recorder.TreeObjects;
using core::TorsaZo.Core.UploadMeasurements;
using TorsaZo.Wrappers;
using TorsaZo.Wrappers.DateTimeFormatters;
using TorsaZo.Wrappers.Recorder;
using TorsaZo.Wrappers.UploadMeasurements;
using Xunit;

namespace TorsaZo.Tests
{
    public class WrappersTests : IDisposable
    {
        /// <summary>
        /// Compact slave with ident 0x7A11: one user parameter byte whose bit 0 selects between the
        /// texts Off and On, and two unit diagnosis bits. The diagnosis and parameter tests expect
        /// these names and texts in their output.
        /// </summary>
        private const string CompactGsd = @"#Profibus_DP
Vendor_Name = ""Test Vendor""
Model_Name = ""Compact Slave""
Ident_Number = 0x7A11
Modular_Station = 0
User_Prm_Data_Len = 1
Ext_User_Prm_Data_Ref(0) = 1
PrmText = 1
Text(0) = ""Off""
Text(1) = ""On""
EndPrmText
ExtUserPrmData = 1 ""Mode""
Bit(0) 0 0-1
Prm_Text_Ref = 1
EndExtUserPrmData
Unit_Diag_Bit(1) = ""Overtemperature""
Unit_Diag_Bit(2) = ""Undervoltage""
";

        /// <summary>
        /// Modular DP-V1 slave with ident 0x7A12, whose two modules have config bytes 0x10 and
        /// 0x20. The configuration test sends exactly these bytes, so it can expect both module
        /// names.
        /// </summary>
        private const string ModularGsd = @"#Profibus_DP
Vendor_Name = ""Test Vendor""
Model_Name = ""Modular Slave""
Ident_Number = 0x7A12
Modular_Station = 1
Max_Module = 4
DPV1_Slave = 1
Module = ""8 DI"" 0x10
EndModule
Module = ""8 DO"" 0x20
EndModule
";

        private readonly string[] m_gsdFiles;
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the thread's culture
        /// from before the constructor replaces it; Dispose puts it back.
        /// </summary>
        private readonly CultureInfo m_culture = Thread.CurrentThread.CurrentCulture;

        public WrappersTests()
        {
            // Invariant culture keeps the expected strings below independent of the machine, for
            // example the group separator in "12,000" and the slashes in the long date.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // CreateDirectory does nothing when the folder exists, so repeated test instances can
            // all call it.
            Directory.CreateDirectory(TorsaZoConfiguration.GsdsRootPath);
            m_gsdFiles = new[] { Path.Combine(TorsaZoConfiguration.GsdsRootPath, "test7a11.gsd"), Path.Combine(TorsaZoConfiguration.GsdsRootPath, "test7a12.gsd") };
            File.WriteAllText(m_gsdFiles[0], CompactGsd);
            File.WriteAllText(m_gsdFiles[1], ModularGsd);
        }

        /// <summary>
        /// xUnit disposes each test class instance after its test, so every test starts and ends
        /// with the original culture and without the two GSD files.
        /// </summary>
        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = m_culture;
            Array.ForEach(m_gsdFiles, File.Delete);
        }

        /// <summary>A recorded frame turned into a display frame as RecorderChannel does it.</summary>
        private static IDisplayFrame Frame(byte format, byte fdl, uint source, uint destination, ushort error, ulong nanoSeconds, params byte[] data)
        {
            // The buffer holds 256 data bytes, so longer data would make CopyTo throw.
            var buffer = new CTraceFrameBuffer { Data = new byte[256] };
            buffer.Header.Pattern.ServiceType1 = 5;
            buffer.Header.Pattern.ServiceType2 = fdl;
            buffer.Header.Pattern.ServiceType3 = format;
            buffer.Header.Pattern.ServiceType4 = fdl;
            buffer.Header.SourceAddress = source;
            buffer.Header.DestinationAddress = destination;
            buffer.Header.ErrorCode = error;
            // The nanosecond argument is split into whole seconds and the remainder: 3725250000000
            // gives 3725 seconds and 250000000 nanoseconds.
            buffer.Header.TimeStampSeconds = (uint)(nanoSeconds / 1000000000);
            buffer.Header.TimeStampNanoSeconds = (uint)(nanoSeconds % 1000000000);
            buffer.Header.DataLength = (ushort)data.Length;
            data.CopyTo(buffer.Data, 0);
            // TranslateTFrame is looked up by name on a type that is not public and is invoked as
            // a static method with the buffer as its only argument.
            MethodInfo translate = typeof(PBWrapper).Assembly.GetType("TorsaZo.Wrappers.Dissectors.FrameDissector").GetMethod("TranslateTFrame");
            return (IDisplayFrame)translate.Invoke(null, new object[] { buffer });
        }

        /// <summary>Runs one of the internal GSD dissectors the way RecorderChannel does: set the data, dissect.</summary>
        private static List<TreeNodeInfo> Dissect(string dissector, string setter, params object[] data)
        {
            Type type = typeof(PBWrapper).Assembly.GetType("TorsaZo.Wrappers.Dissectors.Diagnose." + dissector);
            // The true argument lets Activator use a non-public parameterless constructor.
            object instance = Activator.CreateInstance(type, true);
            // GetMethod by name alone throws AmbiguousMatchException when the setter is
            // overloaded. The data array becomes its argument list, so the argument count and
            // types must match the setter exactly.
            type.GetMethod(setter).Invoke(instance, data);
            return (List<TreeNodeInfo>)type.GetMethod("DissectCustom").Invoke(instance, null);
        }

        private static List<string> Texts(IEnumerable<TreeNodeInfo> nodes)
        {
            // Flattens the tree depth-first, each node's own text before the texts of its
            // children, so an assertion can find a line at any depth.
            return nodes.SelectMany(n => new[] { n.ToString() }.Concat(Texts(n.Nodes))).ToList();
        }

        [Fact]
        public void DiagnosisFrame_DecodesStationBytesAndUnitDiagBitsFromTheGsd()
        {
            // Slave 5 (SAP 60) answers master 2 (SAP 62): ext. diagnosis, ident 7A11, device block with bit 1 set.
            IDisplayFrame frame = Frame(1, 13, 0x3C05, 0x3E02, 0, 0, 0x08, 0x0C, 0x00, 0x02, 0x7A, 0x11, 0x02, 0x02);
            List<string> texts = Texts(new[] { frame.AdditionalInformationRoot });

            // Vendor and model names come only from the CompactGsd file, so they show that the
            // ident bytes 7A 11 led to that file.
            Assert.Contains(texts, t => t.Contains("Compact Slave") && t.Contains("Test Vendor"));
            Assert.Contains(texts, t => t.Contains("Overtemperature"));
            // Only bit 1 of the device block is set, so the second unit diagnosis text must stay
            // absent.
            Assert.DoesNotContain(texts, t => t.Contains("Undervoltage"));
        }

        [Fact]
        public void DiagnosisFrame_OfADpv1Slave_NamesTheAlarmByItsTypeByte()
        {
            // Slave 5 answers master 2: ext. diagnosis, ident 7A12 (DP-V1), an 8-byte alarm block: type 4 (plug), slot 2, specifier 1.
            IDisplayFrame frame = Frame(1, 13, 0x3C05, 0x3E02, 0, 0, 0x08, 0x0C, 0x00, 0x02, 0x7A, 0x12, 0x08, 0x04, 0x02, 0x01, 0x00, 0x00, 0x00, 0x00);
            List<string> texts = Texts(new[] { frame.AdditionalInformationRoot });

            Assert.Contains(texts, t => t.Contains(TorsaZo.Resources.Translation.GSDK_ALARM_PLUG));
            // Checks that the alarm name comes from the type byte 4 and not from a different alarm
            // type.
            Assert.DoesNotContain(texts, t => t.Contains(TorsaZo.Resources.Translation.GSDK_ALARM_MS));
        }

        [Fact]
        public void AcyclicServiceFrame_IsDecodedByTheFunctionNumberItShows()
        {
            // The dissector on its own (FrameDissector gives it DP-V0 frames only), built as FrameDissector builds it:
            // a DP-V1 alarm acknowledge from master 2 to slave 5 (SAP 0x33), function number 0x5C, slot 1, alarm type 4, specifier 2.
            var frame = (DisplayFrame)Frame(1, 3, 0x3302, 0x3305, 0, 0, 0x5C, 0x01, 0x04, 0x02);
            Type type = typeof(PBWrapper).Assembly.GetType("TorsaZo.Wrappers.Dissectors.ServiceDPDissector");
            // The constructor is taken from both public and non-public instance constructors, and
            // the display frame is its only argument.
            object dissector = Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { frame }, null);
            List<string> texts = Texts(new[] { (TreeNodeInfo)type.GetMethod("Dissect").Invoke(dissector, null) });

            Assert.Contains(texts, t => t.Contains(TorsaZo.Resources.Translation.FNK_ALARM_ACK_SLOT_NUM));
            // With function number 0x5C the slot byte is labelled as an alarm acknowledge slot,
            // not as the general slot number.
            Assert.DoesNotContain(texts, t => t.Contains(TorsaZo.Resources.Translation.FNK_GENERAL_SLOT_NUMBER));
        }

        [Fact]
        public void SlaveParameters_DecodeWatchdogGroupsAndGsdParameterTexts()
        {
            var parameters = new CDiagGetSlaveParameters { LastPrmDataLength = 1 };
            parameters.LastPrmData.StationStatus = 0x88;
            parameters.LastPrmData.WdFact1 = 10;
            parameters.LastPrmData.WdFact2 = 20;
            parameters.LastPrmData.IdentNumberHighByte = 0x7A;
            parameters.LastPrmData.IdentNumberLowByte = 0x11;
            parameters.LastPrmData.GroupIdent = 0x05;
            parameters.LastPrmData.UsrPrmData = new byte[] { 0x01 };
            var configuration = new CDiagGetSlaveConfiguration { CfgData = new byte[] { 0x11 }, CfgDataLength = 1 };

            // The two objects become the two arguments of SetParametersData, in this order.
            List<string> texts = Texts(Dissect("ParametersDissector", "SetParametersData", parameters, configuration));

            // The PROFIBUS watchdog is 10 ms times both factors: 10 * 20 * 10 ms = 2000 ms.
            Assert.Contains(texts, t => t.Contains("2000 ms"));
            // Group ident 0x05 has bits 0 and 2 set, which are shown as groups 1 and 3.
            Assert.Contains(texts, t => t.Contains("1 3"));
            // User parameter byte 0x01 sets bit 0, so Mode takes value 1, whose PrmText entry is
            // On.
            Assert.Contains(texts, t => t.Contains("Mode") && t.Contains("On"));
        }

        [Fact]
        public void SlaveConfiguration_OfAModularSlave_NamesTheGsdModulePerSlot()
        {
            var configuration = new CDiagGetSlaveConfiguration { CfgData = new byte[] { 0x10, 0x20 }, CfgDataLength = 2 };

            // 0x7A12u is passed as a uint so the reflected SetConfigurationData receives the ident
            // with the type it declares.
            List<string> texts = Texts(Dissect("ConfigurationDissector", "SetConfigurationData", configuration, 0x7A12u));

            // The slot numbers 01 and 02 follow the order of the config bytes, each naming the GSD
            // module with that byte.
            Assert.Contains(texts, t => t.Contains("01") && t.Contains("\"8 DI\""));
            Assert.Contains(texts, t => t.Contains("02") && t.Contains("\"8 DO\""));
        }

        [Fact]
        public void TokenFrame_ShowsItsTypeAndNoDpService()
        {
            // A frame with no data bytes, built with the second frame format.
            List<string> texts = Texts(new[] { Frame(2, 0, 0xFF01, 0xFF03, 0, 0).AdditionalInformationRoot });

            Assert.Contains(texts, t => t.Contains("TOKEN"));
            Assert.DoesNotContain(texts, t => t.Contains("FNK_DP_SERVICE"));
        }

        [Fact]
        public void ErrorFrame_NamesItsErrorType()
        {
            // A non-zero error code in the header makes the frame an error frame, and error code 1
            // is expected to be shown as a spike error.
            IDisplayFrame frame = Frame(1, 3, 0xFF01, 0xFF03, 1, 0, 0x00);

            Assert.True(frame.IsErrorFrame);
            Assert.Contains(Texts(new[] { frame.AdditionalInformationRoot }), t => t.Contains("SPIKE_ERROR"));
        }

        [Fact]
        public void TimeFormatters_FormatKnownTimeStamps()
        {
            IDisplayFrame first = Frame(1, 3, 0x3C05, 0x3E02, 0, 1000000000, 1, 2, 3, 4);
            IDisplayFrame second = Frame(1, 3, 0x3C05, 0x3E02, 0, 1001000000);
            IDisplayFrame late = Frame(1, 3, 0x3C05, 0x3E02, 0, 3725250000000);

            // The second frame lies 1 s + 1 ms after the start of recording, so a start at
            // 10:00:00 gives 10:00:01.001000.
            Assert.Equal("10:00:01.001000", new TimeOfDayFormater(new DateTime(2026, 1, 1, 10, 0, 0)).Format(second, first));
            // 3725 s is 1 h 2 min 5 s, plus 250000000 ns, which gives 01:02:05.250000 without any
            // start time.
            Assert.Equal("01:02:05.250000", new TimeFromStartOfRecFormater().Format(late, null));
            Assert.Equal("00:00:00.001000", new TimeDeltaSecondsFormatter().Format(second, first));
            // The delta of 1 ms at 12000000 bit/s is 12000 bit times, printed with the invariant
            // group separator.
            Assert.Equal("12,000", new TimeDeltaBitsFormatter(DateTime.Today, 12000000).Format(second, first));
            // This overload takes seconds and nanoseconds directly: 2 s and 500000000 ns after
            // 10:00:00.
            Assert.Equal("01/01/2026 10:00:02.500000", new TimeLongFormatter(new DateTime(2026, 1, 1, 10, 0, 0)).Format(2, 500000000));
        }

        [Fact]
        public void IdleTime_IsTheGapLessThePreviousFrameOnTheBus()
        {
            // The previous frame: 4 data bytes, SD2 with SAPs, so 15 bytes of 11 bits at 1.5 MBit/s = 110 us.
            IDisplayFrame first = Frame(1, 3, 0x3C05, 0x3E02, 0, 1000000000, 1, 2, 3, 4);
            IDisplayFrame second = Frame(1, 3, 0x3C05, 0x3E02, 0, 1001000000);

            // The gap of 1000 us minus 110 us on the bus gives 890 us, and 890 us at 1500000 bit/s
            // gives 1335 bit times.
            Assert.Equal("00:00:00.000890", new TimeIdleSecondsFormatter(DateTime.Today, 1500000).Format(second, first));
            Assert.Equal("1335", new TimeIdleBitsFormatter(DateTime.Today, 1500000).Format(second, first));
            // At 500 kBit/s a byte counts 8 bits: 15 * 8 / 500000 = 240 us.
            Assert.Equal("00:00:00.000760", new TimeIdleSecondsFormatter(DateTime.Today, 500000).Format(second, first));
        }
        /// <summary>
        /// Upload manager whose list is the same mutable List for any tool; StartUpload only
        /// records the array it receives, so the tests can check which measurements were queued.
        /// </summary>
        private class ListManager : IUploadManager<Measurement>
        {
            public readonly List<Measurement> List;
            public Measurement[] Started;

            public ListManager(params Measurement[] measurements)
            {
                List = measurements.ToList();
            }

            public List<Measurement> GetMeasurementList(Tool tool) => List;

            public void StartUpload(Tool tool, Measurement[] measurements, BackgroundWorker worker, DoWorkEventArgs e) => Started = measurements;

            public void StopUpload()
            {
            }
        }

        [Fact]
        public void UploadChoices_PointAtTheFirstImportWithoutTarget_OrTheFirstUnselectedWhenNothingIsChosen()
        {
            var ready = new Measurement { Action = MeasurementActionType.Import, Network = new Network(null), TestLocation = new MeasuringPointInformation() };
            var noTarget = new Measurement { Action = MeasurementActionType.Import };
            var idle = new Measurement { Action = MeasurementActionType.None };

            // All chosen imports have a network and a test location, so -1 is returned.
            Assert.Equal(-1, new BC600UploadMeasurementViewModel(null, new ListManager(ready, idle)).AllMeasurementsValid());
            // Index 1 is the first import that lacks a network or test location.
            Assert.Equal(1, new BC600UploadMeasurementViewModel(null, new ListManager(ready, noTarget)).AllMeasurementsValid());
            // Nothing has an action, so the index of the first unselected measurement, 0, is
            // returned.
            Assert.Equal(0, new BC600UploadMeasurementViewModel(null, new ListManager(idle, idle)).AllMeasurementsValid());
            Assert.False(new BC600UploadMeasurementViewModel(null, new ListManager(idle)).IsAnyMeasurementSelected());
        }

        [Fact]
        public void StartUpload_QueuesActiveChosenMeasurements_AndCountsImportsAndDeletesByTheirActions()
        {
            var both = new Measurement { IsActive = true, Action = MeasurementActionType.ImportDelete, Status = MeasurementStatus.UplMeasDlgMeasurementStatusEmpty };
            var delete = new Measurement { IsActive = true, Action = MeasurementActionType.Delete };
            var inactive = new Measurement { IsActive = false, Action = MeasurementActionType.Import, Status = MeasurementStatus.UplMeasDlgMeasurementStatusEmpty };
            var manager = new ListManager(both, delete, inactive);
            var model = new BC600UploadMeasurementViewModel(null, manager);

            // Both arguments are null; the ListManager ignores the worker and event arguments.
            model.StartUpload(null, null);

            // The inactive measurement is left out of the array that is handed to the manager.
            Assert.Equal(new[] { both, delete }, manager.Started);
            // Queued measurements move from Empty to Init, while the one left out keeps Empty.
            Assert.Equal(MeasurementStatus.UplMeasDlgMeasurementStatusInit, both.Status);
            Assert.Equal(MeasurementStatus.UplMeasDlgMeasurementStatusEmpty, inactive.Status);
            // By these expectations the ImportDelete entry adds to both counts, and the remaining
            // delete and the inactive import each supply the second count.
            Assert.Equal(2, model.ImportedMeasCount);
            Assert.Equal(2, model.DeletedMeasCount);
        }
        [Fact]
        public void RecorderResults_ThrowChannelExceptions_TimeoutCodesTheirOwn_AndTimeoutPassesWithAChannel()
        {
            // With a channel ID given, OK and TIMEOUT are returned unchanged rather than thrown.
            Assert.Equal(REC_Result.OK, RecorderManager.HandleRecorderResult(REC_Result.OK, "Call", 3));
            Assert.Equal(REC_Result.TIMEOUT, RecorderManager.HandleRecorderResult(REC_Result.TIMEOUT, "Call", 3));
            Assert.Throws<RecorderTimeoutException>(() => RecorderManager.HandleRecorderResult(REC_Result.REC_DataTransfer_TimeOutExeeded, "Call", 3));
            Assert.Throws<RecorderTimeoutException>(() => RecorderManager.HandleRecorderResult(REC_Result.REC_Timeout_Range_Exceed, "Call", 3));
            // Any other error code throws a channel exception that carries the channel ID and the
            // numeric return code.
            RecorderChannelException error = Assert.Throws<RecorderChannelException>(() => RecorderManager.HandleRecorderResult(REC_Result.REC_FileError, "Call", 3));
            Assert.Equal((ushort)3, error.ChannelID);
            Assert.Equal((int)REC_Result.REC_FileError, error.ReturnCode);
            // Without a channel ID even TIMEOUT throws, and the exception's ChannelID is null.
            Assert.Null(Assert.Throws<RecorderChannelException>(() => RecorderManager.HandleRecorderResult(REC_Result.TIMEOUT, "Call")).ChannelID);
        }
        /// <summary>
        /// Exposes Tool's protected descriptor field so that an upload manager can read the device
        /// type and board number through a Tool.
        /// </summary>
        internal class DeviceTool : Tool
        {
            public DeviceTool(DeviceDescriptor descriptor)
            {
                m_deviceDescriptor = descriptor;
            }
        }

        [Fact]
        public void Bc700MeasurementList_NamesEachTypeByPattern_TakesNetworkAndLocationFromTheDevice_AndFillsEmptySlots()
        {
            // The recorder stand-in's BC-700 (board 1) holds a trend, a QM and a cable measurement, 4 slots of each type;
            // it offers the trend and the cable test only with their features, which this test gives its key and takes back.
            var tool = new DeviceTool(new DeviceDescriptor { DeviceId = TorsaZo.Configuration.DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB, BoardNumber = 1 });
            var recorderManager = RecordingTests.Manager;
            var manager = (IUploadManager<BC700Measurement>)recorderManager.GetUploadManager(TorsaZo.Configuration.DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB);
            // Without feature bits in the key, only the quick measurement is active.
            Assert.Equal(MeasurementType.Quick, Assert.Single(manager.GetMeasurementList(tool), m => m.IsActive).Type);

            // The key array is changed in place, and the list below depends on this change
            // reaching the manager. The finally block writes the byte back even when the call
            // throws, because RecordingTests.Manager is shared by other tests.
            byte[] key = recorderManager.GetDevicesList().Single(d => d.BoardNumber == 1).LicenseInformation.Key;
            key[1] = 0x22;
            List<BC700Measurement> list;
            try
            {
                list = manager.GetMeasurementList(tool);
            }
            finally
            {
                key[1] = 0;
            }

            // 12 entries are 3 measurement types with 4 slots each.
            Assert.Equal(12, list.Count);
            Assert.Equal(string.Format(BC700Measurement.MeasurementNamePattern, TorsaZo.Resources.Translation.UplMeasDlgTrendMName, 1), list[0].Name);
            Assert.Equal("02:00:00", list[0].Duration);
            Assert.Equal("Network 1", list[0].NetworkName);
            Assert.Equal("MP 1", list[0].TestLocation.Designation);
            // The measurement's segment name is expected to match its test location's segment
            // name.
            Assert.Equal(list[0].SegmentName, list[0].TestLocation.SegmentName);
            Assert.Equal(MeasurementType.Cable, list[2].Type);
            // The cable measurement gets no test location but still gets a segment name.
            Assert.Null(list[2].TestLocation);
            Assert.False(string.IsNullOrEmpty(list[2].SegmentName));
            Assert.Equal(string.Format(BC700Measurement.MeasurementNamePattern, TorsaZo.Resources.Translation.UplMeasDlgQMName, 4), list[3].Name);
            // Slots filled in beyond the recorded ones are inactive.
            Assert.False(list[3].IsActive || list[11].IsActive);
        }

        internal class ConnectingTool : Tool
        {
            public ConnectingTool(DeviceDescriptor descriptor)
            {
                m_deviceDescriptor = descriptor;
                // First throws if no configured tool has this device ID, so the descriptor must be
                // one the configuration knows.
                m_toolDefinition = TorsaZoConfiguration.Core.Tools.First(t => t.DeviceId == descriptor.DeviceId);
                m_assignedNetwork = Network.NetworkDefault;
            }

            public IRecorderChannel Connect()
            {
                // Opens a DP channel through Tool's protected GetRecorderChannel on the shared
                // recorder manager. The caller owns the channel and must dispose it.
                return GetRecorderChannel(RecordingTests.Manager, TorsaZo.Configuration.Definitions.DEVICE_CHANNEL_TYPE.DP);
            }
        }

        [Fact]
        public void ConnectedTool_ProvidesTheMeasurementsOfItsDefinition_AsTheQuickTestNeedsThem()
        {
            // The stand-in's BC-600 connected as the start page's quick test connects it.
            DeviceDescriptor bc600 = RecordingTests.Manager.GetDevicesList().Single(d => d.DeviceId == TorsaZo.Configuration.DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB);
            IRecorderChannel channel = new ConnectingTool(bc600).Connect();
            try
            {
                // Connecting changes the shared descriptor's state to connected.
                Assert.Equal(DeviceState.ToolStateConnected, bc600.DeviceState);
                // Several measurement flags can be combined in one query, and this combination is
                // expected to be offered.
                Assert.True(channel.ProvidesMeasurement(RunningMeasurement.StationScan | RunningMeasurement.Diagnose | RunningMeasurement.SignalQuality));
                Assert.False(channel.ProvidesMeasurement(RunningMeasurement.SignalLevel));
            }
            finally
            {
                // The channel is disposed even when an assertion fails, so later tests on the
                // shared manager do not meet an open channel.
                channel.Dispose();
            }
        }
    }
}
