/*
 * Runs the start page: a tool list on the left and measurement action buttons on the right, whose
 * enabled state follows the device of the tool the user selects. The constructor only builds the
 * layout; Initialize then subscribes to device, device-mode, network-delete and firmware-update
 * events, sets icons, fills the tool table and translates the texts, and only on success registers
 * the control as Instance. Device notifications, which may come from other threads, pass through
 * UpdateStartArea and UpdateTools, and both queue themselves onto the UI thread with BeginInvoke.
 * Choosing a tool by radio button or by clicking its panel sets ToolsManager.Instance.SelectedTool
 * and m_deviceDescriptor, and the start area is recomputed from that descriptor. m_rowCount and
 * m_controlDevices track the rows of tblTools and are kept together by AddRowToTblTools and Clear.
 */
namespace TorsaZo.Controls
{
    using TorsaZo.Configuration;
    using TorsaZo.Configuration.Definitions;
    using TorsaZo.Core;
    using TorsaZo.Core.CustomEventArgs;
    using TorsaZo.DockContents;
    using TorsaZo.Logger;
    using TorsaZo.Resources;
    using Calrito.Controls;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using ResourceImages = TorsaZo.Resources.Images;

    /// <summary>
    /// The StartPageViewerControl represents function start window.
    /// </summary>
    public class StartPageViewerControl : StartPageBaseViewer
    {
        #region Members

        /// <summary>
        /// This member holds the instance of the object.
        /// </summary>
        private static StartPageViewerControl m_instance;

        /// <summary>
        /// TreeView with the start page options.
        /// </summary>
        private ExecuteActionTreeView tvOptions;

        /// <summary>
        /// Panel1 holds the tool area and Panel2 holds the action buttons; Initialize replaces the
        /// designer's Panel1MinSize.
        /// </summary>
        SplitContainer spltContStartPage;
        TableLayoutPanel tblStartPageLeft;
        TableLayoutPanel tblTop;
        /// <summary>
        /// Gradient panel that holds the splash picture pbTorsaZo at the top of the left side.
        /// </summary>
        GradientPanel pnlCenter;
        /// <summary>
        /// Image list for tvOptions, holding the branding icon under TORSAZO_ICO_KEY and the tool
        /// image under the key "Tool".
        /// </summary>
        private System.Windows.Forms.ImageList imgListOptions;
        private CommandLinksButton clbOpenExistingMeasurement;
        private CommandLinksButton clbNewProjectAndNetwork;
        private CommandLinksButton clbResumeExistingMeasurement;
        private CommandLinksButton clbResumeLastMesurement;
        private CommandLinksButton clbNewQuikMeasurement;
        private CommandLinksButton clbOpenExampleMeasurement;
        /// <summary>
        /// Seven rows with one button each; row 6 holds clbUpdateFirmware, and UpdateStartArea
        /// collapses that row to height 0 when the button is hidden.
        /// </summary>
        private TableLayoutPanel tblStartArea;
        private ToolTip tltButton;
        TableLayoutPanel tblDeviceAre;
        /// <summary>
        /// Two columns: the radio button in the 20 pixel column 0 and the tool's ToolDeviceArea in
        /// column 1, one tool per row.
        /// </summary>
        private TableLayoutPanel tblTools;
        private GradientPanel pnlDeviceArea;
        /// <summary>
        /// Sits at the same location as lblNoTool, so only one of the two is meant to be visible at
        /// a time.
        /// </summary>
        private Label lblSelectTool;
        private Label lblNoTool;
        /// <summary>
        /// Hidden menu that Initialize hands to the base class as m_menuStrip; its top item uses
        /// MergeAction.Replace.
        /// </summary>
        private System.Windows.Forms.MenuStrip msStartPage;
        private ToolStripMenuItem tsMenuItemMeasurementQuickTest;
        protected ToolStripMenuItem tsMenuItemMeasurement;
        private ToolStripMenuItem tsMenuItemMeasurementResumeLastTest;
        private ToolStripMenuItem tsMenuItemMeasurementChooseNetworkForTest;
        private ToolStripMenuItem tsMenuItemMeasurementNewNetwork;
        private ToolStripMenuItem tsMenuItemMeasurementShowNetworkStatus;
        /// <summary>
        /// Starts disabled and invisible; the tool selection handlers set Enabled from
        /// ToolsManager.Instance.CanUploadMeasurements.
        /// </summary>
        private ToolStripMenuItem tsMenuItemMeasurementUploadMeasurements;
        private CommandLinksButton clbUpdateFirmware;
        private PictureBox pbBridge;
        private PictureBox pbTorsaZo;
        private readonly AppStatusPublisher _appStatusPublisher = new AppStatusPublisher();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Constructor of StartPageViewerControl class.
        /// </summary>
        public StartPageViewerControl()
        {
            // Call designer generated code
            InitializeComponent();

            // Row counting starts from the designer's row count, 1.
            m_rowCount = this.tblTools.RowCount;
        }

        /// <summary>
        /// Class destructor
        /// </summary>
        ~StartPageViewerControl()
        {
            // Detaches the network-delete handler attached in Initialize.
            ToolsController.DettachNetworkDeleteHandle(LastUsedNetwork_Deleted);
        }

        /// <summary>
        /// Property provides access to start page instance.
        /// </summary>
        public static StartPageViewerControl Instance
        {
            get
            {
                // Created lazily without locking. This is meant to be called on the UI thread.
                if (m_instance == null)
                {
                    // This runs only the constructor, not Initialize, so the caller still has to
                    // call Initialize before the page is usable.
                    m_instance = new StartPageViewerControl();
                }
                // A later successful Initialize on another instance overwrites m_instance, so this
                // can return a different object than before.
                return m_instance;
            }
        }

