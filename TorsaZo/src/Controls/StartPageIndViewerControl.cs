using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.DockContents;
using TorsaZo.Logger;
using TorsaZo.Resources;
using Calrito.Controls;

namespace TorsaZo.Controls
{
    public class StartPageIndViewerControl : StartPageBaseViewer
    {
        #region Member and Properties

        private static StartPageIndViewerControl m_instance; //only one instance of this form
        private readonly AppStatusPublisher _appStatusPublisher = new AppStatusPublisher();
        private ExecuteActionTreeView tvOptions;
        private Panel pnlTopRight;
        private SplitContainer spltContStartPage;
        private TableLayoutPanel tblStartPageLeft;
        private TableLayoutPanel tblTop;
        private Panel pnlLeftCenter;
        private Panel pnlLeftTop;
        private Panel pnlTopLeft;
        private PictureBox pbCalrito;
        private Panel pnlCenter;
        private ImageList imgListOptions;
        private CommandLinksButton clbOpenExistingMeasurement;
        private CommandLinksButton clbNewProjectAndNetwork;
        private CommandLinksButton clbResumeExistingMeasurement;
        private CommandLinksButton clbResumeLastMesurement;
        private CommandLinksButton clbNewQuikMeasurement;
        private CommandLinksButton clbOpenExampleMeasurement;
        private TableLayoutPanel tblStartArea;
        private ToolTip tltButton;
        private TableLayoutPanel tblDeviceAre;
        private TableLayoutPanel tblTools;
        private Panel pnlDeviceArea;
        private Label lblSelectTool;
        private IContainer components = null;
        private PictureBox pbLogo;
        private Label lblNoTool;
        private MenuStrip msStartPage;
        private ToolStripMenuItem tsMenuItemMeasurementQuickTest;
        protected ToolStripMenuItem tsMenuItemMeasurement;
        private ToolStripMenuItem tsMenuItemMeasurementResumeLastTest;
        private ToolStripMenuItem tsMenuItemMeasurementChooseNetworkForTest;
        private ToolStripMenuItem tsMenuItemMeasurementNewNetwork;
        private ToolStripMenuItem tsMenuItemMeasurementShowNetworkStatus;
        private ToolStripMenuItem tsMenuItemMeasurementUploadMeasurements;
        private CommandLinksButton clbUpdateFirmware;

        #endregion

        #region constructor, destructor, Initialize

        /// <summary>
        /// Default Constructor
        /// </summary>
        public StartPageIndViewerControl()
        {
            InitializeComponent();
            m_rowCount = tblTools.RowCount;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~StartPageIndViewerControl()
        {
            ToolsController.DettachNetworkDeleteHandle(LastUsedNetwork_Deleted);
        }

        /// <summary>
        /// Property to get back the only instance of the startpage
        /// </summary>
        public static StartPageIndViewerControl Instance
        {
            get
            {
                return m_instance ?? (m_instance = new StartPageIndViewerControl());
            }
        }

        /// <summary>
        /// Initialize the viewer
        /// </summary>
        public override bool Initialize()
        {
            try
            {
                pbCalrito.Size = Images.StartPageTorsaZo.Size;
                pnlLeftTop.MinimumSize = new Size(pbCalrito.Left + pbCalrito.Right, 0);
                pnlDeviceArea.MinimumSize = new Size(
                    pnlLeftTop.MinimumSize.Width + 20 + pbLogo.Width - spltContStartPage.SplitterWidth, 0);
                spltContStartPage.Panel1MinSize = pnlDeviceArea.MinimumSize.Width;
                pbCalrito.Image = Images.StartPageCalrito;

                m_contextMenuProviderDevice = new ContextMenuProviderDevice();
                m_contextMenuProviderDevice.TreeView = tvOptions;
                m_toolsController.AttachDeviceListner(OnDeviceNotification);

                ToolsController.AttachNetworkDeleteHandle(LastUsedNetwork_Deleted);
                ToolsManager.Instance.FirmwareUpdate += ToolsManagerInstance_FirmwareUpdate;
                //MenuStrip der für Hauptnavigation verwendet werden soll
                m_menuStrip = msStartPage;

                LoadPictures();

                imgListOptions.Images.Add(TORSAZO_ICO_KEY, BrandingSettings.Instance.GetBrandingLanguage().Icon);
                imgListOptions.Images.Add("Tool", Images.Tool);

                pbLogo.BackgroundImage = Images.BC_Logo3;
                clbNewQuikMeasurement.Icon = Images.icon_quick_m_32;
                clbResumeLastMesurement.Icon = Images.icon_resume_m_32;
                clbResumeExistingMeasurement.Icon = Images.icon_select_net;
                clbNewProjectAndNetwork.Icon = Images.icon_new_network;
                clbOpenExistingMeasurement.Icon = Images.icon_net_status_32;
                clbOpenExampleMeasurement.Icon = Images.icon_show_example;
                clbUpdateFirmware.Icon = Images.icon_show_example;

                LoadTablePanelTools(lblSelectTool, lblNoTool);
                LoadTreeView();
                Translate();
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Fatal, TraceClass.BCTraceApplicationLevel);
                return false;
            }

            m_instance = this;

            return base.Initialize();
        }

