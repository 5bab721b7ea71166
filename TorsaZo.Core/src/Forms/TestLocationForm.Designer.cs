namespace TorsaZo.Core.Forms
{
    partial class TestLocationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private MeasuringPointListEditorControl measuringPointListEditor;
        private System.Windows.Forms.GroupBox gbTestLocations;
        private System.Windows.Forms.GroupBox gbNetwork;
        private System.Windows.Forms.TableLayoutPanel tblNetwork;
        private System.Windows.Forms.Label lblNetworkName;
        private System.Windows.Forms.TextBox txtNetworkName;
        private System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.Label lblProjectName;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.measuringPointListEditor = new MeasuringPointListEditorControl();
            this.gbTestLocations = new System.Windows.Forms.GroupBox();
            this.gbNetwork = new System.Windows.Forms.GroupBox();
            this.tblNetwork = new System.Windows.Forms.TableLayoutPanel();
            this.lblNetworkName = new System.Windows.Forms.Label();
            this.txtNetworkName = new System.Windows.Forms.TextBox();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.gbTestLocations.SuspendLayout();
            this.gbNetwork.SuspendLayout();
            this.tblNetwork.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.gbTestLocations);
            this.pnlContent.Controls.Add(this.gbNetwork);
            this.pnlContent.Padding = new System.Windows.Forms.Padding(8);
            this.pnlContent.Size = new System.Drawing.Size(674, 306);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 306);
            this.pnlButtons.Size = new System.Drawing.Size(674, 39);
            // 
            // measuringPointListEditor
            // 
            this.measuringPointListEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.measuringPointListEditor.IsEditable = false;
            this.measuringPointListEditor.Location = new System.Drawing.Point(8, 21);
            this.measuringPointListEditor.Margin = new System.Windows.Forms.Padding(0);
            this.measuringPointListEditor.Name = "measuringPointListEditor";
            this.measuringPointListEditor.SelectedMesPointId = 0;
            this.measuringPointListEditor.Size = new System.Drawing.Size(642, 210);
            this.measuringPointListEditor.TabIndex = 1;
            this.measuringPointListEditor.DoubleClick += new System.EventHandler(this.measuringPointListEditor_DoubleClick);
            // 
            // gbTestLocations
            // 
            this.gbTestLocations.Controls.Add(this.measuringPointListEditor);
            this.gbTestLocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTestLocations.Location = new System.Drawing.Point(8, 59);
            this.gbTestLocations.Margin = new System.Windows.Forms.Padding(8);
            this.gbTestLocations.Name = "gbTestLocations";
            this.gbTestLocations.Padding = new System.Windows.Forms.Padding(8);
            this.gbTestLocations.Size = new System.Drawing.Size(658, 239);
            this.gbTestLocations.TabIndex = 0;
            this.gbTestLocations.TabStop = false;
            this.gbTestLocations.Text = "<Test Locations>";
            // 
            // gbNetwork
            // 
            this.gbNetwork.AutoSize = true;
            this.gbNetwork.Controls.Add(this.tblNetwork);
            this.gbNetwork.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbNetwork.Location = new System.Drawing.Point(8, 8);
            this.gbNetwork.Margin = new System.Windows.Forms.Padding(8);
            this.gbNetwork.Name = "gbNetwork";
            this.gbNetwork.Padding = new System.Windows.Forms.Padding(8);
            this.gbNetwork.Size = new System.Drawing.Size(658, 51);
            this.gbNetwork.TabIndex = 1;
            this.gbNetwork.TabStop = false;
            this.gbNetwork.Text = "<Network>";
            // 
            // tblNetwork
            // 
            this.tblNetwork.AutoSize = true;
            this.tblNetwork.ColumnCount = 4;
            this.tblNetwork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblNetwork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblNetwork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblNetwork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblNetwork.Controls.Add(this.lblNetworkName, 0, 0);
            this.tblNetwork.Controls.Add(this.txtNetworkName, 1, 0);
            this.tblNetwork.Controls.Add(this.txtProjectName, 3, 0);
            this.tblNetwork.Controls.Add(this.lblProjectName, 2, 0);
            this.tblNetwork.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblNetwork.Location = new System.Drawing.Point(8, 21);
            this.tblNetwork.Margin = new System.Windows.Forms.Padding(0);
            this.tblNetwork.Name = "tblNetwork";
            this.tblNetwork.RowCount = 1;
            this.tblNetwork.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblNetwork.Size = new System.Drawing.Size(642, 22);
            this.tblNetwork.TabIndex = 0;
            // 
            // lblNetworkName
            // 
            this.lblNetworkName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetworkName.AutoSize = true;
            this.lblNetworkName.Location = new System.Drawing.Point(1, 4);
            this.lblNetworkName.Margin = new System.Windows.Forms.Padding(1, 1, 8, 1);
            this.lblNetworkName.Name = "lblNetworkName";
            this.lblNetworkName.Size = new System.Drawing.Size(47, 13);
            this.lblNetworkName.TabIndex = 0;
            this.lblNetworkName.Text = "<Name>";
            // 
            // txtNetworkName
            // 
            this.txtNetworkName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNetworkName.Location = new System.Drawing.Point(57, 1);
            this.txtNetworkName.Margin = new System.Windows.Forms.Padding(1, 1, 8, 1);
            this.txtNetworkName.Name = "txtNetworkName";
            this.txtNetworkName.ReadOnly = true;
            this.txtNetworkName.Size = new System.Drawing.Size(239, 20);
            this.txtNetworkName.TabIndex = 1;
            // 
            // txtProjectName
            // 
            this.txtProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProjectName.Location = new System.Drawing.Point(394, 1);
            this.txtProjectName.Margin = new System.Windows.Forms.Padding(1);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.ReadOnly = true;
            this.txtProjectName.Size = new System.Drawing.Size(247, 20);
            this.txtProjectName.TabIndex = 2;
            // 
            // lblProjectName
            // 
            this.lblProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Location = new System.Drawing.Point(305, 4);
            this.lblProjectName.Margin = new System.Windows.Forms.Padding(1, 1, 8, 1);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(80, 13);
            this.lblProjectName.TabIndex = 3;
            this.lblProjectName.Text = "<ProjectName>";
            // 
            // TestLocationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 345);
            this.MinimumSize = new System.Drawing.Size(324, 28);
            this.Name = "TestLocationForm";
            this.Text = "<Test Location Selector>";
            this.Shown += new System.EventHandler(this.TestLocationForm_Shown);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.gbTestLocations.ResumeLayout(false);
            this.gbNetwork.ResumeLayout(false);
            this.gbNetwork.PerformLayout();
            this.tblNetwork.ResumeLayout(false);
            this.tblNetwork.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