        /// <summary>
        /// Initialization procedure
        /// </summary>
        /// <returns>Success</returns>
        public override bool Initialize()
        {
            //Initialize splitcontainer parts 
            try
            {
                // With the designer's splitter width of 3, this gives a minimum width of 17.
                // Panel1MinSize then takes that width in place of the designer's 270.
                this.pnlDeviceArea.MinimumSize = new Size(20 - this.spltContStartPage.SplitterWidth, 0);
                // The splitter's left panel can now shrink to 17 pixels, while tblStartPageLeft
                // keeps its own minimum width of 270.
                this.spltContStartPage.Panel1MinSize = this.pnlDeviceArea.MinimumSize.Width;


                // Translate and Dispose both use this provider, so it has to exist before
                // Translate runs.
                m_contextMenuProviderDevice = new ContextMenuProviderDevice();
                m_contextMenuProviderDevice.TreeView = tvOptions;

                // These subscriptions feed OnDeviceNotification and OnDeviceModeNotification. Any
                // added subscription needs a matching detach.
                m_toolsController.AttachDeviceListner(this.OnDeviceNotification);
                m_toolsController.AttachDeviceModeListner(this.OnDeviceModeNotification);
                // Static attach; the finalizer detaches the same handler.
                ToolsController.AttachNetworkDeleteHandle(LastUsedNetwork_Deleted);

                // ToolsManager.Instance is shared, so this subscription keeps a reference to this
                // control for as long as it stays attached.
                ToolsManager.Instance.FirmwareUpdate += new EventHandler<EventArgs<DeviceDescriptor>>(ToolsManagerInstance_FirmwareUpdate);

                // Hands the start page menu to the base class.
                m_menuStrip = this.msStartPage;

                // Colours are set before icons and tools are loaded, so the tool rows appear on
                // the final background.
                LoadPictures();
                // Translate removes this key and adds it again. A language change therefore
                // replaces the icon instead of adding a duplicate key.
                this.imgListOptions.Images.Add(TORSAZO_ICO_KEY, BrandingSettings.Instance.GetBrandingLanguage().Icon);
                // The tree view can refer to this image by the key "Tool".
                this.imgListOptions.Images.Add("Tool", ResourceImages.Tool);
                pbTorsaZo.Image = ResourceImages.SplashScreen;
                clbNewQuikMeasurement.Icon = ResourceImages.icon_quick_m_32;
                clbResumeLastMesurement.Icon = ResourceImages.icon_resume_m_32;
                clbResumeExistingMeasurement.Icon = ResourceImages.icon_select_net;
                clbNewProjectAndNetwork.Icon = ResourceImages.icon_new_network;
                clbOpenExistingMeasurement.Icon = ResourceImages.icon_net_status_32;
                clbOpenExampleMeasurement.Icon = ResourceImages.icon_show_example;
                clbUpdateFirmware.Icon = ResourceImages.icon_show_example;

                // Fills tblTools and chooses which of the two labels is shown.
                LoadTablePanelTools(lblSelectTool, lblNoTool);
                // m_deviceDescriptor may still be null here. In that case every device button
                // stays disabled and the firmware row collapses.
                LoadTreeView(); //Updates pnlDeviceArea and tree
                // Runs after the controls exist, because it sets texts, tooltips and the image
                // list entries on them.
                Translate();
            }
            catch (Exception te)
            {
                // On failure the error is logged as a warning, and the handlers subscribed so far
                // stay attached.
                m_logger.Publish(te, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
                // A failed setup returns here, so m_instance is not set and base.Initialize does
                // not run.
                return false;
            }
            // Only a successful setup registers this control as the instance and runs the base
            // initialization.
            m_instance = this;
            // The result of the base initialization becomes the result of this method.
            return base.Initialize();
        }

        /// <summary>
        /// This methods fills TreeView with StartPage options
        /// </summary>
        private void LoadTreeView()
        {
            // Uses the stored m_deviceDescriptor, which rbTool_CheckedChanged sets when a tool
            // with a device is chosen.
            UpdateStartArea(m_deviceDescriptor);
        }

        /// <summary>
        /// Adds a new line with radiobutton and description of device to TablePanel.
        /// </summary>
        /// <param name="tool">
        /// Tool for which is row added
        /// </param>
        /// <param name="deviceDescriptor">
        /// DeviceDescriptor for which is row added
        /// </param>
        protected override void AddRowToTblTools(Tool tool, DeviceDescriptor deviceDescriptor)
        {
            RadioButton rb = new RadioButton();
            ToolDeviceArea cp = new ToolDeviceArea(tool, deviceDescriptor);
            // clpTool_Click finds this row's radio button by comparing the panel's Tag with
            // rb.Tag, so both must refer to the same Tool object.
            cp.clpTool.Click += new System.EventHandler(this.clpTool_Click);
            // Layout stays suspended while both controls are added, so the table arranges itself
            // once, at PerformLayout.
            tblTools.SuspendLayout();
            //Setting radio button for a new line.
            rb.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom);
            rb.AutoSize = true;
            rb.Location = new System.Drawing.Point(4, 4);
            // Every radio button gets the same name; the code finds buttons by Tag, never by Name.
            rb.Name = "rbTool";
            rb.Size = new System.Drawing.Size(85, 17);
            rb.TabIndex = 2;
            rb.TabStop = true;
            rb.UseVisualStyleBackColor = true;
            // rbTool_CheckedChanged reads the Tool back from this Tag to set SelectedTool.
            rb.Tag = tool;
            // A new radio button stays disabled unless the row's own device is Compatible.
            if (deviceDescriptor.FirmwareState != FirmwareState.Ok)
                rb.Enabled = false;
            // Because all radio buttons share tblTools as parent, checking one unchecks the
            // others, and each change raises this handler.
            rb.CheckedChanged += new System.EventHandler(this.rbTool_CheckedChanged);
            // Clear empties this list together with the table, so clpTool_Click only ever sees
            // buttons that are still shown.
            m_controlDevices.Add(rb);
            // The pair goes in row m_rowCount - 1, and then RowCount grows. With the designer's
            // RowCount of 1, the first tool lands in row 0 and m_rowCount becomes 2.
            tblTools.Controls.Add(rb, 0, (m_rowCount - 1));
            tblTools.Controls.Add(cp, 1, (m_rowCount - 1));
            // RowCount follows m_rowCount, so the table grows by one row per tool.
            tblTools.RowCount = m_rowCount;
            tblTools.ResumeLayout(false);
            tblTools.PerformLayout();
            m_rowCount++;
        }

        /// <summary>
        /// Gets line from TableLayoutPanel witch assign a ToolDeviceArea to a Tool
        /// </summary>
        /// <param name="tool"></param>
        /// <returns></returns>
        protected override ToolDeviceArea GetProtocolSelections(Tool tool)
        {
            // Tools are matched by name only. The first ToolDeviceArea with that name wins.
            foreach (Control cnrl in tblTools.Controls)
            {
                // Radio buttons share the table, so only ToolDeviceArea controls are compared.
                if (cnrl is ToolDeviceArea)
                {
                    if (((ToolDeviceArea)cnrl).ToolName == tool.Name)
                    {
                        // The returned control is the one shown in the table, so changes to it are
                        // visible in that row.
                        return cnrl as ToolDeviceArea;
                    }
                }
            }
            // With no match, this returns a fresh ToolDeviceArea that is not in the table, never
            // null.
            return new ToolDeviceArea();
        }

