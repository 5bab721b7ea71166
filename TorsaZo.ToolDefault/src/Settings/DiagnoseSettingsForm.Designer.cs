using TorsaZo.ToolDefault.Configuration.Definitions;
using TorsaZo.ToolDefault.Resources;
using TorsaZo.Utils.Helpers;

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Calrito.Controls.PropertyPage;
namespace TorsaZo.ToolDefault.Settings
{
    partial class DiagnoseSettingsForm
    {
        #region Fields
        private readonly Logger.ExceptionPublisher m_logger = new Logger.ExceptionPublisher(typeof(DiagnoseSettingsForm));

        private bool m_isChanged;
        private bool m_isInEdit;

        private MasterSettings m_masterSettings;
        private SegmentSettings m_segmentSettings;
        private SlaveSettings m_slaveSettings;
        private SplitContainer spltContDiagnoseSettingsSegment;
        private ImageList imageListDiag;
		private System.Windows.Forms.Panel gbSegmentInfo;
		private System.Windows.Forms.Panel gbSegmentErrors;
		private System.Windows.Forms.Panel pnlEmpty;
		private TabControl tcDisplay;
		private TabPage tpSegment;
		private TabPage tpMaster;
		private TabPage tpSlave;
		private TabPage tpLogSettings;
		private SplitContainer spltContDiagnoseSettingsSlave;
		private GroupBox gbMasterInfo;
		private System.Windows.Forms.Panel gbSlaveStatistics;
		private System.Windows.Forms.Panel gbSlaveInfo;
		private System.Windows.Forms.Panel gbSlaveCyclicIO;
		private System.Windows.Forms.Panel gbSlaveAcyclicIO;
		private TableLayoutPanel tblSlaveAcyclicBottom;
		private GroupBox gbSLACIORetries;
		private GroupBox gbSLACIONegativeResponse;
		private GroupBox gbSLACIOInvalidResponse;
		private GroupBox gbSLACIOInvalidRequest;
		private GroupBox gbSLACIOWriteResponse;
		private GroupBox gbSLACIOAlarmAckRequest;
		private GroupBox gbSLACIOAlarmAckResponse;
		private GroupBox gbSLACIOReadRequest;
		private GroupBox gbSLACIOReadResponse;
		private GroupBox gbSLACIOWriteRequest;
		private TableLayoutPanel tblSlaveAcyclicTop;
		private GroupBox gbSLACIOState;
		private GroupBox gbSLACIOAlarmAckPollCounter;
		private TorsaZo.ToolDefault.Settings.LoggerStatesControl loggerStatesControl;
		private TableLayoutPanel tblSlaveRB;
		private TableLayoutPanel tblSegmentRB;
		private GroupBox gbSegmentRB;
		private RadioButton radSegmentFrameErrors;
		private RadioButton radSegmentInfo;
		private GroupBox gbSlaveRB;
		private RadioButton radSlaveStatistics;
		private RadioButton radSlaveAcyclicIO;
		private RadioButton radSlaveCyclicIO;
		private RadioButton radSlaveInfo;
		private TableLayoutPanel tblSegmentInfo;
		private TableLayoutPanel tblSegmentErrors;
		private GroupBox gbSITotalNumberEvents;
		private GroupBox gbSIBusDevices;
		private GroupBox gbSEFrameErrors;
		private GroupBox gbSEBitErrors;
		private TableLayoutPanel tblSlaveInfo;
		private GroupBox gbSLIStationDelay;
		private GroupBox gbSLIState;
		private GroupBox gbSLIIdentification;
		private TableLayoutPanel tblSlaveCyclicIO;
		private GroupBox gbSLCIOOutput;
		private GroupBox gbSLCIOInput;
		private Panel pnlMasterInfo;
		private TableLayoutPanel tblSlaveStatistics;
		private GroupBox gbSLSServices;
		private GroupBox gbSLSRetries;
		private GroupBox gbSLSErrors;
		private GroupBox gbSIIdentification;
		private GroupBox gbSIBusData;

