namespace TorsaZo.ToolBC600.Viewers
{
    partial class OverviewViewerControl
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tblContent = new System.Windows.Forms.TableLayoutPanel();
            this.tblPhysics = new System.Windows.Forms.TableLayoutPanel();
            this.pbPhysics = new System.Windows.Forms.PictureBox();
            this.lblPhysics = new System.Windows.Forms.Label();
            this.lblLinkPhysicsDetails = new System.Windows.Forms.LinkLabel();
            this.tblComm = new System.Windows.Forms.TableLayoutPanel();
            this.pbComm = new System.Windows.Forms.PictureBox();
            this.lblComm = new System.Windows.Forms.Label();
            this.lblLinkCommDetails = new System.Windows.Forms.LinkLabel();
            this.tblMeasurement = new System.Windows.Forms.TableLayoutPanel();
            this.lblOverallDiags = new System.Windows.Forms.Label();
            this.lblValidation = new System.Windows.Forms.Label();
            this.lblDetailDiagsRequired = new System.Windows.Forms.Label();
            this.pbValidation = new System.Windows.Forms.PictureBox();
            this.sgcSep1 = new Calrito.Controls.SimpleGradientControl();
            this.sgcSep2 = new Calrito.Controls.SimpleGradientControl();
            this.pnlPhysics = new System.Windows.Forms.Panel();
            this.txtQualityThreshold = new System.Windows.Forms.TextBox();
            this.numQualityThreshold = new System.Windows.Forms.NumericUpDown();
            this.dgvPhysics = new System.Windows.Forms.DataGridView();
            this.tblPhysicsTitle = new System.Windows.Forms.TableLayoutPanel();
            this.lblPhysicsTitle = new System.Windows.Forms.Label();
            this.tblMeasurementGrid = new System.Windows.Forms.TableLayoutPanel();
            this.dgvMeasurement = new System.Windows.Forms.DataGridView();
            this.lblTestLocationsTitle = new System.Windows.Forms.Label();
            this.tblCommGrid = new System.Windows.Forms.TableLayoutPanel();
            this.lblCommTitle = new System.Windows.Forms.Label();
            this.dgvComm = new System.Windows.Forms.DataGridView();
            this.pnlContent.SuspendLayout();
            this.tblContent.SuspendLayout();
            this.tblPhysics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhysics)).BeginInit();
            this.tblComm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbComm)).BeginInit();
            this.tblMeasurement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbValidation)).BeginInit();
            this.pnlPhysics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQualityThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPhysics)).BeginInit();
            this.tblPhysicsTitle.SuspendLayout();
            this.tblMeasurementGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMeasurement)).BeginInit();
            this.tblCommGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComm)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.tblContent);
            this.pnlContent.Location = new System.Drawing.Point(0, 74);
            this.pnlContent.Size = new System.Drawing.Size(800, 504);
            // 
            // tblContent
            // 
            this.tblContent.AutoSize = true;
            this.tblContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblContent.ColumnCount = 2;
            this.tblContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tblContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblContent.Controls.Add(this.tblPhysics, 0, 4);
            this.tblContent.Controls.Add(this.tblComm, 0, 2);
            this.tblContent.Controls.Add(this.tblMeasurement, 0, 0);
            this.tblContent.Controls.Add(this.sgcSep1, 0, 1);
            this.tblContent.Controls.Add(this.sgcSep2, 0, 3);
            this.tblContent.Controls.Add(this.pnlPhysics, 1, 4);
            this.tblContent.Controls.Add(this.tblMeasurementGrid, 1, 0);
            this.tblContent.Controls.Add(this.tblCommGrid, 1, 2);
            this.tblContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblContent.Location = new System.Drawing.Point(0, 0);
            this.tblContent.Margin = new System.Windows.Forms.Padding(0);
            this.tblContent.Name = "tblContent";
            this.tblContent.RowCount = 5;
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23.19237F));
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 44.77981F));
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32.02782F));
            this.tblContent.Size = new System.Drawing.Size(800, 504);
            this.tblContent.TabIndex = 0;
            // 
            // tblPhysics
            // 
            this.tblPhysics.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblPhysics.AutoSize = true;
            this.tblPhysics.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblPhysics.ColumnCount = 2;
            this.tblPhysics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblPhysics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPhysics.Controls.Add(this.pbPhysics, 0, 1);
            this.tblPhysics.Controls.Add(this.lblPhysics, 0, 0);
            this.tblPhysics.Controls.Add(this.lblLinkPhysicsDetails, 1, 1);
            this.tblPhysics.Location = new System.Drawing.Point(0, 336);
            this.tblPhysics.Margin = new System.Windows.Forms.Padding(0);
            this.tblPhysics.Name = "tblPhysics";
            this.tblPhysics.RowCount = 3;
            this.tblPhysics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblPhysics.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblPhysics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblPhysics.Size = new System.Drawing.Size(300, 168);
            this.tblPhysics.TabIndex = 3;
            // 
            // pbPhysics
            // 
            this.pbPhysics.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pbPhysics.Location = new System.Drawing.Point(30, 33);
            this.pbPhysics.Margin = new System.Windows.Forms.Padding(8, 8, 0, 8);
            this.pbPhysics.MaximumSize = new System.Drawing.Size(48, 135);
            this.pbPhysics.MinimumSize = new System.Drawing.Size(48, 135);
            this.pbPhysics.Name = "pbPhysics";
            this.pbPhysics.Size = new System.Drawing.Size(48, 135);
            this.pbPhysics.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPhysics.TabIndex = 0;
            this.pbPhysics.TabStop = false;
            // 
            // lblPhysics
            // 
            this.lblPhysics.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPhysics.AutoSize = true;
            this.tblPhysics.SetColumnSpan(this.lblPhysics, 2);
            this.lblPhysics.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPhysics.Location = new System.Drawing.Point(8, 8);
            this.lblPhysics.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
            this.lblPhysics.Name = "lblPhysics";
            this.lblPhysics.Size = new System.Drawing.Size(292, 17);
            this.lblPhysics.TabIndex = 0;
            this.lblPhysics.Text = "<PROFIBUS Physics>";
            this.lblPhysics.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLinkPhysicsDetails
            // 
            this.lblLinkPhysicsDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLinkPhysicsDetails.AutoSize = true;
            this.lblLinkPhysicsDetails.Location = new System.Drawing.Point(108, 41);
            this.lblLinkPhysicsDetails.Margin = new System.Windows.Forms.Padding(8, 16, 0, 0);
            this.lblLinkPhysicsDetails.Name = "lblLinkPhysicsDetails";
            this.lblLinkPhysicsDetails.Size = new System.Drawing.Size(192, 15);
            this.lblLinkPhysicsDetails.TabIndex = 0;
            this.lblLinkPhysicsDetails.TabStop = true;
            this.lblLinkPhysicsDetails.Text = "<For details see tab Signals>";
            this.lblLinkPhysicsDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLinkPhysicsDetails_LinkClicked);
            // 
            // tblComm
            // 
            this.tblComm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblComm.AutoSize = true;
            this.tblComm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblComm.ColumnCount = 2;
            this.tblComm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblComm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblComm.Controls.Add(this.pbComm, 0, 1);
            this.tblComm.Controls.Add(this.lblComm, 0, 0);
            this.tblComm.Controls.Add(this.lblLinkCommDetails, 1, 1);
            this.tblComm.Location = new System.Drawing.Point(0, 102);
            this.tblComm.Margin = new System.Windows.Forms.Padding(0);
            this.tblComm.Name = "tblComm";
            this.tblComm.RowCount = 2;
            this.tblComm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblComm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblComm.Size = new System.Drawing.Size(300, 233);
            this.tblComm.TabIndex = 1;
            // 
            // pbComm
            // 
            this.pbComm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pbComm.Location = new System.Drawing.Point(30, 33);
            this.pbComm.Margin = new System.Windows.Forms.Padding(8, 8, 0, 8);
            this.pbComm.MaximumSize = new System.Drawing.Size(48, 135);
            this.pbComm.MinimumSize = new System.Drawing.Size(48, 135);
            this.pbComm.Name = "pbComm";
            this.pbComm.Size = new System.Drawing.Size(48, 135);
            this.pbComm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbComm.TabIndex = 0;
            this.pbComm.TabStop = false;
            // 
            // lblComm
            // 
            this.lblComm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblComm.AutoSize = true;
            this.tblComm.SetColumnSpan(this.lblComm, 2);
            this.lblComm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblComm.Location = new System.Drawing.Point(8, 8);
            this.lblComm.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
            this.lblComm.Name = "lblComm";
            this.lblComm.Size = new System.Drawing.Size(292, 17);
            this.lblComm.TabIndex = 0;
            this.lblComm.Text = "<PROFIBUS Communication>";
            this.lblComm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLinkCommDetails
            // 
            this.lblLinkCommDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLinkCommDetails.AutoSize = true;
            this.lblLinkCommDetails.LinkArea = new System.Windows.Forms.LinkArea(0, 100);
            this.lblLinkCommDetails.Location = new System.Drawing.Point(108, 41);
            this.lblLinkCommDetails.Margin = new System.Windows.Forms.Padding(8, 16, 0, 0);
            this.lblLinkCommDetails.Name = "lblLinkCommDetails";
            this.lblLinkCommDetails.Size = new System.Drawing.Size(192, 19);
            this.lblLinkCommDetails.TabIndex = 0;
            this.lblLinkCommDetails.TabStop = true;
            this.lblLinkCommDetails.Text = "<For details see tab Protocol>";
            this.lblLinkCommDetails.UseCompatibleTextRendering = true;
            this.lblLinkCommDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLinkCommDetails_LinkClicked);
            // 
            // tblMeasurement
            // 
            this.tblMeasurement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblMeasurement.AutoSize = true;
            this.tblMeasurement.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblMeasurement.ColumnCount = 2;
            this.tblMeasurement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblMeasurement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMeasurement.Controls.Add(this.lblOverallDiags, 0, 0);
            this.tblMeasurement.Controls.Add(this.lblValidation, 1, 1);
            this.tblMeasurement.Controls.Add(this.lblDetailDiagsRequired, 1, 2);
            this.tblMeasurement.Controls.Add(this.pbValidation, 0, 1);
            this.tblMeasurement.Location = new System.Drawing.Point(0, 0);
            this.tblMeasurement.Margin = new System.Windows.Forms.Padding(0);
            this.tblMeasurement.Name = "tblMeasurement";
            this.tblMeasurement.RowCount = 3;
            this.tblMeasurement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tblMeasurement.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMeasurement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMeasurement.Size = new System.Drawing.Size(300, 101);
            this.tblMeasurement.TabIndex = 0;
            // 
            // lblOverallDiags
            // 
            this.lblOverallDiags.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOverallDiags.AutoSize = true;
            this.tblMeasurement.SetColumnSpan(this.lblOverallDiags, 2);
            this.lblOverallDiags.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblOverallDiags.Location = new System.Drawing.Point(8, 0);
            this.lblOverallDiags.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lblOverallDiags.Name = "lblOverallDiags";
            this.lblOverallDiags.Size = new System.Drawing.Size(292, 21);
            this.lblOverallDiags.TabIndex = 1;
            this.lblOverallDiags.Text = "<Overall Diagnostics>";
            this.lblOverallDiags.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValidation
            // 
            this.lblValidation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValidation.AutoSize = true;
            this.lblValidation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblValidation.Location = new System.Drawing.Point(108, 37);
            this.lblValidation.Margin = new System.Windows.Forms.Padding(8, 16, 0, 8);
            this.lblValidation.Name = "lblValidation";
            this.lblValidation.Size = new System.Drawing.Size(192, 13);
            this.lblValidation.TabIndex = 0;
            this.lblValidation.Text = "<OK>";
            this.lblValidation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDetailDiagsRequired
            // 
            this.lblDetailDiagsRequired.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDetailDiagsRequired.AutoSize = true;
            this.lblDetailDiagsRequired.ForeColor = System.Drawing.Color.Red;
            this.lblDetailDiagsRequired.Location = new System.Drawing.Point(108, 66);
            this.lblDetailDiagsRequired.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
            this.lblDetailDiagsRequired.Name = "lblDetailDiagsRequired";
            this.lblDetailDiagsRequired.Size = new System.Drawing.Size(192, 15);
            this.lblDetailDiagsRequired.TabIndex = 1;
            this.lblDetailDiagsRequired.Text = "<Detail diagnostics required>";
            this.lblDetailDiagsRequired.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbValidation
            // 
            this.pbValidation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pbValidation.Location = new System.Drawing.Point(26, 29);
            this.pbValidation.Margin = new System.Windows.Forms.Padding(8, 8, 0, 8);
            this.pbValidation.MaximumSize = new System.Drawing.Size(55, 55);
            this.pbValidation.MinimumSize = new System.Drawing.Size(55, 55);
            this.pbValidation.Name = "pbValidation";
            this.tblMeasurement.SetRowSpan(this.pbValidation, 2);
            this.pbValidation.Size = new System.Drawing.Size(55, 55);
            this.pbValidation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbValidation.TabIndex = 0;
            this.pbValidation.TabStop = false;
            // 
            // sgcSep1
            // 
            this.sgcSep1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sgcSep1.Color1 = System.Drawing.Color.DarkGray;
            this.sgcSep1.Color2 = System.Drawing.Color.LightGray;
            this.sgcSep1.Location = new System.Drawing.Point(0, 101);
            this.sgcSep1.Margin = new System.Windows.Forms.Padding(0);
            this.sgcSep1.Name = "sgcSep1";
            this.sgcSep1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.sgcSep1.Size = new System.Drawing.Size(300, 1);
            this.sgcSep1.TabIndex = 12;
            // 
            // sgcSep2
            // 
            this.sgcSep2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sgcSep2.Color1 = System.Drawing.Color.DarkGray;
            this.sgcSep2.Color2 = System.Drawing.Color.LightGray;
            this.sgcSep2.Location = new System.Drawing.Point(0, 335);
            this.sgcSep2.Margin = new System.Windows.Forms.Padding(0);
            this.sgcSep2.Name = "sgcSep2";
            this.sgcSep2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.sgcSep2.Size = new System.Drawing.Size(300, 1);
            this.sgcSep2.TabIndex = 13;
            // 
            // pnlPhysics
            // 
            this.pnlPhysics.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPhysics.AutoSize = true;
            this.pnlPhysics.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlPhysics.Controls.Add(this.txtQualityThreshold);
            this.pnlPhysics.Controls.Add(this.numQualityThreshold);
            this.pnlPhysics.Controls.Add(this.dgvPhysics);
            this.pnlPhysics.Controls.Add(this.tblPhysicsTitle);
            this.pnlPhysics.Location = new System.Drawing.Point(300, 336);
            this.pnlPhysics.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPhysics.Name = "pnlPhysics";
            this.pnlPhysics.Size = new System.Drawing.Size(MINIMUM_HEIGHT, 168);
            this.pnlPhysics.TabIndex = 4;
            this.pnlPhysics.Resize += new System.EventHandler(this.pnlPhysics_Resize);
            // 
            // txtQualityThreshold
            // 
            this.txtQualityThreshold.BackColor = System.Drawing.Color.White;
            this.txtQualityThreshold.Location = new System.Drawing.Point(472, 75);
            this.txtQualityThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.txtQualityThreshold.Name = "txtQualityThreshold";
            this.txtQualityThreshold.ReadOnly = true;
            this.txtQualityThreshold.Size = new System.Drawing.Size(33, 21);
            this.txtQualityThreshold.TabIndex = 5;
            this.txtQualityThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtQualityThreshold.Enter += new System.EventHandler(this.txtQualityThreshold_Enter);
            // 
            // numQualityThreshold
            // 
            this.numQualityThreshold.BackColor = System.Drawing.Color.White;
            this.numQualityThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numQualityThreshold.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numQualityThreshold.Location = new System.Drawing.Point(472, 75);
            this.numQualityThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.numQualityThreshold.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numQualityThreshold.Name = "numQualityThreshold";
            this.numQualityThreshold.ReadOnly = true;
            this.numQualityThreshold.Size = new System.Drawing.Size(50, 20);
            this.numQualityThreshold.TabIndex = 6;
            this.numQualityThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numQualityThreshold.ValueChanged += new System.EventHandler(this.numQualityThreshold_ValueChanged);
            this.numQualityThreshold.Leave += new System.EventHandler(this.numQualityThreshold_Leave);
            this.numQualityThreshold.Enter += new System.EventHandler(this.numQualityThreshold_Enter);
            // 
            // dgvPhysics
            // 
            this.dgvPhysics.AllowUserToAddRows = false;
            this.dgvPhysics.AllowUserToDeleteRows = false;
            this.dgvPhysics.AllowUserToResizeColumns = false;
            this.dgvPhysics.AllowUserToResizeRows = false;
            this.dgvPhysics.BackgroundColor = System.Drawing.Color.White;
            this.dgvPhysics.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPhysics.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvPhysics.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPhysics.ColumnHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPhysics.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPhysics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPhysics.EnableHeadersVisualStyles = false;
            this.dgvPhysics.Location = new System.Drawing.Point(0, 21);
            this.dgvPhysics.Margin = new System.Windows.Forms.Padding(0);
            this.dgvPhysics.MultiSelect = false;
            this.dgvPhysics.Name = "dgvPhysics";
            this.dgvPhysics.ReadOnly = true;
            this.dgvPhysics.RowHeadersVisible = false;
            this.dgvPhysics.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvPhysics.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvPhysics.ShowCellErrors = false;
            this.dgvPhysics.ShowEditingIcon = false;
            this.dgvPhysics.ShowRowErrors = false;
            this.dgvPhysics.Size = new System.Drawing.Size(MINIMUM_HEIGHT, 147);
            this.dgvPhysics.StandardTab = true;
            this.dgvPhysics.TabIndex = 0;
            this.dgvPhysics.CellStateChanged += new System.Windows.Forms.DataGridViewCellStateChangedEventHandler(this.dgv_CellStateChanged);
            // 
            // tblPhysicsTitle
            // 
            this.tblPhysicsTitle.ColumnCount = 1;
            this.tblPhysicsTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPhysicsTitle.Controls.Add(this.lblPhysicsTitle, 0, 0);
            this.tblPhysicsTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblPhysicsTitle.Location = new System.Drawing.Point(0, 0);
            this.tblPhysicsTitle.Margin = new System.Windows.Forms.Padding(0);
            this.tblPhysicsTitle.Name = "tblPhysicsTitle";
            this.tblPhysicsTitle.RowCount = 1;
            this.tblPhysicsTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tblPhysicsTitle.Size = new System.Drawing.Size(MINIMUM_HEIGHT, 21);
            this.tblPhysicsTitle.TabIndex = 23;
            // 
            // lblPhysicsTitle
            // 
            this.lblPhysicsTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPhysicsTitle.AutoSize = true;
            this.lblPhysicsTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPhysicsTitle.Location = new System.Drawing.Point(0, 0);
            this.lblPhysicsTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblPhysicsTitle.Name = "lblPhysicsTitle";
            this.lblPhysicsTitle.Size = new System.Drawing.Size(MINIMUM_HEIGHT, 21);
            this.lblPhysicsTitle.TabIndex = 0;
            this.lblPhysicsTitle.Text = "<Quality Indexes of Test Location: >";
            this.lblPhysicsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblMeasurementGrid
            // 
            this.tblMeasurementGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblMeasurementGrid.AutoSize = true;
            this.tblMeasurementGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblMeasurementGrid.ColumnCount = 1;
            this.tblMeasurementGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMeasurementGrid.Controls.Add(this.dgvMeasurement, 1, 1);
            this.tblMeasurementGrid.Controls.Add(this.lblTestLocationsTitle, 0, 0);
            this.tblMeasurementGrid.Location = new System.Drawing.Point(300, 0);
            this.tblMeasurementGrid.Margin = new System.Windows.Forms.Padding(0);
            this.tblMeasurementGrid.Name = "tblMeasurementGrid";
            this.tblMeasurementGrid.RowCount = 2;
            this.tblMeasurementGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblMeasurementGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tblMeasurementGrid.Size = new System.Drawing.Size(MINIMUM_HEIGHT, 101);
            this.tblMeasurementGrid.TabIndex = 0;
            // 
            // dgvMeasurement
            // 
            this.dgvMeasurement.AllowUserToAddRows = false;
            this.dgvMeasurement.AllowUserToDeleteRows = false;
            this.dgvMeasurement.AllowUserToResizeColumns = false;
            this.dgvMeasurement.AllowUserToResizeRows = false;
            this.dgvMeasurement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMeasurement.BackgroundColor = System.Drawing.Color.White;
            this.dgvMeasurement.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMeasurement.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvMeasurement.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMeasurement.ColumnHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMeasurement.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMeasurement.EnableHeadersVisualStyles = false;
            this.dgvMeasurement.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dgvMeasurement.Location = new System.Drawing.Point(0, 20);
            this.dgvMeasurement.Margin = new System.Windows.Forms.Padding(0);
            this.dgvMeasurement.MultiSelect = false;
            this.dgvMeasurement.Name = "dgvMeasurement";
            this.dgvMeasurement.ReadOnly = true;
            this.dgvMeasurement.RowHeadersVisible = false;
            this.dgvMeasurement.RowTemplate.ReadOnly = true;
            this.dgvMeasurement.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvMeasurement.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvMeasurement.ShowCellErrors = false;
            this.dgvMeasurement.ShowEditingIcon = false;
            this.dgvMeasurement.ShowRowErrors = false;
            this.dgvMeasurement.Size = new System.Drawing.Size(MINIMUM_HEIGHT, 81);
            this.dgvMeasurement.StandardTab = true;
            this.dgvMeasurement.TabIndex = 0;
            this.dgvMeasurement.CellStateChanged += new System.Windows.Forms.DataGridViewCellStateChangedEventHandler(this.dgv_CellStateChanged);
            this.dgvMeasurement.Resize += new System.EventHandler(this.dgvMeasurement_Resize);
            // 
            // lblTestLocationsTitle
            // 
            this.lblTestLocationsTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTestLocationsTitle.AutoSize = true;
            this.lblTestLocationsTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTestLocationsTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTestLocationsTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTestLocationsTitle.Name = "lblTestLocationsTitle";
            this.lblTestLocationsTitle.Size = new System.Drawing.Size(MINIMUM_HEIGHT, 20);
            this.lblTestLocationsTitle.TabIndex = 0;
            this.lblTestLocationsTitle.Text = "<Measurement at Test Location:>";
            this.lblTestLocationsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblCommGrid
            // 
            this.tblCommGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCommGrid.AutoSize = true;
            this.tblCommGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblCommGrid.ColumnCount = 1;
            this.tblCommGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCommGrid.Controls.Add(this.lblCommTitle, 0, 0);
            this.tblCommGrid.Controls.Add(this.dgvComm, 1, 1);
            this.tblCommGrid.Location = new System.Drawing.Point(300, 102);
            this.tblCommGrid.Margin = new System.Windows.Forms.Padding(0);
            this.tblCommGrid.Name = "tblCommGrid";
            this.tblCommGrid.RowCount = 2;
            this.tblCommGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692733F));
            this.tblCommGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 92.30727F));
            this.tblCommGrid.Size = new System.Drawing.Size(MINIMUM_HEIGHT, 233);
            this.tblCommGrid.TabIndex = 2;
            // 
            // lblCommTitle
            // 
            this.lblCommTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCommTitle.AutoSize = true;
            this.lblCommTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCommTitle.Location = new System.Drawing.Point(0, 0);
            this.lblCommTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblCommTitle.Name = "lblCommTitle";
            this.lblCommTitle.Size = new System.Drawing.Size(MINIMUM_HEIGHT, 17);
            this.lblCommTitle.TabIndex = 1;
            this.lblCommTitle.Text = "<Protocol Diagnosis of Test Location: >";
            this.lblCommTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvComm
            // 
            this.dgvComm.AllowUserToAddRows = false;
            this.dgvComm.AllowUserToDeleteRows = false;
            this.dgvComm.AllowUserToResizeColumns = false;
            this.dgvComm.AllowUserToResizeRows = false;
            this.dgvComm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvComm.BackgroundColor = System.Drawing.Color.White;
            this.dgvComm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvComm.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvComm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvComm.ColumnHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvComm.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvComm.EnableHeadersVisualStyles = false;
            this.dgvComm.Location = new System.Drawing.Point(0, 17);
            this.dgvComm.Margin = new System.Windows.Forms.Padding(0);
            this.dgvComm.MultiSelect = false;
            this.dgvComm.Name = "dgvComm";
            this.dgvComm.ReadOnly = true;
            this.dgvComm.RowHeadersVisible = false;
            this.dgvComm.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvComm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvComm.ShowCellErrors = false;
            this.dgvComm.ShowEditingIcon = false;
            this.dgvComm.ShowRowErrors = false;
            this.dgvComm.Size = new System.Drawing.Size(MINIMUM_HEIGHT, 216);
            this.dgvComm.StandardTab = true;
            this.dgvComm.TabIndex = 0;
            this.dgvComm.CellStateChanged += new System.Windows.Forms.DataGridViewCellStateChangedEventHandler(this.dgv_CellStateChanged);
            this.dgvComm.Resize += new System.EventHandler(this.dgvComm_Resize);
            // 
            // OverviewViewerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "OverviewViewerControl";
            this.Size = new System.Drawing.Size(800, 600);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.tblContent.ResumeLayout(false);
            this.tblContent.PerformLayout();
            this.tblPhysics.ResumeLayout(false);
            this.tblPhysics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhysics)).EndInit();
            this.tblComm.ResumeLayout(false);
            this.tblComm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbComm)).EndInit();
            this.tblMeasurement.ResumeLayout(false);
            this.tblMeasurement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbValidation)).EndInit();
            this.pnlPhysics.ResumeLayout(false);
            this.pnlPhysics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQualityThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPhysics)).EndInit();
            this.tblPhysicsTitle.ResumeLayout(false);
            this.tblPhysicsTitle.PerformLayout();
            this.tblMeasurementGrid.ResumeLayout(false);
            this.tblMeasurementGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMeasurement)).EndInit();
            this.tblCommGrid.ResumeLayout(false);
            this.tblCommGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblContent;
        private System.Windows.Forms.DataGridView dgvPhysics;
        private System.Windows.Forms.DataGridView dgvComm;
        private System.Windows.Forms.DataGridView dgvMeasurement;
        private System.Windows.Forms.TableLayoutPanel tblMeasurement;
        private System.Windows.Forms.PictureBox pbValidation;
        private System.Windows.Forms.Label lblOverallDiags;
        private System.Windows.Forms.Label lblDetailDiagsRequired;
        private System.Windows.Forms.TableLayoutPanel tblComm;
        private System.Windows.Forms.Label lblValidation;
        private System.Windows.Forms.PictureBox pbComm;
        private System.Windows.Forms.TableLayoutPanel tblPhysics;
        private System.Windows.Forms.PictureBox pbPhysics;
        private System.Windows.Forms.Label lblComm;
        private System.Windows.Forms.Label lblPhysics;
        private Calrito.Controls.SimpleGradientControl sgcSep1;
        private Calrito.Controls.SimpleGradientControl sgcSep2;
        private System.Windows.Forms.NumericUpDown numQualityThreshold;
        private System.Windows.Forms.Panel pnlPhysics;
        private System.Windows.Forms.TextBox txtQualityThreshold;
        private System.Windows.Forms.TableLayoutPanel tblMeasurementGrid;
        private System.Windows.Forms.Label lblTestLocationsTitle;
        private System.Windows.Forms.TableLayoutPanel tblCommGrid;
        private System.Windows.Forms.Label lblCommTitle;
        private System.Windows.Forms.Label lblPhysicsTitle;
        private System.Windows.Forms.LinkLabel lblLinkCommDetails;
        private System.Windows.Forms.LinkLabel lblLinkPhysicsDetails;
        private System.Windows.Forms.TableLayoutPanel tblPhysicsTitle;
    }
}
