/*
 * Tests the BC-600 tool's files, viewers and dialogs. It covers the oscilloscope and
 * quality-logger readers against files written here, the trend, stations, overview, topology and
 * trends viewers on the live BC-600 document, the network and topology renderers, and the upload
 * dialog. xUnit makes a new instance per test, so each test gets its own temp folder: the
 * constructor creates it, Dispose deletes it with its contents, and Write, WriteTrend and Record
 * build files in it. Live cases go through CoreTests.WithBc600Document or WithConnectedBc600 and
 * reuse RecordingTests.Manager and OpenBc600Dp. Key bits, the no-master variable and changed
 * settings are restored in finally blocks, and private members of controls are reached by
 * reflection.
 */
extern alias core;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Calrito.Controls;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using core::TorsaZo.Core;
using core::TorsaZo.Core.Forms;
using core::TorsaZo.Core.Recorder;
using core::TorsaZo.Core.UploadMeasurements;
using core::TorsaZo.Core.Viewers;
using TorsaZo.ToolBC600;
using TorsaZo.ToolBC600.UploadMeasurements;
using TorsaZo.ToolBC600.Viewers;
using TorsaZo.ToolBC600.Viewers.Network;
using TorsaZo.ToolBC600.Viewers.Topology;
using TorsaZo.Wrappers.Recorder;
using TorsaZo.Wrappers.UploadMeasurements;
using Xunit;

namespace TorsaZo.Tests
{
    public class ToolBC600Tests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps each test's folder apart from the others and from leftovers.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "ToolBC600Tests" + Guid.NewGuid().ToString("N"));

