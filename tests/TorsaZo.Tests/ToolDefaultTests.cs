/*
 * xUnit tests that drive the ToolDefault viewers and settings through real files and Windows Forms
 * controls. The settings tests copy shipped configuration files into place and put back any custom
 * frame viewer settings the user already had. The recording tests build a small binary recording
 * with WriteRecording, open it with OpenRecording, and read it through a RecorderChannel and a
 * FramesBuffer. The UI tests find child controls by name and reach non-public handlers and fields
 * by reflection, so renaming those members breaks these tests at run time, not at compile time.
 * Temp files get Guid names.
 */
extern alias core;

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using core::TorsaZo.Core;
using core::TorsaZo.Core.CustomEventArgs;
using core::TorsaZo.Core.Recorder;
using Recording;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Wrappers.Recorder;
using TorsaZo.ToolDefault.Configuration.Definitions;
using TorsaZo.ToolDefault.Controls;
using TorsaZo.ToolDefault.Settings;
using TorsaZo.ToolDefault.Viewers;
using Xunit;

namespace TorsaZo.Tests
{
    /// <summary>
    /// By default xUnit runs the tests of one class one after another, which matters here because
    /// two tests read, delete and rewrite the same custom frame viewer settings file.
    /// </summary>
    public class ToolDefaultTests
    {
        [Fact]
        public void FrameViewerSettings_SaveWritesTheCustomFile_LoadPrefersIt_LoadDefaultReadsTheShippedOne()
        {
            string defaultFile = SettingsConfiguration.DefaultFrameViewerFile;
            string customFile = SettingsConfiguration.CustomFrameViewerFile;
            Directory.CreateDirectory(Path.GetDirectoryName(defaultFile));
            // True when the test itself creates the default file, so the finally block removes it
            // again; an existing default file is simply overwritten by the copy below.
            bool ownDefault = !File.Exists(defaultFile);
            // the user's own settings, if the program has saved some on this machine, are put back
            string userSettings = File.Exists(customFile) ? File.ReadAllText(customFile) : null;
            // With the custom file gone, the first Load has only the default file to read, so the
            // values checked next come from the shipped copy.
            File.Delete(customFile);
            try
            {
                File.Copy(ConfigurationTests.ShippedData("config", "FrameViewerSettings.cfg"), defaultFile, true);
                FrameViewerSettings.Load();
                RowStyleSettings diagnosis = FrameViewerSettings.Instance.GetRowStyleSettings(RowType.ServiceDP).Single(s => s.StyleName == "DIAGNOSIS");
                // ARGB integers are compared because Color equality also compares how the colour
                // was made, so FromArgb(255, 0, 0) and a named red would not be equal.
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), diagnosis.ForeColor.ToArgb());
                Assert.Equal("default.fil", FrameViewerSettings.Instance.RecordingSettings.LastUsedFiles.DisplayFilter);

                diagnosis.BackColor = Color.Yellow;
                FrameViewerSettings.Instance.IsHexadecimalDisplay = true;
                // Save writes the changed instance to the custom file, and the following Load
                // prefers that file, so the yellow back colour and the hexadecimal flag survive
                // the round trip.
                FrameViewerSettings.Save();
                FrameViewerSettings.Load();
                Assert.True(FrameViewerSettings.Instance.IsHexadecimalDisplay);
                Assert.Equal(Color.Yellow.ToArgb(), FrameViewerSettings.Instance.GetRowStyleSettings(RowType.ServiceDP).Single(s => s.StyleName == "DIAGNOSIS").BackColor.ToArgb());

