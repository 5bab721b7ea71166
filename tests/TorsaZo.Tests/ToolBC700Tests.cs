/*
 * Exercises the BC-700 tool against files written on the fly and the devices that
 * RecordingTests.Manager lists. Cable logger files are built as an ASCII XML header ended by a NUL
 * byte and followed by 165-byte binary records, then read back through CableResultControl and the
 * cable reports. Signal levels, the PA signal level report, the network download checks and the
 * upload measurements form and view model are driven through DeviceTool or ConnectingTool wrapped
 * around the manager's BC-700. Tests that need a project create one in the temporary folder with
 * CreateTempProject, and they delete it and dispose their channels in finally blocks.
 */
extern alias core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using core::TorsaZo.Core;
using core::TorsaZo.Core.DownloadMeasurements;
using core::TorsaZo.Core.Recorder;
using core::TorsaZo.Core.Recorder.SignalLevelData;
using core::TorsaZo.Core.Reports;
using core::TorsaZo.Core.UploadMeasurements;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.ToolBC700.Reports;
using TorsaZo.ToolBC700.UploadMeasurements;
using TorsaZo.ToolBC700.Viewers.Cable;
using TorsaZo.ToolBC700.Viewers.Network;
using TorsaZo.Wrappers.DownloadMeasurements;
using TorsaZo.Wrappers.Recorder;
using TorsaZo.Wrappers.UploadMeasurements;
using Xunit;

namespace TorsaZo.Tests
{
    public class ToolBC700Tests
    {
        /// <summary>
        /// Header XML whose SegmentName the tests read back; WriteCableFile writes it followed by a
        /// NUL byte, and the records start right behind that byte.
        /// </summary>
        private const string CABLE_HEADER = "<?xml version=\"1.0\"?><CableLogger><Header><ProjectName>P</ProjectName>" +
            "<NetworkName>N</NetworkName><SegmentName>Seg 1</SegmentName></Header><MeasuredData>Tool_BC_700_PB_PA</MeasuredData></CableLogger>";

        /// <summary>
        /// One 165-byte cable test record; the RTC is 2024-month-05 10:15:30.
        /// </summary>
        private static byte[] CableRecord(byte month, float cableLength)
        {
            // Fields go out in order through BinaryWriter's little-endian encoding and add up to 9
            // + 2 + 2 + 3 + 5 + 1 + 4 + 4 + 2 + 1 + 31 + 1 + 4 + 2 + 30 + 64 = 165 bytes, the size
            // that a truncated record must fall short of.
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            // Only the month byte varies between records, so a test can make the RTC date invalid
            // by passing month 13.
            writer.Write(new byte[] { 1, 0, 30, 15, 10, 0, 5, month, 24 });
            writer.Write((short)1); writer.Write((short)2); writer.Write(new byte[] { 6, 3, 4 });
            writer.Write(new byte[] { 2, 1, 0, 0, 1 });
            // Open summary: the damage type, the cable length the tests compare, then 12.5, an
            // impedance of 150, and the flag that makes the report show the length as "- m".
            writer.Write((byte)DamageType.BREAK_A); writer.Write(cableLength); writer.Write(12.5f); writer.Write((ushort)150);
            writer.Write((byte)CT_FLAGS.DONT_SHOW_CABLE_LENGTH); writer.Write(new byte[31]);
            // Terminator summary: error CTERR_WRONG_TERM with additional info 1, both checked by
            // the first test.
            writer.Write((byte)TermError.CTERR_WRONG_TERM); writer.Write(3f); writer.Write((ushort)1); writer.Write(new byte[30]);
            writer.Write(new byte[64]);
            return stream.ToArray();
        }

        private static string WriteCableFile(string path, params byte[][] records)
        {
            // File.Create overwrites an existing file, so a fixed path can be reused from one run
            // to the next.
            using (FileStream file = File.Create(path))
            {
                byte[] header = Encoding.ASCII.GetBytes(CABLE_HEADER + "\0");
                file.Write(header, 0, header.Length);
                foreach (byte[] record in records)
                {
                    file.Write(record, 0, record.Length);
                }
            }
            return path;
        }

        private static CableLoggerFileReader ReadCableFile(params byte[][] records)
        {
            // The file is deleted as soon as LoadCableFile returns, so the returned reader must
            // already hold everything the tests assert.
            string path = WriteCableFile(Path.GetTempFileName(), records);
            CableLoggerFileReader reader = new CableResultControl().LoadCableFile(path);
            File.Delete(path);
            return reader;
        }

