/*
 * Records signal-quality trends from a recorder channel into a log file, or shows a trend file
 * opened as a document, and feeds that data to the chart, the summary text boxes, the toolbar and
 * a printable report. The base viewer drives the control through overridden hooks: Initialize,
 * OnDocumentInfoChanged, Start/StopOnlineMeasurement, RefreshDataFromRecorder, and the station and
 * measuring-point changes. Each hook ends in a few Update methods that read qualityLoggerControl
 * and the logger interval combo. Shared state sits mainly in two paths: m_lastLogFilePath is the
 * file the last trend was written to, and m_currentLogFilePath is the file the chart reads. The
 * save helpers copy, rename or delete the file behind these paths. Initialize must run before
 * anything else, because it creates the interval list that the interval lookups index into.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

using TorsaZo.Common.Resources;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.Exceptions;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Reports;
using TorsaZo.Core.Viewers;
using TorsaZo.Logger;
using TorsaZo.Resources;
using TorsaZo.ToolBC600.Resources;
using TorsaZo.Utils;
using TorsaZo.Utils.Helpers;
using TorsaZo.Wrappers;
using TorsaZo.Wrappers.DateTimeFormatters;
using TorsaZo.ToolBC600.Reports;
using TorsaZo.ToolBC600.Viewers.Network;

using Microsoft.Reporting.WinForms;

using Calrito.Controls;

using Translation = TorsaZo.ToolBC600.Resources.Translation;

#endregion

namespace TorsaZo.ToolBC600.Viewers
{
    /// <summary>
    /// Works together with inherited state such as m_recorderChannel, m_selectedStationID,
    /// m_isChanged, m_file, m_measuringPointList and the main toolbar items. This class adds the
    /// interval list, the two log file paths, the trend file reader and the counter behind the
    /// interval progress bar. It overrides the hooks through which the base viewer tells it about
    /// documents, measurements and selections.
    /// </summary>
    public class QualityLoggerViewerControlNew : BasePbt3ViewerControl
    {
        #region Constants

        /// <summary>
        /// Extension record looked up once, when the class is first used, from configuration for
        /// FileType.TrendFile. Its value is appended to every proposed file name and used as the
        /// dialogs' DefaultExt. SaveAs and Open both return null when this record is null.
        /// </summary>
        private static readonly TorsaZo.Configuration.Definitions.Extension TREND_FILE_EXTENSION = TorsaZoConfiguration.Core.GetFileExtension(FileType.TrendFile);
        /// <summary>
        /// Scratch name made of "last" followed by the trend extension. It is passed to
        /// PBT3LoggerParameters as the default file name, and OnDocumentInfoChanged deletes a file
        /// of this name from the trends directory for a recording channel.
        /// </summary>
        private static readonly string TREND_FILE_DEFAULT_NAME = string.Format("last{0}", TREND_FILE_EXTENSION.value);

        /// <summary>
        /// Built the same way, and from the same FileType.TrendFile, as the two trend constants
        /// above.
        /// </summary>
        private static readonly TorsaZo.Configuration.Definitions.Extension SNAPSHOT_FILE_EXTENSION = TorsaZoConfiguration.Core.GetFileExtension(FileType.TrendFile);
        private static readonly string SNAPSHOT_FILE_DEFAULT_NAME = string.Format("last{0}", SNAPSHOT_FILE_EXTENSION.value);

        /// <summary>
        /// File name of the report definition. It is combined with ReportsRootPath before use,
        /// CheckDependentReportFiles requires it to exist, and GetHeaderTitle compares it with the
        /// branding report drafts to find the header title.
        /// </summary>
        private const string TRENDS_REPORT = "Trends.rdlc";
        /// <summary>
        /// Name under which the single TrendsReportData row is handed to the report form in
        /// ShowPBT3Report.
        /// </summary>
        private const string TRENDS_REPORT_DATASET = "TrendsReportData";
        #endregion

        #region Member Data
        /// <summary>
        /// Report definition files that must exist before a report is shown. The constructor sets
        /// it to TRENDS_REPORT alone. If it is null, CheckDependentReportFiles skips the whole
        /// check.
        /// </summary>
        protected string[] m_mandatoryReportFiles = null;
        /// <summary>
        /// Interval choices kept in the same order as the items of tsCmbLoggerInterval, so an index
        /// into the combo and an index into this list name the same entry. Entry 0 has zero seconds
        /// and stands for automatic detection. OnDocumentInfoChanged removes it for some connected
        /// tools, after which index 0 is the 5 s entry.
        /// </summary>
        private List<LoggerInterval> m_availableLoggerIntervals;
        /// <summary>
        /// Set when StartOnlineMeasurement defers itself to a station scan. It stays true until
        /// OnActionStopped has run the deferred start, so that nested call does not start a second
        /// scan.
        /// </summary>
        private bool m_isPendingStationScan = false;

        /// <summary>
        /// File that the chart, the Save As button and the current-state save read. It may point to
        /// the running trend, to a loaded trend file, or be null when the current measuring point
        /// has no existing log file.
        /// </summary>
        private string m_currentLogFilePath;
        /// <summary>
        /// File the last started trend writes into. SaveProposedTrendFile copies from it, and
        /// ResetTrendFilePath deletes it when a different name replaces it.
        /// </summary>
        private string m_lastLogFilePath;

        /// <summary>
        /// Id of the measuring point that owns the last trend. UInt16.MaxValue stands for none yet,
        /// so GetLastMeasPoint returns null until a trend is started or a point's log is reloaded,
        /// unless some point really has that id.
        /// </summary>
        protected ushort m_lastMeasID = UInt16.MaxValue;

        /// <summary>
        /// Step counter for pBarTrendInterval. It is raised by one on each UpdateGeneralLoggerData
        /// call while a trend runs, and the bar shows m_intervalRange times this counter.
        /// </summary>
        private float m_intervalProcent = 0;
        /// <summary>
        /// Percent the bar moves per step, worked out as 100 divided by the interval seconds. For
        /// example, 10 s gives 10 per step. StartOnlineMeasurement sets it to 10 for automatic
        /// mode, and qualityLogger_LoggingIntervalChanged recomputes it from the detected interval.
        /// </summary>
        private float m_intervalRange = 0;
        /// <summary>
        /// Reader of the trend file last loaded through OnDocumentInfoChanged. Translate,
        /// SaveTrendFile and UpdateTrendReportData read its header for the measurement point,
        /// network name, tool and interval.
        /// </summary>
        private QualityLoggerFileReader m_logFileReader;
        /// <summary>
        /// Bold caption at the top of the measurement summary. It shows the current measuring
        /// point's designation, or the measurement point stored in a loaded file's header.
        /// </summary>
        private Label lblMeasOrFileData;
        #endregion

        #region Ctr / Dtr

        /// <summary>
        /// Builds the designer controls before anything else, because every other member works on
        /// them. It then sets the start date for the formatter and the list of required report
        /// files.
        /// </summary>
        public QualityLoggerViewerControlNew ()
        {
            InitializeComponent();

            // This is the construction time, not the trend start. StartOnlineMeasurement later
            // builds its TimeLongFormatter from this value.
            m_measurementStartDate = DateTime.Now;
            m_mandatoryReportFiles = new string[] { TRENDS_REPORT };
        }
        #endregion

        #region Properties
        /// <summary>
        /// Holds a DEVICE_CHANNEL_TYPE name; only PA closes the control, and only on a PA
        /// channel.
        /// </summary>
        private string m_disableOnChannel;
        /// <summary>
        /// Disable control on channel
        /// </summary>
        public string DisableOnChannel
        {
            get { return m_disableOnChannel; }
            set { m_disableOnChannel = value; }
        }
        #endregion

        #region Public Overrides

        /// <summary>
        /// Prepares the toolbar, the interval list and the evaluation threshold before
        /// base.Initialize runs, then replays the station hooks. It returns the base result
        /// unchanged.
        /// </summary>
        public override bool Initialize ()
        {
            // The viewer's own tool strip items are appended to tsPbt3Viewer, which is why
            // tsQualLogViewer itself is created invisible. They are moved, not merged: Mono merges
            // one level only, so a merged tsPbt3Viewer would not reach the main toolbar below.
            ToolStripItem[] qualLogItems = new ToolStripItem[tsQualLogViewer.Items.Count];
            // The items are first copied into an array. Adding a ToolStripItem to another strip
            // removes it from its old owner, so AddRange then works on this fixed snapshot instead
            // of a collection that empties while it is read.
            tsQualLogViewer.Items.CopyTo(qualLogItems, 0);
            tsPbt3Viewer.Items.AddRange(qualLogItems);

            m_hasAllStationsItem = true;

            qualityLoggerControl.Initialize();
            // Subscribed after qualityLoggerControl.Initialize. The event carries the interval the
            // chart detected, in seconds, and qualityLogger_LoggingIntervalChanged turns it into
            // text and a bar value.
            qualityLoggerControl.TimeIntervalChanged += new EventHandler<EventArgs<uint>>(qualityLogger_LoggingIntervalChanged);

            tsBtnNewTestLocation.Visible = true;
            // Must come before base.Initialize and before any interval lookup, because it creates
            // m_availableLoggerIntervals and selects the default entry at index 2.
            // OnDocumentInfoChanged, Translate, LoadTrendFile and OnCurrentMesPointChanged all
            // index into that list.
            InitializeToolStrip();
            // Passes the quality threshold, or null, to the chart and updates the evaluation
            // fields before any data is drawn.
            OnStationViewerSettingsChanged();

            bool b = base.Initialize();
            // Assigned after base.Initialize, so this image replaces whatever image the base class
            // may have set on the load button.
            tsBtnMainLoadNetworkState.Image = global::TorsaZo.Resources.Images.FolderOpenTrend;
            // Replays the station hooks now that the base class is initialized. This way the
            // station list, the station-dependent captions and the chart all match
            // m_selectedStationID from the start.
            OnStationsListChanged();
            OnSelectedStationChanged(m_selectedStationID);
            return b;
        }

        /// <summary>
        /// Reacts to a new document in this order. It closes on a disabled channel type, trims the
        /// automatic interval for some connected tools, reopens the current measuring point's trend
        /// or the opened trend file, and finally updates the toolbar.
        /// </summary>
        protected override void OnDocumentInfoChanged (EventArgs e)
        {
            base.OnDocumentInfoChanged(e);

            // DisableOnChannel names a DEVICE_CHANNEL_TYPE member, and only PA has an effect.
            // On a channel of that type the control closes itself and skips the rest. A value that
            // does not parse (Enum.TryParse is case-sensitive here) is ignored.
            if ((m_recorderChannel != null) && (!string.IsNullOrEmpty(DisableOnChannel)))
            {
                DEVICE_CHANNEL_TYPE disabledChannelType = default(DEVICE_CHANNEL_TYPE);
                if (Enum.TryParse(DisableOnChannel, out disabledChannelType))
                {
                    if ((disabledChannelType == DEVICE_CHANNEL_TYPE.PA) && (m_recorderChannel.ChannelDefinition.ChannelType == DEVICE_CHANNEL_TYPE.PA))
                    {
                        // Close disabled control
                        Close();
                        return;
                    }
                }
            }

            // DocumentInfo is an IToolInfo for a live tool and a DocumentInfoFile for a file on
            // disk. The type checks below choose between the recording path and the file path.
            IToolInfo toolinfo = DocumentInfo as IToolInfo;

            // The automatic entry is removed only when all of these hold: the tool is connected,
            // its firmware state is Ok, and its device id is neither of the two ids listed. In
            // every other case the automatic entry stays available.
            if (m_recorderChannel != null && (toolinfo != null && toolinfo.Tool != null && toolinfo.Tool.DeviceDescriptor != null))
            {
                if (toolinfo.Tool.DeviceDescriptor.DeviceState == DeviceState.ToolStateConnected &&
                    toolinfo.Tool.DeviceDescriptor.FirmwareState == FirmwareState.Ok &&
                    toolinfo.Tool.DeviceDescriptor.DeviceId != DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB &&
                    toolinfo.Tool.DeviceDescriptor.DeviceId != DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB)
                {
                    // Finds the zero-second entry. After it has been removed once, Find returns
                    // null, so later document changes leave the list as it is.
                    LoggerInterval loggerIntervalAuto = m_availableLoggerIntervals.Find
                    (
                        delegate (LoggerInterval loggerIntervalSearch)
                        {
                            return loggerIntervalSearch.TimeSpan.TotalSeconds == 0;
                        }
                    );
                    if (loggerIntervalAuto != null)
                    {
                        // The entry is removed from the list and from the combo together so their
                        // indexes stay aligned. Once it is gone, every later index points one
                        // entry further along the list: index 0 becomes 5 s, and index 2 becomes
                        // 30 s.
                        m_availableLoggerIntervals.Remove(loggerIntervalAuto);

                        this.tsCmbLoggerInterval.BeginUpdate();
                        this.tsCmbLoggerInterval.Items.Remove(loggerIntervalAuto);
                        this.tsCmbLoggerInterval.EndUpdate();
                    }
                }
                // Set initial default logger interval index based on the current intervals.
                if (qualityLoggerControl.CurrentLoggerData.Count == 0)
                {
                    // This runs only when the chart has no logger data yet. Index 0 is the 5 s
                    // entry when the automatic entry was just removed, and automatic otherwise.
                    tsCmbLoggerInterval.SelectedIndex = 0;
                }
            }

            // For a channel that can record trends, this branch deletes the scratch file, clears
            // stale log paths, and reloads the current point's trend if its file still exists.
            if ((m_recorderChannel != null) && m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Trend))
            {
                // The default-named scratch file in the trends directory is deleted on each such
                // document change. File.Delete is only called after File.Exists confirms that the
                // file is there.
                string temporalFilePath = Path.Combine(m_recorderChannel.TrendsDirectoryPath, TREND_FILE_DEFAULT_NAME);
                if (File.Exists(temporalFilePath))
                {
                    File.Delete(temporalFilePath);
                }

                // Each measuring point keeps its log path only if the file still exists. A point
                // whose file has gone gets null, so OnCurrentMesPointChanged and the reload below
                // treat it as having no trend.
                foreach (var mi in m_recorderChannel.MeasPointList)
                {
                    if (!File.Exists(mi.LogFilePath))
                    {
                        mi.LogFilePath = null;
                    }
                }

                // File.Exists returns false for a null path, so a current point without a log file
                // skips the reload and keeps the previous paths.
                if (File.Exists(m_recorderChannel.CurrentMeasPoint.LogFilePath))
                {
                    m_currentLogFilePath = m_recorderChannel.CurrentMeasPoint.LogFilePath;
                    // Records which point owns the reloaded trend, so that GetLastMeasPoint finds
                    // it when the trend is saved later.
                    m_lastMeasID = m_recorderChannel.CurrentMeasPoint.Id;

                    // LoadTrendFile also sets m_currentLogFilePath, replaces the station list with
                    // the file's stations, selects the file's interval and refreshes the chart.
                    m_logFileReader = LoadTrendFile(m_currentLogFilePath);
                }
            }
            else if (DocumentInfo is DocumentInfoFile)
            {
                // Opened file. The reader is cleared first, so a file whose extension does not map
                // to FileType.TrendFile leaves m_logFileReader null, and the fields fall back to
                // "-".
                TorsaZo.Configuration.Definitions.Extension fileExtension = TorsaZoConfiguration.Core.GetFileExtension(m_file.FileInfo.Extension);
                m_logFileReader = null;
                if (fileExtension != null && fileExtension.FileType == FileType.TrendFile)
                {
                    m_currentLogFilePath = m_file.FileInfo.FullName;

                    m_logFileReader = LoadTrendFile(m_currentLogFilePath);

                    // Measuring points belong to a live channel. For a trend file, the point
                    // combo, its label, the new-location button and the separator are hidden.
                    tsCmbMeasuringPoint.Visible = false;
                    tsLblMeasuringPoints.Visible = false;
                    tsBtnNewTestLocation.Visible = false;
                    tsSep3.Visible = false;

                }
                // The interval progress bar is hidden for every document on disk, whether it is a
                // trend file or not.
                pBarTrendInterval.Visible = false;
            }

            // Runs on every path that does not close the control, so the toolbar always reflects
            // the document that was just loaded.
            SetButtonState();
        }

        /// <summary>
        /// Applies all captions in the current language again and rebuilds the interval combo so
        /// its items render in that language. It also refreshes the summary and the selected-bar
        /// fields from the chart.
        /// </summary>
        public override void Translate ()
        {
            base.Translate();

            tsLblLogerInterval.Text = Translation.QualoglblLoggerIntervalTxt;
            // The selection is kept by index and restored after the items are replaced. This works
            // only because the new items are taken from m_availableLoggerIntervals in the same
            // order. A saved -1 restores no selection.
            int tmpLoggerIntervalIndex = tsCmbLoggerInterval.SelectedIndex;
            tsCmbLoggerInterval.BeginUpdate();
            tsCmbLoggerInterval.Items.Clear();
            tsCmbLoggerInterval.Items.AddRange(m_availableLoggerIntervals.ToArray());
            tsCmbLoggerInterval.SelectedIndex = tmpLoggerIntervalIndex;
            tsCmbLoggerInterval.EndUpdate();

            // With no measuring points in the combo, the caption comes from the loaded file's
            // header, or is "-" when there is none. Otherwise it shows the selected measuring
            // point.
            if (tsCmbMeasuringPoint.Items.Count == 0)
            {
                if (m_logFileReader != null && m_logFileReader.LoggerFileHeader != null)
                {
                    lblMeasOrFileData.Text = m_logFileReader.LoggerFileHeader.MeasurementPoint;
                }
                else
                {
                    lblMeasOrFileData.Text = "-";

                }
            }
            else
            {
                lblMeasOrFileData.Text = tsCmbMeasuringPoint.SelectedItem.ToString();
            }

            lblStartDate.Text = Translation.QualogStartDate;
            lblStartTime.Text = Translation.QualogdgvStartingTime;
            lblElapsedTime.Text = Translation.QualogdgvLoggingPeriod;
            LoggerInterval loggerInterval = null;
            if (tsCmbLoggerInterval.SelectedItem != null)
            {
                loggerInterval = tsCmbLoggerInterval.SelectedItem as LoggerInterval;
            }
            // The "determining" text appears only while the automatic entry is selected and the
            // chart still reports "-" as its interval. Any fixed entry, or a known interval, gets
            // the plain logging-interval text.
            lblTrendInterval.Text = (loggerInterval != null && loggerInterval.TimeSpan.TotalSeconds == 0 && qualityLoggerControl.TimeInterval == "-") ?
                Translation.QualogdgvDeterminingInterval :
                Translation.QualogdgvLoggingInterval;
            // Also performs a bar step while a trend runs, so each Translate call moves the
            // interval bar on by one step, just like a refresh.
            UpdateGeneralLoggerData();

            lblSelected.Text = Translation.QualogSelected;
            lblTimeStamp.Text = Translation.QualogdgvQualTimeStamp;
            // Single-station wording is used when a station is selected, and summary wording when
            // m_selectedStationID is null. This matches the texts that OnSelectedStationChanged
            // sets.
            lblSignalQuality.Text = m_selectedStationID.HasValue ? Translation.QualogSignalQuality : Translation.QualogSignalQualitySummary;
            lblNotMeasured.Text = m_selectedStationID.HasValue ? Translation.QualogdgvEvalNotMeasured : Translation.QualogdgvEvalNotMeasuredMax;
            lblBellowThreshold.Text = Translation.QualogdgvEvalBelowSetpoint;
            lblQualityLevel.Text = m_selectedStationID.HasValue ? Translation.QualogdgvQualLevel : Translation.QualogdgvQualLevelMin;
            UpdateQualityData();

            lblProtocolEvents.Text = m_selectedStationID.HasValue ? Translation.QualogProtocolEvents : Translation.QualogProtocolEventsSumm;
            lblFrameErrorsAllStats.Text = m_selectedStationID.HasValue ? Translation.QualogFrameErrorsAllStats : Translation.QualogFrameErrorsAllStatsMin;
            lblTotalRetries.Text = Translation.QualogTotalRetries;
            lblGetDiagnosis.Text = Translation.QualogGetDiagnosis;
            lblSetParameters.Text = Translation.QualogSetParameters;
            this.toolTip.SetToolTip(this.chkCountDiagnosis, Translation.QualogUseGetDiagnosisTlt);

            // The shared network-state save and load items in the toolbar and the menu get
            // trend-file wording while this viewer is shown.
            tsBtnMainSaveAsNetworkState.ToolTipText = TorsaZo.Resources.Translation.MainToolbarSaveTrendState;
            tsBtnMainLoadNetworkState.ToolTipText = TorsaZo.Resources.Translation.MainToolbarLoadTrendState;
            tsMenuItemMeasurementSaveAsNetworkState.Text = TorsaZo.Resources.Translation.MainMnuMeasurementSaveTrendStateTxt;
            tsMenuItemMeasurementSaveAsNetworkState.ToolTipText = TorsaZo.Resources.Translation.MainMnuMeasurementSaveTrendStateTlt;
            tsMenuItemMeasurementLoadNetworkState.Text = TorsaZo.Resources.Translation.MainMnuMeasurementLoadTrendTxt;
            tsMenuItemMeasurementLoadNetworkState.ToolTipText = TorsaZo.Resources.Translation.MainMnuMeasurementLoadTrendTlt;


            // The chart translates its own texts after the field captions have been set.
            qualityLoggerControl.Translate();

            lblLegend.Text = Translation.QualogLegend;
        }


        /// <summary>
        /// Offers to save unsaved trend data only when the whole application is exiting. Closing
        /// just this viewer does not ask here; SaveChanges covers that path.
        /// </summary>
        protected override void OnClosed (EventArgs e)
        {
            base.OnClosed(e);
            if (MouseHandler.IsApplicationExiting)
            {
                SaveWithoutUserPrompt();
            }
        }

        /// <summary>
        /// Starts a trend recording on the current measuring point. It may first start a station
        /// scan and return. Otherwise it needs a non-empty station list, moves both log paths to a
        /// new file, builds logger parameters from the visible stations and the chosen interval,
        /// and starts the trend. Channel errors and other exceptions are logged and shown to the
        /// user, not rethrown.
        /// </summary>
        public override void StartOnlineMeasurement ()
        {
            try
            {
                // Without a channel or a current measuring point, nothing happens and the toolbar
                // is left unchanged.
                if ((m_recorderChannel != null) && (m_recorderChannel.CurrentMeasPoint != null))
                {
                    // A station scan runs first when four things hold: none is pending,
                    // ProvidesMeasurement(StationScan) is false, and this session has either run
                    // no scan or left the station list empty. The method then returns without
                    // starting the trend. OnActionStopped repeats the call once the StationScan
                    // measurement has stopped.
                    if (!m_isPendingStationScan &&
                        !m_recorderChannel.ProvidesMeasurement(RunningMeasurement.StationScan) &&
                       (((m_recorderChannel.SessionMeasurements & RunningMeasurement.StationScan) != RunningMeasurement.StationScan) ||
                       (m_recorderChannel.StationInfoList.Count == 0)))
                    {
                        m_recorderChannel.StartStationScan();
                        // Set only after StartStationScan returns. If starting the scan throws,
                        // the flag stays false and the exception reaches the catch blocks below.
                        m_isPendingStationScan = true;
                        return;
                    }

                    // Also reached in the nested call right after a scan. If the scan found no
                    // stations, the user is told, the buttons are updated, and no trend is
                    // started.
                    if (m_recorderChannel.StationInfoList.Count == 0)
                    {
                        MessageBox.Show(TorsaZo.Resources.Translation.MsgStationListEmptyTxt, TorsaZo.Resources.Translation.MsgInfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        SetButtonState();
                        return;
                    }

                    IToolInfo toolInfo = DocumentInfo as IToolInfo;
                    if (toolInfo != null && toolInfo.Tool != null && toolInfo.Tool.DeviceDescriptor != null)
                    {
                        // Parameters start at the current time, with the tool and the scratch file
                        // name. The FilePath the parameters then report is what the log paths are
                        // built from.
                        PBT3LoggerParameters pbt3LoggerParameters = new PBT3LoggerParameters(DateTime.Now, toolInfo.Tool, TREND_FILE_DEFAULT_NAME);

                        // An empty FilePath starts nothing and leaves the paths, the chart and the
                        // buttons as they were.
                        if (!string.IsNullOrEmpty(pbt3LoggerParameters.FilePath))
                        {
                            try
                            {
                                // Offers to keep the previous trend before the paths move to the
                                // new file. Refusing deletes that earlier file through
                                // ResetTrendFilePath.
                                SaveWithoutUserPrompt();

                                // Both paths point to the new file: the chart reads it and the
                                // save helpers copy from it. If FilePath is already rooted,
                                // Path.Combine returns it unchanged.
                                m_currentLogFilePath = Path.Combine(m_recorderChannel.TrendsDirectoryPath, pbt3LoggerParameters.FilePath);
                                m_lastLogFilePath = Path.Combine(m_recorderChannel.TrendsDirectoryPath, pbt3LoggerParameters.FilePath);
                            }
                            catch (Exception ex)
                            {
                                // Errors while saving or building the paths are only logged. The
                                // start then continues with whatever paths are set at this point.
                                m_logger.Publish(
                                    ex,
                                    ExceptionTraceLevel.Error,
                                    TraceClass.BCTraceApplicationLevel);
                            }
                            // The measuring point remembers its log file. OnDocumentInfoChanged
                            // and OnCurrentMesPointChanged reopen it from there later.
                            m_recorderChannel.CurrentMeasPoint.LogFilePath = m_currentLogFilePath;

                            m_lastMeasID = m_recorderChannel.CurrentMeasPoint.Id;


                            // Clears the chart and points it at the new file before recording
                            // starts, so no earlier bars remain.
                            qualityLoggerControl.Reset(m_currentLogFilePath);

                            // Only stations marked visible are recorded, and each station's
                            // address is converted to byte before it is added.
                            for (ushort i = 0; i < m_recorderChannel.StationInfoList.Count; i++)
                            {
                                if (m_recorderChannel.StationInfoList[i].IsVisible)
                                {
                                    pbt3LoggerParameters.Stations.Add((byte)m_recorderChannel.StationInfoList[i].Address);
                                }
                            }

                            // Seconds of the selected entry, for example 30 for the 30 s entry or
                            // 0 for automatic. If nothing is selected, the cast gives null, and
                            // the exception raised here is reported by the generic catch.
                            pbt3LoggerParameters.TimeInterval = (ushort)(tsCmbLoggerInterval.SelectedItem as LoggerInterval).TimeSpan.TotalSeconds;
                            m_intervalProcent = 0;
                            // Percent per step, e.g. 100 / 30 gives about 3.33, so the bar fills
                            // after 30 steps. A zero interval gives 0 here, and the automatic
                            // branch below replaces that value.
                            m_intervalRange = pbt3LoggerParameters.TimeInterval > 0 ? (100f / pbt3LoggerParameters.TimeInterval) : 0;
                            m_recorderChannel.StartTrend(m_recorderChannel.CurrentMeasPoint.Id, pbt3LoggerParameters);
                            // Marks unsaved trend data. SaveWithoutUserPrompt,
                            // SaveProposedTrendFile and SaveChanges all check this flag.
                            m_isChanged = true;

                            // The formatter measures time from m_measurementStartDate, which is
                            // the time this control was constructed.
                            m_dateTimeFormatter = new TimeLongFormatter(m_measurementStartDate);

                            // Automatic interval. The bar uses 10 steps of 10 percent until the
                            // chart reports a detected interval through
                            // qualityLogger_LoggingIntervalChanged.
                            if (pbt3LoggerParameters.TimeInterval == 0)
                            {
                                lblTrendInterval.Text = Translation.QualogdgvDeterminingInterval;
                                txtTrendInterval.Text = Translation.QualogAuto;
                                m_intervalProcent = 0;
                                m_intervalRange = 100f / 10f;
                                // m_intervalProcent was just set to 0, so this always empties the
                                // bar.
                                pBarTrendInterval.Value = m_intervalProcent > 0 ? (int)(m_intervalRange * m_intervalProcent) : 0;
                            }

                            // Refreshes the summary, evaluation and selected-bar fields for the
                            // new recording, in the same order used elsewhere.
                            UpdateGeneralLoggerData();
                            UpdateEvaluationData();
                            UpdateQualityData();


                            // The base start runs last, after the trend has been started on the
                            // channel and the fields are filled.
                            base.StartOnlineMeasurement();
                        }
                    }
                }
            }
            catch (RecorderChannelException ex)
            {
                // A RecorderChannelException shows its own message inside the friendly error text.
                // The generic catch below shows a fixed text instead.
                m_logger.Publish(
                    ex,
                    ExceptionTraceLevel.Error,
                    TraceClass.BCTraceApplicationLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(
                    TorsaZo.Resources.Translation.MsgErrorCaption,
                    TorsaZo.Resources.Translation.MsgRecorderChannelExFormat(ex.Message));
            }
            catch (Exception ex)
            {
                m_logger.Publish(
                    ex,
                    ExceptionTraceLevel.Error,
                    TraceClass.BCTraceApplicationLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(
                    TorsaZo.Resources.Translation.MsgErrorCaption,
                    TorsaZo.Resources.Translation.MsgEx);
            }
        }

        /// <summary>
        /// Resumes a trend start that was deferred to a station scan. Any other stopped measurement
        /// only reaches the base handler.
        /// </summary>
        protected override void OnActionStopped (RunningMeasurement measurement)
        {
            base.OnActionStopped(measurement);
            if ((measurement == RunningMeasurement.StationScan) && (m_isPendingStationScan))
            {
                // The flag is still true during this call, so StartOnlineMeasurement skips a
                // second scan and goes on to the trend. The flag is cleared only after that call
                // returns.
                StartOnlineMeasurement();
                m_isPendingStationScan = false;
            }
        }

        /// <summary>
        /// Passes the base resize handling to BeginInvoke, so it runs after the current message is
        /// done. Before the window handle exists, no resize is forwarded at all, because
        /// BeginInvoke needs a handle.
        /// </summary>
        protected override void OnResize (EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new MethodInvoker(ChangeSize));

            }
        }

        //Overriding the OnResize event to indicate to qualityLoggerDrawer that its size has changed.
        protected void ChangeSize ()
        {
            // Raises the base resize with a new, empty EventArgs. The original event data is not
            // passed on.
            base.OnResize(new EventArgs());
        }

        /// <summary>
        /// Stops the trend on the channel and then lets the base class finish. If StopTrend throws,
        /// base.StopOnlineMeasurement is skipped, and the error is logged and shown as in
        /// StartOnlineMeasurement.
        /// </summary>
        public override void StopOnlineMeasurement ()
        {
            try
            {
                m_recorderChannel.StopTrend();
                base.StopOnlineMeasurement();
            }
            catch (RecorderChannelException ex)
            {
                m_logger.Publish(
                    ex,
                    ExceptionTraceLevel.Error,
                    TraceClass.BCTraceApplicationLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(
                    TorsaZo.Resources.Translation.MsgErrorCaption,
                    TorsaZo.Resources.Translation.MsgRecorderChannelExFormat(ex.Message));
            }
            catch (Exception ex)
            {
                m_logger.Publish(
                    ex,
                    ExceptionTraceLevel.Error,
                    TraceClass.BCTraceApplicationLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(
                    TorsaZo.Resources.Translation.MsgErrorCaption,
                    TorsaZo.Resources.Translation.MsgEx);
            }
        }

        /// <summary>
        /// After the base refresh, reloads the chart from m_currentLogFilePath for the selected
        /// station and rewrites the summary. While a trend runs, this also moves the interval bar
        /// on by one step.
        /// </summary>
        protected override void RefreshDataFromRecorder ()
        {
            base.RefreshDataFromRecorder();
            UpdateStationSelected(m_selectedStationID);
            UpdateGeneralLoggerData();
        }

        /// <summary>
        /// With automatic evaluation on and a channel present, the chart gets the channel's quality
        /// threshold as its critical value; otherwise it gets null. The evaluation texts follow the
        /// new setting before the base class is told about it.
        /// </summary>
        protected override void OnStationViewerSettingsChanged ()
        {
            if ((TorsaZo.ToolBC600.Configuration.Definitions.StationViewerSettings.Instance.AutoEvaluation) && (m_recorderChannel != null))
            {
                qualityLoggerControl.CriticalValue = m_recorderChannel.GetQualityThreshold();
            }
            else
            {
                qualityLoggerControl.CriticalValue = null;
            }
            UpdateEvaluationData();
            base.OnStationViewerSettingsChanged();
        }

        /// <summary>
        /// Stores the new station id, reloads the chart for that station, and switches the captions
        /// between single-station and summary wording.
        /// </summary>
        protected override void OnSelectedStationChanged (ushort? newSelectedStationId)
        {
            m_selectedStationID = newSelectedStationId;
            UpdateStationSelected(m_selectedStationID);

            // For trend is not necessary to wait to ReplyStationsInfo
            StationInformation stationInfo = tsCmbStations.SelectedItem as StationInformation;

            // Captions change only when the station combo holds a StationInformation. Otherwise
            // the group title, the address and the captions keep their current text.
            if (stationInfo != null)
            {
                SetControlText(gbSlaveLogger, stationInfo.ToString());
                SetControlText(txtStationAddress, stationInfo.ToString());

                // A null id means the all-stations view, so the summary captions (maximum,
                // minimum, summary) are used instead of the per-station ones.
                if (m_selectedStationID != null)
                {
                    SetControlText(lblSignalQuality, Translation.QualogSignalQuality);
                    SetControlText(lblProtocolEvents, Translation.QualogProtocolEvents);
                    SetControlText(lblNotMeasured, Translation.QualogdgvEvalNotMeasured);
                    SetControlText(lblQualityLevel, Translation.QualogdgvQualLevel);

                    SetControlText(lblFrameErrorsAllStats, Translation.QualogFrameErrorsAllStats);

                }
                else
                {
                    SetControlText(lblSignalQuality, Translation.QualogSignalQualitySummary);
                    SetControlText(lblProtocolEvents, Translation.QualogProtocolEventsSumm);
                    SetControlText(lblNotMeasured, Translation.QualogdgvEvalNotMeasuredMax);
                    SetControlText(lblQualityLevel, Translation.QualogdgvQualLevelMin);

                    SetControlText(lblFrameErrorsAllStats, Translation.QualogFrameErrorsAllStatsMin);

                }
            }

        }

        /// <summary>
        /// RefreshData receives the current log path, the station (null for all stations) and the
        /// interval combo index. The two text updates must follow it, because they read the chart's
        /// newly refreshed evaluation and selected bar.
        /// </summary>
        private void UpdateStationSelected (ushort? newSelectedStationId)
        {
            qualityLoggerControl.RefreshData(m_currentLogFilePath, newSelectedStationId, tsCmbLoggerInterval.SelectedIndex);
            UpdateEvaluationData();
            UpdateQualityData();
        }

        /// <summary>
        /// Switches the viewer to the log file of the newly current measuring point, or to no file.
        /// It then reloads the chart and selects the interval the chart reports.
        /// </summary>
        protected override void OnCurrentMesPointChanged ()
        {
            if (m_recorderChannel != null)
            {
                try
                {
                    if (m_recorderChannel.CurrentMeasPoint != null)
                    {
                        if (!string.IsNullOrEmpty(m_recorderChannel.CurrentMeasPoint.LogFilePath))
                        {
                            if (File.Exists(m_recorderChannel.CurrentMeasPoint.LogFilePath))
                            {
                                // Path.Combine returns LogFilePath unchanged when it is a rooted
                                // path. A relative path is placed under the trends directory.
                                m_currentLogFilePath = Path.Combine(m_recorderChannel.TrendsDirectoryPath, m_recorderChannel.CurrentMeasPoint.LogFilePath);
                            }
                            else
                            {
                                m_currentLogFilePath = null;
                            }
                        }
                        else
                        {
                            m_currentLogFilePath = null;

                        }

                        // The caption shows the point's designation whether or not the point has a
                        // log file.
                        lblMeasOrFileData.Text = m_recorderChannel.CurrentMeasPoint.Designation;

                    }
                    else
                    {
                        m_currentLogFilePath = null;
                    }

                    SetButtonState();
                }
                catch (Exception)
                {
                    // Any failure while reading the point leaves no current file. SetButtonState
                    // is skipped for that call, because it sits inside the try block.
                    m_currentLogFilePath = null;
                }

                // Reuses the station handler to reload the chart from the new path and reset the
                // captions.
                OnSelectedStationChanged(m_selectedStationID);

                // Interval the chart found in its data. The entry with matching seconds is
                // selected, or -1 clears the selection when no listed interval matches.
                ushort? currentLoggerIntervalValue = qualityLoggerControl.CurrentLoggerInterval;
                if (currentLoggerIntervalValue != null)
                {
                    tsCmbLoggerInterval.SelectedIndex = m_availableLoggerIntervals.FindIndex(
                        delegate (LoggerInterval interval)
                        {
                            return interval.TimeSpan.TotalSeconds == currentLoggerIntervalValue.Value;
                        }
                    );
                }
                UpdateGeneralLoggerData();
            }
        }

        /// <summary>
        /// For a channel that records trends, the parameterless SaveTrendFile chooses the source.
        /// Otherwise the opened document's file is copied, and the dialog starts in that file's own
        /// directory.
        /// </summary>
        protected override void SaveNetworkStateAs ()
        {
            if ((m_recorderChannel != null) && (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Trend)))
            {
                SaveTrendFile();
            }
            else
            {
                SaveTrendFile(m_currentLogFilePath, m_file.FileInfo.DirectoryName);
            }
        }

        /// <summary>
        /// Opens a trend file the user picks. Without a channel that provides trends, nothing
        /// happens.
        /// </summary>
        protected override void LoadNetworkState ()
        {
            LoadTrendFile();
        }
        #endregion

        #region Initialization

        /// <summary>
        /// Fills the interval list and the combo with 11 entries, from 0 (automatic) to 3600
        /// seconds. It also hides the main toolbar's instant-measurement and reset items, together
        /// with their menu entries.
        /// </summary>
        private void InitializeToolStrip ()
        {
            // Order matters here. Index 0 must stay the zero-second entry, because other code uses
            // SelectedIndex == 0 and SelectedIndex > 0 to tell automatic from fixed intervals.
            m_availableLoggerIntervals = new List<LoggerInterval>
                                                    (
                                                        new LoggerInterval[]
                                                        {
                                                            new LoggerInterval(0),
                                                            new LoggerInterval(5),
                                                            new LoggerInterval(10),
                                                            new LoggerInterval(30),
                                                            new LoggerInterval(60),
                                                            new LoggerInterval(120),
                                                            new LoggerInterval(300),
                                                            new LoggerInterval(600),
                                                            new LoggerInterval(900),
                                                            new LoggerInterval(1800),
                                                            new LoggerInterval(3600)
                                                        }
                                                    );

            // The refill sits between BeginUpdate and EndUpdate, so the combo redraws once instead
            // of once per item.
            this.tsCmbLoggerInterval.BeginUpdate();
            this.tsCmbLoggerInterval.Items.Clear();
            this.tsCmbLoggerInterval.Items.AddRange(m_availableLoggerIntervals.ToArray());
            // Set initial default logger interval index. Typical value = 10s
            tsCmbLoggerInterval.SelectedIndex = 2;
            this.tsCmbLoggerInterval.EndUpdate();

            tsMenuItemMeasurementStartInstMes.Visible = tsBtnMainStartInstMes.Visible = false;
            tsBtnMainResetNetworkState.Visible = tsMenuItemMeasurementResetNetworkState.Visible = false;
        }


        /// <summary>
        /// Copies start date, start time and logging period from the chart and shows the interval.
        /// When the automatic entry is selected, it also selects the entry matching the detected
        /// interval. While a trend runs, it moves the interval progress bar on by one step.
        /// </summary>
        private void UpdateGeneralLoggerData ()
        {
            this.txtStartDate.Text = this.qualityLoggerControl.CurrentLoggerStartDate;
            this.txtStartTime.Text = this.qualityLoggerControl.CurrentLoggerStartTime;
            this.txtElapsedTime.Text = this.qualityLoggerControl.CurrentLoggingPeriod;

            LoggerInterval loggerInterval = this.tsCmbLoggerInterval.SelectedItem as LoggerInterval;
            if (loggerInterval != null)
            {
                // A fixed entry shows its own text. The automatic entry shows the chart's
                // TimeInterval text instead.
                this.txtTrendInterval.Text = (tsCmbLoggerInterval.SelectedIndex > 0) ? loggerInterval.ToString() : qualityLoggerControl.TimeInterval;

                // Once the chart reports an interval while automatic is selected, the entry whose
                // text equals it is selected. The handler is detached meanwhile so
                // tsCmbLoggerInterval_SelectedIndexChanged does not relabel the fields. If no
                // entry text matches, automatic stays selected.
                if (tsCmbLoggerInterval.SelectedIndex == 0 && qualityLoggerControl.TimeInterval != "-")
                {
                    tsCmbLoggerInterval.SelectedIndexChanged -= new EventHandler(tsCmbLoggerInterval_SelectedIndexChanged);
                    int idx = m_availableLoggerIntervals.FindIndex(delegate (LoggerInterval loggerIntervalSearch) { return loggerIntervalSearch.ToString() == qualityLoggerControl.TimeInterval; });
                    if (idx != -1)
                    {
                        tsCmbLoggerInterval.SelectedIndex = idx;
                    }
                    tsCmbLoggerInterval.SelectedIndexChanged += new EventHandler(tsCmbLoggerInterval_SelectedIndexChanged);
                }

                // The bar moves only while the channel is running a trend. Otherwise it sits at
                // its minimum.
                if (m_recorderChannel != null && m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Trend))
                {
                    // Steps until the counter reaches the interval seconds, or m_intervalRange in
                    // automatic mode. For 10 s the range is 10, so counter values 1 to 9 show 10
                    // to 90 percent. The 10th call reaches 10 and shows 100, and the next call
                    // finds the counter equal to 10 and resets it to 0.
                    if (m_intervalProcent != (tsCmbLoggerInterval.SelectedIndex > 0 ? loggerInterval.TimeSpan.TotalSeconds : m_intervalRange))
                    {
                        m_intervalProcent += 1;
                        // Wraps the counter to 0 once range times counter would pass 100, which
                        // keeps the bar value within 0 to 100.
                        if ((m_intervalRange * m_intervalProcent) > 100f)
                        {
                            m_intervalProcent = 0;
                        }
                    }
                    else
                    {
                        m_intervalProcent = 0;
                    }

                    // The product is truncated to int. A counter of 0 always gives an empty bar.
                    pBarTrendInterval.Value = m_intervalProcent > 0 ? (int)(m_intervalRange * m_intervalProcent) : 0;
                }
                else
                {
                    pBarTrendInterval.Value = pBarTrendInterval.Minimum;
                }
            }
            else
            {
                this.txtTrendInterval.Text = "-";
            }
        }
        #endregion

        #region UpdateData

        /// <summary>
        /// Shows the not-measured and below-threshold results only when three things hold:
        /// automatic evaluation is on, the chart has quality data, and its evaluation count is
        /// positive. Otherwise both fields show "-". An empty result is replaced by the "none"
        /// text.
        /// </summary>
        private void UpdateEvaluationData ()
        {
            if ((TorsaZo.ToolBC600.Configuration.Definitions.StationViewerSettings.Instance.AutoEvaluation) && (qualityLoggerControl.DecoratorQualityLog.HasQualityData)
                && ((qualityLoggerControl.CurrentEvalTotalCount > 0)))
            {
                // A selected station shows its own not-measured value. The all-stations view shows
                // the maximum over stations.
                this.txtNotMeasured.Text = (m_selectedStationID != null) ? qualityLoggerControl.CurrentEvalNotMeasured : qualityLoggerControl.CurrentEvalNotMeasuredMax;
                if (string.IsNullOrEmpty(txtNotMeasured.Text))
                {
                    txtNotMeasured.Text = Translation.QualogdgvNoneTxt;
                }

                this.txtBellowThreshold.Text = qualityLoggerControl.CurrentEvalBelowSetPoint;
                if (string.IsNullOrEmpty(txtBellowThreshold.Text))
                {
                    txtBellowThreshold.Text = Translation.QualogdgvNoneTxt;
                }
            }
            else
            {
                this.txtNotMeasured.Text = "-";
                this.txtBellowThreshold.Text = "-";
            }
        }

        /// <summary>
        /// Fills the selected-bar fields from the bar the chart has selected. It shows "-" when
        /// there is none, one sample's values for a single value, or a summary for a run of
        /// consecutive values.
        /// </summary>
        private void UpdateQualityData ()
        {
            if (tsCmbLoggerInterval.IsDisposed) return;

            LoggerInterval loggerInterval = this.tsCmbLoggerInterval.SelectedItem as LoggerInterval;
            BarDecoratorQualityLogNew selectedDeqoratorQualityLogBar = qualityLoggerControl.SelectedBarDecorator as BarDecoratorQualityLogNew;
            // The two groups are enabled only when the chart has the matching kind of data. The
            // text fields are still filled either way.
            tblProtocolStatus.Enabled = qualityLoggerControl.DecoratorQualityLog.HasCriticalEvents;
            tblSignalQuality.Enabled = qualityLoggerControl.DecoratorQualityLog.HasQualityData;
            StationInformation stationInfo = tsCmbStations.SelectedItem as StationInformation;
            if (stationInfo != null)
            {
                SetControlText(gbSlaveLogger, stationInfo.ToString());
                SetControlText(txtStationAddress, stationInfo.ToString());
            }
            // No selected bar, or a bar that is not a BarDecoratorQualityLogNew (the as-cast gives
            // null), resets every field to "-".
            if (selectedDeqoratorQualityLogBar == null)
            {
                this.txtQualityLevel.Text = "-";
                this.txtTimeStamp.Text = "-";
                this.txtFrameErrors.Text = "-";
                this.txtTotalRetries.Text = "-";
                this.txtGetDiagnosis.Text = "-";
                this.txtSetParameters.Text = "-";
            }
            else if (loggerInterval != null)
            {
                // Reached only while an interval is selected in the combo. With none selected, the
                // fields keep their previous text. A bar that holds one logged value shows that
                // value directly.
                if (selectedDeqoratorQualityLogBar.QualityLoggerValue != null)
                {
                    this.txtQualityLevel.Text = selectedDeqoratorQualityLogBar.GetFormattedValue(selectedDeqoratorQualityLogBar.QualityLoggerValue.QualityValue);
                    // Timestamps are seconds counted from the logger start. A start of 10:00:00
                    // plus 90 s shows 10:01:30, formatted by DateTime.ToString in the current
                    // culture.
                    this.txtTimeStamp.Text = (qualityLoggerControl.CurrentLoggerStartDateTime.AddSeconds(selectedDeqoratorQualityLogBar.QualityLoggerValue.TimeStampSeconds)).ToString();
                    this.txtFrameErrors.Text = selectedDeqoratorQualityLogBar.GetFormattedValue(selectedDeqoratorQualityLogBar.QualityLoggerValue.ErrorSummery);
                    this.txtTotalRetries.Text = selectedDeqoratorQualityLogBar.GetFormattedValue(selectedDeqoratorQualityLogBar.QualityLoggerValue.Retries);
                    this.txtGetDiagnosis.Text = selectedDeqoratorQualityLogBar.GetFormattedValue(selectedDeqoratorQualityLogBar.QualityLoggerValue.Diagnosis);
                    this.txtSetParameters.Text = selectedDeqoratorQualityLogBar.GetFormattedValue(selectedDeqoratorQualityLogBar.QualityLoggerValue.Restarts);

                }
                else if (selectedDeqoratorQualityLogBar.ConsecutiveValueCount != null)
                {
                    // A run of length one is shown exactly like a single value.
                    if (selectedDeqoratorQualityLogBar.ConsecutiveValueCount.Count == 1)
                    {
                        this.txtQualityLevel.Text = selectedDeqoratorQualityLogBar.GetFormattedValue(selectedDeqoratorQualityLogBar.ConsecutiveValueCount.FirstValue.QualityValue);
                        this.txtTimeStamp.Text = (qualityLoggerControl.CurrentLoggerStartDateTime.AddSeconds(selectedDeqoratorQualityLogBar.ConsecutiveValueCount.FirstValue.TimeStampSeconds)).ToString();
                        this.txtFrameErrors.Text = selectedDeqoratorQualityLogBar.GetFormattedValue(selectedDeqoratorQualityLogBar.ConsecutiveValueCount.FirstValue.ErrorSummery);
                        this.txtTotalRetries.Text = selectedDeqoratorQualityLogBar.GetFormattedValue(selectedDeqoratorQualityLogBar.ConsecutiveValueCount.FirstValue.Retries);
                        this.txtGetDiagnosis.Text = selectedDeqoratorQualityLogBar.GetFormattedValue(selectedDeqoratorQualityLogBar.ConsecutiveValueCount.FirstValue.Diagnosis);
                        this.txtSetParameters.Text = selectedDeqoratorQualityLogBar.GetFormattedValue(selectedDeqoratorQualityLogBar.ConsecutiveValueCount.FirstValue.Restarts);

                    }
                    else
                    {
                        // Longer runs show the first quality value with the run length on a second
                        // line, and the time span from the first to the last value.
                        this.txtQualityLevel.Text = selectedDeqoratorQualityLogBar.GetFormattedValue(selectedDeqoratorQualityLogBar.ConsecutiveValueCount.FirstValue.QualityValue) + Environment.NewLine +
                                                            string.Format("({0} {1})", selectedDeqoratorQualityLogBar.ConsecutiveValueCount.Count, Translation.QuallogdgvQualConsecutiveMeasurements);
                        this.txtTimeStamp.Text = string.Format("{0} - {1}", (qualityLoggerControl.CurrentLoggerStartDateTime.AddSeconds(selectedDeqoratorQualityLogBar.ConsecutiveValueCount.FirstValue.TimeStampSeconds)).ToString(), (qualityLoggerControl.CurrentLoggerStartDateTime.AddSeconds(selectedDeqoratorQualityLogBar.ConsecutiveValueCount.LastValue.TimeStampSeconds)).ToString());
                        // The counters add only the first and last values of the run. For example,
                        // first retries 3 and last retries 5 show 8, no matter what values lie
                        // between them.
                        this.txtFrameErrors.Text = selectedDeqoratorQualityLogBar.GetFormattedValue(selectedDeqoratorQualityLogBar.ConsecutiveValueCount.FirstValue.ErrorSummery + selectedDeqoratorQualityLogBar.ConsecutiveValueCount.LastValue.ErrorSummery);
                        this.txtTotalRetries.Text = selectedDeqoratorQualityLogBar.GetFormattedValue(selectedDeqoratorQualityLogBar.ConsecutiveValueCount.FirstValue.Retries + selectedDeqoratorQualityLogBar.ConsecutiveValueCount.LastValue.Retries);
                        this.txtGetDiagnosis.Text = selectedDeqoratorQualityLogBar.GetFormattedValue(selectedDeqoratorQualityLogBar.ConsecutiveValueCount.FirstValue.Diagnosis + selectedDeqoratorQualityLogBar.ConsecutiveValueCount.LastValue.Diagnosis);
                        this.txtSetParameters.Text = selectedDeqoratorQualityLogBar.GetFormattedValue(selectedDeqoratorQualityLogBar.ConsecutiveValueCount.FirstValue.Restarts + selectedDeqoratorQualityLogBar.ConsecutiveValueCount.LastValue.Restarts);


                    }
                }

                // Without quality data, the quality level shows "-" even when a bar is selected;
                // the other fields keep their values.
                if (!qualityLoggerControl.DecoratorQualityLog.HasQualityData)
                {
                    this.txtQualityLevel.Text = "-";
                }
            }
        }

        /// <summary>
        /// Same below-threshold rule as UpdateEvaluationData, but without the quality-data check,
        /// and it leaves the not-measured field alone.
        /// </summary>
        private void UpdateEvalBelowSetPoint ()
        {
            if (TorsaZo.ToolBC600.Configuration.Definitions.StationViewerSettings.Instance.AutoEvaluation && qualityLoggerControl.CurrentEvalTotalCount > 0)
            {
                this.txtBellowThreshold.Text = qualityLoggerControl.CurrentEvalBelowSetPoint;
                if (string.IsNullOrEmpty(txtBellowThreshold.Text))
                {
                    txtBellowThreshold.Text = Translation.QualogdgvNoneTxt;
                }
            }
            else
            {
                this.txtBellowThreshold.Text = "-";
            }
        }
        #endregion

        /// <summary>
        /// Returns the measuring point whose id equals m_lastMeasID, or null when none matches. The
        /// search runs over an array copy of the list.
        /// </summary>
        private MeasuringPointInformation GetLastMeasPoint ()
        {
            return Array.Find<MeasuringPointInformation>
            (
                m_measuringPointList.ItemList.ToArray(),
                delegate (MeasuringPointInformation miSearch)
                {
                    return miSearch.Id == m_lastMeasID;
                }
            );
        }

        /// <summary>
        /// Asks the user with a Yes/No box whenever m_isChanged is set, and does nothing otherwise.
        /// Either answer ends in ResetTrendFilePath, which clears m_isChanged.
        /// </summary>
        private void SaveWithoutUserPrompt ()
        {
            if (m_isChanged)
            {
                // On Yes, a save dialog proposes a name, the last trend is copied there, and the
                // point then refers to the copy. On No, the last trend file is deleted and both
                // paths become null. Cancelling the dialog after Yes gives null and ends the same
                // way as No.
                if (ExceptionMessageBox.ShowFriendlyMessage(TorsaZo.Resources.Translation.StgFrmMsgAttention, Translation.QualogSaveTrendDataMsg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    MeasuringPointInformation mi = GetLastMeasPoint();
                    // If no measuring point matches m_lastMeasID, Yes saves nothing and
                    // m_isChanged stays set.
                    if (mi != null)
                    {
                        ResetTrendFilePath(mi, SaveProposedTrendFile(mi.Designation));
                    }
                }
                else
                {
                    ResetTrendFilePath(GetLastMeasPoint(), null);
                }
            }
        }

        private void SaveTrendFile ()   // The trend is not loaded from trendFile => We can save it from the channel file directly.
        {
            // If the last trend file exists, it is saved under a name the user chooses and becomes
            // the point's log file. Otherwise the current file is offered for copying into the
            // trends directory.
            if (File.Exists(m_lastLogFilePath))
            {
                MeasuringPointInformation mi = GetLastMeasPoint();
                if (mi != null)
                {
                    string logFileName = SaveProposedTrendFile(mi.Designation);
                    // A cancelled dialog gives null, so here the paths and files stay as they are,
                    // unlike in SaveWithoutUserPrompt.
                    if (!string.IsNullOrEmpty(logFileName))
                    {
                        ResetTrendFilePath(mi, logFileName);
                    }
                }
            }
            else
            {
                SaveTrendFile(m_currentLogFilePath, m_recorderChannel.TrendsDirectoryPath);
            }
        }

        /// <summary>
        /// Proposes a name of the form network name, dot, timestamp, extension in the trends
        /// directory, then copies the last trend file to the chosen path. It returns that path. It
        /// returns null when neither condition holds, when the dialog is cancelled, or when the
        /// last file is missing.
        /// </summary>
        private string SaveProposedTrendFile (string designation)
        {
            if ((((m_recorderChannel != null) && (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Trend)))) || (m_isChanged))
            {
                // The network name comes from m_recorderChannel, so this line needs a channel even
                // when the method was entered through m_isChanged alone.
                string fileName = String.Format("{0}.{1}{2}", m_recorderChannel.Network.Name, TorsaZoConfiguration.TimeStampForFileName, TREND_FILE_EXTENSION.value);
                string logFileName = SaveAs(fileName, m_recorderChannel.TrendsDirectoryPath);

                if (!String.IsNullOrEmpty(logFileName))
                {
                    if (File.Exists(m_lastLogFilePath))
                    {
                        // File.Copy cannot copy a file onto itself, so choosing the last file's
                        // own path returns that path without copying.
                        if (m_lastLogFilePath == logFileName)
                        {
                            return logFileName;
                        }
                        else
                        {
                            // Overwrite is true, so an existing file at the chosen path is
                            // replaced by the last trend.
                            File.Copy(m_lastLogFilePath, logFileName, true);
                            return logFileName;
                        }
                    }
                }
            }
            return null;

        }

        /// <summary>
        /// Copies currentFileName to a path the user picks, with the dialog starting in dirPath.
        /// Nothing happens if the source file is missing or the dialog is cancelled.
        /// </summary>
        private void SaveTrendFile (string currentFileName, string dirPath)
        {
            if (File.Exists(currentFileName))
            {
                string fileName = string.Empty;
                // The proposed name uses the channel's network name while recording. For a file,
                // it uses the network name from the loaded header. When neither is available, the
                // dialog starts with an empty name.
                if ((m_recorderChannel != null) && (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Trend)))
                {
                    fileName = String.Format("{0}.{1}{2}", m_recorderChannel.Network.Name, TorsaZoConfiguration.TimeStampForFileName, TREND_FILE_EXTENSION.value);
                }
                else if (File.Exists(m_logFileReader.FilePath))
                {
                    if (m_logFileReader != null && m_logFileReader.LoggerFileHeader != null && m_logFileReader.LoggerFileHeader.Header != null && !string.IsNullOrEmpty(m_logFileReader.LoggerFileHeader.Header.NetworkName))
                    {
                        fileName = String.Format("{0}.{1}{2}", m_logFileReader.LoggerFileHeader.Header.NetworkName, TorsaZoConfiguration.TimeStampForFileName, TREND_FILE_EXTENSION.value);
                    }
                }
                string logFileName = SaveAs(fileName, dirPath);

                if (!String.IsNullOrEmpty(logFileName))
                {
                    // Overwrite is true, so choosing an existing file replaces it with the copy.
                    File.Copy(currentFileName, logFileName, true);
                }
            }
        }

        /// <summary>
        /// Makes fileName the current and the last trend file and the log file of mi, clears the
        /// unsaved flag, and hands the measuring point list back to the channel.
        /// </summary>
        private void ResetTrendFilePath (MeasuringPointInformation mi, string fileName)
        {
            // A different previous last file is deleted first, so the recording then exists only
            // under its new name. File.Delete does not complain when that file no longer exists.
            if (m_lastLogFilePath != fileName)
            {
                File.Delete(m_lastLogFilePath);
            }
            m_lastLogFilePath = fileName;
            m_currentLogFilePath = fileName;
            m_isChanged = false;
            mi.LogFilePath = m_lastLogFilePath;
            // Pushes the whole list to the channel so it stores the point's new log path.
            m_recorderChannel.SetMeasuringInformationList(m_measuringPointList.ItemList);
        }

        /// <summary>
        /// Shows a save dialog and returns the chosen path. It returns string.Empty when the user
        /// cancels, and null when the trend extension is not configured.
        /// </summary>
        private string SaveAs (string fileName, string initialDirectory)
        {
            string resultFileName = string.Empty;

            if (TREND_FILE_EXTENSION == null)
            {
                return null;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            try
            {
                // Initialize File Dlg.
                saveFileDialog.AddExtension = true;
                saveFileDialog.CheckFileExists = false;
                saveFileDialog.DefaultExt = TREND_FILE_EXTENSION.value;
                // RestoreDirectory makes the dialog restore the process's current directory after
                // it closes.
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.ValidateNames = true;
                saveFileDialog.Filter = Translation.StgTrendsDefaultFiltering;
                saveFileDialog.InitialDirectory = initialDirectory;
                // The proposed name shown to the user, which they may change before confirming.
                saveFileDialog.FileName = fileName;

                // Show File Dlg.
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Save Location.
                    resultFileName = saveFileDialog.FileName;
                }
            }
            finally
            {
                // Cleanup File Dlg.
                if (saveFileDialog != null)
                {
                    // Disposal runs in the finally block, so the dialog is disposed even when
                    // ShowDialog throws. A forced collection and a wait for pending finalizers
                    // follow.
                    saveFileDialog.Dispose();
                }
                saveFileDialog = null;

                // Release Resources.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                // Focus goes back to the parent form after the dialog has closed.
                if (ParentForm != null)
                {
                    ParentForm.Focus();
                }
            }
            return resultFileName;
        }

        private void LoadTrendFile ()
        {
            // Opens a file only for a channel that provides trends. A cancelled dialog gives
            // string.Empty or null, so nothing is loaded.
            if ((m_recorderChannel != null) && (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Trend)))
            {
                string fileName = Open();
                if (!String.IsNullOrEmpty(fileName))
                {
                    LoadTrendFile(fileName);
                }
            }
        }

        /// <summary>
        /// Reads a trend file, replaces the viewer's station list with the file's stations, selects
        /// the file's interval, and refreshes the chart and fields. It returns the reader so
        /// callers can keep it in m_logFileReader.
        /// </summary>
        private QualityLoggerFileReader LoadTrendFile (string trendFileName)
        {
            QualityLoggerFileReader logFileReader = new QualityLoggerFileReader(trendFileName);
            logFileReader.Initialize();

            m_currentLogFilePath = trendFileName;

            if (logFileReader.Stations != null)
            {
                // The new list holds one StationInformation per address in the file. Names come
                // from the channel's live station with the same address, or the generic station
                // name when there is none, and the third constructor argument is 0 for each.
                m_stationInformationList = new List<StationInformation>();
                List<StationInformation> currentStationInformationList = (m_recorderChannel == null) ? new List<StationInformation>() : m_recorderChannel.StationInfoList;

                foreach (ushort stationAddress in logFileReader.Stations)
                {
                    StationInformation stationInfo = currentStationInformationList.Find(delegate (StationInformation s) { return s.Address == stationAddress; });
                    StationInformation station = new StationInformation(stationAddress, (stationInfo != null) ? stationInfo.Designation : Translation.QualogStationNameTxt, 0);
                    m_stationInformationList.Add(station);
                }
                // Tells the base class that the station list has been replaced.
                OnStationsListChanged();
            }
            if (logFileReader.LoggerFileHeader != null)
            {
                // Selects the entry whose seconds equal the header's interval. With no match, for
                // example a header interval of 20 s, FindIndex gives -1 and the combo ends up with
                // no selection.
                tsCmbLoggerInterval.SelectedIndex = m_availableLoggerIntervals.FindIndex(
                    delegate (LoggerInterval interval)
                    {
                        return interval.TimeSpan.TotalSeconds == logFileReader.LoggerFileHeader.TimeInterval;
                    }
                );
            }

            lblMeasOrFileData.Text = logFileReader.LoggerFileHeader.MeasurementPoint;

            // The chart reads the file for the selected station, using the interval index that was
            // just set.
            qualityLoggerControl.RefreshData(trendFileName, m_selectedStationID, tsCmbLoggerInterval.SelectedIndex);
            UpdateGeneralLoggerData();
            UpdateEvaluationData();
            UpdateQualityData();

            return logFileReader;
        }

        /// <summary>
        /// Shows the open dialog, starting in the trends directory, and returns the chosen path. It
        /// returns string.Empty when the user cancels, and null without a channel or a configured
        /// extension.
        /// </summary>
        private string Open ()
        {
            string resultFileName = string.Empty;

            if ((m_recorderChannel == null) || (TREND_FILE_EXTENSION == null))
            {
                return null;
            }

            OpenFileDlg openFileDlg = new OpenFileDlg(TorsaZo.Resources.Translation.StgFrmMsgAttention, TorsaZo.Resources.Translation.StgFrmMsgOpenPool);

            try
            {
                // Initialize File Dlg.
                openFileDlg.AddExtension = true;
                openFileDlg.CheckFileExists = false;
                openFileDlg.DefaultExt = TREND_FILE_EXTENSION.value;
                openFileDlg.RestoreDirectory = true;
                openFileDlg.ValidateNames = true;
                openFileDlg.Filter = Translation.StgTrendsDefaultFiltering;
                openFileDlg.InitialDirectory = (m_recorderChannel != null) ? m_recorderChannel.TrendsDirectoryPath : @"c:\";

                // Show File Dlg.
                if (openFileDlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Save Location.
                    resultFileName = openFileDlg.FileName;
                }
            }
            finally
            {
                // Cleanup File Dlg.
                if (openFileDlg != null)
                {
                    openFileDlg.Dispose();
                }
                openFileDlg = null;

                // Release Resources.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            return resultFileName;
        }

        /// <summary>
        /// Manage toolbar buttons accessibility.
        /// </summary>
        public override void SetButtonState ()
        {
            // isRec means the channel exists and can record trends; most rules below depend on it.
            // The bus state is read once, and the no-device state is used when there is no
            // channel.
            bool isRec = false;
            isRec = (m_recorderChannel != null) && (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Trend));
            BusstatePBT3 busstatePBT3 = (m_recorderChannel == null) ? BusstatePBT3.SANA_BUSSTATE_NO_DEVICE : m_recorderChannel.NetworkStateData.BusStateValue;

            // Start needs a recording channel, at least one measuring point, and no running
            // measurement other than MasterSimulator.
            tsBtnMainStart.Enabled = isRec && ((m_recorderChannel.RunningMeasurement == RunningMeasurement.None) || (m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator)
                || (m_recorderChannel.RunningMeasurement == RunningMeasurement.None)) && (m_recorderChannel.MeasPointList.Count > 0);
            // Stop is enabled only while a trend is running.
            tsBtnMainStop.Enabled = isRec && (m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Trend));
            // Station scan needs an idle channel, or one running only the master simulator. If the
            // channel itself provides station scans, the bus must also be in the level-change
            // state.
            tsBtnScanStations.Enabled = isRec && ((m_recorderChannel.RunningMeasurement == RunningMeasurement.None) || (m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator)) && (((m_recorderChannel.ProvidesMeasurement(RunningMeasurement.StationScan)) && (busstatePBT3 == BusstatePBT3.SANA_BUSSTATE_LEVEL_CHANGE)) || (!m_recorderChannel.ProvidesMeasurement(RunningMeasurement.StationScan)));

            // Protocol settings are always disabled in this viewer. Signal settings only need a
            // channel.
            tsBtnProtocolSettings.Enabled = false;
            tsBtnSignalSettings.Enabled = m_recorderChannel != null;
            // Report is enabled for a recording channel that is not running a trend, or for a
            // document file whose extension maps to FileType.TrendFile.
            tsBtnReport.Enabled = (isRec && !m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Trend)) || ((m_file != null) && (TorsaZoConfiguration.Core.GetFileExtension(m_file.FileInfo.Extension).FileType == FileType.TrendFile));

            tsBtnMasterSimulator.Checked = (m_recorderChannel != null) && ((m_recorderChannel.RunningMeasurement & RunningMeasurement.MasterSimulator) == RunningMeasurement.MasterSimulator);
            // The master toggle is checked while MasterSimulator runs. It can be switched on only when the
            // channel is idle on a bus that is not initialized or has no master, and switched off
            // while the master runs.
            tsBtnMasterSimulator.Enabled = isRec && (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.MasterSimulator)) && ((m_recorderChannel.RunningMeasurement == RunningMeasurement.None && ((busstatePBT3 == BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE) || (busstatePBT3 == BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE))) || (m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator));

            // Choosing a measuring point needs a non-empty list and an idle channel, or one
            // running only the master simulator. The new-location button additionally needs the
            // channel to be fully idle.
            tsCmbMeasuringPoint.Enabled = m_recorderChannel != null && m_measuringPointList != null && (m_measuringPointList.Count > 0) && ((m_recorderChannel.RunningMeasurement == RunningMeasurement.None) || (m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator) || (m_recorderChannel.RunningMeasurement == RunningMeasurement.None));
            tsBtnNewTestLocation.Enabled = tsCmbMeasuringPoint.Enabled && ((m_recorderChannel.RunningMeasurement == RunningMeasurement.None) || (m_recorderChannel.RunningMeasurement == RunningMeasurement.None));
            tsMenuItemMeasurementSetBaudrate.Enabled = false;
            // The interval cannot change while the trend flag is set in RunningMeasurement.
            tsCmbLoggerInterval.Enabled = isRec && ((m_recorderChannel.RunningMeasurement & RunningMeasurement.Trend) != RunningMeasurement.Trend);

            // Save As needs an existing current file, and on a recording channel also no running
            // trend. A null path counts as missing.
            tsBtnMainSaveAsNetworkState.Enabled = (isRec && (((m_recorderChannel.RunningMeasurement & RunningMeasurement.Trend) != RunningMeasurement.Trend) && File.Exists(m_currentLogFilePath))) || (!isRec && File.Exists(m_currentLogFilePath));
            tsBtnMainLoadNetworkState.Enabled = isRec && ((m_recorderChannel.RunningMeasurement & RunningMeasurement.Trend) != RunningMeasurement.Trend);
            tsBtnMainResetNetworkState.Enabled = false;
            tsBtnMainSaveNetworkState.Visible = false;
            tsMenuItemMeasurementSaveNetworkState.Visible = false;

            // The base helper runs after the item was disabled above, so its result decides the
            // final state of the baud-rate menu item.
            EnableSetBaudrateMenuItem(isRec);
        }

        #region Events
        /// <summary>
        /// Supplies cell values for a grid in virtual mode: the grid's Tag holds RowData[], and
        /// columns 0 to 3 take Col1 to Col4 of the requested row. Rows beyond the array, other
        /// columns, or a sender of another type leave e.Value unset.
        /// </summary>
        private void dgv_CellValueNeeded (object sender, DataGridViewCellValueEventArgs e)
        {
            InfoDataGridView dataGridView = sender as InfoDataGridView;
            if (dataGridView != null)
            {
                RowData[] rowData = dataGridView.Tag as RowData[];
                if ((rowData != null) && (rowData.Length > e.RowIndex))
                {
                    switch (e.ColumnIndex)
                    {
                        case 0:

                            e.Value = rowData[e.RowIndex].Col1;
                            break;
                        case 1:

                            e.Value = rowData[e.RowIndex].Col2;
                            break;
                        case 2:

                            e.Value = rowData[e.RowIndex].Col3;
                            break;
                        case 3:

                            e.Value = rowData[e.RowIndex].Col4;
                            break;
                    }
                }
            }
        }

        private void qualityLoggerControl_SelectedBarChanged (object sender, EventArgs e)
        {
            // Runs whenever the chart's selected bar changes and refills the selected-bar fields
            // from it.
            UpdateQualityData();
        }

        private void backgroundWorker1_DoWork (object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and calls the chart's AddRandomValues there.
            qualityLoggerControl.AddRandomValues();
        }

        private void button1_Click (object sender, EventArgs e)
        {


            // button1 and button2 are created invisible. RunWorkerAsync throws
            // InvalidOperationException if the worker is already busy.
            backgroundWorker1.RunWorkerAsync();
        }

        private void button2_Click (object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending on the worker.
            backgroundWorker1.CancelAsync();
        }

        private void chkCountDiagnosis_CheckedChanged (object sender, EventArgs e)
        {
            // The checkbox state controls both whether the label is enabled and the chart's
            // UseDiagnoseCounter flag.
            lblGetDiagnosis.Enabled = chkCountDiagnosis.Checked;
            qualityLoggerControl.UseDiagnoseCounter = chkCountDiagnosis.Checked;
        }

        #endregion

        public override bool SaveChanges ()
        {
            // Before the base save, a trend with unsaved data is stopped and the user is asked
            // whether to keep it. The base result is returned in every case.
            if (m_isChanged)
            {
                // peViewer is set when DeviceModeInfo is 2 on the DP channel or 1 on the
                // PA. Either that or a recording channel leads to the save prompt.
                bool peViewer = false;
                if (DocumentInfo is IToolInfo)
                {
                    IToolInfo toolinfo = DocumentInfo as IToolInfo;
                    if ((toolinfo != null)
                        && (toolinfo.Tool != null)
                        && (toolinfo.Tool.DeviceDescriptor != null)
                        && (m_recorderChannel != null)
                        && (m_recorderChannel.ChannelDefinition != null))
                    {
                        switch (m_recorderChannel.ChannelDefinition.ChannelType)
                        {
                            case TorsaZo.Configuration.Definitions.DEVICE_CHANNEL_TYPE.DP:
                                if (toolinfo.Tool.DeviceDescriptor.DeviceModeInfo == 2)
                                {
                                    peViewer = true;
                                }
                                break;

                            case TorsaZo.Configuration.Definitions.DEVICE_CHANNEL_TYPE.PA:
                                if (toolinfo.Tool.DeviceDescriptor.DeviceModeInfo == 1)
                                {
                                    peViewer = true;
                                }
                                break;
                        }
                    }
                }

                // A recording channel, or a peViewer match, leads to the prompt. Any trend still
                // running is stopped first, so SaveWithoutUserPrompt acts on a stopped recording.
                if (((m_recorderChannel != null) && (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Trend))) || (peViewer))
                {
                    if (m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Trend))
                    {
                        m_recorderChannel.StopTrend();
                    }

                    SaveWithoutUserPrompt();
                }
            }
            return base.SaveChanges();
        }

        public override void HandleDocumentKeyDownEvent (Keys keys)
        {
            // Keyboard input for the document goes straight to the chart.
            this.qualityLoggerControl.HandleDocumentKeyDownEvent(keys);
        }

        protected override void OnStationsListChanged ()
        {
            base.OnStationsListChanged();
        }

        #region qualityLogger Events

        /// <summary>
        /// Receives the interval the chart detected, in seconds, and fills the bar. For example,
        /// e.Object 20 gives a range of 5 and a full bar of 100. An e.Object of 0 gives an infinite
        /// range and an empty bar.
        /// </summary>
        private void qualityLogger_LoggingIntervalChanged (object sender, EventArgs<uint> e)
        {
            txtTrendInterval.Text = qualityLoggerControl.TimeInterval;
            m_intervalProcent = e.Object;
            m_intervalRange = 100 / m_intervalProcent;
            pBarTrendInterval.Value = m_intervalProcent > 0 ? (int)(m_intervalRange * m_intervalProcent) : 0;
            // The counter is reset after the bar is drawn, so the next UpdateGeneralLoggerData
            // step starts again from 0.
            m_intervalProcent = 0;
            // In automatic mode, the label switches from "determining" to the plain
            // logging-interval text once an interval is known.
            if (tsCmbLoggerInterval.SelectedIndex == 0)
            {
                this.lblTrendInterval.Text = Translation.QualogdgvLoggingInterval;
            }
        }
        #endregion

        #region toolStrip events
        /// <summary>
        /// Relabels the interval row for the new choice. With automatic selected and the chart
        /// still reporting "-", the value box shows "-". UpdateGeneralLoggerData detaches this
        /// handler while it selects entries itself.
        /// </summary>
        private void tsCmbLoggerInterval_SelectedIndexChanged (object sender, EventArgs e)
        {


            LoggerInterval loggerInterval = null;
            if (tsCmbLoggerInterval.SelectedItem != null)
            {
                loggerInterval = tsCmbLoggerInterval.SelectedItem as LoggerInterval;
            }
            lblTrendInterval.Text = (loggerInterval != null && loggerInterval.TimeSpan.TotalSeconds == 0 && qualityLoggerControl.TimeInterval == "-") ?
                Translation.QualogdgvDeterminingInterval :
                Translation.QualogdgvLoggingInterval;
            if (tsCmbLoggerInterval.SelectedIndex == 0 && qualityLoggerControl.TimeInterval == "-")
            {
                txtTrendInterval.Text = "-";
            }

        }

        #endregion

        #region Reports

        /// <summary>
        /// Checks that the report files exist, which throws if one is missing. It then builds
        /// online or offline report info, depending on whether a tool is attached, and shows the
        /// report in a modal form with one TrendsReportData row.
        /// </summary>
        protected override void ShowPBT3Report ()
        {
            // When a report file is missing, this throws before any form is created, and the
            // exception leaves this method.
            CheckDependentReportFiles();

            ReportInfo reportInfo = null;

            IToolInfo toolInfo = DocumentInfo as IToolInfo;
            if (toolInfo != null && toolInfo.Tool != null && toolInfo.Tool.DeviceDescriptor != null)
            {
                // A tool with a device descriptor gives online report info. Otherwise offline info
                // is built from the document file.
                reportInfo = new ReportInfoOnline(m_recorderChannel, true, toolInfo.Tool);
            }
            else
            {
                reportInfo = new ReportInfoOffline(m_recorderChannel, true, TorsaZoFile);

            }

            if (reportInfo != null)
            {
                // The using block disposes the form after its modal dialog closes.
                using (PrintReportForm reportForm = new PrintReportForm(reportInfo.ScreenTitle))
                {
                    if (reportForm != null)
                    {
                        string reportFilePath = Path.Combine(TorsaZoConfiguration.ReportsRootPath, TRENDS_REPORT);

                        reportInfo.HeaderTitle = GetHeaderTitle(TRENDS_REPORT);
                        List<DataSourceInfo> dataSourceInfo = new List<DataSourceInfo>();
                        // UpdateTrendReportData captures the chart and the field texts at call
                        // time, so the report shows what the viewer shows now.
                        dataSourceInfo.Add(new DataSourceInfo(TRENDS_REPORT_DATASET, new TrendsReportData[] { UpdateTrendReportData() }));

                        ReportDataSettings reportDataSettings = new ReportDataSettings(dataSourceInfo, reportInfo, Resources.Translation.ResourceManager);

                        // The report opens with page-width zoom in normal display mode.
                        reportForm.RefreshReportExtended(reportFilePath, reportDataSettings, ZoomMode.PageWidth, DisplayMode.Normal);
                        reportForm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Throws a plain Exception naming the first listed file that is not found under
        /// ReportsRootPath. A null list passes without any check.
        /// </summary>
        private void CheckDependentReportFiles ()
        {
            if (m_mandatoryReportFiles != null)
            {
                string reportPath;
                foreach (var fileName in m_mandatoryReportFiles)
                {
                    reportPath = Path.Combine(TorsaZoConfiguration.ReportsRootPath, fileName);
                    if (!File.Exists(reportPath))
                    {
                        throw new Exception(TorsaZo.Resources.Translation.MissingReportFilesMsgFormat(fileName));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the title of the first branding report whose draft equals reportDraft, using
        /// ordinal, case-sensitive string equality. Returns string.Empty when no report matches.
        /// </summary>
        protected string GetHeaderTitle (string reportDraft)
        {
            foreach (var report in BrandingSettings.Instance.GetBrandingLanguage().Reports.Report)
            {
                if (report.Draft == reportDraft)
                {
                    return report.Title;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// GetTrendsData
        /// </summary>
        /// <returns>Update structure with the file trend data</returns>
        private TrendsReportData UpdateTrendReportData ()
        {
            // Defaults used when neither source below applies: the current time as start, interval
            // 0, an empty measurement text, and no detected tool.
            DateTime updateDate = DateTime.Now;
            int updateInterval = 0;
            string measurementData = string.Empty;
            RecorderToolType recorderToolInfo = RecorderToolType.Tool_NOT_DETECTED;

            // Live source. It needs a channel and an existing last trend file, and reads the tool,
            // the point designation, the start time and the combo's interval. It also reloads the
            // chart from the last file so the image is drawn from it.
            if (m_recorderChannel != null && File.Exists(m_lastLogFilePath))
            {
                recorderToolInfo = m_recorderChannel.GetLastConnectedTool();
                measurementData = m_recorderChannel.CurrentMeasPoint.Designation;
                updateDate = m_recorderChannel.GetDiagStartTimeReference();
                updateInterval = Convert.ToInt32((tsCmbLoggerInterval.SelectedItem as LoggerInterval).TimeSpan.TotalSeconds);
                qualityLoggerControl.RefreshData(m_lastLogFilePath, m_selectedStationID, tsCmbLoggerInterval.SelectedIndex);
            }
            else if (m_logFileReader != null && m_logFileReader.LoggerFileHeader != null)
            {
                // File source. The values come from the loaded file's header, with MeasuredData
                // cast to the tool type.
                measurementData = m_logFileReader.LoggerFileHeader.MeasurementPoint;
                recorderToolInfo = (RecorderToolType)m_logFileReader.LoggerFileHeader.MeasuredData;
                updateDate = m_logFileReader.LoggerFileHeader.Header.StartTimeDateTime;
                updateInterval = m_logFileReader.LoggerFileHeader.TimeInterval;
            }

            // The chart image is drawn at the chart's current size from its current data. Without
            // a channel the threshold is 2500. The two flags passed last depend on the detected
            // tool type.
            Image barchartImage = NetworkDataImageRenderer.RenderStationQualityLogImage(
                                        qualityLoggerControl.Size,
                                        qualityLoggerControl.CurrentLoggerData,
                                        updateDate,
                                        updateInterval,
                                        m_recorderChannel != null ? m_recorderChannel.GetQualityThreshold() : (ushort)2500,
                                        recorderToolInfo == RecorderToolType.Tool_PBT3 ||
                                        recorderToolInfo == RecorderToolType.Tool_PBT3 ||
                                        recorderToolInfo == RecorderToolType.Tool_PBT3 ||
                                        recorderToolInfo == RecorderToolType.Tool_PBT3 ||
                                        recorderToolInfo == RecorderToolType.Tool_PBT3 ||
                                        recorderToolInfo == RecorderToolType.Tool_PBT3 ||
                                        recorderToolInfo == RecorderToolType.Tool_PBT3 ||
                                        recorderToolInfo == RecorderToolType.Tool_PBT3,
                                        recorderToolInfo == RecorderToolType.Tool_PBT3 ||
                                        recorderToolInfo == RecorderToolType.Tool_PBT3 ||
                                        recorderToolInfo == RecorderToolType.Tool_BC_600_PB);

            // The progress bar and the checkbox are captured as bitmaps through DrawToBitmap, at
            // their current size and state.
            Bitmap timeIntervalImage = new Bitmap(pBarTrendInterval.Width, pBarTrendInterval.Height);
            pBarTrendInterval.DrawToBitmap(timeIntervalImage, pBarTrendInterval.ClientRectangle);
            Bitmap chkImage = new Bitmap(chkCountDiagnosis.Width, chkCountDiagnosis.Height);
            chkCountDiagnosis.DrawToBitmap(chkImage, chkCountDiagnosis.ClientRectangle);
            // The chart control itself is passed along with the field texts, which are taken
            // exactly as they are displayed.
            return new TrendsReportData(
                                            barchartImage,
                                            timeIntervalImage,
                                            chkImage,
                                            measurementData,
                                            qualityLoggerControl,
                                            txtStationAddress.Text,
                                            txtTimeStamp.Text,
                                            txtNotMeasured.Text,
                                            txtBellowThreshold.Text,
                                            txtQualityLevel.Text,
                                            txtFrameErrors.Text,
                                            txtTotalRetries.Text,
                                            txtGetDiagnosis.Text,
                                            txtSetParameters.Text
                                         );
        }

        #endregion Reports


        #region [Designer code]

        /// <summary>
        /// Holder strip for the interval items until Initialize moves them onto tsPbt3Viewer.
        /// </summary>
        protected ToolStrip tsQualLogViewer;
        private ToolStripComboBox tsCmbLoggerInterval;
        private GroupBox gbSlaveLogger;
        private QualityLoggerControlNew qualityLoggerControl;
        private TableLayoutPanel tblContent;
        private ToolStripLabel tsLblLogerInterval;
        private ToolStripSeparator tsSepLoggerInterval;
        private Button button2;
        private Button button1;
        private BackgroundWorker backgroundWorker1;
        private TableLayoutPanel tblGeneralInfo;
        private TableLayoutPanel tblMeasInfo;
        private TableLayoutPanel tblMeasInfoDetails;
        private Label lblStartDate;
        private Label lblStartTime;
        private Label lblElapsedTime;
        private Label lblTrendInterval;
        private TextBox txtStartDate;
        private TextBox txtStartTime;
        private TextBox txtElapsedTime;
        private TextBox txtTrendInterval;
        private GroupBox gbMeas;
        private ProgressBar pBarTrendInterval;
        private ToolTip toolTip;
        private GroupBox gbSelected;
        public TableLayoutPanel tblSelected;
        private Label lblSelected;
        private TextBox txtStationAddress;
        private Label lblTimeStamp;
        private TextBox txtTimeStamp;
        private GroupBox gbSignalQuality;
        private TableLayoutPanel tblSignalQuality;
        private Label lblSignalQuality;
        private Label lblNotMeasured;
        private Label lblBellowThreshold;
        private Label lblQualityLevel;
        private TextBox txtNotMeasured;
        private TextBox txtBellowThreshold;
        private TextBox txtQualityLevel;
        private GroupBox gbProtocolEvents;
        private TableLayoutPanel tblProtocolStatus;
        private TextBox txtTotalRetries;
        private Label lblFrameErrorsAllStats;
        private Label lblTotalRetries;
        private Label lblProtocolEvents;
        private TextBox txtFrameErrors;
        private Label lblGetDiagnosis;
        private Label lblSetParameters;
        private TextBox txtSetParameters;
        private TextBox txtGetDiagnosis;
        private CheckBox chkCountDiagnosis;
        private Label lblLegend;

        /// <summary>
        /// Container for components that need disposing; here it holds only the tool tip.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Disposes the component container when disposing, then calls the base, which disposes the
        /// child controls.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the chart group on top and the summary tables below. All controls are
        /// created and configured, and layout is performed once at the end.
        /// </summary>
        private void InitializeComponent ()
        {
            this.components = new System.ComponentModel.Container();
            this.tsQualLogViewer = new System.Windows.Forms.ToolStrip();
            this.tsSepLoggerInterval = new System.Windows.Forms.ToolStripSeparator();
            this.tsLblLogerInterval = new System.Windows.Forms.ToolStripLabel();
            this.tsCmbLoggerInterval = new System.Windows.Forms.ToolStripComboBox();
            this.gbSlaveLogger = new System.Windows.Forms.GroupBox();
            this.qualityLoggerControl = new TorsaZo.ToolBC600.Viewers.Network.QualityLoggerControlNew();
            this.lblLegend = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tblContent = new System.Windows.Forms.TableLayoutPanel();
            this.tblGeneralInfo = new System.Windows.Forms.TableLayoutPanel();
            this.tblMeasInfoDetails = new System.Windows.Forms.TableLayoutPanel();
            this.gbSelected = new System.Windows.Forms.GroupBox();
            this.tblSelected = new System.Windows.Forms.TableLayoutPanel();
            this.lblSelected = new System.Windows.Forms.Label();
            this.txtStationAddress = new System.Windows.Forms.TextBox();
            this.lblTimeStamp = new System.Windows.Forms.Label();
            this.txtTimeStamp = new System.Windows.Forms.TextBox();
            this.gbSignalQuality = new System.Windows.Forms.GroupBox();
            this.tblSignalQuality = new System.Windows.Forms.TableLayoutPanel();
            this.lblSignalQuality = new System.Windows.Forms.Label();
            this.lblNotMeasured = new System.Windows.Forms.Label();
            this.txtNotMeasured = new System.Windows.Forms.TextBox();
            this.lblQualityLevel = new System.Windows.Forms.Label();
            this.txtQualityLevel = new System.Windows.Forms.TextBox();
            this.lblBellowThreshold = new System.Windows.Forms.Label();
            this.txtBellowThreshold = new System.Windows.Forms.TextBox();
            this.gbProtocolEvents = new System.Windows.Forms.GroupBox();
            this.tblProtocolStatus = new System.Windows.Forms.TableLayoutPanel();
            this.txtTotalRetries = new System.Windows.Forms.TextBox();
            this.lblFrameErrorsAllStats = new System.Windows.Forms.Label();
            this.lblTotalRetries = new System.Windows.Forms.Label();
            this.lblProtocolEvents = new System.Windows.Forms.Label();
            this.txtFrameErrors = new System.Windows.Forms.TextBox();
            this.lblGetDiagnosis = new System.Windows.Forms.Label();
            this.lblSetParameters = new System.Windows.Forms.Label();
            this.txtSetParameters = new System.Windows.Forms.TextBox();
            this.txtGetDiagnosis = new System.Windows.Forms.TextBox();
            this.chkCountDiagnosis = new System.Windows.Forms.CheckBox();
            this.gbMeas = new System.Windows.Forms.GroupBox();
            this.tblMeasInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.lblElapsedTime = new System.Windows.Forms.Label();
            this.txtStartDate = new System.Windows.Forms.TextBox();
            this.txtStartTime = new System.Windows.Forms.TextBox();
            this.txtElapsedTime = new System.Windows.Forms.TextBox();
            this.lblMeasOrFileData = new System.Windows.Forms.Label();
            this.lblTrendInterval = new System.Windows.Forms.Label();
            this.txtTrendInterval = new System.Windows.Forms.TextBox();
            this.pBarTrendInterval = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            // pnlContent comes from the base class. Layout is suspended on it and on every
            // container until the matching ResumeLayout calls at the end.
            this.pnlContent.SuspendLayout();
            this.tsQualLogViewer.SuspendLayout();
            this.gbSlaveLogger.SuspendLayout();
            this.tblContent.SuspendLayout();
            this.tblGeneralInfo.SuspendLayout();
            this.tblMeasInfoDetails.SuspendLayout();
            this.gbSelected.SuspendLayout();
            this.tblSelected.SuspendLayout();
            this.gbSignalQuality.SuspendLayout();
            this.tblSignalQuality.SuspendLayout();
            this.gbProtocolEvents.SuspendLayout();
            this.tblProtocolStatus.SuspendLayout();
            this.gbMeas.SuspendLayout();
            this.tblMeasInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.tblContent);
            // pnlContent is placed at a top offset of 98 and holds the main table as its only
            // content.
            this.pnlContent.Location = new System.Drawing.Point(0, 98);
            this.pnlContent.Size = new System.Drawing.Size(833, 467);
            // 
            // tsQualLogViewer
            // 
            this.tsQualLogViewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSepLoggerInterval,
            this.tsLblLogerInterval,
            this.tsCmbLoggerInterval});
            this.tsQualLogViewer.Location = new System.Drawing.Point(0, 98);
            this.tsQualLogViewer.Name = "tsQualLogViewer";
            this.tsQualLogViewer.Size = new System.Drawing.Size(833, 25);
            this.tsQualLogViewer.TabIndex = 2;
            this.tsQualLogViewer.Text = "toolStrip1";
            // Created hidden; Initialize moves its three items onto tsPbt3Viewer.
            this.tsQualLogViewer.Visible = false;
            // 
            // tsSepLoggerInterval
            // 
            this.tsSepLoggerInterval.Name = "tsSepLoggerInterval";
            this.tsSepLoggerInterval.Size = new System.Drawing.Size(6, 25);
            // 
            // tsLblLogerInterval
            // 
            this.tsLblLogerInterval.Name = "tsLblLogerInterval";
            this.tsLblLogerInterval.Size = new System.Drawing.Size(105, 22);
            this.tsLblLogerInterval.Text = "<Logger interval:>";
            // 
            // tsCmbLoggerInterval
            // 
            this.tsCmbLoggerInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // MaxDropDownItems is 11, the number of interval entries, so the full list drops down
            // without scrolling.
            this.tsCmbLoggerInterval.MaxDropDownItems = 11;
            this.tsCmbLoggerInterval.Name = "tsCmbLoggerInterval";
            this.tsCmbLoggerInterval.Size = new System.Drawing.Size(100, 25);
            // This is the subscription that UpdateGeneralLoggerData detaches and attaches again.
            this.tsCmbLoggerInterval.SelectedIndexChanged += new EventHandler(tsCmbLoggerInterval_SelectedIndexChanged);
            // 
            // gbSlaveLogger
            // 
            this.gbSlaveLogger.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSlaveLogger.Controls.Add(this.qualityLoggerControl);
            this.gbSlaveLogger.Controls.Add(this.lblLegend);
            this.gbSlaveLogger.Controls.Add(this.button2);
            this.gbSlaveLogger.Controls.Add(this.button1);
            this.gbSlaveLogger.Location = new System.Drawing.Point(8, 0);
            this.gbSlaveLogger.Margin = new System.Windows.Forms.Padding(8, 0, 8, 1);
            this.gbSlaveLogger.Name = "gbSlaveLogger";
            this.gbSlaveLogger.Padding = new System.Windows.Forms.Padding(10, 8, 10, 10);
            this.gbSlaveLogger.Size = new System.Drawing.Size(817, 280);
            this.gbSlaveLogger.TabIndex = 0;
            this.gbSlaveLogger.TabStop = false;
            // 
            // qualityLoggerControl
            // 
            this.qualityLoggerControl.CriticalValue = null;
            // The chart fills the group box, with the legend docked below it.
            this.qualityLoggerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qualityLoggerControl.Location = new System.Drawing.Point(10, 22);
            this.qualityLoggerControl.Name = "qualityLoggerControl";
            this.qualityLoggerControl.Size = new System.Drawing.Size(797, 233);
            this.qualityLoggerControl.TabIndex = 0;
            // Each selected-bar change refills the quality fields.
            this.qualityLoggerControl.SelectedBarChanged += new System.EventHandler(this.qualityLoggerControl_SelectedBarChanged);
            // 
            // lblLegend
            // 
            this.lblLegend.AutoSize = true;
            this.lblLegend.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblLegend.Location = new System.Drawing.Point(10, 255);
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Size = new System.Drawing.Size(0, 15);
            this.lblLegend.TabIndex = 3;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(644, 21);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "Stop";
            this.button2.UseVisualStyleBackColor = true;
            // Both worker buttons are created invisible.
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(563, 21);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Start";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tblContent
            // 
            this.tblContent.ColumnCount = 1;
            this.tblContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblContent.Controls.Add(this.gbSlaveLogger, 0, 0);
            this.tblContent.Controls.Add(this.tblGeneralInfo, 0, 1);
            this.tblContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblContent.Location = new System.Drawing.Point(0, 0);
            this.tblContent.Name = "tblContent";
            this.tblContent.RowCount = 2;
            // The chart row takes the remaining height, and the summary row is fixed at 186
            // pixels.
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 186F));
            this.tblContent.Size = new System.Drawing.Size(833, 467);
            this.tblContent.TabIndex = 2;
            // 
            // tblGeneralInfo 
            // 
            this.tblGeneralInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblGeneralInfo.AutoSize = true;
            this.tblGeneralInfo.ColumnCount = 2;
            this.tblGeneralInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.63074F));
            this.tblGeneralInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 69.36926F));
            this.tblGeneralInfo.Controls.Add(this.tblMeasInfoDetails, 1, 0);
            this.tblGeneralInfo.Controls.Add(this.gbMeas, 0, 0);
            this.tblGeneralInfo.Location = new System.Drawing.Point(8, 281);
            this.tblGeneralInfo.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.tblGeneralInfo.Name = "tblGeneralInfo";
            this.tblGeneralInfo.RowCount = 1;
            this.tblGeneralInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblGeneralInfo.Size = new System.Drawing.Size(817, 178);
            this.tblGeneralInfo.TabIndex = 0;
            // 
            // tblMeasInfoDetails
            // 
            this.tblMeasInfoDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblMeasInfoDetails.AutoSize = true;
            this.tblMeasInfoDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblMeasInfoDetails.ColumnCount = 1;
            this.tblMeasInfoDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMeasInfoDetails.Controls.Add(this.gbSelected, 0, 0);
            this.tblMeasInfoDetails.Controls.Add(this.gbSignalQuality, 0, 1);
            this.tblMeasInfoDetails.Controls.Add(this.gbProtocolEvents, 0, 2);
            this.tblMeasInfoDetails.Location = new System.Drawing.Point(258, 0);
            this.tblMeasInfoDetails.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.tblMeasInfoDetails.Name = "tblMeasInfoDetails";
            this.tblMeasInfoDetails.RowCount = 3;
            // Row heights are 32, 72 and 62 pixels for the selected, signal-quality and protocol
            // groups.
            this.tblMeasInfoDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tblMeasInfoDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tblMeasInfoDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tblMeasInfoDetails.Size = new System.Drawing.Size(559, 178);
            this.tblMeasInfoDetails.TabIndex = 1;
            // 
            // gbSelected
            // 
            this.gbSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSelected.AutoSize = true;
            this.gbSelected.Controls.Add(this.tblSelected);
            this.gbSelected.Location = new System.Drawing.Point(0, 0);
            this.gbSelected.Margin = new System.Windows.Forms.Padding(0);
            this.gbSelected.Name = "gbSelected";
            this.gbSelected.Padding = new System.Windows.Forms.Padding(0);
            this.gbSelected.Size = new System.Drawing.Size(559, 32);
            this.gbSelected.TabIndex = 0;
            this.gbSelected.TabStop = false;
            // 
            // tblSelected
            // 
            this.tblSelected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblSelected.ColumnCount = 5;
            this.tblSelected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.92369F));
            this.tblSelected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.89401F));
            this.tblSelected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.74623F));
            this.tblSelected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.67574F));
            this.tblSelected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.76033F));
            this.tblSelected.Controls.Add(this.lblSelected, 0, 0);
            this.tblSelected.Controls.Add(this.txtStationAddress, 1, 0);
            this.tblSelected.Controls.Add(this.lblTimeStamp, 2, 0);
            this.tblSelected.Controls.Add(this.txtTimeStamp, 3, 0);
            this.tblSelected.Location = new System.Drawing.Point(2, 10);
            this.tblSelected.Margin = new System.Windows.Forms.Padding(0);
            this.tblSelected.Name = "tblSelected";
            this.tblSelected.RowCount = 1;
            this.tblSelected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tblSelected.Size = new System.Drawing.Size(554, 20);
            this.tblSelected.TabIndex = 0;
            // 
            // lblSelected
            // 
            this.lblSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelected.AutoSize = true;
            this.lblSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblSelected.Location = new System.Drawing.Point(8, 5);
            this.lblSelected.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(91, 13);
            this.lblSelected.TabIndex = 0;
            this.lblSelected.Text = "<Selected>";
            this.lblSelected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtStationAddress
            // 
            this.txtStationAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStationAddress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStationAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStationAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtStationAddress.Location = new System.Drawing.Point(109, 5);
            this.txtStationAddress.Margin = new System.Windows.Forms.Padding(10, 4, 0, 0);
            this.txtStationAddress.Name = "txtStationAddress";
            this.txtStationAddress.ReadOnly = true;
            this.txtStationAddress.Size = new System.Drawing.Size(127, 13);
            this.txtStationAddress.TabIndex = 2;
            // 
            // lblTimeStamp
            // 
            this.lblTimeStamp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTimeStamp.AutoSize = true;
            this.lblTimeStamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblTimeStamp.Location = new System.Drawing.Point(241, 5);
            this.lblTimeStamp.Margin = new System.Windows.Forms.Padding(5, 4, 0, 0);
            this.lblTimeStamp.Name = "lblTimeStamp";
            this.lblTimeStamp.Size = new System.Drawing.Size(93, 13);
            this.lblTimeStamp.TabIndex = 3;
            this.lblTimeStamp.Text = "<Time Stamp>";
            this.lblTimeStamp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTimeStamp
            // 
            this.txtTimeStamp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTimeStamp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTimeStamp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // Spans columns 3 and 4, giving the first-to-last time range of a run room on one
            // line.
            this.tblSelected.SetColumnSpan(this.txtTimeStamp, 2);
            this.txtTimeStamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTimeStamp.Location = new System.Drawing.Point(342, 5);
            this.txtTimeStamp.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.txtTimeStamp.Multiline = true;
            this.txtTimeStamp.Name = "txtTimeStamp";
            this.txtTimeStamp.ReadOnly = true;
            this.txtTimeStamp.Size = new System.Drawing.Size(212, 14);
            this.txtTimeStamp.TabIndex = 0;
            // 
            // gbSignalQuality
            // 
            this.gbSignalQuality.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSignalQuality.Controls.Add(this.tblSignalQuality);
            this.gbSignalQuality.Location = new System.Drawing.Point(0, 32);
            this.gbSignalQuality.Margin = new System.Windows.Forms.Padding(0);
            this.gbSignalQuality.Name = "gbSignalQuality";
            this.gbSignalQuality.Padding = new System.Windows.Forms.Padding(0);
            this.gbSignalQuality.Size = new System.Drawing.Size(559, 72);
            this.gbSignalQuality.TabIndex = 1;
            this.gbSignalQuality.TabStop = false;
            // 
            // tblSignalQuality
            // 
            this.tblSignalQuality.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblSignalQuality.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblSignalQuality.ColumnCount = 5;
            this.tblSignalQuality.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.25882F));
            this.tblSignalQuality.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.62083F));
            this.tblSignalQuality.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.72701F));
            this.tblSignalQuality.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.65117F));
            this.tblSignalQuality.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.74217F));
            this.tblSignalQuality.Controls.Add(this.lblSignalQuality, 0, 0);
            this.tblSignalQuality.Controls.Add(this.lblNotMeasured, 1, 0);
            this.tblSignalQuality.Controls.Add(this.txtNotMeasured, 2, 0);
            this.tblSignalQuality.Controls.Add(this.lblQualityLevel, 3, 0);
            this.tblSignalQuality.Controls.Add(this.txtQualityLevel, 4, 0);
            this.tblSignalQuality.Controls.Add(this.lblBellowThreshold, 1, 1);
            this.tblSignalQuality.Controls.Add(this.txtBellowThreshold, 2, 1);
            this.tblSignalQuality.Location = new System.Drawing.Point(2, 10);
            this.tblSignalQuality.Margin = new System.Windows.Forms.Padding(0);
            this.tblSignalQuality.Name = "tblSignalQuality";
            this.tblSignalQuality.RowCount = 2;
            this.tblSignalQuality.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblSignalQuality.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblSignalQuality.Size = new System.Drawing.Size(554, 60);
            this.tblSignalQuality.TabIndex = 1;
            // 
            // lblSignalQuality
            // 
            this.lblSignalQuality.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSignalQuality.AutoSize = true;
            this.lblSignalQuality.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblSignalQuality.Location = new System.Drawing.Point(8, 4);
            this.lblSignalQuality.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.lblSignalQuality.Name = "lblSignalQuality";
            this.tblSignalQuality.SetRowSpan(this.lblSignalQuality, 2);
            this.lblSignalQuality.Size = new System.Drawing.Size(93, 26);
            this.lblSignalQuality.TabIndex = 0;
            this.lblSignalQuality.Text = "<Signal Quality>";
            // 
            // lblNotMeasured
            // 
            this.lblNotMeasured.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNotMeasured.AutoSize = true;
            this.lblNotMeasured.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNotMeasured.Location = new System.Drawing.Point(109, 5);
            this.lblNotMeasured.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.lblNotMeasured.Name = "lblNotMeasured";
            this.lblNotMeasured.Size = new System.Drawing.Size(128, 13);
            this.lblNotMeasured.TabIndex = 1;
            this.lblNotMeasured.Text = "<Not Measured>";
            this.lblNotMeasured.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNotMeasured
            // 
            this.txtNotMeasured.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNotMeasured.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNotMeasured.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNotMeasured.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtNotMeasured.Location = new System.Drawing.Point(245, 5);
            this.txtNotMeasured.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.txtNotMeasured.Name = "txtNotMeasured";
            this.txtNotMeasured.ReadOnly = true;
            this.txtNotMeasured.Size = new System.Drawing.Size(90, 13);
            this.txtNotMeasured.TabIndex = 2;
            this.txtNotMeasured.Text = "-";
            // 
            // lblQualityLevel
            // 
            this.lblQualityLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQualityLevel.AutoSize = true;
            this.lblQualityLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblQualityLevel.Location = new System.Drawing.Point(343, 5);
            this.lblQualityLevel.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.lblQualityLevel.Name = "lblQualityLevel";
            this.lblQualityLevel.Size = new System.Drawing.Size(117, 13);
            this.lblQualityLevel.TabIndex = 5;
            this.lblQualityLevel.Text = "<Quality Level>";
            this.lblQualityLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtQualityLevel
            // 
            this.txtQualityLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQualityLevel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtQualityLevel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtQualityLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtQualityLevel.Location = new System.Drawing.Point(468, 4);
            this.txtQualityLevel.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            // Multi-line and spanning both rows, so the run-length note that UpdateQualityData
            // writes on a second line is visible.
            this.txtQualityLevel.Multiline = true;
            this.txtQualityLevel.Name = "txtQualityLevel";
            this.txtQualityLevel.ReadOnly = true;
            this.tblSignalQuality.SetRowSpan(this.txtQualityLevel, 2);
            this.txtQualityLevel.Size = new System.Drawing.Size(86, 36);
            this.txtQualityLevel.TabIndex = 6;
            this.txtQualityLevel.Text = "-";
            this.txtQualityLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBellowThreshold
            // 
            this.lblBellowThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBellowThreshold.AutoSize = true;
            this.lblBellowThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBellowThreshold.Location = new System.Drawing.Point(109, 35);
            this.lblBellowThreshold.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.lblBellowThreshold.Name = "lblBellowThreshold";
            this.lblBellowThreshold.Size = new System.Drawing.Size(128, 13);
            this.lblBellowThreshold.TabIndex = 7;
            this.lblBellowThreshold.Text = "<Bellow Threshold>";
            this.lblBellowThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBellowThreshold
            // 
            this.txtBellowThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBellowThreshold.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtBellowThreshold.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBellowThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBellowThreshold.Location = new System.Drawing.Point(245, 35);
            this.txtBellowThreshold.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.txtBellowThreshold.Name = "txtBellowThreshold";
            this.txtBellowThreshold.ReadOnly = true;
            this.txtBellowThreshold.Size = new System.Drawing.Size(90, 13);
            this.txtBellowThreshold.TabIndex = 8;
            this.txtBellowThreshold.Text = "-";
            // 
            // gbProtocolEvents
            // 
            this.gbProtocolEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbProtocolEvents.AutoSize = true;
            this.gbProtocolEvents.Controls.Add(this.tblProtocolStatus);
            this.gbProtocolEvents.Location = new System.Drawing.Point(0, 104);
            this.gbProtocolEvents.Margin = new System.Windows.Forms.Padding(0);
            this.gbProtocolEvents.Name = "gbProtocolEvents";
            this.gbProtocolEvents.Size = new System.Drawing.Size(559, 74);
            this.gbProtocolEvents.TabIndex = 2;
            this.gbProtocolEvents.TabStop = false;
            // 
            // tblProtocolStatus
            // 
            this.tblProtocolStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblProtocolStatus.ColumnCount = 6;
            this.tblProtocolStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.25882F));
            this.tblProtocolStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.62084F));
            this.tblProtocolStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.72701F));
            this.tblProtocolStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.71184F));
            this.tblProtocolStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.939334F));
            this.tblProtocolStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.74217F));
            this.tblProtocolStatus.Controls.Add(this.txtTotalRetries, 5, 0);
            this.tblProtocolStatus.Controls.Add(this.lblTotalRetries, 3, 0);
            this.tblProtocolStatus.Controls.Add(this.lblGetDiagnosis, 3, 2);
            this.tblProtocolStatus.Controls.Add(this.lblSetParameters, 3, 1);
            this.tblProtocolStatus.Controls.Add(this.txtSetParameters, 5, 1);
            this.tblProtocolStatus.Controls.Add(this.txtGetDiagnosis, 5, 2);
            this.tblProtocolStatus.Controls.Add(this.chkCountDiagnosis, 4, 2);
            this.tblProtocolStatus.Controls.Add(this.lblProtocolEvents, 0, 0);
            this.tblProtocolStatus.Controls.Add(this.lblFrameErrorsAllStats, 1, 0);
            this.tblProtocolStatus.Controls.Add(this.txtFrameErrors, 2, 0);
            this.tblProtocolStatus.Location = new System.Drawing.Point(2, 10);
            this.tblProtocolStatus.Margin = new System.Windows.Forms.Padding(0);
            this.tblProtocolStatus.Name = "tblProtocolStatus";
            this.tblProtocolStatus.RowCount = 3;
            this.tblProtocolStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblProtocolStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblProtocolStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblProtocolStatus.Size = new System.Drawing.Size(554, 60);
            this.tblProtocolStatus.TabIndex = 0;
            // 
            // txtTotalRetries
            // 
            this.txtTotalRetries.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalRetries.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTotalRetries.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTotalRetries.Location = new System.Drawing.Point(467, 5);
            this.txtTotalRetries.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.txtTotalRetries.Name = "txtTotalRetries";
            this.txtTotalRetries.ReadOnly = true;
            this.txtTotalRetries.Size = new System.Drawing.Size(87, 14);
            this.txtTotalRetries.TabIndex = 2;
            this.txtTotalRetries.Text = "-";
            this.txtTotalRetries.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTotalRetries
            // 
            this.lblTotalRetries.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalRetries.AutoSize = true;
            this.tblProtocolStatus.SetColumnSpan(this.lblTotalRetries, 2);
            this.lblTotalRetries.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalRetries.Location = new System.Drawing.Point(343, 4);
            this.lblTotalRetries.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.lblTotalRetries.Name = "lblTotalRetries";
            this.lblTotalRetries.Size = new System.Drawing.Size(116, 16);
            this.lblTotalRetries.TabIndex = 1;
            this.lblTotalRetries.Text = "<Total Retries (interval)>";
            this.lblTotalRetries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGetDiagnosis
            // 
            this.lblGetDiagnosis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGetDiagnosis.AutoSize = true;
            this.lblGetDiagnosis.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblGetDiagnosis.Location = new System.Drawing.Point(343, 44);
            this.lblGetDiagnosis.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.lblGetDiagnosis.Name = "lblGetDiagnosis";
            this.lblGetDiagnosis.Size = new System.Drawing.Size(95, 16);
            this.lblGetDiagnosis.TabIndex = 5;
            this.lblGetDiagnosis.Text = "<Get Diagnosis (inteval)>";
            this.lblGetDiagnosis.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblSetParameters
            // 
            this.lblSetParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSetParameters.AutoSize = true;
            this.tblProtocolStatus.SetColumnSpan(this.lblSetParameters, 2);
            this.lblSetParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSetParameters.Location = new System.Drawing.Point(343, 24);
            this.lblSetParameters.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.lblSetParameters.Name = "lblSetParameters";
            this.lblSetParameters.Size = new System.Drawing.Size(116, 16);
            this.lblSetParameters.TabIndex = 7;
            this.lblSetParameters.Text = "<Set Parameters (interval)>";
            this.lblSetParameters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSetParameters
            // 
            this.txtSetParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSetParameters.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSetParameters.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSetParameters.Location = new System.Drawing.Point(467, 25);
            this.txtSetParameters.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.txtSetParameters.Name = "txtSetParameters";
            this.txtSetParameters.ReadOnly = true;
            this.txtSetParameters.Size = new System.Drawing.Size(87, 14);
            this.txtSetParameters.TabIndex = 8;
            this.txtSetParameters.Text = "-";
            this.txtSetParameters.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGetDiagnosis
            // 
            this.txtGetDiagnosis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGetDiagnosis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtGetDiagnosis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGetDiagnosis.Location = new System.Drawing.Point(467, 45);
            this.txtGetDiagnosis.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.txtGetDiagnosis.Name = "txtGetDiagnosis";
            this.txtGetDiagnosis.ReadOnly = true;
            this.txtGetDiagnosis.Size = new System.Drawing.Size(87, 14);
            this.txtGetDiagnosis.TabIndex = 6;
            this.txtGetDiagnosis.Text = "-";
            this.txtGetDiagnosis.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkCountDiagnosis
            // 
            this.chkCountDiagnosis.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkCountDiagnosis.AutoSize = true;
            // Starts checked. The CheckedChanged handler is attached afterwards, so this initial
            // value does not reach the chart through chkCountDiagnosis_CheckedChanged.
            this.chkCountDiagnosis.Checked = true;
            this.chkCountDiagnosis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCountDiagnosis.Location = new System.Drawing.Point(444, 43);
            this.chkCountDiagnosis.Margin = new System.Windows.Forms.Padding(0);
            this.chkCountDiagnosis.Name = "chkCountDiagnosis";
            this.chkCountDiagnosis.Size = new System.Drawing.Size(15, 14);
            this.chkCountDiagnosis.TabIndex = 10;
            this.chkCountDiagnosis.UseVisualStyleBackColor = true;
            this.chkCountDiagnosis.CheckedChanged += new System.EventHandler(this.chkCountDiagnosis_CheckedChanged);
            // 
            // lblProtocolEvents
            // 
            this.lblProtocolEvents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProtocolEvents.AutoSize = true;
            this.lblProtocolEvents.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblProtocolEvents.Location = new System.Drawing.Point(8, 4);
            this.lblProtocolEvents.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.lblProtocolEvents.Name = "lblProtocolEvents";
            this.tblProtocolStatus.SetRowSpan(this.lblProtocolEvents, 3);
            this.lblProtocolEvents.Size = new System.Drawing.Size(93, 26);
            this.lblProtocolEvents.TabIndex = 3;
            this.lblProtocolEvents.Text = "<Protocol Events>";
            this.lblProtocolEvents.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblFrameErrorsAllStats
            // 
            this.lblFrameErrorsAllStats.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFrameErrorsAllStats.AutoSize = true;
            this.lblFrameErrorsAllStats.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFrameErrorsAllStats.Location = new System.Drawing.Point(109, 4);
            this.lblFrameErrorsAllStats.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.lblFrameErrorsAllStats.Name = "lblFrameErrorsAllStats";
            this.tblProtocolStatus.SetRowSpan(this.lblFrameErrorsAllStats, 3);
            this.lblFrameErrorsAllStats.Size = new System.Drawing.Size(128, 26);
            this.lblFrameErrorsAllStats.TabIndex = 0;
            this.lblFrameErrorsAllStats.Text = "<Frame Errors of all stations (interval)>";
            this.lblFrameErrorsAllStats.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtFrameErrors
            // 
            this.txtFrameErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFrameErrors.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFrameErrors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFrameErrors.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtFrameErrors.Location = new System.Drawing.Point(245, 5);
            this.txtFrameErrors.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.txtFrameErrors.Name = "txtFrameErrors";
            this.txtFrameErrors.ReadOnly = true;
            this.txtFrameErrors.Size = new System.Drawing.Size(90, 13);
            this.txtFrameErrors.TabIndex = 4;
            this.txtFrameErrors.Text = "-";
            // 
            // gbMeas
            // 
            this.gbMeas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMeas.AutoSize = true;
            this.gbMeas.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbMeas.Controls.Add(this.tblMeasInfo);
            this.gbMeas.Location = new System.Drawing.Point(0, 0);
            this.gbMeas.Margin = new System.Windows.Forms.Padding(0);
            this.gbMeas.Name = "gbMeas";
            this.gbMeas.Padding = new System.Windows.Forms.Padding(0);
            this.gbMeas.Size = new System.Drawing.Size(250, 178);
            this.gbMeas.TabIndex = 0;
            this.gbMeas.TabStop = false;
            // 
            // tblMeasInfo
            // 
            this.tblMeasInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblMeasInfo.ColumnCount = 2;
            this.tblMeasInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblMeasInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblMeasInfo.Controls.Add(this.lblStartDate, 0, 2);
            this.tblMeasInfo.Controls.Add(this.lblStartTime, 0, 3);
            this.tblMeasInfo.Controls.Add(this.lblElapsedTime, 0, 4);
            this.tblMeasInfo.Controls.Add(this.txtStartDate, 1, 2);
            this.tblMeasInfo.Controls.Add(this.txtStartTime, 1, 3);
            this.tblMeasInfo.Controls.Add(this.txtElapsedTime, 1, 4);
            this.tblMeasInfo.Controls.Add(this.lblMeasOrFileData, 0, 0);
            this.tblMeasInfo.Controls.Add(this.lblTrendInterval, 0, 6);
            this.tblMeasInfo.Controls.Add(this.txtTrendInterval, 1, 6);
            this.tblMeasInfo.Controls.Add(this.pBarTrendInterval, 0, 7);
            this.tblMeasInfo.Location = new System.Drawing.Point(2, 10);
            this.tblMeasInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tblMeasInfo.Name = "tblMeasInfo";
            this.tblMeasInfo.RowCount = 9;
            // Nine rows: rows 1 and 5 are 12-pixel spacers. The caption is in row 0, start date,
            // start time and elapsed time in rows 2 to 4, the interval in row 6, and the progress
            // bar in rows 7 and 8.
            this.tblMeasInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMeasInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tblMeasInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMeasInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMeasInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMeasInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tblMeasInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMeasInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMeasInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMeasInfo.Size = new System.Drawing.Size(244, 164);
            this.tblMeasInfo.TabIndex = 0;
            // 
            // lblStartDate
            // 
            this.lblStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStartDate.Location = new System.Drawing.Point(8, 37);
            this.lblStartDate.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(114, 13);
            this.lblStartDate.TabIndex = 1;
            this.lblStartDate.Text = "<Start Date>";
            // 
            // lblStartTime
            // 
            this.lblStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStartTime.Location = new System.Drawing.Point(8, 57);
            this.lblStartTime.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(114, 13);
            this.lblStartTime.TabIndex = 3;
            this.lblStartTime.Text = "<Start Time>";
            // 
            // lblElapsedTime
            // 
            this.lblElapsedTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblElapsedTime.AutoSize = true;
            this.lblElapsedTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblElapsedTime.Location = new System.Drawing.Point(8, 77);
            this.lblElapsedTime.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.lblElapsedTime.Name = "lblElapsedTime";
            this.lblElapsedTime.Size = new System.Drawing.Size(114, 13);
            this.lblElapsedTime.TabIndex = 5;
            this.lblElapsedTime.Text = "<Elapsed Time>";
            // 
            // txtStartDate
            // 
            this.txtStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStartDate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStartDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtStartDate.Location = new System.Drawing.Point(130, 37);
            this.txtStartDate.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.ReadOnly = true;
            this.txtStartDate.Size = new System.Drawing.Size(114, 13);
            this.txtStartDate.TabIndex = 2;
            // 
            // txtStartTime
            // 
            this.txtStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStartTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStartTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStartTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtStartTime.Location = new System.Drawing.Point(130, 57);
            this.txtStartTime.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.ReadOnly = true;
            this.txtStartTime.Size = new System.Drawing.Size(114, 13);
            this.txtStartTime.TabIndex = 4;
            // 
            // txtElapsedTime
            // 
            this.txtElapsedTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtElapsedTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtElapsedTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtElapsedTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtElapsedTime.Location = new System.Drawing.Point(130, 77);
            this.txtElapsedTime.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.txtElapsedTime.Name = "txtElapsedTime";
            this.txtElapsedTime.ReadOnly = true;
            this.txtElapsedTime.Size = new System.Drawing.Size(114, 13);
            this.txtElapsedTime.TabIndex = 6;
            // 
            // lblMeasOrFileData
            // 
            this.lblMeasOrFileData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMeasOrFileData.AutoSize = true;
            this.tblMeasInfo.SetColumnSpan(this.lblMeasOrFileData, 2);
            this.lblMeasOrFileData.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblMeasOrFileData.Location = new System.Drawing.Point(8, 5);
            this.lblMeasOrFileData.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.lblMeasOrFileData.Name = "lblMeasOrFileData";
            this.lblMeasOrFileData.Size = new System.Drawing.Size(236, 13);
            this.lblMeasOrFileData.TabIndex = 0;
            this.lblMeasOrFileData.Text = "<Measurement or File Data>";
            this.lblMeasOrFileData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTrendInterval
            // 
            this.lblTrendInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTrendInterval.AutoSize = true;
            this.lblTrendInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTrendInterval.Location = new System.Drawing.Point(8, 109);
            this.lblTrendInterval.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.lblTrendInterval.Name = "lblTrendInterval";
            this.lblTrendInterval.Size = new System.Drawing.Size(114, 13);
            this.lblTrendInterval.TabIndex = 7;
            this.lblTrendInterval.Text = "<Trend Interval>";
            // 
            // txtTrendInterval
            // 
            this.txtTrendInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTrendInterval.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTrendInterval.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTrendInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTrendInterval.Location = new System.Drawing.Point(130, 109);
            this.txtTrendInterval.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.txtTrendInterval.Name = "txtTrendInterval";
            this.txtTrendInterval.ReadOnly = true;
            this.txtTrendInterval.Size = new System.Drawing.Size(114, 13);
            this.txtTrendInterval.TabIndex = 8;
            // 
            // pBarTrendInterval
            // 
            this.pBarTrendInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pBarTrendInterval.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tblMeasInfo.SetColumnSpan(this.pBarTrendInterval, 2);
            this.pBarTrendInterval.Location = new System.Drawing.Point(8, 132);
            this.pBarTrendInterval.Margin = new System.Windows.Forms.Padding(8, 8, 5, 8);
            this.pBarTrendInterval.Name = "pBarTrendInterval";
            this.tblMeasInfo.SetRowSpan(this.pBarTrendInterval, 2);
            this.pBarTrendInterval.Size = new System.Drawing.Size(231, 16);
            this.pBarTrendInterval.TabIndex = 9;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // QualityLoggerViewerControlNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            // The hidden holder strip is added as a child. The SetChildIndex calls leave
            // pnlContent at index 0, the top of the z-order, with the strip just behind it.
            this.Controls.Add(this.tsQualLogViewer);
            this.Name = "QualityLoggerViewerControlNew";
            this.Size = new System.Drawing.Size(833, 587);
            this.Controls.SetChildIndex(this.tsQualLogViewer, 0);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            // Layout is resumed on each container in turn, then performed once for the whole
            // control.
            this.pnlContent.ResumeLayout(false);
            this.tsQualLogViewer.ResumeLayout(false);
            this.tsQualLogViewer.PerformLayout();
            this.gbSlaveLogger.ResumeLayout(false);
            this.gbSlaveLogger.PerformLayout();
            this.tblContent.ResumeLayout(false);
            this.tblContent.PerformLayout();
            this.tblGeneralInfo.ResumeLayout(false);
            this.tblGeneralInfo.PerformLayout();
            this.tblMeasInfoDetails.ResumeLayout(false);
            this.tblMeasInfoDetails.PerformLayout();
            this.gbSelected.ResumeLayout(false);
            this.tblSelected.ResumeLayout(false);
            this.tblSelected.PerformLayout();
            this.gbSignalQuality.ResumeLayout(false);
            this.tblSignalQuality.ResumeLayout(false);
            this.tblSignalQuality.PerformLayout();
            this.gbProtocolEvents.ResumeLayout(false);
            this.tblProtocolStatus.ResumeLayout(false);
            this.tblProtocolStatus.PerformLayout();
            this.gbMeas.ResumeLayout(false);
            this.tblMeasInfo.ResumeLayout(false);
            this.tblMeasInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
