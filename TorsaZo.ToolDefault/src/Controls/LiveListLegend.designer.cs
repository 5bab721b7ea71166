namespace TorsaZo.ToolDefault.Controls
{
    partial class LiveListLegend
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvLiveListLegend = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLiveListLegend)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvLiveListLegend
            // 
            this.dgvLiveListLegend.AllowUserToAddRows = false;
            this.dgvLiveListLegend.AllowUserToDeleteRows = false;
            this.dgvLiveListLegend.AllowUserToResizeColumns = false;
            this.dgvLiveListLegend.AllowUserToResizeRows = false;
            this.dgvLiveListLegend.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvLiveListLegend.BackgroundColor = System.Drawing.Color.White;
            this.dgvLiveListLegend.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvLiveListLegend.CausesValidation = false;
            this.dgvLiveListLegend.ColumnHeadersHeight = 22;
            this.dgvLiveListLegend.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvLiveListLegend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLiveListLegend.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvLiveListLegend.Enabled = false;
            this.dgvLiveListLegend.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dgvLiveListLegend.Location = new System.Drawing.Point(0, 0);
            this.dgvLiveListLegend.MultiSelect = false;
            this.dgvLiveListLegend.Name = "dgvLiveListLegend";
            this.dgvLiveListLegend.ReadOnly = true;
            this.dgvLiveListLegend.RowHeadersVisible = false;
            this.dgvLiveListLegend.RowHeadersWidth = 5;
            this.dgvLiveListLegend.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvLiveListLegend.RowTemplate.ReadOnly = true;
            this.dgvLiveListLegend.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvLiveListLegend.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvLiveListLegend.ShowCellErrors = false;
            this.dgvLiveListLegend.ShowEditingIcon = false;
            this.dgvLiveListLegend.ShowRowErrors = false;
            this.dgvLiveListLegend.Size = new System.Drawing.Size(370, 106);
            this.dgvLiveListLegend.TabIndex = 0;
            // 
            // LiveListLegend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.dgvLiveListLegend);
            this.MinimumSize = new System.Drawing.Size(370, 106);
            this.Name = "LiveListLegend";
            this.Size = new System.Drawing.Size(370, 106);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLiveListLegend)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvLiveListLegend;
        private Calrito.Controls.DataGridViewTextAndImageColumn m_color;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_masterState;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_slaveState;

    }
}
