namespace TorsaZo.ToolBC600.Viewers
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;

    using TorsaZo.Configuration;
    using TorsaZo.Configuration.Definitions;
    using TorsaZo.Core;
    using TorsaZo.Core.Exceptions;
    using TorsaZo.Core.Recorder;
    using TorsaZo.Core.Reports;
    using TorsaZo.Core.Viewers;
    using TorsaZo.ToolBC600.Reports;
    using TorsaZo.ToolBC600.Resources;
    using TorsaZo.ToolBC600.Viewers.Network;
    using TorsaZo.Utils.Helpers;

    using Microsoft.Reporting.WinForms;

    using Calrito.Controls;

    /// <summary>
    /// Implements the oscilloscope viewer control.
    /// </summary>
    [ViewerLicense(true)]
    public partial class OsciViewerControlNew : BasePbt3ViewerControl
    {
        /// <summary>
        /// If the Baudrate is higher than 1 MBaud 
        /// Only 1 channel (A - B) can be sampled.
        /// If the Baudrate is not lesser than 100 kBaud 
        /// Both channels (A - B and B - GND) can be sampled.
        /// Used for dummy selection only. i.e. depends on used BC600
        /// </summary>
        private const float SAMPLING_RATE_AUTO_BOTH = 384000000;

        /// <summary>
        /// Auto sampling rate depending on baudrate i.e. choose only (A - B)
        /// </summary>
        private const float SAMPLING_RATE_AUTO_AB = 192000000;

        /// <summary>
        /// Multiplier to convert MHz to Hz.
        /// </summary>
        private const float MHZ_MULTIPLIER = 1000000;

        /// <summary>
        /// File name of the oscilloscope report definition.
        /// </summary>
        private const string OSCILLOSCOPE_REPORT = "Oscilloscope.rdlc";

        /// <summary>
        /// Name of the data set used by the oscilloscope report.
        /// </summary>
        private const string OSCI_REPORT_DATASET = "OscilloscopeReportData";

        /// <summary>
        /// Default percentage for the trigger position.
        /// </summary>
        private static readonly decimal TRIGGER_DEFAULT_PERCENTAGE = 50m;

        /// <summary>
        /// Contains the configurated file extension of the osci file.
        /// </summary>
        private static readonly Extension OSCI_FILE_EXTENSION = TorsaZoConfiguration.Core.GetFileExtension(FileType.OsciFile);

        /// <summary>
        /// The hertz conversion.
        /// </summary>
        private Dictionary<float, string> m_hertzRates =
            new Dictionary<float, string>
                {
                    { SAMPLING_RATE_AUTO_BOTH, "384 MHz" },
                    { SAMPLING_RATE_AUTO_AB, "192 MHz" },
                    { 96000000, "96 MHz" },
                    { 48000000, "48 MHz" },
                    { 24000000, "24 MHz" },
                    { 12000000, "12 MHz" },
                    { 6000000, "6 MHz" },
                    { 3000000, "3 MHz" },
                    { 1500000, "1.5 MHz" },
                    { 750000, "750 KHz" },
                    { 375000, "375 KHz" },
                    { 187500, "187.5 KHz" },
                    { 93750, "93.75 KHz" },
                    { 46875, "46.875 KHz" },
                    { 23437.5f, "23.4375 KHz" },
                    { 11718.75f, "11.71875 KHz" }
                };

        /// <summary>
        /// Contains the current osci data. 
        /// This member is used just in offline mode.
        /// In online mode the osci data is stored on recorder station level.
        /// This value can be null!
        /// </summary>
        private OsciData m_osciData = null;

        /// <summary>
        /// Contains the measurement related osci data. This member is used in online mode only.
        /// In offline mode the osci data is stored in m_osciData.
        /// </summary>
        private Dictionary<ushort, OsciData> m_measOsciData = new Dictionary<ushort, OsciData>();

        /// <summary>
        /// The sampling rate enumeration value.
        /// </summary>
        private OsciSamplingRate m_samplingRate = OsciSamplingRate.SR_Auto;

        /// <summary>
        /// Contains the oscilloscope mode. 
        /// </summary>
        private OsciMode m_osciMode = OsciMode.OM_1Chan;

        /// <summary>
        /// Contains the information whether osciData is from the recorder (true), or from file (false)
        /// </summary>
        private bool m_isRecorderData = false;

        /// <summary>
        /// Contains information about the reception of the oscie mode. 
        /// </summary>
        private bool m_osciModeReceived = false;

        /// <summary>
        /// The osci start display are in the center area.
        /// </summary>
        private bool m_osciCenterWave;

        /// <summary>
        /// Contains information if master is selected.
        /// </summary>
        private bool m_isMasterSelected = false;

        #region Ctor
            /// <summary>
            /// Initializes a new instance of the <see cref="OsciViewerControlNew"/> class.
            /// </summary>
            public OsciViewerControlNew() : base()
            {
                // This call is required by the Windows Form Designer.
                InitializeComponent();

                #region Main menu and tool bar handling
                    // This call is required by the Windows Form Designer.
                    msPbt3Viewer.SuspendLayout();

                    // Merge main menu strips...
                    ToolStripManager.Merge(this.msOsciViewer, this.msPbt3Viewer);

                    // Resume menu strip layout
                    msPbt3Viewer.ResumeLayout(true);
                #endregion

                // The input and the display both start at 4 V. The ValueChanged handler wired in
                // InitializeComponent already runs on this assignment.
                this.osciStation.TimeTriggerVisible = true;
                this.numVoltageLevel.Value = 4;
                this.osciStation.VoltageTriggerValue = 4;

                // Event handlers
                this.osciStation.TriggerLevelChanged += new EventHandler(osciStation_TriggerLevelChanged);

                // The button and the menu item share one Click handler. CheckedChanged is attached
                // only while a measurement runs.
                this.tsBtnHold.Click += this.tsBtnHold_Click;
                this.tsMenuItemHold.Click += this.tsBtnHold_Click;

                // These are wired after InitializeComponent so the designer's initial values do
                // not trigger them.
                this.numTriggerOffset.ValueChanged += this.numTriggerOffset_ValueChanged;
                this.osciStation.TriggerLinePositionChanged += this.osciStation_TriggerLinePositionChanged;
                this.osciStation.TimeScaleChanged += this.osciStation_TimeScaleChanged;
            } 
        #endregion

        /// <summary>
        /// Gets/Sets the recorder channel which is disabled as oscilloscope recorder.
        /// </summary>
        public string DisableOnChannel { get; set; }

        #region Overrides

            /// <summary>
            /// Translates this instance.
            /// </summary>
            public override void Translate()
            {
                // Failures are only logged, so texts set before the failure stay in the new
                // language.
                try
                {
                    // General
                    base.Translate();

                    #region Vista

                        // Group box "colors"
                        this.lblTwoWaves.Text = Translation.OscivwTwoWavesColorsTxt;

                        // Hold button
                        this.tsBtnHold.ToolTipText = Translation.OscivwTsbHold;
                        this.tsMenuItemHold.Text = Translation.MainMnuOscivwTsbHoldTxt;
                        this.tsMenuItemHold.ToolTipText = Translation.MainMnuOscivwTsbHoldTlt;

                        // Group box "mode"
                        this.gbMode.Text = Translation.OscivwGbMode;

                        // Report, save and load buttons
                        this.tsBtnReport.ToolTipText = TorsaZo.Resources.Translation.MainToolbarPrintOsciState;
                        this.tsMenuItemMeasurementReport.Text = TorsaZo.Resources.Translation.MainMnuMeasurementPrintOsciStateTxt;
                        this.tsMenuItemMeasurementReport.ToolTipText = TorsaZo.Resources.Translation.MainMnuMeasurementPrintOsciStateTlt;
                        this.tsBtnMainSaveAsNetworkState.ToolTipText = TorsaZo.Resources.Translation.MainToolbarSaveOsciState;
                        this.tsBtnMainLoadNetworkState.ToolTipText = TorsaZo.Resources.Translation.MainToolbarLoadOsciState;
                        this.tsMenuItemMeasurementSaveAsNetworkState.Text = TorsaZo.Resources.Translation.MainMnuMeasurementSaveOsciStateTxt;
                        this.tsMenuItemMeasurementSaveAsNetworkState.ToolTipText = TorsaZo.Resources.Translation.MainMnuMeasurementSaveOsciStateTlt;
                        this.tsMenuItemMeasurementLoadNetworkState.Text = TorsaZo.Resources.Translation.MainMnuMeasurementLoadOsciTxt;
                        this.tsMenuItemMeasurementLoadNetworkState.ToolTipText = TorsaZo.Resources.Translation.MainMnuMeasurementLoadOsciTlt;

                        // Group box "trigger condition"
                        this.gbTriggerCondition.Text = Translation.OscivwTriggerConditionTxt;
                        this.radNotActive.Text = Translation.OscivwNotActiveTxt;
                        this.radAddress.Text = Translation.OscivwAddressTxt;
                        this.radVoltageLevel.Text = Translation.OscivwVoltageLevelTxt;
                        this.radExternal.Text = Translation.OscivwExternalTxt;
                        this.radError.Text = Translation.OscivwErrorTxt;

                        // Group box "trigger position"
                        this.gbTriggerPosition.Text = Translation.OscivwTriggerPositionTxt;
                        this.lblScanPoints.Text = Translation.OscivwScanPointsTxt;

                        // Set trigger description
                        if (radNotActive.Checked)
                        {
                            lblTriggerDescription.Text = Translation.OscivwNotActiveDescTxt;
                        }
                        else if (radAddress.Checked)
                        {
                            lblTriggerDescription.Text = Translation.OscivwAddressDescTxt;
                        }
                        else if (radVoltageLevel.Checked)
                        {
                            lblTriggerDescription.Text = Translation.OscivwVoltageLevelDescTxt;
                        }
                        else if (radExternal.Checked)
                        {
                            lblTriggerDescription.Text = Translation.OscivwExternalDescTxt;
                        }
                        else if (radError.Checked)
                        {
                            lblTriggerDescription.Text = Translation.OscivwErrorDescTxt;
                        }

                        // Update used settings
                        this.UpdateUsedSettings();

                        // Set modal elements of the control
                        this.osciStation.VoltageGroupText = Translation.OscivwVoltageTxt;
                        this.osciStation.VoltageCursorText = Translation.OscivwVoltageCursorTxt;
                        this.osciStation.TimeGroupText = Translation.OscivwTimeTxt;
                        this.osciStation.TimeCursorText = Translation.OscivwTimeCursorTxt;
                        this.osciStation.AutoZoomText = Translation.OscivwAutoZoomTxt;

                    #endregion
                }
                catch (Exception ex)
                {
                    m_logger.Publish(ex);
                }
            }

            /// <summary>
            /// Returns the osci report data.
            /// </summary>
            /// <param name="fileName">Name of the file to load.</param>
            /// <returns>
            /// Returns the oscilloscope report data; otherwise null.
            /// </returns>
            public OscilloscopeReportData GetOsciReportData(string fileName)
            {
                // The file is loaded into m_osciData and replaces the current data. An
                // uninitialised view or any failure yields null.
                try
                {
                    // Is viewer initialized? --> Create controls, setup layout etc.
                    if (Initialize())
                    {
                        // Load file
                        m_osciData = OsciFileReader.ReadFile(fileName);

                        // Show data....
                        ShowOsciData();

                        // A formatter based on the file's start time is set before the timestamp
                        // below is formatted.
                        m_dateTimeFormatter = new TorsaZo.Wrappers.DateTimeFormatters.TimeLongFormatter(m_osciData.StartTime);

                        OscilloscopeReportData oscilloscopeReportData = new OscilloscopeReportData();
                        // Both report cursors share one visibility flag.
                        Boolean cursorPosition1 = m_osciData.TimeCursorsVisible;
                        Boolean cursorPosition2 = m_osciData.TimeCursorsVisible;

                        // Export chart as image...
                        Image osciImage = osciStation.GetCurrentImageForReport();
                        using (MemoryStream ms = new MemoryStream())
                        {
                            // Save as .png will have a problem with 2nd machine, that clr must be installed...
                            osciImage.Save(ms, ImageFormat.Jpeg);

                            // Save image as array of bytes...
                            oscilloscopeReportData.OscilloscopeImg = ms.ToArray();
                        }

                        // Release image
                        osciImage.Dispose();

                        oscilloscopeReportData.StationName = m_osciData.StationName;
                        oscilloscopeReportData.MeasurementPointDesignation = m_osciData.MeasPointDesignation;
                        oscilloscopeReportData.TimeStamp = this.GetTimeStampToDisplay(m_osciData.Timestamp);
                        // This is the cursor distance from TSPInNS with the sign dropped: 1500 and
                        // 1000 give "500 ns".
                        oscilloscopeReportData.Cursor1Position = cursorPosition1 == false ? "-" : string.Format("{0} ns", (int)(Math.Abs(osciStation.TimeCursor1Position - osciStation.TSPInNS)));
                        oscilloscopeReportData.Cursor2Position = cursorPosition2 == false ? "-" : string.Format("{0} ns", (int)(Math.Abs(osciStation.TimeCursor2Position - osciStation.TSPInNS)));
                        oscilloscopeReportData.UsedSettings = osciStation.UsedSettings;

                        return oscilloscopeReportData;
                    }
                }
                catch
                {
                }

                return null;
            }            
        #endregion

        #region Base functions
            /// <summary>
            /// Initializes the view.
            /// This function is called even viewer in an editor window.
            /// </summary>
            public override bool Initialize()
            {
                // Disable '... StatE' toolbar buttons
                this.tsBtnMainStartInstMes.Visible = this.tsMenuItemMeasurementStartInstMes.Visible = false;
                this.tsBtnMainResetNetworkState.Visible = this.tsMenuItemMeasurementResetNetworkState.Visible = false;

                // Set timer interval...
                this.timRefreshData.Interval = 250;

                // Show new test location...
                this.tsBtnNewTestLocation.Visible = true;

                #region Insert toolstrip items of control into main toolstrip

                    // Suspend tool strip
                    this.tsMainToolbar.SuspendLayout();
                    // Inserted items go after the first three entries of the main toolbar.
                    int startIndex = 3;
                    int index = 0;

                    // Copy toolstrip items...
                    while (this.tsOsciViewer.Items.Count > 0)
                    {
                        // Inserting an item into another ToolStrip removes it from tsOsciViewer,
                        // so Items[0] is always the next item and the loop ends once that strip is
                        // empty. The items keep their order and start at index 3 of the main
                        // toolbar.
                        this.tsMainToolbar.Items.Insert(index + startIndex, this.tsOsciViewer.Items[0]);
                        ++index;
                    }
                    // Resume layout
                    this.tsMainToolbar.ResumeLayout(true);
                #endregion

                // Set icons to tool strip buttons...
                this.tsBtnHold.Image = TorsaZo.Resources.Images.Pause;

                bool retValue = base.Initialize();

                // The next line takes the last main toolbar item as the station combo box. After
                // base.Initialize it must be a ToolStripComboBox, or the cast yields null and
                // subscribing throws.
                m_hasAllStationsItem = false;

                (tsMainToolbar.Items[tsMainToolbar.Items.Count - 1] as ToolStripComboBox).SelectedIndexChanged += new System.EventHandler(this.stationsComboBox_SelectedIndexChanged);

                // Set default trigger position
                this.numTriggerOffset.Value = TRIGGER_DEFAULT_PERCENTAGE;

                this.tsBtnMainLoadNetworkState.Image = TorsaZo.Resources.Images.FolderOpenOsci;

                return retValue;
            }

            /// <summary>
            /// Adapts the controls to the document shown (recorder channel or file).
            /// </summary>
            /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
            protected override void OnDocumentInfoChanged(EventArgs e)
            {
                base.OnDocumentInfoChanged(e);

                if (m_recorderChannel != null && !string.IsNullOrEmpty(DisableOnChannel))
                {
                    RecorderToolType lastConnectedTool = m_recorderChannel.GetLastConnectedTool();
                    // The frame error trigger is offered only for BC700 and BC750. Otherwise
                    // radError keeps its designer state, which is hidden.
                    if (lastConnectedTool == RecorderToolType.Tool_BC_700_PB_DP || lastConnectedTool == RecorderToolType.Tool_BC_700_PB_PA)
                    {
                        radError.Visible = true;
                    }

                    DEVICE_CHANNEL_TYPE disabledChannelType;
                    // The view closes itself only when DisableOnChannel names PA and the
                    // channel is PA. A name that does not parse leaves it open.
                    if (Enum.TryParse<DEVICE_CHANNEL_TYPE>(DisableOnChannel, out disabledChannelType))
                    {
                        // Oscilloscope is not available on this channel type
                        if (disabledChannelType == DEVICE_CHANNEL_TYPE.PA && m_recorderChannel.ChannelDefinition.ChannelType == DEVICE_CHANNEL_TYPE.PA)
                        {
                            // Returning keeps the setup below from running on a closed view.
                            base.Close();
                            return;
                        }
                    }
                }

                DocumentInfoFile documentInfoFile = base.DocumentInfo as DocumentInfoFile;
                if (documentInfoFile != null)
                {
                    // In a file view the settings panel is read-only.
                    pnlInformation.Enabled = false;
                }
                else
                {
                    // In a device view the trigger line can be dragged. The inputs stay disabled
                    // until their radio handlers or SetButtonState enable them.
                    osciStation.CanMoveTrigger = true;
                    cmbAddress.Enabled = false;
                    numVoltageLevel.Enabled = false;
                    numTriggerOffset.Enabled = false;
                }
            }

            /// <summary>
            /// Loads the file data or prepares the display for recorder data.
            /// </summary>
            /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
            protected override void OnLoad(EventArgs e)
            {
                base.OnLoad(e);

                HideStationsSelection();
                UpdateAddressComboBox();

                DocumentInfoFile documentInfoFile = base.DocumentInfo as DocumentInfoFile;
                // TLPVisible is on only for device views.
                osciStation.TLPVisible = documentInfoFile == null;

                if (documentInfoFile != null)
                {
                    LoadOsciData(documentInfoFile.File.FileInfo.FullName);

                    if (m_osciData != null)
                    {
                        // The same tool check as in OnDocumentInfoChanged, here using the tool
                        // stored in the file.
                        if (m_osciData.LastConnectedTool == RecorderToolType.Tool_BC_700_PB_DP || m_osciData.LastConnectedTool == RecorderToolType.Tool_BC_700_PB_PA)
                        {
                            radError.Visible = true;
                        }

                        // Show station stored in the file
                        tsCmbStations.Items.Clear();
                        if (!string.IsNullOrEmpty(m_osciData.StationName))
                        {
                            // The file's station is the only entry. SourceAddress is narrowed to
                            // ushort.
                            tsCmbStations.Items.Add(new StationInformation((ushort)m_osciData.SourceAddress, m_osciData.StationName, 0.0f));
                            tsCmbStations.SelectedIndex = 0;
                        }

                        // Show measuring point stored in the file
                        tsCmbMeasuringPoint.Items.Clear();
                        if (!string.IsNullOrEmpty(m_osciData.MeasPointDesignation))
                        {
                            // The measuring point from the file has id 0 and no channel.
                            tsCmbMeasuringPoint.Items.Add(new MeasuringPointInformation(0, null, m_osciData.MeasPointDesignation));
                            tsCmbMeasuringPoint.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    // A device view starts empty, in terminal mode, with the A-B automatic rate
                    // until the first data reports the real one.
                    osciStation.TimeScrollPosition = 0;
                    osciStation.TimeTriggerVisible = false;
                    osciStation.Baudrate = GetNetworkBaudrate();
                    osciStation.SamplingRate = SAMPLING_RATE_AUTO_AB;
                    osciStation.VoltageZoom = 0;
                    osciStation.TimeZoom = 0;
                    osciStation.SetOsciMode(OsciModeType.OM_1Chan);
                    osciStation.ClearWavesData();
                }
            }

            /// <summary>
            /// This member overrides <see cref="UserControl.OnResize"/> to invalidate graphs and positions.
            /// </summary>
            /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
            protected override void OnResize(EventArgs e)
            {
                // Before the handle exists BeginInvoke would throw, so the resize is skipped,
                // including the base handling. Afterwards base.OnResize and the recalculation of
                // waves and cursors are posted and run once the current message has been handled.
                if (IsHandleCreated)
                {
                    BeginInvoke(new MethodInvoker(this.ChangeSize));
                }
            }

            /// <summary>
            /// Changes the size of the display.
            /// </summary>
            protected void ChangeSize()
            {
                // This runs deferred, so the base Resize handling happens after the size change
                // itself.
                base.OnResize(new EventArgs());

                // Invalidate area to recalculate the positions of the cursors and the waves!
                this.osciStation.UpdateWaveAndCursors();
            }

            /// <summary>
            /// Reads an oscilloscope data file (*.osc) and displays the data.
            /// </summary>
            protected override void LoadNetworkState()
            {
                // OSC / Load a scope file
                using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
                {
                    openFileDialog1.AddExtension = true;
                    openFileDialog1.CheckFileExists = false;
                    openFileDialog1.DefaultExt = OSCI_FILE_EXTENSION.value;
                    openFileDialog1.RestoreDirectory = true;
                    openFileDialog1.ValidateNames = true;
                    openFileDialog1.Filter = Translation.StgOsciDefaultFiltering;

                    // Set initial directory (current directory, if channel; directory of last loaded file, if file)
                    if (m_recorderChannel != null)
                    {
                        openFileDialog1.InitialDirectory = m_recorderChannel.ScopesDirectoryPath;
                    }
                    else
                    {
                        // Without a channel this needs m_file, so the dialog opens in the
                        // directory of the loaded file.
                        openFileDialog1.InitialDirectory = m_file.FileInfo.DirectoryName;
                    }

                    if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        this.LoadOsciData(openFileDialog1.FileName);
                    }
                }
            }

            /// <summary>
            /// Saves the oscilloscope data file.
            /// </summary>
            protected override void SaveNetworkStateAs()
            {
                // Saving needs a device view with a measuring point, so file views return here.
                if (m_recorderChannel == null || m_recorderChannel.CurrentMeasPoint == null)
                    return;

                // OSC / Save as
                string nameForFile = string.Format("{0}.{1}{2}", m_recorderChannel.Network.Name, TorsaZoConfiguration.TimeStampForFileName, OSCI_FILE_EXTENSION.value);
                // SaveAs returns null when no extension is configured and an empty string on
                // cancel. Both skip the save.
                string fileName = this.SaveAs(nameForFile, m_recorderChannel.ScopesDirectoryPath);

                // If dialog was not aborted...
                if (!String.IsNullOrEmpty(fileName))
                {
                    OsciFileData osciFileData = new OsciFileData();

                    // The start date comes from the formatter that GetTimeStampToDisplay keeps up
                    // to date.
                    osciFileData.Header = new Header(this.m_dateTimeFormatter.StartDate);
                    // This needs m_osciData. SetButtonState enables saving only when it is set and
                    // holds recorder data.
                    osciFileData.TriggerIndex = m_osciData.TriggerPos;
                    osciFileData.VoltageZoom = osciStation.VoltageZoom;
                    osciFileData.VoltageTriggerValue = osciStation.VoltageTriggerValue;
                    osciFileData.VoltageCursorsVisible = osciStation.VoltageCursorsVisible;
                    osciFileData.VoltageCursor1Value = osciStation.VoltageCursor1Value;
                    osciFileData.VoltageCursor2Value = osciStation.VoltageCursor2Value;
                    osciFileData.VoltageScrollPosition = osciStation.VoltageScrollPosition;

                    osciFileData.TimeZoom = osciStation.TimeZoom;
                    osciFileData.TotalTimeInterval = osciStation.TotalTimeInterval;
                    osciFileData.TimeTriggerValue = osciStation.TriggerSamplePosition;
                    osciFileData.TimeCursorsVisible = osciStation.TimeCursorsVisible;
                    osciFileData.TimeCursor1Value = osciStation.TimeCursor1Position;
                    osciFileData.TimeCursor2Value = osciStation.TimeCursor2Position;
                    osciFileData.TimeScrollPosition = osciStation.TimeScrollPosition;

                    osciFileData.Mode = this.radOneWave.Checked ? OsciMode.OM_1Chan : OsciMode.OM_2Chan;

                    // For file saving!
                    osciFileData.SamplingRate = osciStation.SamplingRate / MHZ_MULTIPLIER;

                    // Check
                    osciFileData.SamplingRateHz = this.ConvertSamplingRateToEnum(osciStation.SamplingRate);
                    // The sampling rate is stored twice above: in MHz (192000000 Hz becomes 192)
                    // and as the device enum. ShowOsciData multiplies the MHz value back.
                    osciFileData.NetworkBaudrate = GetNetworkBaudrate();
                    
                    // If no trigger radio is checked, the TriggerMode of the new OsciFileData is
                    // left as it is.
                    if (this.radNotActive.Checked)
                    {
                        osciFileData.TriggerMode = OsciTriggerMode.OTM_None;
                    }
                    else if (this.radAddress.Checked)
                    {
                        osciFileData.TriggerMode = OsciTriggerMode.OTM_Address;
                    }
                    else if (this.radVoltageLevel.Checked)
                    {
                        osciFileData.TriggerMode = OsciTriggerMode.OTM_Voltage;
                    }
                    else if (this.radExternal.Checked)
                    {
                        osciFileData.TriggerMode = OsciTriggerMode.OTM_External;
                    }
                    else if (this.radError.Checked)
                    {
                        osciFileData.TriggerMode = OsciTriggerMode.OTM_ErrFrame;
                    }

                    // Save station information if target address is configured correctly
                    StationInformation station = cmbAddress.SelectedItem as StationInformation;
                    // Station fields are written only when an entry with an address is selected.
                    if (station != null && station.Address.HasValue)
                    {
                        osciFileData.StationAddress = this.m_osciData.SourceAddress;    // Source address is independent from trigger/source address!
                        osciFileData.StationName = station.Designation;
                    }

                    MeasuringPointInformation measuringPoint = tsCmbMeasuringPoint.SelectedItem as MeasuringPointInformation;
                    if (measuringPoint != null)
                    {
                        osciFileData.MeasurementPointName = measuringPoint.Designation;
                    }

                    // Last connected tool is stored as header element of the scope file
                    osciFileData.LastConnectedTool = m_recorderChannel.GetLastConnectedTool();

                    // Save network name      
                    osciFileData.Header.NetworkName = m_recorderChannel.Network.Name;
                    // Without a parent project the network name is also used as the project name.
                    osciFileData.Header.ProjectName = (m_recorderChannel.Network.ParentProject != null) ? m_recorderChannel.Network.ParentProject.Name : m_recorderChannel.Network.Name;

                    // Copy data to oscFileData
                    osciFileData.SetOsciWavesData(osciStation.GetWavesData());

                    // Write oscilloscope file
                    OsciFileReader.SaveToFile(fileName, osciFileData);
                }

                this.Focus();
            }

            /// <summary>
            /// Sets the the state of the buttons depending on the current recorder action.
            /// </summary>
            public override void SetButtonState()
            {
                // Check if data can be displayed...
                bool isOsciDataAvailable = (m_recorderChannel != null) && m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Osci);

                // Enable buttons in osci viewer
                if (isOsciDataAvailable)
                {
                    gbMode.Enabled = true;
                    gbTriggerCondition.Enabled = true;
                    gbTriggerPosition.Enabled = true;
                    
                    BusstatePBT3 busstate = (m_recorderChannel == null) ? BusstatePBT3.SANA_BUSSTATE_NO_DEVICE : m_recorderChannel.NetworkStateData.BusStateValue;

                    // Enable/diable main toolbar start/stop buttons...
                    tsBtnMainStart.Enabled = (isOsciDataAvailable && (this.m_recorderChannel.RunningMeasurement == RunningMeasurement.SignalQuality
                        || this.m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator
                        || this.m_recorderChannel.RunningMeasurement == RunningMeasurement.None
                        || this.m_recorderChannel.RunningMeasurement == (RunningMeasurement.None | RunningMeasurement.MasterSimulator)));
                    // Start (above) is allowed only for the listed RunningMeasurement values. They
                    // are compared with ==, so any other flag combination disables it. Stop is
                    // allowed only while the oscilloscope measurement runs.
                    tsBtnMainStop.Enabled = (isOsciDataAvailable && this.m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Osci));
                    
                    // Enable/diable 'Scan' button
                    this.tsBtnScanStations.Enabled = (this.radAddress.Checked
                        && isOsciDataAvailable != false
                        && (this.m_recorderChannel.RunningMeasurement == RunningMeasurement.SignalQuality || this.m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator)
                        && busstate == BusstatePBT3.SANA_BUSSTATE_LEVEL_CHANGE);

                    // Enable/diable master simulator start/stop button...
                    this.tsBtnMasterSimulator.Checked = (this.m_recorderChannel != null && (this.m_recorderChannel.RunningMeasurement & RunningMeasurement.MasterSimulator) == RunningMeasurement.MasterSimulator);
                    // The simulator can be started only in an online measurement without master or
                    // traffic, and stopped while it runs alone.
                    this.tsBtnMasterSimulator.Enabled = (isOsciDataAvailable
                        && ((this.m_recorderChannel.RunningMeasurement == RunningMeasurement.SignalQuality
                            && busstate == BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE)
                        || (this.m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator)));

                    // Switched off here and decided again by EnableSetBaudrateMenuItem at the end
                    // of this branch.
                    tsMenuItemMeasurementSetBaudrate.Enabled = false;

                    // Enable/diable hold button...
                    bool isMeasurementRunning = isOsciDataAvailable && m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Osci);
                    tsMenuItemHold.Enabled =
                        tsBtnHold.Enabled = isMeasurementRunning;

                    // Set isWaveChanging to update graph.
                    osciStation.IsWaveChanging = isMeasurementRunning && !tsBtnHold.Checked;
                    
                    // Hold is released when nothing runs, so the next start begins live.
                    if (!isMeasurementRunning)
                    {
                        tsMenuItemHold.Checked = 
                            tsBtnHold.Checked = false;
                    }

                    // The offset is editable for every trigger except "not active".
                    this.numTriggerOffset.Enabled = !(this.radNotActive.Checked);

                    // The base call runs after the local states. The save and report lines below
                    // narrow what it sets, so they must stay after it.
                    base.SetButtonState();

                    // &= keeps the base decision and adds that only recorder data can be saved.
                    tsBtnMainSaveAsNetworkState.Enabled &= (m_osciData != null && m_isRecorderData);
                    // The report needs data and is offered for files, while on hold, or when no
                    // oscilloscope measurement runs.
                    tsBtnReport.Enabled = m_osciData != null
                        && (m_recorderChannel == null
                            || (m_recorderChannel != null && (tsBtnHold.Checked || (m_recorderChannel.RunningMeasurement & RunningMeasurement.Osci) == 0)));

                    base.EnableSetBaudrateMenuItem(isOsciDataAvailable);

                    // Remove/add the master information from/to the list
                    MasterSimulatorRunning((m_recorderChannel.RunningMeasurement & RunningMeasurement.MasterSimulator) == RunningMeasurement.MasterSimulator);
                }
                else
                {
                    gbMode.Enabled = false;
                    gbTriggerCondition.Enabled = false;
                    gbTriggerPosition.Enabled = false;
                    tsBtnMainStart.Enabled = false;
                    tsBtnMainStop.Enabled = false;
                    tsBtnScanStations.Enabled = false;
                    tsBtnMasterSimulator.Enabled = false;
                    tsMenuItemMeasurementSetBaudrate.Enabled = false;

                    tsBtnHold.Enabled = false;

                    tsBtnMainSaveNetworkState.Visible = false;
                    tsBtnMainLoadNetworkState.Enabled = false;

                    // The report stays enabled without a device. ShowPBT3Report returns when there
                    // is no data.
                    tsBtnReport.Enabled = true;

                    tsCmbMeasuringPoint.Enabled = false;
                    cmbAddress.Enabled = false;

                    osciStation.IsWaveChanging = false;
                }

                // The plain save is hidden in both branches. Only "save as" is used for scope
                // files.
                tsBtnMainSaveNetworkState.Visible = false;
                tsMenuItemMeasurementSaveNetworkState.Visible = false;
            }

            /// <summary>
            /// Starts the online measurement internal.
            /// </summary>
            protected override void StartOnlineMeasurementInternal()
            {
                if (m_recorderChannel != null)
                {
                    // Station scanning is allowed during the base start only when the address
                    // trigger is selected. The flag is set back to true right after.
                    m_recorderChannel.CanScanStations = this.radAddress.Checked;

                    // Call base function
                    base.StartOnlineMeasurementInternal();

                    m_recorderChannel.CanScanStations = true;
                }
            }

            /// <summary>
            /// Starts the online measurement.
            /// </summary>
            public override void StartOnlineMeasurement()
            {
                try
                {
                    // Check if station is not configured...
                    if (radAddress.Checked && cmbAddress.Items.Count == 0)
                    {
                        MessageBox.Show(TorsaZo.Resources.Translation.MsgStationListEmptyTxt, TorsaZo.Resources.Translation.MsgInfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        SetButtonState();
                        return;
                    }

                    StartOsciParam osciStartParam = GetOsciStartParam();
                    if (osciStartParam != null)
                    {
                        // These are reset so RefreshDataFromRecorder treats the first incoming
                        // sampling rate and mode as changes.
                        m_samplingRate = OsciSamplingRate.SR_Auto;
                        m_osciMode = osciStartParam.OsciParam.Mode;
                        m_osciModeReceived = false;
                        m_osciCenterWave = true;

                        // The display and the buffer are both emptied, so no samples from an
                        // earlier run remain with the new settings.
                        osciStation.ClearWavesData();
                        m_osciData.ClearWavesData();

                        ((IRecorderStationStatistics)m_recorderChannel).SetOsciParam(osciStartParam);
                        ((IRecorderStationStatistics)m_recorderChannel).StartOsci();

                        // Subscribe to events.
                        tsBtnHold.CheckedChanged += this.tsBtnHold_CheckedChanged;
                        // Subscribed here and removed in StopOnlineMeasurement. The two must stay
                        // paired so the handler runs once per change.
                        tsMenuItemHold.CheckedChanged += this.tsBtnHold_CheckedChanged;

                        base.StartOnlineMeasurement();
                    }
                }
                catch (RecorderChannelException rcex)
                {
                    m_logger.Publish(rcex);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgRecorderChannelExFormat(rcex.Message));
                }
                catch (Exception ex)
                {
                    m_logger.Publish(ex);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
                }
            }

            /// <summary>
            /// Stops the online measurement.
            /// </summary>
            public override void StopOnlineMeasurement()
            {
                try
                {
                    ((IRecorderStationStatistics)m_recorderChannel).StopOsci();

                    // Unsubscribe from events...
                    tsBtnHold.CheckedChanged -= this.tsBtnHold_CheckedChanged;
                    tsMenuItemHold.CheckedChanged -= this.tsBtnHold_CheckedChanged;

                    base.StopOnlineMeasurement();

                    // After stopping, the last captured data is fetched once more.
                    RefreshDataFromRecorder();
                }
                catch (RecorderChannelException rcex)
                {
                    m_logger.Publish(rcex);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgRecorderChannelExFormat(rcex.Message));
                }
                catch (Exception ex)
                {
                    m_logger.Publish(ex);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
                }
            }

            /// <summary>
            /// Updates the time stamp and user defined length/capacity
            /// </summary>
            protected override void RefreshDataFromRecorder()
            {
                // Only device views have data to fetch.
                if (m_recorderChannel == null)
                {
                    return;
                }

                try
                {
                    base.RefreshDataFromRecorder();

                    float selectedSamplingRate;

                    bool lockTaken = false;

                    try
                    {
                        // The lock is taken on the object m_osciData currently refers to, the same
                        // one GetOsciStartParam and ResetOsciParam lock. Monitor.Exit in finally
                        // reads the field again, so the field must not be reassigned while the
                        // lock is held. lockTaken ensures Exit only runs when Enter succeeded.
                        System.Threading.Monitor.Enter(m_osciData, ref lockTaken);

                        if (m_osciData != null)
                        {
                            ((IRecorderStationStatistics)m_recorderChannel).GetOsciData(m_osciData);

                            // Update flag
                            m_isRecorderData = (m_osciData != null);

                            // Check whether mode was changed 
                            if (!m_osciModeReceived && m_osciMode == m_osciData.OsciParam.Mode)
                            {
                                // OsciModeChanged runs once per start, on the first data whose
                                // mode matches the requested m_osciMode. StartOnlineMeasurement
                                // and radOneWave_CheckedChanged clear the flag so the view waits
                                // for matching data again.
                                m_osciModeReceived = true;
                                this.OsciModeChanged(m_osciData);
                            }

                            // Check whether sampling rate has change or not...
                            if (m_samplingRate != m_osciData.OsciParam.SamplingRate)
                            {
                                // m_samplingRate is reset to Undefined on every start, so the
                                // first data received always applies the baudrate and sampling
                                // rate to the display.
                                m_samplingRate = m_osciData.OsciParam.SamplingRate;

                                // For first time...
                                osciStation.Baudrate = GetNetworkBaudrate();

                                selectedSamplingRate = this.ConvertSamplingRateEnumToFloat(m_osciData.OsciParam.SamplingRate);
                                // 0 means the enum has no known rate. In that case the display
                                // keeps its previous sampling rate.
                                if (selectedSamplingRate != 0)
                                {
                                    osciStation.SamplingRate = selectedSamplingRate;
                                }
                            }
                            
                            // The interval is also reapplied when the control reports that the
                            // window interval was changed on its side.
                            if (osciStation.TotalTimeInterval != m_osciData.OsciParam.TimeInterval ||
                                osciStation.IsWindowTimeIntervalChanged)
                            {
                                // For first time...
                                osciStation.WindowTimeIntervalChanges(m_osciData.OsciParam.TimeInterval);
                            }                          

                            // Attention: Not true for external! (Check whether constant of 40 is real or global constant within NET, CPI)
                            float triggerSamplePosition = 0;

                            // Evaluate trigger sample index
                            switch (m_osciData.OsciParam.TriggerMode)
                            {
                                case OsciTriggerMode.OTM_Address:
                                    triggerSamplePosition = m_osciData.OsciParam.TriggerOpts.Address.TriggerPos;
                                    break;

                                case OsciTriggerMode.OTM_Voltage:
                                    triggerSamplePosition = m_osciData.OsciParam.TriggerOpts.Voltage.TriggerPos;
                                    break;

                                case OsciTriggerMode.OTM_External:
                                    triggerSamplePosition = m_osciData.OsciParam.TriggerOpts.ExtTrigger.TriggerPos;
                                    break;

                                case OsciTriggerMode.OTM_ErrFrame:
                                    triggerSamplePosition = m_osciData.OsciParam.TriggerOpts.FrameErr.TriggerPos;
                                    break;
                            }

                            // This must come before the check below, which reads the position back
                            // from osciStation.TriggerSamplePosition. With trigger mode NotActive
                            // the position stays 0.
                            osciStation.SetTriggerSamplePosition(triggerSamplePosition);

                            // Handling special workaround for wrong trigger sample point...
                            if (40 == triggerSamplePosition && osciStation.TriggerLinePercentage == 100)
                            {
                                // Convert sample index (in time/sample point) to percentage
                                float triggerLinePercentage = ((m_osciData.MaxOsciPoints - osciStation.TriggerSamplePosition ) / m_osciData.MaxOsciPoints) * 100;

                                // Update percentage
                                numTriggerOffset.ValueChanged -= this.numTriggerOffset_ValueChanged;
                                // This runs when the device reports a trigger sample position of
                                // 40 while the line sits at 100%. The percentage is then
                                // recomputed from the sample position. With 2000 points, (2000 -
                                // 40) / 2000 * 100 = 98%. The handler is detached for this
                                // assignment so the corrected value is not sent back to the device
                                // through numTriggerOffset_ValueChanged.
                                numTriggerOffset.Value = Convert.ToDecimal(triggerLinePercentage);
                                osciStation.TriggerLinePercentage = triggerLinePercentage;
                                numTriggerOffset.ValueChanged += this.numTriggerOffset_ValueChanged;
                            }

                            // The display is refreshed inside the lock, so it shows a consistent
                            // state of m_osciData.
                            RefreshOscilloscopeDisplay();
                        }
                    }
                    finally
                    {
                        if (lockTaken)
                            System.Threading.Monitor.Exit(m_osciData);
                    }
                }
                catch (Exception ex)
                {
                    m_logger.Publish(ex);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
                }
            }
        #endregion

        #region Report

            /// <summary>
            /// Called in the context of a user selecting to print a report for a BC600 test set type PBT3.
            /// </summary>
            protected override void ShowPBT3Report()
            {
                // Without data there is nothing to print.
                if (m_osciData == null)
                    return;

                using (PrintReportForm reportScreen = new PrintReportForm(Translation.OscivwReportScreenTitle))
                {
                    // Open...
                    if (reportScreen != null)
                    {
                        // Get report file path
                        string reportRLDC = System.IO.Path.Combine(TorsaZoConfiguration.ReportsRootPath, OSCILLOSCOPE_REPORT);

                        OscilloscopeReportData oscilloscopeReportData = new OscilloscopeReportData();

                        Boolean cursorPosition1 = osciStation.TimeCursorsVisible;
                        Boolean cursorPosition2 = osciStation.TimeCursorsVisible;

                        // Export chart as image...
                        Image osciImage = osciStation.GetCurrentImageForReport();
                        using (MemoryStream ms = new MemoryStream())
                        {
                            // Save as .png will have a problem with 2nd machine, that clr must be installed...
                            osciImage.Save(ms, ImageFormat.Jpeg);

                            // Save image as array of bytes...
                            oscilloscopeReportData.OscilloscopeImg = ms.ToArray();
                        }

                        // Release image
                        osciImage.Dispose();

                        // Station and measuring point come from the combo boxes here, while
                        // GetOsciReportData takes them from the file.
                        oscilloscopeReportData.StationName = cmbAddress.Text;
                        oscilloscopeReportData.MeasurementPointDesignation = tsCmbMeasuringPoint.Text;
                        oscilloscopeReportData.TimeStamp = GetTimeStampToDisplay(m_osciData.Timestamp);
                        // Cursor positions are printed as they are. GetOsciReportData prints their
                        // distance from TSPInNS instead.
                        oscilloscopeReportData.Cursor1Position = cursorPosition1 == false ? "-" : string.Format("{0} ns", (int)(osciStation.TimeCursor1Position));
                        oscilloscopeReportData.Cursor2Position = cursorPosition2 == false ? "-" : string.Format("{0} ns", (int)(osciStation.TimeCursor2Position));
                        oscilloscopeReportData.UsedSettings = osciStation.UsedSettings;

                        // Create data source for command
                        List<DataSourceInfo> reportDataSource = new List<DataSourceInfo>();
                        reportDataSource.Add(new DataSourceInfo(OSCI_REPORT_DATASET, new OscilloscopeReportData[] { oscilloscopeReportData }));

                        ReportInfoOscilloscope reportInfo;
                        IToolInfo toolInfo = this.DocumentInfo as IToolInfo;
                        // Device views pass the tool and file views pass the file to the report
                        // header.
                        if (toolInfo != null)
                        {
                            reportInfo = new ReportInfoOscilloscope(toolInfo.Tool, null, Translation.OscivwReportHeaderTitle);
                        }
                        else
                        {
                            reportInfo = new ReportInfoOscilloscope(null, this.m_file, Translation.OscivwReportHeaderTitle);
                        }

                        //// Create report settings
                        ReportDataSettings reportSettings = new ReportDataSettings(reportDataSource, reportInfo, TorsaZo.Resources.Translation.ResourceManager);

                        // Refresh display
                        reportScreen.RefreshReportExtended(reportRLDC, reportSettings, ZoomMode.PageWidth, DisplayMode.PrintLayout);
                        // The dialog is modal, and the report form is disposed when the using
                        // block ends.
                        reportScreen.ShowDialog();
                    }
                }
            }
        #endregion

        #region Recorder Events
            /// <summary>
            /// Called when the source list of stations (e.g. devices addresses known on the network) changes.
            /// </summary>
            protected override void OnStationsListChanged()
            {
                base.OnStationsListChanged();

                // Update GUI
                this.UpdateAddressComboBox();
            }

            /// <summary>
            /// Called when the list of measurement points changes (e.g. an instrument is attached/removed).
            /// </summary>
            protected override void OnMesPointsListChanged()
            {
                base.OnMesPointsListChanged();

                // Add necessary oscilloscope data to measurement point
                foreach (MeasuringPointInformation measPoint in m_recorderChannel.MeasPointList)
                {
                    // Each measuring point id gets one OsciData, created once. Existing entries
                    // keep their data when the list changes.
                    if (!m_measOsciData.ContainsKey(measPoint.Id))
                    {
                        m_measOsciData.Add(measPoint.Id, new OsciData());
                    }
                }
            }

            /// <summary>
            /// Called when the selected measurement point has changed.
            /// </summary>
            protected override void OnCurrentMesPointChanged()
            {                
                // Switching measuring points is ignored while the channel runs, so m_osciData
                // keeps pointing to the running point's data.
                if (!m_recorderChannel.IsRunning)
                {
                    base.OnCurrentMesPointChanged();

                    // Get measure point oscilloscope data
                    if (m_measOsciData.ContainsKey(m_recorderChannel.CurrentMeasPoint.Id))
                    {
                        // m_osciData now refers to the stored object of this point, so later
                        // captures fill that point's entry.
                        m_osciData = m_measOsciData[m_recorderChannel.CurrentMeasPoint.Id];
                        m_osciData.MeasPointDesignation = tsCmbMeasuringPoint.Text;

                        switch (m_osciData.OsciParam.Mode)
                        {
                            case OsciMode.OM_1Chan:
                                // A point without data for its mode shows an empty screen instead
                                // of the previous point's waves.
                                if (m_osciData.Data == null)
                                {
                                    osciStation.ClearWavesData();
                                }
                                break;

                            case OsciMode.OM_2Chan:
                                if (m_osciData.DataChan1 == null || m_osciData.DataChan2 == null)
                                {
                                    osciStation.ClearWavesData();
                                }
                                break;
                        }   
                    }

                    this.RefreshOscilloscopeDisplay();
                }
            }
        #endregion

        #region Windows Forms Designer generated code

            /// <summary>
            /// Ignore the font type used by OS and use the default configured by Microsoft .NET Framework.
            /// </summary>
            protected override void SystemFontChanged()
            {
                // Nothing to do here.
                // This will ignore OS font so that it is always Microsoft Sans Serif 8.25pt or whatever default .NET font is set.
            }

            /// <summary>
            /// Updated filter combo box.
            /// </summary>
            private void UpdateAddressComboBox()
            {
                // Check if disposed
                if (cmbAddress.IsDisposed)
                {
                    return;
                }

                try
                {
                    cmbAddress.BeginUpdate();
                    // Detached while the list is rebuilt, so clearing and reselecting do not call
                    // ResetOsciParam for each intermediate selection.
                    cmbAddress.SelectedIndexChanged -= this.cmbAddress_SelectedIndexChanged;

                    // Clear content
                    cmbAddress.Items.Clear();

                    // Update filter items
                    if (m_stationInformationList != null)
                    {
                        foreach (StationInformation item in m_stationInformationList)
                        {
                            cmbAddress.Items.Add(item);
                        }

                        // Select first entry only if there are entries
                        cmbAddress.SelectedIndex = (cmbAddress.Items.Count > 0) ? 0 : -1;

                        // With no entries the leftover text is cleared so no stale station is
                        // shown.
                        if (cmbAddress.SelectedIndex == -1)
                        {
                            cmbAddress.Text = string.Empty;
                            cmbAddress.Invalidate();
                        }
                    }
                    
                    cmbAddress.SelectedIndexChanged += this.cmbAddress_SelectedIndexChanged;
                    cmbAddress.EndUpdate();

                    // The master entry is then removed or restored to match the simulator state.
                    if (m_recorderChannel != null)
                    {
                        // Remove/add the master information from/to the list
                        MasterSimulatorRunning((m_recorderChannel.RunningMeasurement & RunningMeasurement.MasterSimulator) == RunningMeasurement.MasterSimulator);
                    }
                }
                catch (Exception ex)
                {
                    m_logger.Publish(ex);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
                }
            }

            /// <summary>
            /// Gets the oscilloscope start param.
            /// </summary>
            /// <returns>Returns the oscilloscope start parameters (StartOsciParam).</returns>
            private StartOsciParam GetOsciStartParam()
            {
                // This needs a channel with a current measuring point. It is evaluated outside the
                // try, so a failure here reaches the caller's handler.
                StartOsciParam retValue = new StartOsciParam(m_recorderChannel.CurrentMeasPoint.Id);

                try
                {
                    // This is the same lock object as in RefreshDataFromRecorder, so parameters
                    // are not read while incoming data is being written.
                    lock (m_osciData)
                    {
                        // Set oscilloscope mode
                        retValue.OsciParam.Mode = this.radOneWave.Checked ? OsciMode.OM_1Chan : OsciMode.OM_2Chan;

                        // This has a side effect on the display even when null is returned further
                        // down.
                        this.osciStation.IsNotActiveTrigger = this.radNotActive.Checked;

                        // Set time window interval for capturing
                        retValue.OsciParam.TimeInterval = this.osciStation.GetSelectedWindowTimeInterval();

                        // Calculate position of the trigger for capturing values
                        float triggerPosition = osciStation.GetTriggerPosition();

                        // Set trigger mode of the oscilloscope
                        retValue.OsciParam.TriggerMode = OsciTriggerMode.OTM_None;

                        if (this.radAddress.Checked)
                        {
                            StationInformation station = cmbAddress.SelectedItem as StationInformation;
                            if (station == null || !station.Address.HasValue)
                            {
                                // With the address trigger and no usable station there are no
                                // parameters to send. Every caller checks for null and then sends
                                // nothing.
                                return null;
                            }

                            retValue.OsciParam.TriggerMode = OsciTriggerMode.OTM_Address;
                            // Only entries with an address get here, and the address is narrowed
                            // to a byte.
                            retValue.OsciParam.TriggerOpts.Address.DevAddress = (byte)station.Address.Value;
                            // The cast drops the fractional part of the position, so 1023.7
                            // becomes 1023.
                            retValue.OsciParam.TriggerOpts.Address.TriggerPos = (ushort)triggerPosition;
                        }
                        else if (this.radVoltageLevel.Checked)
                        {
                            retValue.OsciParam.TriggerMode = OsciTriggerMode.OTM_Voltage;
                            // The input is in volts and the device value in millivolts, so 4.00 V
                            // becomes 4000. UpdateUsedSettings divides by 1000 to show it again as
                            // "4.00".
                            retValue.OsciParam.TriggerOpts.Voltage.VoltLevel1 = (short)(numVoltageLevel.Value * 1000);
                            retValue.OsciParam.TriggerOpts.Voltage.VoltLevel2 = 0;
                            retValue.OsciParam.TriggerOpts.Voltage.Positive = 1;
                            retValue.OsciParam.TriggerOpts.Voltage.TriggerPos = (ushort)triggerPosition;
                        }
                        else if (this.radExternal.Checked)
                        {
                            retValue.OsciParam.TriggerMode = OsciTriggerMode.OTM_External;
                            retValue.OsciParam.TriggerOpts.ExtTrigger.MinLen = 0;
                            retValue.OsciParam.TriggerOpts.ExtTrigger.RisingEdge = true;
                            retValue.OsciParam.TriggerOpts.ExtTrigger.TriggerPos = (ushort)triggerPosition;
                        }
                        else if (this.radError.Checked)
                        {
                            retValue.OsciParam.TriggerMode = OsciTriggerMode.OTM_ErrFrame;
                            retValue.OsciParam.TriggerOpts.FrameErr.TriggerPos = (ushort)triggerPosition;
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_logger.Publish(ex);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);

                    return null;
                }

                return retValue;
            }

            /// <summary>
            /// Resets the baudrate.
            /// </summary>
            private void ResetOsciParam()
            {
                try
                {
                    if (DocumentInfo is IToolInfo)
                    {
                        // Parameters are resent only for a live device view while an oscilloscope
                        // measurement runs. In file views and when stopped this does nothing, so
                        // every control handler can call it.
                        if (m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Osci))
                        {
                            StartOsciParam osciStartParam = GetOsciStartParam();
                            if (osciStartParam != null)
                            {
                                // On hold the shown waves are kept. Otherwise the display and the
                                // buffer are both emptied before the new parameters take effect.
                                if (!tsBtnHold.Checked)
                                {
                                    osciStation.ClearWavesData();
                                    m_osciData.ClearWavesData();
                                }

                                // This is the same lock object as in RefreshDataFromRecorder.
                                lock (m_osciData)
                                {
                                    ((IRecorderStationStatistics)m_recorderChannel).SetOsciParam(osciStartParam);
                                }
                            }
                        }
                    }
                }
                catch (RecorderChannelException rcex)
                {
                    m_logger.Publish(rcex);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgRecorderChannelExFormat(rcex.Message));
                }
                catch (Exception ex)
                {
                    m_logger.Publish(ex);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
                }
            }
        #endregion

        #region Local help functions 
            /// <summary>
            /// This function can be called to save the file with a new filename.
            /// </summary>
            /// <param name="fileName">Name of the file.</param>
            /// <param name="initialDirectory">The initial directory.</param>
            /// <returns>Returns the path name of the selected file; otherwise null is returned.</returns>
            private string SaveAs(string fileName, string initialDirectory)
            {
                string directory = string.Empty;

                // Without a configured extension no dialog is shown.
                if (OSCI_FILE_EXTENSION == null)
                    return null;

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                try
                {
                    saveFileDialog.AddExtension = true;
                    saveFileDialog.CheckFileExists = false;
                    saveFileDialog.DefaultExt = OSCI_FILE_EXTENSION.value;
                    saveFileDialog.OverwritePrompt = true;
                    saveFileDialog.RestoreDirectory = true;
                    saveFileDialog.ValidateNames = true;
                    saveFileDialog.Filter = Translation.StgOsciDefaultFiltering;
                    saveFileDialog.InitialDirectory = initialDirectory;
                    saveFileDialog.FileName = fileName;

                    if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Stays empty when the dialog is cancelled.
                        directory = saveFileDialog.FileName;
                    }
                }
                finally
                {
                    if (saveFileDialog != null)
                    {
                        saveFileDialog.Dispose();
                    }

                    saveFileDialog = null;

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }

                return directory;
            }

            /// <summary>
            /// Converts the selected sampling rate of type float to the enumeration value as defined by the recorder.
            /// </summary>
            /// <param name="samplingRate">The sampling rate selected as float value.</param>
            /// <returns>Returns the enumeration value of the recorder as OsciSamplingRate.</returns>
            private OsciSamplingRate ConvertSamplingRateToEnum(float samplingRate)
            {
                // Rates without a case stay SR_Auto. This maps back to 0 and so to no
                // settings text.
                OsciSamplingRate ret = OsciSamplingRate.SR_Auto;

                switch ((uint)samplingRate)
                {
                    case (uint)SAMPLING_RATE_AUTO_BOTH:
                        ret = OsciSamplingRate.SR_384MHz;
                        break;

                    case (uint)SAMPLING_RATE_AUTO_AB:
                        ret = OsciSamplingRate.SR_192MHz;
                        break;

                    case 96000000:
                        ret = OsciSamplingRate.SR_96MHz;
                        break;

                    case 48000000:
                        ret = OsciSamplingRate.SR_48MHz;
                        break;

                    case 24000000:
                        ret = OsciSamplingRate.SR_24MHz;
                        break;

                    case 12000000:
                        ret = OsciSamplingRate.SR_12MHz;
                        break;

                    case 6000000:
                        ret = OsciSamplingRate.SR_6MHz;
                        break;

                    case 3000000:
                        ret = OsciSamplingRate.SR_3MHz;
                        break;

                    case 1500000:
                        ret = OsciSamplingRate.SR_1_5MHz;
                        break;

                    case 750000:
                        ret = OsciSamplingRate.SR_750KHz;
                        break;

                    case 375000:
                        ret = OsciSamplingRate.SR_375KHz;
                        break;

                    case 187500:
                        ret = OsciSamplingRate.SR_187KHz;
                        break;

                    case 93750:
                        ret = OsciSamplingRate.SR_93KHz;
                        break;

                    case 46875:
                        ret = OsciSamplingRate.SR_46KHz;
                        break;

                    case 23437:
                        ret = OsciSamplingRate.SR_23KHz;
                        break;

                    case 11718:
                        ret = OsciSamplingRate.SR_11KHz;
                        break;
                }

                return ret;
            }

            /// <summary>
            /// Converts the selected sampling rate of type OsciSamplingRate to the float value.
            /// </summary>
            /// <param name="samplingRate">The sampling rate selected as enumeration value.</param>
            /// <returns>Returns the sampling rate value as float.</returns>
            private float ConvertSamplingRateEnumToFloat(OsciSamplingRate samplingRate)
            {
                // Any enum value without a case gives 0, which callers treat as unknown.
                float ret = 0;

                switch (samplingRate)
                {
                    case OsciSamplingRate.SR_384MHz:
                        ret = SAMPLING_RATE_AUTO_BOTH;
                        break;

                    case OsciSamplingRate.SR_192MHz:
                        ret = SAMPLING_RATE_AUTO_AB;
                        break;

                    case OsciSamplingRate.SR_96MHz:
                        ret = 96000000;
                        break;

                    case OsciSamplingRate.SR_48MHz:
                        ret = 48000000;
                        break;

                    case OsciSamplingRate.SR_24MHz:
                        ret = 24000000;
                        break;

                    case OsciSamplingRate.SR_12MHz:
                        ret = 12000000;
                        break;

                    case OsciSamplingRate.SR_6MHz:
                        ret = 6000000;
                        break;

                    case OsciSamplingRate.SR_3MHz:
                        ret = 3000000;
                        break;

                    case OsciSamplingRate.SR_1_5MHz:
                        ret = 1500000;
                        break;

                    case OsciSamplingRate.SR_750KHz:
                        ret = 750000;
                        break;

                    case OsciSamplingRate.SR_375KHz:
                        ret = 375000;
                        break;

                    case OsciSamplingRate.SR_187KHz:
                        ret = 187500;
                        break;

                    case OsciSamplingRate.SR_93KHz:
                        ret = 93750;
                        break;

                    case OsciSamplingRate.SR_46KHz:
                        ret = 46875;
                        break;

                    case OsciSamplingRate.SR_23KHz:
                        // These values are the same literals as the keys in m_hertzRates, so the
                        // dictionary lookup matches exactly.
                        ret = 23437.5f;
                        break;

                    case OsciSamplingRate.SR_11KHz:
                        ret = 11718.75f;
                        break;
                }

                return ret;
            }

            /// <summary>
            /// Gets the position of used trigger point.
            /// </summary>
            /// <returns>
            /// The position of the trigger point in samples.
            /// </returns>
            private ushort GetUsedTriggerPos()
            {
                // NotActive keeps 0.
                ushort triggerPos = 0;
                switch (m_osciData.OsciParam.TriggerMode)
                {
                    case OsciTriggerMode.OTM_Address:
                        triggerPos = m_osciData.OsciParam.TriggerOpts.Address.TriggerPos;
                        break;

                    case OsciTriggerMode.OTM_Voltage:
                        triggerPos = m_osciData.OsciParam.TriggerOpts.Voltage.TriggerPos;
                        break;

                    case OsciTriggerMode.OTM_External:
                        triggerPos = m_osciData.OsciParam.TriggerOpts.ExtTrigger.TriggerPos;
                        break;

                    case OsciTriggerMode.OTM_ErrFrame:
                        triggerPos = m_osciData.OsciParam.TriggerOpts.FrameErr.TriggerPos;
                        break;
                }

                return triggerPos;
            }

            /// <summary>
            /// Refreshes the oscilloscope display.
            /// </summary>
            private void RefreshOscilloscopeDisplay()
            {
                if (m_osciData != null && m_osciData.OsciParam != null)
                {
                    ushort triggerPosition = GetUsedTriggerPos();

                    // Check for osciMode...
                    bool isRefreshed = false;
                    if (radOneWave.Checked)
                    {
                        // IsWaveNew is queried before the data is handed over with ResetWavesData.
                        isRefreshed = osciStation.IsWaveNew(OsciModeType.OM_1Chan);

                        osciStation.ResetWavesData(m_osciData.Data);
                    }
                    else
                    {
                        isRefreshed = osciStation.IsWaveNew(OsciModeType.OM_2Chan);

                        osciStation.ResetWavesData(m_osciData.DataChan1, m_osciData.DataChan2);
                    }

                    if (isRefreshed && m_osciCenterWave)
                    {
                        // Centring happens only once per trigger or mode change, on the first new
                        // wave.
                        m_osciCenterWave = false;

                        // Then switch to center wave position as first time auto call...
                        osciStation.CenterWaveOnVoltage();
                    }

                    // Show time-stamp...
                    osciStation.TimeStamp = GetTimeStampToDisplay(m_osciData.Timestamp);

                    // Show configured oscilloscope trigger...
                    UpdateUsedSettings();
                }
                else
                {
                    osciStation.ResetWavesData();
                    osciStation.TimeStamp = string.Empty;
                }

                // Saving is possible only in these exact running states and only for recorder
                // data.
                tsBtnMainSaveNetworkState.Enabled = (m_recorderChannel != null && (m_recorderChannel.RunningMeasurement == RunningMeasurement.SignalQuality || m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator || m_recorderChannel.RunningMeasurement == RunningMeasurement.None));
                tsBtnMainSaveNetworkState.Enabled &= (m_osciData != null && m_isRecorderData) ? true : false;
            }

            /// <summary>
            /// Gets the last sampling time as string.
            /// </summary>
            /// <param name="diagTimeStamp">The diagnosis time stamp.</param>
            /// <returns>As string formatted time and date string.</returns>
            private string GetTimeStampToDisplay(DiagTimeStamp diagTimeStamp)
            {
                try
                {
                    // A device view uses the device's start reference, a file view the file's
                    // start time.
                    base.m_dateTimeFormatter.StartDate = (this.m_recorderChannel != null) ? this.m_recorderChannel.GetBC6x0StartTimeReference() : m_osciData.StartTime;

                    if (m_dateTimeFormatter != null && m_dateTimeFormatter.StartDate != DateTime.MinValue)
                    {
                        // The result has the form "HH:mm:ss.fff", for example 14:03:07.250.
                        return this.m_dateTimeFormatter.Format(diagTimeStamp.Seconds, diagTimeStamp.NanoSeconds, "HH:mm:ss.fff");
                    }
                    else
                    {
                        // "-" is shown when there is no start reference.
                        return "-";
                    }
                }
                catch (Exception ex)
                {
                    m_logger.Publish(ex);
                }

                // An empty string is returned after a logged error.
                return string.Empty;
            }

            /// <summary>
            /// Loads the given *.osc file.
            /// </summary>
            /// <param name="fileName">Name of the file.</param>
            protected void LoadOsciData(string fileName)
            {
                // Load file
                m_osciData = OsciFileReader.ReadFile(fileName);

                // Show data in oscilloscope window...
                ShowOsciData();

                // Module is not in recorder mode
                m_isRecorderData = false;

                // Buttons are updated after the flag, since saving depends on it.
                this.SetButtonState();
            }

            /// <summary>
            /// Shows the data in the viewer.
            /// </summary>
            private void ShowOsciData()
            {
                // The display is cleared first, so a null m_osciData leaves it empty.
                this.osciStation.ClearWavesData();

                if (m_osciData != null)
                {
                    // Setting the value raises numVoltageLevel_ValueChanged. The value must lie
                    // within the control's minimum and maximum, or NumericUpDown throws.
                    numVoltageLevel.Value = Convert.ToDecimal(m_osciData.VoltageTriggerValue);

                    osciStation.Baudrate = m_osciData.NetworkBaudrate;
                    
                    // The point count comes from the file, not from the length of the data arrays.
                    osciStation.SetMaxOsciPoints(m_osciData.MaxOsciPoints);

                    // Set trigger mode...
                    switch (m_osciData.OsciParam.TriggerMode)
                    {
                        // Checking a radio runs its CheckedChanged handler, which updates the
                        // label and enabling and calls ResetOsciParam.
                        case OsciTriggerMode.OTM_None:
                            radNotActive.Checked = true;
                            break;
                        case OsciTriggerMode.OTM_Address:
                            radAddress.Checked = true;
                            break;
                        case OsciTriggerMode.OTM_Voltage:
                            radVoltageLevel.Checked = true;
                            break;
                        case OsciTriggerMode.OTM_External:
                            radExternal.Checked = true;
                            break;
                        case OsciTriggerMode.OTM_ErrFrame:
                            radError.Checked = true;
                            break;
                    }

                    // A file without a sampling rate (0) falls back to the A-B automatic value.
                    // Stored values are in MHz, so 96 becomes 96000000.
                    float samplingRate = SAMPLING_RATE_AUTO_AB;

                    if (m_osciData.SamplingRate != 0)
                    {
                        samplingRate = m_osciData.SamplingRate * MHZ_MULTIPLIER;
                    }

                    // Files of version "1.0", and the case grouped with it, get estimated timing.
                    // "2.10" restores the full view state. Any other version only gets the common
                    // steps after the switch.
                    switch (m_osciData.Version)
                    {
                        default:
                            break;
                        
                        /* To reconstruct wave correctly (compatibility with old osc-files 
                         * which do not contain all needed information.
                         * In case, f_sampling is the same for all evaluated mugs, positions 
                         * of cursor won't be handled above, already. Further to this, time triggers
                         * of all mugs will be at x-line as well.
                         */
                        case "":
                        case "1.0":

                            // Force voltage offset to be zero...
                            osciStation.VoltageZoom = 0;
                            // The enum is derived from the file's MHz value, so UpdateUsedSettings
                            // can find the rate label.
                            m_osciData.OsciParam.SamplingRate = ConvertSamplingRateToEnum(samplingRate);
                            // Wave timing is rebuilt from sampling rate, point count and trigger
                            // index.
                            osciStation.RestoreEstimatedWaveTime(samplingRate, m_osciData.MaxOsciPoints, m_osciData.TriggerPos);

                            // Set cursor position if visible on both cursors...
                            if (m_osciData.CourserPosition1 > 0 || m_osciData.CourserPosition2 > 0)
                            {
                                // Cursors are shown when either stored position is above 0.
                                this.osciStation.TimeCursorsVisible = true;
                                this.osciStation.TimeCursor1Index = m_osciData.CourserPosition1;
                                this.osciStation.TimeCursor2Index = m_osciData.CourserPosition2;
                            }

                            break;

                        case "2.10":

                            // Force voltage offset to be zero...
                            osciStation.VoltageZoom = 0;
                            osciStation.VoltageTriggerValue = m_osciData.VoltageTriggerValue;
                            osciStation.VoltageCursorsVisible = m_osciData.VoltageCursorsVisible;
                            osciStation.VoltageCursor1Value = m_osciData.VoltageCursor1Value;
                            osciStation.VoltageCursor2Value = m_osciData.VoltageCursor2Value;

                            osciStation.TimeZoom = m_osciData.TimeZoom;
                            osciStation.TimeCursorsVisible = m_osciData.TimeCursorsVisible;
                            m_osciData.OsciParam.SamplingRate = ConvertSamplingRateToEnum(samplingRate);
                            osciStation.RestoreWaveTime(samplingRate, m_osciData.TotalTimeInterval, m_osciData.TimeTriggerPosition);
                            // VoltageZoom is 0 while the wave is centred and gets the stored value
                            // just after. Keep this order.
                            osciStation.CenterWaveOnVoltage();

                            // Set scroll positions...
                            osciStation.VoltageZoom = m_osciData.VoltageZoom;

                            // Set cursors...
                            osciStation.TimeCursor1Position = m_osciData.TimeCursor1Position;
                            osciStation.TimeCursor2Position = m_osciData.TimeCursor2Position;
                            // The view layout is switched to the mode stored in the file.
                            this.OsciModeChanged(m_osciData);
                            break;
                    }

                    // Switch mode
                    switch (m_osciData.OsciParam.Mode)
                    {
                        case OsciMode.OM_1Chan:
                            osciStation.ResetWavesData(m_osciData.Data);
                            radOneWave.Checked = true;
                            break;

                        case OsciMode.OM_2Chan:
                            osciStation.ResetWavesData(m_osciData.DataChan1, m_osciData.DataChan2);
                            radTwoWaves.Checked = true;
                            break;
                    }

                    osciStation.CenterWaveOnVoltage();

                    // Show used settings...
                    this.UpdateUsedSettings();

                    // Show timestamp...
                    osciStation.TimeStamp = GetTimeStampToDisplay(m_osciData.Timestamp);

                    // A file's station is added only when no stations are known, so it is not
                    // mixed into a device's list.
                    if (!string.IsNullOrEmpty(m_osciData.StationName) && m_stationInformationList.Count == 0)
                    {
                        m_stationInformationList.Add(new StationInformation((ushort)m_osciData.SourceAddress, m_osciData.StationName, 0.0f));

                        // Update GUI
                        this.UpdateAddressComboBox();
                    }
                }
            }

            /// <summary>
            /// Updates the used settings text of the oscilloscope view.
            /// This functions is called after loading a OSC file and during a measurements if a value has changed.
            /// </summary>
            private void UpdateUsedSettings()
            {
                // Only if module is loaded can be displayed...
                if ((this.IsHandleCreated && m_osciData != null) || this.DocumentInfo == null)
                {
                    // Device views take the current network baudrate before the ratio below is
                    // computed.
                    if (this.DocumentInfo is IToolInfo)
                    {
                        osciStation.Baudrate = this.GetNetworkBaudrate();
                    }

                    if (m_hertzRates.Count > 0)
                    {
                        float samplingRate = this.ConvertSamplingRateEnumToFloat(m_osciData.OsciParam.SamplingRate);
                        bool isFound = false;
                        
                        // Text is built only for rates with a label in m_hertzRates. Otherwise the
                        // previous text stays.
                        if (m_hertzRates.ContainsKey(samplingRate))
                        {
                            isFound = true;
                        }

                        if (samplingRate > 0 && isFound)
                        {
                            ushort usedTriggerPos = this.GetUsedTriggerPos();

                            switch (this.m_osciData.OsciParam.TriggerMode)
                            {
                                case OsciTriggerMode.OTM_None:
                                    // The third value is sampling rate over baudrate: 12000000 Hz
                                    // at 1500000 baud gives 8. A baudrate of 0 shows 0 instead of
                                    // dividing.
                                    osciStation.UsedSettings = Translation.OscivwUsedSettingsLblNoneFormat(m_osciData.OsciParam.Mode == OsciMode.OM_1Chan ? this.radOneWave.Text : this.radTwoWaves.Text, m_hertzRates[samplingRate], osciStation.Baudrate != 0 ? (samplingRate / osciStation.Baudrate) : 0);
                                    break;

                                case OsciTriggerMode.OTM_Address:
                                    osciStation.UsedSettings = Translation.OscivwUsedSettingsAddressLblFormat(m_osciData.OsciParam.Mode == OsciMode.OM_1Chan ? this.radOneWave.Text : this.radTwoWaves.Text, m_hertzRates[samplingRate], osciStation.Baudrate != 0 ? (samplingRate / osciStation.Baudrate) : 0, m_osciData.OsciParam.TriggerOpts.Address.DevAddress, usedTriggerPos);
                                    break;

                                case OsciTriggerMode.OTM_Voltage:
                                    // Millivolts are shown as volts with two decimals: 4000
                                    // becomes "4.00".
                                    osciStation.UsedSettings = Translation.OscivwUsedSettingsVoltageLblFormat(m_osciData.OsciParam.Mode == OsciMode.OM_1Chan ? this.radOneWave.Text : this.radTwoWaves.Text, m_hertzRates[samplingRate], osciStation.Baudrate != 0 ? (samplingRate / osciStation.Baudrate) : 0, string.Format("{0:F2}", (m_osciData.OsciParam.TriggerOpts.Voltage.VoltLevel1 / 1000f)), usedTriggerPos);
                                    break;

                                case OsciTriggerMode.OTM_External:
                                    osciStation.UsedSettings = Translation.OscivwUsedSettingsExternalLblFormat(m_osciData.OsciParam.Mode == OsciMode.OM_1Chan ? this.radOneWave.Text : this.radTwoWaves.Text, m_hertzRates[samplingRate], osciStation.Baudrate != 0 ? (samplingRate / osciStation.Baudrate) : 0, usedTriggerPos);
                                    break;

                                case OsciTriggerMode.OTM_ErrFrame:
                                    osciStation.UsedSettings = Translation.OscivwUsedSettingsErrorLblFormat(m_osciData.OsciParam.Mode == OsciMode.OM_1Chan ? this.radOneWave.Text : this.radTwoWaves.Text , m_hertzRates[samplingRate], osciStation.Baudrate != 0 ? (samplingRate / osciStation.Baudrate) : 0, usedTriggerPos);
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    // This is reached before the handle exists or without data, when a document is
                    // set.
                    osciStation.UsedSettings = Translation.OscivwUsedSettingsLblEmpty;
                }
            }

            /// <summary>
            /// Gets the network baudrate.
            /// </summary>
            /// <returns>Get the current baudrate selection.</returns>
            private uint GetNetworkBaudrate()
            {
                // Without a channel, or while the baudrate is reported as not detected, the rate
                // already set on the display is kept.
                uint currentSelectedBaudrate = this.osciStation.Baudrate;

                // Check if an module active...
                if (m_recorderChannel != null && m_recorderChannel.NetworkStateData != null && m_recorderChannel.NetworkStateData.Baudrate != TorsaZo.Resources.Translation.NotDetected)
                {
                    currentSelectedBaudrate = m_recorderChannel.NetworkStateData.BaudrateValue;
                }

                return currentSelectedBaudrate;
            }

            /// <summary>
            /// Act like may be a master simulator...
            /// </summary>
            /// <param name="isMasterSimulatorRunning">
            /// if set to <c>true</c> [this instance is master simulator running].
            /// </param>
            private void MasterSimulatorRunning(bool isMasterSimulatorRunning)
            {
                if (isMasterSimulatorRunning == true)
                {
                    // Find master station...
                    StationInformation masterStation = m_stationInformationList.Find(delegate(StationInformation siSearch)
                    {
                        return (siSearch.IsMaster == true);
                    });

                    if (masterStation != null)
                    {
                        this.cmbAddress.BeginUpdate();
                        // Detached while entries are removed and the selection shifted, so these
                        // steps do not call ResetOsciParam.
                        this.cmbAddress.SelectedIndexChanged -= this.cmbAddress_SelectedIndexChanged;

                        StationInformation selectedStation = this.cmbAddress.SelectedItem as StationInformation;
                        if (selectedStation != null && selectedStation.IsMaster)
                        {
                            m_isMasterSelected = true;
                        }

                        StationInformation[] allItems = new StationInformation[cmbAddress.Items.Count];

                        // Remove first all stations but master station from list...
                        cmbAddress.Items.CopyTo(allItems, 0);

                        StationInformation foundMasterSimulator = Array.Find(allItems, delegate(StationInformation siSearch)
                        {
                            return (siSearch.IsMaster == true);
                        });

                        if (foundMasterSimulator != null)
                        {
                            // The master is expected at index 0, because it is re-inserted there
                            // when the simulator stops, so removing it moves every later entry
                            // down by one. Example: with Master, S1, S2 and S2 selected at index
                            // 2, the index becomes 1 and S2 stays selected. If the master itself
                            // was selected, index 0 now selects S1 and m_isMasterSelected
                            // remembers the master. With no selection the master is left in the
                            // list.
                            int sIndex = this.cmbAddress.SelectedIndex;
                            if (sIndex != -1)
                            {
                                if (sIndex != 0)
                                {
                                    --sIndex;
                                }

                                cmbAddress.Items.Remove(foundMasterSimulator);

                                if (cmbAddress.Items.Count > 0)
                                {
                                    cmbAddress.SelectedIndex = sIndex;
                                }
                            }
                        }

                        this.cmbAddress.SelectedIndexChanged += this.cmbAddress_SelectedIndexChanged;
                        this.cmbAddress.EndUpdate();
                    }
                }
                else
                {
                    // Find master station...
                    StationInformation masterStation = m_stationInformationList.Find(delegate(StationInformation siSearch)
                    {
                        return (siSearch.IsMaster == true);
                    });

                    if (masterStation != null)
                    {
                        this.cmbAddress.BeginUpdate();
                        // Detached for the same reason as above while the master is put back.
                        this.cmbAddress.SelectedIndexChanged -= this.cmbAddress_SelectedIndexChanged;

                        int currentStationIndex = this.cmbAddress.SelectedIndex;

                        StationInformation[] allItems = new StationInformation[cmbAddress.Items.Count];

                        // Remove first all stations but master station from list...
                        cmbAddress.Items.CopyTo(allItems, 0);

                        StationInformation foundMasterSimulator = Array.Find(allItems, delegate(StationInformation siSearch)
                        {
                            return (siSearch.IsMaster == true);
                        });

                        if (foundMasterSimulator == null)
                        {
                            // Inserting at the top moves the selected entry down one place, hence
                            // the increment.
                            cmbAddress.Items.Insert(0, masterStation);
                            ++currentStationIndex;
                        }

                        // The master is selected again only if it was selected when the simulator
                        // started. The flag is then cleared for the next cycle.
                        this.cmbAddress.SelectedIndex = (m_isMasterSelected == true) ? 0 : currentStationIndex;
                        m_isMasterSelected = false;

                        this.cmbAddress.SelectedIndexChanged += this.cmbAddress_SelectedIndexChanged;
                        this.cmbAddress.EndUpdate();
                    }
                }
            }
        #endregion

        #region Control events 
            /// <summary>
            /// Handles the SelectedIndexChanged event of the stationsComboBox control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
            private void stationsComboBox_SelectedIndexChanged(object sender, EventArgs e)
            {
                try
                {
                    // Parameters are resent for the newly chosen station only in device views
                    // while the oscilloscope runs.
                    if (DocumentInfo is IToolInfo)
                    {
                        if (m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Osci))
                        {
                            StartOsciParam osciStartParam = GetOsciStartParam();
                            if (osciStartParam != null)
                            {
                                ((IRecorderStationStatistics)m_recorderChannel).SetOsciParam(osciStartParam);
                            }
                        }

                        RefreshOscilloscopeDisplay();
                    }
                }
                catch (RecorderChannelException rcex)
                {
                    m_logger.Publish(rcex);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgRecorderChannelExFormat(rcex.Message));
                }
                catch (Exception ex)
                {
                    m_logger.Publish(ex);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
                }
            }

            /// <summary>
            /// Handles the CheckedChanged event of the tsBtnHold control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
            private void tsBtnHold_CheckedChanged(object sender, EventArgs e)
            {
                // Hold freezes the view. The trigger line and offset are locked and the refresh
                // timer stops until hold is released.
                osciStation.CanMoveTrigger = !tsBtnHold.Checked;

                numTriggerOffset.Enabled = !tsBtnHold.Checked;

                if (tsBtnHold.Checked)
                {
                    timRefreshData.Stop();
                }
                else
                {
                    timRefreshData.Start();
                }

                this.SetButtonState();
            }

            /// <summary>
            /// Handles the Click event of the tsBtnHold control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
            private void tsBtnHold_Click(object sender, EventArgs e)
            {
                // Both controls are toggled. During a measurement each one raises CheckedChanged,
                // so tsBtnHold_CheckedChanged runs twice. It reads only tsBtnHold.Checked, so both
                // runs agree.
                tsBtnHold.Checked = !tsBtnHold.Checked;
                tsMenuItemHold.Checked = !tsMenuItemHold.Checked;
            }
          

            /// <summary>
            /// Handles the ValueChanged event of the numTriggerOffset control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
            private void numTriggerOffset_ValueChanged(object sender, EventArgs e)
            {
                // File views have no channel, so the offset is not applied there.
                if (m_recorderChannel == null)
                {
                    return;
                }

                try
                {
                    // Detached while the line is moved, so the control's change event does not
                    // write the percentage back into numTriggerOffset and re-enter this handler.
                    osciStation.TriggerLinePositionChanged -= this.osciStation_TriggerLinePositionChanged;
                    osciStation.TriggerLinePercentage = (float)numTriggerOffset.Value;
                    osciStation.TriggerLinePositionChanged += this.osciStation_TriggerLinePositionChanged;

                    if (m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Osci))
                    {
                        StartOsciParam osciStartParam = GetOsciStartParam();
                        if (osciStartParam != null)
                        {
                            ((IRecorderStationStatistics)m_recorderChannel).SetOsciParam(osciStartParam);
                            // The buffered waves are dropped after the new position is sent.
                            osciStation.ResetWavesData();
                        }
                    }
                }
                catch (RecorderChannelException rcex)
                {
                    m_logger.Publish(rcex);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgRecorderChannelExFormat(rcex.Message));
                }
                catch (Exception ex)
                {
                    m_logger.Publish(ex);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
                }
            }

            /// <summary>
            /// Handles the TriggerLinePositionChanged event of the osciStation control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
            private void osciStation_TriggerLinePositionChanged(object sender, EventArgs e)
            {
                try
                {
                    // Detached so writing the percentage does not run
                    // numTriggerOffset_ValueChanged and move the line again. ResetOsciParam below
                    // sends the new position instead.
                    this.numTriggerOffset.ValueChanged -= this.numTriggerOffset_ValueChanged;
                    this.numTriggerOffset.Value = Convert.ToDecimal(this.osciStation.TriggerLinePercentage);
                    this.numTriggerOffset.ValueChanged += this.numTriggerOffset_ValueChanged;

                    this.ResetOsciParam();
                }
                catch
                { 
                }
            }

            /// <summary>
            /// Handles the TriggerLevelChanged event of the osciStation control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
            private void osciStation_TriggerLevelChanged(object sender, EventArgs e)
            {
                try
                {
                    // Detached so the value written here does not run numVoltageLevel_ValueChanged
                    // and write it back into the control. ResetOsciParam below sends the level.
                    this.numVoltageLevel.ValueChanged -= this.numVoltageLevel_ValueChanged;
                    this.numVoltageLevel.Value = Convert.ToDecimal(this.osciStation.VoltageTriggerValue);
                    this.numVoltageLevel.ValueChanged += this.numVoltageLevel_ValueChanged;

                    this.ResetOsciParam();
                }
                catch
                { 
                }
            }

            /// <summary>
            /// Handles the TimeScaleChanged event of the osciStation control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
            private void osciStation_TimeScaleChanged(object sender, EventArgs e)
            {
                ResetOsciParam();
            }

            /// <summary>
            /// Handles the CheckedChanged event of the radOneWave control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
            private void radOneWave_CheckedChanged(object sender, EventArgs e)
            {
                // ResetOsciParam reads radOneWave.Checked, so it sends the new mode. radTwoWaves
                // has no handler of its own and reaches this one when the group changes.
                ResetOsciParam();

                // Trigger reaction of oscilloscope mode after returning: A-B or A-GND/B-GND before finishing setting parameter
                m_osciModeReceived = false;

                // The mode is recorded after sending. Together with the cleared flag above,
                // RefreshDataFromRecorder waits for data in this mode.
                m_osciMode = this.radOneWave.Checked ? OsciMode.OM_1Chan : OsciMode.OM_2Chan;
                m_osciCenterWave = true;
            }

            /// <summary>
            /// Viaws the mode changed.
            /// </summary>
            /// <param name="osciData">The oscilloscope data.</param>
            private void OsciModeChanged(OsciData osciData)
            {
                if (osciData != null && osciData.OsciParam != null)
                {
                    // The point count comes from m_osciData's arrays: Data must be set for one
                    // trace, DataChan1 for two.
                    osciStation.SetMaxOsciPoints(osciData.OsciParam.Mode == OsciMode.OM_1Chan ? m_osciData.Data.Length : m_osciData.DataChan1.Length);
                    osciStation.SetOsciMode(osciData.OsciParam.Mode == OsciMode.OM_1Chan ? OsciModeType.OM_1Chan : OsciModeType.OM_2Chan);

                    // Clear wave data if length changed (+recorder channel / online viewer)...
                    if (m_recorderChannel != null && m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Osci))
                    {
                        // While measuring, old waves are dropped so that lengths of different
                        // modes are not mixed.
                        osciStation.ClearWavesData();
                    }
                }
            }

            /// <summary>
            /// Handles the CheckedChanged event of the radNotActive control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
            private void radNotActive_CheckedChanged(object sender, EventArgs e)
            {
                // This runs when the button is checked and when it is unchecked. Only the checked
                // case centres and resends.
                this.lblTriggerDescription.Text = Translation.OscivwNotActiveDescTxt;

                this.cmbAddress.Enabled = false;
                this.osciStation.TimeTriggerVisible = !this.radNotActive.Checked;
                this.numTriggerOffset.Enabled = !this.radNotActive.Checked;

                if (this.radNotActive.Checked)
                {
                    m_osciCenterWave = true;
                    this.tsBtnScanStations.Enabled = false;

                    ResetOsciParam();
                }
            }

            /// <summary>
            /// Handles the CheckedChanged event of the radAddress control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
            private void radAddress_CheckedChanged(object sender, EventArgs e)
            {
                lblTriggerDescription.Text = Translation.OscivwAddressDescTxt;

                cmbAddress.Enabled = true;

                if (radAddress.Checked)
                {
                    m_osciCenterWave = true;
                    // Scanning is offered only while the channel is not running.
                    tsBtnScanStations.Enabled = (m_recorderChannel != null && !m_recorderChannel.IsRunning);

                    ResetOsciParam();
                }
            }

            /// <summary>
            /// Handles the SelectedIndexChanged event of the cmbAddress control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
            private void cmbAddress_SelectedIndexChanged(object sender, EventArgs e)
            {
                // A new station re-centres the next wave.
                m_osciCenterWave = true;
                ResetOsciParam();
            }

            /// <summary>
            /// Handles the CheckedChanged event of the radVoltageLevel control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
            private void radVoltageLevel_CheckedChanged(object sender, EventArgs e)
            {
                lblTriggerDescription.Text = Translation.OscivwVoltageLevelDescTxt;

                cmbAddress.Enabled = false;

                // The voltage cursor and input follow the check state both ways.
                this.osciStation.VoltageTriggerVisible = this.radVoltageLevel.Checked;
                numVoltageLevel.Enabled = this.radVoltageLevel.Checked;

                if (this.radVoltageLevel.Checked)
                {
                    m_osciCenterWave = true;
                    this.tsBtnScanStations.Enabled = false;

                    ResetOsciParam();
                }
            }

            /// <summary>
            /// Handles the CheckedChanged event of the radExternal control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
            private void radExternal_CheckedChanged(object sender, EventArgs e)
            {
                lblTriggerDescription.Text = Translation.OscivwExternalDescTxt;

                cmbAddress.Enabled = false;

                if (radExternal.Checked)
                {
                    tsBtnScanStations.Enabled = false;

                    ResetOsciParam();
                }
            }

            /// <summary>
            /// Handles the CheckedChanged event of the radError control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
            private void radError_CheckedChanged(object sender, EventArgs e)
            {
                lblTriggerDescription.Text = Translation.OscivwErrorDescTxt;

                cmbAddress.Enabled = false;

                if (radError.Checked)
                {
                    tsBtnScanStations.Enabled = false;

                    ResetOsciParam();
                }
            }

            /// <summary>
            /// Handles the ValueChanged event of the numVoltageLevel control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
            private void numVoltageLevel_ValueChanged(object sender, EventArgs e)
            {
                NumericUpDown holder = sender as NumericUpDown;

                if (holder != null)
                {
                    // Only a NumericUpDown sender is handled. The level is given to the display
                    // and then resent.
                    this.osciStation.VoltageTriggerValue = System.Convert.ToDouble(holder.Value);
                    ResetOsciParam();
                }
            }
        #endregion
    }
}
