/*
 * Provides a dialog for editing the foreground and background colors of two sets of frame-grid row
 * styles, FDL and DP services, each shown in its own grid on its own tab. The constructor tags
 * each grid with its RowType, and LinkGridToRowPropertiesArray then builds the columns and binds
 * the grid to the RowStyleSettings array from FrameViewerSettings. A one-shot Paint handler copies
 * cached cell styles into the name column so that it previews each style's colors. Color edits
 * update that preview, enable Apply and Default, and set the flag read through IsChanged; Default
 * reloads, recaches and saves the default settings, then rebinds both grids.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorsaZo.Core.Forms;
using TorsaZo.ToolDefault.Configuration.Definitions;
using TorsaZo.ToolDefault.Resources;
using Calrito.Controls;

namespace TorsaZo.ToolDefault.Viewers
{
    public class FramesGridColorSettingsForm : BaseApplyDefaultForm
    {
        #region Fields

        /// <summary>
        /// Becomes true on any cell value change in a data row and is reported to the base form
        /// through IsChanged.
        /// </summary>
        private bool m_isChanged;

        #endregion

        #region Constructors

        public FramesGridColorSettingsForm()
        {
            // Font is initialized in designer into InitializeComponent, but we need the system font
            Font = new Font(Font.Name, SystemFonts.MenuFont.Size, Font.Style);

            InitializeComponent();

            Icon = Icon.FromHandle(Resources.Images.ColorSettings.GetHicon());

            // Tags must be set before the grids are linked, because LinkGridToRowPropertiesArray
            // and the Paint handler unbox Tag as RowType.
            dgvFdlServices.Tag = RowType.ServiceFdl;
            dgvDPServices.Tag = RowType.ServiceDP;

            LinkGridToRowPropertiesArray(dgvFdlServices);
            LinkGridToRowPropertiesArray(dgvDPServices);

            // The DP tab is shown first, although the FDL tab is added at index 0.
            tcServices.SelectedTab = tpServiceDP;
        }

        #endregion

        #region Protected overrides

        #region ITranslate

        public override void Translate()
        {
            base.Translate();
            Text = Resources.Translation.FrvwGCStgTxt;

            tpServiceDP.Text = Resources.Translation.FrvwGCStgTpDpServiceTxt;
            tpServicesFDL.Text = Resources.Translation.FrvwGCStgTpFdlServiceTxt;

            TranslateGridColumns(dgvFdlServices);
            TranslateGridColumns(dgvDPServices);
        }

        /// <summary>
        /// Every column must carry a FramesGridColorsColumnType Tag, because an untagged column
        /// would fail the unboxing cast; a column with another enum value keeps its header.
        /// </summary>
        private static void TranslateGridColumns(DataGridView dataGridView)
        {
            foreach (DataGridViewColumn col in dataGridView.Columns)
            {
                switch ((FramesGridColorsColumnType)col.Tag)
                {
                    case FramesGridColorsColumnType.ServiceTypeName:
                        col.HeaderText = Resources.Translation.FrvwGCStgColumnServiceTypeNameTxt;
                        col.ToolTipText = Resources.Translation.FrvwGCStgColumnServiceTypeNameTlt;
                        break;

                    case FramesGridColorsColumnType.ForeColor:
                        col.HeaderText = Resources.Translation.FrvwGCStgColumnForeColorTxt;
                        col.ToolTipText = Resources.Translation.FrvwGCStgColumnForeColorTlt;
                        break;

                    case FramesGridColorsColumnType.BackColor:
                        col.HeaderText = Resources.Translation.FrvwGCStgColumnBackColorTxt;
                        col.ToolTipText = Resources.Translation.FrvwGCStgColumnBackColorTlt;
                        break;
                }
            }
        }

        /// <summary>
        /// Columns are built only while the grid has none, so a later call from OnDefaultPressed
        /// only rebinds and subscribes another one-shot Paint handler, and CellValueChanged stays
        /// attached once. Column 0 must remain the name column, because the style handlers write to
        /// Cells[0].
        /// </summary>
        private void LinkGridToRowPropertiesArray(DataGridView dataGridView)
        {
            if (dataGridView.Columns.Count == 0)
            {
                // Turning off auto generation keeps binding from adding a column for each
                // RowStyleSettings property.
                dataGridView.AutoGenerateColumns = false;

                dataGridView.CellValueChanged += dataGridView_CellValueChanged;

                // Service Type name
                var serviceTypeColumn = new DataGridViewTextBoxColumn { Tag = FramesGridColorsColumnType.ServiceTypeName, DataPropertyName = "StyleName", ReadOnly = true };
                dataGridView.Columns.Add(serviceTypeColumn);

                // Foreground color
                var fgColorColumn = new DataGridViewColorPickerColumn { Tag = FramesGridColorsColumnType.ForeColor, DataPropertyName = "ForeColor" };
                dataGridView.Columns.Add(fgColorColumn);

                // Background color
                var bgColorColumn = new DataGridViewColorPickerColumn { Tag = FramesGridColorsColumnType.BackColor, DataPropertyName = "BackColor" };
                dataGridView.Columns.Add(bgColorColumn);
            }

            var rowServiceType = (RowType)dataGridView.Tag;
            // The Paint handler expects this source to be a RowStyleSettings array whose order
            // matches the grid rows.
            dataGridView.DataSource = FrameViewerSettings.Instance.GetRowStyleSettings(rowServiceType);

            dataGridView.Paint += dataGridView_Paint;
        }

        /// <summary>
        /// Unsubscribes itself on first paint, so styles are applied once per binding, after the
        /// rows exist. Row i gets a clone of the cached style for its StyleName, so later color
        /// edits change only this grid and not the shared cache.
        /// </summary>
        private void dataGridView_Paint(object sender, PaintEventArgs e)
        {
            var gridView = sender as DataGridView;
            if (gridView != null)
            {
                var serviceType = (RowType)gridView.Tag;

                gridView.Paint -= dataGridView_Paint;

                var rowPropertiesArray = gridView.DataSource as RowStyleSettings[];
                if (rowPropertiesArray != null)
                {
                    for (int i = 0; i < rowPropertiesArray.Length; ++i)
                    {
                        gridView.Rows[i].Cells[0].Style = FramesGridRowStylesCache.Instance.GetCellStyle(serviceType, rowPropertiesArray[i].StyleName).Clone();
                        gridView.Rows[i].Cells[0].Style.Font = Font;    //To use system font not the one used in the productive part
                    }
                }
            }
        }

        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means a header cell, which has no preview to update.
            if (e.RowIndex < 0) return;

            var gridView = sender as DataGridView;

            if (gridView != null)
            {
                switch ((FramesGridColorsColumnType)gridView.Columns[e.ColumnIndex].Tag)
                {
                    case FramesGridColorsColumnType.ForeColor:
                        // The picker value is cast to Color. The selection color is mirrored so
                        // that a selected name cell still shows the chosen color; for example,
                        // picking red in row 2 makes both ForeColor and SelectionForeColor of row
                        // 2's name cell red.
                        gridView.Rows[e.RowIndex].Cells[0].Style.ForeColor = (Color)gridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                        gridView.Rows[e.RowIndex].Cells[0].Style.SelectionForeColor = gridView.Rows[e.RowIndex].Cells[0].Style.ForeColor;
                        break;

                    case FramesGridColorsColumnType.BackColor:
                        gridView.Rows[e.RowIndex].Cells[0].Style.BackColor = (Color)gridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                        gridView.Rows[e.RowIndex].Cells[0].Style.SelectionBackColor = gridView.Rows[e.RowIndex].Cells[0].Style.BackColor;
                        break;
                }
            }

            // Any value change counts as an edit, so both buttons become usable.
            btnApply.Enabled = btnDefault.Enabled = true;

            m_isChanged = true;
        }
        #endregion

        /// <summary>
        /// On Yes, the current cells are saved as (column, row) points, and Point.Empty puts focus
        /// on cell (0,0) when a grid had none. The cache is refreshed after the defaults load so
        /// that the rebinding Paint pass clones default styles, and the settings are saved before
        /// rebinding.
        /// </summary>
        protected override void OnDefaultPressed(EventArgs e)
        {
            if (MessageBox.Show(Resources.Translation.FrvwGCStgMessageConfirmDefault, TorsaZo.Resources.Translation.MsgDefaultCaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                var fdlFocusedCell = Point.Empty;
                var dpFocusedCell = Point.Empty;

                if (dgvFdlServices.CurrentCell != null)
                {
                    fdlFocusedCell = new Point(dgvFdlServices.CurrentCell.ColumnIndex, dgvFdlServices.CurrentCell.RowIndex);
                }

                if (dgvDPServices.CurrentCell != null)
                {
                    dpFocusedCell = new Point(dgvDPServices.CurrentCell.ColumnIndex, dgvDPServices.CurrentCell.RowIndex);
                }

                FrameViewerSettings.LoadDefault();
                FramesGridRowStylesCache.Instance.RefreshCache();
                FrameViewerSettings.Save();

                LinkGridToRowPropertiesArray(dgvFdlServices);
                LinkGridToRowPropertiesArray(dgvDPServices);

                // Restores focus at the same column and row indexes in the newly bound rows.
                dgvFdlServices.CurrentCell = dgvFdlServices.Rows[fdlFocusedCell.Y].Cells[fdlFocusedCell.X];
                dgvDPServices.CurrentCell = dgvDPServices.Rows[dpFocusedCell.Y].Cells[dpFocusedCell.X];

                base.OnDefaultPressed(e);
            }
            else
            {
                // On No, nothing is reset and the Default button is enabled.
                btnDefault.Enabled = true;
            }
        }

        protected override bool IsChanged
        {
            get { return m_isChanged; }
        }

        /// <summary>
        /// Confirmation text shown when the user cancels with unsaved edits.
        /// </summary>
        public override string ConfirmCancelEditMsg
        {
            get { return Resources.Translation.FrvwGCStgMessageConfirmCancelEdit; }
        }

        /// <summary>
        /// Rebuilds the form font at the current menu font size, then applies it to the name cells
        /// of the first DisplayedRowCount(true) rows of each grid, counting partly visible rows.
        /// </summary>
        protected override void SystemFontChanged()
        {
            Font = new Font(Font.Name, SystemFonts.MenuFont.Size, Font.Style);

            for (int i = 0; i < dgvDPServices.DisplayedRowCount(true); ++i)
            {
                dgvDPServices.Rows[i].Cells[0].Style.Font = Font;
            }

            for (int i = 0; i < dgvFdlServices.DisplayedRowCount(true); ++i)
            {
                dgvFdlServices.Rows[i].Cells[0].Style.Font = Font;
            }
        }

        #endregion

        #region IDisposable
        /// <summary>
        /// Releases designer components before the base form disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds FDL service row styles, tagged RowType.ServiceFdl in the constructor.
        /// </summary>
        private DataGridView dgvFdlServices;

        /// <summary>
        /// Holds DP service row styles, tagged RowType.ServiceDP in the constructor.
        /// </summary>
        private DataGridView dgvDPServices;

        private TabControl tcServices;

        private TabPage tpServiceDP;

        private TabPage tpServicesFDL;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            var dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.dgvFdlServices = new System.Windows.Forms.DataGridView();
            this.dgvDPServices = new System.Windows.Forms.DataGridView();
            this.tcServices = new System.Windows.Forms.TabControl();
            this.tpServicesFDL = new System.Windows.Forms.TabPage();
            this.tpServiceDP = new System.Windows.Forms.TabPage();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFdlServices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDPServices)).BeginInit();
            this.tcServices.SuspendLayout();
            this.tpServicesFDL.SuspendLayout();
            this.tpServiceDP.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.tcServices);
            this.pnlContent.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.pnlContent.Size = new System.Drawing.Size(765, 376);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 376);
            this.pnlButtons.Size = new System.Drawing.Size(765, 39);
            // 
            // dgvFdlServices
            // 
            this.dgvFdlServices.AllowUserToAddRows = false;
            this.dgvFdlServices.AllowUserToDeleteRows = false;
            this.dgvFdlServices.AllowUserToResizeColumns = false;
            this.dgvFdlServices.AllowUserToResizeRows = false;
            this.dgvFdlServices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFdlServices.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvFdlServices.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFdlServices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFdlServices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFdlServices.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFdlServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFdlServices.Location = new System.Drawing.Point(0, 0);
            this.dgvFdlServices.Margin = new System.Windows.Forms.Padding(0);
            this.dgvFdlServices.MultiSelect = false;
            this.dgvFdlServices.Name = "dgvFdlServices";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFdlServices.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvFdlServices.RowHeadersVisible = false;
            this.dgvFdlServices.RowHeadersWidth = 30;
            this.dgvFdlServices.RowTemplate.Height = 16;
            this.dgvFdlServices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvFdlServices.Size = new System.Drawing.Size(741, 342);
            this.dgvFdlServices.TabIndex = 0;
            // 
            // dgvDPServices
            // 
            this.dgvDPServices.AllowUserToAddRows = false;
            this.dgvDPServices.AllowUserToDeleteRows = false;
            this.dgvDPServices.AllowUserToResizeColumns = false;
            this.dgvDPServices.AllowUserToResizeRows = false;
            this.dgvDPServices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDPServices.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvDPServices.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDPServices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDPServices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDPServices.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDPServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDPServices.Location = new System.Drawing.Point(0, 0);
            this.dgvDPServices.Margin = new System.Windows.Forms.Padding(0);
            this.dgvDPServices.MultiSelect = false;
            this.dgvDPServices.Name = "dgvDPServices";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDPServices.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvDPServices.RowHeadersVisible = false;
            this.dgvDPServices.RowHeadersWidth = 30;
            this.dgvDPServices.RowTemplate.Height = 16;
            this.dgvDPServices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvDPServices.Size = new System.Drawing.Size(741, 342);
            this.dgvDPServices.TabIndex = 1;
            // 
            // tcServices
            // 
            this.tcServices.Controls.Add(this.tpServicesFDL);
            this.tcServices.Controls.Add(this.tpServiceDP);
            this.tcServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcServices.Location = new System.Drawing.Point(8, 8);
            this.tcServices.Margin = new System.Windows.Forms.Padding(0);
            this.tcServices.Name = "tcServices";
            this.tcServices.Padding = new System.Drawing.Point(0, 0);
            this.tcServices.SelectedIndex = 0;
            this.tcServices.Size = new System.Drawing.Size(749, 368);
            this.tcServices.TabIndex = 1;
            // 
            // tpServicesFDL
            // 
            this.tpServicesFDL.Controls.Add(this.dgvFdlServices);
            this.tpServicesFDL.Location = new System.Drawing.Point(4, 22);
            this.tpServicesFDL.Margin = new System.Windows.Forms.Padding(0);
            this.tpServicesFDL.Name = "tpServicesFDL";
            this.tpServicesFDL.Size = new System.Drawing.Size(741, 342);
            this.tpServicesFDL.TabIndex = 1;
            this.tpServicesFDL.Text = "<FDL Service>";
            this.tpServicesFDL.UseVisualStyleBackColor = true;
            // 
            // tpServiceDP
            // 
            this.tpServiceDP.Controls.Add(this.dgvDPServices);
            this.tpServiceDP.Location = new System.Drawing.Point(4, 22);
            this.tpServiceDP.Margin = new System.Windows.Forms.Padding(0);
            this.tpServiceDP.Name = "tpServiceDP";
            this.tpServiceDP.Size = new System.Drawing.Size(741, 342);
            this.tpServiceDP.TabIndex = 0;
            this.tpServiceDP.Text = "<DP Service>";
            this.tpServiceDP.UseVisualStyleBackColor = true;
            // 
            // FramesGridColorSettingsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(765, 415);
            this.Name = "FramesGridColorSettingsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "FramesGridColorSettingsForm";
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFdlServices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDPServices)).EndInit();
            this.tcServices.ResumeLayout(false);
            this.tpServicesFDL.ResumeLayout(false);
            this.tpServiceDP.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