        [Fact]
        public void CableFile_KeepsTheLastWholeRecord_AndDropsATruncatedOne()
        {
            // 100 bytes is less than one 165-byte record, so this third record is incomplete and
            // must be dropped.
            byte[] truncated = new byte[100];
            Array.Copy(CableRecord(7, 300f), truncated, truncated.Length);
            // With the month-3 and month-4 records whole and the third cut off, the result is the
            // month-4 record: date 2024-04-05 10:15:30 and length 200.
            CableLoggerFileReader reader = ReadCableFile(CableRecord(3, 100f), CableRecord(4, 200f), truncated);

            Assert.Equal(ToolType.BC700, reader.ToolType);
            Assert.Equal("Seg 1", reader.LoggerFileHeader.Header.SegmentName);
            CableTestResult result = reader.CableTestResult;
            Assert.Equal(new DateTime(2024, 4, 5, 10, 15, 30), result.StartTime);
            Assert.Equal(200f, result.OpenSummary.fCableLength);
            Assert.Equal(CT_FLAGS.DONT_SHOW_CABLE_LENGTH, result.OpenSummary.u8Flags);
            // The DONT_SHOW_CABLE_LENGTH flag makes the report show "- m" instead of the stored
            // length of 200.
            Assert.Equal("- m", new CablesReportData(reader).Length);
            Assert.Equal(150, result.OpenSummary.u16Impedance);
            Assert.Equal(TermError.CTERR_WRONG_TERM, result.TermSummary.eTerminatorError);
            Assert.Equal(1, result.TermSummary.u16AdditionalInfo);
            Assert.True(result.Status.bPassed);
        }

        [Fact]
        public void CableFile_StopsReadingAtABadRtcDate()
        {
            // Month 13 is no valid date, so reading stops at the second record: the month-3 record
            // with length 100 stays the result, and the later month-4 record is never taken.
            CableLoggerFileReader reader = ReadCableFile(CableRecord(3, 100f), CableRecord(13, 200f), CableRecord(4, 300f));

            Assert.Equal(100f, reader.CableTestResult.OpenSummary.fCableLength);
        }

        [Fact]
        public void CableAttachment_ReportsEachSelectedCableFile()
        {
            // The path is a fixed name in the temporary folder; both attachments below wrap this
            // same file.
            string path = WriteCableFile(Path.Combine(Path.GetTempPath(), "CableAttachment.cpb"), CableRecord(4, 200f));
            AttachmentInfo cable = new AttachmentInfo(new TorsaZoFile(path));
            cable.IsSelected = true;
            AttachmentInfo other = new AttachmentInfo(new TorsaZoFile(path));

            // Only the selected attachment yields a row, and that row is numbered 1 even though it
            // is second in the list.
            ReportDataSettings settings = new CableAttachment().GetReportSettings(new List<AttachmentInfo> { other, cable });
            File.Delete(path);

            Assert.Equal("CablesAttachReportData", settings.DataSourceName);
            CablesAttachReportData row = Assert.Single((CablesAttachReportData[])settings.DataSourceValue);
            Assert.Equal(1, row.Position);
            Assert.Equal("Seg 1", row.SegmentName);
        }

        private static SignalData Signal(ushort level, byte jitter)
        {
            DiagTimeStamp time = new DiagTimeStamp();
            // The one level fills all three level arguments and the one jitter fills both jitter
            // arguments, with an empty DiagTimeStamp for every time field.
            return new SignalData(level, level, level, time, time, Polarity.Normal, 0, 0, 0, jitter, time, jitter, time);
        }