                // LoadDefault reads the shipped file even though a custom one now exists, which is
                // why the hexadecimal flag reads false again.
                FrameViewerSettings.LoadDefault();
                Assert.False(FrameViewerSettings.Instance.IsHexadecimalDisplay);
                Assert.Empty(FrameViewerSettings.Instance.GetRowStyleSettings((RowType)7));
            }
            finally
            {
                // The custom file written by Save is removed first; the user's text, if there was
                // any, is then written back unchanged.
                File.Delete(customFile);
                if (userSettings != null)
                {
                    File.WriteAllText(customFile, userSettings);
                }
                if (ownDefault)
                {
                    File.Delete(defaultFile);
                }
            }
        }

        [Fact]
        public void DiagnoseViewerData_FromTheShippedSettings_HoldsThePropertiesTheViewerFills()
        {
            // The viewer writes these by key; one missing ended the program when a snapshot or tester opened.
            File.Copy(ConfigurationTests.ShippedData("config", "DiagnoseViewerSettings.cfg"), SettingsConfiguration.DefaultDiagnoseViewerFile, true);
            // The shipped file is copied and loaded before the data object is built; the asserts
            // then probe each of its tables by key.
            DiagnoseViewerSettings.LoadDefault();
            DiagnoseViewerData data = new DiagnoseViewerData();
            Assert.NotNull(data.SegmentInfo["SI_RESTART_COUNTER"]);
            Assert.NotNull(data.SegmentErrorFrames["SE_WRONG_SDR_COUNTER"]);
            Assert.NotNull(data.MasterInfo["MI_IDLE_TIME_2"]);
            Assert.NotNull(data.SlaveInfo["SLI_LAST_STATION_DELAY"]);
            Assert.NotNull(data.SlaveCyclicIO["SLCIO_OUTPUT_TIME_STAMP"]);
            Assert.NotNull(data.SlaveAcyclicIO["SLACIO_WRITE_RES_TIME_STAMP"]);
            Assert.NotNull(data.SlaveStatistics["SLS_STATE_DIAG2_COUNTER"]);
        }

        [Fact]
        public void Bookmarks_NextAndPrevious_WrapAroundInCreationOrder_AndSkipDeletedOnes()
        {
            FrameViewerBookmarks bookmarks = new FrameViewerBookmarks();
            // With no bookmarks yet, asking for the next one gives null rather than a position.
            Assert.Null(bookmarks.GetNextBookmarkFramePosition(1));
            foreach (int position in new[] { 30, 10, 20 })
            {
                bookmarks.CreateBookmark(position);
            }

            // Bookmarks are kept in creation order 30, 10, 20; from 30, Next gives 10 and Previous
            // wraps round to the last created, 20. The expected 20 also shows the Next query left
            // the current bookmark on 30.
            bookmarks.UpdateCurrentBookmark(30);
            Assert.Equal(10, bookmarks.GetNextBookmarkFramePosition(1));
            Assert.Equal(20, bookmarks.GetNextBookmarkFramePosition(-1));

            // After 10 is deleted the order is 30, 20, so Next from 30 now gives 20 and two
            // bookmarks remain.
            bookmarks.DeleteBookmark(10);
            bookmarks.UpdateCurrentBookmark(30);
            Assert.Equal(20, bookmarks.GetNextBookmarkFramePosition(1));
            Assert.Equal(2, bookmarks.Count);

            // The current (last created) one deleted and the others disabled: the first is found, not a hang.
            bookmarks.CreateBookmark(40);
            bookmarks.DeleteBookmark(40);
            bookmarks.DisableAll();
            // The search runs on a task with a five-second wait, so a loop that never ends fails
            // the assert instead of stopping the test run; the expected answer is 30, the first
            // one created.
            System.Threading.Tasks.Task<int?> next = System.Threading.Tasks.Task.Run(() => bookmarks.GetNextBookmarkFramePosition(1));
            Assert.True(next.Wait(5000));
            Assert.Equal(30, next.Result);
        }

        [Fact]
        public void SlaveStatesLog_SkipsTheHeaderAndMalformedLines_AndReadsAppendedLinesOnRefresh()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tz-slavestates-" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(dir, "states.log");
            Directory.CreateDirectory(dir);
            // Three header lines, then one valid line, one line with only three fields, and one
            // more valid line; the short line is the one expected to be skipped, leaving the times
            // 10:00:00 and 10:00:02.
            File.WriteAllLines(file, new[] { "Slave states", "Segment 1", "Master;Slave;State;Date;Device",
                                             "3;5;64;2026-12-13 10:00:00;Slave5", "3;6;2026-12-13 10:00:01", "3;255;1;2026-12-13 10:00:02;Master3" });
            try
            {
                // Shown in a form, as in the log files form, whose Load measures the message column.
                SlaveStatesFileBrowserControl control = new SlaveStatesFileBrowserControl();
                using (Form form = new Form { Controls = { control } })
                {
                    form.Show();
                    // The directory wrapper lists the files and owns the FileWatcher used below.
                    TorsaZoDirectory logs = TorsaZoDirectory.GetInstance(new DirectoryInfo(dir));
                    logs.Initialize(DirectoryActions.None, FileActions.All);
                    control.FileSelected(logs.Files["states.log"]);
                    // Events are switched off before the append below, so the new line is read
                    // only by the explicit RefreshGridWithFileData call and the test does not
                    // depend on watcher timing.
                    logs.FileWatcher.EnableRaisingEvents = false;
                    Assert.Equal(new[] { "2026-12-13 10:00:00", "2026-12-13 10:00:02" }, control.DiagLogStates.Select(s => s.DateTime).ToArray());
                    Assert.Equal("states.log", control.DiagLogStates[0].FileName);
                    // A message begins with the device name and, in brackets, a number; for the
                    // line whose slave field is 255 it is the master field, 3, that appears.
                    Assert.StartsWith("Slave5 (5)", control.DiagLogStates[0].Message);
                    Assert.StartsWith("Master3 (3)", control.DiagLogStates[1].Message);

                    // One more valid line for slave 7; the refresh must add it as a third state
                    // without dropping the first two.
                    File.AppendAllText(file, "3;7;64;2026-12-13 10:00:03;Slave7" + Environment.NewLine);
                    control.RefreshGridWithFileData();
                    Assert.Equal(3, control.DiagLogStates.Length);
                    Assert.StartsWith("Slave7 (7)", control.DiagLogStates[2].Message);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SlaveStateLogFilesForm_ClickOnTheSelectedGroup_KeepsShowingItsFile()
        {
            // The diagnosis viewer's available log files, two of them; the FIRST group, selected on opening, is clicked with the left button.
            string dir = Path.Combine(Path.GetTempPath(), "tz-logfiles-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "a.log"), new[] { "Slave states", "Segment 1", "Master;Slave;State;Date;Device", "3;5;64;2026-12-13 10:00:00;Slave5" });
            // Each log holds one state line, so the file shown after the click can be told apart
            // by the FileName of its single state.
            File.WriteAllLines(Path.Combine(dir, "b.log"), new[] { "Slave states", "Segment 1", "Master;Slave;State;Date;Device", "3;7;64;2026-12-13 10:00:01;Slave7" });
            TorsaZoDirectory logs = TorsaZoDirectory.GetInstance(new DirectoryInfo(dir));
            logs.Initialize(DirectoryActions.None, FileActions.All);
            try
            {
                using (SlaveStateLogFilesForm form = new SlaveStateLogFilesForm(logs))
                {
                    form.Show();
                    TreeView tree = (TreeView)form.Controls.Find("tvLogFiles", true)[0];
                    SlaveStatesFileBrowserControl control = (SlaveStatesFileBrowserControl)form.Controls.Find("slaveStatesFileBrowserControl", true)[0];
                    Rectangle first = tree.Nodes[0].Bounds;
                    // The click lands in the centre of the first node's bounds, which are only
                    // laid out because the form is shown.
                    MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, first.X + first.Width / 2, first.Y + first.Height / 2, 0);
                    foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(Control).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tree, new object[] { click });
                    Assert.Same(tree.Nodes[0], tree.SelectedNode);
                    // After the click the control must still list only the states of the first
                    // group's first file, whose node name equals the FileName of each state.
                    Assert.Equal(new[] { tree.Nodes[0].Nodes[0].Name }, control.DiagLogStates.Select(s => s.FileName).ToArray());
                }
            }
            finally
            {
                // The watcher is stopped before the directory is deleted, so the delete does not
                // raise events into a wrapper nobody uses any more.
                logs.FileWatcher.EnableRaisingEvents = false;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LoggerFileViewer_ShowsTheLogsStates_AndReadingTheLogRaisesNoChange()
        {
            // Opened from the project tree: under Mono each read of the log raised a change, which read it again without end.
            string dir = Path.Combine(Path.GetTempPath(), "tz-loggerfile-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "states.log"), new[] { "Slave states", "Segment 1", "Master;Slave;State;Date;Device",
                                                                       "3;5;64;2026-12-13 10:00:00;Slave5", "3;7;64;2026-12-13 10:00:01;Slave7" });
            TorsaZoDirectory logs = TorsaZoDirectory.GetInstance(new DirectoryInfo(dir));
            logs.Initialize(DirectoryActions.None, FileActions.All);
            int changes = 0;
            // Counts every change the watcher reports while the viewer opens and reads the log;
            // the test expects none.
            logs.FileWatcher.Changed += delegate { changes++; };
            try
            {
                LoggerFileViewer viewer = new LoggerFileViewer { TorsaZoFile = logs.Files["states.log"], Dock = DockStyle.Fill };
                // Initialize must succeed with the file assigned before the viewer is placed in a
                // form.
                Assert.True(viewer.Initialize());
                using (Form form = new Form { Controls = { viewer } })
                {
                    form.Show();
                    // About half a second of message pumping, so any change events caused by
                    // reading the log, and any re-reads they would trigger, get dispatched before
                    // the asserts.
                    for (int i = 0; i < 50; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                    SlaveStatesFileBrowserControl control = (SlaveStatesFileBrowserControl)viewer.Controls.Find("slaveStatesFileBrowserControl", true)[0];
                    Assert.Equal(new[] { "2026-12-13 10:00:00", "2026-12-13 10:00:01" }, control.DiagLogStates.Select(s => s.DateTime).ToArray());
                    Assert.Equal(0, changes);
                }
            }
            finally
            {
                logs.FileWatcher.EnableRaisingEvents = false;
                Directory.Delete(dir, true);
            }
        }

        /// <summary>A recording in the recorder stand-in's file format: frames numbered from 1, one a second,
        /// sent to address 5 by addresses 2, 3, 4 in turn.</summary>
        private static void WriteRecording(string file, int frames)
        {
            // With a BinaryWriter, each string is written with a length prefix in UTF-8 and each
            // number in its fixed little-endian size, so the field order and types below must
            // match what the reader expects.
            using (BinaryWriter w = new BinaryWriter(File.Create(file), System.Text.Encoding.UTF8))
            {
                w.Write("TZREC1");
                w.Write(new DateTime(2026, 12, 13).Ticks);
                w.Write(4096u);
                w.Write(1500000u);
                w.Write("BC-600-PB");
                w.Write("1");
                w.Write(new byte[3]);
                w.Write(-1);
                w.Write(false);
                w.Write(0L);
                w.Write(-1);
                w.Write(0L);
                w.Write(-1);
                // The frame count is written just before the frame records, which the loop then
                // writes in that number.
                w.Write(frames);
                for (int i = 0; i < frames; i++)
                {
                    w.Write((ushort)i);
                    w.Write((ushort)0);
                    w.Write((uint)i);
                    w.Write(0u);
                    w.Write(0x00010000u);
                    // The source address cycles 2, 3, 4 with the index; for example index 4 gives
                    // 2 + 4 % 3 = 3, and its frame number written below is 5.
                    w.Write((uint)(2 + i % 3));
                    w.Write(5u);
                    w.Write((uint)i + 1);
                    w.Write((ushort)0);
                }
            }
        }

        /// <summary>Opened as RecorderManager.GetRecorderChannel(file) opens it; the manager itself
        /// checks for the recorder libraries beside the test host, which lies elsewhere.</summary>
        private static RecorderChannel OpenRecording(string file)
        {
            ushort channelId = 0;
            // Recorder.Open fills channelId through the ref argument; asserting OK makes a failed
            // open stop the test here, not at a later read.
            Assert.Equal(REC_Result.OK, Recorder.Open(ref channelId, file, T_CHM_OPEN_MODE.SHARED));
            return new RecorderChannel(channelId);
        }

        [Fact]
        public void FramesBuffer_PagesAWindowOfARecordedFile_ThroughTheRecorderChannel()
        {
            string file = Path.Combine(Path.GetTempPath(), "tz-frames-" + Guid.NewGuid().ToString("N") + ".rpb");
            WriteRecording(file, 1000);
            try
            {
                FramesBuffer buffer = new FramesBuffer(OpenRecording(file));
                // The count has to be read before RecorderFramesCount or any frame access is
                // checked.
                buffer.ReadRecorderFramesCount();
                Assert.Equal(1000, buffer.RecorderFramesCount);
                Assert.Equal(1u, buffer.GetFrameAtIndex(0).FrameNumber);
                // Before scrolling, the buffer window starts at index 0 and does not reach index
                // 200, so that frame is not available.
                Assert.Null(buffer.GetFrameAtIndex(200));

                buffer.DisplayedRowsCount = 30;
                buffer.FirstDisplayedRowIndex = 500;
                // For first row 500 and 30 displayed rows the window starts at 430, so index 530
                // (frame 531) is inside it and index 0 is not.
                Assert.Equal(430, buffer.Offset);
                Assert.Equal(531u, buffer.GetFrameAtIndex(530).FrameNumber);
                Assert.Null(buffer.GetFrameAtIndex(0));
                // printing a long-term recording takes the frames by their numbers from the window
                Assert.Equal(new[] { 501u, 502u }, buffer.GetFramesBetweenFrameNumbersFromBuffer(501, 503).Select(frame => frame.FrameNumber));

                buffer.FirstDisplayedRowIndex = 100;
                // Moving the first row back to 100 brings the window start back to 0;
                // RecorderLastFrame still gives frame 1000, whatever the window.
                Assert.Equal(0, buffer.Offset);
                Assert.Equal(1000u, buffer.RecorderLastFrame.FrameNumber);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void DisplayFilter_ShowsOnlyTheFramesOfTheFilteredAddress_AndTheViewerFindsItsFrameAgain()
        {
            string file = Path.Combine(Path.GetTempPath(), "tz-filter-" + Guid.NewGuid().ToString("N") + ".rpb");
            WriteRecording(file, 100);
            try
            {
                RecorderChannel channel = OpenRecording(file);
                FramesBuffer buffer = new FramesBuffer(channel);
                // A display filter of address 3, applied as the viewer's SetDisplayFilter does: on a compiled copy.
                FilterSettings filter = FilterSettings.GetNewInstance();
                // Only the first 128 entries are cleared; setting entry 3 then makes address 3 the
                // only one the filter keeps.
                Array.Clear(filter.AddressAndService, 0, 128);
                filter.AddressAndService[3] = 1;
                channel.ResetDisplayFilter();
                channel.SetDisplayFilter(FilterSettings.UpdateFilter((FilterSettings)filter.Clone()));
                buffer.ReadRecorderFramesCount();
                // The local buffer is re-read after the filter change so its frames come from the
                // filtered view, not the earlier unfiltered one.
                buffer.RefreshLocalBuffer();
                // Address 3 sends at the indices where index % 3 == 1, which are 1, 4, ... 97, 33
                // frames in all, with frame numbers 2, 5, 8 and so on.
                Assert.Equal(33, buffer.RecorderFramesCount);
                Assert.Equal(new uint[] { 2, 5, 8 }, Enumerable.Range(0, 3).Select(i => buffer.GetFrameAtIndex(i).FrameNumber).ToArray());
                // Frame number 5 is the second frame the filter keeps, so its position in the
                // filtered view is 1.
                Assert.Equal(1, channel.FindFramePosition(5));

                channel.ResetDisplayFilter();
                // After the reset the count is read again and covers all 100 frames.
                buffer.ReadRecorderFramesCount();
                Assert.Equal(100, buffer.RecorderFramesCount);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SearchFrame_FindsFromTheViewersPosition_NextAndPrevious()
        {
            string file = Path.Combine(Path.GetTempPath(), "tz-search-" + Guid.NewGuid().ToString("N") + ".rpb");
            WriteRecording(file, 100);
            try
            {
                RecorderChannel channel = OpenRecording(file);
                SearchSettings search = SearchSettings.GetNewInstance();
                Array.Clear(search.AddressAndService, 0, 128);
                // Address 2 sends at indices 0, 3, 6 and so on, and the search results below are
                // those positions, not frame numbers.
                search.AddressAndService[2] = 1;
                // As the viewer starts: Next from position 0, the first frame; after a hit it moves one past it.
                SearchFrameEventArgs args = new SearchFrameEventArgs(search.AddressAndService, SearchFrameMode.Next, 0);
                // The search includes the position it starts from: Next from 0 finds 0, Next from
                // 1 finds 3, and Previous from 2 goes back to 0.
                Assert.Equal(0u, channel.SearchFrame(args));
                args.CurrentPos = 1;
                Assert.Equal(3u, channel.SearchFrame(args));
                args.SearchMode = SearchFrameMode.Previous;
                args.CurrentPos = 2;
                Assert.Equal(0u, channel.SearchFrame(args));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void UseSearch_FindNextAndPreviousSearchWithTheAppliedSearch()
        {
            // The settings tree's Use search kept the search the viewer started with for Find Next.
            string file = Path.Combine(Path.GetTempPath(), "tz-use-" + Guid.NewGuid().ToString("N") + ".srch");
            string customFile = SettingsConfiguration.CustomFrameViewerFile;
            // The user's custom frame viewer settings are kept so the finally block can put them
            // back after the viewer's settings have been used.
            string userSettings = File.Exists(customFile) ? File.ReadAllText(customFile) : null;
            SearchSettings search = SearchSettings.GetNewInstance();
            Array.Clear(search.AddressAndService, 0, 128);
            search.AddressAndService[9] = 1;
            SearchSettings.WriteData(search, file);
            try
            {
                FrameViewerControl viewer = new FrameViewerControl();
                System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                // InitializeSettings is non-public, so it is called by reflection to set the
                // viewer up without showing it.
                typeof(FrameViewerControl).GetMethod("InitializeSettings", flags).Invoke(viewer, null);
                viewer.UseSearch(file);
                SearchFrameEventArgs args = (SearchFrameEventArgs)typeof(FrameViewerControl).GetField("m_searchFrameEventArgs", flags).GetValue(viewer);
                // The private search arguments must now hold the filter table read from the file,
                // the one with only entry 9 set.
                Assert.Equal(search.AddressAndService, args.Filters);
            }
            finally
            {
                File.Delete(file);
                File.Delete(customFile);
                if (userSettings != null)
                {
                    File.WriteAllText(customFile, userSettings);
                }
            }
        }

        [Fact]
        public void SearchFrames_ClosingTheSearchForm_ReleasesIt()
        {
            // Under Mono the closed form was kept, and the viewer's next activation showed it: the program ended.
            FrameViewerControl viewer = new FrameViewerControl();
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            typeof(FrameViewerControl).GetMethod("InitializeSettings", flags).Invoke(viewer, null);
            FramesDataGridView grid = (FramesDataGridView)viewer.Controls.Find("dgvFrames", true)[0];
            grid.InitializeColumns();
            grid.RowCount = 1;
            // This is a Windows Forms timer, so its Tick is raised through the thread's message
            // loop, the same thread that calls SearchFrames; Single throws if there is not exactly
            // one open search form.
            using (Timer close = new Timer { Interval = 100 })
            {
                // Stopping the timer first keeps it from firing a second time and looking for a
                // form that is already closed.
                close.Tick += (sender, e) => { close.Stop(); Application.OpenForms.OfType<core::TorsaZo.Core.Settings.SearchSettingsForm>().Single().Close(); };
                close.Start();
                typeof(FrameViewerControl).GetMethod("SearchFrames", flags).Invoke(viewer, null);
            }
            // Once the form has been closed, the viewer's private reference to it must be cleared.
            Assert.Null(typeof(FrameViewerControl).GetField("m_frmEditSearch", flags).GetValue(viewer));
        }

        [Fact]
        public void FrameViewerGrid_RowsFitTheViewersFont_OnlyTheDataColumnTakesTheSpareWidth_AndColumnZeroOpensTheBookmarks()
        {
            // Under Mono the window's font is 11 pt: a plain cell of a lower row drew no text, and
            // the time stamp column took all the spare width when added.
            using (Form form = new Form { Width = 1100 })
            {
                FrameViewerControl viewer = new FrameViewerControl { Dock = DockStyle.Fill };
                form.Controls.Add(viewer);
                viewer.Font = new Font(viewer.Font.Name, 11f);
                FramesDataGridView grid = (FramesDataGridView)viewer.Controls.Find("dgvFrames", true)[0];
                grid.InitializeColumns();
                // The row height must be at least the height of an 11 pt Courier New font plus two
                // pixels, so a plain cell in a lower row has room to draw its text.
                Assert.True(grid.RowTemplate.Height >= new Font("Courier New", 11f).Height + 2);
                // Column 2 keeps its fixed width of 120, and column 7 takes the spare width of the
                // 1100-pixel form.
                Assert.Equal(120, grid.Columns[2].Width);
                Assert.True(grid.Columns[7].Width > 350);

                // A right click in column 0 opens the bookmarks menu (Mono shows only the grid's own).
                grid.BookmarksMenuStrip = new ContextMenuStrip();
                ContextMenuStrip edit = grid.ContextMenuStrip = new ContextMenuStrip();
                // One row gives the clicks below a real cell at row 0.
                grid.RowCount = 1;
                System.Reflection.MethodInfo mouseDown = typeof(FramesDataGridView).GetMethod("OnCellMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // OnCellMouseDown is protected, so it is invoked directly: a right click in column
                // 0 swaps in the bookmarks menu, and one in column 3 brings back the edit menu.
                mouseDown.Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, 0, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)) });
                Assert.Same(grid.BookmarksMenuStrip, grid.ContextMenuStrip);
                mouseDown.Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(3, 0, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)) });
                Assert.Same(edit, grid.ContextMenuStrip);
            }
        }

        [Fact]
        public void FrameViewerGrid_ScrolledFarDownOrPaged_TheFramesBufferFollowsTheFirstDisplayedRow()
        {
            // Under Mono a vertical scroll came as horizontal, in pixels, and the grid kept its first
            // displayed row: the buffer stayed on the first 200 frames and the rows below were blank.
            string file = Path.Combine(Path.GetTempPath(), "tz-scroll-" + Guid.NewGuid().ToString("N") + ".rpb");
            WriteRecording(file, 700);
            try
            {
                using (Form form = new Form { Height = 500 })
                {
                    FrameViewerControl viewer = new FrameViewerControl { Dock = DockStyle.Fill };
                    form.Controls.Add(viewer);
                    form.Show();
                    FramesDataGridView grid = (FramesDataGridView)viewer.Controls.Find("dgvFrames", true)[0];
                    grid.InitializeColumns();
                    FramesBuffer buffer = new FramesBuffer(OpenRecording(file));
                    System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                    // The recording's buffer is set into the private field before the settings and
                    // time formatter are set up, as if the viewer had opened the file itself.
                    typeof(FrameViewerControl).GetField("m_framesBufferObject", flags).SetValue(viewer, buffer);
                    typeof(FrameViewerControl).GetMethod("InitializeSettings", flags).Invoke(viewer, null);
                    typeof(FrameViewerControl).GetMethod("InitializeTimeFormatter", flags).Invoke(viewer, null);
                    buffer.ReadRecorderFramesCount();
                    grid.RowCount = buffer.RecorderFramesCount;
                    grid.Refresh();
                    // The grid is refreshed first so it has laid out its rows; the count passed on
                    // includes a partly visible last row.
                    buffer.DisplayedRowsCount = grid.DisplayedRowCount(true);
                    System.Reflection.MethodInfo wheel = typeof(Control).GetMethod("OnMouseWheel", flags);
                    for (int i = 0; i < 150; i++)
                    {
                        // Each call is one notch of the wheel downwards (delta -120); 150 notches
                        // must move the first displayed row past 300.
                        wheel.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.None, 0, 5, 50, -120) });
                    }
                    Assert.True(grid.FirstDisplayedScrollingRowIndex > 300);
                    // The frame at the first displayed index must be that index plus one, which
                    // shows the buffer window moved with the scroll and did not stay on its first
                    // rows.
                    Assert.Equal((uint)grid.FirstDisplayedScrollingRowIndex + 1, buffer.GetFrameAtIndex(grid.FirstDisplayedScrollingRowIndex).FrameNumber);
                    // Next and Previous page move the rows a page (a scroll made in code), and the buffer follows
                    int page = grid.DisplayedRowCount(false);
                    foreach (string button in new[] { "tsBtnFirst_Click", "tsBtnNext_Click", "tsBtnNext_Click", "tsBtnPrevious_Click" })
                    {
                        // The click handlers are called directly with a null sender: First, then
                        // Next twice and Previous once, which leaves the grid one page below the
                        // top.
                        typeof(FrameViewerControl).GetMethod(button, flags).Invoke(viewer, new object[] { null, EventArgs.Empty });
                    }
                    // The row just under the column headers must be row page, and the buffer must
                    // give frame page + 1 for it.
                    Assert.Equal(page, grid.HitTest(5, grid.ColumnHeadersHeight + 1).RowIndex);
                    Assert.Equal((uint)page + 1, buffer.GetFrameAtIndex(page).FrameNumber);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
