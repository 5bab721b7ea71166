/*
 * Lets the user pick the PBT3 report's print options, a measuring point and a station, then turns
 * the recorder channel's data into the datasets the report prints. Initialize binds the check
 * boxes to the ReportPBT3Settings options and fills both combo boxes, each headed by an "all"
 * entry. BeginEdit snapshots the options so that IsChanged and CancelEdit can compare against them
 * or restore them. ValidateFields runs GenerateReportData, which rebuilds the data collections
 * from the current selections, and then saves the options if they changed.
 * AddSubreportsDataSettings hands those collections to the report, so the report shows whatever
 * the last ValidateFields produced.
 */
namespace TorsaZo.ToolBC600.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;
    using TorsaZo.Core;
    using TorsaZo.Core.Recorder;
    using TorsaZo.Core.Reports;
    using TorsaZo.Logger;
    using TorsaZo.ToolBC600.Configuration.Definitions;
    using TorsaZo.ToolBC600.Resources;
    using TorsaZo.ToolBC600.Viewers.Network;
    using TorsaZo.ToolBC600.Viewers.Topology;

    /// <summary>
    /// PBT3 settings control: the print options of the PBT3 report (kept in ReportPBT3Settings), the
    /// measuring point and station it covers, and the report's data read from the recorder channel.
    /// </summary>
    public class PBT3SettingsControl : ViewerReport, IEditableEntity
    {
        /// <summary>
        /// These names must match the dataset names in PBT3.rdlc.
        /// </summary>
        private const string PBT3_REPORT_DATASET = "PBT3ReportData";
        private const string PBT3_SEGMENT_INFO_DATASET = "PBT3DataSegmentInfo";
        private const string PBT3_MES_POINTS_DATASET = "PBT3DataMesPoints";
        private const string PBT3_QUALITY_LEVEL_MES_POINTS_DATASET = "PBT3DataQualityLevelMesPoints";
        private const string PBT3_STATIONS_DATASET = "PBT3DataStations";
        private const string PBT3_STATION_BY_MES_POINTS_DATASET = "PBT3DataStationByMesPoints";
        /// <summary>
        /// Marks "all" where a selected measuring point id is expected.
        /// </summary>
        private const ushort NO_SELECTION = 0xFFFF;
        /// <summary>
        /// A station whose Distance equals this exactly is passed on as having no valid distance.
        /// </summary>
        private const float INVALID_DISTANCE = 65535f;
        /// <summary>
        /// Size in pixels of every image this control renders for the report.
        /// </summary>
        private static readonly Size IMAGE_SIZE = new Size(600, 300);

        /// <summary>
        /// Set only by BeginEdit and cleared by EndEdit or CancelEdit; while it is false, IsChanged
        /// always reports false.
        /// </summary>
        private bool m_isInEdit;
        /// <summary>
        /// Options taken from ReportPBT3Settings.Instance; the check boxes write into this object
        /// through their bindings.
        /// </summary>
        private ReportPBT3SettingsScreenOptions m_screenOptions;
        /// <summary>
        /// The clone taken by BeginEdit, against which IsChanged compares each option.
        /// </summary>
        private ReportPBT3SettingsScreenOptions m_bkpScreenOptions;

        /// <summary>
        /// Report data rebuilt by GenerateReportData and read by AddSubreportsDataSettings; these
        /// start empty, so a report built before any ValidateFields gets empty datasets.
        /// </summary>
        private PBT3DataSegmentInfo[] m_segmentInfo = new PBT3DataSegmentInfo[0];
        private List<PBT3DataMesPoints> m_mesPoints = new List<PBT3DataMesPoints>();
        private List<PBT3DataQualityLevelMesPoints> m_qualityLevelMesPoints = new List<PBT3DataQualityLevelMesPoints>();
        private List<PBT3DataStations> m_stations = new List<PBT3DataStations>();
        private List<PBT3DataStationByMesPoints> m_stationByMesPoints = new List<PBT3DataStationByMesPoints>();

        /// <summary>
        /// Receives any exception from GenerateReportData, which ValidateFields catches instead of
        /// passing on.
        /// </summary>
        private readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(PBT3SettingsControl));

        private System.ComponentModel.IContainer components = null;

        public PBT3SettingsControl()
        {
            InitializeComponent();
            m_mandatoryReportFiles = new string[] { "PBT3.rdlc" };
        }

        #region IEditableEntity Members
        /// <summary>
        /// True between BeginEdit and EndEdit or CancelEdit when an option differs from the snapshot.
        /// </summary>
        public override bool IsChanged
        {
            get
            {
                // Outside an edit, or before Initialize and BeginEdit have supplied both objects,
                // there is nothing to compare.
                if (!m_isInEdit || m_screenOptions == null || m_bkpScreenOptions == null)
                {
                    return false;
                }
                // Each check box's Tag names an option property, and both objects are read by
                // reflection, so listing a check box in OptionCheckBoxes is enough to have it
                // compared. A Tag that names no public property makes GetProperty return null and
                // the read throw.
                foreach (CheckBox chk in OptionCheckBoxes)
                {
                    string property = (string)chk.Tag;
                    // object.Equals compares the boxed values, so two separately boxed true values
                    // still count as equal.
                    if (!Equals(typeof(ReportPBT3SettingsScreenOptions).GetProperty(property).GetValue(m_screenOptions, null),
                                typeof(ReportPBT3SettingsScreenOptions).GetProperty(property).GetValue(m_bkpScreenOptions, null)))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public override void BeginEdit()
        {
            // A second BeginEdit during an edit keeps the first snapshot, and nothing happens
            // before Initialize has set the options.
            if (!m_isInEdit && m_screenOptions != null)
            {
                m_isInEdit = true;
                m_bkpScreenOptions = (ReportPBT3SettingsScreenOptions)m_screenOptions.Clone();
            }
        }

        public override bool EndEdit()
        {
            // Closes the edit without touching the options; from then on IsChanged reports false,
            // so a later ValidateFields saves nothing unless a new edit has begun.
            m_isInEdit = false;
            return true;
        }

        public override void CancelEdit()
        {
            // Outside an edit there is no current snapshot, so cancelling then leaves the options
            // as they are.
            if (m_isInEdit)
            {
                m_isInEdit = false;
                // Copy is given the live object instead of the reference being swapped for the
                // clone, because the check box bindings point at the live object.
                m_bkpScreenOptions.Copy(m_screenOptions);
            }
        }
        #endregion

        public override void Translate()
        {
            // Base texts come first, then the texts of this control's labels and check boxes,
            // which replace the option names that NewCheckBox put there.
            base.Translate();
            Text = Translation.PBT3StgTitle;
            gbPrintingOptions.Text = Translation.PBT3StgPrintOptions;
            lblPrintingOptionsMsg.Text = Translation.PBT3StgPrintOptionsMsg;
            lblMeasuringPoint.Text = Translation.PBT3StgMeasuringAddress;
            lblStation.Text = Translation.PBT3StgStationAddress;
            chkSegmentOverview.Text = Translation.PBT3StgSegmentOverview;
            chkStations.Text = Translation.PBT3StgSitesList;
            chkMeasuringPoints.Text = Translation.PBT3StgStationsDistanceTbl;
            chkQualityLevelAndErrors.Text = Translation.PBT3StgQualityAndError;
            chkDisturbanceEdges.Text = Translation.PBT3StgSignalNoiseEdges;
            chkQualityLevelLogger.Text = Translation.PBT3StgLoggerLongTimeMes;
            chkGraphicsTopology.Text = Translation.PBT3StgGraphTopology;
            chkGraphicsQualityLevel.Text = Translation.PBT3StgGraphQualityValues;
            chkGraphicsQualityLevelLogger.Text = Translation.PBT3StgGraphLoggerLongTermMes;
            chkGraphicsOszi.Text = Translation.PBT3StgGraphicsOscilogramm;
            chkGraphicsStatsQualityLevel.Text = Translation.PBT3StgGraphLocStatisticsQuality;
            chkGraphicsStatsDisturbance.Text = Translation.PBT3StgGraphLocStatisticsDistance;
            chkGraphicsStatsEdges.Text = Translation.PBT3StgGraphLocStatisticsFlanks;
        }

        /// <summary>
        /// Binds the options and fills the measuring point and station lists from the channel; fails
        /// without saved options or without a channel.
        /// </summary>
        public override bool Initialize()
        {
            // The options are fetched again on every Initialize, so the bindings made below point
            // at the current settings object.
            m_screenOptions = ReportPBT3Settings.Instance.ScreenOptions;
            if (m_screenOptions == null || ReportInfo == null || ReportInfo.RecorderChannel == null)
            {
                // Returning before any binding leaves the check boxes and combo boxes as they
                // were.
                return false;
            }

            foreach (CheckBox chk in OptionCheckBoxes)
            {
                // Clearing first lets Initialize run again, because WinForms refuses a second
                // binding to the same Checked property.
                chk.DataBindings.Clear();
                // A null data member binds to the options object itself, and the Tag names the
                // property bound to Checked.
                chk.DataBindings.Add("Checked", new BindingSource(m_screenOptions, null), (string)chk.Tag);
            }

            IRecorderChannel channel = ReportInfo.RecorderChannel;
            cmbMeasuringPoint.Items.Clear();
            // Index 0 is the "all" text; because it is a string, the cast in GenerateReportData
            // turns it into a null selection that means every measuring point.
            cmbMeasuringPoint.Items.Add(Translation.PBT3StgAllMeasuringPoints);
            cmbMeasuringPoint.Items.AddRange(channel.MeasPointList.ToArray());
            // Preselects the channel's current measuring point; when it isn't in the list,
            // SelectedIndex stays -1 and the "all" entry is chosen instead.
            cmbMeasuringPoint.SelectedItem = channel.CurrentMeasPoint;
            if (cmbMeasuringPoint.SelectedIndex < 0)
            {
                cmbMeasuringPoint.SelectedIndex = 0;
            }
            cmbStation.Items.Clear();
            cmbStation.Items.Add(Translation.PBT3StgAllStations);
            cmbStation.Items.AddRange(channel.StationInfoList.ToArray());
            // Stations always start at "all", whatever was chosen before.
            cmbStation.SelectedIndex = 0;

            return base.Initialize();
        }

        /// <summary>
        /// Reads the report's data from the channel and saves changed options.
        /// </summary>
        public override bool ValidateFields()
        {
            CheckDependentReportFiles();
            Cursor oldCursor = Cursor;
            // The wait cursor covers the channel reads, and finally restores the old cursor even
            // when they throw.
            Cursor = Cursors.WaitCursor;
            try
            {
                GenerateReportData();
            }
            catch (Exception e)
            {
                // The exception is logged and not passed on: validation still succeeds, and the
                // collections keep whatever was added before the failure.
                m_logger.Publish(e);
            }
            finally
            {
                Cursor = oldCursor;
            }

            // IsChanged is true only inside an edit with at least one differing option, so an
            // unchanged form doesn't rewrite the settings.
            if (IsChanged)
            {
                m_screenOptions.Copy(m_bkpScreenOptions);
                ReportPBT3Settings.Instance.Save();
            }
            return true;
        }

        public override ReportDataSettings GetReportDataSettings()
        {
            // The main report gets no data sources of its own; every PBT3 dataset is added as
            // subreport data, the same way a host report adds them.
            ReportDataSettings reportDataSettings = new ReportDataSettings(new List<DataSourceInfo>(), ReportInfo, Translation.ResourceManager);
            AddSubreportsDataSettings(reportDataSettings);
            return reportDataSettings;
        }

        /// <summary>
        /// Adds the PBT3 datasets to a report that holds the PBT3 report as a subreport.
        /// </summary>
        public void AddSubreportsDataSettings(ReportDataSettings settings)
        {
            // A single row built from the current options.
            settings.AddSubreportDataSettings(new ReportDataSettings(PBT3_REPORT_DATASET, new PBT3ReportData[] { new PBT3ReportData(m_screenOptions) }, Translation.ResourceManager));
            settings.AddSubreportDataSettings(new ReportDataSettings(PBT3_SEGMENT_INFO_DATASET, m_segmentInfo, Translation.ResourceManager));
            // ToArray gives the report its own arrays, so a later GenerateReportData that clears
            // the lists doesn't change data already handed out; m_segmentInfo is replaced as a
            // whole rather than cleared, so it is passed as is.
            settings.AddSubreportDataSettings(new ReportDataSettings(PBT3_MES_POINTS_DATASET, m_mesPoints.ToArray(), Translation.ResourceManager));
            settings.AddSubreportDataSettings(new ReportDataSettings(PBT3_QUALITY_LEVEL_MES_POINTS_DATASET, m_qualityLevelMesPoints.ToArray(), Translation.ResourceManager));
            settings.AddSubreportDataSettings(new ReportDataSettings(PBT3_STATIONS_DATASET, m_stations.ToArray(), Translation.ResourceManager));
            settings.AddSubreportDataSettings(new ReportDataSettings(PBT3_STATION_BY_MES_POINTS_DATASET, m_stationByMesPoints.ToArray(), Translation.ResourceManager));
        }

        /// <summary>
        /// An image as PNG bytes, the form the report's image fields take; null for no image.
        /// </summary>
        public static byte[] UpdateImage(Image image)
        {
            // No image yields no bytes, so an option that is switched off leaves its image field
            // null.
            if (image == null)
            {
                return null;
            }
            using (MemoryStream stream = new MemoryStream())
            {
                // ToArray returns the whole stream regardless of its position, so no rewind is
                // needed after Save.
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Reads segment, measuring point and station data for the chosen measuring point (or all)
        /// and station (or all); images only for the graphics the options ask for.
        /// </summary>
        private void GenerateReportData()
        {
            // Old rows are removed first, so each run holds only data for the current selection;
            // m_segmentInfo is replaced further down instead.
            m_mesPoints.Clear();
            m_qualityLevelMesPoints.Clear();
            m_stations.Clear();
            m_stationByMesPoints.Clear();

            IRecorderChannel channel = ReportInfo.RecorderChannel;
            // The threshold is read once and given to every renderer and row, so they all use the
            // same value.
            ushort threshold = channel.GetQualityThreshold();
            List<StationInformation> allStations = channel.StationInfoList;
            // allMesPoints keeps every measuring point whatever the selection, because the
            // topology and statistics images always draw all of them.
            List<MeasuringPointInformation> allMesPoints = channel.GetMeasuringInformationListWithFlags(allStations.ToArray());

            // The "all" entries are strings, so these casts yield null for them.
            MeasuringPointInformation selectedMesPoint = cmbMeasuringPoint.SelectedItem as MeasuringPointInformation;
            StationInformation selectedStation = cmbStation.SelectedItem as StationInformation;
            // When "all" is chosen, the rows get NO_SELECTION as the selected id.
            ushort selectedMesId = selectedMesPoint != null ? selectedMesPoint.Id : NO_SELECTION;
            // Holds either every measuring point or only those whose Id equals the chosen one.
            List<MeasuringPointInformation> mesPoints = allMesPoints.FindAll(mp => selectedMesPoint == null || mp.Id == selectedMesPoint.Id);
            // Stations without an Address are dropped here, which lets the loops below read
            // Address.Value without a check; when a station is chosen, only stations with that
            // same address remain.
            List<StationInformation> stations = allStations.FindAll(si => si.Address.HasValue && (selectedStation == null || si.Address == selectedStation.Address));

            NetworkStateData networkState = channel.GetNetworkStateData();
            // The topology image draws the whole network, not just the selection.
            byte[] topologyImg = m_screenOptions.GraphicsTopology
                ? UpdateImage(TopologyRenderer.RenderImage(IMAGE_SIZE, allStations, allMesPoints, channel.GetLastConnectedTool()))
                : null;
            // There is always exactly one segment row; without a network, its name is an empty
            // string.
            m_segmentInfo = new PBT3DataSegmentInfo[]
            {
                new PBT3DataSegmentInfo(channel.Network != null ? channel.Network.Name : string.Empty, networkState.Baudrate,
                                        networkState.BusCycleTimeReport, networkState.ErrorFramesCount,
                                        channel.GetDiagStartTimeReference(), topologyImg)
            };

            // For example, 3 measuring points and 4 stations give 3 rows each in m_mesPoints and
            // m_qualityLevelMesPoints and 12 rows in m_stationByMesPoints.
            for (int i = 0; i < mesPoints.Count; i++)
            {
                MeasuringPointInformation mesPoint = mesPoints[i];
                m_mesPoints.Add(new PBT3DataMesPoints(mesPoint, selectedMesId));

                ushort lastStationCBAddr = 0;
                List<QualityDataPerDevice> qualityData = channel.GetQualityData(mesPoint.Id, ref lastStationCBAddr);
                byte[] qualityLevelImg = m_screenOptions.GraphicsQualityLevel
                    ? UpdateImage(NetworkDataImageRenderer.RenderNetworkQualityImage(IMAGE_SIZE, allStations, allMesPoints, qualityData, threshold))
                    : null;
                // i + 1 and Count give the point's position, for example 2 of 3.
                m_qualityLevelMesPoints.Add(new PBT3DataQualityLevelMesPoints(i + 1, mesPoints.Count, mesPoint, selectedMesId, qualityLevelImg));

                // Logger data is read only when either logger option is set, once per measuring
                // point, and the same object goes to every station row of that point.
                QualityLoggerDataMesPoint loggerData = m_screenOptions.QualityLevelLogger || m_screenOptions.GraphicsQualityLevelLogger
                    ? QualityLoggerDataMesPoint.GetQualityLoggerData(mesPoint, IMAGE_SIZE, threshold)
                    : null;
                foreach (StationInformation station in stations)
                {
                    // A station without quality or disturbance data for this point still gets a
                    // row, with null in place of the missing data.
                    QualityDataPerDevice quality = channel.GetQualityData(station.Address.Value, mesPoint.Id);
                    DisturbDataPerDevice disturbance = channel.GetDisturbData(station.Address.Value, mesPoint.Id);
                    m_stationByMesPoints.Add(new PBT3DataStationByMesPoints(mesPoint, station, station.Address, threshold,
                                                                             quality != null ? quality.QualityData : null,
                                                                             disturbance != null ? disturbance.DisturbData : null,
                                                                             loggerData));
                }
            }

            // Station rows and their statistics images cover every measuring point, and the chosen
            // one, if any, is passed to the renderers.
            foreach (StationInformation station in stations)
            {
                byte[] statsQualityImg = null;
                byte[] statsDisturbanceImg = null;
                byte[] statsEdgesImg = null;
                if (m_screenOptions.GraphicsStatsQualityLevel)
                {
                    statsQualityImg = UpdateImage(NetworkDataImageRenderer.RenderMesPointsQualityImage(IMAGE_SIZE, allMesPoints,
                        channel.GetQualityDataPerStation(station.Address.Value), selectedMesPoint != null ? selectedMesPoint.Id : (ushort?)null, threshold));
                }
                // The disturbance list is built once per station and shared by both images, so it
                // is read only when at least one of them is wanted.
                if (m_screenOptions.GraphicsStatsDisturbance || m_screenOptions.GraphicsStatsEdges)
                {
                    // One entry per measuring point, under the point's number as the bars are.
                    List<DisturbDataPerDevice> disturbances = new List<DisturbDataPerDevice>();
                    foreach (MeasuringPointInformation mesPoint in allMesPoints)
                    {
                        DisturbDataPerDevice disturbance = channel.GetDisturbData(station.Address.Value, mesPoint.Id);
                        // Points with no disturbance data for this station are left out of the
                        // list.
                        if (disturbance != null)
                        {
                            disturbances.Add(new DisturbDataPerDevice((ushort)mesPoint.Number, disturbance.DisturbData, disturbance.Timestamp));
                        }
                    }
                    ushort? selectedId = selectedMesPoint != null ? selectedMesPoint.Id : (ushort?)null;
                    statsDisturbanceImg = m_screenOptions.GraphicsStatsDisturbance
                        ? UpdateImage(NetworkDataImageRenderer.RenderMesPointsDisturbanceImage(IMAGE_SIZE, allMesPoints, disturbances, selectedId)) : null;
                    statsEdgesImg = m_screenOptions.GraphicsStatsEdges
                        ? UpdateImage(NetworkDataImageRenderer.RenderMesPointsEdgeImage(IMAGE_SIZE, allMesPoints, disturbances, selectedId)) : null;
                }
                // The flag is false only when Distance is exactly INVALID_DISTANCE.
                m_stations.Add(new PBT3DataStations(station, station.Distance != INVALID_DISTANCE, statsQualityImg, statsDisturbanceImg, statsEdgesImg));
            }
        }

        /// <summary>
        /// A new array is built on each call from the current fields. Order matters: the first six
        /// are text options and the other seven are graphics, and InitializeComponent lays them out
        /// by index.
        /// </summary>
        private CheckBox[] OptionCheckBoxes
        {
            get
            {
                return new CheckBox[] { chkSegmentOverview, chkStations, chkMeasuringPoints, chkQualityLevelAndErrors, chkDisturbanceEdges,
                                        chkQualityLevelLogger, chkGraphicsTopology, chkGraphicsQualityLevel, chkGraphicsQualityLevelLogger,
                                        chkGraphicsOszi, chkGraphicsStatsQualityLevel, chkGraphicsStatsDisturbance, chkGraphicsStatsEdges };
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The check boxes must be created before OptionCheckBoxes is read, because that array
        /// takes the fields as they are at that moment. The loop places indices 0 to 5 in column 0,
        /// rows 3 to 8, and indices 6 to 12 in column 1, rows 3 to 9; for example,
        /// chkGraphicsTopology at index 6 lands in column 1, row 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbPrintingOptions = new System.Windows.Forms.GroupBox();
            this.tblOptions = new System.Windows.Forms.TableLayoutPanel();
            this.lblPrintingOptionsMsg = new System.Windows.Forms.Label();
            this.lblMeasuringPoint = new System.Windows.Forms.Label();
            this.cmbMeasuringPoint = new System.Windows.Forms.ComboBox();
            this.lblStation = new System.Windows.Forms.Label();
            this.cmbStation = new System.Windows.Forms.ComboBox();
            this.chkSegmentOverview = NewCheckBox("SegmentOverview");
            this.chkStations = NewCheckBox("Stations");
            this.chkMeasuringPoints = NewCheckBox("MeasuringPoints");
            this.chkQualityLevelAndErrors = NewCheckBox("QualityLevelAndErrors");
            this.chkDisturbanceEdges = NewCheckBox("DisturbanceEdges");
            this.chkQualityLevelLogger = NewCheckBox("QualityLevelLogger");
            this.chkGraphicsTopology = NewCheckBox("GraphicsTopology");
            this.chkGraphicsQualityLevel = NewCheckBox("GraphicsQualityLevel");
            this.chkGraphicsQualityLevelLogger = NewCheckBox("GraphicsQualityLevelLogger");
            this.chkGraphicsOszi = NewCheckBox("GraphicsOszi");
            this.chkGraphicsStatsQualityLevel = NewCheckBox("GraphicsStatsQualityLevel");
            this.chkGraphicsStatsDisturbance = NewCheckBox("GraphicsStatsDisturbance");
            this.chkGraphicsStatsEdges = NewCheckBox("GraphicsStatsEdges");
            this.gbPrintingOptions.SuspendLayout();
            this.tblOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPrintingOptions
            // 
            this.gbPrintingOptions.AutoSize = true;
            this.gbPrintingOptions.Controls.Add(this.tblOptions);
            this.gbPrintingOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPrintingOptions.Name = "gbPrintingOptions";
            this.gbPrintingOptions.Padding = new System.Windows.Forms.Padding(8);
            this.gbPrintingOptions.Text = "<Printing Options>";
            // 
            // tblOptions
            // 
            this.tblOptions.AutoSize = true;
            this.tblOptions.ColumnCount = 2;
            this.tblOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblOptions.Name = "tblOptions";
            this.tblOptions.Controls.Add(this.lblPrintingOptionsMsg, 0, 0);
            this.tblOptions.SetColumnSpan(this.lblPrintingOptionsMsg, 2);
            this.tblOptions.Controls.Add(this.lblMeasuringPoint, 0, 1);
            this.tblOptions.Controls.Add(this.cmbMeasuringPoint, 1, 1);
            this.tblOptions.Controls.Add(this.lblStation, 0, 2);
            this.tblOptions.Controls.Add(this.cmbStation, 1, 2);
            CheckBox[] options = OptionCheckBoxes;
            for (int i = 0; i < options.Length; i++)
            {
                // Text options in the first column, graphics in the second.
                this.tblOptions.Controls.Add(options[i], i < 6 ? 0 : 1, 3 + (i < 6 ? i : i - 6));
            }
            this.lblPrintingOptionsMsg.AutoSize = true;
            this.lblPrintingOptionsMsg.Name = "lblPrintingOptionsMsg";
            this.lblMeasuringPoint.AutoSize = true;
            this.lblMeasuringPoint.Name = "lblMeasuringPoint";
            this.cmbMeasuringPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMeasuringPoint.Name = "cmbMeasuringPoint";
            this.cmbMeasuringPoint.Width = 200;
            this.lblStation.AutoSize = true;
            this.lblStation.Name = "lblStation";
            this.cmbStation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStation.Name = "cmbStation";
            this.cmbStation.Width = 200;
            // 
            // PBT3SettingsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbPrintingOptions);
            this.Name = "PBT3SettingsControl";
            this.Size = new System.Drawing.Size(501, 433);
            this.tblOptions.ResumeLayout(false);
            this.tblOptions.PerformLayout();
            this.gbPrintingOptions.ResumeLayout(false);
            this.gbPrintingOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A check box for the screen option of that name, which it keeps in its Tag.
        /// </summary>
        private static CheckBox NewCheckBox(string screenOption)
        {
            // Name matches the field's name, and Text shows the option name until Translate sets
            // the translated text.
            return new CheckBox { Name = "chk" + screenOption, Tag = screenOption, AutoSize = true, Text = screenOption };
        }
        #endregion

        private System.Windows.Forms.GroupBox gbPrintingOptions;
        private System.Windows.Forms.TableLayoutPanel tblOptions;
        private System.Windows.Forms.Label lblPrintingOptionsMsg;
        private System.Windows.Forms.Label lblMeasuringPoint;
        private System.Windows.Forms.ComboBox cmbMeasuringPoint;
        private System.Windows.Forms.Label lblStation;
        private System.Windows.Forms.ComboBox cmbStation;
        private System.Windows.Forms.CheckBox chkSegmentOverview;
        private System.Windows.Forms.CheckBox chkStations;
        private System.Windows.Forms.CheckBox chkMeasuringPoints;
        private System.Windows.Forms.CheckBox chkQualityLevelAndErrors;
        private System.Windows.Forms.CheckBox chkDisturbanceEdges;
        private System.Windows.Forms.CheckBox chkQualityLevelLogger;
        private System.Windows.Forms.CheckBox chkGraphicsTopology;
        private System.Windows.Forms.CheckBox chkGraphicsQualityLevel;
        private System.Windows.Forms.CheckBox chkGraphicsQualityLevelLogger;
        private System.Windows.Forms.CheckBox chkGraphicsOszi;
        private System.Windows.Forms.CheckBox chkGraphicsStatsQualityLevel;
        private System.Windows.Forms.CheckBox chkGraphicsStatsDisturbance;
        private System.Windows.Forms.CheckBox chkGraphicsStatsEdges;
    }
}