        [Fact]
        public void SignalLevel_IsJudgedAgainstTheLimits_ThenTheJitter()
        {
            // With 12, 200 and 1000 as the last arguments, the cases show both level bounds
            // inclusive: 199 and 1001 give ERROR, while 200 and 1000 give OK.
            Assert.Equal(STATUSTYPES.ERROR, BarDecoratorLevel.GetDeviceStatePhyPAInfo(Signal(199, 5), 12, 200, 1000));
            Assert.Equal(STATUSTYPES.OK, BarDecoratorLevel.GetDeviceStatePhyPAInfo(Signal(200, 12), 12, 200, 1000));
            // A jitter of 255 at the upper level bound still gives OK.
            Assert.Equal(STATUSTYPES.OK, BarDecoratorLevel.GetDeviceStatePhyPAInfo(Signal(1000, 255), 12, 200, 1000));
            Assert.Equal(STATUSTYPES.ERROR, BarDecoratorLevel.GetDeviceStatePhyPAInfo(Signal(1001, 5), 12, 200, 1000));
            Assert.Equal(STATUSTYPES.WARNING, BarDecoratorLevel.GetDeviceStatePhyPAInfo(Signal(600, 13), 12, 200, 1000));
            Assert.Equal(STATUSTYPES.UNKNOWN, BarDecoratorLevel.GetDeviceStatePhyPAInfo(Signal(65535, 5), 12, 200, 1000));
        }

        [Fact]
        public void SignalLevelReport_FillsItsDatasetsFromTheChannel_JudgedAgainstItsThresholds()
        {
            // The recorder stand-in's BC-700 PA channel, its stations at levels 800, 780, 745 and 710.
            DeviceDescriptor bc700 = RecordingTests.Manager.GetDevicesList().Single(d => d.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB);
            Tool tool = new WrappersTests.DeviceTool(bc700);
            // Opens the PA channel of the manager's BC-700; the channel is disposed in the finally
            // block.
            IRecorderChannel channel = RecordingTests.Manager.GetRecorderChannel(tool, bc700.DeviceId, bc700.BoardNumber, (ushort)DEVICE_CHANNEL_TYPE.PA, false);
            try
            {
                channel.Network = new Network(null) { Name = "Line1" };
                channel.ChannelDefinition = TorsaZoConfiguration.Core.GetChannelDefinition(DEVICE_CHANNEL_TYPE.PA);
                channel.RefreshChannelData();
                // Limits of 200 to 760 put the stations at 800 and 780 above the upper bound and
                // those at 745 and 710 inside it, hence the ERROR, ERROR, OK, OK evaluations
                // asserted below.
                channel.SetCriticalThresholdsPA(new CriticalThresholdsPA { LowerACThreshold = 200, UpperACThreshold = 760, CritJitterThreshold = 255 });
                SignalLevelSettingsControl control = new SignalLevelSettingsControl();
                control.ReportInfo = new ReportInfoOnline(channel, true, tool);
                // The test requires Initialize to report success before any subreports are added.
                Assert.True(control.Initialize());
                ReportDataSettings settings = new ReportDataSettings(new List<DataSourceInfo>(), control.ReportInfo, null);

                // Three subreports are expected in a fixed order: the report data, one row per
                // station, and a single measuring-point row whose signal level image is not empty.
                control.AddSubreportsDataSettings(settings);

                Assert.Equal(new[] { "SignalLevelReportData", "SignalLevelDataStationByMesPoints", "SignalLevelDataMesPoints" },
                    settings.Subreports.Select(s => s.DataSourceName));
                // The error text comes from the BC-700 tool's resources and the OK text from the
                // common ones.
                string error = TorsaZo.ToolBC700.Resources.Translation.RepParamEvaluation_ERR;
                string ok = TorsaZo.Common.Resources.Translation.RepParamEvaluation_OK;
                Assert.Equal(new[] { error, error, ok, ok },
                    ((SignalLevelDataStationByMesPoints[])settings.Subreports[1].DataSourceValue).Select(r => r.SignalEvaluation));
                Assert.NotEmpty(Assert.Single((SignalLevelDataMesPoints[])settings.Subreports[2].DataSourceValue).SignalLevelImg);
            }
            finally
            {
                channel.Dispose();
            }
        }

        // A project in the temporary folder, as the new project page puts one on disk.
        private static Project CreateTempProject(string prefix)
        {
            Project project = new Project();
            project.BeginEdit();
            project.PathProject = Path.GetTempPath();
            // The name takes eight hex characters of a new GUID, so repeated runs get distinct
            // project folders.
            project.Name = prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
            project.EndEdit();
            // Fails the test at once if the folder could not be created; callers remove it with
            // DeleteProjectOnFileSystem.
            Assert.True(ProjectsManager.Instance.CreateProjectOnFileSystem(project));
            return project;
        }