        /// <summary>
        /// Method update options on start Area
        /// </summary>
        /// <param name="deviceDescriptor">current deviceDescriptor object for which the Btns must be updated</param>
        protected override void UpdateStartArea(DeviceDescriptor deviceDescriptor)
        {
            // Notifications may arrive off the UI thread. BeginInvoke queues the update and
            // returns before it runs, so the buttons are not yet updated when this call returns.
            if (this.tblStartArea.InvokeRequired)
            {
                // The delegate points back at this method, so the queued call takes the else
                // branch on the UI thread.
                UpdateStartAreaCallback d = new UpdateStartAreaCallback(UpdateStartArea);
                this.tblStartArea.BeginInvoke(d, new object[] { deviceDescriptor });
            }
            else
            {
                // dynamic changes when a device is not available anymore
                // number of device changed!
                bool isEnabled = deviceDescriptor != null && deviceDescriptor.IsAvailable;
                // Starts equal to device availability; only the device-type check below can lower
                // it.
                bool measurementEnabled = isEnabled;
                // disable interface
                measurementEnabled = isEnabled;

                // check for firmware update
                bool isFirmwareUpdateTime = deviceDescriptor != null && (deviceDescriptor.FirmwareState == FirmwareState.Old);

                
                // The measurement buttons change only when the notified device is the selected
                // tool's device, matched by serial number. Notifications for other devices leave
                // them as they are.
                if (deviceDescriptor != null
                    && ToolsManager.Instance.SelectedTool != null
                    && ToolsManager.Instance.SelectedTool.DeviceDescriptor != null
                    && ToolsManager.Instance.SelectedTool.DeviceDescriptor.SerialDeviceNumber == deviceDescriptor.SerialDeviceNumber)
                {
                    // True whenever the firmware state is anything other than Compatible. The
                    // three measurement buttons need it false, so a device with new or unknown
                    // firmware cannot start a measurement.
                    bool isIncompatible = deviceDescriptor != null && deviceDescriptor.FirmwareState != FirmwareState.Ok;
                    // disable the functions WITH measurement for certain devices:
                    if (!deviceDescriptor.IsDeviceTypeSupported() ||
                        (deviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_450_PB && deviceDescriptor.DeviceModeInfo != 2 && deviceDescriptor.DeviceModeInfo != 1))
                    {
                        // Example: a DIAGDEV_HW_TYPE_BC_450_PB device reporting DeviceModeInfo 0
                        // lands here, while the same device in mode 1 or 2 keeps
                        // measurementEnabled true.
                        measurementEnabled = false;
                    }
                    // Example: an available, supported device with firmware state Ok enables this
                    // button; the same device with any other firmware state disables it.
                    this.clbNewQuikMeasurement.Enabled = (measurementEnabled && !isIncompatible);
                    // Also needs a last used network; with Network.LastUsedNetwork null this stays
                    // disabled even for a usable device.
                    this.clbResumeLastMesurement.Enabled = (Network.LastUsedNetwork != null) && measurementEnabled && !isIncompatible;
                    this.clbResumeExistingMeasurement.Enabled = measurementEnabled && !isIncompatible;

                    // The example button depends only on demo files being present, not on the
                    // device.
                    this.clbOpenExampleMeasurement.Enabled = this.HasDemoFiles();

                    // The menu items copy the buttons' state, so the F6 and F7 shortcuts are
                    // blocked whenever the matching buttons are.
                    this.tsMenuItemMeasurementQuickTest.Enabled = clbNewQuikMeasurement.Enabled;
                    this.tsMenuItemMeasurementResumeLastTest.Enabled = clbResumeLastMesurement.Enabled;
                    this.tsMenuItemMeasurementChooseNetworkForTest.Enabled = clbResumeExistingMeasurement.Enabled;
                    //open existing measurement and new project and network is independent of the selected device and represents a normal
                    //measurement process!
                }

                // The firmware button is shown only when the device is available and reports new
                // firmware. This runs for any notified device, not just the selected one.
                this.clbUpdateFirmware.Visible = measurementEnabled && isFirmwareUpdateTime;
                // Example: an available selected device with firmware state Old shows the button,
                // but a BC_450_PB in mode 0 with old firmware hides it, because measurementEnabled
                // was lowered above.
                this.clbUpdateFirmware.Enabled = measurementEnabled && isFirmwareUpdateTime;

                // resize rows...
                int i = this.tblStartArea.GetRow(this.clbUpdateFirmware);
                // GetRow returns -1 when the button is not in the table. The designer puts it in
                // row 6, so it copies row 5's height (14.28572 percent). A height of 0 collapses
                // the row when the button is hidden.
                if (i != -1)
                {
                    // Same condition as the button's visibility, so the row height and the button
                    // always agree.
                    if (isFirmwareUpdateTime && measurementEnabled)
                        this.tblStartArea.RowStyles[i].Height = this.tblStartArea.RowStyles[i - 1].Height;
                    else
                        this.tblStartArea.RowStyles[i].Height = 0;
                }

                // Repaints the table after the row height and button states have changed.
                tblStartArea.Invalidate();
            }
        }

        /// <summary>
        /// Loads pictures for Controls
        /// </summary>
        private void LoadPictures()
        {
            Color Blue = Color.FromArgb(byte.MaxValue, 121, 153, 173);

            // The banner picture at the top of the page.
            pbBridge.Image = ResourceImages.Bridge;
            // The tree view and device panel get the same colour so the tree blends into the
            // panel.
            tvOptions.BackColor = Color.FromArgb(byte.MaxValue, 190, 207, 217);
            pnlDeviceArea.BackColor = Color.FromArgb(byte.MaxValue, 190, 207, 217);
            pnlDeviceArea.ForeColor = Color.FromArgb(byte.MaxValue, 190, 207, 217);
            pnlDeviceArea.FirstColor = Color.FromArgb(byte.MaxValue, 190, 207, 217);
            pnlDeviceArea.ContourPenColor = Color.FromArgb(byte.MaxValue, 190, 207, 217);
            pnlDeviceArea.SecondColor = Color.FromArgb(byte.MaxValue, 190, 207, 217);
            // Both labels share one colour, since they swap in the same spot.
            lblSelectTool.ForeColor = lblNoTool.ForeColor = Color.FromArgb(0, 0, 128);
            // Background of the splitter's right side behind the action buttons.
            spltContStartPage.Panel2.BackColor = Color.FromArgb(byte.MaxValue, 228, 235, 238);
            // The splash panel gets the same flat colour as the device panel; all its gradient
            // colours are equal.
            pnlCenter.BackColor = Color.FromArgb(byte.MaxValue, 190, 207, 217);
            pnlCenter.ForeColor = Color.FromArgb(byte.MaxValue, 190, 207, 217);
            pnlCenter.FirstColor = Color.FromArgb(byte.MaxValue, 190, 207, 217);
            pnlCenter.ContourPenColor = Color.FromArgb(byte.MaxValue, 190, 207, 217);
            pnlCenter.SecondColor = Color.FromArgb(byte.MaxValue, 190, 207, 217);
        }

        /// <summary>
        /// Clears TableLayoutPanel witch contains Radiobuttons and ToolDeviceArea`s
        /// </summary>
        protected override void Clear()
        {
            // The two labels overlap, so hiding one and showing the other swaps the message to "no
            // tool".
            this.lblSelectTool.Visible = false;
            this.lblNoTool.Visible = true;
            // Emptied together with the table so no stale radio button keeps a reference to a
            // removed Tool.
            m_controlDevices.Clear();
            tblTools.SuspendLayout();
            // Removes the designer's AutoSize row style as well as the rows.
            tblTools.RowStyles.Clear();
            tblTools.Controls.Clear();
            tblTools.RowCount = 0;
            // Cell borders are switched off for the emptied table.
            tblTools.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            // After clearing, row counting restarts at 0.
            m_rowCount = tblTools.RowCount;
            tblTools.ResumeLayout();
            tblTools.PerformLayout();
            // Refresh repaints at once instead of waiting for the next paint message.
            tblTools.Refresh();
        }

        /// <summary>
        /// Update icon and interfaces status images
        /// </summary>
        /// <param name="deviceDescriptor">Object for which the device must be updated</param>
        protected void UpdateTools(DeviceDescriptor deviceDescriptor)
        {
            // Checked on tblTools, while the re-invoke below goes through the control itself.
            if (tblTools.InvokeRequired)
            {
                // The descriptor is only carried along for the re-invoke; the rebuild covers every
                // tool.
                UpdateToolsCallback d = new UpdateToolsCallback(UpdateTools);
                // This marshals through the control itself, not tblTools. Both share the UI
                // thread.
                BeginInvoke(d, new object[] { deviceDescriptor });
            }
            else
            {
                // Rebuilds the whole tool table from the base class's data.
                LoadTablePanelTools(this.lblSelectTool, this.lblNoTool);
            }
        }