        public ToolBC600Tests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            // The recursive delete removes everything the test wrote, including files it left open
            // or unread.
            Directory.Delete(m_dir, true);
        }

        [Fact]
        public void OsciFileReaderReadsVersion10And210Files()
        {
            // Version 1.0 layout: one data channel as semicolon-separated hex words, the baud rate
            // as a code, a station address and a trigger index.
            string v10 = Write("v10.osc", "<Oscilloscope><Header><Version>1.0</Version></Header><Baudrate>9</Baudrate>" +
                "<StationAddress>5</StationAddress><TriggerIndex>2</TriggerIndex><OsciData>000A;FFFF;0003</OsciData></Oscilloscope>");
            OsciData old = OsciFileReader.ReadFile(v10);
            // Each hex word is a signed 16-bit sample, so 000A reads as 10 and FFFF as -1.
            Assert.Equal(new short[] { 10, -1, 3 }, old.Data);
            // The Baudrate code 9 of the 1.0 file must come back as 12000000.
            Assert.Equal(12000000u, old.NetworkBaudrate);
            // In this 1.0 file the station address becomes an address trigger on station 5.
            Assert.Equal(OsciTriggerMode.OTM_Address, old.OsciParam.TriggerMode);
            Assert.Equal(5, old.OsciParam.TriggerOpts.Address.DevAddress);

            // Version 2.10 layout: two channels in separate elements, the baud rate given directly
            // and a voltage trigger.
            string v210 = Write("v210.osc", "<Oscilloscope><Header><Version>2.10</Version></Header><Mode>OM_2Chan</Mode>" +
                "<NetworkBaudrate>1500000</NetworkBaudrate><VoltageTriggerValue>1.5</VoltageTriggerValue>" +
                "<OsciDataChan1>0001;0002</OsciDataChan1><OsciDataChan2>0003</OsciDataChan2></Oscilloscope>");
            OsciData dual = OsciFileReader.ReadFile(v210);
            Assert.Equal(new short[] { 1, 2 }, dual.DataChan1);
            Assert.Equal(new short[] { 3 }, dual.DataChan2);
            Assert.Equal(1500000u, dual.NetworkBaudrate);
            // The 1.5 written in the file comes back as 1500.
            Assert.Equal(1500, dual.OsciParam.TriggerOpts.Voltage.VoltLevel1);
        }

        [Fact]
        public void OsciFileSavedReadsBackTheSameSamples()
        {
            // The angle brackets in the station name must be escaped on save and restored on read
            // for the name to round-trip.
            OsciFileData file = new OsciFileData { Header = new Header(), Mode = OsciMode.OM_1Chan, StationAddress = 7, StationName = "Drive <2>" };
            file.SetOsciWavesData(new List<short[]> { new short[] { 1, -2, 300 } });
            string path = Path.Combine(m_dir, "saved.osc");
            OsciFileReader.SaveToFile(path, file);

            OsciData read = OsciFileReader.ReadFile(path);
            Assert.Equal(new short[] { 1, -2, 300 }, read.Data);
            // StationAddress saved as 7 is read back as SourceAddress.
            Assert.Equal(7, read.SourceAddress);
            Assert.Equal("Drive <2>", read.StationName);
        }

        [Fact]
        public void OsciFileSavedWithGermanLanguageReadsBackItsStartDate()
        {
            // A picture saved from the oscilloscope viewer, with its recording's start, and opened again; German sets the culture.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // German uses a comma for decimals and its own date order, so a start time written
                // or parsed with the current culture would not round-trip.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                // Milliseconds are included so the round trip is checked to the millisecond.
                DateTime start = new DateTime(2026, 5, 12, 10, 11, 12, 345);
                // Header(start) carries the start time that ReadFile returns as StartTime.
                OsciFileData file = new OsciFileData { Header = new Header(start), Mode = OsciMode.OM_1Chan };
                file.SetOsciWavesData(new List<short[]> { new short[] { 1 } });
                string path = Path.Combine(m_dir, "dated.osc");
                OsciFileReader.SaveToFile(path, file);
                Assert.Equal(start, OsciFileReader.ReadFile(path).StartTime);
            }
            finally
            {
                // The thread's culture is restored even when the assertion fails, since later
                // tests run on the same thread.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void QualityLoggerFileReaderReadsPbt3AndBc600TrendFiles()
        {
            // PBT3: stations 1 and 2, a 2-byte quality value each per record.
            QualityLoggerFileReader pbt3 = new QualityLoggerFileReader(WriteTrend("pbt3.trd", "0110", RecorderToolType.Tool_PBT3,
                Record(100, 3000, 2000), Record(110, 0xFFFF, 2500)));
            // Initialize returns 10, the TimeInterval WriteTrend puts in every header.
            Assert.Equal(10, pbt3.Initialize());
            Assert.Equal(ToolType.PBT3, pbt3.ToolType);
            // The station list "0110" marks positions 1 and 2. Each character stands for one
            // address starting at 0, so "001" below is station 2 and "0011" later is stations 2
            // and 3.
            Assert.Equal(new ushort[] { 1, 2 }, pbt3.Stations);
            pbt3.SelectedStation = 1;
            // Station 1 takes the first value of each record; 0xFFFF is kept as it is.
            Assert.Equal(new ushort[] { 3000, 0xFFFF }, pbt3.QualityLogValues.Select(v => v.QualityValue));

            // BC600: station 2, an 18-byte block per record; the trailing partial record is not read.
            byte[] block = Record(100, 4000).Concat(BitConverter.GetBytes(5u)).Concat(new byte[12]).ToArray();
            // The second record is only the first 10 of those 26 bytes, so it is incomplete and
            // dropped.
            QualityLoggerFileReader bc600 = new QualityLoggerFileReader(WriteTrend("bc600.trd", "001", RecorderToolType.Tool_BC_600_PB,
                block, block.Take(10).ToArray()));
            bc600.Initialize();
            Assert.Equal(ToolType.BC600, bc600.ToolType);
            bc600.SelectedStation = 2;
            // Assert.Single proves that the partial record produced no value.
            QualityLoggerValue value = Assert.Single(bc600.QualityLogValues);
            Assert.Equal(4000, value.QualityValue);
            Assert.Equal(5u, value.Retries);
        }

        [Fact]
        public void TrendLoggedOnTheBc600ReadsBackWithTheStationsQuality()
        {
            // The Trends viewer's start: the logger on the live BC-600, its file read by the viewer's reader.
            // The tester refuses it without the trend feature; this test gives its key the feature and takes it back.
            string file = Path.Combine(m_dir, "t.qlg");
            Tool tool;
            // The channel is disposed at the end of the using block, before the file is read.
            using (IRecorderChannel live = RecordingTests.OpenBc600Dp(out tool))
            {
                live.RefreshChannelData();
                // Logs every second for stations 2 and 7 into the test folder.
                PBT3LoggerParameters param = new PBT3LoggerParameters(DateTime.Now, tool, file) { TimeInterval = 1 };
                param.Stations.AddRange(new byte[] { 2, 7 });
                // Without the trend bit the start is refused, and the next line checks that no
                // measurement is left running.
                Assert.Throws<core::TorsaZo.Core.Exceptions.RecorderChannelException>(() => live.StartTrend(live.CurrentMeasPoint.Id, param));
                Assert.Equal(RunningMeasurement.None, live.RunningMeasurement);
                byte[] key = tool.DeviceDescriptor.LicenseInformation.Key;
                // Bit 0x20 of the key's second byte is the trend feature, cleared again in
                // finally.
                key[1] = 0x20;
                try
                {
                    live.StartTrend(live.CurrentMeasPoint.Id, param);
                    // 2.5 s at a 1 s interval leaves room for at least one record, which NotEmpty
                    // checks.
                    System.Threading.Thread.Sleep(2500);
                    live.StopTrend();
                }
                finally
                {
                    key[1] = 0;
                }
            }
            // Read only after the channel has been disposed.
            QualityLoggerFileReader reader = new QualityLoggerFileReader(file);
            reader.Initialize();
            Assert.Equal(ToolType.BC600, reader.ToolType);
            Assert.Equal(new ushort[] { 2, 7 }, reader.Stations);
            reader.SelectedStation = 7;
            Assert.NotEmpty(reader.QualityLogValues);
            // Every logged value of station 7 must be 4100.
            Assert.All(reader.QualityLogValues, v => Assert.Equal(4100, v.QualityValue));
        }

        [Fact]
        public void QualityLoggerFileReaderRejectsATruncatedHeader()
        {
            string full = WriteTrend("full.trd", "01", RecorderToolType.Tool_PBT3, Record(1, 1));
            string cut = Path.Combine(m_dir, "cut.trd");
            // The first 60 bytes end inside the XML header, before its zero terminator, so
            // Initialize must throw InvalidOperationException.
            File.WriteAllBytes(cut, File.ReadAllBytes(full).Take(60).ToArray());
            Assert.Throws<InvalidOperationException>(() => new QualityLoggerFileReader(cut).Initialize());
        }

        [Fact]
        public void TrendControlShowsTheValuesOfAFileWhosePathHasCapitals()
        {
            // The trends viewer hands the control the file's own path; this one lies below "ToolBC600Tests…".
            string file = WriteTrend("Trend.qlg", "01", RecorderToolType.Tool_PBT3, Record(100, 3000), Record(110, 2500));
            // The path has capitals in both the folder and the file name, and the control must
            // still show both records' values.
            using (QualityLoggerControlNew control = new QualityLoggerControlNew())
            {
                control.Initialize();
                // Refreshed for station 1 with interval index 0, the automatic interval.
                control.RefreshData(file, 1, 0);
                Assert.Equal(new ushort[] { 3000, 2500 }, control.CurrentLoggerData.Select(v => v.QualityValue));
            }
        }

        [Fact]
        public void TrendControlTakesTheIntervalOfAFileReadBeforeWhenRefreshedWithTheAutomaticInterval()
        {
            // A 10 s trend file, then a 60 s one, then the first again, each refreshed with the automatic interval (index 0).
            string first = WriteTrend("First.qlg", "01", RecorderToolType.Tool_PBT3, Record(100, 3000));
            string second = WriteTrend("Second.qlg", "01", RecorderToolType.Tool_PBT3, Record(100, 3000));
            // ISO-8859-1 maps each byte to one char and back, so the binary records pass through
            // the string replace unchanged.
            Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
            // Only the header's ">10<" becomes ">60<", turning the 10 s TimeInterval into 60 s.
            File.WriteAllBytes(second, latin1.GetBytes(latin1.GetString(File.ReadAllBytes(second)).Replace(">10<", ">60<")));
            using (QualityLoggerControlNew control = new QualityLoggerControlNew())
            {
                List<uint> changes = new List<uint>();
                // Records each interval the control reports as changed.
                control.TimeIntervalChanged += (sender, e) => changes.Add(e.Object);
                control.Initialize();
                control.RefreshData(first, 1, 0);
                control.RefreshData(second, 1, 0);
                control.RefreshData(first, 1, 0);
                Assert.Equal(10, control.TimeIntervalSeconds);
                // Going back to the first file must report 10 again rather than keep 60.
                Assert.Equal(new uint[] { 10, 60, 10 }, changes);
            }
        }

        [Fact]
        public void TrendFileOpenedFromTheProjectTreeOffersItsStationsInTheViewersToolbar()
        {
            // Under Mono a tool strip merged into another is not merged again, so the station selector must reach the toolbar otherwise;
            // the file's stations, made by the viewer with the station defaults, are all listed as the recorded ones were in the test run.
            TorsaZoFile file = new TorsaZoFile(WriteTrend("Stations.qlg", "0011", RecorderToolType.Tool_PBT3, Record(100, 3000, 2500)));
            // The document info is cached by the factory, so finally closes the document and
            // removes it from the cache to keep later tests from reusing it.
            DocumentInfoFile info = DocumentInfoFileFactory.CreateDocumentInfoFile(file);
            try
            {
                info.OpenDocument();
                // The single viewer's toolbar must itself hold the combo box named tsCmbStations.
                ToolStripComboBox stations = info.DocumentControl.Viewers.Single().ToolStrip.Items.OfType<ToolStripComboBox>().Single(c => c.Name == "tsCmbStations");
                // Station list "0011" gives stations 2 and 3, after a leading entry whose Address
                // is null.
                Assert.Equal(new ushort?[] { null, 2, 3 }, stations.Items.Cast<StationInformation>().Select(s => s.Address));
            }
            finally
            {
                info.CloseDocument();
                DocumentInfoFileFactory.RemoveInfoFromCache(file);
            }
        }

        [Fact]
        public void StationsViewerShowsTheNetworkSummaryOnceTheInstallationMeasurementEnds()
        {
            // The BC-600's live document; the installation measurement's dialog starts and stops the quality scan.
            CoreTests.WithBc600Document(tool =>
            {
                // The stations viewer is picked by its type name.
                RecorderViewer viewer = (RecorderViewer)tool.DocumentInfo.DocumentControl.Viewers.Single(v => v.GetType().Name == "StationsViewerControl");
                // txtMinimumValue is private and read by reflection; it shows "-" while there is
                // no data.
                Control min = (Control)viewer.GetType().GetField("txtMinimumValue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewer);
                IRecorderChannel channel = tool.ToolRecorderChannels[TorsaZo.Configuration.Definitions.DEVICE_CHANNEL_TYPE.DP];
                channel.DDBResetPBT3Data(); // the viewer's network reset
                // After the reset, the on-demand refresh must show no minimum.
                viewer.RefreshRecorderDataOnDemand();
                Assert.Equal("-", min.Text);
                // One start and stop of signal quality is enough for the minimum, 4100, to appear
                // in "N0" format with the current culture's group separators.
                channel.StartSignalQuality(channel.CurrentMeasPoint.Id);
                channel.StopSignalQuality();
                Assert.Equal(4100.ToString("N0"), min.Text);
                // The Overview's threshold box set to 4500: the farthest station (4100) alone is below it.
                channel.SetQualityThreshold(4500);
                OverviewData overview = new OverviewData();
                channel.GetMainDiagViewData(overview, channel.CurrentMeasPoint.Id);
                Assert.Equal(TorsaZo.Resources.Translation.TxtNofMFormat(1, 4), overview.NumBellowThresholds.Value);
            });
        }

        [Fact]
        public void NetworkStateLineOffersTheMasterSimulatorOnlyWhileTheBusHasNoMaster()
        {
            // The BC-600's status line, fed from its channel as its timer does: the stand-in's segment with its
            // master, then (the stand-in's setting) without.
            WithConnectedBc600(tool =>
            {
                IRecorderChannel channel = tool.ToolRecorderChannels[DEVICE_CHANNEL_TYPE.DP];
                // UpdateNetworkStateData is private and is invoked by reflection with freshly
                // queried state, as the tool's timer would.
                MethodInfo update = typeof(BC600Tool).GetMethod("UpdateNetworkStateData", BindingFlags.NonPublic | BindingFlags.Instance);
                ToolStripLabel info = (ToolStripLabel)typeof(BC600Tool).GetField("tsLblStateMasterSimulatorInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tool);
                // With a master on the bus, the simulator label reads as not available.
                update.Invoke(tool, new object[] { channel.GetNetworkStateData() });
                Assert.Equal(TorsaZo.ToolBC600.Resources.Translation.BC6x0ToolNotAvailableTxt, info.Text);
                Environment.SetEnvironmentVariable("TORSAZO_SIM_NO_MASTER", "1");
                try
                {
                    // The state taken after the variable is set has no master, and the label
                    // switches to available.
                    update.Invoke(tool, new object[] { channel.GetNetworkStateData() });
                    Assert.Equal(TorsaZo.ToolBC600.Resources.Translation.BC6x0ToolAvailableTxt, info.Text);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("TORSAZO_SIM_NO_MASTER", null);
                }
            });
        }

        [Fact]
        public void OverviewWithoutARecorderChannelTakesItsDocumentWithItsMeasurementButtonsOff()
        {
            // An Overview that no recorder channel was assigned to, set up and shown, then given a document.
            TorsaZoFile file = new TorsaZoFile(WriteTrend("NoChannel.qlg", "01", RecorderToolType.Tool_PBT3, Record(100, 3000)));
            DocumentInfoFile info = DocumentInfoFileFactory.CreateDocumentInfoFile(file);
            // Removed from the cache at once; the viewer receives this info object directly below.
            DocumentInfoFileFactory.RemoveInfoFromCache(file);
            using (Form form = new Form())
            {
                OverviewViewerControl viewer = new OverviewViewerControl();
                // Initialize must succeed with no recorder channel assigned.
                Assert.True(viewer.Initialize());
                form.Controls.Add(viewer);
                // The form is shown before the document is set, so the viewer is created and
                // visible when it arrives.
                form.Show();
                // DocumentInfo is set by reflection through the base Viewer property.
                typeof(Viewer).GetProperty("DocumentInfo").SetValue(viewer, info, null);
                // Without a channel, both measurement buttons stay disabled after the document is
                // set.
                Assert.False(viewer.ToolStrip.Items.Find("tsBtnMasterSimulator", true).Single().Enabled);
                Assert.False(viewer.ToolStrip.Items.Find("tsBtnNewTestLocation", true).Single().Enabled);
            }
        }

        [Fact]
        public void TopologyStartRefusedByTheTesterLeavesTheListEditableAndTheMasterSimulatorRunning()
        {
            // The stand-in's segment without master; the tester's key gets the master simulator (0x04) but not the
            // topology (0x10), so the start is refused; the test takes the key's bit back.
            Environment.SetEnvironmentVariable("TORSAZO_SIM_NO_MASTER", "1");
            // The pop-up setting is saved, set to true, and restored in the outer finally together
            // with the variable.
            bool popUp = RecentData.Instance.ChechedPopUpTopology;
            RecentData.Instance.ChechedPopUpTopology = true;
            try
            {
                WithConnectedBc600(tool =>
                {
                    TopologyViewerControl viewer = tool.DocumentInfo.DocumentControl.Viewers.OfType<TopologyViewerControl>().Single();
                    IRecorderChannel channel = tool.ToolRecorderChannels[DEVICE_CHANNEL_TYPE.DP];
                    byte[] key = tool.DeviceDescriptor.LicenseInformation.Key;
                    // Only the master simulator bit is set, so the topology start below is
                    // refused.
                    key[1] = 0x04;
                    try
                    {
                        // The simulator is started first so the refused topology start can be seen
                        // leaving it running.
                        tool.StartMasterSimulator();
                        Assert.Equal(RunningMeasurement.MasterSimulator, channel.RunningMeasurement);
                        TopologyInformationHolder holder = (TopologyInformationHolder)Field(viewer, "m_topologyInfoHolder");
                        // Every station of the current topology point is made visible, so the
                        // start has stations to measure.
                        foreach (TopologyInformation station in holder.GetTopoInfo(channel.CurrentTopoMeasPoint.Id).TopologyInfoList.ItemList)
                        {
                            station.IsVisible = true;
                        }
                        // After the refused start, the list must be editable, refreshing must not
                        // be stopped and the simulator must still be the running measurement.
                        viewer.StartOnlineMeasurement();
                        Assert.True(((TopologyListEditorControl)Field(viewer, "topologiesListEditor")).IsEditable);
                        Assert.False((bool)Field(viewer, "m_isRefreshStopped"));
                        Assert.Equal(RunningMeasurement.MasterSimulator, channel.RunningMeasurement);
                    }
                    finally
                    {
                        // The simulator is stopped before the bit is cleared, even when an
                        // assertion failed.
                        tool.StopMasterSimulator();
                        key[1] = 0;
                    }
                });
            }
            finally
            {
                RecentData.Instance.ChechedPopUpTopology = popUp;
                Environment.SetEnvironmentVariable("TORSAZO_SIM_NO_MASTER", null);
            }
        }

        [Fact]
        public void TopologyStationOrderThatTheRecorderRefusesLeavesTheViewRefreshing()
        {
            // "Use station order" on the Topology tab while the tester's channel is gone (an unknown channel id).
            WithConnectedBc600(tool =>
            {
                TopologyViewerControl viewer = tool.DocumentInfo.DocumentControl.Viewers.OfType<TopologyViewerControl>().Single();
                object channel = tool.ToolRecorderChannels[DEVICE_CHANNEL_TYPE.DP];
                // m_channelID is private, read and replaced by reflection.
                FieldInfo id = channel.GetType().GetField("m_channelID", BindingFlags.NonPublic | BindingFlags.Instance);
                object realId = id.GetValue(channel);
                // AutoSortDistance is saved and restored in finally, together with the channel id.
                bool autoSort = TorsaZo.ToolBC600.Configuration.Definitions.StationViewerSettings.Instance.AutoSortDistance;
                // 0xFFFE is an id the recorder does not know, so the station order request fails
                // in the recorder.
                id.SetValue(channel, (ushort)0xFFFE);
                try
                {
                    TopologyInformationHolder holder = (TopologyInformationHolder)Field(viewer, "m_topologyInfoHolder");
                    // m_pbt3TopoInfo is filled so the click handler has topology data to work on.
                    viewer.GetType().GetField("m_pbt3TopoInfo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(viewer, holder.GetTopoInfo(((IRecorderChannel)channel).CurrentTopoMeasPoint.Id));
                    // The button's click handler is called directly, with a null sender.
                    viewer.GetType().GetMethod("btnUseStationOrder_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(viewer, new object[] { null, EventArgs.Empty });
                    // The failed request must not leave the view's refreshing stopped.
                    Assert.False((bool)Field(viewer, "m_isRefreshStopped"));
                }
                finally
                {
                    id.SetValue(channel, realId);
                    TorsaZo.ToolBC600.Configuration.Definitions.StationViewerSettings.Instance.AutoSortDistance = autoSort;
                }
            });
        }

        [Fact]
        public void TrendsSaveAsIsOfferedForTheCurrentFileOnlyWhileNoTrendRuns()
        {
            // The Trends tab of the live BC-600 with its current trend file; the trend needs the key's trend bit
            // (0x20), which the test gives and takes back.
            WithConnectedBc600(tool =>
            {
                QualityLoggerViewerControlNew viewer = tool.DocumentInfo.DocumentControl.Viewers.OfType<QualityLoggerViewerControlNew>().Single();
                IRecorderChannel channel = tool.ToolRecorderChannels[DEVICE_CHANNEL_TYPE.DP];
                ToolStripItem saveAs = viewer.ToolStrip.Items.Find("tsBtnMainSaveAsNetworkState", true).Single();
                string file = WriteTrend("Current.qlg", "01", RecorderToolType.Tool_PBT3, Record(100, 3000));
                FieldInfo current = typeof(QualityLoggerViewerControlNew).GetField("m_currentLogFilePath", BindingFlags.NonPublic | BindingFlags.Instance);
                // The viewer's current log path is set by reflection, and SetButtonState then
                // re-evaluates the toolbar.
                current.SetValue(viewer, file);
                viewer.SetButtonState();
                // With no trend running, Save As is offered for the current file.
                Assert.True(saveAs.Enabled);
                byte[] key = tool.DeviceDescriptor.LicenseInformation.Key;
                key[1] = 0x20;
                try
                {
                    PBT3LoggerParameters param = new PBT3LoggerParameters(DateTime.Now, tool, Path.Combine(m_dir, "running.qlg")) { TimeInterval = 1 };
                    param.Stations.Add(2);
                    // The running trend logs station 2 into a second file in the test folder.
                    channel.StartTrend(channel.CurrentMeasPoint.Id, param);
                    // The same current path is set again after the start, so a running trend is
                    // the only difference between the two checks.
                    current.SetValue(viewer, file);
                    viewer.SetButtonState();
                    Assert.False(saveAs.Enabled);
                }
                finally
                {
                    // The trend is stopped before the key bit is cleared, even on failure.
                    channel.StopTrend();
                    key[1] = 0;
                }
            });
        }

        /// <summary>The BC-600's live document, its tool connected to the default network as MainController.ConnectTool joins them.</summary>
        private static void WithConnectedBc600(Action<Tool> use)
        {
            // The tool is assigned to the default network and then connected; finally undoes both
            // in reverse order.
            CoreTests.WithBc600Document(tool =>
            {
                Network.NetworkDefault.AssignTool(tool);
                ToolsManager.Instance.ConnectTool(tool);
                try
                {
                    use(tool);
                }
                finally
                {
                    ToolsManager.Instance.DisconnectTool(null);
                    Network.NetworkDefault.AssignTool(null);
                }
            });
        }

        private static object Field(object owner, string name)
        {
            // Reads a private instance field by name. GetField returns null for an unknown name,
            // so a renamed field shows up as a NullReferenceException.
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void NetworkRendererMakesOneBarPerStationWithItsQuality()
        {
            NetworkDataImageRenderer renderer = new NetworkDataImageRenderer();
            // The address decorator lays the x axis out by station address.
            renderer.AddDecoratorXAxis(new DecoratorAddress(renderer));
            DecoratorQuality quality = new DecoratorQuality(renderer, QualityDisplayType.Squares);
            renderer.AddDecorator(quality);
            // Three visible stations, addresses 3, 7 and 12, with third argument 0.
            renderer.SetNetworkData(new List<StationInformation> { new StationInformation(3, "A", 0) { IsVisible = true }, new StationInformation(7, "B", 0) { IsVisible = true }, new StationInformation(12, "C", 0) { IsVisible = true } });
            // Quality data is given for station 3 alone, 2500.
            quality.SetData(new List<QualityDataPerDevice> { new QualityDataPerDevice(3, Quality(2500), new DiagTimeStamp()) });
            renderer.SetPreferedSize(new Size(600, 300));
            // Arranged only after the data and the preferred size are set.
            renderer.ArrangeGraphicElements();

            // Bars follow address order, left to right.
            Assert.Equal(new[] { 3, 7, 12 }, renderer.BarsDisplayOrder);
            Assert.True(renderer.Bars[3].Left < renderer.Bars[7].Left && renderer.Bars[7].Left < renderer.Bars[12].Left);
            Assert.Equal(2500f, quality.BarDecorators[3].Value);
            // Station 7 has no quality data, so its value is null rather than zero.
            Assert.Null(quality.BarDecorators[7].Value);
            Assert.NotNull(renderer.RenderImage());
        }

        [Fact]
        public void TopologyRendererLaysStationsOutByDistance()
        {
            TopologyRenderer renderer = new TopologyRenderer();
            renderer.Size = new Size(800, 300);
            // The third argument puts A at 30, B at 10 and C at 20.
            renderer.SetNetworkData(new CustomBindingList<StationInformation>(new List<StationInformation>
                { new StationInformation(1, "A", 30) { IsVisible = true }, new StationInformation(2, "B", 10) { IsVisible = true }, new StationInformation(3, "C", 20) { IsVisible = true } }),
                new CustomBindingList<MeasuringPointInformation>());

            List<Station> found = new List<Station>();
            // Every second pixel of the 800 by 300 area is probed, and each station hit is
            // recorded once.
            for (int y = 0; y < 300; y += 2)
            {
                for (int x = 0; x < 800; x += 2)
                {
                    Station station = renderer.GetElementAtPoint(new Point(x, y)) as Station;
                    if (station != null && !found.Contains(station))
                    {
                        found.Add(station);
                    }
                }
            }
            Assert.NotNull(renderer.Image);
            // Sorted by top then left, the addresses come out 2, 3, 1, the order of the distances
            // 10, 20, 30.
            Assert.Equal(new ushort?[] { 2, 3, 1 }, found.OrderBy(s => s.Top).ThenBy(s => s.Left).Select(s => s.StationInformation.Address));
        }

        private string Write(string name, string xml)
        {
            string path = Path.Combine(m_dir, name);
            // The XML declaration is put in front and the text written as UTF-8.
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + xml, Encoding.UTF8);
            return path;
        }

        /// <summary>
        /// A trend file: the XML header, its zero terminator, then the records.
        /// </summary>
        private string WriteTrend(string name, string stationList, RecorderToolType measuredData, params byte[][] records)
        {
            // Plain text ending in a NUL that separates the header from the binary records.
            // TimeInterval is always 10, and MeasuredData holds the enum value's name.
            string header = "<?xml version=\"1.0\"?><QualityLogger><Header><Version>2.10</Version></Header><StationList>" + stationList +
                "</StationList><TimeInterval>10</TimeInterval><MeasurementPoint>MP</MeasurementPoint><MeasuredData>" + measuredData + "</MeasuredData></QualityLogger>\0";
            string path = Path.Combine(m_dir, name);
            // The ASCII header bytes, then all records back to back.
            File.WriteAllBytes(path, Encoding.ASCII.GetBytes(header).Concat(records.SelectMany(r => r)).ToArray());
            return path;
        }

        /// <summary>
        /// A record: the time stamp (seconds, nanoseconds) and a 2-byte value per station.
        /// </summary>
        private static byte[] Record(uint seconds, params ushort[] values)
        {
            // Four bytes of seconds, four zero bytes of nanoseconds, then two bytes per value, in
            // the machine's byte order as BitConverter gives it.
            return BitConverter.GetBytes(seconds).Concat(new byte[4]).Concat(values.SelectMany(v => BitConverter.GetBytes(v))).ToArray();
        }

        private static QualityData Quality(ushort quality)
        {
            // All three quality values are set to the one value given, and the three counts are
            // zero.
            return new QualityData(quality, quality, new DiagTimeStamp(), quality, new DiagTimeStamp(), 0, 0, 0);
        }
    

        [Fact]
        public void UploadForm_BuildsItsColumns_AndReportsTheProgressOfAMeasurement()
        {
            // The recorder stand-in's BC-600 (board 0), as BC600Tool.ShowUploadDialog opens its dialog.
            var tool = new WrappersTests.DeviceTool(new DeviceDescriptor { DeviceId = DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB, BoardNumber = 0 });
            var recorderManager = RecordingTests.Manager;
            // The BC-600's upload manager from the shared recorder manager, cast to the
            // Measurement type the view model takes.
            var manager = (IUploadManager<Measurement>)recorderManager.GetUploadManager(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB);
            using (var form = new BC600UploadMeasurementsForm(new BC600UploadMeasurementViewModel(tool, manager)))
            {
                form.Show();
                // DoEvents lets the shown form bind its grid before columns and rows are read.
                Application.DoEvents();
                var grid = (DataGridView)typeof(BC600UploadMeasurementsForm).GetField("dgvMeasurements", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

                // The Network column must be a delegate selection column over Measurement.
                Assert.IsType<DataGridViewColumnDelegateSelection<Measurement>>(grid.Columns["Network"]);
                // The first row must be bound to a Measurement.
                var first = (Measurement)grid.Rows[0].DataBoundItem;
                // UpdateProgress is generic, so it is closed over Measurement before being
                // invoked.
                MethodInfo progress = typeof(BC600UploadMeasurementsForm).GetMethod("UpdateProgress", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(typeof(Measurement));
                // At 50 percent for the first measurement, the returned text must contain its
                // name.
                Assert.Contains(first.Name, (string)progress.Invoke(form, new object[] { 50, first }));

                // An upload that fails (the tester stops answering) shows its error and unlocks the grid.
                grid.ReadOnly = true;
                // The completion handler is declared on the generic base form, not on the BC-600
                // form.
                MethodInfo completed = typeof(UploadMeasurementsForm<Measurement>).GetMethod("bkgWorkerUpload_RunWorkerCompleted", BindingFlags.NonPublic | BindingFlags.Instance);
                // Completion with a TimeoutException as its error and cancelled false.
                completed.Invoke(form, new object[] { null, new System.ComponentModel.RunWorkerCompletedEventArgs(null, new TimeoutException("The tester does not answer."), false) });
                // The grid, made read-only just before, must be unlocked again after the error.
                Assert.False(grid.ReadOnly);
            }
        }
    }
}