        /// <summary>
        /// Load tool selection
        /// </summary>
        private void LoadTreeView()
        {
            UpdateStartArea(m_deviceDescriptor);
        }
        #endregion

        #region protected methods

        protected override void AddRowToTblTools(Tool tool, DeviceDescriptor deviceDescriptor)
        {
            var rbTool = new RadioButton();
            var toolDeviceArea = new ToolDeviceArea(tool, deviceDescriptor);

            toolDeviceArea.clpTool.Click += clpTool_Click;

            tblTools.SuspendLayout();
            rbTool.Anchor = (AnchorStyles.Bottom) | (AnchorStyles.Top);
            rbTool.AutoSize = true;
            rbTool.Location = new Point(4, 4);
            rbTool.Name = "rbTool";
            rbTool.Size = new Size(85, 17);
            rbTool.TabIndex = 2;
            rbTool.TabStop = true;
            rbTool.UseVisualStyleBackColor = true;
            rbTool.Tag = tool;

            if (deviceDescriptor.FirmwareState != FirmwareState.Ok)
            {
                rbTool.Enabled = false;
            }
            rbTool.CheckedChanged += (rbTool_CheckedChanged);

            m_controlDevices.Add(rbTool);
            tblTools.Controls.Add(rbTool, 0, m_rowCount - 1);
            tblTools.Controls.Add(toolDeviceArea, 1, m_rowCount - 1);

            tblTools.RowCount = m_rowCount;
            tblTools.ResumeLayout(false);
            tblTools.PerformLayout();

            m_rowCount++;
        }

        protected override ToolDeviceArea GetProtocolSelections(Tool tool)
        {
            foreach (Control ctr in tblTools.Controls)
            {
                if (ctr is ToolDeviceArea)
                {
                    if (((ToolDeviceArea)ctr).ToolName == tool.Name)
                    {
                        return ctr as ToolDeviceArea;
                    }
                }
            }

            return new ToolDeviceArea();
        }

        protected override void UpdateStartArea(DeviceDescriptor deviceDescriptor)
        {
            if (tblStartArea.InvokeRequired)
            {
                var d = new UpdateStartAreaCallback(UpdateStartArea);

                tblStartArea.BeginInvoke(d, new object[] { deviceDescriptor });
            }
            else
            {
                var isIncompatible = (deviceDescriptor != null) && (deviceDescriptor.FirmwareState != FirmwareState.Ok);
                var isFirmwareVersionSupported = (deviceDescriptor != null) && (deviceDescriptor.FirmwareState == FirmwareState.Ok);
                var isDeviceAvailable = (deviceDescriptor != null) && (deviceDescriptor.IsAvailable);
                var isDeviceBusy = deviceDescriptor != null && deviceDescriptor.DeviceState == DeviceState.ToolStateNotAvailable;

                if (isDeviceBusy)
                {
                    isDeviceAvailable = false;
                }

                if (deviceDescriptor != null && !deviceDescriptor.IsValnetecDeviceTypeSupported())
                {
                    isDeviceAvailable = false;
                }

                clbNewQuikMeasurement.Enabled = isDeviceAvailable && !isIncompatible;
                clbResumeLastMesurement.Enabled = (Network.LastUsedNetwork != null)
                    && isDeviceAvailable
                    && !isIncompatible;
                clbResumeExistingMeasurement.Enabled = isDeviceAvailable && !isIncompatible;
                clbOpenExampleMeasurement.Enabled = HasDemoFiles();

                tsMenuItemMeasurementQuickTest.Enabled = clbNewQuikMeasurement.Enabled;
                tsMenuItemMeasurementResumeLastTest.Enabled = clbResumeLastMesurement.Enabled;
                tsMenuItemMeasurementChooseNetworkForTest.Enabled = clbResumeExistingMeasurement.Enabled;

                clbUpdateFirmware.Visible = isDeviceAvailable && isFirmwareVersionSupported;
                clbUpdateFirmware.Enabled = isDeviceAvailable && isFirmwareVersionSupported;

                int rowUpdateFirmware = tblStartArea.GetRow(clbUpdateFirmware);

                if (rowUpdateFirmware != -1)
                {
                    if (isFirmwareVersionSupported && isDeviceAvailable)
                    {
                        tblStartArea.RowStyles[rowUpdateFirmware].Height = tblStartArea.RowStyles[rowUpdateFirmware - 1].Height;
                    }
                    else
                    {
                        tblStartArea.RowStyles[rowUpdateFirmware].Height = 0;
                    }
                }

                tblStartArea.Invalidate();
            }
        }

