/*
 * Main application window. The constructor checks the loaded configuration first, because a
 * failure can end the process before any window exists. It then builds the designer controls, the
 * dock panel, and the four tree panes docked on the left, and subscribes to ToolsManager and
 * MainController events. The ToolsManager handlers may run on other threads, so each one forwards
 * to a method that re-queues itself on the UI thread through Invoke or BeginInvoke. Whenever the
 * active document changes, the menu and status strips of that document's current viewer are merged
 * into the form's own strips, and the previous merge is reverted first. The form saves its size,
 * location, language and use mode to RecentData. After it is first shown, a BackgroundWorker loads
 * the device list and reports progress to the start page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Win32;
using WeifenLuo.WinFormsUI.Docking;

using TorsaZo.Common.Resources;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Controls;
using TorsaZo.Core;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Tracer;
using TorsaZo.Core.UseMode;
using TorsaZo.Core.Viewers;
using TorsaZo.DockContents;
using TorsaZo.Logger;
using TorsaZo.Resources;
using Translation = TorsaZo.Resources.Translation;
using Calrito.Controls;
using TorsaZo.Utils.Helpers;

namespace TorsaZo
{
    public partial class MainForm : Form, IUseModeProvider, IMultiLanguage
    {
        /// <summary>
        /// Created before ValidateApplicationConfiguration runs in the constructor, because that
        /// method logs every configuration exception and missing file through it.
        /// </summary>
        private readonly ExceptionPublisher m_logger;
        /// <summary>
        /// Static, so all instances share it. Each constructor replaces it; LogPerformanceMessage
        /// creates one on demand if no form has been built yet.
        /// </summary>
        private static AppStatusPublisher m_appStatusPublisher;

        /// <summary>
        /// The four tree panes are created in the constructor after SystemFontChanged first runs,
        /// which is why that method null-checks each of them.
        /// </summary>
        private readonly ProjectTreeViewDockContent m_projectTreeView;
        private readonly ToolTreeViewDockContent m_toolsTreeView;
        private readonly GSDTreeViewDockContent m_gsdTreeView;
        private readonly MeasurementSettingsTreeViewDockContent m_settingsTreeView;

        /// <summary>
        /// Created lazily by ShowStartPage and created again once it is disposed. CloseStartPage
        /// only hides it, so it can be shown again later.
        /// </summary>
        private StartPageDockContent m_dockContentStartPage;

        /// <summary>
        /// The viewer menu strip currently merged into msMain, or null when nothing is merged.
        /// ShowViewerDependencies reverts it before it merges the next one.
        /// </summary>
        private MenuStrip m_lastMergedMenuStrip;
        /// <summary>
        /// The viewer status strip currently merged into ssMain, under the same rule as
        /// m_lastMergedMenuStrip.
        /// </summary>
        private StatusStrip m_lastMergedStatusStrip;
        /// <summary>
        /// The last non-document pane that dockPanel_ActiveContentChanged handled, so activating
        /// the same pane again does not repeat its menu merge or revert.
        /// </summary>
        private DockContent m_lastActiveDockContent;
        /// <summary>
        /// Registered application-wide in the constructor, so it sees keyboard messages before any
        /// control does. FormClosing removes it again.
        /// </summary>
        private KeyboardMessageFilter m_keyboardMessageFilter;
        /// <summary>
        /// Filled the first time the File menu opens. Translate relies on the Open submenu holding
        /// one item per link, in the same order.
        /// </summary>
        private FileLink[] m_fileLinks;
        /// <summary>
        /// The viewer that was last activated. It is deactivated when another document's viewer
        /// becomes active.
        /// </summary>
        private Viewer m_previousViewer;

        //Dictionary que mantiene el último directorio accedido por el usuario.
        private readonly Dictionary<string,string> m_InitialDirectory = new Dictionary<string, string>();

        // checks if menu item has been populated with the file items to avoid multiple entries loading the list
        private bool m_isOpenMenu = false;
        
        /// <summary>
        /// The order of steps matters. Configuration is validated before InitializeComponent, the
        /// tree panes must exist before they are docked, and the event subscriptions come after the
        /// initial Show and Close of a document.
        /// </summary>
        public MainForm()
        {
            // The logger is needed right away, because ValidateApplicationConfiguration publishes
            // to it on the next lines.
            m_logger = new ExceptionPublisher(typeof(MainForm));
            m_appStatusPublisher = new AppStatusPublisher();
            // This can kill the process when the user answers No. No window has been created at
            // that point, so FormClosing does not run.
            ValidateApplicationConfiguration();

            InitializeComponent();
            // DockPanelSuite shows no content without a theme (stubs/DockTheme).
            dockPanel.Theme = new DockTheme.PlainDockTheme();
            // The filter receives this form and raises CtrlTabKeyPressed, which
            // m_keyboardMessageFilter_KeyPressed turns into switching between document tabs.
            m_keyboardMessageFilter = new KeyboardMessageFilter(this);

            m_keyboardMessageFilter.CtrlTabKeyPressed += m_keyboardMessageFilter_KeyPressed;
            Application.AddMessageFilter(m_keyboardMessageFilter);
            // This document is shown in the dock panel and closed again at once. ContentRemoved is
            // only subscribed further down, so this close does not reach dockPanel_ContentRemoved
            // and does not show the start page.
            DocumentDockContent initdocument = new DocumentDockContent();
            initdocument.Show(dockPanel);
            initdocument.Close();

            // subscrbe for system parameters changes
            SystemEvents.UserPreferenceChanged += SystemEvents_UserPreferenceChanged;
            // The size and location are restored before the Resize and LocationChanged handlers
            // are attached inside that method, so the restore itself does not write back to
            // RecentData.
            InitializeMainFormSizeLocation();

            // The tree panes do not exist yet, so only the form's own font is adjusted here.
            SystemFontChanged();
            // The language menu is built before Translate, which sets the menu texts, the window
            // title and the icon.
            InitializeLanguageMenuItem();
            Translate();

            // The project tree is set 250 wide and activated at the end, so it is the pane that
            // shows among the four panes docked left.
            this.m_projectTreeView = new ProjectTreeViewDockContent();
            this.m_projectTreeView.Width = 250;
            this.m_projectTreeView.DockPanel = this.dockPanel;
            this.m_projectTreeView.BringToFront();
            this.m_projectTreeView.Initialize();

            this.m_toolsTreeView = new ToolTreeViewDockContent();
            this.m_toolsTreeView.DockPanel = this.dockPanel;
            this.m_toolsTreeView.SendToBack();
            this.m_toolsTreeView.Initialize(); 
            // Both ToolsManager events are handled through methods that switch to the UI thread
            // before they touch controls.
            ToolsManager.Instance.CanUploadMeasurementsChanged += ToolsManagerInstance_CanUploadMeasurementsChanged;
            ToolsManager.Instance.DeviceModeUpdate += ToolsManagerInstance_DeviceModeUpdate;

            this.m_gsdTreeView = new GSDTreeViewDockContent();
            this.m_gsdTreeView.DockPanel = this.dockPanel;
            this.m_gsdTreeView.SendToBack();
            this.m_gsdTreeView.Initialize();

            this.m_settingsTreeView = new MeasurementSettingsTreeViewDockContent();
            this.m_settingsTreeView.DockPanel = this.dockPanel;
            this.m_settingsTreeView.SendToBack();
            this.m_settingsTreeView.Initialize();
           
            // A single stored flag decides whether all four panes start as auto-hide tabs on the
            // left edge or stay docked open on the left.
            if (RecentData.Instance.IsToolExplorerHidden)
            {
                this.m_projectTreeView.Show(this.dockPanel, DockState.DockLeftAutoHide);
                this.m_toolsTreeView.Show(this.dockPanel, DockState.DockLeftAutoHide);
                this.m_gsdTreeView.Show(this.dockPanel, DockState.DockLeftAutoHide);
                this.m_settingsTreeView.Show(this.dockPanel, DockState.DockLeftAutoHide);
            }
            else
            {
                this.m_projectTreeView.Show(this.dockPanel, DockState.DockLeft);
                this.m_toolsTreeView.Show(this.dockPanel, DockState.DockLeft);
                this.m_gsdTreeView.Show(this.dockPanel, DockState.DockLeft);
                this.m_settingsTreeView.Show(this.dockPanel, DockState.DockLeft);
            }
            this.m_projectTreeView.Activate();

            // These are static MainController events. ShowDocument brings each opened document
            // into this form's dock panel.
            MainController.TitleBarChanged += MainController_ChangeTitleBar;
            MainController.ShowDocument += ViewerController_ShowDocument;
            dockPanel.ActiveDocumentChanged += dockPanel_ActiveDocumentChanged;
            dockPanel.ContentRemoved += dockPanel_ContentRemoved;

            dockPanel.ActiveContentChanged += dockPanel_ActiveContentChanged;  
            
            // Without the branding file, the Window menu's start page entry and the separator
            // above it are hidden, and the constructor does not show the start page.
            if (!File.Exists(TorsaZoConfiguration.BrandingFile))
            {
                tsSeparatorWindow1.Visible = false;
                tsMenuItemWindowStartPage.Visible = false;
            }
            else
            {
                ShowStartPage();
            }
            // The form is handed over as the use mode provider. ApplyStandardMode, ApplyExpertMode
            // and ApplyTroubleShootingMode below are the members that set the docking rules.
            UseModeManager.ApplyCurrentUseMode(this);
            msMain.Focus();
        }

        /// <summary>
        /// Static, so it stays true once any instance has called Start. OnShown reads it to decide
        /// whether the start page is shown there as well.
        /// </summary>
        private static bool m_started = false;
        /// <summary>
        /// Must run before the form is shown for OnShown to show the start page. Each call adds
        /// another subscription to the two ToolsManager events.
        /// </summary>
        public void Start()
        {
            ToolsManager.Instance.ShowUploadMeasurementsRequired += new EventHandler<EventArgs<DeviceDescriptor>>(ToolsManagerInstance_ShowUploadMeasurementsRequired);
            ToolsManager.Instance.UploadMeasurementsState += new EventHandler<EventArgs<bool>>(ToolsManagerInstance_UploadMeasurementsState);

            m_started = true;
        }

        /// <summary>
        /// Runs when the form is first shown. It shows the start page first, so the start page's
        /// status strip exists to receive the loading progress, and then it starts the device
        /// loading.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (m_started)
            {
                ShowStartPage();
                // Pumps pending messages so the start page paints before the background loading
                // begins.
                Application.DoEvents();
            }
            // The device list is loaded on a worker thread. Progress reaches
            // bkgLoadDevices_ProgressChanged on the UI thread.
            this.bkgLoadDevices.RunWorkerAsync();
            Application.DoEvents();
        }

        /// <summary>
        /// Tracks the user's move and resize loop in MouseHandler.ResizeMove. The message is
        /// handled by the base class first, so normal sizing still takes place.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == (int)WM.ENTERSIZEMOVE)
            {
                MouseHandler.ResizeMove = true;
            }

            if (m.Msg == (int)WM.EXITSIZEMOVE)
            {
                MouseHandler.ResizeMove = false;
                // When a move or resize ends, the height shrinks by one pixel. That change raises
                // Resize, so MainForm_Resize stores the new size in RecentData.
                this.Height -= 1;
            }
        }

        /// <summary>
        /// The parameterless constructor runs fully first. The path is then opened like a dropped
        /// file, and a path that does not exist is skipped by OpenFiles.
        /// </summary>
        public MainForm(string fileName)
            : this()
        {
            OpenFiles(new string[] { fileName });
        }

        /// <summary>
        /// Used by HandleNewDevice to call itself again on the UI thread through Invoke.
        /// </summary>
        private delegate void HandleNewDeviceCallback(ToolDefinition toolDefinition, DeviceDescriptor deviceDescriptor);

        /// <summary>
        /// May be raised off the UI thread, for example while the background worker runs
        /// ShowUploadMeasurementsIfPending. The work is forwarded to a method that marshals it.
        /// </summary>
        void ToolsManagerInstance_ShowUploadMeasurementsRequired(object sender, EventArgs<DeviceDescriptor> e)
        {
            HandleShowUploadMeasurementsRequired(e.Object);
        }

        void ToolsManagerInstance_UploadMeasurementsState(object sender, EventArgs<bool> e)
        {
            UpdateMeasurementsState(e.Object);
        }

        private delegate void UpdateMeasurementsStateCallback(bool enabled);
        /// <summary>
        /// BeginInvoke queues the call and returns at once. On the UI thread the call then takes
        /// the else branch and sets the File menu's upload item.
        /// </summary>
        private void UpdateMeasurementsState(bool enabled)
        {
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.InvokeRequired)
            {
                UpdateMeasurementsStateCallback d = new UpdateMeasurementsStateCallback(UpdateMeasurementsState);
                BeginInvoke(d, new object[] { enabled });
            }
            else
            {
                tsMenuItemFileUploadMeasurements.Enabled = enabled;
            }
        }

        /// <summary>
        /// Forwards the change. The UI-thread method reads the current CanUploadMeasurements value
        /// itself.
        /// </summary>
        void ToolsManagerInstance_CanUploadMeasurementsChanged(object sender, EventArgs e)
        {
            HandleCanUploadMeasurementsChangedRequired();
        }

        private delegate void HandleShowUploadMeasurementsRequiredCallback(DeviceDescriptor deviceDescriptor);
        /// <summary>
        /// Does nothing when a tool is already connected. Otherwise it finds the tool by serial
        /// number, shows its upload dialog, and starts the firmware on the board only if the device
        /// is still available once the dialog returns.
        /// </summary>
        private void HandleShowUploadMeasurementsRequired(DeviceDescriptor deviceDescriptor)
        {
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.InvokeRequired)
            {
                HandleShowUploadMeasurementsRequiredCallback d = new HandleShowUploadMeasurementsRequiredCallback(HandleShowUploadMeasurementsRequired);
                BeginInvoke(d, new object[] { deviceDescriptor });
            }
            else
            {
                if (ToolsManager.Instance.ConnectedTool == null)
                {
                    // Lets queued UI messages run before the tool lookup and the modal dialog.
                    Application.DoEvents();
                    // A serial number that matches no tool gives null, and nothing more happens.
                    Tool connectingTool = ToolsManager.Instance.GetTool(deviceDescriptor.SerialDeviceNumber);
                    if (connectingTool != null && connectingTool.DeviceDescriptor != null)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        connectingTool.ShowUploadDialog();
                        // Checked after the dialog has closed, because the device may have gone
                        // away while the dialog was open.
                        if (connectingTool.DeviceDescriptor.IsAvailable)
                        {
                            connectingTool.RecorderManager.StartFirmware(deviceDescriptor.BoardNumber);
                        }
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        void ToolsManagerInstance_DeviceModeUpdate(object sender, EventArgs<DeviceDescriptor> e)
        {
            HandleDeviceModeUpdateRequired(e.Object);
        }

        private delegate void HandleDeviceModeUpdateCallback(DeviceDescriptor deviceDescriptor);
        /// <summary>
        /// Called when a device changes mode. Each open document bound to a tool with the same
        /// serial number is checked. A DP channel whose device enters ASICMode, or a PA channel
        /// whose device enters ConnectionMode, has its measurements stopped, the user is warned,
        /// and the document is closed if it has a close button.
        /// </summary>
        private void HandleDeviceModeUpdateRequired(DeviceDescriptor deviceDescriptor)
        {
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.InvokeRequired)
            {
                HandleDeviceModeUpdateCallback d = new HandleDeviceModeUpdateCallback(HandleDeviceModeUpdateRequired);
                BeginInvoke(d, new object[] { deviceDescriptor });
            }
            else
            {
                // Works on a copy of the document list, because closing a document inside the loop
                // changes the panel's collection.
                IDockContent[] docArray = dockPanel.DocumentsToArray();
                foreach (IDockContent d in docArray)
                {
                    if (d is DocumentDockContent)
                    {
                        if (((DocumentDockContent)d).DocumentControlContent != null
                           && ((DocumentDockContent)d).DocumentControlContent.DocumentInfo != null)
                        {
                            IToolInfo toolInfo = ((DocumentDockContent)d).DocumentControlContent.DocumentInfo as IToolInfo;
                            if (toolInfo != null && toolInfo.Tool != null && toolInfo.Tool.DeviceDescriptor != null
                                && toolInfo.Tool.DeviceDescriptor.SerialDeviceNumber == deviceDescriptor.SerialDeviceNumber)
                            {
                                IRecorderChannel ch = ((DocumentDockContent)d).DocumentControlContent.DocumentInfo.RecorderChannel;
                                if (ch != null)
                                {
                                    // Example: the device reports ASICMode. A DP document is
                                    // stopped and closed with the PA-connected warning, while a PA
                                    // document keeps running. Channel types other than DP and PA
                                    // are left alone.
                                    switch (ch.ChannelDefinition.ChannelType)
                                    {
                                        case DEVICE_CHANNEL_TYPE.DP:
                                            if (deviceDescriptor.DeviceModeInfo == PaModeInfo.ASICMode)
                                            {
                                                ch.StopRunningMeasurements();
                                                ExceptionMessageBox.ShowFriendlyMessage(Translation.StgFrmMsgAttention, Translation.PAConnectedMsg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                // A document without a close button stays open, but
                                                // its measurements are still stopped.
                                                if (d.DockHandler.CloseButton)
                                                {
                                                    d.DockHandler.Close();
                                                }
                                            }
                                            break;
                                        case DEVICE_CHANNEL_TYPE.PA:
                                            if (deviceDescriptor.DeviceModeInfo == PaModeInfo.ConnectionMode)
                                            {
                                                ch.StopRunningMeasurements();
                                                ExceptionMessageBox.ShowFriendlyMessage(Translation.StgFrmMsgAttention, Translation.PADisconnectedMsg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                if (d.DockHandler.CloseButton)
                                                {
                                                    d.DockHandler.Close();
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private delegate void HandleCanUploadMeasurementsChangedRequiredCallback();
        /// <summary>
        /// The value is read when the queued call runs on the UI thread, not when the event was
        /// raised, so several quick changes end up with the latest state.
        /// </summary>
        private void HandleCanUploadMeasurementsChangedRequired()
        {
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.InvokeRequired)
            {
                HandleCanUploadMeasurementsChangedRequiredCallback d = new HandleCanUploadMeasurementsChangedRequiredCallback(HandleCanUploadMeasurementsChangedRequired);
                BeginInvoke(d, new object[] { });
            }
            else
            {
                tsMenuItemFileUploadMeasurements.Enabled = ToolsManager.Instance.CanUploadMeasurements;
            }
        }

        void ToolsManager_NewDevice(object sender, EventArgs<DeviceDescriptor> e)
        {
            HandleNewDevice(e.Object);
        }

        /// <summary>
        /// Uses the first configured tool definition whose DeviceId equals the device's. When none
        /// matches, nothing happens.
        /// </summary>
        private void HandleNewDevice(DeviceDescriptor deviceDescriptor)
        {
            foreach (ToolDefinition definition in TorsaZoConfiguration.Core.Tools)
            {
                if (definition.DeviceId == deviceDescriptor.DeviceId)
                {
                    HandleNewDevice(definition, deviceDescriptor);
                    break;
                }
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one uses Invoke, so the calling thread waits until the
        /// UI thread has handled the device.
        /// </summary>
        private void HandleNewDevice(ToolDefinition toolDefinition, DeviceDescriptor deviceDescriptor)
        {
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.InvokeRequired)
            {
                HandleNewDeviceCallback d = new HandleNewDeviceCallback(HandleNewDevice);
                this.Invoke(d, new object[] { toolDefinition, deviceDescriptor });
            }
            else
            {
                // Only a device that is not yet connected is handled. Documents are opened only
                // when starting the measurement returns true and the device's state has become
                // connected during that call.
                if (deviceDescriptor.DeviceState != DeviceState.ToolStateConnected)
                {
                    Tool connectingTool = ToolsManager.Instance.GetTool(deviceDescriptor.SerialDeviceNumber);
                    if (connectingTool != null)
                    {
                        if (ToolsController.ToolStartMeasurement(connectingTool)
                            && deviceDescriptor.DeviceState == DeviceState.ToolStateConnected)
                        {
                            // For a multi-channel tool, each additional channel document is opened
                            // in place of the tool's own document. Other tools open their single
                            // document.
                            DocumentInfoToolMultiChannel multiChannel = connectingTool.DocumentInfo as DocumentInfoToolMultiChannel;
                            if (multiChannel != null)
                            {
                                foreach (DocumentInfoTool documentInfoTool in multiChannel.AdditionalChannelDocuments)
                                {
                                    MainController.OpenDocument(documentInfoTool);
                                }
                            }
                            else
                            {
                                MainController.OpenDocument(connectingTool.DocumentInfo);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the window title from the connected tool's network. Example: project "P1" and
        /// network "Net2" give "P1 - Net2 - &lt;application title&gt;". A network without a project
        /// gives "Net2 - &lt;application title&gt;". With no connected tool, or a tool without a
        /// network, the title stays as it is.
        /// </summary>
        private void MainController_ChangeTitleBar(object sender, EventArgs e)
        {
            if (this.m_projectTreeView != null)
            {
                Tool selected = ToolsManager.Instance.ConnectedTool;
                if (selected != null)
                {
                    Network netItem = selected.AssignedNetwork;
                    if (netItem != null && netItem.ParentProject != null)
                    {
                        this.Text = string.Format("{0} - {1} - {2}", netItem.ParentProject.Name, netItem.Name, BrandingSettings.Instance.GetBrandingLanguage().ApplicationTitle);
                    }
                    else if (netItem != null)
                    {
                        this.Text = string.Format("{0} - {1}", netItem.Name, BrandingSettings.Instance.GetBrandingLanguage().ApplicationTitle);
                    }
                }
            }
        }

        /// <summary>
        /// Runs two independent checks, one for configuration exceptions and one for missing files.
        /// Each check logs every entry and then asks whether to continue. Answering No ends the
        /// process on the spot with Kill, so no cleanup or FormClosing code runs.
        /// </summary>
        private void ValidateApplicationConfiguration()
        {
            if (TorsaZoConfiguration.Core.InitializationExceptions.Count > 0)
            {
                foreach (Exception ex in TorsaZoConfiguration.Core.InitializationExceptions)
                {
                    m_logger.Publish(ex);
                }
                if (DialogResult.No == MessageBox.Show(Translation.MsgLoadConfigEx,
                                                         Translation.MsgErrorCaption, 
                                                         MessageBoxButtons.YesNo, 
                                                         MessageBoxIcon.Question)
                    )
                {
                    Process currentProcess = Process.GetCurrentProcess();
                    currentProcess.Kill();
                }
            }

            if (TorsaZoConfiguration.Core.ConfigurationMissingFiles.Count > 0)
            {
                foreach (String key in TorsaZoConfiguration.Core.ConfigurationMissingFiles.Keys)
                {
                    // One log entry per configuration key, with that key's missing files joined by
                    // line breaks.
                    string msg = Translation.MsgMissingConfigFilesLogTxtFormat(key, string.Join(Environment.NewLine, TorsaZoConfiguration.Core.ConfigurationMissingFiles[key].ToArray()));
                    m_logger.Publish(null, msg);
                }

                if (DialogResult.No == MessageBox.Show(Translation.MsgMissingConfigFiles,
                                                         Translation.MsgErrorCaption, 
                                                         MessageBoxButtons.YesNo, 
                                                         MessageBoxIcon.Question)
                    )
                {
                    Process currentProcess = Process.GetCurrentProcess();
                    currentProcess.Kill();
                }
            }
        }

        /// <summary>
        /// If active document is no the last one the main application enables switching between them with Ctrl-Tab and Ctrl-Shift-Tab
        /// </summary>
        /// <param name="sender">object which sends the event</param>
        /// <param name="e">key pressed without specification which manipulation keys have been used</param>
        private void m_keyboardMessageFilter_KeyPressed(object sender, EventArgs<Keys> e)
        {
            // Does nothing unless the active document pane holds at least two contents. The
            // incoming key has no modifier split off: Keys.Back (8) OR Keys.LButton (1) equals 9,
            // which is Keys.Tab. So the two tests are Ctrl+Shift+Tab for the previous document and
            // Ctrl+Tab for the next one.
            if (dockPanel.ActiveDocumentPane != null
                && dockPanel.ActiveDocumentPane.Contents.Count > 1)
            {
                int index = -1;
                if (e.Object == (Keys.Back | Keys.LButton | Keys.Control | Keys.Shift))
                {
                    // Ctrl-Shift-Tab pressed
                    index = dockPanel.ActiveDocumentPane.Contents.IndexOf(GetPrevDockContent());
                }
                else if (e.Object == (Keys.LButton | Keys.Back | Keys.Control))
                {
                    // Ctrl-Tab pressed
                    index = dockPanel.ActiveDocumentPane.Contents.IndexOf(GetNextDockContent());
                }

                // The index stays -1 for any other key, and also when the neighbour search returns
                // null, so the active document stays as it is.
                if (index >= 0)
                {
                    DockContent doc = dockPanel.ActiveDocumentPane.Contents[index] as DockContent;
                    if (doc != null)
                    {
                        doc.Activate();
                    }
                }
            }
        }

        /// <summary>
        /// Restores the maximized state, or the normal state and size, from RecentData. When
        /// maximized, the stored size is left unused.
        /// </summary>
        private void InitializeMainFormSizeLocation()
        {
            if (RecentData.Instance.MainFormMaximized)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
                this.Size = RecentData.Instance.MainFormSize;
            }
            // This overrides the designer's CenterScreen setting, so the restored Location is the
            // one used.
            this.StartPosition = FormStartPosition.Manual;
            this.Location = RecentData.Instance.MainFormLocation ;
            this.Resize += MainForm_Resize;
            this.LocationChanged += MainForm_LocationChanged;

        }

        /// <summary>
        /// Takes only the size from the system menu font and keeps the form's font name and style.
        /// The panes that already exist get the same font.
        /// </summary>
        private void SystemFontChanged()
        {
            Font = new Font(Font.Name, SystemFonts.MenuFont.Size, Font.Style);
            if (m_projectTreeView != null)
                m_projectTreeView.Font = Font;
            if (m_gsdTreeView != null)
                m_gsdTreeView.Font = Font;
            if (m_toolsTreeView != null)
                m_toolsTreeView.Font = Font;
            if (m_settingsTreeView != null)
                m_settingsTreeView.Font = Font;
        }

        /// <summary>
        /// Makes the main strips reflect one viewer. Both earlier merges are reverted first, then
        /// the viewer's status and menu strips are merged in. A null viewer, or a viewer without
        /// strips, leaves the main strips with only their own items. The menu strip runs the Mono
        /// item repair before its revert, and the status strip runs it after.
        /// </summary>
        private void ShowViewerDependencies(Viewer viewer)
        {
            //revert strip merge so that statusstrip is empty for next merge step
            if (m_lastMergedStatusStrip != null)
            {
                ssMain.SuspendLayout();
                ToolStripManager.RevertMerge(ssMain, m_lastMergedStatusStrip);
                RevertPartItemsUnderMono(ssMain, m_lastMergedStatusStrip);
                m_lastMergedStatusStrip = null;
                ssMain.ResumeLayout();
            }

            //revert menu merge so that menustrip is empty for next merge step
            if (m_lastMergedMenuStrip != null)
            {
                msMain.SuspendLayout();
                RevertPartItemsUnderMono(msMain, m_lastMergedMenuStrip);
                ToolStripManager.RevertMerge(msMain, m_lastMergedMenuStrip);
                m_lastMergedMenuStrip = null;
                msMain.ResumeLayout(true);
                msMain.Invalidate();
            }

            //merge viewer status strip with main form's status strip
            ssMain.SuspendLayout();
            // The merged strip is remembered so the next call can revert exactly that strip.
            if (viewer != null && viewer.StatusStrip != null)
            {
                AllowMergeUnderMono(viewer.StatusStrip);
                ToolStripManager.Merge(viewer.StatusStrip, ssMain);
                m_lastMergedStatusStrip = viewer.StatusStrip;
            }
            ssMain.ResumeLayout(true);
            msMain.SuspendLayout();
            //merge viewer menu strip with main form's menu strip
            if (viewer != null && viewer.MenuStrip != null)
            {
                AllowMergeUnderMono(viewer.MenuStrip);
                ToolStripManager.Merge(viewer.MenuStrip, msMain);
                // Runs after the merge, so the items that were just merged into msMain take part
                // in the reordering.
                PreferMainMenuShortcutsUnderMono(msMain);
                m_lastMergedMenuStrip = viewer.MenuStrip;
            }
            msMain.ResumeLayout(true);
        }

        /// <summary>
        /// Mono hands a shortcut key to the first enabled menu item with that key in the form, in the
        /// order the items were made, and not to the main menu's first: F3 searched in the frame viewer
        /// of the first open document instead of the shown one. The main menu's items, with those just
        /// merged into it, are put first.
        /// </summary>
        private static void PreferMainMenuShortcutsUnderMono(ToolStrip mainStrip)
        {
            // On Windows the method returns right away and the shortcut order stays unchanged.
            if (!Win32Helper.IsRunningOnMono)
                return;
            // This is Mono's private static list of menu items that own shortcuts, read through
            // reflection. Only items already in it are moved.
            System.Collections.IList shortcutItems = (System.Collections.IList)typeof(ToolStripManager).GetField("menu_items",
                System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
            Queue<ToolStripItem> pending = new Queue<ToolStripItem>();
            foreach (ToolStripItem item in mainStrip.Items)
                pending.Enqueue(item);
            // The items are visited breadth first. Each match is moved to the position held by
            // first, which then grows by one. The result is top-level items first, then their
            // drop-down entries, then deeper levels, all ahead of the items the list held before.
            for (int first = 0; pending.Count > 0; )
            {
                ToolStripMenuItem item = pending.Dequeue() as ToolStripMenuItem;
                if (item != null && shortcutItems.Contains(item))
                {
                    shortcutItems.Remove(item);
                    shortcutItems.Insert(first++, item);
                }
                if (item != null && item.HasDropDownItems)
                    foreach (ToolStripItem child in item.DropDownItems)
                        pending.Enqueue(child);
            }
        }

        /// <summary>
        /// Mono merges no strip that is itself the target of a merge, as a viewer's strips are
        /// (its parts merge their strips into them), so its flag is cleared before the merge. The items
        /// of its parts then stand in both strips, and the viewer's strip lays them out while merged
        /// (the frame viewer's buffer bar was drawn over the main strip's labels): its layout waits
        /// until the revert.
        /// </summary>
        private static void AllowMergeUnderMono(ToolStrip strip)
        {
            // The SuspendLayout here is balanced by the ResumeLayout(false) at the start of
            // RevertPartItemsUnderMono.
            if (Win32Helper.IsRunningOnMono)
            {
                typeof(ToolStrip).GetProperty("IsCurrentlyMerged", System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.NonPublic).SetValue(strip, false, null);
                strip.SuspendLayout();
            }
        }

        /// <summary>
        /// Mono's merge leaves the items that a viewer's parts merged into its strip (the status labels of
        /// the frame viewer and the start page) in the viewer's strip as well, and its revert leaves them in
        /// the main strip, where they piled up with each merge. They are taken out of the main strip and
        /// put back after the viewer's own items, as they stood before the merge, with the control that an
        /// item hosts (the frame viewer's buffer bar, else left showing in the main strip). A part's menu
        /// (the frame viewer's hidden menu) is taken out before the revert, which ends the program on its
        /// drop-down.
        /// </summary>
        private static void RevertPartItemsUnderMono(ToolStrip mainStrip, ToolStrip viewerStrip)
        {
            if (!Win32Helper.IsRunningOnMono)
                return;
            // Balances the SuspendLayout from AllowMergeUnderMono without running a layout while
            // the items are being moved.
            viewerStrip.ResumeLayout(false);
            System.Reflection.BindingFlags nonPublic = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            System.Reflection.MethodInfo remove = typeof(ToolStripItemCollection).GetMethod("RemoveNoOwnerOrLayout", nonPublic);
            System.Reflection.MethodInfo add = typeof(ToolStripItemCollection).GetMethod("AddNoOwnerOrLayout", nonPublic);
            System.Reflection.PropertyInfo parent = typeof(ToolStripItem).GetProperty("Parent", nonPublic);
            // Iterates over a copy, because the loop removes items from viewerStrip.Items and adds
            // them again.
            foreach (ToolStripItem item in new System.Collections.ArrayList(viewerStrip.Items))
            {
                if (mainStrip.Items.Contains(item))
                {
                    // Only items found in both strips are moved. Each one is appended to the end
                    // of the viewer strip through the internal methods that skip owner and layout
                    // updates, so the item's Parent is set back by hand afterwards.
                    remove.Invoke(mainStrip.Items, new object[] { item });
                    remove.Invoke(viewerStrip.Items, new object[] { item });
                    add.Invoke(viewerStrip.Items, new object[] { item });
                    parent.SetValue(item, viewerStrip, null);
                    if (item is ToolStripControlHost)
                        viewerStrip.Controls.Add(((ToolStripControlHost)item).Control);
                }
            }
        }

        /// <summary>
        /// Returns at once when MainController reports an open document. Otherwise it reuses the
        /// start page unless that page is missing or disposed, and switches the panel to
        /// DockingSdi. ViewerController_ShowDocument switches it back to DockingWindow.
        /// </summary>
        private void ShowStartPage()
        {
            // avoid creation of new doc if there is already one open
            if (MainController.IsOpenDocument) return;

            dockPanel.SuspendLayout();
            if (m_dockContentStartPage == null || m_dockContentStartPage.IsDisposed)
            {
                // The start page gets the tools pane's controller, so m_toolsTreeView must already
                // exist, which the constructor ensures.
                m_dockContentStartPage = new StartPageDockContent(m_toolsTreeView.ToolsController);
                m_dockContentStartPage.Translate();
                dockPanel.DocumentStyle = DocumentStyle.DockingSdi;
                m_dockContentStartPage.Show(dockPanel, DockState.Document);
            }
            else
            {
                dockPanel.DocumentStyle = DocumentStyle.DockingSdi;
                m_dockContentStartPage.Show();
            }
            dockPanel.ResumeLayout(true);
        }

        /// <summary>
        /// Hides the page instead of disposing it, so ShowStartPage can show the same instance
        /// again.
        /// </summary>
        private void CloseStartPage()
        {
            dockPanel.SuspendLayout();
            if (m_dockContentStartPage != null && !m_dockContentStartPage.IsDisposed)
            {
                m_dockContentStartPage.Hide();
            }

            dockPanel.ResumeLayout(true);
        }

        /// <summary>
        /// The active document's position is taken from the active pane and used as an index into
        /// the panel's document array, which is searched backwards from there. Example: documents
        /// A, B and C with B active gives A. With A active the loop does not run, the result is
        /// null, and there is no wrap-around.
        /// </summary>
        private IDockContent GetPrevDockContent()
        {
            int activeContentIndex = dockPanel.ActiveDocumentPane.Contents.IndexOf(dockPanel.ActiveDocument);
            IDockContent[] docsArray = dockPanel.DocumentsToArray();
            for (int i = activeContentIndex - 1; i >= 0; i--)
            {
                if (docsArray[i] == dockPanel.ActiveDocument)
                {
                    continue;
                }
                return docsArray[i];
            }
            return null;
        }

        /// <summary>
        /// The search starts at the active position and skips the active document itself. Example:
        /// A, B and C with B active gives C. With C active the result is null.
        /// </summary>
        private IDockContent GetNextDockContent()
        {
            int activeContentIndex = dockPanel.ActiveDocumentPane.Contents.IndexOf(dockPanel.ActiveDocument);
            IDockContent[] docsArray = dockPanel.DocumentsToArray();
            for (int i = activeContentIndex; i < docsArray.Length; i++)
            {
                if (docsArray[i] == dockPanel.ActiveDocument)
                {
                    continue;
                }
                return docsArray[i];
            }
            return null;
        }

        #region IUseModeProvider Members

        /// <summary>
        /// Documents that are floating are docked back into the document area, and all documents,
        /// including ones created later, are limited to that area. End-user docking is turned off.
        /// </summary>
        public void ApplyStandardMode()
        {
            DocumentDockContent.DefaultDockAreas = DockAreas.Document;
            foreach (IDockContent dockContent in dockPanel.Contents)
            {
                DocumentDockContent doc = dockContent as DocumentDockContent;
                if (doc != null)
                {
                    if (doc.DockState == DockState.Float)
                    {
                        doc.Show(dockPanel, DockState.Document);
                    }
                    doc.DockAreas = DocumentDockContent.DefaultDockAreas;
                }
            }
            dockPanel.AllowEndUserDocking = false;
        }

        /// <summary>
        /// New and existing documents may now float as well. Every entry in Documents is cast
        /// directly to DocumentDockContent.
        /// </summary>
        public void ApplyExpertMode()
        {
            DocumentDockContent.DefaultDockAreas = DockAreas.Document | DockAreas.Float;
            foreach (IDockContent dockContent in dockPanel.Documents)
            {
                DocumentDockContent doc = (DocumentDockContent)dockContent;
                doc.DockAreas = DocumentDockContent.DefaultDockAreas;
            }
            // DockPanelSuite allows no end-user docking under Mono and throws when it is asked to.
            dockPanel.AllowEndUserDocking = !Win32Helper.IsRunningOnMono;
        }

        /// <summary>
        /// Applies the same docking rules as the standard mode.
        /// </summary>
        public void ApplyTroubleShootingMode()
        {
            DocumentDockContent.DefaultDockAreas = DockAreas.Document;
            foreach (IDockContent dockContent in dockPanel.Contents)
            {
                DocumentDockContent doc = dockContent as DocumentDockContent;
                if (doc != null)
                {
                    if (doc.DockState == DockState.Float)
                    {
                        doc.Show(dockPanel, DockState.Document);
                    }
                    doc.DockAreas = DocumentDockContent.DefaultDockAreas;
                }
            }
            dockPanel.AllowEndUserDocking = false;
        }

        #endregion

        /// <summary>
        /// A document that is already hosted is only activated. A new one is shown, the panel
        /// returns to DockingWindow after the start page's SDI style, and the form starts to follow
        /// the document's viewer changes. In both cases the start page is hidden and the wait
        /// cursor is cleared.
        /// </summary>
        private void ViewerController_ShowDocument(object sender, EventArgs<DocumentDockContent> e)
        {
            if (dockPanel.Contains(e.Object))
            {
                e.Object.DockHandler.Activate();
            }
            else
            {
                e.Object.Show(dockPanel);
                dockPanel.DocumentStyle = DocumentStyle.DockingWindow;
                // dockPanel_ContentRemoved removes this subscription when the document leaves the
                // panel.
                e.Object.DocumentControlContent.CurrentViewerChanged += DocumentControlContent_CurrentViewerChanged;
                // Mono's modal dialog enables each document's form after this one; the items merged from its
                // viewer's strips follow the document's state, so the main strips are painted again.
                e.Object.EnabledChanged += delegate { msMain.Invalidate(); ssMain.Invalidate(); };
                e.Object.Focus();
            }

            CloseStartPage();
            Application.UseWaitCursor = false;
            Application.DoEvents();
        }

        private void DocumentControlContent_CurrentViewerChanged(object sender, EventArgs e)
        {
            // Only the shown document's viewer owns the main strips; a closing document in the
            // background sets its viewer to null as well.
            DocumentControl hasViewer = sender as DocumentControl;
            DocumentDockContent doc = dockPanel.ActiveDocument as DocumentDockContent;
            if (hasViewer != null && doc != null && doc.DocumentControlContent == hasViewer)
            {
                ShowViewerDependencies(hasViewer.CurrentViewer);
            }
        }

        /// <summary>
        /// When a document is activated, its tree node is selected and its viewer is activated,
        /// while the previous viewer is deactivated, even if it is the same one. The start page
        /// supplies its own viewer control. For any other content the viewer stays null, so the
        /// main strips fall back to their own items.
        /// </summary>
        private void dockPanel_ActiveDocumentChanged(object sender, EventArgs e)
        {
            Viewer viewer = null;
            DocumentDockContent doc = dockPanel.ActiveDocument as DocumentDockContent;
            if (doc != null && doc.DocumentControlContent != null)
            {
                m_projectTreeView.ActivateTreeNode(doc.DocumentControlContent.DocumentInfo);
                viewer = doc.DocumentControlContent.CurrentViewer;
                if (viewer != null)
                {
                    if (m_previousViewer != null)
                    {
                        m_previousViewer.Deactivate();
                    }
                    viewer.Activate();
                    m_previousViewer = viewer;
                }
            }

            if (doc != null && doc == m_dockContentStartPage) 
            {
            	viewer = m_dockContentStartPage.StartPageViewerControl;
            }
            ShowViewerDependencies(viewer);
        }

        /// <summary>
        /// Only Window preference changes refresh the font. This handler is removed again in
        /// FormClosing, because SystemEvents is static and would otherwise keep a reference to the
        /// form.
        /// </summary>
        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            if (e.Category == UserPreferenceCategory.Window)
            {
                SystemFontChanged();
            }
        }

        /// <summary>
        /// Raises the exit flag and disposes the shared directories and the tools manager first.
        /// The dock panel's handlers are detached before the panel is disposed, so removing its
        /// contents does not run the strip merges or ShowStartPage during teardown.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MouseHandler.IsApplicationExiting = true;
            TorsaZoDirectory.DisposeAll();
            ToolsManager.Instance.Dispose();

            if (dockPanel != null
                && !dockPanel.IsDisposed)
            {
                dockPanel.ActiveDocumentChanged -= dockPanel_ActiveDocumentChanged;
                dockPanel.ActiveContentChanged -= dockPanel_ActiveContentChanged;
                dockPanel.ContentRemoved -= dockPanel_ContentRemoved;
                dockPanel.Dispose();
            }

            if(m_keyboardMessageFilter != null)
            {
                m_keyboardMessageFilter.CtrlTabKeyPressed -= m_keyboardMessageFilter_KeyPressed;
                Application.RemoveMessageFilter(m_keyboardMessageFilter);
            }

            if (m_projectTreeView != null)
                m_projectTreeView.Dispose();
            if (m_toolsTreeView != null)
                m_toolsTreeView.Dispose();
            if (m_gsdTreeView != null)
                m_gsdTreeView.Dispose();
            if (m_settingsTreeView != null)
                m_settingsTreeView.Dispose();
            if (m_dockContentStartPage != null)
            {
                m_dockContentStartPage.Dispose();
            }
            // Expects ToolsManager to still provide a DefaultTool after its Dispose call above.
            if (ToolsManager.Instance.DefaultTool.RecorderManager != null)
            {
                ToolsManager.Instance.DefaultTool.RecorderManager.Dispose();
            }
            // unsubscribe for system parameters changes
            SystemEvents.UserPreferenceChanged -= SystemEvents_UserPreferenceChanged;
            // Closing is never cancelled here.
            e.Cancel = false;
        }

        /// <summary>
        /// Fills the Open submenu once per form, with one item per configured file link tagged with
        /// that link. Later openings keep the same items, and Translate updates their texts by
        /// position.
        /// </summary>
        private void tsMenuItemFile_DropDownOpening(object sender, EventArgs e)
        {
            Application.DoEvents();
            if (!m_isOpenMenu)
            {
                tsMenuItemFileOpen.DropDownItems.Clear();
                m_fileLinks = TorsaZo.Configuration.Definitions.Core.Instance.MainMenuFileLinks;
                foreach (var link in m_fileLinks)
                {
                    ToolStripMenuItem menuitem = new ToolStripMenuItem();
                    menuitem.Text = TranslationHelper.GetResourceString(Translation.ResourceManager, link.TranslationKey);
                    menuitem.Tag = link;
                    menuitem.Click += menuItemOpenRecordFileAllViewers_Click;
                    tsMenuItemFileOpen.DropDownItems.Add(menuitem);
                }

                m_isOpenMenu = true;
            }
        }

        private void tsMenuItemFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The dialog is shown for the selected tool, and only while CanUploadMeasurements is true
        /// when the item is clicked.
        /// </summary>
        private void tsMenuItemFileUploadMeasurements_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            if (ToolsManager.Instance.CanUploadMeasurements)
            {
                ToolsManager.Instance.SelectedTool.ShowUploadDialog();
            }
             Cursor.Current = Cursors.Default;
        }

        private void tsMenuItemHelpHardwareInfo_Click(object sender, EventArgs e)
        {
            HardwareInfoForm hardwareInfoForm = new HardwareInfoForm();
            hardwareInfoForm.ShowDialog();
        }

        private void tsMenuItemWindowWindows_Click(object sender, EventArgs e)
        {
            WindowsForm dlgWindows = new WindowsForm();
            dlgWindows.SetWindows(dockPanel.DocumentsToArray());
            dlgWindows.ShowDialog();
        }

        private void tsMenuItemWindowStartPage_Click(object sender, EventArgs e)
        {
            ShowStartPage();
        }

        /// <summary>
        /// Closes every document that has a close button, working on a snapshot. When the last
        /// document goes, dockPanel_ContentRemoved shows the start page.
        /// </summary>
        private void tsMenuItemWindowCloseAll_Click(object sender, EventArgs e)
        {
            IDockContent[] docs = dockPanel.DocumentsToArray();
            foreach (IDockContent doc in docs)
            {
                if (doc.DockHandler.CloseButton)
                {
                    doc.DockHandler.Close();
                }
            }
        }

        private void tsMenuItemWindowCloseAllButThis_Click(object sender, EventArgs e)
        {
            MainController.WindowCloseAllButThis(dockPanel);
        }

        /// <summary>
        /// Rebuilds the open-document entries each time the Window menu opens. Fixed entries have
        /// no Tag, and earlier document entries carry their document as Tag, which is how the first
        /// loop tells them apart. When no documents are open, or the first one is the start page,
        /// no entries are added and both close commands are disabled.
        /// </summary>
        private void InitializeListOpenTabMenuItem()
        {
            int i = 0;
            while (i < tsMenuItemWindow.DropDownItems.Count)
            {
                if (tsMenuItemWindow.DropDownItems[i].Tag != null)
                {
                    tsMenuItemWindow.DropDownItems.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }

            IDockContent[] docs = dockPanel.DocumentsToArray();
            if (docs.Length > 0 && !(docs[0] is StartPageDockContent))
            {
                i = 1;
                foreach (IDockContent doc in docs)
                {
                    ToolStripMenuItem mi = new ToolStripMenuItem();
                    mi.Text = doc.DockHandler.TabText;
                    mi.Tag = doc;
                    mi.Checked = (doc == dockPanel.ActiveDocument);
                    mi.Click += miTab_Click;

                    // Count - i stays the same across the loop. With the six fixed entries it is 6
                    // - 1 = 5, then 7 - 2 = 5, so each new entry goes in at position 5, just above
                    // Windows..., in front of the entries before it. The list therefore shows the
                    // documents last first.
                    tsMenuItemWindow.DropDownItems.Insert(tsMenuItemWindow.DropDownItems.Count - i, mi);
                    i++;
                }

                // Close all but this only makes sense with at least two documents.
                tsMenuItemWindowCloseAllButThis.Enabled = (docs.Length > 1);
                tsMenuItemWindowCloseAll.Enabled = true;
            }
            else
            {
                tsMenuItemWindowCloseAllButThis.Enabled = false;
                tsMenuItemWindowCloseAll.Enabled = false;
            }
        }

        /// <summary>
        /// Activates the document stored in the clicked entry's Tag.
        /// </summary>
        private void miTab_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = sender as  ToolStripMenuItem;
            if (mi != null)
            {
                ((IDockContent)mi.Tag).DockHandler.Activate();
            }
        }

        private void tsMenuItemWindow_DropDownOpening(object sender, EventArgs e)
        {
            InitializeListOpenTabMenuItem();
        }

        /// <summary>
        /// Opens the file with the shell from the startup folder. Any failure is logged and shown
        /// to the user instead of being thrown.
        /// </summary>
        private void tsMenuItemSettingsBCTools_Click(object sender, EventArgs e)
        {
            try
            {
                string filename = Path.Combine(Application.StartupPath, Translation.BCToolsFile);
                Process.Start(filename);
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex);
                ExceptionMessageBox.Show(Translation.MsgErrorCaption, ex);
            }
        }

        /// <summary>
        /// Each of the three help commands passes the path from GetHelpFileURL, and any exception
        /// from the help call is logged and shown.
        /// </summary>
        private void tsMenuItemHelpContents_Click(object sender, EventArgs e)
        {
            try
            {
                Help.ShowHelp(this, GetHelpFileURL(), HelpNavigator.TableOfContents);
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex);
                ExceptionMessageBox.Show(Translation.MsgErrorCaption, ex);
            }
        }

        private void tsMenuItemHelpIndex_Click(object sender, EventArgs e)
        {
            try
            {
                Help.ShowHelp(this, GetHelpFileURL(), HelpNavigator.Index);
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex);
                ExceptionMessageBox.Show(Translation.MsgErrorCaption, ex);
            }
        }

        private void tsMenuItemHelpSearch_Click(object sender, EventArgs e)
        {
            try
            {
                Help.ShowHelp(this, GetHelpFileURL(), HelpNavigator.Find, "");
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex);
                ExceptionMessageBox.Show(Translation.MsgErrorCaption, ex);
            }
        }

        /// <summary>
        /// Looks for the current branding language's help file next to the executable. If that file
        /// is missing, it falls back to the first configured language's help file, whose existence
        /// is not checked. Without branding help data it shows a message and returns null.
        /// </summary>
        private static string GetHelpFileURL()
        {
            string path = Path.GetDirectoryName(Application.ExecutablePath);
            string filename = null;
            if(BrandingSettings.Instance != null && BrandingSettings.Instance.GetBrandingLanguage().HelpFile != null )
            {
                filename = BrandingSettings.Instance.GetBrandingLanguage().HelpFile.src;
                filename = Path.Combine(path, filename);
                if (!File.Exists(filename))
                {
                    filename = BrandingSettings.Instance.Language[0].HelpFile.src;
                    filename = Path.Combine(path, filename);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Translation.MainLoadLastConfigFile);
            }
            return filename;
        }

        /// <summary>
        /// Detaches the viewer-change handler from a document that leaves the panel. When the last
        /// document is gone and the form is still alive, the start page is shown.
        /// </summary>
        private void dockPanel_ContentRemoved(object sender, DockContentEventArgs e)
        {
            DocumentDockContent doc = e.Content as DocumentDockContent;
            if (doc != null
                && doc.DocumentControlContent != null)
            {
                doc.DocumentControlContent.CurrentViewerChanged -= DocumentControlContent_CurrentViewerChanged;
            }

            if (!this.IsDisposed && dockPanel.DocumentsCount == 0)
            {
                ShowStartPage();
            }
        }

        /// <summary>
        /// Only reacts when a non-document pane becomes active and differs from the last one
        /// handled. The project tree's menu is merged while that tree is the active pane and
        /// reverted otherwise, and the GSD tree is handled the same way, so at most one of the two
        /// menus stays merged.
        /// </summary>
        private void dockPanel_ActiveContentChanged(object sender, EventArgs e)
        {
            if (this.m_projectTreeView != null
                && dockPanel.ActivePane != null
                && !(dockPanel.ActivePane.ActiveContent is DocumentDockContent)
                && m_lastActiveDockContent != dockPanel.ActivePane.ActiveContent)
            {
                 if (dockPanel.ActivePane.ActiveContent == m_projectTreeView)
                    {
                        ToolStripManager.Merge(m_projectTreeView.MenuStrip, msMain);
                    }
                    else
                    {
                        ToolStripManager.RevertMerge(msMain, m_projectTreeView.MenuStrip);
                    }

                    if (dockPanel.ActivePane.ActiveContent == m_gsdTreeView)
                    {
                        ToolStripManager.Merge(m_gsdTreeView.MenuStrip, msMain);
                    }
                    else
                    {
                        ToolStripManager.RevertMerge(msMain, m_gsdTreeView.MenuStrip);
                    }
                
                m_lastActiveDockContent = dockPanel.ActivePane.ActiveContent as DockContent;                
            }
        }

        /// <summary>
        /// The clicked item's FileLink supplies the dialog's title and filter resources, and the
        /// extension that keys the remembered folder. A key seen for the first time starts in the
        /// projects root folder.
        /// </summary>
        private void menuItemOpenRecordFileAllViewers_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            FileLink link = ((ToolStripMenuItem)sender).Tag as FileLink;
            using (OpenFileDialog loadDialog = new OpenFileDialog())
            {
                loadDialog.RestoreDirectory = true;
                loadDialog.Title = TranslationHelper.GetResourceString(Translation.ResourceManager, link.TranslationKey);
                loadDialog.Filter = TranslationHelper.GetResourceString(Translation.ResourceManager, link.TranslationFilter);

                //Muestra por defecto el ultimo directorio accedido si es que existe dicha key
                if (m_InitialDirectory.ContainsKey(link.fileExtension))
                {
                    loadDialog.InitialDirectory = m_InitialDirectory[link.fileExtension];
                }
                else
                {
                    loadDialog.InitialDirectory = TorsaZoConfiguration.ProjectsRootPath;
                }

                if (loadDialog.ShowDialog() == DialogResult.OK)
                {
                    // The chosen file is opened as a document right away. Only a confirmed
                    // selection updates the remembered folder.
                    TorsaZoFile torsaZoFile = new TorsaZoFile(loadDialog.FileName);
                    MainController.OpenDocument(torsaZoFile.DocumentInfo);

                    // The map is keyed by extension, so links that share an extension also share
                    // their last folder.
                    if (m_InitialDirectory.ContainsKey(link.fileExtension))
                    {
                        m_InitialDirectory[link.fileExtension] = System.IO.Path.GetDirectoryName(loadDialog.FileName); ;
                    }
                    else
                    {
                        m_InitialDirectory.Add(link.fileExtension, System.IO.Path.GetDirectoryName(loadDialog.FileName));
                    }
                }
            }
        }

        /// <summary>
        /// Stores the size and maximized state whenever the height or the width differs from the
        /// stored size. When maximized, the stored size becomes the maximized size.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            if (this.Size.Height != RecentData.Instance.MainFormSize.Height)
            {
              RecentData.Instance.MainFormSize = this.Size;
              RecentData.Instance.MainFormMaximized = this.WindowState == FormWindowState.Maximized ? true : false;
            }

            if (this.Size.Width != RecentData.Instance.MainFormSize.Width)
            {
              RecentData.Instance.MainFormSize = this.Size;
              RecentData.Instance.MainFormMaximized = this.WindowState == FormWindowState.Maximized ? true : false;
            }
        }

        /// <summary>
        /// Locations seen while maximized are not stored, so the restore keeps the normal window's
        /// position.
        /// </summary>
        private void MainForm_LocationChanged(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Maximized)
            {
                RecentData.Instance.MainFormLocation = this.Location;
            }
        }

        /// <summary>
        /// Checks the current mode and disables its entry so it cannot be picked again. The
        /// troubleshooting entry is not updated here.
        /// </summary>
        private void tsMenuItemSettingsUseMode_DropDownOpening(object sender, EventArgs e)
        {
            tsMenuItemSettingsUseModeStandard.Checked = RecentData.Instance.UseMode == UseMode.Standard;
            tsMenuItemSettingsUseModeStandard.Enabled = !(RecentData.Instance.UseMode == UseMode.Standard);
            tsMenuItemSettingsUseModeExpert.Checked = RecentData.Instance.UseMode == UseMode.Expert;
            tsMenuItemSettingsUseModeExpert.Enabled = !(RecentData.Instance.UseMode == UseMode.Expert);
        }

        private void tsMenuItemSettingsUseModeStandard_Click(object sender, EventArgs e)
        {
            SettingUseModeTemp(UseMode.Standard);
        }

        private void tsMenuItemSettingsUseModeExpert_Click(object sender, EventArgs e)
        {
            SettingUseModeTemp(UseMode.Expert);
        }

        private void tsMenuItemSettingsUseModeTroubleShooting_Click(object sender, EventArgs e)
        {
            SettingUseModeTemp(UseMode.TroubleShooting);
        }

        #region IMultiLanguage Members

        /// <summary>
        /// Sets the title and icon from branding, then every menu text and tooltip from the current
        /// resources. A missing branding instance shows a message, and the menus are still
        /// translated.
        /// </summary>
        public void Translate()
        {
            if (BrandingSettings.Instance != null)
            {
                this.Text = BrandingSettings.Instance.GetBrandingLanguage().ApplicationTitle;
                this.Icon = BrandingSettings.Instance.GetBrandingLanguage().Icon;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Translation.MainLoadLastConfigFile);
            }

            tsMenuItemFile.Text = Translation.MainMnuFileTxt;
            tsMenuItemFileOpen.Text = Translation.MainMnuFileOpenTxt;
            // The Open submenu's items are updated by position, which holds because only
            // tsMenuItemFile_DropDownOpening fills it, in link order.
            if (m_fileLinks != null)
            {
                for (int i = 0; i < m_fileLinks.Length; i++)
                {
                    tsMenuItemFileOpen.DropDownItems[i].Text = TranslationHelper.GetResourceString(Translation.ResourceManager, m_fileLinks[i].TranslationKey);
                }
            }
            tsMenuItemFileImportGSD.Text = Translation.MainMnuFileGSDImportTxt;
            tsMenuItemFileExit.Text = Translation.MainMnuFileExitTxt;

            tsMenuItemFile.ToolTipText = Translation.MainMnuFileTlt;
            tsMenuItemFileOpen.ToolTipText = Translation.MainMnuFileOpenTlt;
            tsMenuItemProject.ToolTipText = Translation.MainMnuProjectTlt;
            tsMenuItemFileImportGSD.ToolTipText = Translation.MainMnuFileGSDImportTlt;
            tsMenuItemFileUploadMeasurements.Text = Translation.StartPgUploadMeasurementTlt;
            tsMenuItemFileExit.ToolTipText = Translation.MainMnuFileExitTlt;

            tsMenuItemEdit.Text = Translation.MainMnuEditTxt;
            tsMenuItemEditCut.Text = Translation.MainMnuEditCutTxt;
            tsMenuItemEditCopy.Text = Translation.MainMnuEditCopyTxt;
            tsMenuItemEditPaste.Text = Translation.MainMnuEditPasteTxt;
            tsMenuItemEditSearch.Text = Translation.MainMnuEditSearchTxt;
            tsMenuItemEditGoTo.Text = Translation.MainMnuEditGoToTxt;
            tsMenuItemEdit.ToolTipText = Translation.MainMnuEditTlt;
            tsMenuItemEditCut.ToolTipText = Translation.MainMnuEditCutTlt;
            tsMenuItemEditCopy.ToolTipText = Translation.MainMnuEditCopyTlt;
            tsMenuItemEditPaste.ToolTipText = Translation.MainMnuEditPasteTlt;
            tsMenuItemEditSearch.ToolTipText = Translation.MainMnuEditSearchTlt;
            tsMenuItemEditGoTo.ToolTipText = Translation.MainMnuEditGoToTlt;

            tsMenuItemProject.Text = Translation.MainMnuProjectTxt;
            tsMenuItemProjectNewProject.Text = Translation.MainMnuProjectNewProjectTxt;
            tsMenuItemProjectOpenProject.Text = Translation.MainMnuProjectOpenProjectTxt;
            tsMenuItemProjectCloseProject.Text = Translation.MainMnuProjectCloseProjectTxt;
            tsMenuItemProjectDeleteProject.Text = Translation.MainMnuProjectDeleteProjectTxt;
            tsMenuItemProjectAchiveProject.Text = Translation.MainMnuProjectArchiveProjectTxt;
            tsMenuItemProjectNewNetwork.Text = Translation.MainMnuProjectNewNetworkTxt;
            tsMenuItemProject.ToolTipText = Translation.MainMnuProjectTlt;
            tsMenuItemProjectNewProject.ToolTipText = Translation.MainMnuProjectNewProjectTlt;
            tsMenuItemProjectOpenProject.ToolTipText = Translation.MainMnuProjectOpenProjectTlt;
            tsMenuItemProjectCloseProject.ToolTipText = Translation.MainMnuProjectCloseProjectTlt;
            tsMenuItemProjectDeleteProject.ToolTipText = Translation.MainMnuProjectDeleteProjectTlt;
            tsMenuItemProjectAchiveProject.ToolTipText = Translation.MainMnuProjectArchiveProjectTlt;
            tsMenuItemProjectNewNetwork.ToolTipText = Translation.MainMnuProjectNewNetworkTlt;

            tsMenuItemMeasurement.Text = Translation.MainMnuMeasurementTxt;
            tsMenuItemMeasurementStartInstMes.Text = Translation.MainMnuMeasurementShorttimeTxt;
            tsMenuItemMeasurementStart.Text = Translation.MainMnuMeasurementStartTxt;
            tsMenuItemMeasurementStop.Text = Translation.MainMnuMeasurementStopTxt;
            tsMenuItemMeasurementSaveNetworkState.Text = Translation.MainMnuMeasurementSaveNetwrkStateTxt;
            tsMenuItemMeasurementResetNetworkState.Text = Translation.MainMnuMeasurementResetNetworkTxt;
            tsMenuItemMeasurementLoadNetworkState.Text = Translation.MainMnuMeasurementLoadNetworkTxt;
            tsMenuItemMeasurementSetBaudrate.Text = Translation.MainMnuMeasurementBaudrateTxt;
            tsMenuItemMeasurementScanStation.Text = Translation.MainMnuMeasurementScanStationsTxt;
            tsMenuItemMeasurementMastersimulator.Text = Translation.MainMnuMeasurementMastersimulatorTxt;
            tsMenuItemMeasurement.ToolTipText = Translation.MainMnuMeasurementTlt;
            tsMenuItemMeasurementStartInstMes.ToolTipText = Translation.MainMnuMeasurementShorttimeTlt;
            tsMenuItemMeasurementStart.ToolTipText = Translation.MainMnuMeasurementStartTlt;
            tsMenuItemMeasurementStop.ToolTipText = Translation.MainMnuMeasurementStopTlt;
            tsMenuItemMeasurementSaveNetworkState.ToolTipText = Translation.MainMnuMeasurementSaveNetwrkStateTlt;
            tsMenuItemMeasurementResetNetworkState.ToolTipText = Translation.MainMnuMeasurementResetNetworkTlt;
            tsMenuItemMeasurementLoadNetworkState.ToolTipText = Translation.MainMnuMeasurementLoadNetworkTlt;
            tsMenuItemMeasurementSetBaudrate.ToolTipText = Translation.MainMnuMeasurementBaudrateTlt;
            tsMenuItemMeasurementScanStation.ToolTipText = Translation.MainMnuMeasurementScanStationsTlt;
            tsMenuItemMeasurementMastersimulator.ToolTipText = Translation.MainMnuMeasurementMastersimulatorTlt;

            tsMenuItemSettings.Text = Translation.MainMnuSettingsTxt;
            tsMenuItemSettingsLanguage.Text = Translation.MainMnuSetLangTxt;
            tsMenuItemSettingsUseMode.Text = Translation.MainMnuSetUseModeTxt;
            tsMenuItemSettingsUseModeStandard.Text = Translation.MainMnuSetStandardTxt;
            tsMenuItemSettingsUseModeExpert.Text = Translation.MainMnuSetExpertTxt;
            tsMenuItemSettingsUseModeTroubleShooting.Text = Translation.MainMnuSetExperiencedTxt;
            tsMenuItemSettingsColorScheme.Text = Translation.MainMnuSetColorSchemeTxt;
            tsMenuItemSettingsBCTools.Text = Translation.MainMnuSetBCToolsTxt;
            tsMenuItemSettings.ToolTipText = Translation.MainMnuSettingsTlt;
            tsMenuItemSettingsLanguage.ToolTipText = Translation.MainMnuSetLangTlt;
            tsMenuItemSettingsUseMode.ToolTipText = Translation.MainMnuSetUseModeTlt;
            tsMenuItemSettingsUseModeStandard.ToolTipText = Translation.MainMnuSetStandardTxt;
            tsMenuItemSettingsUseModeExpert.ToolTipText = Translation.MainMnuSetExpertTlt;
            tsMenuItemSettingsUseModeTroubleShooting.ToolTipText = Translation.MainMnuSetExperiencedTlt;
            tsMenuItemSettingsColorScheme.ToolTipText = Translation.MainMnuSetColorSchemeTlt;
            tsMenuItemSettingsBCTools.ToolTipText = Translation.MainMnuSetBCToolsTlt;

            tsMenuItemWindow.Text = Translation.MainMnuWindowTxt;
            tsMenuItemWindowCloseAllButThis.Text = Translation.MainMnuWinCAllButThisTxt;
            tsMenuItemWindowCloseAll.Text = Translation.MainMnuWinCAllTxt;
            tsMenuItemWindowStartPage.Text = Translation.MainMnuWinStartPageTxt;
            tsMenuItemWindowWindows.Text = Translation.MainMnuWinWindowsTxt;
            tsMenuItemWindow.ToolTipText = Translation.MainMnuWindowTlt;
            tsMenuItemWindowCloseAllButThis.ToolTipText = Translation.MainMnuWinCAllButThisTlt;
            tsMenuItemWindowCloseAll.ToolTipText = Translation.MainMnuWinCAllTlt;
            tsMenuItemWindowStartPage.ToolTipText = Translation.MainMnuWinStartPageTlt;
            tsMenuItemWindowWindows.ToolTipText = Translation.MainMnuWinWindowsTlt;

            tsMenuItemHelp.Text = Translation.MainMnuHelpTxt;
            tsMenuItemHelpContents.Text = Translation.MainMnuHelpContentsTxt;
            tsMenuItemHelpIndex.Text = Translation.MainMnuHelpIndexTxt;
            tsMenuItemHelpSearch.Text = Translation.MainMnuHelpSearchTxt;
            tsMenuItemHelpAbout.Text = Translation.MainMnuHelpAboutTxt;
            tsMenuItemHelpHardwareInfo.Text = Translation.MainMnuHelpHardInfoTxt;
            tsMenuItemHardwareManuals.Text = Translation.MainMnuHardwareManualsTxt;

            tsMenuItemHelp.ToolTipText = Translation.MainMnuHelpTlt;
            tsMenuItemHelpContents.ToolTipText = Translation.MainMnuHelpContentsTlt;
            tsMenuItemHelpIndex.ToolTipText = Translation.MainMnuHelpIndexTlt;
            tsMenuItemHelpSearch.ToolTipText = Translation.MainMnuHelpSearchTlt;
            tsMenuItemHelpAbout.ToolTipText = Translation.MainMnuHelpAboutTlt;
            tsMenuItemHelpHardwareInfo.ToolTipText = Translation.MainMnuHelpHardInfoTlt;
            tsMenuItemHardwareManuals.ToolTipText = Translation.MainMnuHardwareManualsTlt;
        }

        /// <summary>
        /// Adds one entry per available culture. The entry for the thread's current UI culture is
        /// checked and disabled, so it cannot be chosen again.
        /// </summary>
        private void InitializeLanguageMenuItem()
        {
            List<System.Globalization.CultureInfo> cultures = MultiLanguageManager.GetAvailableCultures();
            tsMenuItemSettingsLanguage.DropDownItems.Clear();
            foreach (System.Globalization.CultureInfo cultureInfo in cultures)
            {
                ToolStripMenuItem menuitem = new ToolStripMenuItem();
                menuitem.Text = MultiLanguageManager.GetLanguageName(cultureInfo);
                menuitem.Checked = System.Threading.Thread.CurrentThread.CurrentUICulture.Equals(cultureInfo);
                menuitem.Enabled = !System.Threading.Thread.CurrentThread.CurrentUICulture.Equals(cultureInfo);
                menuitem.Tag = cultureInfo;
                menuitem.Click += mi_Click;
                tsMenuItemSettingsLanguage.DropDownItems.Add(menuitem);
            }
        }

        /// <summary>
        /// Stores the chosen culture name in RecentData and has MultiLanguageManager apply it. The
        /// language entries are then refreshed from the thread's CurrentUICulture before the form
        /// is translated.
        /// </summary>
        private void mi_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = sender as ToolStripMenuItem;
            if (mi != null)
            {
                System.Globalization.CultureInfo culture = mi.Tag as System.Globalization.CultureInfo;
                if (culture != null)
                {
                    RecentData.Instance.Language = culture.Name;
                    MultiLanguageManager.SetCurrentLanguage();
                    foreach (ToolStripMenuItem menuitem in tsMenuItemSettingsLanguage.DropDownItems)
                    {
                        culture = menuitem.Tag as System.Globalization.CultureInfo;
                        menuitem.Text = MultiLanguageManager.GetLanguageName(culture);
                        menuitem.Checked = System.Threading.Thread.CurrentThread.CurrentUICulture.Equals(culture);
                        menuitem.Enabled = !System.Threading.Thread.CurrentThread.CurrentUICulture.Equals(culture);
                    }
                    MultiLanguageManager.Translate(this);
                }
            }
        }

        #endregion

        private void tsMenuItemHelpAbout_Click(object sender, EventArgs e)
        {
            SplashForm startForm = new SplashForm();
            startForm.ShowAsAbout();
        }

        /// <summary>
        /// Asks for confirmation first. Answering No leaves the mode and the running program
        /// unchanged.
        /// </summary>
        private void SettingUseModeTemp(UseMode useMode)
        {
            string msg = Translation.MainMnuSetUseModeMsg;

            DialogResult dialogResult = MessageBox.Show(msg, Translation.MainMnuSetUseModeCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                // The new mode takes effect through a restart. The mode is stored, this form
                // closes (running FormClosing), and then TorsaZo.exe is started again from the
                // startup folder.
                RecentData.Instance.UseModeTemp = useMode;
                this.Close();
                Process.Start(Path.Combine(Application.StartupPath, "TorsaZo.exe"));
            }
        }

        /// <summary>
        /// Publishes the time elapsed since start and then resets start to now, so consecutive
        /// calls time consecutive steps. Example: a call 250 ms after start publishes "Load lasted
        /// 250 ms", and the next call measures from that moment.
        /// </summary>
        public static void LogPerformanceMessage(string message, ref DateTime start)
        {
            if (m_appStatusPublisher == null)
            {
                m_appStatusPublisher = new AppStatusPublisher();
            }
            m_appStatusPublisher.Publish(string.Format("{0} lasted {1} ms", message, DateTime.Now.Subtract(start).TotalMilliseconds));
            start = DateTime.Now;
        }

        /// <summary>
        /// F5 from the hidden menu refreshes the active document's viewer on demand when it is a
        /// recorder viewer or a file viewer. Other viewers are ignored.
        /// </summary>
        private void tsMenuItemRefresh_Click(object sender, EventArgs e)
        {
            DocumentDockContent doc = dockPanel.ActiveDocument as DocumentDockContent;
            if (doc != null && doc.DocumentControlContent != null)
            {
                RecorderViewer rv = doc.DocumentControlContent.CurrentViewer as RecorderViewer;
                if (rv != null)
                {
                    rv.RefreshRecorderDataOnDemand();
                }
                FileViewer fileViewer = doc.DocumentControlContent.CurrentViewer as FileViewer;
                if (fileViewer != null)
                {
                    fileViewer.RefreshDataOnDemand();
                }
            }
        }

        /// <summary>
        /// F7 from the hidden menu starts a measurement in the active document's current viewer.
        /// The Measurement menu's F7 item is created disabled.
        /// </summary>
        private void tsMenuItemF7_Click(object sender, EventArgs e)
        {
            DocumentDockContent doc = dockPanel.ActiveDocument as DocumentDockContent;
            if (doc != null && doc.DocumentControlContent != null && doc.DocumentControlContent.CurrentViewer != null)
            {
                doc.DocumentControlContent.CurrentViewer.StartMeasurement();
            }
        }

        /// <summary>
        /// F6 from the hidden menu starts the viewer's instant measurement. The Measurement menu's
        /// F6 item is created disabled.
        /// </summary>
        private void tsMenuItemF6_Click(object sender, EventArgs e)
        {
            DocumentDockContent doc = dockPanel.ActiveDocument as DocumentDockContent;
            if (doc != null && doc.DocumentControlContent != null && doc.DocumentControlContent.CurrentViewer != null)
            {
                doc.DocumentControlContent.CurrentViewer.StartInstantMeasurement();
            }
        }

        /// <summary>
        /// F8 from the hidden menu stops the viewer's measurement. The Measurement menu's F8 item
        /// is created disabled.
        /// </summary>
        private void tsMenuItemF8_Click(object sender, EventArgs e)
        {
            DocumentDockContent doc = dockPanel.ActiveDocument as DocumentDockContent;
            if (doc != null && doc.DocumentControlContent != null && doc.DocumentControlContent.CurrentViewer != null)
            {
                doc.DocumentControlContent.CurrentViewer.StopMeasurement();
            }
        }

        private void tsMenuItemFileImportGSD_Click(object sender, EventArgs e)
        {
            if (tsMenuItemFileImportGSD.OwnerItem != null &&
                tsMenuItemFileImportGSD.OwnerItem.Visible)
            {
               ProjectTreeViewController.ImportGsd();
            }
        }

        /// <summary>
        /// Opens the branding language's manuals path, taken relative to the startup folder, in
        /// Explorer. Without branding manuals data it shows a message.
        /// </summary>
        private void tsMenuItemHardwareManuals_Click(object sender, EventArgs e)
        {
            if(BrandingSettings.Instance != null && BrandingSettings.Instance.GetBrandingLanguage().Manuals != null)
            {
                string filename = BrandingSettings.Instance.GetBrandingLanguage().Manuals.src;
                if (!string.IsNullOrEmpty(filename))
                {
                    filename = Path.Combine(Application.StartupPath, filename);
                    if (!string.IsNullOrEmpty(filename))
                    {
                        Process.Start("Explorer", filename);
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Translation.MainLoadLastConfigFile);
            }
        }

        /// <summary>
        /// Only file drops are accepted. For any other data the effect stays at its default, so a
        /// drop is not offered.
        /// </summary>
        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            if ( e.Data.GetDataPresent( DataFormats.FileDrop, false) == true )
            { 
                e.Effect = DragDropEffects.All;
            }
        }

        /// <summary>
        /// Each dropped path goes through the same OpenFiles path as the file name given on the
        /// command line.
        /// </summary>
        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            OpenFiles((string[])e.Data.GetData(DataFormats.FileDrop));
        }

        /// <summary>
        /// Paths that do not exist are skipped. A file whose document info can be opened becomes a
        /// document, and any other existing file is handed to ProjectsManager to open as a project.
        /// </summary>
        public void OpenFiles(string[] files)
        {
            foreach (string file in files)
            {
                if (File.Exists(file))
                {
                    TorsaZoFile torsaZoFile = new TorsaZoFile(file);
                    if (torsaZoFile != null && torsaZoFile.DocumentInfo != null && torsaZoFile.DocumentInfo.CanOpenDocument)
                    {
                        MainController.OpenDocument(torsaZoFile.DocumentInfo);
                    }
                    else
                    {
                       Project newProject = ProjectsManager.Instance.OpenExistingProject(file);
                    }
                }
            }
        }

        /// <summary>
        /// Both Project commands are handled by the project tree pane.
        /// </summary>
        private void tsMenuItemProjectNewProject_Click(object sender, EventArgs e)
        {
            this.m_projectTreeView.AddNewProject();
        }

        private void tsMenuItemProjectOpenProject_Click(object sender, EventArgs e)
        {
            this.m_projectTreeView.OpenProject();
        }

        private void tsMenuItemToggleTracing_Click(object sender, EventArgs e)
        {
            TracerConfigForm tracerConfigForm = new TracerConfigForm();
            tracerConfigForm.ShowDialog();
        }

        /// <summary>
        /// Runs on the worker thread. Progress values 10, 50 and 90 mark the steps. Any
        /// ToolsManager events raised during these calls arrive on this thread, which is why the
        /// handlers above check InvokeRequired.
        /// </summary>
        private void bkgLoadDevices_DoWork(object sender, DoWorkEventArgs e)
        {
            this.bkgLoadDevices.ReportProgress(10);
            ToolsManager.Instance.CreateDeviceDescriptorsList();
            this.bkgLoadDevices.ReportProgress(50);
            ToolsManager.Instance.ShowUploadMeasurementsIfPending();
            this.bkgLoadDevices.ReportProgress(90);
        }

        /// <summary>
        /// Raised on the UI thread. Progress is ignored once the start page is gone or was never
        /// created.
        /// </summary>
        private void bkgLoadDevices_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The start page's status strip shows the loading progress; 100 hides the bar.
            if (m_dockContentStartPage != null && !m_dockContentStartPage.IsDisposed)
            {
                m_dockContentStartPage.UpdateLoading(e.ProgressPercentage);
            }
        }

        /// <summary>
        /// Sends 100 whatever the outcome, so the start page's bar closes even if DoWork failed.
        /// </summary>
        private void bkgLoadDevices_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bkgLoadDevices_ProgressChanged(sender, new ProgressChangedEventArgs(100, null));
        }

    }
}