        /// <summary>
        /// Method used for translation of a user interface text
        /// </summary>
        public override void Translate()
        {
            // Any exception here ends the remaining updates, and the empty catch hides it.
            try
            {
                // Remove before Add, because the image list keys must stay unique.
                imgListOptions.Images.RemoveByKey(TORSAZO_ICO_KEY);
                imgListOptions.Images.Add(TORSAZO_ICO_KEY, BrandingSettings.Instance.GetBrandingLanguage().Icon);

                // The viewer title and the status bar name show the same start page text.
                this.Text = Translation.StartPageText;
                this.tsStatusViewerName.Text = Translation.StartPageText;
                // The start page shows no running measurements text and no frame delay labels.
                this.tsStatusRunningMeasurements.Text = "";
                tsLblCurFrameDelay.Visible = false;
                tsLblCurFrameDelayVal.Visible = false;
                // BeginUpdate and EndUpdate stop the tree from repainting after every translated
                // node.
                tvOptions.BeginUpdate();
                // Each node is cast to ExecuteActionTreeNode; any other node type throws, which
                // the catch ends silently.
                foreach (ExecuteActionTreeNode node in tvOptions.Nodes)
                {
                    MainController.Translate(node);
                }
                tvOptions.EndUpdate();
                // Needs the provider created in Initialize.
                this.m_contextMenuProviderDevice.Translate();

                this.tsMenuItemMeasurement.Text = Translation.MainMnuMeasurementTxt;
                // The menu items reuse the button title strings, so menu and buttons show the same
                // wording.
                this.tsMenuItemMeasurementQuickTest.Text = Translation.StartPgNewQuikMeasurementTlt;
                this.tsMenuItemMeasurementResumeLastTest.Text = Translation.StartPgResumeLastMesurementTlt;
                this.tsMenuItemMeasurementChooseNetworkForTest.Text = Translation.StartPgResumeExistingMeasurementTlt;
                this.tsMenuItemMeasurementNewNetwork.Text = Translation.StartPgNewProjectAndNetworkTlt;
                this.tsMenuItemMeasurementShowNetworkStatus.Text = Translation.StartPgOpenExistingMeasurementTlt;
                // Upload has no button; its text comes from its own key.
                this.tsMenuItemMeasurementUploadMeasurements.Text = Translation.StartPgUploadMeasurementTlt;

                clbNewQuikMeasurement.Title = Translation.StartPgNewQuikMeasurementTlt;
                clbResumeLastMesurement.Title = Translation.StartPgResumeLastMesurementTlt;
                clbResumeExistingMeasurement.Title = Translation.StartPgResumeExistingMeasurementTlt;
                clbNewProjectAndNetwork.Title = Translation.StartPgNewProjectAndNetworkTlt;
                clbOpenExistingMeasurement.Title = Translation.StartPgOpenExistingMeasurementTlt;
                clbOpenExampleMeasurement.Title = Translation.StartPgOpenExampleMeasurementTlt;
                clbUpdateFirmware.Title = Translation.StartPgUpdateFirmwareTxt;

                clbNewQuikMeasurement.Description = Translation.StartPgNewQuikMeasurementDscr;
                clbResumeLastMesurement.Description = Translation.StartPgResumeLastMesurementDscr;
                clbResumeExistingMeasurement.Description = Translation.StartPgResumeExistingMeasurementDscr;
                clbNewProjectAndNetwork.Description = Translation.StartPgNewProjectAndNetworkDscr;
                clbOpenExistingMeasurement.Description = Translation.StartPgOpenExistingMeasurementDscr;
                clbOpenExampleMeasurement.Description = Translation.StartPgOpenExampleMeasurementDscr;
                clbUpdateFirmware.Description = Translation.StartPgUpdateFirmwareDscr;

                // Each button gets a longer tooltip alongside its title and description.
                tltButton.SetToolTip(clbNewQuikMeasurement, Translation.StartPgNewQuikMeasurementToolTip);
                tltButton.SetToolTip(clbResumeLastMesurement, Translation.StartPgResumeLastMesurementToolTip);
                tltButton.SetToolTip(clbResumeExistingMeasurement, Translation.StartPgResumeExistingMeasurementToolTip);
                tltButton.SetToolTip(clbNewProjectAndNetwork, Translation.StartPgNewProjectAndNetworkToolTip);
                tltButton.SetToolTip(clbOpenExistingMeasurement, Translation.StartPgOpenExistingMeasurementToolTip);
                tltButton.SetToolTip(clbOpenExampleMeasurement, Translation.StartPgOpenExampleMeasurementToolTip);
                tltButton.SetToolTip(clbUpdateFirmware, Translation.StartPgUpdateFirmwareToolTip);

                // Both label texts are set even though only one is visible at a time.
                lblSelectTool.Text = Translation.StartPgGbToolsTxt;
                lblNoTool.Text = Translation.StartPgGbNoToolsTxt;

                // Invalidated so each button repaints with its new Title and Description.
                clbNewQuikMeasurement.Invalidate();
                clbResumeLastMesurement.Invalidate();
                clbResumeExistingMeasurement.Invalidate();
                clbNewProjectAndNetwork.Invalidate();
                clbOpenExistingMeasurement.Invalidate();
                clbOpenExampleMeasurement.Invalidate();
                clbUpdateFirmware.Invalidate();
            }
            catch { }
        }

        /// <summary>
        /// Event handler for the TreeView to decide what happens
        /// when a node is clicked
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">EventArgs</param>
        protected void tvOptions_BeforeExecuteAction(object sender, EventArgs e)
        {
            // SelectedNode is passed as null when nothing is selected or the node is not an
            // ExecuteActionTreeNode.
            ToolsController.HandleNodeDoubleClick(this.tvOptions.SelectedNode as ExecuteActionTreeNode);
        }
        /// <summary>
        /// Raised for both the newly checked and the newly unchecked radio button, whether the
        /// change comes from a click or from clpTool_Click.
        /// </summary>
        private void rbTool_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is always a radio button from AddRowToTblTools, so the cast finds a
            // RadioButton.
            RadioButton rb = sender as RadioButton;
            if (rb.Tag != null)
            {
                // The unchecked button leaves the selection alone; only the checked one sets
                // SelectedTool.
                if (rb.Checked)
                {
                    ToolsManager.Instance.SelectedTool = rb.Tag as Tool;
                    // Choosing a tool without a device descriptor still changes SelectedTool, but
                    // the start area keeps showing the previous device.
                    if (rb.Checked && ToolsManager.Instance.SelectedTool.DeviceDescriptor != null)
                    {
                        // Stored so that later refreshes, such as the last call in
                        // OnDeviceNotification, use this device.
                        m_deviceDescriptor = ToolsManager.Instance.SelectedTool.DeviceDescriptor;
                        UpdateStartArea(m_deviceDescriptor);
                    }
                }
            }
            // This runs on every CheckedChanged, including the radio button that becomes
            // unchecked.
            this.tsMenuItemMeasurementUploadMeasurements.Enabled = ToolsManager.Instance.CanUploadMeasurements;
        }
        /// <summary>
        /// Lets a click on a tool's panel act like checking that tool's radio button.
        /// </summary>
        private void clpTool_Click(object sender, EventArgs e)
        {
            // The sender is the clpTool panel wired up in AddRowToTblTools.
            CommandLinksPanelTools ct = sender as CommandLinksPanelTools;
            // Clicking the panel of the tool already selected changes nothing except the upload
            // item.
            if (ct.Tag != ToolsManager.Instance.SelectedTool)
            {
                foreach (RadioButton rb in m_controlDevices)
                {
                    // Tags are compared by reference, so only the radio button holding the same
                    // Tool object matches.
                    if (rb.Tag == ct.Tag)
                    {
                        // Checking the button raises rbTool_CheckedChanged, which also refreshes
                        // the start area for that tool.
                        rb.Checked = true;
                        // Sets the same tool rbTool_CheckedChanged has just set.
                        ToolsManager.Instance.SelectedTool = ct.Tag as Tool;
                       
                    }
                }
            }
            // Runs whether or not the selection changed.
            this.tsMenuItemMeasurementUploadMeasurements.Enabled = ToolsManager.Instance.CanUploadMeasurements;
        }
        /// <summary>
        /// Handles device notifications attached in Initialize, which may arrive off the UI thread.
        /// </summary>
        private void OnDeviceNotification(Object sender, EventArgs<DeviceDescriptor> e)
        {
            DeviceDescriptor dd = e.Object;
            // A notification without a descriptor changes nothing.
            if (null != dd)
            {
                // The notifying device comes first, then the tool list is rebuilt. The last call
                // restores the firmware row to the selected device's state.
                UpdateStartArea(dd);
                // Off the UI thread, all three calls are queued to the UI thread in this order.
                UpdateTools(dd);
                // With m_deviceDescriptor null, this hides the firmware button and collapses its
                // row, and the measurement buttons keep their state.
                UpdateStartArea(this.m_deviceDescriptor);
            }
        }

