/*
 * Builds a report page that lists the trend, oscilloscope and cable files of the current recorder
 * channel's network in three grids, each row with a check box for selection, and a comment box
 * under each grid for the current row. Initialize fills three AttachmentInfo lists from the
 * network directories and binds each to its grid, so the check box column writes IsSelected and
 * the rich text box edits Comment of the grid's current row. The Get... methods are called
 * afterwards to turn the selected entries into report data, numbering positions from 1 in list
 * order. Until Initialize has run, the lists stay empty, so the getters return empty arrays and
 * IsAnySelected is false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using TorsaZo.Resources;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Core.Reports;
using TorsaZo.ToolBC600.Viewers;
using TorsaZo.ToolBC600.Viewers.Network;

namespace TorsaZo.ToolBC600.Reports
{
    public partial class AttachmentsControl : ViewerReport, IMultiLanguage
    {
        #region members

        /// <summary>
        /// Width in pixels of each check box column, used as both its starting and its minimum
        /// width so sizing to displayed cells never narrows it below this.
        /// </summary>
        private const int CHECK_BOX_COLUMN_WIDTH = 22;

        // columns for Trend File grid
        private DataGridViewCheckBoxColumn m_colTrendVisible;
        /// <summary>
        /// The column fields are created by the Set...Attachments methods the first time a grid has
        /// no columns and are null before that, which is why Translate checks them.
        /// </summary>
        private DataGridViewTextBoxColumn m_colTrendName;

        // columns for Osci File grid
        private DataGridViewCheckBoxColumn m_colOsciVisible;
        private DataGridViewTextBoxColumn m_colOsciName;

        // columns for Cable File grid
        private DataGridViewCheckBoxColumn m_colCableVisible;
        private DataGridViewTextBoxColumn m_colCableName;

        /// <summary>
        /// Each list gets one entry per file of the matching network directory, filled by
        /// Initialize. The same list instance becomes the grid's DataSource, so check box and
        /// comment edits land directly in these entries.
        /// </summary>
        private List<AttachmentInfo> m_trendList = new List<AttachmentInfo>();
        private List<AttachmentInfo> m_osciList = new List<AttachmentInfo>();
        private List<AttachmentInfo> m_cableList = new List<AttachmentInfo>();

        #endregion

        #region properties

        /// <summary>
        /// Returns the same list instance the grid is bound to, not a copy.
        /// </summary>
        public List<AttachmentInfo> TrendList
        {
            get { return m_trendList; }
        }

        public List<AttachmentInfo> OsciList
        {
            get { return m_osciList; }
        }

        public List<AttachmentInfo> CableList
        {
            get { return m_cableList; }
        }

        /// <summary>
        /// True when at least one entry in any of the three lists has IsSelected set.
        /// </summary>
        public bool IsAnySelected
        {
            get
            {
                bool isSelected = m_trendList.Exists(delegate(AttachmentInfo ai) { return ai.IsSelected; });
                // The || short-circuits, so the oscilloscope and cable lists are only scanned
                // while nothing selected has been found yet.
                isSelected = isSelected || m_osciList.Exists(delegate(AttachmentInfo ai) { return ai.IsSelected;});
                isSelected = isSelected || m_cableList.Exists(delegate(AttachmentInfo ai) { return ai.IsSelected; });
                return isSelected;
            }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Builds only the designer layout; the grids get their columns and data when Initialize
        /// runs.
        /// </summary>
        public AttachmentsControl()
        {
            InitializeComponent();
        }

        #endregion

        #region translation

        // translates the dialog
        public override void Translate()
        {
            // Group titles for trends and oscilloscopes come from the Translation resources, while
            // the cable title and the Name headers are fixed strings.
            gbTrends.Text = Translation.AttachCtrlTrendsTxt;
            gbOscis.Text = Translation.AttachCtrlOscisTxt;
            gbCables.Text = "Cables";
            
            // Before Initialize has built the columns, only the group titles change.
            if (m_colTrendName != null)
            {
                m_colTrendName.HeaderText = "Name";
                m_colTrendName.ToolTipText = "Name";
            }

            if (m_colOsciName != null)
            {
                m_colOsciName.HeaderText = "Name";
                m_colOsciName.ToolTipText = "Name";
            }
            
            if (m_colCableName != null)
            {
                m_colCableName.HeaderText = "Name";
                m_colCableName.ToolTipText = "Name";
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Returns false, leaving every list untouched, when the report info, its recorder channel
        /// or that channel's network is missing. Otherwise it appends one AttachmentInfo per file
        /// of the trends, scopes and cables directories, in the order each Files dictionary
        /// enumerates its values, to whatever the lists already hold.
        /// </summary>
        public override bool Initialize()
        {
            if (ReportInfo == null || ReportInfo.RecorderChannel == null || ReportInfo.RecorderChannel.Network == null)
            {
                return false;
            }

            foreach (TorsaZoFile btf in ReportInfo.RecorderChannel.Network.TrendsDirectory.Files.Values)
            {
                AttachmentInfo ai = new AttachmentInfo(btf);
                m_trendList.Add(ai);
            }

            foreach (TorsaZoFile bof in ReportInfo.RecorderChannel.Network.ScopesDirectory.Files.Values)
            {
                AttachmentInfo ai = new AttachmentInfo(bof);
                m_osciList.Add(ai);
            }

            foreach (TorsaZoFile bof in ReportInfo.RecorderChannel.Network.CablesDirectory.Files.Values)
            {
                AttachmentInfo ai = new AttachmentInfo(bof);
                m_cableList.Add(ai);
            }
            // Binding comes only after all three lists are complete, because each grid takes its
            // list as DataSource at that point.
            SetDataSource();
            return true;
        }

        /// <summary>
        /// Gets List of Selected Trends,Osciliscopes as AttchmentsReportData
        /// </summary>
        /// <returns>Selected Trends,Osciliscopes as AttchmentsReportData[]</returns>
        public AttachmentsReportData[] GetAttachmentReportSettings()
        {
            // Positions run on across the three groups: with two trends and one cable selected,
            // the trends get 1 and 2 and the cable gets 3, and unselected entries use up no
            // number.
            int position = 1;
            List<AttachmentsReportData> lstData = new List<AttachmentsReportData>();
            foreach (AttachmentInfo trend in TrendList)
            {
                if (trend.IsSelected)
                {
                    lstData.Add(new AttachmentsReportData(position, trend));
                    position++;
                }
            }

            foreach (AttachmentInfo osi in OsciList)
            {
                if (osi.IsSelected)
                {
                    lstData.Add(new AttachmentsReportData(position, osi));
                    position++;
                }
            }

            foreach (AttachmentInfo cable in CableList)
            {
                if (cable.IsSelected)
                {
                    lstData.Add(new AttachmentsReportData(position, cable));
                    position++;
                }
            }
            return lstData.ToArray();
        }

        /// <summary>
        /// Gets List of Selected Trends as TrendsAttachReportData
        /// </summary>
        /// <returns>Selected Trends as TrendsAttachReportData[]</returns>
        public TrendsAttachReportData[] GetTrendsReportSettings()
        {
            // Numbering restarts at 1 and counts only selected trends; since trends come first in
            // GetAttachmentReportSettings, the two methods give a trend the same position.
            int position = 1;
            List<TrendsAttachReportData> lstData = new List<TrendsAttachReportData>();
            foreach (AttachmentInfo trend in TrendList)
            {
                if (trend.IsSelected)
                {
                    // Each selected trend file is opened, read and rendered during this call.
                    lstData.Add(GetTrendReportData(position, trend));
                    position++;
                }
            }
            return lstData.ToArray();
        }

        /// <summary>
        /// Gets Trend Report Settings
        /// </summary>
        /// <param name="position">Trend Position</param>
        /// <param name="trendAttachmentInfo">Trend Attachment Info</param>
        /// <returns>Trend Report Data</returns>
        private TrendsAttachReportData GetTrendReportData(int position,AttachmentInfo trendAttachmentInfo)
        {
            // If the header cannot be read, Tool_NOT_DETECTED stays in place. It matches none of the
            // types tested below, so neither the voltage nor the current curve is enabled.
            RecorderToolType measuredData = RecorderToolType.Tool_NOT_DETECTED;
            // Fixed pixel size of the rendered trend chart.
            Size imgSize = new Size(600,300);
            // The reader comes back already initialized; quality values are read only when a
            // header is present.
            QualityLoggerFileReader qualityLoggerFileReader = LoadTrendFile(trendAttachmentInfo.Path);
            if(qualityLoggerFileReader!=null && qualityLoggerFileReader.LoggerFileHeader!=null)
            {
                measuredData = qualityLoggerFileReader.LoggerFileHeader.MeasuredData;
                qualityLoggerFileReader.ReadQualityValuesBC600();
            }
            List<QualityLoggerValue> lstQualityLoggerValues = qualityLoggerFileReader.QualityLogValues;
            // Without a header the start time falls back to DateTime's default and the interval to
            // 0.
            DateTime referenceTime = qualityLoggerFileReader.LoggerFileHeader != null ? qualityLoggerFileReader.LoggerFileHeader.Header.StartTimeDateTime : default(DateTime);
            ushort timeInterval = qualityLoggerFileReader.LoggerFileHeader != null ? qualityLoggerFileReader.LoggerFileHeader.TimeInterval : default(ushort);
            // Convert.ToUInt16 throws OverflowException when CriticalValue lies outside 0 to
            // 65535.
            ushort reference = Convert.ToUInt16(qualityLoggerFileReader.CriticalValue);
            // Voltage curves are drawn for Tool_BC_600_PB, Tool_BC_700_PB_DP and Tool_BC_400_PB,
            // current curves for Tool_BC_600_PB, Tool_BC_700_PB_DP and Tool_PBT3; so a
            // Tool_BC_400_PB file gets only voltage, a Tool_PBT3 file only current, and any other
            // type neither.
            bool isVoltageEnabled = (measuredData == RecorderToolType.Tool_BC_600_PB || measuredData == RecorderToolType.Tool_BC_700_PB_DP)
                                    || measuredData == RecorderToolType.Tool_BC_400_PB;
            bool isCurrentEnabled = (measuredData == RecorderToolType.Tool_BC_600_PB || measuredData == RecorderToolType.Tool_BC_700_PB_DP)
                                    || measuredData == RecorderToolType.Tool_PBT3;
            Image imgTrend = NetworkDataImageRenderer.RenderStationQualityLogImage(imgSize, lstQualityLoggerValues, referenceTime, timeInterval, reference, isVoltageEnabled, isCurrentEnabled);
            // A new unchecked CheckBox is drawn into a bitmap of its default size, and that image
            // goes into the report data next to the chart.
            CheckBox c = new CheckBox();
            Bitmap bm = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(bm, c.ClientRectangle);
            return new TrendsAttachReportData(position, trendAttachmentInfo, imgTrend, bm, qualityLoggerFileReader);
        }

        /// <summary>
        /// Load Trend File
        /// </summary>
        /// <param name="trendFileName">Trend File Name</param>
        /// <returns>Quality Logger File</returns>
        private QualityLoggerFileReader LoadTrendFile(string trendFileName)
        {
            // Initialize is called before returning, so the caller can look at LoggerFileHeader
            // straight away.
            QualityLoggerFileReader qualityLoggerFileReader = new QualityLoggerFileReader(trendFileName);
            qualityLoggerFileReader.Initialize();
            return qualityLoggerFileReader;
        }

        /// <summary>
        /// Gets List of Selected Oscilloscopes as OscilloscopesAttachReportData
        /// </summary>
        /// <returns>Selected Oscilloscopes as OscilloscopesAttachReportData[]</returns>
        public OscilloscopesAttachReportData[] GetOscisReportSettings()
        {
            // Same numbering rule as the trend variant: from 1 upward over the selected
            // oscilloscopes only.
            int position = 1;
            List<OscilloscopesAttachReportData> lstData = new List<OscilloscopesAttachReportData>();
            foreach (AttachmentInfo osi in OsciList)
            {
                if (osi.IsSelected)
                {
                    lstData.Add(GetOsciReportData(position, osi));
                    position++;
                }
            }
            return lstData.ToArray();
        }

        /// <summary>
        /// Gets Oscilloscope Report Settings
        /// </summary>
        /// <param name="position">Oscilloscope Position</param>
        /// <param name="osciAttachmentInfo">Oscilloscope Attachment Info</param>
        /// <returns>Oscilloscope Report Data</returns>
        private OscilloscopesAttachReportData GetOsciReportData(int position, AttachmentInfo osciAttachmentInfo)
        {
            // A new viewer control is created per file only to produce report data from the file
            // path; it is never added to this control.
            OsciViewerControlNew ctrlOsciViewer = new OsciViewerControlNew();
            return new OscilloscopesAttachReportData(position, osciAttachmentInfo, ctrlOsciViewer.GetOsciReportData(osciAttachmentInfo.Path));
        }

        /// <summary>
        /// Gets List of Cable Issues
        /// </summary>
        /// <returns>Cable Attachment Report Data</returns>

        public ReportDataSettings GetCableAttachments(string deviceTypeName)
        {
            // The device type name is mapped to its id type, and the configured attachment links
            // for that tool are fetched.
            List<AttachmentLink> lstCablesAttachment = TorsaZoConfiguration.Core.GetToolAttachments(TorsaZoConfiguration.GetDeviceIdTypeByName(deviceTypeName));
            if (lstCablesAttachment.Count > 0)
            {
                // Only the first link is used; its definition supplies the type that builds the
                // cable report from the whole CableList.
                AttachmentDefinition attachmentDefinition = TorsaZoConfiguration.Core.GetAttachmentDefinition(lstCablesAttachment[0].attachName);
                if (attachmentDefinition != null)
                {
                    // The type is created through its parameterless constructor; if it does not
                    // implement IAttachment, the as cast gives null.
                    IAttachment attachment = Activator.CreateInstance(attachmentDefinition.Type) as IAttachment;
                    if(attachment!=null)
                    {
                        return attachment.GetReportSettings(CableList);
                    }
                }
            }
            // Null is returned when the tool has no attachment links, the first link has no
            // definition, or its type is not an IAttachment.
            return null;
        }
        #endregion

        #region private methods

        // Sets the data source of the control
        private void SetDataSource()
        {
            // Each call sets up one grid and its comment box on its own.
            this.SetTrendAttachments();
            this.SetOsciAttachments();
            this.SetCableAttachments();
        }

        private void SetTrendAttachments()
        {
            // DataSource is cleared first so the previous binding is released before the list is
            // assigned again.
            dgvTrendFiles.DataSource = null;
            // Columns are built only once; with AutoGenerateColumns off, the grid shows only the
            // check box and Name columns, bound by property name to IsSelected and Name of
            // AttachmentInfo.
            if (dgvTrendFiles.ColumnCount == 0)
            {
                dgvTrendFiles.AllowUserToAddRows = false;
                dgvTrendFiles.AllowUserToDeleteRows = false;
                dgvTrendFiles.AllowUserToOrderColumns = false;
                dgvTrendFiles.AllowUserToResizeRows = false;
                dgvTrendFiles.RowHeadersVisible = false;
                dgvTrendFiles.AutoGenerateColumns = false;
                dgvTrendFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgvTrendFiles.MultiSelect = false;

                // add CheckBox Visible column
                m_colTrendVisible = new DataGridViewCheckBoxColumn();
                m_colTrendVisible.DataPropertyName = "IsSelected";
                m_colTrendVisible.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                // Giving selected cells the normal back colour stops the check box cell from
                // showing the selection highlight.
                m_colTrendVisible.DefaultCellStyle.SelectionBackColor = m_colTrendVisible.DefaultCellStyle.BackColor;
                m_colTrendVisible.MinimumWidth = CHECK_BOX_COLUMN_WIDTH;
                m_colTrendVisible.Width = CHECK_BOX_COLUMN_WIDTH;
                dgvTrendFiles.Columns.Add(m_colTrendVisible);

                // add TextBox Name column
                m_colTrendName = new DataGridViewTextBoxColumn();
                m_colTrendName.DataPropertyName = "Name";
                // Fill makes the Name column take whatever width the check box column leaves.
                m_colTrendName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                m_colTrendName.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                dgvTrendFiles.Columns.Add(m_colTrendName);
            }

            dgvTrendFiles.DataSource = m_trendList;
            // The grid's binding manager raises CurrentChanged whenever the current row moves, and
            // the handler rebinds the comment box to the new row.
            BindingContext[dgvTrendFiles.DataSource].CurrentChanged += new EventHandler(TrendCurrent_Changed);

            // bind the trend file comment
            if (m_trendList.Count > 0)
            {
                // Runs only for a non-empty list, because an empty list has no current item; the
                // comment box then stays unbound.
                BindControl(dgvTrendFiles, txtTrendComment);
            }
        }

        /// <summary>
        /// Same setup as SetTrendAttachments, applied to the oscilloscope grid, list and comment
        /// box.
        /// </summary>
        private void SetOsciAttachments()
        {
            dgvOsciFiles.DataSource = null;
            if (dgvOsciFiles.ColumnCount == 0)
            {
                dgvOsciFiles.AllowUserToAddRows = false;
                dgvOsciFiles.AllowUserToDeleteRows = false;
                dgvOsciFiles.AllowUserToOrderColumns = false;
                dgvOsciFiles.AllowUserToResizeRows = false;
                dgvOsciFiles.RowHeadersVisible = false;
                dgvOsciFiles.AutoGenerateColumns = false;
                dgvOsciFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgvOsciFiles.MultiSelect = false;

                // add CheckBox Visible column
                m_colOsciVisible = new DataGridViewCheckBoxColumn();
                m_colOsciVisible.DataPropertyName = "IsSelected";
                m_colOsciVisible.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                m_colOsciVisible.DefaultCellStyle.SelectionBackColor = m_colOsciVisible.DefaultCellStyle.BackColor;
                m_colOsciVisible.MinimumWidth = CHECK_BOX_COLUMN_WIDTH;
                m_colOsciVisible.Width = CHECK_BOX_COLUMN_WIDTH;
                dgvOsciFiles.Columns.Add(m_colOsciVisible);

                // add TextBox Name column
                m_colOsciName = new DataGridViewTextBoxColumn();
                m_colOsciName.DataPropertyName = "Name";
                m_colOsciName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                m_colOsciName.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                dgvOsciFiles.Columns.Add(m_colOsciName);
            }

            dgvOsciFiles.DataSource = m_osciList;
            BindingContext[dgvOsciFiles.DataSource].CurrentChanged += new EventHandler(OsciCurrent_Changed);

            // bind the osci file comment
            if (m_osciList.Count > 0)
            {
                BindControl(dgvOsciFiles, txtOsciComment);
            }
        }

        /// <summary>
        /// Same setup as SetTrendAttachments, applied to the cable grid, list and comment box.
        /// </summary>
        private void SetCableAttachments()
        {
            dgvCableFiles.DataSource = null;
            if (dgvCableFiles.ColumnCount == 0)
            {
                dgvCableFiles.AllowUserToAddRows = false;
                dgvCableFiles.AllowUserToDeleteRows = false;
                dgvCableFiles.AllowUserToOrderColumns = false;
                dgvCableFiles.AllowUserToResizeRows = false;
                dgvCableFiles.RowHeadersVisible = false;
                dgvCableFiles.AutoGenerateColumns = false;
                dgvCableFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgvCableFiles.MultiSelect = false;

                // add CheckBox Visible column
                m_colCableVisible = new DataGridViewCheckBoxColumn();
                m_colCableVisible.DataPropertyName = "IsSelected";
                m_colCableVisible.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                m_colCableVisible.DefaultCellStyle.SelectionBackColor = m_colCableVisible.DefaultCellStyle.BackColor;
                m_colCableVisible.MinimumWidth = CHECK_BOX_COLUMN_WIDTH;
                m_colCableVisible.Width = CHECK_BOX_COLUMN_WIDTH;
                dgvCableFiles.Columns.Add(m_colCableVisible);

                // add TextBox Name column
                m_colCableName = new DataGridViewTextBoxColumn();
                m_colCableName.DataPropertyName = "Name";
                m_colCableName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                m_colCableName.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                dgvCableFiles.Columns.Add(m_colCableName);
            }

            dgvCableFiles.DataSource = m_cableList;
            BindingContext[dgvCableFiles.DataSource].CurrentChanged += new EventHandler(CableCurrent_Changed);

            // bind the cable file comment
            if (m_cableList.Count > 0)
            {
                BindControl(dgvCableFiles, txtCableComment);
            }
        }

        // binds the shown comment to the current attachment selection of the grid
        private void BindControl(DataGridView dgv, RichTextBox textBox)
        {
            // Current is the item of the grid's current row, taken from the same binding manager
            // the CurrentChanged handlers listen to.
            AttachmentInfo currentAI = BindingContext[dgv.DataSource].Current as AttachmentInfo;
            if (currentAI != null)
            {
                BindControl(textBox, currentAI, "Comment");
            }
        }

        // binds a text box to an attachment info
        private void BindControl(RichTextBox textBox, AttachmentInfo ai, string nameKey)
        {
            // Wrapping the single AttachmentInfo in a BindingSource lets the text box bind to the
            // property named by nameKey.
            BindingSource source = new BindingSource(ai, null);
            // Text can hold only one binding, and adding a second to the same property throws, so
            // the old binding is removed first.
            textBox.DataBindings.Clear();
            textBox.DataBindings.Add("Text", source, nameKey);
        }

        // called when the selection within the trend list box changes
        private void TrendCurrent_Changed(object sender, EventArgs e)
        {
            // Does nothing unless the grid's source is a non-empty list, so there is always a
            // current row to bind to.
            if (dgvTrendFiles.DataSource is List<AttachmentInfo> && ((List<AttachmentInfo>)dgvTrendFiles.DataSource).Count > 0)
            {
                // Apply the changes to the comment text 
                BindingContext[dgvTrendFiles.DataSource].EndCurrentEdit();
                // Rebinds the comment box to the row that has just become current.
                BindControl(dgvTrendFiles, txtTrendComment);
            }
        }

        // called when the selection within the osci list box changes
        private void OsciCurrent_Changed(object sender, EventArgs e)
        {
            // Same steps as TrendCurrent_Changed for the oscilloscope grid and comment box.
            if (dgvOsciFiles.DataSource is List<AttachmentInfo> && ((List<AttachmentInfo>)dgvOsciFiles.DataSource).Count > 0)
            {
                // Apply the changes to the comment text 
                BindingContext[dgvOsciFiles.DataSource].EndCurrentEdit();
                BindControl(dgvOsciFiles, txtOsciComment);
            }
        }

        // called when the selection within the cable list box changes
        private void CableCurrent_Changed(object sender, EventArgs e)
        {
            // Same steps as TrendCurrent_Changed for the cable grid and comment box.
            if (dgvCableFiles.DataSource is List<AttachmentInfo> && ((List<AttachmentInfo>)dgvCableFiles.DataSource).Count > 0)
            {
                // Apply the changes to the comment text 
                BindingContext[dgvCableFiles.DataSource].EndCurrentEdit();
                BindControl(dgvCableFiles, txtCableComment);
            }
        }

        #endregion
    }
}
