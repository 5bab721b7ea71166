namespace TorsaZo.Core.Forms
{
    partial class StationScanResultForm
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

        private void InitializeComponent()
        {
            this.stationListScanResultControl = new StationListScanResultControl();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.stationListScanResultControl);
            this.pnlContent.Size = new System.Drawing.Size(614, 343);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 343);
            this.pnlButtons.Size = new System.Drawing.Size(614, 39);
            // 
            // stationListScanResultControl
            // 
            this.stationListScanResultControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stationListScanResultControl.Location = new System.Drawing.Point(0, 0);
            this.stationListScanResultControl.Margin = new System.Windows.Forms.Padding(0);
            this.stationListScanResultControl.Name = "stationListScanResultControl";
            this.stationListScanResultControl.Size = new System.Drawing.Size(614, 343);
            this.stationListScanResultControl.TabIndex = 0;
            // 
            // StationScanResultForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 382);
            this.Name = "StationScanResultForm";
            this.Text = "<Station Scan Result>";
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private StationListScanResultControl stationListScanResultControl;
    }
}
