namespace TorsaZo.ToolBC600.Viewers
{
    partial class BasePbt3ViewerControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasePbt3ViewerControl));
            this.tsPbt3Viewer = new System.Windows.Forms.ToolStrip();
            this.tsBtnReport = new System.Windows.Forms.ToolStripButton();
            this.tsSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLblMeasuringPoints = new System.Windows.Forms.ToolStripLabel();
            this.tsCmbMeasuringPoint = new System.Windows.Forms.ToolStripComboBox();
            this.tsBtnNewTestLocation = new System.Windows.Forms.ToolStripButton();
            this.tsSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLblStations = new System.Windows.Forms.ToolStripLabel();
            this.tsCmbStations = new System.Windows.Forms.ToolStripComboBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlContent = new System.Windows.Forms.Panel();
            this.msPbt3Viewer = new System.Windows.Forms.MenuStrip();
            this.tsMenuItemPBT3Measurement = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemMeasurementNewTestLocation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPbt3Viewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.msPbt3Viewer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsPbt3Viewer
            // 
            this.tsPbt3Viewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnReport,
            this.tsSep2,
            this.tsLblMeasuringPoints,
            this.tsCmbMeasuringPoint,
            this.tsBtnNewTestLocation,
            this.tsSep3,
            this.tsLblStations,
            this.tsCmbStations});
            this.tsPbt3Viewer.Location = new System.Drawing.Point(0, 49);
            this.tsPbt3Viewer.Name = "tsPbt3Viewer";
            this.tsPbt3Viewer.Size = new System.Drawing.Size(865, 25);
            this.tsPbt3Viewer.TabIndex = 1;
            this.tsPbt3Viewer.Text = "toolStrip1";
            this.tsPbt3Viewer.Visible = false;
            // 
            // tsBtnReport
            // 
            this.tsBtnReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnReport.Enabled = false;
            this.tsBtnReport.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnReport.Image")));
            this.tsBtnReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnReport.Name = "tsBtnReport";
            this.tsBtnReport.Size = new System.Drawing.Size(23, 22);
            this.tsBtnReport.Text = "<PBT Report Settings>";
            this.tsBtnReport.Click += new System.EventHandler(this.tsBtnReport_Click);
            this.tsBtnReport.EnabledChanged += new System.EventHandler(this.tsBtnReport_EnabledChanged);
            // 
            // tsSep2
            // 
            this.tsSep2.Name = "tsSep2";
            this.tsSep2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsLblMeasuringPoints
            // 
            this.tsLblMeasuringPoints.Name = "tsLblMeasuringPoints";
            this.tsLblMeasuringPoints.Size = new System.Drawing.Size(118, 22);
            this.tsLblMeasuringPoints.Text = "<Measuring Points:>";
            // 
            // tsCmbMeasuringPoint
            // 
            this.tsCmbMeasuringPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCmbMeasuringPoint.DropDownWidth = 140;
            this.tsCmbMeasuringPoint.Name = "tsCmbMeasuringPoint";
            this.tsCmbMeasuringPoint.Size = new System.Drawing.Size(140, 25);
            this.tsCmbMeasuringPoint.SelectedIndexChanged += new System.EventHandler(this.tsCmbMeasuringPoint_SelectedIndexChanged);
            // 
            // tsBtnNewTestLocation
            // 
            this.tsBtnNewTestLocation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnNewTestLocation.Enabled = false;
            this.tsBtnNewTestLocation.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnNewTestLocation.Image")));
            this.tsBtnNewTestLocation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnNewTestLocation.Name = "tsBtnNewTestLocation";
            this.tsBtnNewTestLocation.Size = new System.Drawing.Size(23, 22);
            this.tsBtnNewTestLocation.Text = "<NewTestLocation>";
            this.tsBtnNewTestLocation.Visible = false;
            this.tsBtnNewTestLocation.Click += new System.EventHandler(this.tsBtnNewTestLocation_Click);
            this.tsBtnNewTestLocation.EnabledChanged += new System.EventHandler(this.tsBtnNewTestLocation_EnabledChanged);
            // 
            // tsSep3
            // 
            this.tsSep3.Name = "tsSep3";
            this.tsSep3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsLblStations
            // 
            this.tsLblStations.Name = "tsLblStations";
            this.tsLblStations.Size = new System.Drawing.Size(68, 22);
            this.tsLblStations.Text = "<Stations:>";
            // 
            // tsCmbStations
            // 
            this.tsCmbStations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCmbStations.DropDownWidth = 140;
            this.tsCmbStations.Name = "tsCmbStations";
            this.tsCmbStations.Size = new System.Drawing.Size(140, 25);
            this.tsCmbStations.SelectedIndexChanged += new System.EventHandler(this.tsCmbStations_SelectedIndexChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // pnlContent
            // 
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 49);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(865, 540);
            this.pnlContent.TabIndex = 0;
            // 
            // msPbt3Viewer
            // 
            this.msPbt3Viewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemPBT3Measurement});
            this.msPbt3Viewer.Location = new System.Drawing.Point(0, 49);
            this.msPbt3Viewer.Name = "msPbt3Viewer";
            this.msPbt3Viewer.Size = new System.Drawing.Size(865, 24);
            this.msPbt3Viewer.TabIndex = 23;
            this.msPbt3Viewer.Text = "menuStrip1";
            this.msPbt3Viewer.Visible = false;
            // 
            // tsMenuItemPBT3Measurement
            // 
            this.tsMenuItemPBT3Measurement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemMeasurementReport,
            this.toolStripSeparator16,
            this.tsMenuItemMeasurementNewTestLocation});
            this.tsMenuItemPBT3Measurement.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.tsMenuItemPBT3Measurement.Name = "tsMenuItemPBT3Measurement";
            this.tsMenuItemPBT3Measurement.Size = new System.Drawing.Size(108, 20);
            this.tsMenuItemPBT3Measurement.Text = "<Measurement>";
            // 
            // tsMenuItemMeasurementReport
            // 
            this.tsMenuItemMeasurementReport.Enabled = false;
            this.tsMenuItemMeasurementReport.Name = "tsMenuItemMeasurementReport";
            this.tsMenuItemMeasurementReport.Size = new System.Drawing.Size(188, 22);
            this.tsMenuItemMeasurementReport.Text = "<Report>";
            this.tsMenuItemMeasurementReport.Click += new System.EventHandler(this.tsMenuItemMeasurementReport_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(185, 6);
            // 
            // tsMenuItemMeasurementNewTestLocation
            // 
            this.tsMenuItemMeasurementNewTestLocation.Enabled = false;
            this.tsMenuItemMeasurementNewTestLocation.Name = "tsMenuItemMeasurementNewTestLocation";
            this.tsMenuItemMeasurementNewTestLocation.Size = new System.Drawing.Size(188, 22);
            this.tsMenuItemMeasurementNewTestLocation.Text = "<New Test Location>";
            this.tsMenuItemMeasurementNewTestLocation.Click += new System.EventHandler(this.tsMenuItemMeasurementNewTestLocation_Click);
            // 
            // BasePbt3ViewerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.msPbt3Viewer);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.tsPbt3Viewer);
            this.Name = "BasePbt3ViewerControl";
            this.Size = new System.Drawing.Size(865, 611);
            this.Controls.SetChildIndex(this.tsPbt3Viewer, 0);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            this.Controls.SetChildIndex(this.msPbt3Viewer, 0);
            this.tsPbt3Viewer.ResumeLayout(false);
            this.tsPbt3Viewer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.msPbt3Viewer.ResumeLayout(false);
            this.msPbt3Viewer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.ToolStripComboBox tsCmbStations;
        private System.Windows.Forms.ErrorProvider errorProvider;
        protected System.Windows.Forms.Panel pnlContent;
        protected System.Windows.Forms.ToolStrip tsPbt3Viewer;
        protected System.Windows.Forms.ToolStripComboBox tsCmbMeasuringPoint;
        protected System.Windows.Forms.ToolStripButton tsBtnReport;
        protected System.Windows.Forms.ToolStripLabel tsLblMeasuringPoints;
        protected System.Windows.Forms.ToolStripSeparator tsSep3;
        protected System.Windows.Forms.ToolStripLabel tsLblStations;
        protected System.Windows.Forms.ToolStripSeparator tsSep2;
        protected System.Windows.Forms.ToolStripButton tsBtnNewTestLocation;
        protected System.Windows.Forms.MenuStrip msPbt3Viewer;
        protected System.Windows.Forms.ToolStripMenuItem tsMenuItemPBT3Measurement;
        protected System.Windows.Forms.ToolStripMenuItem tsMenuItemMeasurementReport;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        protected System.Windows.Forms.ToolStripMenuItem tsMenuItemMeasurementNewTestLocation;
    }
}