        private System.ComponentModel.IContainer components = null;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnoseSettingsForm));
            this.spltContDiagnoseSettingsSegment = new System.Windows.Forms.SplitContainer();
            this.gbSegmentRB = new System.Windows.Forms.GroupBox();
            this.tblSegmentRB = new System.Windows.Forms.TableLayoutPanel();
            this.radSegmentFrameErrors = new System.Windows.Forms.RadioButton();
            this.radSegmentInfo = new System.Windows.Forms.RadioButton();
            this.gbSegmentErrors = new System.Windows.Forms.Panel();
            this.tblSegmentErrors = new System.Windows.Forms.TableLayoutPanel();
            this.gbSEFrameErrors = new System.Windows.Forms.GroupBox();
            this.gbSEBitErrors = new System.Windows.Forms.GroupBox();
            this.pnlEmpty = new System.Windows.Forms.Panel();
            this.gbSegmentInfo = new System.Windows.Forms.Panel();
            this.tblSegmentInfo = new System.Windows.Forms.TableLayoutPanel();
            this.gbSITotalNumberEvents = new System.Windows.Forms.GroupBox();
            this.gbSIIdentification = new System.Windows.Forms.GroupBox();
            this.gbSIBusData = new System.Windows.Forms.GroupBox();
            this.gbSIBusDevices = new System.Windows.Forms.GroupBox();
            this.imageListDiag = new System.Windows.Forms.ImageList(this.components);
            this.tcDisplay = new System.Windows.Forms.TabControl();
            this.tpSegment = new System.Windows.Forms.TabPage();
            this.tpMaster = new System.Windows.Forms.TabPage();
            this.pnlMasterInfo = new System.Windows.Forms.Panel();
            this.gbMasterInfo = new System.Windows.Forms.GroupBox();
            this.tpSlave = new System.Windows.Forms.TabPage();
            this.spltContDiagnoseSettingsSlave = new System.Windows.Forms.SplitContainer();
            this.gbSlaveRB = new System.Windows.Forms.GroupBox();
            this.tblSlaveRB = new System.Windows.Forms.TableLayoutPanel();
            this.radSlaveInfo = new System.Windows.Forms.RadioButton();
            this.radSlaveCyclicIO = new System.Windows.Forms.RadioButton();
            this.radSlaveAcyclicIO = new System.Windows.Forms.RadioButton();
            this.radSlaveStatistics = new System.Windows.Forms.RadioButton();
            this.gbSlaveInfo = new System.Windows.Forms.Panel();
            this.tblSlaveInfo = new System.Windows.Forms.TableLayoutPanel();
            this.gbSLIStationDelay = new System.Windows.Forms.GroupBox();
            this.gbSLIState = new System.Windows.Forms.GroupBox();
            this.gbSLIIdentification = new System.Windows.Forms.GroupBox();
            this.gbSlaveCyclicIO = new System.Windows.Forms.Panel();
            this.tblSlaveCyclicIO = new System.Windows.Forms.TableLayoutPanel();
            this.gbSLCIOOutput = new System.Windows.Forms.GroupBox();
            this.gbSLCIOInput = new System.Windows.Forms.GroupBox();
            this.gbSlaveStatistics = new System.Windows.Forms.Panel();
            this.tblSlaveStatistics = new System.Windows.Forms.TableLayoutPanel();
            this.gbSLSServices = new System.Windows.Forms.GroupBox();
            this.gbSLSRetries = new System.Windows.Forms.GroupBox();
            this.gbSLSErrors = new System.Windows.Forms.GroupBox();
            this.gbSlaveAcyclicIO = new System.Windows.Forms.Panel();
            this.tblSlaveAcyclicBottom = new System.Windows.Forms.TableLayoutPanel();
            this.gbSLACIORetries = new System.Windows.Forms.GroupBox();
            this.gbSLACIONegativeResponse = new System.Windows.Forms.GroupBox();
            this.gbSLACIOInvalidResponse = new System.Windows.Forms.GroupBox();
            this.gbSLACIOInvalidRequest = new System.Windows.Forms.GroupBox();
            this.gbSLACIOAlarmAckRequest = new System.Windows.Forms.GroupBox();
            this.gbSLACIOAlarmAckResponse = new System.Windows.Forms.GroupBox();
            this.gbSLACIOReadRequest = new System.Windows.Forms.GroupBox();
            this.gbSLACIOReadResponse = new System.Windows.Forms.GroupBox();
            this.gbSLACIOWriteResponse = new System.Windows.Forms.GroupBox();
            this.gbSLACIOWriteRequest = new System.Windows.Forms.GroupBox();
            this.tblSlaveAcyclicTop = new System.Windows.Forms.TableLayoutPanel();
            this.gbSLACIOState = new System.Windows.Forms.GroupBox();
            this.gbSLACIOAlarmAckPollCounter = new System.Windows.Forms.GroupBox();
            this.tpLogSettings = new System.Windows.Forms.TabPage();
            this.loggerStatesControl = new TorsaZo.ToolDefault.Settings.LoggerStatesControl();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.spltContDiagnoseSettingsSegment.Panel1.SuspendLayout();
            this.spltContDiagnoseSettingsSegment.Panel2.SuspendLayout();
            this.spltContDiagnoseSettingsSegment.SuspendLayout();
            this.gbSegmentRB.SuspendLayout();
            this.tblSegmentRB.SuspendLayout();
            this.gbSegmentErrors.SuspendLayout();
            this.tblSegmentErrors.SuspendLayout();
            this.gbSegmentInfo.SuspendLayout();
            this.tblSegmentInfo.SuspendLayout();
            this.tcDisplay.SuspendLayout();
            this.tpSegment.SuspendLayout();
            this.tpMaster.SuspendLayout();
            this.pnlMasterInfo.SuspendLayout();
            this.tpSlave.SuspendLayout();
            this.spltContDiagnoseSettingsSlave.Panel1.SuspendLayout();
            this.spltContDiagnoseSettingsSlave.Panel2.SuspendLayout();
            this.spltContDiagnoseSettingsSlave.SuspendLayout();
            this.gbSlaveRB.SuspendLayout();
            this.tblSlaveRB.SuspendLayout();
            this.gbSlaveInfo.SuspendLayout();
            this.tblSlaveInfo.SuspendLayout();
            this.gbSlaveCyclicIO.SuspendLayout();
            this.tblSlaveCyclicIO.SuspendLayout();
            this.gbSlaveStatistics.SuspendLayout();
            this.tblSlaveStatistics.SuspendLayout();
            this.gbSlaveAcyclicIO.SuspendLayout();
            this.tblSlaveAcyclicBottom.SuspendLayout();
            this.tblSlaveAcyclicTop.SuspendLayout();
            this.tpLogSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.AutoSize = true;
            this.pnlContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlContent.Controls.Add(this.tcDisplay);
            this.pnlContent.MinimumSize = new System.Drawing.Size(790, 435);
            this.pnlContent.Padding = new System.Windows.Forms.Padding(8, 8, 6, 0);
            this.pnlContent.Size = new System.Drawing.Size(790, 435);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 435);
            this.pnlButtons.Size = new System.Drawing.Size(790, 39);
            // 
            // spltContDiagnoseSettingsSegment
            // 
            this.spltContDiagnoseSettingsSegment.IsSplitterFixed = true;
            this.spltContDiagnoseSettingsSegment.Location = new System.Drawing.Point(0, 0);
            this.spltContDiagnoseSettingsSegment.Margin = new System.Windows.Forms.Padding(0);
            this.spltContDiagnoseSettingsSegment.Name = "spltContDiagnoseSettingsSegment";
            this.spltContDiagnoseSettingsSegment.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.spltContDiagnoseSettingsSegment.Panel1.Controls.Add(this.gbSegmentRB);
            this.spltContDiagnoseSettingsSegment.Panel1.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.spltContDiagnoseSettingsSegment.Panel1MinSize = 40;
            this.spltContDiagnoseSettingsSegment.Panel2.Controls.Add(this.gbSegmentErrors);
            this.spltContDiagnoseSettingsSegment.Panel2.Controls.Add(this.pnlEmpty);
            this.spltContDiagnoseSettingsSegment.Panel2.Controls.Add(this.gbSegmentInfo);
            this.spltContDiagnoseSettingsSegment.Panel2.Padding = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.spltContDiagnoseSettingsSegment.Size = new System.Drawing.Size(768, 575);
            this.spltContDiagnoseSettingsSegment.SplitterDistance = 54;
            this.spltContDiagnoseSettingsSegment.SplitterWidth = 1;
            this.spltContDiagnoseSettingsSegment.TabIndex = 0;
            // 
            // gbSegmentRB
            // 
            this.gbSegmentRB.AutoSize = true;
            this.gbSegmentRB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSegmentRB.Controls.Add(this.tblSegmentRB);
            this.gbSegmentRB.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSegmentRB.Location = new System.Drawing.Point(8, 8);
            this.gbSegmentRB.Margin = new System.Windows.Forms.Padding(0);
            this.gbSegmentRB.Name = "gbSegmentRB";
            this.gbSegmentRB.Padding = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.gbSegmentRB.Size = new System.Drawing.Size(752, 44);
            this.gbSegmentRB.TabIndex = 0;
            this.gbSegmentRB.TabStop = false;
            // 
            // tblSegmentRB
            // 
            this.tblSegmentRB.AutoSize = true;
            this.tblSegmentRB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblSegmentRB.ColumnCount = 3;
            this.tblSegmentRB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblSegmentRB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblSegmentRB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblSegmentRB.Controls.Add(this.radSegmentFrameErrors, 1, 0);
            this.tblSegmentRB.Controls.Add(this.radSegmentInfo, 0, 0);
            this.tblSegmentRB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSegmentRB.Location = new System.Drawing.Point(8, 13);
            this.tblSegmentRB.Margin = new System.Windows.Forms.Padding(0);
            this.tblSegmentRB.Name = "tblSegmentRB";
            this.tblSegmentRB.RowCount = 1;
            this.tblSegmentRB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSegmentRB.Size = new System.Drawing.Size(736, 23);
            this.tblSegmentRB.TabIndex = 2;
            // 
            // radSegmentFrameErrors
            // 
            this.radSegmentFrameErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radSegmentFrameErrors.Appearance = System.Windows.Forms.Appearance.Button;
            this.radSegmentFrameErrors.AutoSize = true;
            this.radSegmentFrameErrors.Location = new System.Drawing.Point(55, 0);
            this.radSegmentFrameErrors.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.radSegmentFrameErrors.Name = "radSegmentFrameErrors";
            this.radSegmentFrameErrors.Size = new System.Drawing.Size(88, 23);
            this.radSegmentFrameErrors.TabIndex = 1;
            this.radSegmentFrameErrors.Text = "<Frame Errors>";
            this.radSegmentFrameErrors.UseVisualStyleBackColor = true;
            this.radSegmentFrameErrors.CheckedChanged += new System.EventHandler(this.radSegment_CheckedChanged);
            // 
            // radSegmentInfo
            // 
            this.radSegmentInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radSegmentInfo.Appearance = System.Windows.Forms.Appearance.Button;
            this.radSegmentInfo.AutoSize = true;
            this.radSegmentInfo.Checked = true;
            this.radSegmentInfo.Location = new System.Drawing.Point(0, 0);
            this.radSegmentInfo.Margin = new System.Windows.Forms.Padding(0);
            this.radSegmentInfo.Name = "radSegmentInfo";
            this.radSegmentInfo.Size = new System.Drawing.Size(47, 23);
            this.radSegmentInfo.TabIndex = 0;
            this.radSegmentInfo.TabStop = true;
            this.radSegmentInfo.Text = "<Info>";
            this.radSegmentInfo.UseVisualStyleBackColor = true;
            this.radSegmentInfo.CheckedChanged += new System.EventHandler(this.radSegment_CheckedChanged);
            // 
            // gbSegmentErrors
            // 
            this.gbSegmentErrors.AutoSize = true;
            this.gbSegmentErrors.Controls.Add(this.tblSegmentErrors);
            this.gbSegmentErrors.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSegmentErrors.Location = new System.Drawing.Point(8, 82);
            this.gbSegmentErrors.Margin = new System.Windows.Forms.Padding(0);
            this.gbSegmentErrors.Name = "gbSegmentErrors";
            this.gbSegmentErrors.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSegmentErrors.Size = new System.Drawing.Size(752, 45);
            this.gbSegmentErrors.TabIndex = 2;
            this.gbSegmentErrors.Text = "<Segment Errors>";
            this.gbSegmentErrors.Visible = false;
            // 
            // tblSegmentErrors
            // 
            this.tblSegmentErrors.AutoSize = true;
            this.tblSegmentErrors.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblSegmentErrors.ColumnCount = 2;
            this.tblSegmentErrors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSegmentErrors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSegmentErrors.Controls.Add(this.gbSEFrameErrors, 1, 0);
            this.tblSegmentErrors.Controls.Add(this.gbSEBitErrors, 0, 0);
            this.tblSegmentErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSegmentErrors.Location = new System.Drawing.Point(0, 0);
            this.tblSegmentErrors.Margin = new System.Windows.Forms.Padding(0);
            this.tblSegmentErrors.Name = "tblSegmentErrors";
            this.tblSegmentErrors.RowCount = 1;
            this.tblSegmentErrors.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSegmentErrors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tblSegmentErrors.Size = new System.Drawing.Size(752, 37);
            this.tblSegmentErrors.TabIndex = 4;
            // 
            // gbSEFrameErrors
            // 
            this.gbSEFrameErrors.AutoSize = true;
            this.gbSEFrameErrors.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSEFrameErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSEFrameErrors.Location = new System.Drawing.Point(384, 0);
            this.gbSEFrameErrors.Margin = new System.Windows.Forms.Padding(8, 0, 0, 8);
            this.gbSEFrameErrors.Name = "gbSEFrameErrors";
            this.gbSEFrameErrors.Padding = new System.Windows.Forms.Padding(8);
            this.gbSEFrameErrors.Size = new System.Drawing.Size(368, 29);
            this.gbSEFrameErrors.TabIndex = 4;
            this.gbSEFrameErrors.TabStop = false;
            this.gbSEFrameErrors.Text = "<Frame Errors>";
            // 
            // gbSEBitErrors
            // 
            this.gbSEBitErrors.AutoSize = true;
            this.gbSEBitErrors.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSEBitErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSEBitErrors.Location = new System.Drawing.Point(0, 0);
            this.gbSEBitErrors.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.gbSEBitErrors.Name = "gbSEBitErrors";
            this.gbSEBitErrors.Padding = new System.Windows.Forms.Padding(8);
            this.gbSEBitErrors.Size = new System.Drawing.Size(368, 29);
            this.gbSEBitErrors.TabIndex = 3;
            this.gbSEBitErrors.TabStop = false;
            this.gbSEBitErrors.Text = "<Bit Errors>";
            // 
            // pnlEmpty
            // 
            this.pnlEmpty.AutoSize = true;
            this.pnlEmpty.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlEmpty.Location = new System.Drawing.Point(8, 95);
            this.pnlEmpty.Name = "pnlEmpty";
            this.pnlEmpty.Size = new System.Drawing.Size(0, 0);
            this.pnlEmpty.TabIndex = 7;
            // 
            // gbSegmentInfo
            // 
            this.gbSegmentInfo.AutoSize = true;
            this.gbSegmentInfo.Controls.Add(this.tblSegmentInfo);
            this.gbSegmentInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSegmentInfo.Location = new System.Drawing.Point(8, 0);
            this.gbSegmentInfo.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.gbSegmentInfo.Name = "gbSegmentInfo";
            this.gbSegmentInfo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSegmentInfo.Size = new System.Drawing.Size(752, 82);
            this.gbSegmentInfo.TabIndex = 0;
            this.gbSegmentInfo.Text = "<Segment Info>";
            // 
            // tblSegmentInfo
            // 
            this.tblSegmentInfo.AutoSize = true;
            this.tblSegmentInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblSegmentInfo.ColumnCount = 2;
            this.tblSegmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSegmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSegmentInfo.Controls.Add(this.gbSITotalNumberEvents, 0, 1);
            this.tblSegmentInfo.Controls.Add(this.gbSIIdentification, 1, 1);
            this.tblSegmentInfo.Controls.Add(this.gbSIBusData, 1, 0);
            this.tblSegmentInfo.Controls.Add(this.gbSIBusDevices, 0, 0);
            this.tblSegmentInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblSegmentInfo.Location = new System.Drawing.Point(0, 0);
            this.tblSegmentInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tblSegmentInfo.Name = "tblSegmentInfo";
            this.tblSegmentInfo.RowCount = 2;
            this.tblSegmentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSegmentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSegmentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblSegmentInfo.Size = new System.Drawing.Size(752, 74);
            this.tblSegmentInfo.TabIndex = 18;
            // 
            // gbSITotalNumberEvents
            // 
            this.gbSITotalNumberEvents.AutoSize = true;
            this.gbSITotalNumberEvents.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSITotalNumberEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSITotalNumberEvents.Location = new System.Drawing.Point(0, 37);
            this.gbSITotalNumberEvents.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.gbSITotalNumberEvents.Name = "gbSITotalNumberEvents";
            this.gbSITotalNumberEvents.Padding = new System.Windows.Forms.Padding(8);
            this.gbSITotalNumberEvents.Size = new System.Drawing.Size(368, 29);
            this.gbSITotalNumberEvents.TabIndex = 4;
            this.gbSITotalNumberEvents.TabStop = false;
            this.gbSITotalNumberEvents.Text = "<Total Number of Events>";
            // 
            // gbSIIdentification
            // 
            this.gbSIIdentification.AutoSize = true;
            this.gbSIIdentification.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSIIdentification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSIIdentification.Location = new System.Drawing.Point(376, 37);
            this.gbSIIdentification.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSIIdentification.Name = "gbSIIdentification";
            this.gbSIIdentification.Padding = new System.Windows.Forms.Padding(8);
            this.gbSIIdentification.Size = new System.Drawing.Size(376, 29);
            this.gbSIIdentification.TabIndex = 3;
            this.gbSIIdentification.TabStop = false;
            this.gbSIIdentification.Text = "<Identification>";
            // 
            // gbSIBusData
            // 
            this.gbSIBusData.AutoSize = true;
            this.gbSIBusData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSIBusData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSIBusData.Location = new System.Drawing.Point(376, 0);
            this.gbSIBusData.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSIBusData.Name = "gbSIBusData";
            this.gbSIBusData.Padding = new System.Windows.Forms.Padding(0);
            this.gbSIBusData.Size = new System.Drawing.Size(376, 29);
            this.gbSIBusData.TabIndex = 1;
            this.gbSIBusData.TabStop = false;
            this.gbSIBusData.Text = "<Bus Data>";
            // 
            // gbSIBusDevices
            // 
            this.gbSIBusDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSIBusDevices.AutoSize = true;
            this.gbSIBusDevices.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSIBusDevices.Location = new System.Drawing.Point(0, 0);
            this.gbSIBusDevices.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.gbSIBusDevices.Name = "gbSIBusDevices";
            this.gbSIBusDevices.Padding = new System.Windows.Forms.Padding(8);
            this.gbSIBusDevices.Size = new System.Drawing.Size(368, 29);
            this.gbSIBusDevices.TabIndex = 0;
            this.gbSIBusDevices.TabStop = false;
            this.gbSIBusDevices.Text = "<Bus Devices>";
            // 
            // imageListDiag
            // 
            this.imageListDiag.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDiag.ImageStream")));
            this.imageListDiag.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDiag.Images.SetKeyName(0, "info.gif");
            this.imageListDiag.Images.SetKeyName(1, "display.gif");
            this.imageListDiag.Images.SetKeyName(2, "segment.gif");
            this.imageListDiag.Images.SetKeyName(3, "master.gif");
            this.imageListDiag.Images.SetKeyName(4, "slave.gif");
            this.imageListDiag.Images.SetKeyName(5, "module.gif");
            // 
            // tcDisplay
            // 
            this.tcDisplay.Controls.Add(this.tpSegment);
            this.tcDisplay.Controls.Add(this.tpMaster);
            this.tcDisplay.Controls.Add(this.tpSlave);
            this.tcDisplay.Controls.Add(this.tpLogSettings);
            this.tcDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorProvider.SetIconAlignment(this.tcDisplay, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.tcDisplay.ItemSize = new System.Drawing.Size(48, 22);
            this.tcDisplay.Location = new System.Drawing.Point(8, 8);
            this.tcDisplay.Margin = new System.Windows.Forms.Padding(0);
            this.tcDisplay.Name = "tcDisplay";
            this.tcDisplay.Padding = new System.Drawing.Point(6, 4);
            this.tcDisplay.SelectedIndex = 0;
            this.tcDisplay.Size = new System.Drawing.Size(776, 427);
            this.tcDisplay.TabIndex = 0;
            // 
            // tpSegment
            // 
            this.tpSegment.Controls.Add(this.spltContDiagnoseSettingsSegment);
            this.tpSegment.Location = new System.Drawing.Point(4, 26);
            this.tpSegment.Name = "tpSegment";
            this.tpSegment.Size = new System.Drawing.Size(768, 397);
            this.tpSegment.TabIndex = 0;
            this.tpSegment.Text = "<Segment>";
            this.tpSegment.UseVisualStyleBackColor = true;
            // 
            // tpMaster
            // 
            this.tpMaster.Controls.Add(this.pnlMasterInfo);
            this.tpMaster.Location = new System.Drawing.Point(4, 26);
            this.tpMaster.Name = "tpMaster";
            this.tpMaster.Size = new System.Drawing.Size(768, 397);
            this.tpMaster.TabIndex = 1;
            this.tpMaster.Text = "<Master>";
            this.tpMaster.UseVisualStyleBackColor = true;
            // 
            // pnlMasterInfo
            // 
            this.pnlMasterInfo.AutoSize = true;
            this.pnlMasterInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlMasterInfo.Controls.Add(this.gbMasterInfo);
            this.pnlMasterInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMasterInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlMasterInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMasterInfo.Name = "pnlMasterInfo";
            this.pnlMasterInfo.Padding = new System.Windows.Forms.Padding(8);
            this.pnlMasterInfo.Size = new System.Drawing.Size(768, 397);
            this.pnlMasterInfo.TabIndex = 1;
            // 
            // gbMasterInfo
            // 
            this.gbMasterInfo.AutoSize = true;
            this.gbMasterInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbMasterInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMasterInfo.Location = new System.Drawing.Point(8, 8);
            this.gbMasterInfo.Margin = new System.Windows.Forms.Padding(8);
            this.gbMasterInfo.Name = "gbMasterInfo";
            this.gbMasterInfo.Padding = new System.Windows.Forms.Padding(8);
            this.gbMasterInfo.Size = new System.Drawing.Size(752, 29);
            this.gbMasterInfo.TabIndex = 1;
            this.gbMasterInfo.TabStop = false;
            this.gbMasterInfo.Text = "<Master Info>";
            // 
            // tpSlave
            // 
            this.tpSlave.Controls.Add(this.spltContDiagnoseSettingsSlave);
            this.tpSlave.Location = new System.Drawing.Point(4, 26);
            this.tpSlave.Name = "tpSlave";
            this.tpSlave.Size = new System.Drawing.Size(768, 397);
            this.tpSlave.TabIndex = 2;
            this.tpSlave.Text = "<Slave>";
            this.tpSlave.UseVisualStyleBackColor = true;
            // 
            // spltContDiagnoseSettingsSlave
            // 
            this.spltContDiagnoseSettingsSlave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltContDiagnoseSettingsSlave.IsSplitterFixed = true;
            this.spltContDiagnoseSettingsSlave.Location = new System.Drawing.Point(0, 0);
            this.spltContDiagnoseSettingsSlave.Margin = new System.Windows.Forms.Padding(0);
            this.spltContDiagnoseSettingsSlave.Name = "spltContDiagnoseSettingsSlave";
            this.spltContDiagnoseSettingsSlave.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.spltContDiagnoseSettingsSlave.Panel1.Controls.Add(this.gbSlaveRB);
            this.spltContDiagnoseSettingsSlave.Panel1.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.spltContDiagnoseSettingsSlave.Panel2.Controls.Add(this.gbSlaveInfo);
            this.spltContDiagnoseSettingsSlave.Panel2.Controls.Add(this.gbSlaveCyclicIO);
            this.spltContDiagnoseSettingsSlave.Panel2.Controls.Add(this.gbSlaveStatistics);
            this.spltContDiagnoseSettingsSlave.Panel2.Controls.Add(this.gbSlaveAcyclicIO);
            this.spltContDiagnoseSettingsSlave.Panel2.Padding = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.spltContDiagnoseSettingsSlave.Size = new System.Drawing.Size(768, 397);
            this.spltContDiagnoseSettingsSlave.SplitterDistance = 54;
            this.spltContDiagnoseSettingsSlave.SplitterWidth = 1;
            this.spltContDiagnoseSettingsSlave.TabIndex = 0;
            // 
            // gbSlaveRB
            // 
            this.gbSlaveRB.AutoSize = true;
            this.gbSlaveRB.Controls.Add(this.tblSlaveRB);
            this.gbSlaveRB.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSlaveRB.Location = new System.Drawing.Point(8, 8);
            this.gbSlaveRB.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.gbSlaveRB.Name = "gbSlaveRB";
            this.gbSlaveRB.Padding = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.gbSlaveRB.Size = new System.Drawing.Size(752, 44);
            this.gbSlaveRB.TabIndex = 0;
            this.gbSlaveRB.TabStop = false;
            // 
            // tblSlaveRB
            // 
            this.tblSlaveRB.AutoSize = true;
            this.tblSlaveRB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblSlaveRB.ColumnCount = 5;
            this.tblSlaveRB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblSlaveRB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblSlaveRB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblSlaveRB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblSlaveRB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblSlaveRB.Controls.Add(this.radSlaveInfo, 0, 0);
            this.tblSlaveRB.Controls.Add(this.radSlaveCyclicIO, 1, 0);
            this.tblSlaveRB.Controls.Add(this.radSlaveAcyclicIO, 2, 0);
            this.tblSlaveRB.Controls.Add(this.radSlaveStatistics, 3, 0);
            this.tblSlaveRB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSlaveRB.Location = new System.Drawing.Point(8, 13);
            this.tblSlaveRB.Margin = new System.Windows.Forms.Padding(0);
            this.tblSlaveRB.Name = "tblSlaveRB";
            this.tblSlaveRB.RowCount = 1;
            this.tblSlaveRB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSlaveRB.Size = new System.Drawing.Size(736, 23);
            this.tblSlaveRB.TabIndex = 4;
            // 
            // radSlaveInfo
            // 
            this.radSlaveInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radSlaveInfo.Appearance = System.Windows.Forms.Appearance.Button;
            this.radSlaveInfo.AutoSize = true;
            this.radSlaveInfo.Checked = true;
            this.radSlaveInfo.Location = new System.Drawing.Point(0, 0);
            this.radSlaveInfo.Margin = new System.Windows.Forms.Padding(0);
            this.radSlaveInfo.Name = "radSlaveInfo";
            this.radSlaveInfo.Size = new System.Drawing.Size(47, 23);
            this.radSlaveInfo.TabIndex = 0;
            this.radSlaveInfo.TabStop = true;
            this.radSlaveInfo.Text = "<Info>";
            this.radSlaveInfo.UseVisualStyleBackColor = true;
            this.radSlaveInfo.CheckedChanged += new System.EventHandler(this.radSlave_CheckedChanged);
            // 
            // radSlaveCyclicIO
            // 
            this.radSlaveCyclicIO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radSlaveCyclicIO.Appearance = System.Windows.Forms.Appearance.Button;
            this.radSlaveCyclicIO.AutoSize = true;
            this.radSlaveCyclicIO.Location = new System.Drawing.Point(55, 0);
            this.radSlaveCyclicIO.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.radSlaveCyclicIO.Name = "radSlaveCyclicIO";
            this.radSlaveCyclicIO.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.radSlaveCyclicIO.Size = new System.Drawing.Size(84, 23);
            this.radSlaveCyclicIO.TabIndex = 1;
            this.radSlaveCyclicIO.Text = "<Cyclic I/O>";
            this.radSlaveCyclicIO.UseVisualStyleBackColor = true;
            this.radSlaveCyclicIO.CheckedChanged += new System.EventHandler(this.radSlave_CheckedChanged);
            // 
            // radSlaveAcyclicIO
            // 
            this.radSlaveAcyclicIO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radSlaveAcyclicIO.Appearance = System.Windows.Forms.Appearance.Button;
            this.radSlaveAcyclicIO.AutoSize = true;
            this.radSlaveAcyclicIO.Location = new System.Drawing.Point(147, 0);
            this.radSlaveAcyclicIO.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.radSlaveAcyclicIO.Name = "radSlaveAcyclicIO";
            this.radSlaveAcyclicIO.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.radSlaveAcyclicIO.Size = new System.Drawing.Size(90, 23);
            this.radSlaveAcyclicIO.TabIndex = 2;
            this.radSlaveAcyclicIO.Text = "<Acyclic I/O>";
            this.radSlaveAcyclicIO.UseVisualStyleBackColor = true;
            this.radSlaveAcyclicIO.CheckedChanged += new System.EventHandler(this.radSlave_CheckedChanged);
            // 
            // radSlaveStatistics
            // 
            this.radSlaveStatistics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radSlaveStatistics.Appearance = System.Windows.Forms.Appearance.Button;
            this.radSlaveStatistics.AutoSize = true;
            this.radSlaveStatistics.Location = new System.Drawing.Point(245, 0);
            this.radSlaveStatistics.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.radSlaveStatistics.Name = "radSlaveStatistics";
            this.radSlaveStatistics.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.radSlaveStatistics.Size = new System.Drawing.Size(79, 23);
            this.radSlaveStatistics.TabIndex = 3;
            this.radSlaveStatistics.Text = "<Statistics>";
            this.radSlaveStatistics.UseVisualStyleBackColor = true;
            this.radSlaveStatistics.CheckedChanged += new System.EventHandler(this.radSlave_CheckedChanged);
            // 
            // gbSlaveInfo
            // 
            this.gbSlaveInfo.AutoSize = true;
            this.gbSlaveInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSlaveInfo.Controls.Add(this.tblSlaveInfo);
            this.gbSlaveInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSlaveInfo.Location = new System.Drawing.Point(8, 301);
            this.gbSlaveInfo.Margin = new System.Windows.Forms.Padding(0);
            this.gbSlaveInfo.Name = "gbSlaveInfo";
            this.gbSlaveInfo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSlaveInfo.Size = new System.Drawing.Size(752, 82);
            this.gbSlaveInfo.TabIndex = 0;
            this.gbSlaveInfo.Text = "<Slave Info>";
            // 
            // tblSlaveInfo
            // 
            this.tblSlaveInfo.AutoSize = true;
            this.tblSlaveInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblSlaveInfo.ColumnCount = 2;
            this.tblSlaveInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSlaveInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSlaveInfo.Controls.Add(this.gbSLIStationDelay, 1, 1);
            this.tblSlaveInfo.Controls.Add(this.gbSLIState, 1, 0);
            this.tblSlaveInfo.Controls.Add(this.gbSLIIdentification, 0, 0);
            this.tblSlaveInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblSlaveInfo.Location = new System.Drawing.Point(0, 0);
            this.tblSlaveInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tblSlaveInfo.Name = "tblSlaveInfo";
            this.tblSlaveInfo.RowCount = 2;
            this.tblSlaveInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSlaveInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSlaveInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblSlaveInfo.Size = new System.Drawing.Size(752, 74);
            this.tblSlaveInfo.TabIndex = 6;
            // 
            // gbSLIStationDelay
            // 
            this.gbSLIStationDelay.AutoSize = true;
            this.gbSLIStationDelay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSLIStationDelay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSLIStationDelay.Location = new System.Drawing.Point(376, 37);
            this.gbSLIStationDelay.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSLIStationDelay.Name = "gbSLIStationDelay";
            this.gbSLIStationDelay.Padding = new System.Windows.Forms.Padding(8);
            this.gbSLIStationDelay.Size = new System.Drawing.Size(376, 29);
            this.gbSLIStationDelay.TabIndex = 6;
            this.gbSLIStationDelay.TabStop = false;
            this.gbSLIStationDelay.Text = "<Station_Delay>";
            // 
            // gbSLIState
            // 
            this.gbSLIState.AutoSize = true;
            this.gbSLIState.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSLIState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSLIState.Location = new System.Drawing.Point(376, 0);
            this.gbSLIState.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSLIState.Name = "gbSLIState";
            this.gbSLIState.Padding = new System.Windows.Forms.Padding(8);
            this.gbSLIState.Size = new System.Drawing.Size(376, 29);
            this.gbSLIState.TabIndex = 5;
            this.gbSLIState.TabStop = false;
            this.gbSLIState.Text = "<State>";
            // 
            // gbSLIIdentification
            // 
            this.gbSLIIdentification.AutoSize = true;
            this.gbSLIIdentification.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSLIIdentification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSLIIdentification.Location = new System.Drawing.Point(0, 0);
            this.gbSLIIdentification.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSLIIdentification.Name = "gbSLIIdentification";
            this.gbSLIIdentification.Padding = new System.Windows.Forms.Padding(8);
            this.tblSlaveInfo.SetRowSpan(this.gbSLIIdentification, 2);
            this.gbSLIIdentification.Size = new System.Drawing.Size(376, 66);
            this.gbSLIIdentification.TabIndex = 4;
            this.gbSLIIdentification.TabStop = false;
            this.gbSLIIdentification.Text = "<Identification>";
            // 
            // gbSlaveCyclicIO
            // 
            this.gbSlaveCyclicIO.AutoSize = true;
            this.gbSlaveCyclicIO.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSlaveCyclicIO.Controls.Add(this.tblSlaveCyclicIO);
            this.gbSlaveCyclicIO.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSlaveCyclicIO.Location = new System.Drawing.Point(8, 256);
            this.gbSlaveCyclicIO.Margin = new System.Windows.Forms.Padding(0);
            this.gbSlaveCyclicIO.Name = "gbSlaveCyclicIO";
            this.gbSlaveCyclicIO.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSlaveCyclicIO.Size = new System.Drawing.Size(752, 45);
            this.gbSlaveCyclicIO.TabIndex = 9;
            this.gbSlaveCyclicIO.Text = "<Cyclic IO>";
            this.gbSlaveCyclicIO.Visible = false;
            // 
            // tblSlaveCyclicIO
            // 
            this.tblSlaveCyclicIO.AutoSize = true;
            this.tblSlaveCyclicIO.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblSlaveCyclicIO.ColumnCount = 2;
            this.tblSlaveCyclicIO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSlaveCyclicIO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSlaveCyclicIO.Controls.Add(this.gbSLCIOOutput, 1, 0);
            this.tblSlaveCyclicIO.Controls.Add(this.gbSLCIOInput, 0, 0);
            this.tblSlaveCyclicIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSlaveCyclicIO.Location = new System.Drawing.Point(0, 0);
            this.tblSlaveCyclicIO.Margin = new System.Windows.Forms.Padding(0);
            this.tblSlaveCyclicIO.Name = "tblSlaveCyclicIO";
            this.tblSlaveCyclicIO.RowCount = 2;
            this.tblSlaveCyclicIO.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSlaveCyclicIO.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSlaveCyclicIO.Size = new System.Drawing.Size(752, 37);
            this.tblSlaveCyclicIO.TabIndex = 4;
            // 
            // gbSLCIOOutput
            // 
            this.gbSLCIOOutput.AutoSize = true;
            this.gbSLCIOOutput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSLCIOOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSLCIOOutput.Location = new System.Drawing.Point(376, 0);
            this.gbSLCIOOutput.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSLCIOOutput.Name = "gbSLCIOOutput";
            this.gbSLCIOOutput.Padding = new System.Windows.Forms.Padding(8);
            this.gbSLCIOOutput.Size = new System.Drawing.Size(376, 29);
            this.gbSLCIOOutput.TabIndex = 4;
            this.gbSLCIOOutput.TabStop = false;
            this.gbSLCIOOutput.Text = "<Output>";
            // 
            // gbSLCIOInput
            // 
            this.gbSLCIOInput.AutoSize = true;
            this.gbSLCIOInput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSLCIOInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSLCIOInput.Location = new System.Drawing.Point(0, 0);
            this.gbSLCIOInput.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSLCIOInput.Name = "gbSLCIOInput";
            this.gbSLCIOInput.Padding = new System.Windows.Forms.Padding(8);
            this.gbSLCIOInput.Size = new System.Drawing.Size(376, 29);
            this.gbSLCIOInput.TabIndex = 3;
            this.gbSLCIOInput.TabStop = false;
            this.gbSLCIOInput.Text = "<Input>";
            // 
            // gbSlaveStatistics
            // 
            this.gbSlaveStatistics.AutoSize = true;
            this.gbSlaveStatistics.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSlaveStatistics.Controls.Add(this.tblSlaveStatistics);
            this.gbSlaveStatistics.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSlaveStatistics.Location = new System.Drawing.Point(8, 174);
            this.gbSlaveStatistics.Margin = new System.Windows.Forms.Padding(0);
            this.gbSlaveStatistics.Name = "gbSlaveStatistics";
            this.gbSlaveStatistics.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSlaveStatistics.Size = new System.Drawing.Size(752, 82);
            this.gbSlaveStatistics.TabIndex = 7;
            this.gbSlaveStatistics.Text = "<SlaveStatistics>";
            this.gbSlaveStatistics.Visible = false;
            // 
            // tblSlaveStatistics
            // 
            this.tblSlaveStatistics.AutoSize = true;
            this.tblSlaveStatistics.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblSlaveStatistics.ColumnCount = 2;
            this.tblSlaveStatistics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSlaveStatistics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSlaveStatistics.Controls.Add(this.gbSLSServices, 1, 0);
            this.tblSlaveStatistics.Controls.Add(this.gbSLSRetries, 0, 1);
            this.tblSlaveStatistics.Controls.Add(this.gbSLSErrors, 0, 0);
            this.tblSlaveStatistics.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblSlaveStatistics.Location = new System.Drawing.Point(0, 0);
            this.tblSlaveStatistics.Margin = new System.Windows.Forms.Padding(0);
            this.tblSlaveStatistics.Name = "tblSlaveStatistics";
            this.tblSlaveStatistics.RowCount = 3;
            this.tblSlaveStatistics.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSlaveStatistics.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSlaveStatistics.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSlaveStatistics.Size = new System.Drawing.Size(752, 74);
            this.tblSlaveStatistics.TabIndex = 6;
            // 
            // gbSLSServices
            // 
            this.gbSLSServices.AutoSize = true;
            this.gbSLSServices.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSLSServices.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSLSServices.Location = new System.Drawing.Point(376, 0);
            this.gbSLSServices.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSLSServices.Name = "gbSLSServices";
            this.gbSLSServices.Padding = new System.Windows.Forms.Padding(8);
            this.gbSLSServices.Size = new System.Drawing.Size(376, 29);
            this.gbSLSServices.TabIndex = 6;
            this.gbSLSServices.TabStop = false;
            this.gbSLSServices.Text = "<Services>";
            // 
            // gbSLSRetries
            // 
            this.gbSLSRetries.AutoSize = true;
            this.gbSLSRetries.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblSlaveStatistics.SetColumnSpan(this.gbSLSRetries, 2);
            this.gbSLSRetries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSLSRetries.Location = new System.Drawing.Point(0, 37);
            this.gbSLSRetries.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSLSRetries.Name = "gbSLSRetries";
            this.gbSLSRetries.Padding = new System.Windows.Forms.Padding(8);
            this.gbSLSRetries.Size = new System.Drawing.Size(752, 29);
            this.gbSLSRetries.TabIndex = 5;
            this.gbSLSRetries.TabStop = false;
            this.gbSLSRetries.Text = "<Retries>";
            // 
            // gbSLSErrors
            // 
            this.gbSLSErrors.AutoSize = true;
            this.gbSLSErrors.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSLSErrors.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSLSErrors.Location = new System.Drawing.Point(0, 0);
            this.gbSLSErrors.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSLSErrors.Name = "gbSLSErrors";
            this.gbSLSErrors.Padding = new System.Windows.Forms.Padding(8);
            this.gbSLSErrors.Size = new System.Drawing.Size(376, 29);
            this.gbSLSErrors.TabIndex = 4;
            this.gbSLSErrors.TabStop = false;
            this.gbSLSErrors.Text = "<Errors>";
            // 
            // gbSlaveAcyclicIO
            // 
            this.gbSlaveAcyclicIO.AutoSize = true;
            this.gbSlaveAcyclicIO.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSlaveAcyclicIO.Controls.Add(this.tblSlaveAcyclicBottom);
            this.gbSlaveAcyclicIO.Controls.Add(this.tblSlaveAcyclicTop);
            this.gbSlaveAcyclicIO.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSlaveAcyclicIO.Location = new System.Drawing.Point(8, 0);
            this.gbSlaveAcyclicIO.Margin = new System.Windows.Forms.Padding(0);
            this.gbSlaveAcyclicIO.Name = "gbSlaveAcyclicIO";
            this.gbSlaveAcyclicIO.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSlaveAcyclicIO.Size = new System.Drawing.Size(752, 174);
            this.gbSlaveAcyclicIO.TabIndex = 10;
            this.gbSlaveAcyclicIO.Text = "<Acyclic IO>";
            this.gbSlaveAcyclicIO.Visible = false;
            // 
            // tblSlaveAcyclicBottom
            // 
            this.tblSlaveAcyclicBottom.AutoSize = true;
            this.tblSlaveAcyclicBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblSlaveAcyclicBottom.ColumnCount = 4;
            this.tblSlaveAcyclicBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblSlaveAcyclicBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblSlaveAcyclicBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblSlaveAcyclicBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblSlaveAcyclicBottom.Controls.Add(this.gbSLACIORetries, 2, 4);
            this.tblSlaveAcyclicBottom.Controls.Add(this.gbSLACIONegativeResponse, 0, 4);
            this.tblSlaveAcyclicBottom.Controls.Add(this.gbSLACIOInvalidResponse, 3, 0);
            this.tblSlaveAcyclicBottom.Controls.Add(this.gbSLACIOInvalidRequest, 2, 0);
            this.tblSlaveAcyclicBottom.Controls.Add(this.gbSLACIOAlarmAckRequest, 0, 0);
            this.tblSlaveAcyclicBottom.Controls.Add(this.gbSLACIOAlarmAckResponse, 1, 0);
            this.tblSlaveAcyclicBottom.Controls.Add(this.gbSLACIOReadRequest, 0, 1);
            this.tblSlaveAcyclicBottom.Controls.Add(this.gbSLACIOReadResponse, 1, 1);
            this.tblSlaveAcyclicBottom.Controls.Add(this.gbSLACIOWriteResponse, 3, 1);
            this.tblSlaveAcyclicBottom.Controls.Add(this.gbSLACIOWriteRequest, 2, 1);
            this.tblSlaveAcyclicBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSlaveAcyclicBottom.Location = new System.Drawing.Point(0, 55);
            this.tblSlaveAcyclicBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tblSlaveAcyclicBottom.Name = "tblSlaveAcyclicBottom";
            this.tblSlaveAcyclicBottom.RowCount = 5;
            this.tblSlaveAcyclicBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSlaveAcyclicBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSlaveAcyclicBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSlaveAcyclicBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSlaveAcyclicBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSlaveAcyclicBottom.Size = new System.Drawing.Size(752, 111);
            this.tblSlaveAcyclicBottom.TabIndex = 1;
            // 
            // gbSLACIORetries
            // 
            this.gbSLACIORetries.AutoSize = true;
            this.gbSLACIORetries.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblSlaveAcyclicBottom.SetColumnSpan(this.gbSLACIORetries, 2);
            this.gbSLACIORetries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSLACIORetries.Location = new System.Drawing.Point(376, 74);
            this.gbSLACIORetries.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.gbSLACIORetries.Name = "gbSLACIORetries";
            this.gbSLACIORetries.Padding = new System.Windows.Forms.Padding(8);
            this.gbSLACIORetries.Size = new System.Drawing.Size(368, 29);
            this.gbSLACIORetries.TabIndex = 12;
            this.gbSLACIORetries.TabStop = false;
            this.gbSLACIORetries.Text = "<Retries>";
            // 
            // gbSLACIONegativeResponse
            // 
            this.gbSLACIONegativeResponse.AutoSize = true;
            this.gbSLACIONegativeResponse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblSlaveAcyclicBottom.SetColumnSpan(this.gbSLACIONegativeResponse, 2);
            this.gbSLACIONegativeResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSLACIONegativeResponse.Location = new System.Drawing.Point(0, 74);
            this.gbSLACIONegativeResponse.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.gbSLACIONegativeResponse.Name = "gbSLACIONegativeResponse";
            this.gbSLACIONegativeResponse.Padding = new System.Windows.Forms.Padding(8);
            this.gbSLACIONegativeResponse.Size = new System.Drawing.Size(368, 29);
            this.gbSLACIONegativeResponse.TabIndex = 11;
            this.gbSLACIONegativeResponse.TabStop = false;
            this.gbSLACIONegativeResponse.Text = "<Negative Response>";
            // 
            // gbSLACIOInvalidResponse
            // 
            this.gbSLACIOInvalidResponse.AutoSize = true;
            this.gbSLACIOInvalidResponse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSLACIOInvalidResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSLACIOInvalidResponse.Location = new System.Drawing.Point(564, 0);
            this.gbSLACIOInvalidResponse.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSLACIOInvalidResponse.Name = "gbSLACIOInvalidResponse";
            this.gbSLACIOInvalidResponse.Padding = new System.Windows.Forms.Padding(8);
            this.gbSLACIOInvalidResponse.Size = new System.Drawing.Size(188, 29);
            this.gbSLACIOInvalidResponse.TabIndex = 10;
            this.gbSLACIOInvalidResponse.TabStop = false;
            this.gbSLACIOInvalidResponse.Text = "<Invalid Response>";
            // 
            // gbSLACIOInvalidRequest
            // 
            this.gbSLACIOInvalidRequest.AutoSize = true;
            this.gbSLACIOInvalidRequest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSLACIOInvalidRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSLACIOInvalidRequest.Location = new System.Drawing.Point(376, 0);
            this.gbSLACIOInvalidRequest.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.gbSLACIOInvalidRequest.Name = "gbSLACIOInvalidRequest";
            this.gbSLACIOInvalidRequest.Padding = new System.Windows.Forms.Padding(8);
            this.gbSLACIOInvalidRequest.Size = new System.Drawing.Size(180, 29);
            this.gbSLACIOInvalidRequest.TabIndex = 9;
            this.gbSLACIOInvalidRequest.TabStop = false;
            this.gbSLACIOInvalidRequest.Text = "<Invalid Request>";
            // 
            // gbSLACIOAlarmAckRequest
            // 
            this.gbSLACIOAlarmAckRequest.AutoSize = true;
            this.gbSLACIOAlarmAckRequest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSLACIOAlarmAckRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSLACIOAlarmAckRequest.Location = new System.Drawing.Point(0, 0);
            this.gbSLACIOAlarmAckRequest.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.gbSLACIOAlarmAckRequest.Name = "gbSLACIOAlarmAckRequest";
            this.gbSLACIOAlarmAckRequest.Padding = new System.Windows.Forms.Padding(8);
            this.gbSLACIOAlarmAckRequest.Size = new System.Drawing.Size(180, 29);
            this.gbSLACIOAlarmAckRequest.TabIndex = 3;
            this.gbSLACIOAlarmAckRequest.TabStop = false;
            this.gbSLACIOAlarmAckRequest.Text = "<Alarm Acknowledge Request>";
            // 
            // gbSLACIOAlarmAckResponse
            // 
            this.gbSLACIOAlarmAckResponse.AutoSize = true;
            this.gbSLACIOAlarmAckResponse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSLACIOAlarmAckResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSLACIOAlarmAckResponse.Location = new System.Drawing.Point(188, 0);
            this.gbSLACIOAlarmAckResponse.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSLACIOAlarmAckResponse.Name = "gbSLACIOAlarmAckResponse";
            this.gbSLACIOAlarmAckResponse.Padding = new System.Windows.Forms.Padding(8);
            this.gbSLACIOAlarmAckResponse.Size = new System.Drawing.Size(188, 29);
            this.gbSLACIOAlarmAckResponse.TabIndex = 4;
            this.gbSLACIOAlarmAckResponse.TabStop = false;
            this.gbSLACIOAlarmAckResponse.Text = "<Alarm Acknowledge Response>";
            // 
            // gbSLACIOReadRequest
            // 
            this.gbSLACIOReadRequest.AutoSize = true;
            this.gbSLACIOReadRequest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSLACIOReadRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSLACIOReadRequest.Location = new System.Drawing.Point(0, 37);
            this.gbSLACIOReadRequest.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.gbSLACIOReadRequest.Name = "gbSLACIOReadRequest";
            this.gbSLACIOReadRequest.Padding = new System.Windows.Forms.Padding(8);
            this.gbSLACIOReadRequest.Size = new System.Drawing.Size(180, 29);
            this.gbSLACIOReadRequest.TabIndex = 5;
            this.gbSLACIOReadRequest.TabStop = false;
            this.gbSLACIOReadRequest.Text = "<Read Request>";
            // 
            // gbSLACIOReadResponse
            // 
            this.gbSLACIOReadResponse.AutoSize = true;
            this.gbSLACIOReadResponse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSLACIOReadResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSLACIOReadResponse.Location = new System.Drawing.Point(188, 37);
            this.gbSLACIOReadResponse.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSLACIOReadResponse.Name = "gbSLACIOReadResponse";
            this.gbSLACIOReadResponse.Padding = new System.Windows.Forms.Padding(8);
            this.gbSLACIOReadResponse.Size = new System.Drawing.Size(188, 29);
            this.gbSLACIOReadResponse.TabIndex = 6;
            this.gbSLACIOReadResponse.TabStop = false;
            this.gbSLACIOReadResponse.Text = "<Read Response>";
            // 
            // gbSLACIOWriteResponse
            // 
            this.gbSLACIOWriteResponse.AutoSize = true;
            this.gbSLACIOWriteResponse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSLACIOWriteResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSLACIOWriteResponse.Location = new System.Drawing.Point(564, 37);
            this.gbSLACIOWriteResponse.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSLACIOWriteResponse.Name = "gbSLACIOWriteResponse";
            this.gbSLACIOWriteResponse.Padding = new System.Windows.Forms.Padding(8);
            this.gbSLACIOWriteResponse.Size = new System.Drawing.Size(188, 29);
            this.gbSLACIOWriteResponse.TabIndex = 8;
            this.gbSLACIOWriteResponse.TabStop = false;
            this.gbSLACIOWriteResponse.Text = "<Write Response>";
            // 
            // gbSLACIOWriteRequest
            // 
            this.gbSLACIOWriteRequest.AutoSize = true;
            this.gbSLACIOWriteRequest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSLACIOWriteRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSLACIOWriteRequest.Location = new System.Drawing.Point(376, 37);
            this.gbSLACIOWriteRequest.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.gbSLACIOWriteRequest.Name = "gbSLACIOWriteRequest";
            this.gbSLACIOWriteRequest.Padding = new System.Windows.Forms.Padding(8);
            this.gbSLACIOWriteRequest.Size = new System.Drawing.Size(180, 29);
            this.gbSLACIOWriteRequest.TabIndex = 7;
            this.gbSLACIOWriteRequest.TabStop = false;
            this.gbSLACIOWriteRequest.Text = "<Write Request>";
            // 
            // tblSlaveAcyclicTop
            // 
            this.tblSlaveAcyclicTop.AutoSize = true;
            this.tblSlaveAcyclicTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblSlaveAcyclicTop.ColumnCount = 2;
            this.tblSlaveAcyclicTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblSlaveAcyclicTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSlaveAcyclicTop.Controls.Add(this.gbSLACIOState, 0, 0);
            this.tblSlaveAcyclicTop.Controls.Add(this.gbSLACIOAlarmAckPollCounter, 1, 0);
            this.tblSlaveAcyclicTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblSlaveAcyclicTop.Location = new System.Drawing.Point(0, 0);
            this.tblSlaveAcyclicTop.Margin = new System.Windows.Forms.Padding(0);
            this.tblSlaveAcyclicTop.Name = "tblSlaveAcyclicTop";
            this.tblSlaveAcyclicTop.RowCount = 1;
            this.tblSlaveAcyclicTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSlaveAcyclicTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tblSlaveAcyclicTop.Size = new System.Drawing.Size(752, 55);
            this.tblSlaveAcyclicTop.TabIndex = 0;
            // 
            // gbSLACIOState
            // 
            this.gbSLACIOState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSLACIOState.Location = new System.Drawing.Point(0, 0);
            this.gbSLACIOState.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.gbSLACIOState.Name = "gbSLACIOState";
            this.gbSLACIOState.Padding = new System.Windows.Forms.Padding(0);
            this.gbSLACIOState.Size = new System.Drawing.Size(149, 47);
            this.gbSLACIOState.TabIndex = 1;
            this.gbSLACIOState.TabStop = false;
            this.gbSLACIOState.Text = "<State>";
            // 
            // gbSLACIOAlarmAckPollCounter
            // 
            this.gbSLACIOAlarmAckPollCounter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSLACIOAlarmAckPollCounter.Location = new System.Drawing.Point(157, 0);
            this.gbSLACIOAlarmAckPollCounter.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.gbSLACIOAlarmAckPollCounter.Name = "gbSLACIOAlarmAckPollCounter";
            this.gbSLACIOAlarmAckPollCounter.Padding = new System.Windows.Forms.Padding(0);
            this.gbSLACIOAlarmAckPollCounter.Size = new System.Drawing.Size(595, 47);
            this.gbSLACIOAlarmAckPollCounter.TabIndex = 2;
            this.gbSLACIOAlarmAckPollCounter.TabStop = false;
            this.gbSLACIOAlarmAckPollCounter.Text = "<AlarmAckPollCounter>";
            // 
            // tpLogSettings
            // 
            this.tpLogSettings.Controls.Add(this.loggerStatesControl);
            this.tpLogSettings.Location = new System.Drawing.Point(4, 26);
            this.tpLogSettings.Name = "tpLogSettings";
            this.tpLogSettings.Size = new System.Drawing.Size(768, 397);
            this.tpLogSettings.TabIndex = 3;
            this.tpLogSettings.Text = "<Log Settings>";
            this.tpLogSettings.UseVisualStyleBackColor = true;
            // 
            // loggerStatesControl
            // 
            this.loggerStatesControl.AutoSize = true;
            this.loggerStatesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loggerStatesControl.Location = new System.Drawing.Point(0, 0);
            this.loggerStatesControl.Margin = new System.Windows.Forms.Padding(0);
            this.loggerStatesControl.Name = "loggerStatesControl";
            this.loggerStatesControl.Size = new System.Drawing.Size(768, 397);
            this.loggerStatesControl.TabIndex = 9;
            // 
            // DiagnoseSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 474);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximumSize = new System.Drawing.Size(800, 510);
            this.Name = "DiagnoseSettingsForm";
            this.Text = "<Diagnose Settings>";
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.spltContDiagnoseSettingsSegment.Panel1.ResumeLayout(false);
            this.spltContDiagnoseSettingsSegment.Panel1.PerformLayout();
            this.spltContDiagnoseSettingsSegment.Panel2.ResumeLayout(false);
            this.spltContDiagnoseSettingsSegment.Panel2.PerformLayout();
            this.spltContDiagnoseSettingsSegment.ResumeLayout(false);
            this.gbSegmentRB.ResumeLayout(false);
            this.gbSegmentRB.PerformLayout();
            this.tblSegmentRB.ResumeLayout(false);
            this.tblSegmentRB.PerformLayout();
            this.gbSegmentErrors.ResumeLayout(false);
            this.gbSegmentErrors.PerformLayout();
            this.tblSegmentErrors.ResumeLayout(false);
            this.tblSegmentErrors.PerformLayout();
            this.gbSegmentInfo.ResumeLayout(false);
            this.gbSegmentInfo.PerformLayout();
            this.tblSegmentInfo.ResumeLayout(false);
            this.tblSegmentInfo.PerformLayout();
            this.tcDisplay.ResumeLayout(false);
            this.tpSegment.ResumeLayout(false);
            this.tpMaster.ResumeLayout(false);
            this.tpMaster.PerformLayout();
            this.pnlMasterInfo.ResumeLayout(false);
            this.pnlMasterInfo.PerformLayout();
            this.tpSlave.ResumeLayout(false);
            this.spltContDiagnoseSettingsSlave.Panel1.ResumeLayout(false);
            this.spltContDiagnoseSettingsSlave.Panel1.PerformLayout();
            this.spltContDiagnoseSettingsSlave.Panel2.ResumeLayout(false);
            this.spltContDiagnoseSettingsSlave.Panel2.PerformLayout();
            this.spltContDiagnoseSettingsSlave.ResumeLayout(false);
            this.gbSlaveRB.ResumeLayout(false);
            this.gbSlaveRB.PerformLayout();
            this.tblSlaveRB.ResumeLayout(false);
            this.tblSlaveRB.PerformLayout();
            this.gbSlaveInfo.ResumeLayout(false);
            this.gbSlaveInfo.PerformLayout();
            this.tblSlaveInfo.ResumeLayout(false);
            this.tblSlaveInfo.PerformLayout();
            this.gbSlaveCyclicIO.ResumeLayout(false);
            this.gbSlaveCyclicIO.PerformLayout();
            this.tblSlaveCyclicIO.ResumeLayout(false);
            this.tblSlaveCyclicIO.PerformLayout();
            this.gbSlaveStatistics.ResumeLayout(false);
            this.gbSlaveStatistics.PerformLayout();
            this.tblSlaveStatistics.ResumeLayout(false);
            this.tblSlaveStatistics.PerformLayout();
            this.gbSlaveAcyclicIO.ResumeLayout(false);
            this.gbSlaveAcyclicIO.PerformLayout();
            this.tblSlaveAcyclicBottom.ResumeLayout(false);
            this.tblSlaveAcyclicBottom.PerformLayout();
            this.tblSlaveAcyclicTop.ResumeLayout(false);
            this.tpLogSettings.ResumeLayout(false);
            this.tpLogSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
	}
}