        [Fact]
        public void NetworkDownload_RefusesOverLongNames_AndDuplicateTestLocations()
        {
            // As BC700Tool.LoadNetworkToDevice checks a network against the stand-in's BC-700.
            DeviceDescriptor bc700 = RecordingTests.Manager.GetDevicesList().Single(d => d.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB);
            Tool tool = new WrappersTests.DeviceTool(bc700);
            // The download manager for the BC-700's device id is cast to the DeviceNetwork manager
            // that the view model takes.
            var viewModel = new BC700DownloadDeviceNetworksViewModel(tool,
                (IDownloadManager<DeviceNetwork>)RecordingTests.Manager.GetDownloadManager(bc700.DeviceId));
            Assert.NotNull(Network.NetworkDefault);
            var names = new List<DeviceNetwork>();

            // "Line with a long name" is refused with WrongName, and one NW entry is added to
            // names.
            Assert.Equal(NetDeviceErrors.WrongName, viewModel.VerifyNetworkNames(tool, new Network(null) { Name = "Line with a long name" }, names));
            Assert.Equal(DeviceObjType.NW, Assert.Single(names).DevObjType);

            // Two of the three test locations in the network's last snapshot share a name.
            Project project = CreateTempProject("Download");
            // A DP channel supplies the measuring point names whose saved snapshot the check reads
            // back.
            IRecorderChannel live = RecordingTests.Manager.GetRecorderChannel(tool, bc700.DeviceId, bc700.BoardNumber, (ushort)DEVICE_CHANNEL_TYPE.DP, false);
            try
            {
                Network network = new Network(project) { Name = "Line1" };
                project.AddNetwork(network);
                live.Network = network;
                live.SetMeasuringInformationList(new List<MeasuringPointInformation>
                    { new MeasuringPointInformation(1, "Pump"), new MeasuringPointInformation(2, "Tank"), new MeasuringPointInformation(3, "Pump") });
                ((IRecorderChannelDiagnose)live).SaveSnapshotAs(network.UploadFilePath, tool, true);
                // names is cleared before each check, because every check adds its offending entry
                // to the list.
                names.Clear();

                // Saving overwrote the network's upload file, so the check sees this snapshot;
                // points 1 and 3 named Pump are reported as one TL entry.
                Assert.Equal(NetDeviceErrors.DuplicatedTestLocs, viewModel.VerifyNetworkNames(tool, network, names));
                Assert.Equal(DeviceObjType.TL, Assert.Single(names).DevObjType);

                // Two test locations that share the network's only name.
                live.SetMeasuringInformationList(new List<MeasuringPointInformation>
                    { new MeasuringPointInformation(1, "Pump"), new MeasuringPointInformation(2, "Pump") });
                ((IRecorderChannelDiagnose)live).SaveSnapshotAs(network.UploadFilePath, tool, true);
                names.Clear();

                // The second snapshot replaced the first, and its two points named Pump are again
                // reported as duplicates.
                Assert.Equal(NetDeviceErrors.DuplicatedTestLocs, viewModel.VerifyNetworkNames(tool, network, names));
            }
            finally
            {
                live.Dispose();
                // The temporary project is removed even when an assertion fails.
                ProjectsManager.Instance.DeleteProjectOnFileSystem(project);
            }
        }

