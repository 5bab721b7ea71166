/*
 * Holds two arrays indexed by bus address, the latest statistics and a snapshot taken at reset,
 * and shows their difference for the counter chosen in the combo box in an 8 by 16 grid. Every
 * change ends in RedrawScreenCells: new data, a new counter choice, a reset or Initialize.
 * RedrawScreenCells reads both arrays and the combo selection. The combo only has items after
 * Translate has run, which the constructor does last; until then CounterValue falls back to the
 * retry counter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorsaZo.Core.MultiLanguage;
using TorsaZo.Core.Recorder;
using TorsaZo.ToolDefault.Resources;

namespace TorsaZo.ToolDefault.Controls
{
    /// <summary>
    /// Shows one counter of every station of the segment (retry, diag 2, set prm or summary
    /// counter, chosen in the combo box) in a screen of cells, one cell per bus address, coloured
    /// like the live list. Reset counts from the counters of that moment; Initialize clears
    /// the screen and the reset values.
    /// </summary>
    public class SegmentStationStatisticsControl : UserControl, IMultiLanguage
    {
        /// <summary>
        /// 128 stations in rows of 16 give 8 rows; address 37, for example, lands in row 2, column
        /// 5.
        /// </summary>
        private const int CELL_COLUMNS = 16;
        private const int STATIONS = 128;

        private readonly ComboBox cmbCounter = new ComboBox();
        private readonly Button btnReset = new Button();
        private readonly DataGridView dgvCells = new DataGridView();
        /// <summary>
        /// A null entry means no station was reported at that address, and its cell stays blank.
        /// </summary>
        private DiagDeviceStatistics?[] m_statistics = new DiagDeviceStatistics?[STATIONS];
        private DiagDeviceStatistics?[] m_resetStatistics = new DiagDeviceStatistics?[STATIONS];

        public SegmentStationStatisticsControl()
        {
            FlowLayoutPanel pnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            cmbCounter.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCounter.Width = 200;
            // Switching the counter redraws with the new counter; the reset snapshot is kept, so
            // the new counter is also shown relative to the moment of reset.
            cmbCounter.SelectedIndexChanged += (sender, e) => RedrawScreenCells();
            btnReset.AutoSize = true;
            btnReset.Click += btnReset_Click;
            pnlTop.Controls.Add(cmbCounter);
            pnlTop.Controls.Add(btnReset);

            dgvCells.Dock = DockStyle.Fill;
            dgvCells.ReadOnly = true;
            dgvCells.AllowUserToAddRows = false;
            dgvCells.AllowUserToResizeRows = false;
            dgvCells.RowHeadersWidth = 50;
            dgvCells.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            for (int column = 0; column < CELL_COLUMNS; column++)
            {
                dgvCells.Columns.Add(column.ToString(), column.ToString());
            }
            for (int row = 0; row < STATIONS / CELL_COLUMNS; row++)
            {
                dgvCells.Rows.Add();
                // The row header is the first address of the row: 0, 16, …, 112.
                dgvCells.Rows[row].HeaderCell.Value = (row * CELL_COLUMNS).ToString();
            }

            // The grid is added before the panel so the panel docks to the top first and the grid
            // fills the space left below it.
            Controls.Add(dgvCells);
            Controls.Add(pnlTop);
            Translate();
        }

        /// <summary>
        /// Gets or sets whether the reset button is enabled.
        /// </summary>
        public bool EnableBtnReset
        {
            get { return btnReset.Enabled; }
            set { btnReset.Enabled = value; }
        }

        /// <summary>
        /// Clears the statistics shown and the reset values.
        /// </summary>
        public void Initialize()
        {
            m_statistics = new DiagDeviceStatistics?[STATIONS];
            m_resetStatistics = new DiagDeviceStatistics?[STATIONS];
            RedrawScreenCells();
        }

        /// <summary>
        /// Takes the statistics of the stations of the segment, one entry per station.
        /// </summary>
        public void UpdateStationStatistics(DiagnoseSegmentStationStatistics statistics)
        {
            // Each update starts from an empty array, so a station missing from this update shows
            // blank. Entries with NOT_SET component type and addresses of 128 or more are dropped.
            // When two entries share an address, the later one wins.
            m_statistics = new DiagDeviceStatistics?[STATIONS];
            // A null list clears every cell.
            if (statistics.DeviceStatistic != null)
            {
                foreach (DiagDeviceStatistics deviceStatistics in statistics.DeviceStatistic)
                {
                    if (deviceStatistics.ComponentType != COMPONENT_TYPE.NOT_SET && deviceStatistics.Address < STATIONS)
                    {
                        m_statistics[deviceStatistics.Address] = deviceStatistics;
                    }
                }
            }

            RedrawScreenCells();
        }

        /// <summary>
        /// Writes the chosen counter of every station into its cell.
        /// </summary>
        public void RedrawScreenCells()
        {
            for (int address = 0; address < STATIONS; address++)
            {
                DataGridViewCell cell = dgvCells.Rows[address / CELL_COLUMNS].Cells[address % CELL_COLUMNS];
                cell.ToolTipText = address.ToString();
                if (m_statistics[address].HasValue)
                {
                    // Example: retry counter 12 now and 5 at reset shows 7. A station without a
                    // reset snapshot shows its raw counter.
                    cell.Value = CounterValue(m_statistics[address].Value) - (m_resetStatistics[address].HasValue ? CounterValue(m_resetStatistics[address].Value) : 0);
                    cell.Style.BackColor = StationColor(m_statistics[address].Value.Color);
                }
                else
                {
                    cell.Value = null;
                    cell.Style.BackColor = SystemColors.Window;
                }
            }
        }

        public void Translate()
        {
            // Keeps the chosen counter across a language change; Math.Max turns the -1 of an empty
            // combo into 0, the retry counter.
            int selectedIndex = Math.Max(cmbCounter.SelectedIndex, 0);
            cmbCounter.Items.Clear();
            cmbCounter.Items.AddRange(new object[] { Translation.SSTATS_OPTION_RETRY_COUNTER, Translation.SSTATS_OPTION_STATE_DIAG2_COUNTER, Translation.SSTATS_OPTION_STATE_PRM_COUNTER, Translation.SSTATS_OPTION_STATE_SUMMARY_COUNTER });
            cmbCounter.SelectedIndex = selectedIndex;
            btnReset.Text = Translation.DiagvwStatResetTxt;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // The elements are nullable structs, so the copied array holds the values themselves
            // and later updates cannot change the snapshot.
            m_resetStatistics = (DiagDeviceStatistics?[])m_statistics.Clone();
            RedrawScreenCells();
        }

        private uint CounterValue(DiagDeviceStatistics statistics)
        {
            // The cases follow the order of the items added in Translate; -1 or any other index
            // gives the retry counter.
            switch (cmbCounter.SelectedIndex)
            {
                case 1: return statistics.Diag2Counter;
                case 2: return statistics.PrmCounter;
                case 3: return statistics.SummaryCounter;
                default: return statistics.RetryCounter;
            }
        }

        /// <summary>
        /// Any colour not listed, including unknown values, shows as red.
        /// </summary>
        private static Color StationColor(DEVICE_COLOURS colour)
        {
            switch (colour)
            {
                case DEVICE_COLOURS.DIAG_DEVICE_COLOUR_YELLOW: return Color.Yellow;
                case DEVICE_COLOURS.DIAG_DEVICE_COLOUR_ORANGE: return Color.Orange;
                case DEVICE_COLOURS.DIAG_DEVICE_COLOUR_GREEN: return Color.LightGreen;
                case DEVICE_COLOURS.DIAG_DEVICE_COLOUR_BLUE: return Color.LightBlue;
                default: return Color.Red;
            }
        }
    }
}
