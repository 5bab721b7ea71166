namespace TorsaZo.ToolDefault.Controls
{
    partial class BookmarkLegend
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>

        private System.ComponentModel.IContainer components = null;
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvBookmarkLegend = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBookmarkLegend)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBookmarkLegend
            // 
            this.dgvBookmarkLegend.AllowUserToAddRows = false;
            this.dgvBookmarkLegend.AllowUserToDeleteRows = false;
            this.dgvBookmarkLegend.AllowUserToResizeColumns = false;
            this.dgvBookmarkLegend.AllowUserToResizeRows = false;
            this.dgvBookmarkLegend.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvBookmarkLegend.BackgroundColor = System.Drawing.Color.White;
            this.dgvBookmarkLegend.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvBookmarkLegend.CausesValidation = false;
            this.dgvBookmarkLegend.ColumnHeadersHeight = 22;
            this.dgvBookmarkLegend.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvBookmarkLegend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBookmarkLegend.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvBookmarkLegend.Enabled = false;
            this.dgvBookmarkLegend.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dgvBookmarkLegend.Location = new System.Drawing.Point(0, 0);
            this.dgvBookmarkLegend.MultiSelect = false;
            this.dgvBookmarkLegend.Name = "dgvBookmarkLegend";
            this.dgvBookmarkLegend.ReadOnly = true;
            this.dgvBookmarkLegend.RowHeadersVisible = false;
            this.dgvBookmarkLegend.RowHeadersWidth = 5;
            this.dgvBookmarkLegend.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvBookmarkLegend.RowTemplate.ReadOnly = true;
            this.dgvBookmarkLegend.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvBookmarkLegend.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvBookmarkLegend.ShowCellErrors = false;
            this.dgvBookmarkLegend.ShowEditingIcon = false;
            this.dgvBookmarkLegend.ShowRowErrors = false;
            this.dgvBookmarkLegend.Size = new System.Drawing.Size(120, 90);
            this.dgvBookmarkLegend.TabIndex = 1;
            // 
            // BookmarkLegend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.dgvBookmarkLegend);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(120, 90);
            this.Name = "BookmarkLegend";
            this.Size = new System.Drawing.Size(120, 90);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBookmarkLegend)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Calrito.Controls.DataGridViewTextAndImageColumn m_bookmarks;
        private System.Windows.Forms.DataGridView dgvBookmarkLegend;
    }
}
