/*
 * Shows a list of stations in an OK-only dialog as a grid with three columns: designation, address
 * and ID number. Initialize stores the array and, on the first call, builds the columns and binds
 * the array. Translate, which runs on load, then fills the column headers and the title.
 * Initialize therefore has to run before the form loads for the headers to get their texts.
 */
using System.Windows.Forms;

using TorsaZo.Core.Recorder;
using Calrito.Controls;

using Translation = TorsaZo.Resources.Translation;

namespace TorsaZo.Core.Forms
{
    public partial class StationsWithDoubleAddressForm : BaseOkForm
    {
        #region Fields

        /// <summary>
        /// The array bound as the grid's DataSource; it is used only by SetDataSource.
        /// </summary>
        private StationInformation[] m_stations;

        /// <summary>
        /// Created in SetDataSource, so these are null until Initialize has run.
        /// </summary>
        private DataGridViewTextBoxColumn m_colStations;
        private DataGridViewTextBoxColumn m_colAddress;
        private DataGridViewHexaTextBoxColumn m_colIdNumber;

        #endregion

        #region C'tors
        public StationsWithDoubleAddressForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Overrided Methods

        public override void Translate()
        {
            base.Translate();

            //traduceri grid
            if (m_colStations != null)
            {
                m_colStations.HeaderText = Translation.StScanRezDGVColumnStationsHeaderTxt;
                m_colStations.ToolTipText = Translation.StScanRezDGVColumnStationsHeaderTlt;
            }
            if (m_colAddress != null)
            {
                m_colAddress.HeaderText = Translation.StScanRezDGVColumnAddressHeaderTxt;
                m_colAddress.ToolTipText = Translation.StScanRezDGVColumnAddressHeaderTlt;
            }
            if (m_colIdNumber != null)
            {
                m_colIdNumber.HeaderText = Translation.StScanRezDGVColumnIdNumberHeaderTxt;
                m_colIdNumber.ToolTipText = Translation.StScanRezDGVColumnIdNumberHeaderTlt;
            }

            this.Text = Translation.StatWithDoubleAddressTxt;
        }

        #endregion

        #region Public Methods

        public bool Initialize(StationInformation[] stations)
        {
            m_stations = stations;

            SetDataSource();

            // Always returns true. A second call stores the new array but does not rebind the
            // grid, because the columns already exist.
            return true;
        }

        #endregion

        #region Private Methods

        private void SetDataSource()
        {
            // Columns and data binding are set up together, and only while the grid has no
            // columns.
            if (dgvStations.ColumnCount == 0)
            {
                // Without this, binding would add one column per public property of
                // StationInformation next to these three.
                dgvStations.AutoGenerateColumns = false;

                m_colStations = new DataGridViewTextBoxColumn();
                m_colStations.MaxInputLength = 150;
                // Must match a property name on StationInformation for the cells to show values.
                m_colStations.DataPropertyName = "Designation";
                m_colStations.SortMode = DataGridViewColumnSortMode.NotSortable;
                // The designation column takes whatever width the two 80-pixel columns leave.
                m_colStations.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                m_colStations.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                dgvStations.Columns.Add(m_colStations);

                m_colAddress = new DataGridViewTextBoxColumn();
                m_colAddress.Width = 80;
                m_colAddress.DataPropertyName = "Address";
                m_colAddress.SortMode = DataGridViewColumnSortMode.NotSortable;
                m_colAddress.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_colAddress.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                m_colAddress.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_colAddress.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                m_colAddress.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                dgvStations.Columns.Add(m_colAddress);

                m_colIdNumber = new DataGridViewHexaTextBoxColumn();
                m_colIdNumber.Width= 80;
                m_colIdNumber.DataPropertyName = "IdNumber";
                m_colIdNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
                m_colIdNumber.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_colIdNumber.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                m_colIdNumber.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_colIdNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                m_colIdNumber.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                dgvStations.Columns.Add(m_colIdNumber);

                // With a null or empty array the grid keeps its headers but gets no DataSource.
                if (m_stations != null && m_stations.Length > 0)
                {
                    dgvStations.DataSource = m_stations;
                }
            }
        }

        #endregion
    }
}
