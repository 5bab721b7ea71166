/*
 * Shows an array of station scan results in a grid, with each row coloured by its state and master
 * stations in bold. Initialize stores the array and binds it. The first call also builds the five
 * columns. The formatting, state-change and click handlers all read the same array by grid row
 * index, so it must stay in step with the bound rows. Clicking the take-over checkbox toggles it,
 * and switching it off also clears the row's IsVisible flag. Translate only fills in headers for
 * columns that already exist, so headers get text once Translate runs after Initialize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Core.Recorder;
using TorsaZo.Logger;
using Calrito.Controls;

using Font = System.Drawing.Font;

namespace TorsaZo.Core.Forms {
    public partial class StationListScanResultControl : UserControl, IMultiLanguage {
        #region fields

        /// <summary>
        /// Used only to publish exceptions caught in the click handler.
        /// </summary>
        private readonly ExceptionPublisher m_logger = new ExceptionPublisher(
            typeof(StationListScanResultControl));

        /// <summary>
        /// These indices follow the order in which SetDataSource adds the columns: 0 designation, 1
        /// address, 2 ident number, 3 IsVisible, 4 IsTakeOver. Reordering those additions breaks
        /// both constants and the hard-coded column 2 in CellFormatting.
        /// </summary>
        private const int       COLUMN_USE_FOR_TEST_INDEX   = 3;
        private const int       COLUMN_TAKE_OVER_INDEX      = 4;

        private DataGridViewTextBoxColumn   m_colStations       = null;
        private DataGridViewTextBoxColumn   m_colAddress        = null;
        private DataGridViewHexaTextBoxColumn   m_colIdNumber   = null;
        private DataGridViewCheckBoxColumn  m_colUseForTest     = null;
        private DataGridViewCheckBoxColumn  m_colTakeOver       = null;

        /// <summary>
        /// The array bound as the grid's DataSource, kept here because every handler looks up a
        /// row's StationInformation by row index.
        /// </summary>
        private StationInformation[]    m_stationsInfoChanged  = null;

        /// <summary>
        /// Created lazily in CellFormatting from the grid's default cell font, once each, then
        /// reused for every cell.
        /// </summary>
        private Font                    m_fontBold             = null;
        private Font                    m_fontRegular          = null;

        #endregion

        /// <summary>
        /// No columns exist after construction; they are created on the first Initialize call.
        /// </summary>
        public StationListScanResultControl() {

            InitializeComponent();
        }

        #region methods

        /// <summary>
        /// Each column is null-checked because the columns only exist after SetDataSource has run,
        /// so calling this earlier only updates the legend texts.
        /// </summary>
        public void Translate() {
            if(m_colStations != null) {
                m_colStations.HeaderText    = Resources.Translation.StScanRezDGVColumnStationsHeaderTxt;
                m_colStations.ToolTipText   = Resources.Translation.StScanRezDGVColumnStationsHeaderTlt;
            }
            if(m_colAddress != null) {
                m_colAddress.HeaderText     = Resources.Translation.StScanRezDGVColumnAddressHeaderTxt;
                m_colAddress.ToolTipText    = Resources.Translation.StScanRezDGVColumnAddressHeaderTlt;
            }
            if(m_colIdNumber != null) {
                m_colIdNumber.HeaderText    = Resources.Translation.StScanRezDGVColumnIdNumberHeaderTxt;
                m_colIdNumber.ToolTipText   = Resources.Translation.StScanRezDGVColumnIdNumberHeaderTlt;
            }
            if(m_colUseForTest != null) {
                m_colUseForTest.HeaderText  = Resources.Translation.StScanRezDGVColumnUseForTestHeaderTxt;
                m_colUseForTest.ToolTipText = Resources.Translation.StScanRezDGVColumnUseForTestHeaderTlt;
            }
            if(m_colTakeOver != null) {
                m_colTakeOver.HeaderText    = Resources.Translation.StScanRezDGVColumnTakeOverHeaderTxt;
                m_colTakeOver.ToolTipText   = Resources.Translation.StScanRezDGVColumnTakeOverHeaderTlt;
            }

            gbLegend.Text = Resources.Translation.StScanRezLegend;
            lblGreen.Text = Resources.Translation.StScanRezNewStations;
            lblRed.Text = Resources.Translation.StScanRezStationsMissing;
            lblYellow.Text = Resources.Translation.StScanRezIdentNumberChanged;
            lblWhite.Text = Resources.Translation.StScanRezRecurrentStations;
        }

        /// <summary>
        /// The result is always true.
        /// </summary>
        public bool Initialize(StationInformation[] stationsInfoChanged) {
            m_stationsInfoChanged = stationsInfoChanged;
            SetDataSource();
            return true;
        }

        private void SetDataSource() {
            // Columns are built only while the grid has none, so later Initialize calls just
            // rebind the new array. AutoGenerateColumns is off so that only these five columns
            // appear, not one per public property.
            if(dgvStations.ColumnCount == 0) {
                dgvStations.AutoGenerateColumns = false;
                m_colStations = new DataGridViewTextBoxColumn {
                    MaxInputLength = 150
                };
                // Each DataPropertyName must match a property name on StationInformation for the
                // binding to fill the column.
                m_colStations.DataPropertyName = "Designation";
                m_colStations.SortMode = DataGridViewColumnSortMode.NotSortable;
                m_colStations.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                m_colStations.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                dgvStations.Columns.Add(m_colStations);

                m_colAddress = new DataGridViewTextBoxColumn {
                    Width = 80
                };
                m_colAddress.DataPropertyName = "Address";
                m_colAddress.SortMode = DataGridViewColumnSortMode.NotSortable;
                m_colAddress.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_colAddress.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                m_colAddress.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_colAddress.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                m_colAddress.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                dgvStations.Columns.Add(m_colAddress);

                // The ident number is bound through DataGridViewHexaTextBoxColumn rather than a
                // plain text column.
                m_colIdNumber = new DataGridViewHexaTextBoxColumn {
                    Width = 80
                };
                m_colIdNumber.DataPropertyName = "IdNumber";
                m_colIdNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
                m_colIdNumber.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_colIdNumber.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                m_colIdNumber.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_colIdNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                m_colIdNumber.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                dgvStations.Columns.Add(m_colIdNumber);

                m_colUseForTest = new DataGridViewCheckBoxColumn();
                m_colUseForTest.DataPropertyName = "IsVisible";
                m_colUseForTest.SortMode = DataGridViewColumnSortMode.NotSortable;
                m_colUseForTest.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                // Setting the selection colour equal to the normal background keeps a selected
                // checkbox cell from looking highlighted.
                m_colUseForTest.DefaultCellStyle.SelectionBackColor = m_colUseForTest.DefaultCellStyle.BackColor;
                m_colUseForTest.MinimumWidth = 25;
                m_colUseForTest.Width = 25;
                dgvStations.Columns.Add(m_colUseForTest);

                m_colTakeOver = new DataGridViewCheckBoxColumn();
                m_colTakeOver.DataPropertyName = "IsTakeOver";
                m_colTakeOver.SortMode = DataGridViewColumnSortMode.NotSortable;
                m_colTakeOver.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                m_colTakeOver.DefaultCellStyle.SelectionBackColor = m_colUseForTest.DefaultCellStyle.BackColor;
                m_colTakeOver.MinimumWidth = 120;
                m_colTakeOver.Width = 120;
                dgvStations.Columns.Add(m_colTakeOver);
            }
            // With a null or empty array the DataSource is cleared, so the grid shows no rows.
            if(m_stationsInfoChanged != null && m_stationsInfoChanged.Length > 0) {
                dgvStations.DataSource = m_stationsInfoChanged;
            }
            else {
                dgvStations.DataSource = null;
            }
        }

        /// <summary>
        /// Maps a station state to the colours used in the legend, for example Missing gives a red
        /// background with light blue text. A state not listed here leaves the style unchanged.
        /// </summary>
        private void SetStateColor(DataGridViewCellStyle cellStyle, REC_STATION_STATE state) {
            switch(state) {
                case REC_STATION_STATE.Missing:
                    cellStyle.BackColor = Color.Red;
                    cellStyle.ForeColor = Color.LightBlue;
                break;
                case REC_STATION_STATE.New:
                    cellStyle.BackColor = Color.GreenYellow;
                    cellStyle.ForeColor = Color.Black;
                break;
                case REC_STATION_STATE.Changed:
                    cellStyle.BackColor = Color.Yellow;
                    cellStyle.ForeColor = Color.Black;
                break;
                case REC_STATION_STATE.Unchanged:
                    cellStyle.BackColor = Color.White;
                    cellStyle.ForeColor = Color.Black;
                break;
                case REC_STATION_STATE.Recurrent:
                    cellStyle.BackColor = Color.Cyan;
                    cellStyle.ForeColor = Color.Black;
                    break;
            }
        }

        #endregion

        #region event handling

        /// <summary>
        /// Row colour and font come from the StationInformation at e.RowIndex, so the array must
        /// cover every row the grid paints.
        /// </summary>
        private void dgvStations_CellFormatting(
            object                              sender,
            DataGridViewCellFormattingEventArgs e
            ) {

            // Runs for every cell painted, so the fonts are created once and reused.
            var info                = m_stationsInfoChanged[e.RowIndex];
            if(info.IsMaster) {
                if(m_fontBold == null) {
                    m_fontBold      = new Font(dgvStations.DefaultCellStyle.Font, FontStyle.Bold);
                }
                e.CellStyle.Font    = m_fontBold;
            }
            else {
                if(m_fontRegular == null) {
                    m_fontRegular   = new Font(dgvStations.DefaultCellStyle.Font, FontStyle.Regular);
                }
                e.CellStyle.Font    = m_fontRegular;
            }

            // Ident number
            if(e.ColumnIndex == 0) {
                // While the first column is formatted, the ident-number cell's own stored Style is
                // coloured too, so that colour stays on the cell itself.
                DataGridViewCell    cell    = dgvStations[2, e.RowIndex];
                SetStateColor(cell.Style, info.State);
            }

            // Designation
            SetStateColor(e.CellStyle, info.State);
        }

        /// <summary>
        /// Each cell is deselected as soon as its state changes, so no selection highlight shows.
        /// The state colour is then reapplied to the cell's own style.
        /// </summary>
        private void dgvStations_CellStateChanged(object sender, DataGridViewCellStateChangedEventArgs e) {
            StationInformation  info    = m_stationsInfoChanged[e.Cell.RowIndex];
            e.Cell.Selected = false;

            SetStateColor(e.Cell.Style, info.State);

            // Never readonly if 'TakeOver'
            if(e.Cell.ColumnIndex != COLUMN_TAKE_OVER_INDEX) {
                // 'IsVisible' editable only while 'TakeOver'
                e.Cell.ReadOnly = (
                    e.Cell.ColumnIndex == COLUMN_USE_FOR_TEST_INDEX &&                
                    info.IsTakeOver
                ) ? false : true;
            }
        }

        /// <summary>
        /// A left click on the take-over column flips its value directly, without waiting for edit
        /// mode. Any exception is logged and not rethrown.
        /// </summary>
        private void dgvStations_CellMouseClick(
            object                          sender, 
            DataGridViewCellMouseEventArgs  e
        ) {
            try {
                // toggle boolean value
                if(e.Button == MouseButtons.Left && e.ColumnIndex == COLUMN_TAKE_OVER_INDEX) {

                    DataGridViewCell    cell    = dgvStations.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // Cells whose value is not a bool, such as an unbound null, are left
                    // untouched.
                    if(cell.Value is bool) {
                        if((bool)cell.Value) {
                            // If 'TakeOver' was true, set 'IsVisible' to false
                            dgvStations[e.ColumnIndex - 1, e.RowIndex].Value    = false;
                            m_stationsInfoChanged[e.RowIndex].IsVisible         = false;
                            // RefreshEdit reloads the current cell's value from the underlying
                            // cell when it is in edit mode, discarding any pending edit.
                            dgvStations.RefreshEdit();
                        }
                        // Example: a value of true first clears IsVisible and then becomes false.
                        // A value of false becomes true and leaves IsVisible as it was.
                        cell.Value                                          = !((bool)cell.Value);
                    }
                }
            }
            catch(Exception ex) {
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
            }
        }

        private void dgvStations_CellMouseDoubleClick(
            object                          sender, 
            DataGridViewCellMouseEventArgs  e
        ) {
            // Forwards to the click handler only when the event reports exactly one click, reusing
            // its toggle logic.
            if(e.Clicks == 1) {
                // first event is a single click
                dgvStations_CellMouseClick(sender, e);
            }
        }
        #endregion
    }
}