        /// <summary>
        /// load the pictures of start page
        /// </summary>
        private void LoadPictures()
        {
            spltContStartPage.Panel2.BackColor = Color.FromArgb(0xFF, 0xE4, 0xEB, 0xEE);
            pnlCenter.BackColor = Color.FromArgb(0xFF, 0xC9, 0xD8, 0xDE);
        }

        /// <summary>
        /// Clear the table of tool selection
        /// </summary>
        protected override void Clear()
        {
            lblSelectTool.Visible = false;
            lblNoTool.Visible = true;
            m_controlDevices.Clear();
            tblTools.SuspendLayout();
            tblTools.RowStyles.Clear();
            tblTools.Controls.Clear();
            tblTools.RowCount = 0;
            tblTools.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            m_rowCount = tblTools.RowCount;

            tblTools.ResumeLayout();
            tblTools.PerformLayout();
            tblTools.Refresh();
        }

        /// <summary>
        /// Update the table of tool selection
        /// </summary>
        /// <param name="deviceDescriptor"></param>
        protected void UpdateTools(DeviceDescriptor deviceDescriptor)
        {
            if (tblTools.InvokeRequired)
            {
                var d = new UpdateToolsCallback(UpdateTools);

                BeginInvoke(d, new object[] { deviceDescriptor });
            }
            else
            {
                LoadTablePanelTools(lblSelectTool, lblNoTool);
            }
        }

        #endregion

        #region translations

        /// <summary>
        /// Translate the StartPageViewerControl
        /// </summary>
        public override void Translate()
        {
            try
            {
                imgListOptions.Images.RemoveByKey(TORSAZO_ICO_KEY);
                imgListOptions.Images.Add(TORSAZO_ICO_KEY, BrandingSettings.Instance.GetBrandingLanguage().Icon);

                Text = Translation.StartPageText;
                tsStatusViewerName.Text = Translation.StartPageText;
                tsStatusRunningMeasurements.Text = "";
                tsLblCurFrameDelay.Visible = false;
                tsLblCurFrameDelayVal.Visible = false;

                tvOptions.BeginUpdate();
                foreach (ExecuteActionTreeNode n in tvOptions.Nodes)
                {
                    MainController.Translate(n);
                }
                tvOptions.EndUpdate();

                m_contextMenuProviderDevice.Translate();

                //Translation of the labels
                tsMenuItemMeasurement.Text = Translation.MainMnuMeasurementTxt;
                tsMenuItemMeasurementQuickTest.Text = Translation.StartPgNewQuikMeasurementTlt;
                tsMenuItemMeasurementResumeLastTest.Text = Translation.StartPgResumeLastMesurementTlt;
                tsMenuItemMeasurementChooseNetworkForTest.Text = Translation.StartPgResumeExistingMeasurementTlt;
                tsMenuItemMeasurementNewNetwork.Text = Translation.StartPgNewProjectAndNetworkTlt;
                tsMenuItemMeasurementShowNetworkStatus.Text = Translation.StartPgOpenExistingMeasurementTlt;
                tsMenuItemMeasurementUploadMeasurements.Text = Translation.StartPgUploadMeasurementTlt;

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

                //ToolTips
                tltButton.SetToolTip(clbNewQuikMeasurement, Translation.StartPgNewQuikMeasurementToolTip);
                tltButton.SetToolTip(clbResumeLastMesurement, Translation.StartPgResumeLastMesurementToolTip);
                tltButton.SetToolTip(clbResumeExistingMeasurement, Translation.StartPgResumeExistingMeasurementToolTip);
                tltButton.SetToolTip(clbNewProjectAndNetwork, Translation.StartPgNewProjectAndNetworkToolTip);
                tltButton.SetToolTip(clbOpenExistingMeasurement, Translation.StartPgOpenExistingMeasurementToolTip);
                tltButton.SetToolTip(clbOpenExampleMeasurement, Translation.StartPgOpenExampleMeasurementToolTip);
                tltButton.SetToolTip(clbUpdateFirmware, Translation.StartPgUpdateFirmwareToolTip);

                //Tools labes
                lblSelectTool.Text = Translation.StartPgGbToolsTxt;
                lblNoTool.Text = Translation.StartPgGbNoToolsTxt;

                clbNewQuikMeasurement.Invalidate();
                clbResumeLastMesurement.Invalidate();
                clbResumeExistingMeasurement.Invalidate();
                clbNewProjectAndNetwork.Invalidate();
                clbOpenExistingMeasurement.Invalidate();
                clbOpenExampleMeasurement.Invalidate();
                clbUpdateFirmware.Invalidate();
            }
            catch
            {
            }
        }

