namespace TorsaZo.ToolBC600.Viewers
{
    partial class StationsViewerControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// The network group (bar graph and the measuring point's summary), the station group (the
        /// selected station's values, oscillogram, edges and disturbance) and the station details
        /// that the bar graph shows in a popup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsLblViewType = new System.Windows.Forms.ToolStripLabel();
            this.tsCmbViewType = new System.Windows.Forms.ToolStripComboBox();
            this.tblContent = new System.Windows.Forms.TableLayoutPanel();
            this.gbNetwork = new System.Windows.Forms.GroupBox();
            this.gbStation = new System.Windows.Forms.GroupBox();
            this.tblNetwork = new System.Windows.Forms.TableLayoutPanel();
            this.tblSummary = new System.Windows.Forms.TableLayoutPanel();
            this.tblStation = new System.Windows.Forms.TableLayoutPanel();
            this.tblStationValues = new System.Windows.Forms.TableLayoutPanel();
            this.tblStationDetail = new System.Windows.Forms.TableLayoutPanel();
            this.netwkQualityDisturbControl = new TorsaZo.ToolBC600.Viewers.Network.NetworkQualityDisturbControl();
            this.osciStation = new Calrito.Controls.OscilloscopeControl();
            this.edgeRising = new Calrito.Controls.EdgeControl();
            this.edgeFalling = new Calrito.Controls.EdgeControl();
            this.disturbanceStation = new TorsaZo.ToolBC600.Viewers.DisturbanceControl();
            this.timShowTooltip = new System.Windows.Forms.Timer(this.components);
            this.lblTestLocation = NewLabel("lblTestLocation");
            this.lblQualIndexSumm = NewLabel("lblQualIndexSumm");
            this.lblMinimumValue = NewLabel("lblMinimumValue");
            this.lblMeasuredValue = NewLabel("lblMeasuredValue");
            this.lblMaximumValue = NewLabel("lblMaximumValue");
            this.lblAccErrors = NewLabel("lblAccErrors");
            this.lblStationSelected = NewLabel("lblStationSelected");
            this.lblErrors = NewLabel("lblErrors");
            this.lblQualityIndex = NewLabel("lblQualityIndex");
            this.lblQMinimumValue = NewLabel("lblQMinimumValue");
            this.lblQMeasuredValue = NewLabel("lblQMeasuredValue");
            this.lblQMaximumValue = NewLabel("lblQMaximumValue");
            this.lblSignal = NewLabel("lblSignal");
            this.lblSignalMinimumValue = NewLabel("lblSignalMinimumValue");
            this.lblSignalMeasuredValue = NewLabel("lblSignalMeasuredValue");
            this.lblSignalMaximumValue = NewLabel("lblSignalMaximumValue");
            this.lblStationDetailsSelected = NewLabel("lblStationDetailsSelected");
            this.lblStationDetailError = NewLabel("lblStationDetailError");
            this.lblStationDetailQuality = NewLabel("lblStationDetailQuality");
            this.lblStationDetailQMin = NewLabel("lblStationDetailQMin");
            this.lblStationDetailQMesure = NewLabel("lblStationDetailQMesure");
            this.lblStationDetailQMax = NewLabel("lblStationDetailQMax");
            this.lblStationDetailSignal = NewLabel("lblStationDetailSignal");
            this.lblStationDetailSMin = NewLabel("lblStationDetailSMin");
            this.lblStationDetailSMes = NewLabel("lblStationDetailSMes");
            this.lblStationDetailSMax = NewLabel("lblStationDetailSMax");
            this.txtName = NewTextBox("txtName");
            this.txtMinimumValue = NewTextBox("txtMinimumValue");
            this.txtMinimumTime = NewTextBox("txtMinimumTime");
            this.txtMeasuredValue = NewTextBox("txtMeasuredValue");
            this.txtMeasuredTime = NewTextBox("txtMeasuredTime");
            this.txtMaximumValue = NewTextBox("txtMaximumValue");
            this.txtMaximumTime = NewTextBox("txtMaximumTime");
            this.txtGlitch = NewTextBox("txtGlitch");
            this.txtEdge = NewTextBox("txtEdge");
            this.txtLevel = NewTextBox("txtLevel");
            this.txtStationAddressRight = NewTextBox("txtStationAddressRight");
            this.txtErrorGlitch = NewTextBox("txtErrorGlitch");
            this.txtErrorEdge = NewTextBox("txtErrorEdge");
            this.txtErrorLevel = NewTextBox("txtErrorLevel");
            this.txtQMinimumValue = NewTextBox("txtQMinimumValue");
            this.txtQTimeMinimumValue = NewTextBox("txtQTimeMinimumValue");
            this.txtQMeasuredValue = NewTextBox("txtQMeasuredValue");
            this.txtQTimeMeasuredValue = NewTextBox("txtQTimeMeasuredValue");
            this.txtQMaximumValue = NewTextBox("txtQMaximumValue");
            this.txtQTimeMaximumValue = NewTextBox("txtQTimeMaximumValue");
            this.txtSignalMinimumValue = NewTextBox("txtSignalMinimumValue");
            this.txtSignalTimeMinimumValue = NewTextBox("txtSignalTimeMinimumValue");
            this.txtSignalMeasuredValue = NewTextBox("txtSignalMeasuredValue");
            this.txtSignalTimeMeasuredValue = NewTextBox("txtSignalTimeMeasuredValue");
            this.txtSignalMaximumValue = NewTextBox("txtSignalMaximumValue");
            this.txtSignalTimeMaximumValue = NewTextBox("txtSignalTimeMaximumValue");
            this.txtStationDetailSelected = NewTextBox("txtStationDetailSelected");
            this.txtStationDetailGlitch = NewTextBox("txtStationDetailGlitch");
            this.txtStationDetailEdge = NewTextBox("txtStationDetailEdge");
            this.txtStationDetailLevel = NewTextBox("txtStationDetailLevel");
            this.txtStationDetailQMin = NewTextBox("txtStationDetailQMin");
            this.txtStationDetailQMinTime = NewTextBox("txtStationDetailQMinTime");
            this.txtStationDetailQMes = NewTextBox("txtStationDetailQMes");
            this.txtStationDetailQMesTime = NewTextBox("txtStationDetailQMesTime");
            this.txtStationDetailQMax = NewTextBox("txtStationDetailQMax");
            this.txtStationDetailQMaxTime = NewTextBox("txtStationDetailQMaxTime");
            this.txtStationDetailSMin = NewTextBox("txtStationDetailSMin");
            this.txtStationDetailSMinTime = NewTextBox("txtStationDetailSMinTime");
            this.txtStationDetailSMes = NewTextBox("txtStationDetailSMes");
            this.txtStationDetailSMesTime = NewTextBox("txtStationDetailSMesTime");
            this.txtStationDetailSMax = NewTextBox("txtStationDetailSMax");
            this.txtStationDetailSMaxTime = NewTextBox("txtStationDetailSMaxTime");
            this.pnlContent.SuspendLayout();
            this.tblContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsLblViewType / tsCmbViewType
            // 
            this.tsLblViewType.Name = "tsLblViewType";
            this.tsCmbViewType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCmbViewType.Name = "tsCmbViewType";
            this.tsCmbViewType.SelectedIndexChanged += new System.EventHandler(this.tsCmbViewType_SelectedIndexChanged);
            this.tsPbt3Viewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsLblViewType, this.tsCmbViewType });
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.tblContent);
            // 
            // tblContent
            // 
            this.tblContent.ColumnCount = 1;
            this.tblContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblContent.Controls.Add(this.gbNetwork, 0, 0);
            this.tblContent.Controls.Add(this.gbStation, 0, 1);
            this.tblContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblContent.Name = "tblContent";
            this.tblContent.RowCount = 2;
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            // 
            // gbNetwork
            // 
            this.gbNetwork.Controls.Add(this.tblNetwork);
            this.gbNetwork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbNetwork.Name = "gbNetwork";
            this.tblNetwork.ColumnCount = 2;
            this.tblNetwork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblNetwork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblNetwork.Controls.Add(this.netwkQualityDisturbControl, 0, 0);
            this.tblNetwork.Controls.Add(this.tblSummary, 1, 0);
            this.tblNetwork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblNetwork.Name = "tblNetwork";
            this.tblNetwork.RowCount = 1;
            this.tblNetwork.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // netwkQualityDisturbControl
            // 
            this.netwkQualityDisturbControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.netwkQualityDisturbControl.MinimumSize = new System.Drawing.Size(300, 200);
            this.netwkQualityDisturbControl.Name = "netwkQualityDisturbControl";
            this.netwkQualityDisturbControl.SelectedBarChanged += new System.EventHandler(this.netwkDataControl_SelectedBarChanged);
            this.netwkQualityDisturbControl.BarMouseHover += new System.EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<TorsaZo.ToolBC600.Viewers.Network.Bar>>(this.netwkDataControl_BarMouseHover);
            this.netwkQualityDisturbControl.BarMouseLeave += new System.EventHandler(this.netwkDataControl_BarMouseLeave);
            this.netwkQualityDisturbControl.Load += new System.EventHandler(this.netwkQualityDisturbControl_Load);
            this.netwkQualityDisturbControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.netwkDataControl_MouseDown);
            this.netwkQualityDisturbControl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.netwkQualityDisturbControl_MouseDoubleClick);
            this.netwkQualityDisturbControl.MouseEnter += new System.EventHandler(this.netwkQualityDisturbControl_MouseEnter);
            // 
            // tblSummary
            // 
            InitializeTable(this.tblSummary, 7);
            this.tblSummary.Controls.Add(this.lblTestLocation, 0, 0);
            this.tblSummary.Controls.Add(this.txtName, 1, 0);
            this.tblSummary.Controls.Add(this.lblQualIndexSumm, 0, 1);
            this.tblSummary.Controls.Add(this.lblMinimumValue, 0, 2);
            this.tblSummary.Controls.Add(this.txtMinimumValue, 1, 2);
            this.tblSummary.Controls.Add(this.txtMinimumTime, 2, 2);
            this.tblSummary.Controls.Add(this.lblMeasuredValue, 0, 3);
            this.tblSummary.Controls.Add(this.txtMeasuredValue, 1, 3);
            this.tblSummary.Controls.Add(this.txtMeasuredTime, 2, 3);
            this.tblSummary.Controls.Add(this.lblMaximumValue, 0, 4);
            this.tblSummary.Controls.Add(this.txtMaximumValue, 1, 4);
            this.tblSummary.Controls.Add(this.txtMaximumTime, 2, 4);
            this.tblSummary.Controls.Add(this.lblAccErrors, 0, 5);
            this.tblSummary.Controls.Add(this.txtGlitch, 0, 6);
            this.tblSummary.Controls.Add(this.txtEdge, 1, 6);
            this.tblSummary.Controls.Add(this.txtLevel, 2, 6);
            // 
            // gbStation
            // 
            this.gbStation.Controls.Add(this.tblStation);
            this.gbStation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbStation.Name = "gbStation";
            this.gbStation.Visible = false;
            this.tblStation.ColumnCount = 4;
            this.tblStation.Controls.Add(this.tblStationValues, 0, 0);
            this.tblStation.Controls.Add(this.osciStation, 1, 0);
            this.tblStation.Controls.Add(this.disturbanceStation, 2, 0);
            this.tblStation.Controls.Add(this.edgeRising, 3, 0);
            this.tblStation.Controls.Add(this.edgeFalling, 3, 1);
            this.tblStation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblStation.Name = "tblStation";
            this.tblStation.RowCount = 2;
            this.tblStation.SetRowSpan(this.tblStationValues, 2);
            this.tblStation.SetRowSpan(this.osciStation, 2);
            this.tblStation.SetRowSpan(this.disturbanceStation, 2);
            this.osciStation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.osciStation.MinimumSize = new System.Drawing.Size(300, 150);
            this.osciStation.Name = "osciStation";
            this.osciStation.Resize += new System.EventHandler(this.osciStation_Resize);
            this.disturbanceStation.Name = "disturbanceStation";
            this.edgeRising.IsRaisingEdge = true;
            this.edgeRising.Name = "edgeRising";
            this.edgeFalling.IsRaisingEdge = false;
            this.edgeFalling.Name = "edgeFalling";
            // 
            // tblStationValues
            // 
            InitializeTable(this.tblStationValues, 10);
            this.tblStationValues.Controls.Add(this.lblStationSelected, 0, 0);
            this.tblStationValues.Controls.Add(this.txtStationAddressRight, 1, 0);
            this.tblStationValues.Controls.Add(this.lblErrors, 0, 1);
            this.tblStationValues.Controls.Add(this.txtErrorGlitch, 1, 1);
            this.tblStationValues.Controls.Add(this.txtErrorEdge, 2, 1);
            this.tblStationValues.Controls.Add(this.txtErrorLevel, 3, 1);
            this.tblStationValues.Controls.Add(this.lblQualityIndex, 0, 2);
            this.tblStationValues.Controls.Add(this.lblQMinimumValue, 0, 3);
            this.tblStationValues.Controls.Add(this.txtQMinimumValue, 1, 3);
            this.tblStationValues.Controls.Add(this.txtQTimeMinimumValue, 2, 3);
            this.tblStationValues.Controls.Add(this.lblQMeasuredValue, 0, 4);
            this.tblStationValues.Controls.Add(this.txtQMeasuredValue, 1, 4);
            this.tblStationValues.Controls.Add(this.txtQTimeMeasuredValue, 2, 4);
            this.tblStationValues.Controls.Add(this.lblQMaximumValue, 0, 5);
            this.tblStationValues.Controls.Add(this.txtQMaximumValue, 1, 5);
            this.tblStationValues.Controls.Add(this.txtQTimeMaximumValue, 2, 5);
            this.tblStationValues.Controls.Add(this.lblSignal, 0, 6);
            this.tblStationValues.Controls.Add(this.lblSignalMinimumValue, 0, 7);
            this.tblStationValues.Controls.Add(this.txtSignalMinimumValue, 1, 7);
            this.tblStationValues.Controls.Add(this.txtSignalTimeMinimumValue, 2, 7);
            this.tblStationValues.Controls.Add(this.lblSignalMeasuredValue, 0, 8);
            this.tblStationValues.Controls.Add(this.txtSignalMeasuredValue, 1, 8);
            this.tblStationValues.Controls.Add(this.txtSignalTimeMeasuredValue, 2, 8);
            this.tblStationValues.Controls.Add(this.lblSignalMaximumValue, 0, 9);
            this.tblStationValues.Controls.Add(this.txtSignalMaximumValue, 1, 9);
            this.tblStationValues.Controls.Add(this.txtSignalTimeMaximumValue, 2, 9);
            // 
            // tblStationDetail
            // 
            InitializeTable(this.tblStationDetail, 10);
            this.tblStationDetail.Controls.Add(this.lblStationDetailsSelected, 0, 0);
            this.tblStationDetail.Controls.Add(this.txtStationDetailSelected, 1, 0);
            this.tblStationDetail.Controls.Add(this.lblStationDetailError, 0, 1);
            this.tblStationDetail.Controls.Add(this.txtStationDetailGlitch, 1, 1);
            this.tblStationDetail.Controls.Add(this.txtStationDetailEdge, 2, 1);
            this.tblStationDetail.Controls.Add(this.txtStationDetailLevel, 3, 1);
            this.tblStationDetail.Controls.Add(this.lblStationDetailQuality, 0, 2);
            this.tblStationDetail.Controls.Add(this.lblStationDetailQMin, 0, 3);
            this.tblStationDetail.Controls.Add(this.txtStationDetailQMin, 1, 3);
            this.tblStationDetail.Controls.Add(this.txtStationDetailQMinTime, 2, 3);
            this.tblStationDetail.Controls.Add(this.lblStationDetailQMesure, 0, 4);
            this.tblStationDetail.Controls.Add(this.txtStationDetailQMes, 1, 4);
            this.tblStationDetail.Controls.Add(this.txtStationDetailQMesTime, 2, 4);
            this.tblStationDetail.Controls.Add(this.lblStationDetailQMax, 0, 5);
            this.tblStationDetail.Controls.Add(this.txtStationDetailQMax, 1, 5);
            this.tblStationDetail.Controls.Add(this.txtStationDetailQMaxTime, 2, 5);
            this.tblStationDetail.Controls.Add(this.lblStationDetailSignal, 0, 6);
            this.tblStationDetail.Controls.Add(this.lblStationDetailSMin, 0, 7);
            this.tblStationDetail.Controls.Add(this.txtStationDetailSMin, 1, 7);
            this.tblStationDetail.Controls.Add(this.txtStationDetailSMinTime, 2, 7);
            this.tblStationDetail.Controls.Add(this.lblStationDetailSMes, 0, 8);
            this.tblStationDetail.Controls.Add(this.txtStationDetailSMes, 1, 8);
            this.tblStationDetail.Controls.Add(this.txtStationDetailSMesTime, 2, 8);
            this.tblStationDetail.Controls.Add(this.lblStationDetailSMax, 0, 9);
            this.tblStationDetail.Controls.Add(this.txtStationDetailSMax, 1, 9);
            this.tblStationDetail.Controls.Add(this.txtStationDetailSMaxTime, 2, 9);
            this.tblStationDetail.BackColor = System.Drawing.SystemColors.Info;
            this.tblStationDetail.Visible = false;
            // 
            // timShowTooltip
            // 
            this.timShowTooltip.Interval = 200;
            this.timShowTooltip.Tick += new System.EventHandler(this.timShowTooltip_Tick);
            // 
            // StationsViewerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "StationsViewerControl";
            this.Size = new System.Drawing.Size(960, 600);
            this.tblContent.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static System.Windows.Forms.Label NewLabel(string name)
        {
            return new System.Windows.Forms.Label { Name = name, AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left };
        }

        private static System.Windows.Forms.TextBox NewTextBox(string name)
        {
            return new System.Windows.Forms.TextBox { Name = name, ReadOnly = true, Text = "-", Width = 110 };
        }

        private static void InitializeTable(System.Windows.Forms.TableLayoutPanel table, int rowCount)
        {
            table.AutoSize = true;
            table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            table.ColumnCount = 4;
            table.RowCount = rowCount;
        }

        #endregion

        private System.Windows.Forms.ToolStripLabel tsLblViewType;
        private System.Windows.Forms.ToolStripComboBox tsCmbViewType;
        private System.Windows.Forms.TableLayoutPanel tblContent;
        private System.Windows.Forms.GroupBox gbNetwork;
        private System.Windows.Forms.GroupBox gbStation;
        private System.Windows.Forms.TableLayoutPanel tblNetwork;
        private System.Windows.Forms.TableLayoutPanel tblSummary;
        private System.Windows.Forms.TableLayoutPanel tblStation;
        private System.Windows.Forms.TableLayoutPanel tblStationValues;
        private System.Windows.Forms.TableLayoutPanel tblStationDetail;
        private TorsaZo.ToolBC600.Viewers.Network.NetworkQualityDisturbControl netwkQualityDisturbControl;
        private Calrito.Controls.OscilloscopeControl osciStation;
        private Calrito.Controls.EdgeControl edgeRising;
        private Calrito.Controls.EdgeControl edgeFalling;
        private TorsaZo.ToolBC600.Viewers.DisturbanceControl disturbanceStation;
        private System.Windows.Forms.Timer timShowTooltip;
        private System.Windows.Forms.Label lblTestLocation;
        private System.Windows.Forms.Label lblQualIndexSumm;
        private System.Windows.Forms.Label lblMinimumValue;
        private System.Windows.Forms.Label lblMeasuredValue;
        private System.Windows.Forms.Label lblMaximumValue;
        private System.Windows.Forms.Label lblAccErrors;
        private System.Windows.Forms.Label lblStationSelected;
        private System.Windows.Forms.Label lblErrors;
        private System.Windows.Forms.Label lblQualityIndex;
        private System.Windows.Forms.Label lblQMinimumValue;
        private System.Windows.Forms.Label lblQMeasuredValue;
        private System.Windows.Forms.Label lblQMaximumValue;
        private System.Windows.Forms.Label lblSignal;
        private System.Windows.Forms.Label lblSignalMinimumValue;
        private System.Windows.Forms.Label lblSignalMeasuredValue;
        private System.Windows.Forms.Label lblSignalMaximumValue;
        private System.Windows.Forms.Label lblStationDetailsSelected;
        private System.Windows.Forms.Label lblStationDetailError;
        private System.Windows.Forms.Label lblStationDetailQuality;
        private System.Windows.Forms.Label lblStationDetailQMin;
        private System.Windows.Forms.Label lblStationDetailQMesure;
        private System.Windows.Forms.Label lblStationDetailQMax;
        private System.Windows.Forms.Label lblStationDetailSignal;
        private System.Windows.Forms.Label lblStationDetailSMin;
        private System.Windows.Forms.Label lblStationDetailSMes;
        private System.Windows.Forms.Label lblStationDetailSMax;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtMinimumValue;
        private System.Windows.Forms.TextBox txtMinimumTime;
        private System.Windows.Forms.TextBox txtMeasuredValue;
        private System.Windows.Forms.TextBox txtMeasuredTime;
        private System.Windows.Forms.TextBox txtMaximumValue;
        private System.Windows.Forms.TextBox txtMaximumTime;
        private System.Windows.Forms.TextBox txtGlitch;
        private System.Windows.Forms.TextBox txtEdge;
        private System.Windows.Forms.TextBox txtLevel;
        private System.Windows.Forms.TextBox txtStationAddressRight;
        private System.Windows.Forms.TextBox txtErrorGlitch;
        private System.Windows.Forms.TextBox txtErrorEdge;
        private System.Windows.Forms.TextBox txtErrorLevel;
        private System.Windows.Forms.TextBox txtQMinimumValue;
        private System.Windows.Forms.TextBox txtQTimeMinimumValue;
        private System.Windows.Forms.TextBox txtQMeasuredValue;
        private System.Windows.Forms.TextBox txtQTimeMeasuredValue;
        private System.Windows.Forms.TextBox txtQMaximumValue;
        private System.Windows.Forms.TextBox txtQTimeMaximumValue;
        private System.Windows.Forms.TextBox txtSignalMinimumValue;
        private System.Windows.Forms.TextBox txtSignalTimeMinimumValue;
        private System.Windows.Forms.TextBox txtSignalMeasuredValue;
        private System.Windows.Forms.TextBox txtSignalTimeMeasuredValue;
        private System.Windows.Forms.TextBox txtSignalMaximumValue;
        private System.Windows.Forms.TextBox txtSignalTimeMaximumValue;
        private System.Windows.Forms.TextBox txtStationDetailSelected;
        private System.Windows.Forms.TextBox txtStationDetailGlitch;
        private System.Windows.Forms.TextBox txtStationDetailEdge;
        private System.Windows.Forms.TextBox txtStationDetailLevel;
        private System.Windows.Forms.TextBox txtStationDetailQMin;
        private System.Windows.Forms.TextBox txtStationDetailQMinTime;
        private System.Windows.Forms.TextBox txtStationDetailQMes;
        private System.Windows.Forms.TextBox txtStationDetailQMesTime;
        private System.Windows.Forms.TextBox txtStationDetailQMax;
        private System.Windows.Forms.TextBox txtStationDetailQMaxTime;
        private System.Windows.Forms.TextBox txtStationDetailSMin;
        private System.Windows.Forms.TextBox txtStationDetailSMinTime;
        private System.Windows.Forms.TextBox txtStationDetailSMes;
        private System.Windows.Forms.TextBox txtStationDetailSMesTime;
        private System.Windows.Forms.TextBox txtStationDetailSMax;
        private System.Windows.Forms.TextBox txtStationDetailSMaxTime;
    }
}
