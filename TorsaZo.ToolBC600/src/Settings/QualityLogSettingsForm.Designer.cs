namespace TorsaZo.ToolBC600.Settings
{
    partial class QualityLogSettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gbSelectStations = new System.Windows.Forms.GroupBox();
            this.stationListSelector = new TorsaZo.ToolBC600.Viewers.StationListSelectorControl();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.gbSelectStations.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.AutoSize = true;
            this.pnlContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlContent.Controls.Add(this.gbSelectStations);
            this.pnlContent.Size = new System.Drawing.Size(506, 344);
            // 
            // gbSelectStations
            // 
            this.gbSelectStations.Controls.Add(this.stationListSelector);
            this.gbSelectStations.ImeMode = System.Windows.Forms.ImeMode.On;
            this.gbSelectStations.Location = new System.Drawing.Point(8, 8);
            this.gbSelectStations.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.gbSelectStations.Name = "gbSelectStations";
            this.gbSelectStations.Size = new System.Drawing.Size(490, 328);
            this.gbSelectStations.TabIndex = 0;
            this.gbSelectStations.TabStop = false;
            this.gbSelectStations.Text = "<Select Stations>";
            // 
            // stationListSelector
            // 
            this.stationListSelector.IsChanged = false;
            this.stationListSelector.IsEditable = false;
            this.stationListSelector.Location = new System.Drawing.Point(8, 16);
            this.stationListSelector.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.stationListSelector.Name = "stationListSelector";
            this.stationListSelector.Size = new System.Drawing.Size(474, 302);
            this.stationListSelector.TabIndex = 0;
            // 
            // QualityLogSettingsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(506, 383);
            this.Name = "QualityLogSettingsForm";
            this.Text = "QualityLogSettingsForm";
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.gbSelectStations.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbSelectStations;
        private TorsaZo.ToolBC600.Viewers.StationListSelectorControl stationListSelector;
    }
}