        protected void tvOptions_BeforeExecuteAction(object sender, EventArgs e)
        {
            ToolsController.HandleNodeDoubleClick(tvOptions.SelectedNode as ExecuteActionTreeNode);
        }

        #endregion

        #region events

        private void pnlLeftTop_Resize(object sender, EventArgs e)
        {
            SuspendLayout();
            tblTop.SuspendLayout();
            tblTop.ColumnStyles[0].Width = pnlLeftTop.Width;
            tblTop.ResumeLayout();
            ResumeLayout();
        }

        /// <summary>
        /// If a radiobutton is changed get the selected tool
        /// </summary>
        private void rbTool_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbSel = sender as RadioButton;
            if (rbSel.Tag != null && rbSel.Checked)
            {
                ToolsManager.Instance.SelectedTool = rbSel.Tag as Tool;

                if (rbSel.Checked && ToolsManager.Instance.SelectedTool.DeviceDescriptor != null)
                {
                    m_deviceDescriptor = ToolsManager.Instance.SelectedTool.DeviceDescriptor;
                    UpdateStartArea(m_deviceDescriptor);
                }
            }
            //Enable disable Upload menu item
            tsMenuItemMeasurementUploadMeasurements.Enabled = ToolsManager.Instance.CanUploadMeasurements;
        }


        /// <summary>
        /// On click of toll panel select the tool and the radio button
        /// </summary>
        private void clpTool_Click(object sender, EventArgs e)
        {
            var clpSel = sender as CommandLinksPanelTools;

            if (clpSel.Tag != ToolsManager.Instance.SelectedTool)
            {
                foreach (RadioButton rb in m_controlDevices)
                {
                    if (rb.Tag == clpSel.Tag)
                    {
                        rb.Checked = true;

                        ToolsManager.Instance.SelectedTool = clpSel.Tag as Tool;
                    }
                }
            }

            //Enable disable Upload menu item
            tsMenuItemMeasurementUploadMeasurements.Enabled = ToolsManager.Instance.CanUploadMeasurements;
        }

        /// <summary>
        /// Event if the device status was changed.
        /// e.g. removing device
        /// </summary>
        private void OnDeviceNotification(object sender, EventArgs<DeviceDescriptor> e)
        {
            DeviceDescriptor deviceDescriptor = e.Object;

            if (deviceDescriptor != null)
            {
                UpdateStartArea(deviceDescriptor);
                UpdateTools(deviceDescriptor);
                UpdateStartArea(m_deviceDescriptor);
            }
        }

        #endregion

        #region clean up

