namespace TorsaZo.ToolBC600.Reports
{
    partial class AttachmentsControl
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
            this.gbTrends = new System.Windows.Forms.GroupBox();
            this.txtTrendComment = new System.Windows.Forms.RichTextBox();
            this.dgvTrendFiles = new System.Windows.Forms.DataGridView();
            this.gbOscis = new System.Windows.Forms.GroupBox();
            this.txtOsciComment = new System.Windows.Forms.RichTextBox();
            this.dgvOsciFiles = new System.Windows.Forms.DataGridView();
            this.gbCables = new System.Windows.Forms.GroupBox();
            this.txtCableComment = new System.Windows.Forms.RichTextBox();
            this.dgvCableFiles = new System.Windows.Forms.DataGridView();
            this.gbTrends.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrendFiles)).BeginInit();
            this.gbOscis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOsciFiles)).BeginInit();
            this.gbCables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCableFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // gbTrends
            // 
            this.gbTrends.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbTrends.Controls.Add(this.txtTrendComment);
            this.gbTrends.Controls.Add(this.dgvTrendFiles);
            this.gbTrends.Location = new System.Drawing.Point(8, 0);
            this.gbTrends.Margin = new System.Windows.Forms.Padding(8);
            this.gbTrends.Name = "gbTrends";
            this.gbTrends.Padding = new System.Windows.Forms.Padding(8);
            this.gbTrends.Size = new System.Drawing.Size(491, 148);
            this.gbTrends.TabIndex = 0;
            this.gbTrends.TabStop = false;
            this.gbTrends.Text = "<Trends>";
            // 
            // txtTrendComment
            // 
            this.txtTrendComment.Location = new System.Drawing.Point(8, 100);
            this.txtTrendComment.Margin = new System.Windows.Forms.Padding(8);
            this.txtTrendComment.Name = "txtTrendComment";
            this.txtTrendComment.Size = new System.Drawing.Size(477, 40);
            this.txtTrendComment.TabIndex = 0;
            this.txtTrendComment.Text = "";
            // 
            // dgvTrendFiles
            // 
            this.dgvTrendFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTrendFiles.BackgroundColor = System.Drawing.Color.White;
            this.dgvTrendFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTrendFiles.Location = new System.Drawing.Point(8, 16);
            this.dgvTrendFiles.Margin = new System.Windows.Forms.Padding(8);
            this.dgvTrendFiles.Name = "dgvTrendFiles";
            this.dgvTrendFiles.Size = new System.Drawing.Size(475, 78);
            this.dgvTrendFiles.TabIndex = 0;
            // 
            // gbOscis
            // 
            this.gbOscis.Controls.Add(this.txtOsciComment);
            this.gbOscis.Controls.Add(this.dgvOsciFiles);
            this.gbOscis.Location = new System.Drawing.Point(7, 149);
            this.gbOscis.Margin = new System.Windows.Forms.Padding(8);
            this.gbOscis.Name = "gbOscis";
            this.gbOscis.Padding = new System.Windows.Forms.Padding(8);
            this.gbOscis.Size = new System.Drawing.Size(491, 147);
            this.gbOscis.TabIndex = 1;
            this.gbOscis.TabStop = false;
            this.gbOscis.Text = "<Osci's>";
            // 
            // txtOsciComment
            // 
            this.txtOsciComment.Location = new System.Drawing.Point(8, 100);
            this.txtOsciComment.Margin = new System.Windows.Forms.Padding(8);
            this.txtOsciComment.Name = "txtOsciComment";
            this.txtOsciComment.Size = new System.Drawing.Size(477, 40);
            this.txtOsciComment.TabIndex = 2;
            this.txtOsciComment.Text = "";
            // 
            // dgvOsciFiles
            // 
            this.dgvOsciFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOsciFiles.BackgroundColor = System.Drawing.Color.White;
            this.dgvOsciFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOsciFiles.Location = new System.Drawing.Point(8, 16);
            this.dgvOsciFiles.Margin = new System.Windows.Forms.Padding(8);
            this.dgvOsciFiles.Name = "dgvOsciFiles";
            this.dgvOsciFiles.Size = new System.Drawing.Size(475, 78);
            this.dgvOsciFiles.TabIndex = 1;
            // 
            // gbCables
            // 
            this.gbCables.Controls.Add(this.txtCableComment);
            this.gbCables.Controls.Add(this.dgvCableFiles);
            this.gbCables.Location = new System.Drawing.Point(8, 297);
            this.gbCables.Margin = new System.Windows.Forms.Padding(8);
            this.gbCables.Name = "gbCables";
            this.gbCables.Padding = new System.Windows.Forms.Padding(8);
            this.gbCables.Size = new System.Drawing.Size(491, 147);
            this.gbCables.TabIndex = 2;
            this.gbCables.TabStop = false;
            this.gbCables.Text = "<Cables>";
            // 
            // txtCableComment
            // 
            this.txtCableComment.Location = new System.Drawing.Point(8, 100);
            this.txtCableComment.Margin = new System.Windows.Forms.Padding(8);
            this.txtCableComment.Name = "txtCableComment";
            this.txtCableComment.Size = new System.Drawing.Size(477, 40);
            this.txtCableComment.TabIndex = 2;
            this.txtCableComment.Text = "";
            // 
            // dgvCableFiles
            // 
            this.dgvCableFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCableFiles.BackgroundColor = System.Drawing.Color.White;
            this.dgvCableFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCableFiles.Location = new System.Drawing.Point(8, 16);
            this.dgvCableFiles.Margin = new System.Windows.Forms.Padding(8);
            this.dgvCableFiles.Name = "dgvCables";
            this.dgvCableFiles.Size = new System.Drawing.Size(475, 78);
            this.dgvCableFiles.TabIndex = 1;
            // 
            // AttachmentsControl
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.Controls.Add(this.gbCables);
            this.Controls.Add(this.gbOscis);
            this.Controls.Add(this.gbTrends);
            this.Name = "AttachmentsControl";
            this.Size = new System.Drawing.Size(507, 463);
            this.gbTrends.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrendFiles)).EndInit();
            this.gbOscis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOsciFiles)).EndInit();
            this.gbCables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCableFiles)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbTrends;
        private System.Windows.Forms.DataGridView dgvTrendFiles;
        private System.Windows.Forms.GroupBox gbOscis;
        private System.Windows.Forms.DataGridView dgvOsciFiles;
        private System.Windows.Forms.RichTextBox txtTrendComment;
        private System.Windows.Forms.RichTextBox txtOsciComment;
        private System.Windows.Forms.GroupBox gbCables;
        private System.Windows.Forms.RichTextBox txtCableComment;
        private System.Windows.Forms.DataGridView dgvCableFiles;
    }
}
