namespace TorsaZo.ToolBC600.Viewers
{
    partial class OsciViewerControlNew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OsciViewerControlNew));
            this.pnlInformation = new System.Windows.Forms.Panel();
            this.tblOsci = new System.Windows.Forms.TableLayoutPanel();
            this.osciStation = new Calrito.Controls.OscilloscopeControlNew();
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.tblMode = new System.Windows.Forms.TableLayoutPanel();
            this.radTwoWaves = new System.Windows.Forms.RadioButton();
            this.radOneWave = new System.Windows.Forms.RadioButton();
            this.lblTwoWaves = new System.Windows.Forms.Label();
            this.gbTriggerCondition = new System.Windows.Forms.GroupBox();
            this.tblTriggerCondition = new System.Windows.Forms.TableLayoutPanel();
            this.radNotActive = new System.Windows.Forms.RadioButton();
            this.radAddress = new System.Windows.Forms.RadioButton();
            this.cmbAddress = new System.Windows.Forms.ComboBox();
            this.radVoltageLevel = new System.Windows.Forms.RadioButton();
            this.radExternal = new System.Windows.Forms.RadioButton();
            this.lblVoltageLevel = new System.Windows.Forms.Label();
            this.numVoltageLevel = new System.Windows.Forms.NumericUpDown();
            this.radError = new System.Windows.Forms.RadioButton();
            this.gbTriggerPosition = new System.Windows.Forms.GroupBox();
            this.tblTriggerPosition = new System.Windows.Forms.TableLayoutPanel();
            this.lblTriggerDescription = new System.Windows.Forms.Label();
            this.lblScanPoints = new System.Windows.Forms.Label();
            this.numTriggerOffset = new System.Windows.Forms.NumericUpDown();
            this.lblPercentage = new System.Windows.Forms.Label();
            this.tsBtnHold = new System.Windows.Forms.ToolStripButton();
            this.tsOsciViewer = new System.Windows.Forms.ToolStrip();
            this.msOsciViewer = new System.Windows.Forms.MenuStrip();
            this.tsMenuItemDiagMeasurement = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemHold = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlContent.SuspendLayout();
            this.tblOsci.SuspendLayout();
            this.gbMode.SuspendLayout();
            this.tblMode.SuspendLayout();
            this.gbTriggerCondition.SuspendLayout();
            this.tblTriggerCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVoltageLevel)).BeginInit();
            this.gbTriggerPosition.SuspendLayout();
            this.tblTriggerPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTriggerOffset)).BeginInit();
            this.tsOsciViewer.SuspendLayout();
            this.msOsciViewer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.tsOsciViewer);
            this.pnlContent.Controls.Add(this.tblOsci);
            this.pnlContent.Location = new System.Drawing.Point(0, 98);
            this.pnlContent.Size = new System.Drawing.Size(934, 592);
            // 
            // pnlInformation
            // 
            this.pnlInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInformation.Location = new System.Drawing.Point(0, 0);
            this.pnlInformation.Name = "pnlInformation";
            this.pnlInformation.Size = new System.Drawing.Size(812, 304);
            this.pnlInformation.TabIndex = 0;
            // 
            // tblOsci
            // 
            this.tblOsci.AutoScroll = true;
            this.tblOsci.AutoSize = true;
            this.tblOsci.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblOsci.ColumnCount = 3;
            this.tblOsci.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblOsci.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblOsci.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblOsci.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblOsci.Controls.Add(this.osciStation, 0, 1);
            this.tblOsci.Controls.Add(this.gbMode, 0, 0);
            this.tblOsci.Controls.Add(this.gbTriggerCondition, 1, 0);
            this.tblOsci.Controls.Add(this.gbTriggerPosition, 2, 0);
            this.tblOsci.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblOsci.Location = new System.Drawing.Point(0, 0);
            this.tblOsci.Margin = new System.Windows.Forms.Padding(0);
            this.tblOsci.Name = "tblOsci";
            this.tblOsci.RowCount = 3;
            this.tblOsci.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tblOsci.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblOsci.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblOsci.Size = new System.Drawing.Size(934, 592);
            this.tblOsci.TabIndex = 9;
            // 
            // osciStation
            // 
            this.osciStation.AutoScroll = true;
            this.osciStation.AutoSize = true;
            this.osciStation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.osciStation.AutoZoomText = "<Auto scroll position and zoom>";
            this.osciStation.Baudrate = ((uint)(0u));
            this.osciStation.BorderColor = System.Drawing.Color.Black;
            this.osciStation.CanMoveTrigger = false;
            this.tblOsci.SetColumnSpan(this.osciStation, 3);
            this.osciStation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.osciStation.GridBackColor = System.Drawing.Color.Black;
            this.osciStation.GridLinesColor = System.Drawing.Color.Gray;
            this.osciStation.IsBorderVisible = false;
            this.osciStation.IsNotActiveTrigger = false;
            this.osciStation.IsWaveChanging = false;
            this.osciStation.IsWindowTimeIntervalChanged = false;
            this.osciStation.LastSelectedWindowTimeInterval = 0F;
            this.osciStation.Location = new System.Drawing.Point(0, 148);
            this.osciStation.Margin = new System.Windows.Forms.Padding(0, 8, 8, 8);
            this.osciStation.MiddleLineColor = System.Drawing.Color.White;
            this.osciStation.MinimumSize = new System.Drawing.Size(673, 400);
            this.osciStation.Name = "osciStation";
            this.osciStation.SamplingRate = 1F;
            this.osciStation.Size = new System.Drawing.Size(926, 426);
            this.osciStation.TabIndex = 9;
            this.osciStation.TimeCursor1Index = 0F;
            this.osciStation.TimeCursor1Position = 0F;
            this.osciStation.TimeCursor2Index = 0F;
            this.osciStation.TimeCursor2Position = 0F;
            this.osciStation.TimeCursorsVisible = false;
            this.osciStation.TimeCursorText = "<Cursor>";
            this.osciStation.TimeGroupText = "<Time>";
            this.osciStation.TimeScrollPosition = 0F;
            this.osciStation.TimeStamp = null;
            this.osciStation.TimeTriggerVisible = false;
            this.osciStation.TimeZoom = 500F;
            this.osciStation.TLPVisible = false;
            this.osciStation.TotalTimeInterval = 0F;
            this.osciStation.TriggerLinePercentage = 0F;
            this.osciStation.TriggerSamplePosition = 0F;
            this.osciStation.UsedSettings = "<Used Settings: >";
            this.osciStation.VoltageAxisZoomValue = 500F;
            this.osciStation.VoltageCursor1Value = 1D;
            this.osciStation.VoltageCursor2Value = -1D;
            this.osciStation.VoltageCursorsVisible = false;
            this.osciStation.VoltageCursorText = "<Cursor>";
            this.osciStation.VoltageGroupText = "<Voltage>";
            this.osciStation.VoltageScrollPosition = 96.5F;
            this.osciStation.VoltageTriggerValue = 4D;
            this.osciStation.VoltageTriggerVisible = false;
            this.osciStation.VoltageZoom = 500F;
            // 
            // gbMode
            // 
            this.gbMode.Controls.Add(this.tblMode);
            this.gbMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMode.Location = new System.Drawing.Point(8, 4);
            this.gbMode.Margin = new System.Windows.Forms.Padding(8, 4, 0, 8);
            this.gbMode.Name = "gbMode";
            this.gbMode.Padding = new System.Windows.Forms.Padding(8, 4, 8, 8);
            this.gbMode.Size = new System.Drawing.Size(145, 128);
            this.gbMode.TabIndex = 0;
            this.gbMode.TabStop = false;
            this.gbMode.Text = "Mode";
            // 
            // tblMode
            // 
            this.tblMode.AutoSize = true;
            this.tblMode.ColumnCount = 1;
            this.tblMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMode.Controls.Add(this.radTwoWaves, 0, 1);
            this.tblMode.Controls.Add(this.radOneWave, 0, 0);
            this.tblMode.Controls.Add(this.lblTwoWaves, 0, 2);
            this.tblMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMode.Location = new System.Drawing.Point(8, 18);
            this.tblMode.Margin = new System.Windows.Forms.Padding(0);
            this.tblMode.Name = "tblMode";
            this.tblMode.RowCount = 4;
            this.tblMode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tblMode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMode.Size = new System.Drawing.Size(129, 102);
            this.tblMode.TabIndex = 3;
            // 
            // radTwoWaves
            // 
            this.radTwoWaves.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radTwoWaves.AutoSize = true;
            this.radTwoWaves.Location = new System.Drawing.Point(3, 28);
            this.radTwoWaves.Name = "radTwoWaves";
            this.radTwoWaves.Size = new System.Drawing.Size(123, 19);
            this.radTwoWaves.TabIndex = 1;
            this.radTwoWaves.Text = "A - GND / B - GND";
            this.radTwoWaves.UseVisualStyleBackColor = true;
            // 
            // radOneWave
            // 
            this.radOneWave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radOneWave.AutoSize = true;
            this.radOneWave.Checked = true;
            this.radOneWave.Location = new System.Drawing.Point(3, 3);
            this.radOneWave.Name = "radOneWave";
            this.radOneWave.Size = new System.Drawing.Size(123, 19);
            this.radOneWave.TabIndex = 0;
            this.radOneWave.TabStop = true;
            this.radOneWave.Text = "B - A";
            this.radOneWave.UseVisualStyleBackColor = true;
            this.radOneWave.CheckedChanged += new System.EventHandler(this.radOneWave_CheckedChanged);
            // 
            // lblTwoWaves
            // 
            this.lblTwoWaves.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTwoWaves.AutoSize = true;
            this.lblTwoWaves.Location = new System.Drawing.Point(3, 54);
            this.lblTwoWaves.Name = "lblTwoWaves";
            this.lblTwoWaves.Size = new System.Drawing.Size(123, 15);
            this.lblTwoWaves.TabIndex = 2;
            this.lblTwoWaves.Text = "<A: green, B: red>";
            // 
            // gbTriggerCondition
            // 
            this.gbTriggerCondition.Controls.Add(this.tblTriggerCondition);
            this.gbTriggerCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTriggerCondition.Location = new System.Drawing.Point(161, 4);
            this.gbTriggerCondition.Margin = new System.Windows.Forms.Padding(8, 4, 0, 8);
            this.gbTriggerCondition.Name = "gbTriggerCondition";
            this.gbTriggerCondition.Padding = new System.Windows.Forms.Padding(8, 4, 8, 8);
            this.gbTriggerCondition.Size = new System.Drawing.Size(296, 128);
            this.gbTriggerCondition.TabIndex = 11;
            this.gbTriggerCondition.TabStop = false;
            this.gbTriggerCondition.Text = "<Trigger condition>";
            // 
            // tblTriggerCondition
            // 
            this.tblTriggerCondition.AutoSize = true;
            this.tblTriggerCondition.ColumnCount = 3;
            this.tblTriggerCondition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTriggerCondition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblTriggerCondition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblTriggerCondition.Controls.Add(this.radNotActive, 0, 0);
            this.tblTriggerCondition.Controls.Add(this.radAddress, 0, 1);
            this.tblTriggerCondition.Controls.Add(this.cmbAddress, 1, 1);
            this.tblTriggerCondition.Controls.Add(this.radVoltageLevel, 0, 2);
            this.tblTriggerCondition.Controls.Add(this.radExternal, 0, 3);
            this.tblTriggerCondition.Controls.Add(this.lblVoltageLevel, 2, 2);
            this.tblTriggerCondition.Controls.Add(this.numVoltageLevel, 1, 2);
            this.tblTriggerCondition.Controls.Add(this.radError, 1, 0);
            this.tblTriggerCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTriggerCondition.Location = new System.Drawing.Point(8, 18);
            this.tblTriggerCondition.Margin = new System.Windows.Forms.Padding(0);
            this.tblTriggerCondition.Name = "tblTriggerCondition";
            this.tblTriggerCondition.RowCount = 4;
            this.tblTriggerCondition.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTriggerCondition.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTriggerCondition.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTriggerCondition.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTriggerCondition.Size = new System.Drawing.Size(280, 102);
            this.tblTriggerCondition.TabIndex = 0;
            // 
            // radNotActive
            // 
            this.radNotActive.AutoSize = true;
            this.radNotActive.Checked = true;
            this.radNotActive.Location = new System.Drawing.Point(3, 3);
            this.radNotActive.Name = "radNotActive";
            this.radNotActive.Size = new System.Drawing.Size(92, 19);
            this.radNotActive.TabIndex = 0;
            this.radNotActive.TabStop = true;
            this.radNotActive.Text = "<Not Active>";
            this.radNotActive.UseVisualStyleBackColor = true;
            this.radNotActive.CheckedChanged += new System.EventHandler(this.radNotActive_CheckedChanged);
            // 
            // radAddress
            // 
            this.radAddress.AutoSize = true;
            this.radAddress.Location = new System.Drawing.Point(3, 28);
            this.radAddress.Name = "radAddress";
            this.radAddress.Size = new System.Drawing.Size(83, 19);
            this.radAddress.TabIndex = 1;
            this.radAddress.Text = "<Address>";
            this.radAddress.UseVisualStyleBackColor = true;
            this.radAddress.CheckedChanged += new System.EventHandler(this.radAddress_CheckedChanged);
            // 
            // cmbAddress
            // 
            this.tblTriggerCondition.SetColumnSpan(this.cmbAddress, 2);
            this.cmbAddress.FormattingEnabled = true;
            this.cmbAddress.Location = new System.Drawing.Point(180, 27);
            this.cmbAddress.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.cmbAddress.Name = "cmbAddress";
            this.cmbAddress.Size = new System.Drawing.Size(100, 23);
            this.cmbAddress.TabIndex = 2;
            this.cmbAddress.SelectedIndexChanged += new System.EventHandler(this.cmbAddress_SelectedIndexChanged);
            // 
            // radVoltageLevel
            // 
            this.radVoltageLevel.AutoSize = true;
            this.radVoltageLevel.Location = new System.Drawing.Point(3, 53);
            this.radVoltageLevel.Name = "radVoltageLevel";
            this.radVoltageLevel.Size = new System.Drawing.Size(174, 19);
            this.radVoltageLevel.TabIndex = 3;
            this.radVoltageLevel.Text = "<Voltage level (Red cursor) >";
            this.radVoltageLevel.UseVisualStyleBackColor = true;
            this.radVoltageLevel.CheckedChanged += new System.EventHandler(this.radVoltageLevel_CheckedChanged);
            // 
            // radExternal
            // 
            this.radExternal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radExternal.AutoSize = true;
            this.tblTriggerCondition.SetColumnSpan(this.radExternal, 3);
            this.radExternal.Location = new System.Drawing.Point(3, 78);
            this.radExternal.Name = "radExternal";
            this.radExternal.Size = new System.Drawing.Size(274, 21);
            this.radExternal.TabIndex = 5;
            this.radExternal.Text = "<External (Trigger in)>";
            this.radExternal.UseVisualStyleBackColor = true;
            this.radExternal.CheckedChanged += new System.EventHandler(this.radExternal_CheckedChanged);
            // 
            // lblVoltageLevel
            // 
            this.lblVoltageLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVoltageLevel.AutoSize = true;
            this.lblVoltageLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblVoltageLevel.Location = new System.Drawing.Point(249, 52);
            this.lblVoltageLevel.Margin = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.lblVoltageLevel.Name = "lblVoltageLevel";
            this.lblVoltageLevel.Size = new System.Drawing.Size(31, 21);
            this.lblVoltageLevel.TabIndex = 6;
            this.lblVoltageLevel.Text = "V";
            this.lblVoltageLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numVoltageLevel
            // 
            this.numVoltageLevel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.numVoltageLevel.DecimalPlaces = 2;
            this.numVoltageLevel.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numVoltageLevel.Location = new System.Drawing.Point(180, 52);
            this.numVoltageLevel.Margin = new System.Windows.Forms.Padding(0);
            this.numVoltageLevel.Maximum = new decimal(new int[] {
            1500,
            0,
            0,
            131072});
            this.numVoltageLevel.Minimum = new decimal(new int[] {
            1500,
            0,
            0,
            -2147352576});
            this.numVoltageLevel.Name = "numVoltageLevel";
            this.numVoltageLevel.Size = new System.Drawing.Size(65, 21);
            this.numVoltageLevel.TabIndex = 7;
            this.numVoltageLevel.ValueChanged += new System.EventHandler(this.numVoltageLevel_ValueChanged);
            // 
            // radError
            // 
            this.radError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radError.AutoSize = true;
            this.tblTriggerCondition.SetColumnSpan(this.radError, 2);
            this.radError.Location = new System.Drawing.Point(180, 3);
            this.radError.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.radError.Name = "radError";
            this.radError.Size = new System.Drawing.Size(97, 19);
            this.radError.TabIndex = 8;
            this.radError.Text = "<Error>";
            this.radError.UseVisualStyleBackColor = true;
            this.radError.Visible = false;
            this.radError.CheckedChanged += new System.EventHandler(this.radError_CheckedChanged);
            // 
            // gbTriggerPosition
            // 
            this.gbTriggerPosition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbTriggerPosition.Controls.Add(this.tblTriggerPosition);
            this.gbTriggerPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTriggerPosition.Location = new System.Drawing.Point(465, 4);
            this.gbTriggerPosition.Margin = new System.Windows.Forms.Padding(8, 4, 8, 8);
            this.gbTriggerPosition.Name = "gbTriggerPosition";
            this.gbTriggerPosition.Padding = new System.Windows.Forms.Padding(8, 4, 8, 8);
            this.gbTriggerPosition.Size = new System.Drawing.Size(461, 128);
            this.gbTriggerPosition.TabIndex = 12;
            this.gbTriggerPosition.TabStop = false;
            this.gbTriggerPosition.Text = "<Trigger position (red vertical line)>";
            // 
            // tblTriggerPosition
            // 
            this.tblTriggerPosition.AutoSize = true;
            this.tblTriggerPosition.ColumnCount = 3;
            this.tblTriggerPosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tblTriggerPosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tblTriggerPosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblTriggerPosition.Controls.Add(this.lblTriggerDescription, 0, 0);
            this.tblTriggerPosition.Controls.Add(this.lblScanPoints, 0, 1);
            this.tblTriggerPosition.Controls.Add(this.numTriggerOffset, 1, 1);
            this.tblTriggerPosition.Controls.Add(this.lblPercentage, 2, 1);
            this.tblTriggerPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTriggerPosition.Location = new System.Drawing.Point(8, 18);
            this.tblTriggerPosition.Name = "tblTriggerPosition";
            this.tblTriggerPosition.RowCount = 3;
            this.tblTriggerPosition.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTriggerPosition.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTriggerPosition.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTriggerPosition.Size = new System.Drawing.Size(445, 102);
            this.tblTriggerPosition.TabIndex = 0;
            // 
            // lblTriggerDescription
            // 
            this.lblTriggerDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblTriggerPosition.SetColumnSpan(this.lblTriggerDescription, 3);
            this.lblTriggerDescription.Location = new System.Drawing.Point(4, 4);
            this.lblTriggerDescription.Margin = new System.Windows.Forms.Padding(4, 4, 8, 0);
            this.lblTriggerDescription.Name = "lblTriggerDescription";
            this.lblTriggerDescription.Size = new System.Drawing.Size(433, 20);
            this.lblTriggerDescription.TabIndex = 0;
            this.lblTriggerDescription.Text = "<Description>";
            this.lblTriggerDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblScanPoints
            // 
            this.lblScanPoints.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblScanPoints.Location = new System.Drawing.Point(3, 27);
            this.lblScanPoints.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.lblScanPoints.Name = "lblScanPoints";
            this.lblScanPoints.Size = new System.Drawing.Size(177, 20);
            this.lblScanPoints.TabIndex = 1;
            this.lblScanPoints.Text = "<Scan points after trigger position>";
            this.lblScanPoints.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTriggerOffset
            // 
            this.numTriggerOffset.DecimalPlaces = 2;
            this.numTriggerOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numTriggerOffset.Location = new System.Drawing.Point(180, 26);
            this.numTriggerOffset.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.numTriggerOffset.Name = "numTriggerOffset";
            this.numTriggerOffset.Size = new System.Drawing.Size(68, 21);
            this.numTriggerOffset.TabIndex = 6;
            // 
            // lblPercentage
            // 
            this.lblPercentage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPercentage.AutoSize = true;
            this.lblPercentage.Location = new System.Drawing.Point(253, 24);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(18, 23);
            this.lblPercentage.TabIndex = 7;
            this.lblPercentage.Text = "%";
            this.lblPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tsBtnHold
            // 
            this.tsBtnHold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnHold.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnHold.Image")));
            this.tsBtnHold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnHold.Name = "tsBtnHold";
            this.tsBtnHold.Size = new System.Drawing.Size(23, 22);
            this.tsBtnHold.ToolTipText = "Hold";
            // 
            // tsOsciViewer
            // 
            this.tsOsciViewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnHold});
            this.tsOsciViewer.Location = new System.Drawing.Point(0, 0);
            this.tsOsciViewer.Name = "tsOsciViewer";
            this.tsOsciViewer.Size = new System.Drawing.Size(812, 25);
            this.tsOsciViewer.TabIndex = 2;
            this.tsOsciViewer.Visible = false;
            // 
            // msOsciViewer
            // 
            this.msOsciViewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemDiagMeasurement});
            this.msOsciViewer.Location = new System.Drawing.Point(0, 98);
            this.msOsciViewer.Name = "msOsciViewer";
            this.msOsciViewer.Size = new System.Drawing.Size(812, 24);
            this.msOsciViewer.TabIndex = 25;
            this.msOsciViewer.Text = "menuStrip1";
            this.msOsciViewer.Visible = false;
            // 
            // tsMenuItemDiagMeasurement
            // 
            this.tsMenuItemDiagMeasurement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemHold});
            this.tsMenuItemDiagMeasurement.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.tsMenuItemDiagMeasurement.Name = "tsMenuItemDiagMeasurement";
            this.tsMenuItemDiagMeasurement.Size = new System.Drawing.Size(108, 20);
            this.tsMenuItemDiagMeasurement.Text = "<Measurement>";
            // 
            // tsMenuItemHold
            // 
            this.tsMenuItemHold.Enabled = false;
            this.tsMenuItemHold.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsMenuItemHold.MergeIndex = 3;
            this.tsMenuItemHold.Name = "tsMenuItemHold";
            this.tsMenuItemHold.Size = new System.Drawing.Size(116, 22);
            this.tsMenuItemHold.Text = "<Hold>";
            // 
            // OsciViewerControlNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.msOsciViewer);
            this.Name = "OsciViewerControlNew";
            this.Size = new System.Drawing.Size(934, 712);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            this.Controls.SetChildIndex(this.msOsciViewer, 0);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.tblOsci.ResumeLayout(false);
            this.tblOsci.PerformLayout();
            this.gbMode.ResumeLayout(false);
            this.gbMode.PerformLayout();
            this.tblMode.ResumeLayout(false);
            this.tblMode.PerformLayout();
            this.gbTriggerCondition.ResumeLayout(false);
            this.gbTriggerCondition.PerformLayout();
            this.tblTriggerCondition.ResumeLayout(false);
            this.tblTriggerCondition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVoltageLevel)).EndInit();
            this.gbTriggerPosition.ResumeLayout(false);
            this.gbTriggerPosition.PerformLayout();
            this.tblTriggerPosition.ResumeLayout(false);
            this.tblTriggerPosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTriggerOffset)).EndInit();
            this.tsOsciViewer.ResumeLayout(false);
            this.tsOsciViewer.PerformLayout();
            this.msOsciViewer.ResumeLayout(false);
            this.msOsciViewer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlInformation;
        private System.Windows.Forms.ToolStrip tsOsciViewer;
        private System.Windows.Forms.ToolStripButton tsBtnHold;
        private System.Windows.Forms.GroupBox gbMode;
        private System.Windows.Forms.RadioButton radTwoWaves;
        private System.Windows.Forms.RadioButton radOneWave;
        private System.Windows.Forms.NumericUpDown numTriggerOffset;
        private System.Windows.Forms.TableLayoutPanel tblMode;
        private System.Windows.Forms.MenuStrip msOsciViewer;
        protected System.Windows.Forms.ToolStripMenuItem tsMenuItemDiagMeasurement;
        protected System.Windows.Forms.ToolStripMenuItem tsMenuItemHold;
        private System.Windows.Forms.TableLayoutPanel tblOsci;
        private Calrito.Controls.OscilloscopeControlNew osciStation;
        private System.Windows.Forms.GroupBox gbTriggerCondition;
        private System.Windows.Forms.TableLayoutPanel tblTriggerCondition;
        private System.Windows.Forms.RadioButton radNotActive;
        private System.Windows.Forms.RadioButton radAddress;
        private System.Windows.Forms.ComboBox cmbAddress;
        private System.Windows.Forms.RadioButton radVoltageLevel;
        private System.Windows.Forms.RadioButton radExternal;
        private System.Windows.Forms.GroupBox gbTriggerPosition;
        private System.Windows.Forms.TableLayoutPanel tblTriggerPosition;
        private System.Windows.Forms.Label lblTriggerDescription;
        private System.Windows.Forms.Label lblScanPoints;
        private System.Windows.Forms.Label lblVoltageLevel;
        private System.Windows.Forms.NumericUpDown numVoltageLevel;
        private System.Windows.Forms.Label lblTwoWaves;
        private System.Windows.Forms.Label lblPercentage;
        private System.Windows.Forms.RadioButton radError;
    }
}