        /// <summary>
        /// Cleans up thrown managed objects
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (m_toolsController != null)
                {
                    m_toolsController.Dispose();
                }
                if (m_contextMenuProviderDevice != null)
                {
                    m_contextMenuProviderDevice.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Set up the Windows Forms designer 
        /// This method contains the code generated by the Windows Forms designer.  
        /// Do not edit!
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartPageViewerControl));
            this.imgListOptions = new System.Windows.Forms.ImageList(this.components);
            this.pnlTopRight = new System.Windows.Forms.Panel();
            this.spltContStartPage = new System.Windows.Forms.SplitContainer();
            this.tblDeviceAre = new System.Windows.Forms.TableLayoutPanel();
            this.tblStartPageLeft = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLeftTop = new System.Windows.Forms.Panel();
            this.pnlCenter = new System.Windows.Forms.Panel();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.pnlDeviceArea = new System.Windows.Forms.Panel();
            this.lblNoTool = new System.Windows.Forms.Label();
            this.tvOptions = new Calrito.Controls.ExecuteActionTreeView();
            this.lblSelectTool = new System.Windows.Forms.Label();
            this.tblTools = new System.Windows.Forms.TableLayoutPanel();
            this.tblStartArea = new System.Windows.Forms.TableLayoutPanel();
            this.clbResumeLastMesurement = new Calrito.Controls.CommandLinksButton(this.components);
            this.clbOpenExistingMeasurement = new Calrito.Controls.CommandLinksButton(this.components);
            this.clbOpenExampleMeasurement = new Calrito.Controls.CommandLinksButton(this.components);
            this.clbNewQuikMeasurement = new Calrito.Controls.CommandLinksButton(this.components);
            this.clbResumeExistingMeasurement = new Calrito.Controls.CommandLinksButton(this.components);
            this.clbNewProjectAndNetwork = new Calrito.Controls.CommandLinksButton(this.components);
            this.clbUpdateFirmware = new Calrito.Controls.CommandLinksButton(this.components);
            this.pnlLeftCenter = new System.Windows.Forms.Panel();
            this.tblTop = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTopLeft = new System.Windows.Forms.Panel();
            this.pbCalrito = new System.Windows.Forms.PictureBox();
            this.tltButton = new System.Windows.Forms.ToolTip(this.components);
            this.msStartPage = new System.Windows.Forms.MenuStrip();
            this.tsMenuItemMeasurement = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementQuickTest = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementResumeLastTest = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementChooseNetworkForTest = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementNewNetwork = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementShowNetworkStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementUploadMeasurements = new System.Windows.Forms.ToolStripMenuItem();
            this.spltContStartPage.Panel1.SuspendLayout();
            this.spltContStartPage.Panel2.SuspendLayout();
            this.spltContStartPage.SuspendLayout();
            this.tblDeviceAre.SuspendLayout();
            this.tblStartPageLeft.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.pnlDeviceArea.SuspendLayout();
            this.tblStartArea.SuspendLayout();
            this.tblTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCalrito)).BeginInit();
            this.msStartPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgListOptions
            // 
            this.imgListOptions.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgListOptions.ImageSize = new System.Drawing.Size(16, 16);
            this.imgListOptions.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // pnlTopRight
            // 
            this.pnlTopRight.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right;
            this.pnlTopRight.Location = new System.Drawing.Point(168, 0);
            this.pnlTopRight.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTopRight.Name = "pnlTopRight";
            this.pnlTopRight.Size = new System.Drawing.Size(515, 100);
            this.pnlTopRight.TabIndex = 2;
            // 
            // spltContStartPage
            // 
            this.spltContStartPage.BackColor = System.Drawing.Color.White;
            this.spltContStartPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltContStartPage.Location = new System.Drawing.Point(0, 110);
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
            this.spltContStartPage.Size = new System.Drawing.Size(683, 418);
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
            this.tblDeviceAre.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tblDeviceAre.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeviceAre.Size = new System.Drawing.Size(270, 418);
            this.tblDeviceAre.TabIndex = 7;
            // 
            // tblStartPageLeft
            // 
            this.tblStartPageLeft.AutoSize = true;
            this.tblStartPageLeft.ColumnCount = 4;
            this.tblStartPageLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblStartPageLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblStartPageLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblStartPageLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tblStartPageLeft.Controls.Add(this.pnlLeftTop, 0, 0);
            this.tblStartPageLeft.Controls.Add(this.pnlCenter, 2, 0);
            this.tblStartPageLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblStartPageLeft.Location = new System.Drawing.Point(0, 0);
            this.tblStartPageLeft.Margin = new System.Windows.Forms.Padding(0);
            this.tblStartPageLeft.MinimumSize = new System.Drawing.Size(270, 0);
            this.tblStartPageLeft.Name = "tblStartPageLeft";
            this.tblStartPageLeft.RowCount = 3;
            this.tblStartPageLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblStartPageLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblStartPageLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblStartPageLeft.Size = new System.Drawing.Size(270, 110);
            this.tblStartPageLeft.TabIndex = 6;
            // 
            // pnlLeftTop
            // 
            this.pnlLeftTop.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right;
            this.pnlLeftTop.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeftTop.MinimumSize = new System.Drawing.Size(153, 0);
            this.pnlLeftTop.Name = "pnlLeftTop";
            this.pnlLeftTop.Size = new System.Drawing.Size(153, 100);
            this.pnlLeftTop.TabIndex = 3;
            this.pnlLeftTop.Resize += new System.EventHandler(this.pnlLeftTop_Resize);
            // 
            // pnlCenter
            // 
            this.pnlCenter.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right;
            this.pnlCenter.AutoSize = true;
            this.pnlCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCenter.Controls.Add(this.pbLogo);
            this.pnlCenter.Location = new System.Drawing.Point(163, 0);
            this.pnlCenter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCenter.MinimumSize = new System.Drawing.Size(100, 100);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(100, 100);
            this.pnlCenter.TabIndex = 4;
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLogo.Location = new System.Drawing.Point(0, 0);
            this.pbLogo.Margin = new System.Windows.Forms.Padding(0);
            this.pbLogo.MinimumSize = new System.Drawing.Size(100, 100);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(100, 100);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLogo.TabIndex = 0;
            this.pbLogo.TabStop = false;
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
            this.pnlDeviceArea.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.pnlDeviceArea.Name = "pnlDeviceArea";
            this.pnlDeviceArea.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.pnlDeviceArea.Size = new System.Drawing.Size(264, 308);
            this.pnlDeviceArea.TabIndex = 7;
            // 
            // lblNoTool
            // 
            this.lblNoTool.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            this.lblNoTool.AutoSize = true;
            this.lblNoTool.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoTool.Location = new System.Drawing.Point(5, 8);
            this.lblNoTool.Margin = new System.Windows.Forms.Padding(0);
            this.lblNoTool.Name = "lblNoTool";
            this.lblNoTool.Size = new System.Drawing.Size(145, 20);
            this.lblNoTool.TabIndex = 9;
            this.lblNoTool.Text = "<There is no tool>";
            // 
            // tvOptions
            // 
            this.tvOptions.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            this.tvOptions.BackColor = System.Drawing.SystemColors.Control;
            this.tvOptions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvOptions.FullRowSelect = true;
            this.tvOptions.HideSelection = false;
            this.tvOptions.HotTracking = true;
            this.tvOptions.ImageIndex = 0;
            this.tvOptions.ImageList = this.imgListOptions;
            this.tvOptions.IsLoading = false;
            this.tvOptions.LastScrollPosition = 0;
            this.tvOptions.Location = new System.Drawing.Point(0, 174);
            this.tvOptions.Margin = new System.Windows.Forms.Padding(0);
            this.tvOptions.MinimumSize = new System.Drawing.Size(264, 0);
            this.tvOptions.Name = "tvOptions";
            this.tvOptions.SelectedImageIndex = 0;
            this.tvOptions.ShowLines = false;
            this.tvOptions.ShowPlusMinus = false;
            this.tvOptions.ShowRootLines = false;
            this.tvOptions.Size = new System.Drawing.Size(264, 112);
            this.tvOptions.TabIndex = 1;
            this.tvOptions.Visible = false;
            this.tvOptions.BeforeExecuteAction += new System.EventHandler(this.tvOptions_BeforeExecuteAction);
            // 
            // lblSelectTool
            // 
            this.lblSelectTool.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            this.lblSelectTool.AutoSize = true;
            this.lblSelectTool.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectTool.Location = new System.Drawing.Point(5, 8);
            this.lblSelectTool.Margin = new System.Windows.Forms.Padding(0);
            this.lblSelectTool.Name = "lblSelectTool";
            this.lblSelectTool.Size = new System.Drawing.Size(240, 20);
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
            this.tblTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTools.Location = new System.Drawing.Point(8, 38);
            this.tblTools.Margin = new System.Windows.Forms.Padding(0);
            this.tblTools.Name = "tblTools";
            this.tblTools.RowCount = 1;
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle());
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
            this.tblStartArea.Size = new System.Drawing.Size(410, 418);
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
            this.clbResumeLastMesurement.Location = new System.Drawing.Point(0, 59);
            this.clbResumeLastMesurement.Margin = new System.Windows.Forms.Padding(0);
            this.clbResumeLastMesurement.Name = "clbResumeLastMesurement";
            this.clbResumeLastMesurement.Size = new System.Drawing.Size(410, 59);
            this.clbResumeLastMesurement.TabIndex = 1;
            this.clbResumeLastMesurement.Title = "<Resume last Measurement>";
            this.clbResumeLastMesurement.UseVisualStyleBackColor = true;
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
            this.clbOpenExistingMeasurement.Location = new System.Drawing.Point(0, 236);
            this.clbOpenExistingMeasurement.Margin = new System.Windows.Forms.Padding(0);
            this.clbOpenExistingMeasurement.Name = "clbOpenExistingMeasurement";
            this.clbOpenExistingMeasurement.Size = new System.Drawing.Size(410, 59);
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
            this.clbOpenExampleMeasurement.Location = new System.Drawing.Point(0, 295);
            this.clbOpenExampleMeasurement.Margin = new System.Windows.Forms.Padding(0);
            this.clbOpenExampleMeasurement.Name = "clbOpenExampleMeasurement";
            this.clbOpenExampleMeasurement.Size = new System.Drawing.Size(410, 59);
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
            this.clbNewQuikMeasurement.Size = new System.Drawing.Size(410, 59);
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
            this.clbResumeExistingMeasurement.Location = new System.Drawing.Point(0, 118);
            this.clbResumeExistingMeasurement.Margin = new System.Windows.Forms.Padding(0);
            this.clbResumeExistingMeasurement.Name = "clbResumeExistingMeasurement";
            this.clbResumeExistingMeasurement.Size = new System.Drawing.Size(410, 59);
            this.clbResumeExistingMeasurement.TabIndex = 2;
            this.clbResumeExistingMeasurement.Title = "<Resume existing Measurement>";
            this.clbResumeExistingMeasurement.UseVisualStyleBackColor = true;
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
            this.clbNewProjectAndNetwork.Location = new System.Drawing.Point(0, 177);
            this.clbNewProjectAndNetwork.Margin = new System.Windows.Forms.Padding(0);
            this.clbNewProjectAndNetwork.Name = "clbNewProjectAndNetwork";
            this.clbNewProjectAndNetwork.Size = new System.Drawing.Size(410, 59);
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
            this.clbUpdateFirmware.Location = new System.Drawing.Point(0, 354);
            this.clbUpdateFirmware.Margin = new System.Windows.Forms.Padding(0);
            this.clbUpdateFirmware.Name = "clbUpdateFirmware";
            this.clbUpdateFirmware.Size = new System.Drawing.Size(410, 64);
            this.clbUpdateFirmware.TabIndex = 6;
            this.clbUpdateFirmware.Title = "<Update Firmware>";
            this.clbUpdateFirmware.UseVisualStyleBackColor = true;
            this.clbUpdateFirmware.Click += new System.EventHandler(this.clbUpdateFirmware_Click);
            // 
            // pnlLeftCenter
            // 
            this.pnlLeftCenter.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right;
            this.pnlLeftCenter.Location = new System.Drawing.Point(0, 100);
            this.pnlLeftCenter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeftCenter.Name = "pnlLeftCenter";
            this.pnlLeftCenter.Size = new System.Drawing.Size(157, 10);
            this.pnlLeftCenter.TabIndex = 2;
            // 
            // tblTop
            // 
            this.tblTop.AutoSize = true;
            this.tblTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblTop.BackColor = System.Drawing.Color.White;
            this.tblTop.ColumnCount = 3;
            this.tblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 157F));
            this.tblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTop.Controls.Add(this.pnlLeftCenter, 0, 1);
            this.tblTop.Controls.Add(this.pnlTopLeft, 0, 0);
            this.tblTop.Controls.Add(this.pnlTopRight, 2, 0);
            this.tblTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblTop.Location = new System.Drawing.Point(0, 0);
            this.tblTop.Name = "tblTop";
            this.tblTop.RowCount = 2;
            this.tblTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblTop.Size = new System.Drawing.Size(683, 110);
            this.tblTop.TabIndex = 7;
            // 
            // pnlTopLeft
            // 
            this.pnlTopLeft.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right;
            this.pnlTopLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlTopLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTopLeft.Name = "pnlTopLeft";
            this.pnlTopLeft.Size = new System.Drawing.Size(157, 100);
            this.pnlTopLeft.TabIndex = 4;
            // 
            // pbCalrito
            // 
            this.pbCalrito.ImageLocation = "";
            this.pbCalrito.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbCalrito.InitialImage")));
            this.pbCalrito.Location = new System.Drawing.Point(9, 50);
            this.pbCalrito.Margin = new System.Windows.Forms.Padding(0);
            this.pbCalrito.Name = "pbCalrito";
            this.pbCalrito.Size = new System.Drawing.Size(144, 98);
            this.pbCalrito.TabIndex = 9;
            this.pbCalrito.TabStop = false;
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
            this.tsMenuItemMeasurement.Size = new System.Drawing.Size(100, 20);
            this.tsMenuItemMeasurement.Text = "<Measurement>";
            // 
            // tsMenuItemMeasurementQuickTest
            // 
            this.tsMenuItemMeasurementQuickTest.Name = "tsMenuItemMeasurementQuickTest";
            this.tsMenuItemMeasurementQuickTest.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.tsMenuItemMeasurementQuickTest.Size = new System.Drawing.Size(218, 22);
            this.tsMenuItemMeasurementQuickTest.Text = "<Quick Test>";
            this.tsMenuItemMeasurementQuickTest.Click += new System.EventHandler(this.NewQuickMeasurement_Click);
            // 
            // tsMenuItemMeasurementResumeLastTest
            // 
            this.tsMenuItemMeasurementResumeLastTest.Name = "tsMenuItemMeasurementResumeLastTest";
            this.tsMenuItemMeasurementResumeLastTest.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.tsMenuItemMeasurementResumeLastTest.Size = new System.Drawing.Size(218, 22);
            this.tsMenuItemMeasurementResumeLastTest.Text = "<Resume last test>";
            this.tsMenuItemMeasurementResumeLastTest.Click += new System.EventHandler(this.ResumeLastMesurement_Click);
            // 
            // tsMenuItemMeasurementChooseNetworkForTest
            // 
            this.tsMenuItemMeasurementChooseNetworkForTest.Name = "tsMenuItemMeasurementChooseNetworkForTest";
            this.tsMenuItemMeasurementChooseNetworkForTest.Size = new System.Drawing.Size(218, 22);
            this.tsMenuItemMeasurementChooseNetworkForTest.Text = "<Choose network for test>";
            this.tsMenuItemMeasurementChooseNetworkForTest.Click += new System.EventHandler(this.ResumeExistingMeasurement_Click);
            // 
            // tsMenuItemMeasurementNewNetwork
            // 
            this.tsMenuItemMeasurementNewNetwork.Name = "tsMenuItemMeasurementNewNetwork";
            this.tsMenuItemMeasurementNewNetwork.Size = new System.Drawing.Size(218, 22);
            this.tsMenuItemMeasurementNewNetwork.Text = "<New Network>";
            this.tsMenuItemMeasurementNewNetwork.Click += new System.EventHandler(this.NewProjectAndNetwork_Click);
            // 
            // tsMenuItemMeasurementShowNetworkStatus
            // 
            this.tsMenuItemMeasurementShowNetworkStatus.Name = "tsMenuItemMeasurementShowNetworkStatus";
            this.tsMenuItemMeasurementShowNetworkStatus.Size = new System.Drawing.Size(218, 22);
            this.tsMenuItemMeasurementShowNetworkStatus.Text = "<Show network status>";
            this.tsMenuItemMeasurementShowNetworkStatus.Click += new System.EventHandler(this.OpenExistingMeasurement_Click);
            // 
            // tsMenuItemMeasurementUploadMeasurements
            // 
            this.tsMenuItemMeasurementUploadMeasurements.Enabled = false;
            this.tsMenuItemMeasurementUploadMeasurements.Name = "tsMenuItemMeasurementUploadMeasurements";
            this.tsMenuItemMeasurementUploadMeasurements.Size = new System.Drawing.Size(218, 22);
            this.tsMenuItemMeasurementUploadMeasurements.Text = "<Upload Measurement>";
            this.tsMenuItemMeasurementUploadMeasurements.Visible = false;
            this.tsMenuItemMeasurementUploadMeasurements.Click += new System.EventHandler(this.tsMenuItemMeasurementUploadMeasurements_Click);
            // 
            // StartPageViewerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pbCalrito);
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
            this.Controls.SetChildIndex(this.pbCalrito, 0);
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
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.pnlDeviceArea.ResumeLayout(false);
            this.pnlDeviceArea.PerformLayout();
            this.tblStartArea.ResumeLayout(false);
            this.tblStartArea.PerformLayout();
            this.tblTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCalrito)).EndInit();
            this.msStartPage.ResumeLayout(false);
            this.msStartPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