        [Fact]
        public void UploadForm_BuildsItsColumns_AndReportsTheProgressOfAMeasurement()
        {
            // The recorder stand-in's BC-700 (board 1), as BC700Tool.ShowUploadDialog opens its dialog.
            var tool = new WrappersTests.DeviceTool(new DeviceDescriptor { DeviceId = DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB, BoardNumber = 1 });
            var recorderManager = RecordingTests.Manager;
            var manager = (IUploadManager<BC700Measurement>)recorderManager.GetUploadManager(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB);
            using (var form = new BC700UploadMeasurementsForm(new BC700UploadMeasurementViewModel(tool, manager)))
            {
                form.Show();
                // DoEvents lets the shown form process its load messages, so the grid has its
                // columns and rows before the assertions run.
                Application.DoEvents();
                // The grid is a private field and is read by reflection, so renaming
                // dgvMeasurements breaks this test.
                var grid = (DataGridView)typeof(BC700UploadMeasurementsForm).GetField("dgvMeasurements", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

                Assert.IsType<DataGridViewColumnDelegateSelection<BC700Measurement>>(grid.Columns["TestLocation"]);
                Assert.IsType<DataGridViewComboBoxColumnAction>(grid.Columns["Action"]);
                var first = (BC700Measurement)grid.Rows[0].DataBoundItem;
                Assert.Equal(first.SegmentName, grid.Rows[0].Cells["SegmentName"].Value);
                // UpdateProgress is a private generic method, so it is closed over
                // BC700Measurement before Invoke; called with 50 and the first measurement, its
                // text must contain that measurement's name.
                MethodInfo progress = typeof(BC700UploadMeasurementsForm).GetMethod("UpdateProgress", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(typeof(BC700Measurement));
                Assert.Contains(first.Name, (string)progress.Invoke(form, new object[] { 50, first }));
            }
        }

        [Fact]
        public void UploadForm_ActionChosenInARowsList_IsTheMeasurementsAction()
        {
            // Copy and delete chosen in the action list of the stand-in BC-700's quick measurement, then the cell left.
            var tool = new WrappersTests.DeviceTool(new DeviceDescriptor { DeviceId = DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB, BoardNumber = 1 });
            var viewModel = new BC700UploadMeasurementViewModel(tool,
                (IUploadManager<BC700Measurement>)RecordingTests.Manager.GetUploadManager(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB));
            using (var form = new BC700UploadMeasurementsForm(viewModel))
            {
                form.Show();
                var grid = (DataGridView)typeof(BC700UploadMeasurementsForm).GetField("dgvMeasurements", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // Picks the first row bound to a quick measurement.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => ((BC700Measurement)r.DataBoundItem).Type == MeasurementType.Quick);
                grid.CurrentCell = row.Cells["Action"];
                // BeginEdit(true) opens the Action cell's combo box editor, and the code sets
                // index 1 in it directly, as a user's choice would.
                grid.BeginEdit(true);
                ((ComboBox)grid.EditingControl).SelectedIndex = 1;
                // EndEdit commits the cell, after which the bound measurement's Action must be
                // ImportDelete.
                grid.EndEdit();

                Assert.Equal(MeasurementActionType.ImportDelete, ((BC700Measurement)row.DataBoundItem).Action);
            }
        }

        [Fact]
        public void UploadForm_NetworkChosenInARow_IsTheNetworkTheMeasurementUploadsInto()
        {
            // The stand-in BC-700's quick measurement, to be copied to the PC: a project's network
            // chosen in the dialog its network cell opens.
            var tool = new WrappersTests.DeviceTool(new DeviceDescriptor { DeviceId = DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB, BoardNumber = 1 });
            var viewModel = new BC700UploadMeasurementViewModel(tool,
                (IUploadManager<BC700Measurement>)RecordingTests.Manager.GetUploadManager(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB));
            Project project = CreateTempProject("Upload");
            // Line1 in the temporary project is the network that the dialog is made to return.
            Network network = new Network(project) { Name = "Line1" };
            project.AddNetwork(network);
            try
            {
                using (var form = new BC700UploadMeasurementsForm(viewModel))
                using (var choose = new Timer { Interval = 100 })
                {
                    form.Show();
                    var grid = (DataGridView)typeof(BC700UploadMeasurementsForm).GetField("dgvMeasurements", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => ((BC700Measurement)r.DataBoundItem).Type == MeasurementType.Quick);
                    ((BC700Measurement)row.DataBoundItem).Action = MeasurementActionType.Import;
                    grid.Refresh();
                    // Clicking the network cell shows SimpleNetworkAssignmentForm modally and
                    // blocks the click call; the timer fires inside that dialog's message loop,
                    // and setting DialogResult closes the dialog so the click returns.
                    choose.Tick += (sender, e) =>
                    {
                        // Stopped first, so the handler runs only once.
                        choose.Stop();
                        var dialog = Application.OpenForms.OfType<core::TorsaZo.Core.Forms.SimpleNetworkAssignmentForm>().Single();
                        dialog.Network = network;
                        dialog.DialogResult = DialogResult.OK;
                    };
                    choose.Start();
                    // DataGridViewCell.OnMouseClick is protected, so the left click at (5, 5) is
                    // delivered by reflection.
                    typeof(DataGridViewCell).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(row.Cells["NetworkName"],
                        new object[] { new DataGridViewCellMouseEventArgs(row.Cells["NetworkName"].ColumnIndex, row.Index, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });

                    // The bound measurement must hold the very Network instance that the dialog
                    // returned, not just a network with the same name.
                    Assert.Same(network, ((BC700Measurement)row.DataBoundItem).Network);
                    // With its network chosen, AllMeasurementsValid returns -1, the same value
                    // ImportIntoANetwork requires before it uploads.
                    Assert.Equal(-1, viewModel.AllMeasurementsValid());
                }
            }
            finally
            {
                ProjectsManager.Instance.DeleteProjectOnFileSystem(project);
            }
        }

        [Fact]
        public void Upload_CableTestCopiedToANetwork_IsWrittenIntoItsCablesFolder()
        {
            // The stand-in BC-700's cable test, copied to a project's network chosen in its row, as
            // Start checks and uploads it; the tester keeps it only with the cable test feature.
            ImportIntoANetwork("Cable", MeasurementType.Cable, 0x02, cable =>
                Assert.True(File.Exists(Path.Combine(cable.Network.CablesDirectory.DirectoryInfo.FullName, cable.UploadFileName))));
        }

        [Fact]
        public void Upload_TrendImportedIntoANetwork_IsWrittenIntoItsTrendsFolderWithTheStationsQualities()
        {
            // The stand-in BC-700's trend (two hours from 8:00), imported into a project's network
            // as Start uploads it; the tester keeps it only with the trend feature. The trends
            // viewer's reader reads the file back.
            ImportIntoANetwork("Trend", MeasurementType.Trend, 0x20, trend =>
            {
                var reader = new TorsaZo.ToolBC600.Viewers.Network.QualityLoggerFileReader(
                    Path.Combine(trend.Network.TrendsDirectory.DirectoryInfo.FullName, trend.UploadFileName));
                // Initialize returns 10 for this file; stations 2, 3, 5 and 7 are listed, and
                // station 7 holds 720 values, all of quality 4100.
                Assert.Equal(10, reader.Initialize());
                Assert.Equal(new ushort[] { 2, 3, 5, 7 }, reader.Stations);
                // Selecting station 7 makes QualityLogValues hold that station's values.
                reader.SelectedStation = 7;
                Assert.Equal(720, reader.QualityLogValues.Count);
                Assert.All(reader.QualityLogValues, v => Assert.Equal(4100, v.QualityValue));
            });
        }

        /// <summary>
        /// Uploads the stand-in BC-700's stored measurement of a kind into network Line1 of a new
        /// project, with the feature the kind needs given to the tester's key and taken back.
        /// </summary>
        private static void ImportIntoANetwork(string name, MeasurementType type, byte feature, Action<BC700Measurement> check)
        {
            DeviceDescriptor bc700 = RecordingTests.Manager.GetDevicesList().Single(d => d.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB);
            // ConnectingTool is used here instead of DeviceTool, and Connect is called inside the
            // try block.
            var tool = new WrappersTests.ConnectingTool(bc700);
            Project project = CreateTempProject(name);
            project.AddNetwork(new Network(project) { Name = "Line1" });
            byte[] key = bc700.LicenseInformation.Key;
            // The feature byte goes into index 1 of the key array that the descriptor returns; the
            // finally block sets the same byte back to 0.
            key[1] = feature;
            try
            {
                tool.Connect();
                var viewModel = new BC700UploadMeasurementViewModel(tool, (IUploadManager<BC700Measurement>)RecordingTests.Manager.GetUploadManager(bc700.DeviceId));
                // Takes the first active stored measurement of the kind; First throws if the
                // device holds none.
                BC700Measurement measurement = viewModel.Measurements.First(m => m.Type == type && m.IsActive);
                // Project and network are given by name, as a row filled in by the user would give
                // them.
                measurement.ProjectName = project.Name;
                measurement.NetworkName = "Line1";
                measurement.Action = MeasurementActionType.Import;

                Assert.Equal(-1, viewModel.AllMeasurementsValid());
                // StartUpload is called directly on the test thread, with a progress-reporting
                // BackgroundWorker and a DoWorkEventArgs without an argument, so check runs only
                // after it returns.
                viewModel.StartUpload(new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true }, new System.ComponentModel.DoWorkEventArgs(null));
                check(measurement);
            }
            finally
            {
                // Clears the feature again even when an assertion fails, then removes the project.
                key[1] = 0;
                ProjectsManager.Instance.DeleteProjectOnFileSystem(project);
            }
        }
    }
}
