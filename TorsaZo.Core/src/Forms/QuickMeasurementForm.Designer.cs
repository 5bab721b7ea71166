namespace TorsaZo.Core.Forms
{
    partial class QuickMeasurementForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tblContent = new System.Windows.Forms.TableLayoutPanel();
            this.lblStationScanCompleted = new System.Windows.Forms.Label();
            this.gbBusActivity = new System.Windows.Forms.GroupBox();
            this.tblBusActivity = new System.Windows.Forms.TableLayoutPanel();
            this.lblBusStateText = new System.Windows.Forms.Label();
            this.lblBusState = new System.Windows.Forms.Label();
            this.lblStationScanProgress = new System.Windows.Forms.Label();
            this.lblMasterSimulatorText = new System.Windows.Forms.Label();
            this.lblMasterSimulatorState = new System.Windows.Forms.Label();
            this.prgStationScan = new System.Windows.Forms.ProgressBar();
            this.timUpdateBusStatus = new System.Windows.Forms.Timer(this.components);
            this.timRefresh = new System.Windows.Forms.Timer(this.components);
            this.gbProtocolScan = new System.Windows.Forms.GroupBox();
            this.tblProtocolScan = new System.Windows.Forms.TableLayoutPanel();
            this.lblProtocolScanText = new System.Windows.Forms.Label();
            this.prgProtocolScan = new System.Windows.Forms.ProgressBar();
            this.lblProtocolScanCompleted = new System.Windows.Forms.Label();
            this.lblQualityScanCompleted = new System.Windows.Forms.Label();
            this.gbQualityScan = new System.Windows.Forms.GroupBox();
            this.tblQualityScan = new System.Windows.Forms.TableLayoutPanel();
            this.lblQualityScanText = new System.Windows.Forms.Label();
            this.prgQualityScan = new System.Windows.Forms.ProgressBar();
            this.timCloseForm = new System.Windows.Forms.Timer(this.components);
            this.lblNoStationDetectedQuality = new System.Windows.Forms.Label();
            this.timRefreshStations = new System.Windows.Forms.Timer(this.components);
            this.lblNoStationDetectedProtocol = new System.Windows.Forms.Label();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.gbBusActivity.SuspendLayout();
            this.tblBusActivity.SuspendLayout();
            this.gbProtocolScan.SuspendLayout();
            this.tblProtocolScan.SuspendLayout();
            this.gbQualityScan.SuspendLayout();
            this.tblQualityScan.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.AutoSize = true;
            this.pnlContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlContent.Controls.Add(this.lblNoStationDetectedProtocol);
            this.pnlContent.Controls.Add(this.lblNoStationDetectedQuality);
            this.pnlContent.Controls.Add(this.gbQualityScan);
            this.pnlContent.Controls.Add(this.lblQualityScanCompleted);
            this.pnlContent.Controls.Add(this.lblProtocolScanCompleted);
            this.pnlContent.Controls.Add(this.gbProtocolScan);
            this.pnlContent.Controls.Add(this.tblContent);
            this.pnlContent.Controls.Add(this.lblStationScanCompleted);
            this.pnlContent.Controls.Add(this.gbBusActivity);
            this.pnlContent.Size = new System.Drawing.Size(1030, 152);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 152);
            this.pnlButtons.Size = new System.Drawing.Size(1030, 39);
            // 
            // tblContent
            // 
            this.tblContent.AutoSize = true;
            this.tblContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblContent.ColumnCount = 1;
            this.tblContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 616F));
            this.tblContent.Location = new System.Drawing.Point(0, 0);
            this.tblContent.Margin = new System.Windows.Forms.Padding(0);
            this.tblContent.Name = "tblContent";
            this.tblContent.RowCount = 4;
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblContent.Size = new System.Drawing.Size(616, 0);
            this.tblContent.TabIndex = 0;
            // 
            // lblStationScanCompleted
            // 
            this.lblStationScanCompleted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStationScanCompleted.AutoSize = true;
            this.lblStationScanCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStationScanCompleted.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblStationScanCompleted.Location = new System.Drawing.Point(8, 0);
            this.lblStationScanCompleted.Margin = new System.Windows.Forms.Padding(8, 0, 0, 8);
            this.lblStationScanCompleted.Name = "lblStationScanCompleted";
            this.lblStationScanCompleted.Size = new System.Drawing.Size(156, 13);
            this.lblStationScanCompleted.TabIndex = 1;
            this.lblStationScanCompleted.Text = "<Station Scan completed>";
            this.lblStationScanCompleted.Visible = false;
            // 
            // gbBusActivity
            // 
            this.gbBusActivity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.gbBusActivity.Controls.Add(this.tblBusActivity);
            this.gbBusActivity.Location = new System.Drawing.Point(17, 29);
            this.gbBusActivity.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.gbBusActivity.Name = "gbBusActivity";
            this.gbBusActivity.Padding = new System.Windows.Forms.Padding(0);
            this.gbBusActivity.Size = new System.Drawing.Size(539, 100);
            this.gbBusActivity.TabIndex = 2;
            this.gbBusActivity.TabStop = false;
            this.gbBusActivity.Text = "<Bus Activity>";
            this.gbBusActivity.Visible = false;
            // 
            // tblBusActivity
            // 
            this.tblBusActivity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblBusActivity.ColumnCount = 2;
            this.tblBusActivity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tblBusActivity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 74.13793F));
            this.tblBusActivity.Controls.Add(this.lblBusStateText, 0, 0);
            this.tblBusActivity.Controls.Add(this.lblBusState, 1, 0);
            this.tblBusActivity.Controls.Add(this.lblStationScanProgress, 0, 2);
            this.tblBusActivity.Controls.Add(this.lblMasterSimulatorText, 0, 1);
            this.tblBusActivity.Controls.Add(this.lblMasterSimulatorState, 1, 1);
            this.tblBusActivity.Controls.Add(this.prgStationScan, 1, 2);
            this.tblBusActivity.Location = new System.Drawing.Point(2, 24);
            this.tblBusActivity.Margin = new System.Windows.Forms.Padding(8);
            this.tblBusActivity.Name = "tblBusActivity";
            this.tblBusActivity.RowCount = 3;
            this.tblBusActivity.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblBusActivity.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblBusActivity.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblBusActivity.Size = new System.Drawing.Size(528, 73);
            this.tblBusActivity.TabIndex = 0;
            // 
            // lblBusStateText
            // 
            this.lblBusStateText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBusStateText.AutoSize = true;
            this.lblBusStateText.Location = new System.Drawing.Point(8, 0);
            this.lblBusStateText.Margin = new System.Windows.Forms.Padding(8, 0, 0, 8);
            this.lblBusStateText.Name = "lblBusStateText";
            this.lblBusStateText.Size = new System.Drawing.Size(128, 13);
            this.lblBusStateText.TabIndex = 0;
            this.lblBusStateText.Text = "<bus activity>";
            // 
            // lblBusState
            // 
            this.lblBusState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBusState.AutoSize = true;
            this.lblBusState.Location = new System.Drawing.Point(144, 0);
            this.lblBusState.Margin = new System.Windows.Forms.Padding(8, 0, 0, 8);
            this.lblBusState.Name = "lblBusState";
            this.lblBusState.Size = new System.Drawing.Size(384, 13);
            this.lblBusState.TabIndex = 5;
            this.lblBusState.Text = "<bus activity>";
            // 
            // lblStationScanProgress
            // 
            this.lblStationScanProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStationScanProgress.AutoSize = true;
            this.lblStationScanProgress.Location = new System.Drawing.Point(8, 47);
            this.lblStationScanProgress.Margin = new System.Windows.Forms.Padding(8, 0, 0, 8);
            this.lblStationScanProgress.Name = "lblStationScanProgress";
            this.lblStationScanProgress.Size = new System.Drawing.Size(128, 13);
            this.lblStationScanProgress.TabIndex = 1;
            this.lblStationScanProgress.Text = "<Station Scan Progress>";
            // 
            // lblMasterSimulatorText
            // 
            this.lblMasterSimulatorText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMasterSimulatorText.AutoSize = true;
            this.lblMasterSimulatorText.Location = new System.Drawing.Point(8, 21);
            this.lblMasterSimulatorText.Margin = new System.Windows.Forms.Padding(8, 0, 0, 8);
            this.lblMasterSimulatorText.Name = "lblMasterSimulatorText";
            this.lblMasterSimulatorText.Size = new System.Drawing.Size(128, 13);
            this.lblMasterSimulatorText.TabIndex = 3;
            this.lblMasterSimulatorText.Text = "<Master Simulator>";
            // 
            // lblMasterSimulatorState
            // 
            this.lblMasterSimulatorState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMasterSimulatorState.AutoSize = true;
            this.lblMasterSimulatorState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMasterSimulatorState.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblMasterSimulatorState.Location = new System.Drawing.Point(144, 21);
            this.lblMasterSimulatorState.Margin = new System.Windows.Forms.Padding(8, 0, 0, 8);
            this.lblMasterSimulatorState.Name = "lblMasterSimulatorState";
            this.lblMasterSimulatorState.Size = new System.Drawing.Size(384, 13);
            this.lblMasterSimulatorState.TabIndex = 4;
            this.lblMasterSimulatorState.Text = "<Master simulator state>";
            // 
            // prgStationScan
            // 
            this.prgStationScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.prgStationScan.Location = new System.Drawing.Point(144, 42);
            this.prgStationScan.Margin = new System.Windows.Forms.Padding(8, 0, 0, 8);
            this.prgStationScan.Name = "prgStationScan";
            this.prgStationScan.Size = new System.Drawing.Size(384, 23);
            this.prgStationScan.TabIndex = 2;
            // 
            // timUpdateBusStatus
            // 
            this.timUpdateBusStatus.Interval = 1000;
            this.timUpdateBusStatus.Tick += new System.EventHandler(this.timUpdateBusStatus_Tick);
            // 
            // timRefresh
            // 
            this.timRefresh.Tick += new System.EventHandler(this.timRefresh_Tick);
            // 
            // gbProtocolScan
            // 
            this.gbProtocolScan.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.gbProtocolScan.Controls.Add(this.tblProtocolScan);
            this.gbProtocolScan.Location = new System.Drawing.Point(563, 34);
            this.gbProtocolScan.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.gbProtocolScan.Name = "gbProtocolScan";
            this.gbProtocolScan.Padding = new System.Windows.Forms.Padding(0);
            this.gbProtocolScan.Size = new System.Drawing.Size(539, 55);
            this.gbProtocolScan.TabIndex = 3;
            this.gbProtocolScan.TabStop = false;
            this.gbProtocolScan.Visible = false;
            // 
            // tblProtocolScan
            // 
            this.tblProtocolScan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblProtocolScan.ColumnCount = 2;
            this.tblProtocolScan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.86207F));
            this.tblProtocolScan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 74.13793F));
            this.tblProtocolScan.Controls.Add(this.lblProtocolScanText, 0, 0);
            this.tblProtocolScan.Controls.Add(this.prgProtocolScan, 1, 0);
            this.tblProtocolScan.Location = new System.Drawing.Point(2, 21);
            this.tblProtocolScan.Margin = new System.Windows.Forms.Padding(8);
            this.tblProtocolScan.Name = "tblProtocolScan";
            this.tblProtocolScan.RowCount = 1;
            this.tblProtocolScan.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProtocolScan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tblProtocolScan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tblProtocolScan.Size = new System.Drawing.Size(531, 24);
            this.tblProtocolScan.TabIndex = 0;
            // 
            // lblProtocolScanText
            // 
            this.lblProtocolScanText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProtocolScanText.AutoSize = true;
            this.lblProtocolScanText.Location = new System.Drawing.Point(8, 5);
            this.lblProtocolScanText.Margin = new System.Windows.Forms.Padding(8, 0, 0, 8);
            this.lblProtocolScanText.Name = "lblProtocolScanText";
            this.lblProtocolScanText.Size = new System.Drawing.Size(129, 13);
            this.lblProtocolScanText.TabIndex = 0;
            this.lblProtocolScanText.Text = "<Protocol Scan>";
            // 
            // prgProtocolScan
            // 
            this.prgProtocolScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.prgProtocolScan.Location = new System.Drawing.Point(145, 0);
            this.prgProtocolScan.Margin = new System.Windows.Forms.Padding(8, 0, 0, 8);
            this.prgProtocolScan.Name = "prgProtocolScan";
            this.prgProtocolScan.Size = new System.Drawing.Size(386, 23);
            this.prgProtocolScan.TabIndex = 2;
            // 
            // lblProtocolScanCompleted
            // 
            this.lblProtocolScanCompleted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProtocolScanCompleted.AutoSize = true;
            this.lblProtocolScanCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProtocolScanCompleted.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblProtocolScanCompleted.Location = new System.Drawing.Point(318, 9);
            this.lblProtocolScanCompleted.Margin = new System.Windows.Forms.Padding(8, 0, 0, 8);
            this.lblProtocolScanCompleted.Name = "lblProtocolScanCompleted";
            this.lblProtocolScanCompleted.Size = new System.Drawing.Size(163, 13);
            this.lblProtocolScanCompleted.TabIndex = 4;
            this.lblProtocolScanCompleted.Text = "<Protocol Scan completed>";
            this.lblProtocolScanCompleted.Visible = false;
            // 
            // lblQualityScanCompleted
            // 
            this.lblQualityScanCompleted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQualityScanCompleted.AutoSize = true;
            this.lblQualityScanCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQualityScanCompleted.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblQualityScanCompleted.Location = new System.Drawing.Point(182, 9);
            this.lblQualityScanCompleted.Margin = new System.Windows.Forms.Padding(8, 0, 0, 8);
            this.lblQualityScanCompleted.Name = "lblQualityScanCompleted";
            this.lblQualityScanCompleted.Size = new System.Drawing.Size(155, 13);
            this.lblQualityScanCompleted.TabIndex = 5;
            this.lblQualityScanCompleted.Text = "<Quality Scan completed>";
            this.lblQualityScanCompleted.Visible = false;
            // 
            // gbQualityScan
            // 
            this.gbQualityScan.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.gbQualityScan.Controls.Add(this.tblQualityScan);
            this.gbQualityScan.Location = new System.Drawing.Point(555, 97);
            this.gbQualityScan.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.gbQualityScan.Name = "gbQualityScan";
            this.gbQualityScan.Padding = new System.Windows.Forms.Padding(0);
            this.gbQualityScan.Size = new System.Drawing.Size(539, 55);
            this.gbQualityScan.TabIndex = 6;
            this.gbQualityScan.TabStop = false;
            this.gbQualityScan.Visible = false;
            // 
            // tblQualityScan
            // 
            this.tblQualityScan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblQualityScan.ColumnCount = 2;
            this.tblQualityScan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.86207F));
            this.tblQualityScan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 74.13793F));
            this.tblQualityScan.Controls.Add(this.lblQualityScanText, 0, 0);
            this.tblQualityScan.Controls.Add(this.prgQualityScan, 1, 0);
            this.tblQualityScan.Location = new System.Drawing.Point(2, 21);
            this.tblQualityScan.Margin = new System.Windows.Forms.Padding(8);
            this.tblQualityScan.Name = "tblQualityScan";
            this.tblQualityScan.RowCount = 1;
            this.tblQualityScan.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblQualityScan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tblQualityScan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tblQualityScan.Size = new System.Drawing.Size(531, 24);
            this.tblQualityScan.TabIndex = 0;
            // 
            // lblQualityScanText
            // 
            this.lblQualityScanText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQualityScanText.AutoSize = true;
            this.lblQualityScanText.Location = new System.Drawing.Point(8, 5);
            this.lblQualityScanText.Margin = new System.Windows.Forms.Padding(8, 0, 0, 8);
            this.lblQualityScanText.Name = "lblQualityScanText";
            this.lblQualityScanText.Size = new System.Drawing.Size(129, 13);
            this.lblQualityScanText.TabIndex = 0;
            this.lblQualityScanText.Text = "<SignalQuality>";
            // 
            // prgQualityScan
            // 
            this.prgQualityScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.prgQualityScan.Location = new System.Drawing.Point(145, 0);
            this.prgQualityScan.Margin = new System.Windows.Forms.Padding(8, 0, 0, 8);
            this.prgQualityScan.Name = "prgQualityScan";
            this.prgQualityScan.Size = new System.Drawing.Size(386, 23);
            this.prgQualityScan.TabIndex = 2;
            // 
            // timCloseForm
            // 
            this.timCloseForm.Tick += new System.EventHandler(this.timCloseForm_Tick);
            // 
            // lblNoStationDetectedQuality
            // 
            this.lblNoStationDetectedQuality.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoStationDetectedQuality.AutoSize = true;
            this.lblNoStationDetectedQuality.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoStationDetectedQuality.ForeColor = System.Drawing.Color.Red;
            this.lblNoStationDetectedQuality.Location = new System.Drawing.Point(499, 9);
            this.lblNoStationDetectedQuality.Margin = new System.Windows.Forms.Padding(8, 0, 0, 8);
            this.lblNoStationDetectedQuality.Name = "lblNoStationDetectedQuality";
            this.lblNoStationDetectedQuality.Size = new System.Drawing.Size(137, 13);
            this.lblNoStationDetectedQuality.TabIndex = 7;
            this.lblNoStationDetectedQuality.Text = "<No Station Detected>";
            this.lblNoStationDetectedQuality.Visible = false;
            // 
            // timRefreshStations
            // 
            this.timRefreshStations.Interval = 1000;
            this.timRefreshStations.Tick += new System.EventHandler(this.timRefreshStations_Tick);
            // 
            // lblNoStationDetectedProtocol
            // 
            this.lblNoStationDetectedProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoStationDetectedProtocol.AutoSize = true;
            this.lblNoStationDetectedProtocol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoStationDetectedProtocol.ForeColor = System.Drawing.Color.Red;
            this.lblNoStationDetectedProtocol.Location = new System.Drawing.Point(644, 9);
            this.lblNoStationDetectedProtocol.Margin = new System.Windows.Forms.Padding(8, 0, 0, 8);
            this.lblNoStationDetectedProtocol.Name = "lblNoStationDetectedProtocol";
            this.lblNoStationDetectedProtocol.Size = new System.Drawing.Size(137, 13);
            this.lblNoStationDetectedProtocol.TabIndex = 8;
            this.lblNoStationDetectedProtocol.Text = "<No Station Detected>";
            this.lblNoStationDetectedProtocol.Visible = false;
            // 
            // QuickMeasurementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1030, 191);
            this.Name = "QuickMeasurementForm";
            this.Text = "QuickMeasurementForm";
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.gbBusActivity.ResumeLayout(false);
            this.tblBusActivity.ResumeLayout(false);
            this.tblBusActivity.PerformLayout();
            this.gbProtocolScan.ResumeLayout(false);
            this.tblProtocolScan.ResumeLayout(false);
            this.tblProtocolScan.PerformLayout();
            this.gbQualityScan.ResumeLayout(false);
            this.tblQualityScan.ResumeLayout(false);
            this.tblQualityScan.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblContent;
        private System.Windows.Forms.TableLayoutPanel tblBusActivity;
        private System.Windows.Forms.Label lblBusStateText;
        private System.Windows.Forms.Label lblStationScanCompleted;
        private System.Windows.Forms.GroupBox gbBusActivity;
        private System.Windows.Forms.Label lblStationScanProgress;
        private System.Windows.Forms.ProgressBar prgStationScan;
        private System.Windows.Forms.Timer timUpdateBusStatus;
        private System.Windows.Forms.Label lblMasterSimulatorText;
        private System.Windows.Forms.Label lblMasterSimulatorState;
        private System.Windows.Forms.Label lblBusState;
        private System.Windows.Forms.Timer timRefresh;
        private System.Windows.Forms.TableLayoutPanel tblProtocolScan;
        private System.Windows.Forms.Label lblProtocolScanText;
        private System.Windows.Forms.ProgressBar prgProtocolScan;
        private System.Windows.Forms.GroupBox gbProtocolScan;
        private System.Windows.Forms.Label lblProtocolScanCompleted;
        private System.Windows.Forms.GroupBox gbQualityScan;
        private System.Windows.Forms.TableLayoutPanel tblQualityScan;
        private System.Windows.Forms.Label lblQualityScanText;
        private System.Windows.Forms.ProgressBar prgQualityScan;
        private System.Windows.Forms.Label lblQualityScanCompleted;
        private System.Windows.Forms.Timer timCloseForm;
        private System.Windows.Forms.Label lblNoStationDetectedQuality;
        private System.Windows.Forms.Timer timRefreshStations;
        private System.Windows.Forms.Label lblNoStationDetectedProtocol;
    }
}
