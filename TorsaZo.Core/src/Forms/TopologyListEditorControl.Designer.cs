namespace TorsaZo.Core.Forms
{
    partial class TopologyListEditorControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvTopologies = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTopologies)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvTopologies
            // 
            this.dgvTopologies.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvTopologies.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTopologies.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTopologies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTopologies.Location = new System.Drawing.Point(0, 0);
            this.dgvTopologies.Margin = new System.Windows.Forms.Padding(0);
            this.dgvTopologies.Name = "dgvStations";
            this.dgvTopologies.Size = new System.Drawing.Size(474, 270);
            this.dgvTopologies.TabIndex = 2;
            // 
            // TopologyListEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvTopologies);
            this.Name = "TopologyListEditorControl";
            this.Size = new System.Drawing.Size(474, 270);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTopologies)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvTopologies;
    }
}
