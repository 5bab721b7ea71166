extern alias core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using core::TorsaZo.Core;
using TorsaZo.DockContents;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace TorsaZo.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void Start_ShowsTheFourTreesAndBothStandInDevices()
        {
            // With configuration errors or missing files the start asks first; the shipped data has none.
            Assert.Empty(TorsaZoConfiguration.Core.InitializationExceptions);
            Assert.Empty(TorsaZoConfiguration.Core.ConfigurationMissingFiles);

            // The recorder manager passes its mandatory-files check only beside the test output.
            Assert.NotNull(RecordingTests.Manager);
            // The device-list worker may offer the stand-in's stored measurements for upload, already while
            // the start's Shown handler runs; that dialog is closed as a user would close it.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            closer.Start();
            new TorsaZoApplicationContext(new string[0]);
            MainForm form = Application.OpenForms.OfType<MainForm>().Single();
            try
            {
                List<DockContent> contents = Descendants(form).OfType<DockContent>().ToList();
                Assert.Contains(contents, c => c is ProjectTreeViewDockContent);
                Assert.Contains(contents, c => c is GSDTreeViewDockContent);
                Assert.Contains(contents, c => c is MeasurementSettingsTreeViewDockContent);
                ToolTreeViewDockContent tools = contents.OfType<ToolTreeViewDockContent>().Single();

                // Shown starts the device-list worker; the new devices reach the tool tree through Invoke.
                TreeView toolTree = Descendants(tools).OfType<TreeView>().First();
                DateTime until = DateTime.Now.AddSeconds(30);
                while (DevicesOf(toolTree, "BC-600-PB") == 0 || DevicesOf(toolTree, "BC-700-PB") == 0)
                {
                    Assert.True(DateTime.Now < until, "the stand-in's devices did not reach the tool tree");
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                // The start page's panel of each tester (its name, picture and description) has a width.
                while (Descendants(form).OfType<TorsaZo.Controls.ToolDeviceArea>().Count() < 2)
                {
                    Assert.True(DateTime.Now < until, "the stand-in's devices did not reach the start page");
                    Application.DoEvents();
                }
                Assert.All(Descendants(form).OfType<TorsaZo.Controls.ToolDeviceArea>(), area => Assert.True(area.Controls.Find("clpTool", true).Single().Width > 0));

                // The device-list worker's progress shows in the start page's loading bar; its end hides the bar.
                var startPage = Descendants(form).OfType<TorsaZo.Controls.StartPageBaseViewer>().Single();
                var loading = (ToolStripProgressBar)typeof(TorsaZo.Controls.StartPageBaseViewer).GetField("tsProgressLoading", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(startPage);
                typeof(MainForm).GetMethod("bkgLoadDevices_ProgressChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, new System.ComponentModel.ProgressChangedEventArgs(50, null) });
                Assert.True(loading.Available && loading.Value == 50);
                typeof(MainForm).GetMethod("bkgLoadDevices_RunWorkerCompleted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
                Assert.False(loading.Available);

                // A viewer's status labels, with those its parts merged into its strip (the frame viewer's),
                // show in the main strip while it is the current viewer and leave with it (the buffer bar
                // too), each time; its menus (named as the main menus once translated) join the main menu
                // and leave it (the revert ended the program on the frame viewer's hidden menu).
                MethodInfo showViewer = typeof(MainForm).GetMethod("ShowViewerDependencies", BindingFlags.NonPublic | BindingFlags.Instance);
                StatusStrip mainStrip = (StatusStrip)typeof(MainForm).GetField("ssMain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                var earlierViewer = new TorsaZo.ToolDefault.Viewers.FrameViewerControl();
                var frameViewer = new TorsaZo.ToolDefault.Viewers.FrameViewerControl();
                frameViewer.Translate();
                typeof(Viewer).GetField("m_menuStrip", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frameViewer, frameViewer.Controls.Find("msRecorderViewer", true)[0]);
                int viewerLabels = frameViewer.StatusStrip.Items.Count;
                showViewer.Invoke(form, new object[] { null });
                int ownLabels = mainStrip.Items.Count, ownControls = mainStrip.Controls.Count;
                for (int i = 0; i < 2; i++)
                {
                    showViewer.Invoke(form, new object[] { frameViewer });
                    Assert.Equal(ownLabels + viewerLabels, mainStrip.Items.Count);
                    // The main strip, not the viewer's, lays out the buffer bar (else drawn over its labels).
                    frameViewer.StatusStrip.PerformLayout();
                    Assert.Same(mainStrip, mainStrip.Items["tsProgressBufferUsage"].GetCurrentParent());
                    // Mono gives F3 to the first item with it in its list: the shown viewer's, not an earlier viewer's.
                    var shortcutItems = (IEnumerable<ToolStripMenuItem>)typeof(ToolStripManager).GetField("menu_items", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    Assert.Same(typeof(TorsaZo.ToolDefault.Viewers.FrameViewerControl).GetField("tsMenuItemEditSearchNext", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frameViewer), shortcutItems.First(item => item.ShortcutKeys == Keys.F3));
                    showViewer.Invoke(form, new object[] { null });
                    Assert.Equal(ownLabels, mainStrip.Items.Count);
                    Assert.Equal(ownControls, mainStrip.Controls.Count);
                    Assert.Equal(viewerLabels, frameViewer.StatusStrip.Items.Count);
                }
                // A document closed in the background (Window > Close all but this) leaves the shown viewer's labels.
                showViewer.Invoke(form, new object[] { frameViewer });
                var background = new core::TorsaZo.Core.Viewers.DocumentControl(null);
                typeof(core::TorsaZo.Core.Viewers.DocumentControl).GetProperty("CurrentViewer").SetValue(background, earlierViewer, null);
                background.CurrentViewerChanged += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "DocumentControlContent_CurrentViewerChanged");
                background.Dispose();
                Assert.Equal(ownLabels + viewerLabels, mainStrip.Items.Count);

                // The BC-700's live document, as its tool tree node opens it, is its PA channel: without the PA-mode
                // bit in its key the tester is in DeviceMode.PA_NO_LIC.
                Tool bc700 = ToolsManager.Instance.GetTool(RecordingTests.Manager.GetDevicesList().Single(d => d.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB).SerialDeviceNumber);
                bc700.AssignedNetwork = Network.NetworkDefault;
                var channels = (core::TorsaZo.Core.Viewers.DocumentInfoToolMultiChannel)bc700.DocumentInfo;
                try
                {
                    Assert.True(MainController.OpenDocument(channels));
                    Assert.Equal(DEVICE_CHANNEL_TYPE.PA, channels.AdditionalChannelDocuments.Single(d => d.IsOpen).ChannelType);
                }
                finally
                {
                    channels.CloseDocument();
                }
            }
            finally
            {
                // The closed window no longer hears of later tests' testers (the program ends with it):
                // the worker's upload offer is let through and closed first.
                var worker = (System.ComponentModel.BackgroundWorker)typeof(MainForm).GetField("bkgLoadDevices", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                while (worker.IsBusy)
                {
                    Application.DoEvents();
                }
                typeof(ToolsManager).GetField("ShowUploadMeasurementsRequired", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ToolsManager.Instance, null);
                for (int i = 0; i < 10; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                form.Close();
                closer.Dispose();
            }
        }

        [Theory]
        [InlineData(typeof(TorsaZo.Controls.StartPageIndViewerControl))]
        [InlineData(typeof(TorsaZo.Controls.StartPageViewerControl))]
        public void StartPage_ToolRowIsEnabledByItsOwnTestersFirmware(Type startPageType)
        {
            // The BC-700 runs old firmware, the BC-600 firmware that fits; a device notification reloads the rows.
            Assert.NotNull(RecordingTests.Manager);
            ToolsManager.Instance.CreateDeviceDescriptorsList();
            DeviceDescriptor bc700 = ToolsManager.Instance.GetDeviceDescriptors().Single(d => d.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB);
            bc700.FirmwareState = FirmwareState.Old;
            try
            {
                using (var startPage = (TorsaZo.Controls.StartPageBaseViewer)Activator.CreateInstance(startPageType))
                {
                    startPageType.GetMethod("UpdateTools", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(startPage, new object[] { bc700 });
                    var rows = (List<RadioButton>)typeof(TorsaZo.Controls.StartPageBaseViewer).GetField("m_controlDevices", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(startPage);
                    Assert.Equal(2, rows.Count);
                    Assert.All(rows, rb => Assert.Equal(((Tool)rb.Tag).DeviceDescriptor.SerialDeviceNumber != bc700.SerialDeviceNumber, rb.Enabled));
                }
            }
            finally
            {
                bc700.FirmwareState = FirmwareState.Ok;
            }
        }

        [Fact]
        public void SwitchTool_DialogShowsItsButtons()
        {
            // It lists the testers the recorder manager knows.
            Assert.NotNull(RecordingTests.Manager);
            using (var dialog = new TorsaZo.Forms.SimpleToolAssignmentForm())
            {
                dialog.Show();
                Control cancel = dialog.Controls.Find("btnCancel", true).Single();
                Assert.True(dialog.ClientRectangle.Contains(dialog.RectangleToClient(cancel.RectangleToScreen(cancel.ClientRectangle))));
            }
        }

        [Fact]
        public void WindowCloseAllButThis_KeepsTheDocumentWhoseTabIsShown()
        {
            using (Form form = new Form())
            {
                // The main window's dock panel, with the theme MainForm sets.
                DockPanel panel = new DockPanel { Dock = DockStyle.Fill, DocumentStyle = DocumentStyle.DockingWindow, Theme = new DockTheme.PlainDockTheme() };
                form.Controls.Add(panel);
                form.Show();
                DockContent[] docs = Enumerable.Range(0, 3).Select(i => new DockContent { Text = "doc" + i }).ToArray();
                foreach (DockContent doc in docs)
                {
                    doc.Show(panel, DockState.Document);
                }

                // A click on the first document's tab shows it.
                docs[0].Pane.ActiveContent = docs[0];
                Assert.Same(docs[0], panel.ActiveDocument);
                MainController.WindowCloseAllButThis(panel);
                Assert.Equal(new IDockContent[] { docs[0] }, panel.DocumentsToArray());
            }
        }

        private static int DevicesOf(TreeView tree, string toolName)
        {
            TreeNode toolNode = tree.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Tag is ToolDefinition && ((ToolDefinition)n.Tag).name == toolName);
            return toolNode == null ? 0 : toolNode.Nodes.Count;
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
