using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using TorsaZo.Core.MultiLanguage;
using TorsaZo.ToolDefault.Resources;

using Calrito.Controls;

namespace TorsaZo.ToolDefault.Controls
{
    /// <summary>
    /// Control to show Live List legend data. It identifies State of Master, State of Slave and its meaning with color.
    /// </summary>
	public partial class LiveListLegend : UserControl, IMultiLanguage
	{
		public LiveListLegend() 
        {
			InitializeComponent();
            SetColumns();
		}

        #region IMultiLanguage Implementation

        /// <summary>
        /// It treats multilanguage implementation for every visable string in this user control
        /// </summary>
        public void Translate()
        {
            // Translate
            if (this.m_color != null)
            {
                this.m_color.HeaderText = Translation.LegendLLColumnColorHeaderTxt;
                this.m_color.ToolTipText = Translation.LegendLLColumnColorHeaderTlt;
            }
            if (this.m_masterState != null)
            {
                this.m_masterState.HeaderText = Translation.LegendLLColumnMasterStateHeaderTxt;
                this.m_masterState.ToolTipText = Translation.LegendLLColumnMasterStateHeaderTlt;
            }
            if (this.m_slaveState != null)
            {
                this.m_slaveState.HeaderText = Translation.LegendLLColumnSlaveStateHeaderTxt;
                this.m_slaveState.ToolTipText = Translation.LegendLLColumnSlaveStateHeaderTlt;
            }
            // Row texts are translated too, so rows are built here and not in the constructor. The
            // legend stays empty until Translate is first called.
            AddRowsData();
        }
        #endregion

        /// <summary>
        /// Sets dgv columns
        /// </summary>
        private void SetColumns()
        {
            // First column
            this.m_color = new DataGridViewTextAndImageColumn();
            this.m_color.DataPropertyName = "Color";
            this.m_color.MinimumWidth = 80;
            // Width follows the header text, which changes with the language. MinimumWidth keeps
            // the swatch visible under a short header.
            this.m_color.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.m_color.ReadOnly = true;
            // Columns must stay in this order: AddNewRow passes cell values by position, and the
            // swatch image goes only into cell 0.
            this.dgvLiveListLegend.Columns.Add(m_color);

            // Second column
            this.m_masterState = new DataGridViewTextBoxColumn();
            this.m_masterState.DataPropertyName = "MasterState";
            this.m_masterState.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.m_color.MinimumWidth = 80;
            this.m_masterState.ReadOnly = true;
            this.dgvLiveListLegend.Columns.Add(m_masterState);

            // Third column
            this.m_slaveState = new DataGridViewTextBoxColumn();
            this.m_slaveState.DataPropertyName = "SlaveState";
            // The last column takes whatever width is left.
            this.m_slaveState.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_slaveState.ReadOnly = true;
            this.dgvLiveListLegend.Columns.Add(m_slaveState);
        }

        /// <summary>
        /// Adds row
        /// </summary>
        private void AddRowsData()
        {
            // Translate rebuilds every row, so clearing first keeps a language change from adding
            // a second set of five rows.
            this.dgvLiveListLegend.Rows.Clear();

            // Colored Cell Background
            this.AddNewRow(Translation.LegendLLColorRedTxt, Images.StationRed, Translation.LegendLLMasterStateStopTxt, Translation.LegendLLSlaveStateNoResponseTxt);
            // Orange has no master meaning, so a dash fills the master cell.
            this.AddNewRow(Translation.LegendLLColorOrangeTxt, Images.StationOrange, @"-", Translation.LegendLLSlaveStateParamConfigErrTxt);
            this.AddNewRow(Translation.LegendLLColorYellowTxt, Images.StationYellow, Translation.LegendLLMasterStateClearTxt, Translation.LegendLLSlaveStateDiagMsgTxt);
            this.AddNewRow(Translation.LegendLLColorGreenTxt, Images.StationGreen, Translation.LegendLLMasterStateOperateTxt, Translation.LegendLLSlaveStateGoodCyclicOperTxt);
            this.AddNewRow(Translation.LegendLLColorBlueTxt, Images.StationBlue, Translation.LegendLLMasterStateMPIDeviceTxt, Translation.LegendLLSlaveStateNotConfInMasterTxt);

            this.dgvLiveListLegend.RowCount = 5;
            this.dgvLiveListLegend.ClearSelection();
            // The grid has no scroll bars, so it is sized to show all five rows plus the header.
            // With a row height of 20, 5 * 20 + 22 = 122.
            this.dgvLiveListLegend.Height = this.dgvLiveListLegend.RowTemplate.Height * 5 + this.dgvLiveListLegend.ColumnHeadersHeight;
        }

        /// <summary>
        /// Adds new row resp picture for the first cell and strings for two more cells.
        /// </summary>
        /// <param name="nameTxt">Status string for the first cell and string for tool tipp</param>
        /// <param name="picture">Colored picture for the first cell</param>
        /// <param name="masterState">String for master state for the second cell</param>
        /// <param name="slaveState">String for slave state for the third cell</param>
        private void AddNewRow(string nameTxt, Image picture, string masterState, string slaveState)
        {
            // Add row
            int index = this.dgvLiveListLegend.Rows.Add(nameTxt, masterState, slaveState);
            if (index != -1)
            {
                // If the first column is not a text-and-image column, the cast gives null and the
                // row keeps its text without a swatch.
                DataGridViewTextAndImageCell cell = this.dgvLiveListLegend.Rows[index].Cells[0] as DataGridViewTextAndImageCell;
                if (cell != null)
                {
                    cell.Image = picture;
                    cell.Style.Padding = new Padding(0, 0, 0, 0);
                }

                this.dgvLiveListLegend.Rows[index].ReadOnly = true;
            }
        }
	}
}
