namespace TorsaZo.Core.Forms {
    partial class StationListScanResultControl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.dgvStations = new System.Windows.Forms.DataGridView();
            this.tblStations = new System.Windows.Forms.TableLayoutPanel();
            this.gbLegend = new System.Windows.Forms.GroupBox();
            this.tblLegend = new System.Windows.Forms.TableLayoutPanel();
            this.pbWhite = new System.Windows.Forms.PictureBox();
            this.pbGreen = new System.Windows.Forms.PictureBox();
            this.pbYellow = new System.Windows.Forms.PictureBox();
            this.pbRed = new System.Windows.Forms.PictureBox();
            this.lblGreen = new System.Windows.Forms.Label();
            this.lblRed = new System.Windows.Forms.Label();
            this.lblYellow = new System.Windows.Forms.Label();
            this.lblWhite = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStations)).BeginInit();
            this.tblStations.SuspendLayout();
            this.gbLegend.SuspendLayout();
            this.tblLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWhite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbYellow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRed)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvStations
            // 
            this.dgvStations.AllowUserToAddRows = false;
            this.dgvStations.AllowUserToDeleteRows = false;
            this.dgvStations.AllowUserToResizeColumns = false;
            this.dgvStations.AllowUserToResizeRows = false;
            this.dgvStations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.dgvStations.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvStations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStations.Location = new System.Drawing.Point(8, 8);
            this.dgvStations.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.dgvStations.Name = "dgvStations";
            this.dgvStations.RowHeadersVisible = false;
            this.dgvStations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvStations.ShowCellErrors = false;
            this.dgvStations.ShowCellToolTips = false;
            this.dgvStations.ShowEditingIcon = false;
            this.dgvStations.ShowRowErrors = false;
            this.dgvStations.Size = new System.Drawing.Size(441, 143);
            this.dgvStations.TabIndex = 3;
            this.dgvStations.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvStations_CellMouseClick);
            this.dgvStations.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvStations_CellFormatting);
            this.dgvStations.CellStateChanged += new System.Windows.Forms.DataGridViewCellStateChangedEventHandler(this.dgvStations_CellStateChanged);
            this.dgvStations.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvStations_CellMouseDoubleClick);
            // 
            // tblStations
            // 
            this.tblStations.ColumnCount = 1;
            this.tblStations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblStations.Controls.Add(this.dgvStations, 0, 0);
            this.tblStations.Controls.Add(this.gbLegend, 0, 1);
            this.tblStations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblStations.Location = new System.Drawing.Point(0, 0);
            this.tblStations.Margin = new System.Windows.Forms.Padding(0);
            this.tblStations.Name = "tblStations";
            this.tblStations.RowCount = 2;
            this.tblStations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblStations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 129F));
            this.tblStations.Size = new System.Drawing.Size(457, 280);
            this.tblStations.TabIndex = 4;
            // 
            // gbLegend
            // 
            this.gbLegend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gbLegend.AutoSize = true;
            this.gbLegend.Controls.Add(this.tblLegend);
            this.gbLegend.Location = new System.Drawing.Point(8, 151);
            this.gbLegend.Margin = new System.Windows.Forms.Padding(8, 0, 8, 2);
            this.gbLegend.Name = "gbLegend";
            this.gbLegend.Padding = new System.Windows.Forms.Padding(0);
            this.gbLegend.Size = new System.Drawing.Size(441, 127);
            this.gbLegend.TabIndex = 4;
            this.gbLegend.TabStop = false;
            this.gbLegend.Text = "<Legend>";
            // 
            // tblLegend
            // 
            this.tblLegend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tblLegend.AutoSize = true;
            this.tblLegend.ColumnCount = 2;
            this.tblLegend.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tblLegend.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLegend.Controls.Add(this.pbWhite, 0, 3);
            this.tblLegend.Controls.Add(this.pbGreen, 0, 0);
            this.tblLegend.Controls.Add(this.pbYellow, 0, 2);
            this.tblLegend.Controls.Add(this.pbRed, 0, 1);
            this.tblLegend.Controls.Add(this.lblGreen, 1, 0);
            this.tblLegend.Controls.Add(this.lblRed, 1, 1);
            this.tblLegend.Controls.Add(this.lblYellow, 1, 2);
            this.tblLegend.Controls.Add(this.lblWhite, 1, 3);
            this.tblLegend.Location = new System.Drawing.Point(8, 24);
            this.tblLegend.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.tblLegend.Name = "tblLegend";
            this.tblLegend.RowCount = 4;
            this.tblLegend.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tblLegend.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tblLegend.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tblLegend.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblLegend.Size = new System.Drawing.Size(424, 97);
            this.tblLegend.TabIndex = 3;
            // 
            // pbWhite
            // 
            this.pbWhite.BackColor = System.Drawing.Color.Cyan;
            this.pbWhite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbWhite.Location = new System.Drawing.Point(8, 76);
            this.pbWhite.Margin = new System.Windows.Forms.Padding(8, 4, 0, 4);
            this.pbWhite.Name = "pbWhite";
            this.pbWhite.Size = new System.Drawing.Size(16, 16);
            this.pbWhite.TabIndex = 6;
            this.pbWhite.TabStop = false;
            // 
            // pbGreen
            // 
            this.pbGreen.BackColor = System.Drawing.Color.GreenYellow;
            this.pbGreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbGreen.Location = new System.Drawing.Point(8, 4);
            this.pbGreen.Margin = new System.Windows.Forms.Padding(8, 4, 0, 4);
            this.pbGreen.Name = "pbGreen";
            this.pbGreen.Size = new System.Drawing.Size(16, 16);
            this.pbGreen.TabIndex = 0;
            this.pbGreen.TabStop = false;
            // 
            // pbYellow
            // 
            this.pbYellow.BackColor = System.Drawing.Color.Yellow;
            this.pbYellow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbYellow.Location = new System.Drawing.Point(8, 52);
            this.pbYellow.Margin = new System.Windows.Forms.Padding(8, 4, 0, 4);
            this.pbYellow.Name = "pbYellow";
            this.pbYellow.Size = new System.Drawing.Size(16, 16);
            this.pbYellow.TabIndex = 2;
            this.pbYellow.TabStop = false;
            // 
            // pbRed
            // 
            this.pbRed.BackColor = System.Drawing.Color.Red;
            this.pbRed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbRed.Location = new System.Drawing.Point(8, 28);
            this.pbRed.Margin = new System.Windows.Forms.Padding(8, 4, 0, 4);
            this.pbRed.Name = "pbRed";
            this.pbRed.Size = new System.Drawing.Size(16, 16);
            this.pbRed.TabIndex = 1;
            this.pbRed.TabStop = false;
            // 
            // lblGreen
            // 
            this.lblGreen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGreen.AutoSize = true;
            this.lblGreen.Location = new System.Drawing.Point(32, 4);
            this.lblGreen.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.lblGreen.Name = "lblGreen";
            this.lblGreen.Size = new System.Drawing.Size(392, 16);
            this.lblGreen.TabIndex = 3;
            this.lblGreen.Text = "<New stations>";
            this.lblGreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRed
            // 
            this.lblRed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRed.AutoSize = true;
            this.lblRed.Location = new System.Drawing.Point(32, 28);
            this.lblRed.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.lblRed.Name = "lblRed";
            this.lblRed.Size = new System.Drawing.Size(392, 16);
            this.lblRed.TabIndex = 4;
            this.lblRed.Text = "<Stations missing>";
            this.lblRed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblYellow
            // 
            this.lblYellow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblYellow.AutoSize = true;
            this.lblYellow.Location = new System.Drawing.Point(32, 52);
            this.lblYellow.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.lblYellow.Name = "lblYellow";
            this.lblYellow.Size = new System.Drawing.Size(392, 16);
            this.lblYellow.TabIndex = 5;
            this.lblYellow.Text = "<Ident number changed>";
            this.lblYellow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWhite
            // 
            this.lblWhite.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWhite.AutoSize = true;
            this.lblWhite.Location = new System.Drawing.Point(32, 76);
            this.lblWhite.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.lblWhite.Name = "lblWhite";
            this.lblWhite.Size = new System.Drawing.Size(392, 17);
            this.lblWhite.TabIndex = 7;
            this.lblWhite.Text = "<Recurrent Stations>";
            this.lblWhite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StationListScanResultControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblStations);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "StationListScanResultControl";
            this.Size = new System.Drawing.Size(457, 280);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStations)).EndInit();
            this.tblStations.ResumeLayout(false);
            this.tblStations.PerformLayout();
            this.gbLegend.ResumeLayout(false);
            this.gbLegend.PerformLayout();
            this.tblLegend.ResumeLayout(false);
            this.tblLegend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWhite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbYellow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRed)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvStations;
        private System.Windows.Forms.TableLayoutPanel tblStations;
        private System.Windows.Forms.GroupBox gbLegend;
        private System.Windows.Forms.PictureBox pbYellow;
        private System.Windows.Forms.PictureBox pbRed;
        private System.Windows.Forms.PictureBox pbGreen;
        private System.Windows.Forms.TableLayoutPanel tblLegend;
        private System.Windows.Forms.Label lblGreen;
        private System.Windows.Forms.Label lblRed;
        private System.Windows.Forms.Label lblYellow;
        private System.Windows.Forms.PictureBox pbWhite;
        private System.Windows.Forms.Label lblWhite;
    }
}