        /// <summary>
        /// Handles the mode notifications attached in Initialize.
        /// </summary>
        private void OnDeviceModeNotification(object sender, EventArgs<DeviceDescriptor> e)
        {
            DeviceDescriptor dd = e.Object;
            // A notification without a descriptor changes nothing.
            if (null != dd)
            {
                // Mode changes can change the J1708 rule, so the start area is recomputed.
                UpdateStartArea(dd);
            }
        }
        #region IDispose

        /// <summary>
        /// dispose unmanaged resources
        /// </summary>
        /// <param name="disposing">Boolean that represents actual state</param>
        protected override void Dispose(bool disposing)
        {
            // The designer always creates components, so the controllers are disposed whenever
            // disposing is true.
            if (disposing && (components != null))
            {
                // Disposes everything the designer created with this container, such as the image
                // list, tooltip and command link buttons.
                components.Dispose();

                // The tools controller that Initialize attached the device listeners to is
                // disposed together with the control.
                if (m_toolsController != null)
                {
                    m_toolsController.Dispose();
                }

                if (m_contextMenuProviderDevice != null)
                {
                    m_contextMenuProviderDevice.Dispose();
                }
            }
            // The base class disposes its own resources after this control's.
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imgListOptions = new System.Windows.Forms.ImageList(this.components);
            this.spltContStartPage = new System.Windows.Forms.SplitContainer();
            this.tblDeviceAre = new System.Windows.Forms.TableLayoutPanel();
            this.tblStartPageLeft = new System.Windows.Forms.TableLayoutPanel();
            this.pnlCenter = new Calrito.Controls.GradientPanel();
            this.pnlDeviceArea = new Calrito.Controls.GradientPanel();
            this.lblNoTool = new System.Windows.Forms.Label();
            this.tvOptions = new Calrito.Controls.ExecuteActionTreeView();
            this.lblSelectTool = new System.Windows.Forms.Label();
            this.tblTools = new System.Windows.Forms.TableLayoutPanel();
            this.tblStartArea = new System.Windows.Forms.TableLayoutPanel();
            this.clbResumeLastMesurement = new CommandLinksButton(this.components);
            this.clbOpenExistingMeasurement = new CommandLinksButton(this.components);
            this.clbOpenExampleMeasurement = new CommandLinksButton(this.components);
            this.clbNewQuikMeasurement = new CommandLinksButton(this.components);
            this.clbResumeExistingMeasurement = new CommandLinksButton(this.components);
            this.clbNewProjectAndNetwork = new CommandLinksButton(this.components);
            this.clbUpdateFirmware = new CommandLinksButton(this.components);
            this.tblTop = new System.Windows.Forms.TableLayoutPanel();
            this.pbBridge = new System.Windows.Forms.PictureBox();
            this.tltButton = new System.Windows.Forms.ToolTip(this.components);
            this.msStartPage = new System.Windows.Forms.MenuStrip();
            this.tsMenuItemMeasurement = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementQuickTest = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementResumeLastTest = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementChooseNetworkForTest = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementNewNetwork = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementShowNetworkStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementUploadMeasurements = new System.Windows.Forms.ToolStripMenuItem();
            this.pbTorsaZo = new System.Windows.Forms.PictureBox();
            this.spltContStartPage.Panel1.SuspendLayout();
            this.spltContStartPage.Panel2.SuspendLayout();
            this.spltContStartPage.SuspendLayout();
            this.tblDeviceAre.SuspendLayout();
            this.tblStartPageLeft.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.pnlDeviceArea.SuspendLayout();
            this.tblStartArea.SuspendLayout();
            this.tblTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBridge)).BeginInit();
            this.msStartPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTorsaZo)).BeginInit();
            this.SuspendLayout();
            // 
            // imgListOptions
            // 
            this.imgListOptions.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgListOptions.ImageSize = new System.Drawing.Size(16, 16);
            this.imgListOptions.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // spltContStartPage
            // 
            this.spltContStartPage.BackColor = System.Drawing.Color.White;
            this.spltContStartPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltContStartPage.Location = new System.Drawing.Point(0, 97);
            this.spltContStartPage.Margin = new System.Windows.Forms.Padding(0);
            this.spltContStartPage.Name = "spltContStartPage";
            // 
            // spltContStartPage.Panel1
            // 
            this.spltContStartPage.Panel1.Controls.Add(this.tblDeviceAre);
            this.spltContStartPage.Panel1MinSize = 270;
            // 
            // spltContStartPage.Panel2
            // 
            this.spltContStartPage.Panel2.AutoScroll = true;
            this.spltContStartPage.Panel2.Controls.Add(this.tblStartArea);
            this.spltContStartPage.Size = new System.Drawing.Size(683, 428);
            this.spltContStartPage.SplitterDistance = 270;
            this.spltContStartPage.SplitterWidth = 3;
            this.spltContStartPage.TabIndex = 6;
            // 
            // tblDeviceAre
            // 
            this.tblDeviceAre.AutoScroll = true;
            this.tblDeviceAre.AutoSize = true;
            this.tblDeviceAre.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblDeviceAre.ColumnCount = 1;
            this.tblDeviceAre.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeviceAre.Controls.Add(this.tblStartPageLeft, 0, 0);
            this.tblDeviceAre.Controls.Add(this.pnlDeviceArea, 0, 1);
            this.tblDeviceAre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDeviceAre.Location = new System.Drawing.Point(0, 0);
            this.tblDeviceAre.Margin = new System.Windows.Forms.Padding(0);
            this.tblDeviceAre.Name = "tblDeviceAre";
            this.tblDeviceAre.RowCount = 2;
            this.tblDeviceAre.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 132F));
            this.tblDeviceAre.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeviceAre.Size = new System.Drawing.Size(270, 428);
            this.tblDeviceAre.TabIndex = 7;
            // 
            // tblStartPageLeft
            // 
            this.tblStartPageLeft.AutoSize = true;
            this.tblStartPageLeft.ColumnCount = 1;
            this.tblStartPageLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblStartPageLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblStartPageLeft.Controls.Add(this.pnlCenter, 0, 0);
            this.tblStartPageLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblStartPageLeft.Location = new System.Drawing.Point(0, 0);
            this.tblStartPageLeft.Margin = new System.Windows.Forms.Padding(0);
            this.tblStartPageLeft.MinimumSize = new System.Drawing.Size(270, 0);
            this.tblStartPageLeft.Name = "tblStartPageLeft";
            this.tblStartPageLeft.RowCount = 1;
            this.tblStartPageLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblStartPageLeft.Size = new System.Drawing.Size(270, 110);
            this.tblStartPageLeft.TabIndex = 6;
            // 
            // pnlCenter
            // 
            this.pnlCenter.AutoSize = true;
            this.pnlCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCenter.Controls.Add(this.pbTorsaZo);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Location = new System.Drawing.Point(0, 0);
            this.pnlCenter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCenter.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.pnlCenter.MinimumSize = new System.Drawing.Size(100, 100);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(270, 110);
            this.pnlCenter.TabIndex = 4;
            // 
            // pnlDeviceArea
            // 
            this.pnlDeviceArea.AutoScroll = true;
            this.pnlDeviceArea.AutoSize = true;
            this.pnlDeviceArea.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlDeviceArea.BackColor = System.Drawing.SystemColors.Control;
            this.pnlDeviceArea.Controls.Add(this.lblNoTool);
            this.pnlDeviceArea.Controls.Add(this.tvOptions);
            this.pnlDeviceArea.Controls.Add(this.lblSelectTool);
            this.pnlDeviceArea.Controls.Add(this.tblTools);
            this.pnlDeviceArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeviceArea.Location = new System.Drawing.Point(0, 110);
            this.pnlDeviceArea.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDeviceArea.Name = "pnlDeviceArea";
            this.pnlDeviceArea.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.pnlDeviceArea.Size = new System.Drawing.Size(270, 318);
            this.pnlDeviceArea.TabIndex = 7;
            // 
            // lblNoTool
            // 
            this.lblNoTool.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoTool.AutoSize = true;
            this.lblNoTool.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoTool.Location = new System.Drawing.Point(5, 8);
            this.lblNoTool.Margin = new System.Windows.Forms.Padding(0);
            this.lblNoTool.Name = "lblNoTool";
            this.lblNoTool.Size = new System.Drawing.Size(186, 26);
            this.lblNoTool.TabIndex = 9;
            this.lblNoTool.Text = "<There is no tool>";
            // 
            // tvOptions
            // 
            this.tvOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.tvOptions.BackColor = System.Drawing.SystemColors.Control;
            this.tvOptions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvOptions.FullRowSelect = true;
            this.tvOptions.HideSelection = false;
            this.tvOptions.HotTracking = true;
            this.tvOptions.ImageIndex = 0;
            this.tvOptions.ImageList = this.imgListOptions;
            this.tvOptions.IsLoading = false;
            this.tvOptions.LastScrollPosition = 0;
            this.tvOptions.Location = new System.Drawing.Point(0, 184);
            this.tvOptions.Margin = new System.Windows.Forms.Padding(0);
            this.tvOptions.MinimumSize = new System.Drawing.Size(264, 0);
            this.tvOptions.Name = "tvOptions";
            this.tvOptions.SelectedImageIndex = 0;
            this.tvOptions.ShowLines = false;
            this.tvOptions.ShowPlusMinus = false;
            this.tvOptions.ShowRootLines = false;
            this.tvOptions.Size = new System.Drawing.Size(270, 112);
            this.tvOptions.TabIndex = 1;
            this.tvOptions.Visible = false;
            this.tvOptions.BeforeExecuteAction += new System.EventHandler(this.tvOptions_BeforeExecuteAction);
            // 
            // lblSelectTool
            // 
            this.lblSelectTool.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectTool.AutoSize = true;
            this.lblSelectTool.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectTool.Location = new System.Drawing.Point(5, 8);
            this.lblSelectTool.Margin = new System.Windows.Forms.Padding(0);
            this.lblSelectTool.Name = "lblSelectTool";
            this.lblSelectTool.Size = new System.Drawing.Size(311, 26);
            this.lblSelectTool.TabIndex = 8;
            this.lblSelectTool.Text = "<Select tool for measurement>";
            // 
            // tblTools
            // 
            this.tblTools.AutoScrollMargin = new System.Drawing.Size(100, 100);
            this.tblTools.AutoSize = true;
            this.tblTools.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblTools.ColumnCount = 2;
            this.tblTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tblTools.Location = new System.Drawing.Point(8, 38);
            this.tblTools.Margin = new System.Windows.Forms.Padding(0);
            this.tblTools.Name = "tblTools";
            this.tblTools.RowCount = 1;
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tblTools.Size = new System.Drawing.Size(20, 0);
            this.tblTools.TabIndex = 2;
            // 
            // tblStartArea
            // 
            this.tblStartArea.AutoScroll = true;
            this.tblStartArea.AutoScrollMinSize = new System.Drawing.Size(300, 300);
            this.tblStartArea.AutoSize = true;
            this.tblStartArea.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblStartArea.ColumnCount = 1;
            this.tblStartArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblStartArea.Controls.Add(this.clbResumeLastMesurement, 0, 1);
            this.tblStartArea.Controls.Add(this.clbOpenExistingMeasurement, 0, 4);
            this.tblStartArea.Controls.Add(this.clbOpenExampleMeasurement, 0, 5);
            this.tblStartArea.Controls.Add(this.clbNewQuikMeasurement, 0, 0);
            this.tblStartArea.Controls.Add(this.clbResumeExistingMeasurement, 0, 2);
            this.tblStartArea.Controls.Add(this.clbNewProjectAndNetwork, 0, 3);
            this.tblStartArea.Controls.Add(this.clbUpdateFirmware, 0, 6);
            this.tblStartArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblStartArea.Location = new System.Drawing.Point(0, 0);
            this.tblStartArea.Margin = new System.Windows.Forms.Padding(0);
            this.tblStartArea.Name = "tblStartArea";
            this.tblStartArea.RowCount = 7;
            this.tblStartArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tblStartArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tblStartArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tblStartArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tblStartArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tblStartArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tblStartArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tblStartArea.Size = new System.Drawing.Size(410, 428);
            this.tblStartArea.TabIndex = 6;
            // 
            // clbResumeLastMesurement
            // 
            this.clbResumeLastMesurement.AutoSize = true;
            this.clbResumeLastMesurement.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.clbResumeLastMesurement.Description = null;
            this.clbResumeLastMesurement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbResumeLastMesurement.FlatAppearance.BorderSize = 0;
            this.clbResumeLastMesurement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clbResumeLastMesurement.Icon = null;
            this.clbResumeLastMesurement.IconSize = new System.Drawing.Size(36, 36);
            this.clbResumeLastMesurement.Location = new System.Drawing.Point(0, 61);
            this.clbResumeLastMesurement.Margin = new System.Windows.Forms.Padding(0);
            this.clbResumeLastMesurement.Name = "clbResumeLastMesurement";
            this.clbResumeLastMesurement.Size = new System.Drawing.Size(410, 61);
            this.clbResumeLastMesurement.TabIndex = 1;
            this.clbResumeLastMesurement.Title = "<Resume last Measurement>";
            this.clbResumeLastMesurement.UseVisualStyleBackColor = true;
            this.clbResumeLastMesurement.Enabled = false;
            this.clbResumeLastMesurement.Click += new System.EventHandler(this.ResumeLastMesurement_Click);
            // 
            // clbOpenExistingMeasurement
            // 
            this.clbOpenExistingMeasurement.AutoSize = true;
            this.clbOpenExistingMeasurement.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.clbOpenExistingMeasurement.Description = null;
            this.clbOpenExistingMeasurement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbOpenExistingMeasurement.FlatAppearance.BorderSize = 0;
            this.clbOpenExistingMeasurement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clbOpenExistingMeasurement.Icon = null;
            this.clbOpenExistingMeasurement.IconSize = new System.Drawing.Size(36, 36);
            this.clbOpenExistingMeasurement.Location = new System.Drawing.Point(0, 244);
            this.clbOpenExistingMeasurement.Margin = new System.Windows.Forms.Padding(0);
            this.clbOpenExistingMeasurement.Name = "clbOpenExistingMeasurement";
            this.clbOpenExistingMeasurement.Size = new System.Drawing.Size(410, 61);
            this.clbOpenExistingMeasurement.TabIndex = 4;
            this.clbOpenExistingMeasurement.Title = "<Open existing Measurement>";
            this.clbOpenExistingMeasurement.UseVisualStyleBackColor = true;
            this.clbOpenExistingMeasurement.Click += new System.EventHandler(this.OpenExistingMeasurement_Click);
            // 
            // clbOpenExampleMeasurement
            // 
            this.clbOpenExampleMeasurement.AutoSize = true;
            this.clbOpenExampleMeasurement.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.clbOpenExampleMeasurement.Description = null;
            this.clbOpenExampleMeasurement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbOpenExampleMeasurement.FlatAppearance.BorderSize = 0;
            this.clbOpenExampleMeasurement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clbOpenExampleMeasurement.Icon = null;
            this.clbOpenExampleMeasurement.IconSize = new System.Drawing.Size(36, 36);
            this.clbOpenExampleMeasurement.Location = new System.Drawing.Point(0, 305);
            this.clbOpenExampleMeasurement.Margin = new System.Windows.Forms.Padding(0);
            this.clbOpenExampleMeasurement.Name = "clbOpenExampleMeasurement";
            this.clbOpenExampleMeasurement.Size = new System.Drawing.Size(410, 61);
            this.clbOpenExampleMeasurement.TabIndex = 5;
            this.clbOpenExampleMeasurement.Title = "<Open Example Measurement>";
            this.clbOpenExampleMeasurement.UseVisualStyleBackColor = true;
            this.clbOpenExampleMeasurement.Click += new System.EventHandler(this.OpenExampleMeasurement_Click);
            // 
            // clbNewQuikMeasurement
            // 
            this.clbNewQuikMeasurement.AutoSize = true;
            this.clbNewQuikMeasurement.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.clbNewQuikMeasurement.Description = null;
            this.clbNewQuikMeasurement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbNewQuikMeasurement.Enabled = false;
            this.clbNewQuikMeasurement.FlatAppearance.BorderSize = 0;
            this.clbNewQuikMeasurement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clbNewQuikMeasurement.Icon = null;
            this.clbNewQuikMeasurement.IconSize = new System.Drawing.Size(36, 36);
            this.clbNewQuikMeasurement.Location = new System.Drawing.Point(0, 0);
            this.clbNewQuikMeasurement.Margin = new System.Windows.Forms.Padding(0);
            this.clbNewQuikMeasurement.Name = "clbNewQuikMeasurement";
            this.clbNewQuikMeasurement.Size = new System.Drawing.Size(410, 61);
            this.clbNewQuikMeasurement.TabIndex = 0;
            this.clbNewQuikMeasurement.Title = "<New QuickMeasurement>";
            this.clbNewQuikMeasurement.UseVisualStyleBackColor = true;
            this.clbNewQuikMeasurement.Click += new System.EventHandler(this.NewQuickMeasurement_Click);
            // 
            // clbResumeExistingMeasurement
            // 
            this.clbResumeExistingMeasurement.AutoSize = true;
            this.clbResumeExistingMeasurement.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.clbResumeExistingMeasurement.Description = null;
            this.clbResumeExistingMeasurement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbResumeExistingMeasurement.FlatAppearance.BorderSize = 0;
            this.clbResumeExistingMeasurement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clbResumeExistingMeasurement.Icon = null;
            this.clbResumeExistingMeasurement.IconSize = new System.Drawing.Size(36, 36);
            this.clbResumeExistingMeasurement.Location = new System.Drawing.Point(0, 122);
            this.clbResumeExistingMeasurement.Margin = new System.Windows.Forms.Padding(0);
            this.clbResumeExistingMeasurement.Name = "clbResumeExistingMeasurement";
            this.clbResumeExistingMeasurement.Size = new System.Drawing.Size(410, 61);
            this.clbResumeExistingMeasurement.TabIndex = 2;
            this.clbResumeExistingMeasurement.Title = "<Resume existing Measurement>";
            this.clbResumeExistingMeasurement.UseVisualStyleBackColor = true;
            this.clbResumeExistingMeasurement.Enabled = false;
            this.clbResumeExistingMeasurement.Click += new System.EventHandler(this.ResumeExistingMeasurement_Click);
            // 
            // clbNewProjectAndNetwork
            // 
            this.clbNewProjectAndNetwork.AutoSize = true;
            this.clbNewProjectAndNetwork.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.clbNewProjectAndNetwork.Description = null;
            this.clbNewProjectAndNetwork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbNewProjectAndNetwork.FlatAppearance.BorderSize = 0;
            this.clbNewProjectAndNetwork.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clbNewProjectAndNetwork.Icon = null;
            this.clbNewProjectAndNetwork.IconSize = new System.Drawing.Size(36, 36);
            this.clbNewProjectAndNetwork.Location = new System.Drawing.Point(0, 183);
            this.clbNewProjectAndNetwork.Margin = new System.Windows.Forms.Padding(0);
            this.clbNewProjectAndNetwork.Name = "clbNewProjectAndNetwork";
            this.clbNewProjectAndNetwork.Size = new System.Drawing.Size(410, 61);
            this.clbNewProjectAndNetwork.TabIndex = 3;
            this.clbNewProjectAndNetwork.Title = "<New Project and Network>";
            this.clbNewProjectAndNetwork.UseVisualStyleBackColor = true;
            this.clbNewProjectAndNetwork.Click += new System.EventHandler(this.NewProjectAndNetwork_Click);
            // 
            // clbUpdateFirmware
            // 
            this.clbUpdateFirmware.AutoSize = true;
            this.clbUpdateFirmware.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.clbUpdateFirmware.Description = null;
            this.clbUpdateFirmware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbUpdateFirmware.FlatAppearance.BorderSize = 0;
            this.clbUpdateFirmware.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clbUpdateFirmware.Icon = null;
            this.clbUpdateFirmware.IconSize = new System.Drawing.Size(36, 36);
            this.clbUpdateFirmware.Location = new System.Drawing.Point(0, 366);
            this.clbUpdateFirmware.Margin = new System.Windows.Forms.Padding(0);
            this.clbUpdateFirmware.Name = "clbUpdateFirmware";
            this.clbUpdateFirmware.Size = new System.Drawing.Size(410, 62);
            this.clbUpdateFirmware.TabIndex = 6;
            this.clbUpdateFirmware.Title = "<Update Firmware>";
            this.clbUpdateFirmware.UseVisualStyleBackColor = true;
            this.clbUpdateFirmware.Click += new System.EventHandler(this.clbUpdateFirmware_Click);
            // 
            // tblTop
            // 
            this.tblTop.AutoSize = true;
            this.tblTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblTop.BackColor = System.Drawing.Color.White;
            this.tblTop.ColumnCount = 1;
            this.tblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTop.Controls.Add(this.pbBridge, 0, 0);
            this.tblTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblTop.Location = new System.Drawing.Point(0, 0);
            this.tblTop.Name = "tblTop";
            this.tblTop.RowCount = 2;
            this.tblTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tblTop.Size = new System.Drawing.Size(683, 97);
            this.tblTop.TabIndex = 7;
            // 
            // pbBridge
            // 
            this.pbBridge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbBridge.Location = new System.Drawing.Point(0, 0);
            this.pbBridge.Margin = new System.Windows.Forms.Padding(0);
            this.pbBridge.Name = "pbBridge";
            this.pbBridge.Size = new System.Drawing.Size(683, 94);
            this.pbBridge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pbBridge.TabIndex = 5;
            this.pbBridge.TabStop = false;
            // 
            // msStartPage
            // 
            this.msStartPage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemMeasurement});
            this.msStartPage.Location = new System.Drawing.Point(0, 0);
            this.msStartPage.Name = "msStartPage";
            this.msStartPage.Size = new System.Drawing.Size(683, 24);
            this.msStartPage.TabIndex = 10;
            this.msStartPage.Text = "Measurement";
            this.msStartPage.Visible = false;
            // 
            // tsMenuItemMeasurement
            // 
            this.tsMenuItemMeasurement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemMeasurementQuickTest,
            this.tsMenuItemMeasurementResumeLastTest,
            this.tsMenuItemMeasurementChooseNetworkForTest,
            this.tsMenuItemMeasurementNewNetwork,
            this.tsMenuItemMeasurementShowNetworkStatus,
            this.tsMenuItemMeasurementUploadMeasurements});
            this.tsMenuItemMeasurement.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemMeasurement.Name = "tsMenuItemMeasurement";
            this.tsMenuItemMeasurement.Size = new System.Drawing.Size(131, 20);
            this.tsMenuItemMeasurement.Text = "<Measurement>";
            // 
            // tsMenuItemMeasurementQuickTest
            // 
            this.tsMenuItemMeasurementQuickTest.Name = "tsMenuItemMeasurementQuickTest";
            this.tsMenuItemMeasurementQuickTest.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.tsMenuItemMeasurementQuickTest.Size = new System.Drawing.Size(255, 24);
            this.tsMenuItemMeasurementQuickTest.Text = "<Quick Test>";
            this.tsMenuItemMeasurementQuickTest.Click += new System.EventHandler(this.NewQuickMeasurement_Click);
            // 
            // tsMenuItemMeasurementResumeLastTest
            // 
            this.tsMenuItemMeasurementResumeLastTest.Name = "tsMenuItemMeasurementResumeLastTest";
            this.tsMenuItemMeasurementResumeLastTest.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.tsMenuItemMeasurementResumeLastTest.Size = new System.Drawing.Size(255, 24);
            this.tsMenuItemMeasurementResumeLastTest.Text = "<Resume last test>";
            this.tsMenuItemMeasurementResumeLastTest.Click += new System.EventHandler(this.ResumeLastMesurement_Click);
            // 
            // tsMenuItemMeasurementChooseNetworkForTest
            // 
            this.tsMenuItemMeasurementChooseNetworkForTest.Name = "tsMenuItemMeasurementChooseNetworkForTest";
            this.tsMenuItemMeasurementChooseNetworkForTest.Size = new System.Drawing.Size(255, 24);
            this.tsMenuItemMeasurementChooseNetworkForTest.Text = "<Choose network for test>";
            this.tsMenuItemMeasurementChooseNetworkForTest.Click += new System.EventHandler(this.ResumeExistingMeasurement_Click);
            // 
            // tsMenuItemMeasurementNewNetwork
            // 
            this.tsMenuItemMeasurementNewNetwork.Name = "tsMenuItemMeasurementNewNetwork";
            this.tsMenuItemMeasurementNewNetwork.Size = new System.Drawing.Size(255, 24);
            this.tsMenuItemMeasurementNewNetwork.Text = "<New Network>";
            this.tsMenuItemMeasurementNewNetwork.Click += new System.EventHandler(this.NewProjectAndNetwork_Click);
            // 
            // tsMenuItemMeasurementShowNetworkStatus
            // 
            this.tsMenuItemMeasurementShowNetworkStatus.Name = "tsMenuItemMeasurementShowNetworkStatus";
            this.tsMenuItemMeasurementShowNetworkStatus.Size = new System.Drawing.Size(255, 24);
            this.tsMenuItemMeasurementShowNetworkStatus.Text = "<Show network status>";
            this.tsMenuItemMeasurementShowNetworkStatus.Click += new System.EventHandler(this.OpenExistingMeasurement_Click);
            // 
            // tsMenuItemMeasurementUploadMeasurements
            // 
            this.tsMenuItemMeasurementUploadMeasurements.Enabled = false;
            this.tsMenuItemMeasurementUploadMeasurements.Name = "tsMenuItemMeasurementUploadMeasurements";
            this.tsMenuItemMeasurementUploadMeasurements.Size = new System.Drawing.Size(255, 24);
            this.tsMenuItemMeasurementUploadMeasurements.Text = "<Upload Measurement>";
            this.tsMenuItemMeasurementUploadMeasurements.Visible = false;
            this.tsMenuItemMeasurementUploadMeasurements.Click += new System.EventHandler(this.tsMenuItemMeasurementUploadMeasurements_Click);
            // 
            // pbTorsaZo
            // 
            this.pbTorsaZo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbTorsaZo.Location = new System.Drawing.Point(0, 0);
            this.pbTorsaZo.Margin = new System.Windows.Forms.Padding(0);
            this.pbTorsaZo.Name = "pbTorsaZo";
            this.pbTorsaZo.Size = new System.Drawing.Size(270, 110);
            this.pbTorsaZo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbTorsaZo.TabIndex = 0;
            this.pbTorsaZo.TabStop = false;
            // 
            // StartPageViewerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.spltContStartPage);
            this.Controls.Add(this.tblTop);
            this.Controls.Add(this.msStartPage);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "StartPageViewerControl";
            this.Size = new System.Drawing.Size(683, 550);
            this.VisibleChanged += new System.EventHandler(this.StartPageViewerControl_VisibleChanged);
            this.Controls.SetChildIndex(this.msStartPage, 0);
            this.Controls.SetChildIndex(this.tblTop, 0);
            this.Controls.SetChildIndex(this.spltContStartPage, 0);
            this.spltContStartPage.Panel1.ResumeLayout(false);
            this.spltContStartPage.Panel1.PerformLayout();
            this.spltContStartPage.Panel2.ResumeLayout(false);
            this.spltContStartPage.Panel2.PerformLayout();
            this.spltContStartPage.ResumeLayout(false);
            this.tblDeviceAre.ResumeLayout(false);
            this.tblDeviceAre.PerformLayout();
            this.tblStartPageLeft.ResumeLayout(false);
            this.tblStartPageLeft.PerformLayout();
            this.pnlCenter.ResumeLayout(false);
            this.pnlDeviceArea.ResumeLayout(false);
            this.pnlDeviceArea.PerformLayout();
            this.tblStartArea.ResumeLayout(false);
            this.tblStartArea.PerformLayout();
            this.tblTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBridge)).EndInit();
            this.msStartPage.ResumeLayout(false);
            this.msStartPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTorsaZo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
