/*
 * Shows one oscilloscope channel, either live from a recorder channel or from a saved oscilloscope
 * file, and lets the user move the trigger point, hold the display, save the trace and print a
 * report. In live mode, StartOnlineMeasurement sends trigger parameters to the recorder, and each
 * refresh from the base viewer goes through RefreshDataFromRecorder, which fills m_osciData and
 * hands it to RefreshOscilloscopeDisplay. In file mode, OnDocumentInfoChanged and LoadNetworkState
 * both go through LoadOsciData, which replaces m_osciData and marks it as not coming from the
 * recorder. The trigger offset spinner and the plot's trigger marker mirror each other as offset =
 * MAX_SCAN_POINTS − marker index, with the offset never below MIN_TRIGGER_VALUE. A trace is drawn
 * only while its stored trigger position equals the plot's current marker index.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using TorsaZo.Common.Resources;
using TorsaZo.Configuration;
using TorsaZo.Core;
using TorsaZo.Core.Exceptions;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Reports;
using TorsaZo.Core.Viewers;
using TorsaZo.ToolBC600.Viewers.Network;
using TorsaZo.ToolBC600.Reports;
using TorsaZo.Resources;
using Translation = TorsaZo.ToolBC600.Resources.Translation;
using Calrito.Controls;
using TorsaZo.Utils.Helpers;
using TorsaZo.Configuration.Definitions;


namespace TorsaZo.ToolBC600.Viewers
{
    [ViewerLicense(true)]
    public partial class OsciViewerControl : BasePbt3ViewerControl
    {
        /// <summary>
        /// Number of samples in one scan. Both the marker index and the spinner offset are measured
        /// against it, and the default trigger sits at its middle, 8192 / 2 = 4096.
        /// </summary>
        private const int MAX_SCAN_POINTS = 8192;

        /// <summary>
        /// Lowest allowed trigger offset. With 8192 points this caps the marker index at 8192 −
        /// 3000 = 5192.
        /// </summary>
        private const int MIN_TRIGGER_VALUE = 3000;
        /// <summary>
        /// Oscilloscope file extension, read once from configuration. SaveAs returns null while it
        /// is null, so no file can be saved.
        /// </summary>
        private static readonly Extension OSCI_FILE_EXTENSION;

        /// <summary>
        /// Report definition file name. ShowPBT3Report combines it with the configured reports root
        /// path.
        /// </summary>
        private static string OSCILLOSCOPE_REPORT;

        /// <summary>
        /// Trace currently shown, taken from the recorder or from a file. Null means there is
        /// nothing to draw, save or report, and several handlers set it to null to blank the plot.
        /// </summary>
        private OsciData m_osciData;
        /// <summary>
        /// True only while m_osciData holds recorder data. LoadOsciData sets it to false, and the
        /// save buttons stay disabled unless it is true.
        /// </summary>
        private bool m_isRecorderData;

        /// <summary>
        /// Runs before the first instance is built, so the extension is already set when SaveAs or
        /// LoadNetworkState first run.
        /// </summary>
        static OsciViewerControl()
        {
            OSCILLOSCOPE_REPORT = "Oscilloscope.rdlc";

            OSCI_FILE_EXTENSION = TorsaZoConfiguration.Core.GetFileExtension(FileType.OsciFile);
        }

        public OsciViewerControl()
        {
            InitializeComponent();

            // Merges this control's hidden menu into the base viewer's menu. Layout is suspended
            // while the Hold item is inserted under the matching Measurement entry, using the
            // merge actions and index set in the designer, and resumed afterwards.
            msPbt3Viewer.SuspendLayout();
            ToolStripManager.Merge(msOsciViewer, msPbt3Viewer);
            msPbt3Viewer.ResumeLayout(true);

            // Replaces the designer's hidden marker with a visible one at the middle sample, 4096,
            // which is the same as a spinner offset of 4096.
            osciStation.TriggerPositionIsVisible = true;
            osciStation.TriggerPositionIndex = MAX_SCAN_POINTS / 2;
            
            // The limits are set before ValueChanged is hooked below, so if the designer default
            // value is clamped into 3000..8192, numTriggerOffset_ValueChanged does not run.
            numTriggerOffset.Minimum = MIN_TRIGGER_VALUE;
            numTriggerOffset.Maximum = MAX_SCAN_POINTS;

            // The toolbar button and the menu item share one click handler, which flips both
            // Checked states together.
            this.tsBtnHold.Click += tsBtnHold_Click;
            this.tsMenuItemHold.Click += tsBtnHold_Click;
            this.numTriggerOffset.ValueChanged += numTriggerOffset_ValueChanged;
            // Dragging the trigger marker on the plot updates the spinner through this handler.
            this.osciStation.TriggerPositionIndexChanged += osciStation_TriggerPositionIndexChanged;

            // Applies the system menu font size from the start, the same way as when the system
            // font changes later.
            this.SystemFontChanged();
        }

        /// <summary>
        /// Turns a moved marker into a spinner value. Example: index 6000 gives 8192 − 6000 = 2192,
        /// which is below 3000, so the marker is pulled back to 5192 and the spinner gets 3000.
        /// Index 2000 gives an offset of 6192. Setting the spinner then runs
        /// numTriggerOffset_ValueChanged, which writes the index back to the plot.
        /// </summary>
        void osciStation_TriggerPositionIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (MIN_TRIGGER_VALUE > MAX_SCAN_POINTS - osciStation.TriggerPositionIndex)
                {
                    osciStation.TriggerPositionIndex = 5192;
                }
                numTriggerOffset.Value = Math.Max(MIN_TRIGGER_VALUE, MAX_SCAN_POINTS - osciStation.TriggerPositionIndex);
            }
            catch
            {}
        }


        /// <summary>
        /// For a file document, the trace is loaded from that file and each combo box is filled
        /// with the single station and measuring point stored in it. The report and save code later
        /// read these names back from the combos. For any other document the trigger controls are
        /// unlocked instead.
        /// </summary>
        protected override void OnDocumentInfoChanged(EventArgs e)
        {
            base.OnDocumentInfoChanged(e);
            DocumentInfoFile fileDocumentInfo = this.DocumentInfo as DocumentInfoFile;
            if (fileDocumentInfo != null)
            {
                pnlInformation.Enabled = false;
                LoadOsciData(fileDocumentInfo.File.FileInfo.FullName);
                // single station
                this.tsCmbStations.Items.Clear();
                this.tsCmbStations.Items.Add(new StationInformation((ushort)m_osciData.SourceAddress, m_osciData.StationName, 0));
                this.tsCmbStations.SelectedIndex = 0;
                // single measurement point
                this.tsCmbMeasuringPoint.Items.Clear();
                this.tsCmbMeasuringPoint.Items.Add(new MeasuringPointInformation(0, null, m_osciData.MeasPointDesignation));
                this.tsCmbMeasuringPoint.SelectedIndex = 0;
            }
            else
            {
                osciStation.CanMoveTrigger = true;
                numTriggerOffset.Enabled = true;
            }
        }

        /// <summary>
        /// Zoom and x-axis start come from m_osciData, which OnDocumentInfoChanged has already
        /// loaded for a file document. These calls depend on it being set by then.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DocumentInfoFile fileDocumentInfo = this.DocumentInfo as DocumentInfoFile;
            if (fileDocumentInfo != null)
            {
                osciStation.CurrentZoomIndex = m_osciData.ZoomFactor;
                osciStation.XAxisMinValue = m_osciData.XAxisMinValue;
            }
        }

        /// <summary>
        /// Builds start parameters for the current measuring point, using the selected station's
        /// address and the spinner offset (for example 4096) as trigger position. Returns null when
        /// no station or address is selected, or after logging and showing an error when any step
        /// throws.
        /// </summary>
        private StartOsciParam GetOsciStartParam()
        {
            StartOsciParam param = new StartOsciParam(this.m_recorderChannel.CurrentMeasPoint.Id);
            try
            {
                // The stations combo is taken to be the last item of the main toolbar, the same
                // lookup Initialize uses. If that item is not a ToolStripComboBox, the cast gives
                // null and the next line throws into the catch below.
                ToolStripComboBox stationsComboBox = this.tsMainToolbar.Items[this.tsMainToolbar.Items.Count - 1] as ToolStripComboBox;
                StationInformation selectedStation = stationsComboBox.ComboBox.SelectedItem as StationInformation;
                if ((selectedStation == null) || (selectedStation.Address == null))
                {
                    return null;
                }
                param.OsciParam.TriggerOpts.Address.DevAddress = (byte)selectedStation.Address.Value;
                param.OsciParam.TriggerOpts.Address.TriggerPos = (ushort)numTriggerOffset.Value;
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
                return null;
            }
            return param;
        }

        /// <summary>
        /// In a live tool document, a station change sends new trigger parameters to a running
        /// oscilloscope. It also drops the stored trace so data from the previous station is no
        /// longer drawn.
        /// </summary>
        private void stationsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.DocumentInfo is IToolInfo)
                {
                    if (m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Osci))
                    {
                        StartOsciParam oscpParam = this.GetOsciStartParam();
                        if (oscpParam != null)
                        {
                            m_recorderChannel.SetOsciParam(oscpParam);
                        }
                    }

                    m_osciData = null;
                    this.RefreshOscilloscopeDisplay();
                }
            }
            catch (RecorderChannelException recEx)
            {
                m_logger.Publish(recEx, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgRecorderChannelExFormat(recEx.Message));
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
            }
        }

        /// <summary>
        /// Hold freezes the display by stopping the refresh timer and locking both trigger
        /// controls. Releasing Hold restarts the timer and unlocks them. This handler is attached
        /// only between StartOnlineMeasurement and StopOnlineMeasurement.
        /// </summary>
        private void tsBtnHold_CheckedChanged(object sender, EventArgs e)
        {
            if (this.tsBtnHold.Checked)
            {
                timRefreshData.Stop();
                osciStation.CanMoveTrigger = false;
                numTriggerOffset.Enabled = false;
            }
            else
            {
                timRefreshData.Start();
                osciStation.CanMoveTrigger = true;
                numTriggerOffset.Enabled = true;
            }
            SetButtonState();
        }

        /// <summary>
        /// Both Checked states flip, and SetButtonState always clears them together, so they stay
        /// equal. While the run is active, each flip raises tsBtnHold_CheckedChanged. It therefore
        /// runs twice per click, both times reading tsBtnHold.Checked.
        /// </summary>
        private void tsBtnHold_Click(object sender, EventArgs e)
        {
            tsBtnHold.Checked = !tsBtnHold.Checked;
            tsMenuItemHold.Checked = !tsMenuItemHold.Checked;
        }

        /// <summary>
        /// Moves the marker to match the spinner and, while the oscilloscope runs, sends the new
        /// trigger position to the recorder. Example: value 5000 puts the marker at 8192 − 5000 =
        /// 3192. Math.Max keeps the index at or below 5192.
        /// </summary>
        private void numTriggerOffset_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // valid for opened BC files
                if (m_recorderChannel == null)
                {
                    return;
                }
                osciStation.TriggerPositionIndex = MAX_SCAN_POINTS - Math.Max(MIN_TRIGGER_VALUE, (int)numTriggerOffset.Value);
                if (m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Osci))
                {
                    StartOsciParam param = this.GetOsciStartParam();
                    if (param != null)
                    {
                        m_recorderChannel.SetOsciParam(param);
                        // force data reset to avoid display wrong timestamp
                        osciStation.Channels[0].WaveData = null;
                    }
                }
            }
            catch (RecorderChannelException recEx)
            {
                m_logger.Publish(recEx, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgRecorderChannelExFormat(recEx.Message));
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
            }
        }

        /// <summary>
        /// Saves the current trace with cursors, x-axis start, zoom, station, measuring point, last
        /// connected tool, and network and project names into a file chosen through SaveAs. It
        /// needs a recorder channel, a current measuring point and a trace.
        /// </summary>
        protected override void SaveNetworkStateAs()
        {
            // this operation is valid in online configuration :
            if ((m_recorderChannel == null) || (m_recorderChannel.CurrentMeasPoint == null) || (m_osciData == null))
                return;

            // Puts the marker back on the trace's own trigger position before the cursor and axis
            // values are read. Setting it raises TriggerPositionIndexChanged, which updates the
            // spinner and can resend trigger parameters while the oscilloscope runs.
            if ((m_osciData != null) && (m_osciData.TriggerPos != this.osciStation.TriggerPositionIndex))
            {
                this.osciStation.TriggerPositionIndex = (int)m_osciData.TriggerPos;
            }
            // The default file name is the measuring point designation, an underscore, and the
            // configured file-name timestamp.
            string fileName = string.Format("{0}_{1}", m_recorderChannel.CurrentMeasPoint.Designation, TorsaZoConfiguration.TimeStampForFileName);
            // SaveAs returns an empty string when the dialog is cancelled and null when no
            // extension is configured. IsNullOrEmpty skips saving in both cases.
            string fileToSave = this.SaveAs(fileName, this.m_recorderChannel.ScopesDirectoryPath);
            if (!string.IsNullOrEmpty(fileToSave))
            {
                OsciFileData osciFileData = new OsciFileData();
                // The start date comes from the formatter, which GetTimeStampToDisplay keeps
                // updated from the recorder's time reference.
                osciFileData.Header = new Header(this.m_dateTimeFormatter.StartDate);
                osciFileData.Header.Version = "1.0";
                osciFileData.CourserPosition1 = (int)this.osciStation.Cursor1Index;
                osciFileData.CourserPosition2 = (int)this.osciStation.Cursor2Index;
                osciFileData.XAxisMinValue = (int)this.osciStation.XAxisMinValue;

                StationInformation station = this.tsCmbStations.SelectedItem as StationInformation;
                if ((station != null) && (station.Address != null))
                {
                    osciFileData.StationAddress = (byte)station.Address.Value;
                    osciFileData.StationName = station.Designation;
                }
                MeasuringPointInformation measPoint = this.tsCmbMeasuringPoint.SelectedItem as MeasuringPointInformation;
                if (measPoint != null)
                {
                    osciFileData.MeasurementPointName = measPoint.Designation;
                }

                osciFileData.LastConnectedTool = this.m_recorderChannel.GetLastConnectedTool();

                osciFileData.Header.NetworkName = this.m_recorderChannel.Network.Name;
                // The project name falls back to the network name when the network has no parent
                // project.
                osciFileData.Header.ProjectName = (this.m_recorderChannel.Network.ParentProject != null)
                    ? this.m_recorderChannel.Network.ParentProject.Name : this.m_recorderChannel.Network.Name;
                osciFileData.ZoomFactor = (ushort)this.osciStation.CurrentZoomIndex;

                // Only this one channel's samples are saved, wrapped in a one-element list.
                osciFileData.SetOsciWavesData(new List<short[]>() { this.m_osciData.Data });
                OsciFileReader.SaveToFile(fileToSave, osciFileData);
            }
            this.Focus();
        }

        /// <summary>
        /// Builds a single-row report from a JPEG snapshot of the plot, the station and measuring
        /// point texts, the trace timestamp and both cursor positions, then shows it modally. A
        /// live tool document gets a tool-based header, and otherwise the opened file is passed.
        /// </summary>
        protected override void ShowPBT3Report()
        {
            if (m_osciData == null)
                return;

            if (m_osciData.TriggerPos != this.osciStation.TriggerPositionIndex)
            {
                this.osciStation.TriggerPositionIndex = (int)m_osciData.TriggerPos;
            }

            using (PrintReportForm frmPrintReport = new PrintReportForm(Translation.OscivwReportScreenTitle))
            {
                if (frmPrintReport != null)
                {
                    string reportPath = Path.Combine(TorsaZoConfiguration.ReportsRootPath, OSCILLOSCOPE_REPORT);

                    OscilloscopeReportData data = new OscilloscopeReportData();

                    bool isCursor1Visible;
                    bool isCursor2Visible;
                    Image firstImage = this.osciStation.GetCurrentImageForReport(out isCursor1Visible, out isCursor2Visible);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        firstImage.Save(ms, ImageFormat.Jpeg);
                        data.OscilloscopeImg = ms.ToArray();
                    }
                    firstImage.Dispose();

                    data.StationName = tsCmbStations.Text;
                    data.MeasurementPointDesignation = tsCmbMeasuringPoint.Text;
                    data.TimeStamp = this.GetTimeStampToDisplay(m_osciData.Timestamp);
                    // Each cursor text is the absolute difference between the cursor value and
                    // marker index × 1000 / 192, truncated to int. Example: index 4096 gives
                    // 21333.33, and a cursor value of 21329.9999 gives 3 ns. A hidden cursor shows
                    // "-".
                    data.Cursor1Position = isCursor1Visible
                        ? string.Format("{0} ns", (int)Math.Abs(osciStation.Cursor1Value - osciStation.TriggerPositionIndex * 1000.0 / 192.0))
                        : "-";
                    data.Cursor2Position = isCursor2Visible
                        ? string.Format("{0} ns", (int)Math.Abs(osciStation.Cursor2Value - osciStation.TriggerPositionIndex * 1000.0 / 192.0))
                        : "-";

                    List<DataSourceInfo> lstDataSources = new List<DataSourceInfo>();
                    lstDataSources.Add(new DataSourceInfo("OscilloscopeReportData", new OscilloscopeReportData[] { data }));

                    IToolInfo toolInfo = this.DocumentInfo as IToolInfo;
                    ReportInfoOscilloscope reportInfo = toolInfo != null
                        ? new ReportInfoOscilloscope(toolInfo.Tool, null, Translation.OscivwReportHeaderTitle)
                        : new ReportInfoOscilloscope(null, this.m_file, Translation.OscivwReportHeaderTitle);

                    ReportDataSettings reportData = new ReportDataSettings(lstDataSources, reportInfo, TorsaZo.Resources.Translation.ResourceManager);

                    frmPrintReport.RefreshReportExtended(reportPath, reportData, Microsoft.Reporting.WinForms.ZoomMode.FullPage, Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
                    frmPrintReport.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Shows the save dialog and returns the chosen path. It returns an empty string on cancel
        /// and null when no extension is configured.
        /// </summary>
        private string SaveAs(string fileName, string initialDirectory)
        {
            string strFilePath = string.Empty;

            if (OSCI_FILE_EXTENSION == null)
                return null;

            try
            {
                using (SaveFileDialog dlgSaveAsf = new SaveFileDialog())
                {
                    dlgSaveAsf.AddExtension = true;
                    dlgSaveAsf.CheckFileExists = false;
                    dlgSaveAsf.DefaultExt = OSCI_FILE_EXTENSION.value;
                    dlgSaveAsf.OverwritePrompt = true;
                    dlgSaveAsf.RestoreDirectory = true;
                    dlgSaveAsf.ValidateNames = true;
                    dlgSaveAsf.Filter = Translation.StgOsciDefaultFiltering;
                    dlgSaveAsf.InitialDirectory = initialDirectory;
                    dlgSaveAsf.FileName = fileName;
                    if (dlgSaveAsf.ShowDialog(this) == DialogResult.OK)
                    {
                        strFilePath = dlgSaveAsf.FileName;
                    }
                }
            }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            return strFilePath;
        }

        /// <summary>
        /// When the recorder offers the oscilloscope measurement, buttons are enabled by the
        /// running measurement and the bus state. Otherwise (including file mode with no recorder)
        /// measurement controls are disabled and only the report button is enabled.
        /// Save-network-state stays hidden in both cases.
        /// </summary>
        public override void SetButtonState()
        {
            bool isOscilloscopeLicensed = (m_recorderChannel != null) && m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Osci);
            if (isOscilloscopeLicensed)
            {
                BusstatePBT3 busState = m_recorderChannel == null ? BusstatePBT3.SANA_BUSSTATE_NO_DEVICE : m_recorderChannel.NetworkStateData.BusStateValue;

                // Start is allowed when nothing runs, or when only the master simulator or only
                // signal quality runs.
                tsBtnMainStart.Enabled = isOscilloscopeLicensed && ((m_recorderChannel.RunningMeasurement == RunningMeasurement.None) ||
                                                                (m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator) ||
                                                                (m_recorderChannel.RunningMeasurement == RunningMeasurement.SignalQuality));
                tsBtnMainStop.Enabled = isOscilloscopeLicensed && m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Osci);

                // Station scanning also requires the bus to report a level change.
                tsBtnScanStations.Enabled = isOscilloscopeLicensed && (m_recorderChannel.RunningMeasurement == RunningMeasurement.None || m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator)
                                            && busState == BusstatePBT3.SANA_BUSSTATE_LEVEL_CHANGE;

                // Tested as a bit mask, so the button shows checked even when the master simulator
                // runs together with other measurements.
                tsBtnMasterSimulator.Checked = (m_recorderChannel != null) && ((m_recorderChannel.RunningMeasurement & RunningMeasurement.MasterSimulator) == RunningMeasurement.MasterSimulator);
                // The master simulator can be started only on a statically idle bus with nothing
                // running, or stopped while it alone runs.
                tsBtnMasterSimulator.Enabled = isOscilloscopeLicensed && ((m_recorderChannel.RunningMeasurement == RunningMeasurement.None && busState == BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE) || m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator);

                tsMenuItemMeasurementSetBaudrate.Enabled = false;

                if (m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Osci))
                {
                    this.tsBtnHold.Enabled = this.tsMenuItemHold.Enabled = true;
                }
                else
                {
                    // Outside a run, Hold is unchecked and disabled, so the next run starts
                    // unpaused.
                    this.tsBtnHold.Checked = this.tsMenuItemHold.Checked = false;
                    this.tsBtnHold.Enabled = this.tsMenuItemHold.Enabled = false;
                }

                base.SetButtonState();
                // Runs after base.SetButtonState, which may have enabled save-as. It is narrowed
                // here to traces that exist and came from the recorder.
                tsBtnMainSaveAsNetworkState.Enabled = tsBtnMainSaveAsNetworkState.Enabled && (m_osciData != null) && m_isRecorderData;
                // Report is enabled when a trace exists and either there is no recorder, Hold is
                // on, or the Osci bit is clear in the running measurements.
                tsBtnReport.Enabled = (m_osciData != null) && ((m_recorderChannel == null) ||
                        ((m_recorderChannel != null) && (tsBtnHold.Checked || ((m_recorderChannel.RunningMeasurement & RunningMeasurement.Osci) == 0))));

                base.EnableSetBaudrateMenuItem(isOscilloscopeLicensed);
                
                tsCmbStations.Enabled = true;
            }
            else
            {
                tsBtnMainStart.Enabled = false;
                tsBtnMainStop.Enabled = false;
                tsBtnMasterSimulator.Enabled = false;
                tsMenuItemMeasurementSetBaudrate.Enabled = false;

                tsBtnHold.Enabled = false;
                tsBtnMainSaveNetworkState.Visible = false;
                tsBtnMainLoadNetworkState.Enabled = false;
                tsBtnReport.Enabled = true;

                tsCmbMeasuringPoint.Enabled = false;
                tsCmbStations.Enabled = false;
            }

            tsBtnMainSaveNetworkState.Visible = false;
            tsMenuItemMeasurementSaveNetworkState.Visible = false;
        }

        /// <summary>
        /// Hides the instant-measurement and reset controls, sets the refresh timer to 1000 / 4 =
        /// 250 ms, and moves this viewer's toolbar items into the main toolbar from position 3.
        /// Then it runs the base initialisation, hooks the stations combo, and sets the default
        /// trigger offset.
        /// </summary>
        public override bool Initialize()
        {
            tsBtnMainStartInstMes.Visible = tsMenuItemMeasurementStartInstMes.Visible = false;
            tsBtnMainResetNetworkState.Visible = tsMenuItemMeasurementResetNetworkState.Visible = false;

            timRefreshData.Interval = (int)(1000.0 / 4);

            tsBtnNewTestLocation.Visible = true;

            this.tsMainToolbar.SuspendLayout();
            int start = 3;
            int index = 0;
            // Inserting an item into another ToolStrip removes it from its current owner, so this
            // loop drains tsOsciViewer. The moved items keep their order at positions 3, 4, and so
            // on.
            while (this.tsOsciViewer.Items.Count > 0)
            {
                this.tsMainToolbar.Items.Insert(index + start, this.tsOsciViewer.Items[0]);
                index++;
            }
            this.tsMainToolbar.ResumeLayout(true);
            tsBtnHold.Image = Images.Pause;

            bool result = base.Initialize();

            m_hasAllStationsItem = false;

            // Hooked after base.Initialize, when the stations combo is expected to be the main
            // toolbar's last item. GetOsciStartParam uses the same lookup.
            ToolStripComboBox cboStations = this.tsMainToolbar.Items[this.tsMainToolbar.Items.Count - 1] as ToolStripComboBox;
            if (cboStations != null)
            {
                cboStations.SelectedIndexChanged += stationsComboBox_SelectedIndexChanged;
            }

            // 8192 >> 1 = 4096, which is above 3000, so the spinner starts at 4096. If
            // ValueChanged fires and a recorder exists, it also sets the marker to 4096.
            numTriggerOffset.Value = Math.Max(MIN_TRIGGER_VALUE, MAX_SCAN_POINTS >> 1);

            tsBtnMainLoadNetworkState.Image = Images.FolderOpenOsci;

            return result;
        }

        /// <summary>
        /// Refuses with a message when the station list is empty. Otherwise it builds parameters
        /// and, only if they are non-null, resets the trace, sends the parameters, starts the
        /// oscilloscope, attaches the Hold handlers, unlocks the trigger controls, and runs the
        /// base start.
        /// </summary>
        public override void StartOnlineMeasurement()
        {
            try
            {
                if (tsCmbStations.Items.Count == 0)
                {
                    MessageBox.Show(TorsaZo.Resources.Translation.MsgStationListEmptyTxt, TorsaZo.Resources.Translation.MsgInfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    SetButtonState();
                    return;
                }

                StartOsciParam param = this.GetOsciStartParam();
                if (param != null)
                {
                    this.m_osciData = new OsciData();
                    
                    m_recorderChannel.SetOsciParam(param);
                    m_recorderChannel.StartOsci();

                    // The Hold handlers live only for the duration of the run and are removed in
                    // StopOnlineMeasurement, so outside a run toggling Hold does not touch the
                    // timer.
                    this.tsBtnHold.CheckedChanged += tsBtnHold_CheckedChanged;
                    this.tsMenuItemHold.CheckedChanged += tsBtnHold_CheckedChanged;
                    osciStation.CanMoveTrigger = true;
                    numTriggerOffset.Enabled = true;

                    base.StartOnlineMeasurement();
                }
            }
            catch (RecorderChannelException recEx)
            {
                m_logger.Publish(recEx, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgRecorderChannelExFormat(recEx.Message));
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
            }
        }

        /// <summary>
        /// Stops the oscilloscope, detaches the Hold handlers, runs the base stop, and then fetches
        /// once more so the final trace is shown.
        /// </summary>
        public override void StopOnlineMeasurement()
        {
            try
            {
                m_recorderChannel.StopOsci();
                this.tsBtnHold.CheckedChanged -= tsBtnHold_CheckedChanged;
                this.tsMenuItemHold.CheckedChanged -= tsBtnHold_CheckedChanged;

                base.StopOnlineMeasurement();
                RefreshDataFromRecorder();
            }
            catch (RecorderChannelException recEx)
            {
                m_logger.Publish(recEx, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgRecorderChannelExFormat(recEx.Message));
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
            }
        }

        /// <summary>
        /// While Hold is off, fills m_osciData in place from the recorder, creating it first if
        /// needed. It then stamps the current station and measuring point names and marks the trace
        /// as recorder data. The display is redrawn even while held, so the frozen trace stays
        /// visible.
        /// </summary>
        protected override void RefreshDataFromRecorder()
        {
            // valid for opened BC files
            if (m_recorderChannel == null)
            {
                return;
            }
            try
            {
                base.RefreshDataFromRecorder();
                if (!tsBtnHold.Checked)
                {
                    if (m_osciData == null)
                    {
                        m_osciData = new OsciData();
                    }
                    m_recorderChannel.GetOsciData(m_osciData);
                    m_osciData.MeasPointDesignation = this.tsCmbMeasuringPoint.Text;
                    m_osciData.StationName = this.tsCmbStations.Text;
                    m_isRecorderData = (m_osciData != null);
                }
                this.RefreshOscilloscopeDisplay();
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
            }
        }

        /// <summary>
        /// Draws the trace only when its trigger position equals the marker index; otherwise the
        /// plot and timestamp are blanked. Save-network-state is then enabled only with a recorder
        /// that runs nothing or only the master simulator, and only for a recorder trace.
        /// </summary>
        private void RefreshOscilloscopeDisplay()
        {
            if ((m_osciData != null) && (m_osciData.Data != null))
            {
                if (osciStation.TriggerPositionIndex != m_osciData.TriggerPos)
                {
                    // data belongs to another trigger position, hide it
                    osciStation.Channels[0].WaveData = null;
                    txtTimeStamp.Text = "-";
                }
                else
                {
                    osciStation.Channels[0].WaveData = m_osciData.Data;
                    txtTimeStamp.Text = this.GetTimeStampToDisplay(m_osciData.Timestamp);
                }
            }
            else
            {
                osciStation.Channels[0].WaveData = null;
                txtTimeStamp.Text = "-";
            }
            this.tsBtnMainSaveNetworkState.Enabled = m_recorderChannel != null
                && ((m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator)
                    || (m_recorderChannel.RunningMeasurement == RunningMeasurement.None));
            this.tsBtnMainSaveNetworkState.Enabled = tsBtnMainSaveNetworkState.Enabled
                && (m_osciData != null)
                && m_isRecorderData;
        }

        /// <summary>
        /// Formats the timestamp as HH:mm:ss.fff against a start reference. Live mode uses the
        /// recorder's start time, and otherwise the trace's StartTime is used. Returns "-" when
        /// that reference is DateTime.MinValue, and an empty string after logging any exception.
        /// </summary>
        private string GetTimeStampToDisplay(DiagTimeStamp diagTimeStamp)
        {
            try
            {
                m_dateTimeFormatter.StartDate = m_recorderChannel != null ? m_recorderChannel.GetBC6x0StartTimeReference() : m_osciData.StartTime;
                if ((m_dateTimeFormatter != null) && (m_dateTimeFormatter.StartDate != DateTime.MinValue))
                {
                    return m_dateTimeFormatter.Format(diagTimeStamp.Seconds, diagTimeStamp.NanoSeconds, "HH:mm:ss.fff");
                }
                return "-";
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                return string.Empty;
            }
        }

        /// <summary>
        /// Keeps the current font family and style but takes the system menu font size. The
        /// timestamp box gets the same font in place of the designer's 11-pixel font.
        /// </summary>
        protected override void SystemFontChanged()
        {
            this.Font = new Font(this.Font.Name, SystemFonts.MenuFont.Size, this.Font.Style);
            this.txtTimeStamp.Font = this.Font;
        }

        /// <summary>
        /// Runs the base translation first, then overwrites the generic labels it set with
        /// oscilloscope-specific texts. Exceptions are only logged.
        /// </summary>
        public override void Translate()
        {
            try
            {
                base.Translate();
                this.tsBtnHold.ToolTipText = Translation.OscivwTsbHold;
                this.tsMenuItemHold.Text = Translation.MainMnuOscivwTsbHoldTxt;
                this.tsMenuItemHold.ToolTipText = Translation.MainMnuOscivwTsbHoldTlt;
                this.gbMode.Text = Translation.OscivwGbMode;
                this.tsBtnReport.ToolTipText = TorsaZo.Resources.Translation.MainToolbarPrintOsciState;
                this.tsMenuItemMeasurementReport.Text = TorsaZo.Resources.Translation.MainMnuMeasurementPrintOsciStateTxt;
                this.tsMenuItemMeasurementReport.ToolTipText = TorsaZo.Resources.Translation.MainMnuMeasurementPrintOsciStateTlt;
                this.tsBtnMainSaveAsNetworkState.ToolTipText = TorsaZo.Resources.Translation.MainToolbarSaveOsciState;
                this.tsBtnMainLoadNetworkState.ToolTipText = TorsaZo.Resources.Translation.MainToolbarLoadOsciState;
                this.tsMenuItemMeasurementSaveAsNetworkState.Text = TorsaZo.Resources.Translation.MainMnuMeasurementSaveOsciStateTxt;
                this.tsMenuItemMeasurementSaveAsNetworkState.ToolTipText = TorsaZo.Resources.Translation.MainMnuMeasurementSaveOsciStateTlt;
                this.tsMenuItemMeasurementLoadNetworkState.Text = TorsaZo.Resources.Translation.MainMnuMeasurementLoadOsciTxt;
                this.tsMenuItemMeasurementLoadNetworkState.ToolTipText = TorsaZo.Resources.Translation.MainMnuMeasurementLoadOsciTlt;
                this.lblTriggerOffsetDescription.Text = Translation.OscivwLblTriggerOffsetDescription;
                this.lblTriggerOffset.Text = Translation.OscivwLblTriggerOffset;
                this.lblTimeStamp.Text = Translation.OscivwLblTimestamp;
                this.chkTriggerIn.Text = Translation.OscivwChkTriggerIn;
                this.chkTriggerOut.Text = Translation.OscivwChkTriggerOut;
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
            }
        }

        /// <summary>
        /// The base resize runs later on the UI message loop through ChangeSize. Before the handle
        /// exists, no resize processing happens at all.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            // perf
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new MethodInvoker(ChangeSize));
            }
        }

        protected void ChangeSize()
        {
            base.OnResize(new EventArgs());
        }

        /// <summary>
        /// Opens a file dialog that starts in the recorder's scopes directory when live, or in the
        /// opened file's directory otherwise. The chosen file is passed to LoadOsciData, and
        /// cancelling leaves the current trace in place.
        /// </summary>
        protected override void LoadNetworkState()
        {
            using (OpenFileDialog dlgOpenFile = new OpenFileDialog())
            {
                dlgOpenFile.AddExtension = true;
                dlgOpenFile.CheckFileExists = false;
                dlgOpenFile.DefaultExt = OSCI_FILE_EXTENSION.value;
                dlgOpenFile.RestoreDirectory = true;
                dlgOpenFile.ValidateNames = true;
                dlgOpenFile.Filter = Translation.StgOsciDefaultFiltering;
                if (m_recorderChannel != null)
                {
                    dlgOpenFile.InitialDirectory = m_recorderChannel.ScopesDirectoryPath;
                }
                else
                {
                    dlgOpenFile.InitialDirectory = this.m_file.FileInfo.DirectoryName;
                }
                if (dlgOpenFile.ShowDialog(this) == DialogResult.OK)
                {
                    LoadOsciData(dlgOpenFile.FileName);
                }
            }
        }

        /// <summary>
        /// Replaces the trace with the file's contents and moves the marker and both cursors to the
        /// stored positions. It then marks the data as not from the recorder, redraws, and
        /// refreshes the buttons. Because the marker is set from the same TriggerPos, the redraw
        /// normally finds them equal and shows the trace.
        /// </summary>
        protected void LoadOsciData(string fileName)
        {
            this.m_osciData = OsciFileReader.ReadFile(fileName);
            osciStation.TriggerPositionIndex = (int)m_osciData.TriggerPos;
            osciStation.Cursor1Index = m_osciData.CourserPosition1;
            osciStation.Cursor2Index = m_osciData.CourserPosition2;
            this.m_isRecorderData = false;
            RefreshOscilloscopeDisplay();
            SetButtonState();
        }

        /// <summary>
        /// A new measuring point drops the current trace and blanks the plot until fresh data
        /// arrives.
        /// </summary>
        protected override void OnCurrentMesPointChanged()
        {
            base.OnCurrentMesPointChanged();
            this.m_osciData = null;
            Console.WriteLine("in");
            RefreshOscilloscopeDisplay();
        }
    }
}
