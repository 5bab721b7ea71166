namespace TorsaZo.ToolBC600.Viewers
{
    partial class OsciViewerControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OsciViewerControl));
            this.pnlInformation = new System.Windows.Forms.Panel();
            this.tblInformation = new System.Windows.Forms.TableLayoutPanel();
            this.osciStation = new Calrito.Controls.OscilloscopeControl();
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.tblMode = new System.Windows.Forms.TableLayoutPanel();
            this.radA = new System.Windows.Forms.RadioButton();
            this.radB = new System.Windows.Forms.RadioButton();
            this.radBoth = new System.Windows.Forms.RadioButton();
            this.gbTrigger = new System.Windows.Forms.GroupBox();
            this.tblTrigger = new System.Windows.Forms.TableLayoutPanel();
            this.numTriggerOffset = new System.Windows.Forms.NumericUpDown();
            this.lblTriggerOffsetDescription = new System.Windows.Forms.Label();
            this.lblTriggerOffset = new System.Windows.Forms.Label();
            this.chkTriggerIn = new System.Windows.Forms.CheckBox();
            this.chkTriggerOut = new System.Windows.Forms.CheckBox();
            this.lblTimeStamp = new System.Windows.Forms.Label();
            this.txtTimeStamp = new System.Windows.Forms.TextBox();
            this.tsBtnHold = new System.Windows.Forms.ToolStripButton();
            this.tsOsciViewer = new System.Windows.Forms.ToolStrip();
            this.msOsciViewer = new System.Windows.Forms.MenuStrip();
            this.tsMenuItemDiagMeasurement = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemHold = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlContent.SuspendLayout();
            this.tblInformation.SuspendLayout();
            this.gbMode.SuspendLayout();
            this.tblMode.SuspendLayout();
            this.gbTrigger.SuspendLayout();
            this.tblTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTriggerOffset)).BeginInit();
            this.tsOsciViewer.SuspendLayout();
            this.msOsciViewer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.tsOsciViewer);
            this.pnlContent.Controls.Add(this.tblInformation);
            this.pnlContent.Location = new System.Drawing.Point(0, 98);
            this.pnlContent.Size = new System.Drawing.Size(834, 492);
            // 
            // pnlInformation
            // 
            this.pnlInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInformation.Location = new System.Drawing.Point(0, 0);
            this.pnlInformation.Name = "pnlInformation";
            this.pnlInformation.Size = new System.Drawing.Size(812, 304);
            this.pnlInformation.TabIndex = 0;
            // 
            // tblInformation
            // 
            this.tblInformation.ColumnCount = 2;
            this.tblInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblInformation.Controls.Add(this.osciStation, 0, 1);
            this.tblInformation.Controls.Add(this.gbMode, 0, 0);
            this.tblInformation.Controls.Add(this.gbTrigger, 1, 0);
            this.tblInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblInformation.Location = new System.Drawing.Point(0, 0);
            this.tblInformation.Margin = new System.Windows.Forms.Padding(0);
            this.tblInformation.Name = "tblInformation";
            this.tblInformation.RowCount = 2;
            this.tblInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblInformation.Size = new System.Drawing.Size(834, 492);
            this.tblInformation.TabIndex = 9;
            // 
            // osciStation
            // 
            this.osciStation.BorderColor = System.Drawing.Color.Black;
            this.osciStation.CanMoveTrigger = false;
            this.tblInformation.SetColumnSpan(this.osciStation, 2);
            this.osciStation.CurrentZoomIndex = 0;
            this.osciStation.Cursor1Index = ((uint)(4095u));
            this.osciStation.Cursor1Value = 21329.999923706055D;
            this.osciStation.Cursor2Index = ((uint)(4095u));
            this.osciStation.Cursor2Value = 21329.999923706055D;
            this.osciStation.CursorsColor = System.Drawing.Color.RoyalBlue;
            this.osciStation.CursorText = "Cursor";
            this.osciStation.Dock = System.Windows.Forms.DockStyle.Top;
            this.osciStation.GridBackColor = System.Drawing.Color.Black;
            this.osciStation.GridLinesColor = System.Drawing.Color.Gray;
            this.osciStation.IsBorderVisible = false;
            this.osciStation.Location = new System.Drawing.Point(8, 114);
            this.osciStation.Margin = new System.Windows.Forms.Padding(8);
            this.osciStation.MiddleLineColor = System.Drawing.Color.White;
            this.osciStation.MinimumSize = new System.Drawing.Size(794, 196);
            this.osciStation.Name = "osciStation";
            this.osciStation.Padding = new System.Windows.Forms.Padding(16, 0, 6, 1);
            this.osciStation.Size = new System.Drawing.Size(826, 379);
            this.osciStation.TabIndex = 9;
            this.osciStation.TimeAxisZoomValues = new float[] {
        750F,
        375F,
        187.5F,
        93.75F};
            this.osciStation.TriggerPositionIsVisible = false;
            this.osciStation.VoltageAxisZoomValue = 500F;
            this.osciStation.XAxisMinValue = ((uint)(0u));
            this.osciStation.ZoomText = "Zoom";
            // 
            // gbMode
            // 
            this.gbMode.AutoSize = true;
            this.gbMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbMode.Controls.Add(this.tblMode);
            this.gbMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMode.Enabled = false;
            this.gbMode.Location = new System.Drawing.Point(8, 4);
            this.gbMode.Margin = new System.Windows.Forms.Padding(8, 4, 8, 8);
            this.gbMode.Name = "gbMode";
            this.gbMode.Padding = new System.Windows.Forms.Padding(8, 4, 8, 8);
            this.gbMode.Size = new System.Drawing.Size(87, 94);
            this.gbMode.TabIndex = 0;
            this.gbMode.TabStop = false;
            this.gbMode.Text = "Mode";
            // 
            // tblMode
            // 
            this.tblMode.AutoSize = true;
            this.tblMode.ColumnCount = 1;
            this.tblMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMode.Controls.Add(this.radA, 0, 1);
            this.tblMode.Controls.Add(this.radB, 0, 2);
            this.tblMode.Controls.Add(this.radBoth, 0, 0);
            this.tblMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMode.Location = new System.Drawing.Point(8, 17);
            this.tblMode.Margin = new System.Windows.Forms.Padding(0);
            this.tblMode.Name = "tblMode";
            this.tblMode.RowCount = 3;
            this.tblMode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMode.Size = new System.Drawing.Size(71, 69);
            this.tblMode.TabIndex = 3;
            // 
            // radA
            // 
            this.radA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radA.AutoSize = true;
            this.radA.Location = new System.Drawing.Point(3, 26);
            this.radA.Name = "radA";
            this.radA.Size = new System.Drawing.Size(65, 17);
            this.radA.TabIndex = 1;
            this.radA.Text = "A - GND";
            this.radA.UseVisualStyleBackColor = true;
            // 
            // radB
            // 
            this.radB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radB.AutoSize = true;
            this.radB.Location = new System.Drawing.Point(3, 49);
            this.radB.Name = "radB";
            this.radB.Size = new System.Drawing.Size(65, 17);
            this.radB.TabIndex = 2;
            this.radB.Text = "B - GND";
            this.radB.UseVisualStyleBackColor = true;
            // 
            // radBoth
            // 
            this.radBoth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radBoth.AutoSize = true;
            this.radBoth.Checked = true;
            this.radBoth.Location = new System.Drawing.Point(3, 3);
            this.radBoth.Name = "radBoth";
            this.radBoth.Size = new System.Drawing.Size(65, 17);
            this.radBoth.TabIndex = 0;
            this.radBoth.TabStop = true;
            this.radBoth.Text = "B - A";
            this.radBoth.UseVisualStyleBackColor = true;
            // 
            // gbTrigger
            // 
            this.gbTrigger.Controls.Add(this.tblTrigger);
            this.gbTrigger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTrigger.Location = new System.Drawing.Point(111, 4);
            this.gbTrigger.Margin = new System.Windows.Forms.Padding(8, 4, 8, 8);
            this.gbTrigger.Name = "gbTrigger";
            this.gbTrigger.Padding = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.gbTrigger.Size = new System.Drawing.Size(723, 94);
            this.gbTrigger.TabIndex = 8;
            this.gbTrigger.TabStop = false;
            // 
            // tblTrigger
            // 
            this.tblTrigger.ColumnCount = 5;
            this.tblTrigger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tblTrigger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTrigger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTrigger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTrigger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTrigger.Controls.Add(this.numTriggerOffset, 2, 1);
            this.tblTrigger.Controls.Add(this.lblTriggerOffsetDescription, 1, 0);
            this.tblTrigger.Controls.Add(this.lblTriggerOffset, 1, 1);
            this.tblTrigger.Controls.Add(this.chkTriggerIn, 0, 0);
            this.tblTrigger.Controls.Add(this.chkTriggerOut, 0, 1);
            this.tblTrigger.Controls.Add(this.lblTimeStamp, 3, 1);
            this.tblTrigger.Controls.Add(this.txtTimeStamp, 4, 1);
            this.tblTrigger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTrigger.Location = new System.Drawing.Point(8, 13);
            this.tblTrigger.Name = "tblTrigger";
            this.tblTrigger.RowCount = 3;
            this.tblTrigger.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTrigger.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTrigger.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblTrigger.Size = new System.Drawing.Size(707, 73);
            this.tblTrigger.TabIndex = 7;
            // 
            // numTriggerOffset
            // 
            this.numTriggerOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.numTriggerOffset.Location = new System.Drawing.Point(267, 19);
            this.numTriggerOffset.Margin = new System.Windows.Forms.Padding(8, 2, 8, 0);
            this.numTriggerOffset.Name = "numTriggerOffset";
            this.numTriggerOffset.Size = new System.Drawing.Size(58, 20);
            this.numTriggerOffset.TabIndex = 6;
            // 
            // lblTriggerOffsetDescription
            // 
            this.lblTriggerOffsetDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTriggerOffsetDescription.AutoSize = true;
            this.tblTrigger.SetColumnSpan(this.lblTriggerOffsetDescription, 4);
            this.lblTriggerOffsetDescription.Location = new System.Drawing.Point(168, 2);
            this.lblTriggerOffsetDescription.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblTriggerOffsetDescription.Name = "lblTriggerOffsetDescription";
            this.lblTriggerOffsetDescription.Size = new System.Drawing.Size(531, 13);
            this.lblTriggerOffsetDescription.TabIndex = 7;
            this.lblTriggerOffsetDescription.Text = "<Trigger Offset>";
            // 
            // lblTriggerOffset
            // 
            this.lblTriggerOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTriggerOffset.AutoSize = true;
            this.lblTriggerOffset.Location = new System.Drawing.Point(168, 21);
            this.lblTriggerOffset.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblTriggerOffset.Name = "lblTriggerOffset";
            this.lblTriggerOffset.Size = new System.Drawing.Size(83, 13);
            this.lblTriggerOffset.TabIndex = 5;
            this.lblTriggerOffset.Text = "<Trigger Offset>";
            // 
            // chkTriggerIn
            // 
            this.chkTriggerIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTriggerIn.AutoSize = true;
            this.chkTriggerIn.Enabled = false;
            this.chkTriggerIn.Location = new System.Drawing.Point(0, 0);
            this.chkTriggerIn.Margin = new System.Windows.Forms.Padding(0);
            this.chkTriggerIn.Name = "chkTriggerIn";
            this.chkTriggerIn.Size = new System.Drawing.Size(160, 17);
            this.chkTriggerIn.TabIndex = 7;
            this.chkTriggerIn.Text = "HW Trigger In";
            this.chkTriggerIn.UseVisualStyleBackColor = true;
            // 
            // chkTriggerOut
            // 
            this.chkTriggerOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTriggerOut.AutoSize = true;
            this.chkTriggerOut.Checked = true;
            this.chkTriggerOut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTriggerOut.Enabled = false;
            this.chkTriggerOut.Location = new System.Drawing.Point(0, 19);
            this.chkTriggerOut.Margin = new System.Windows.Forms.Padding(0);
            this.chkTriggerOut.Name = "chkTriggerOut";
            this.chkTriggerOut.Size = new System.Drawing.Size(160, 17);
            this.chkTriggerOut.TabIndex = 8;
            this.chkTriggerOut.Text = "HW Trigger Out";
            this.chkTriggerOut.UseVisualStyleBackColor = true;
            // 
            // lblTimeStamp
            // 
            this.lblTimeStamp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTimeStamp.AutoSize = true;
            this.lblTimeStamp.Location = new System.Drawing.Point(341, 21);
            this.lblTimeStamp.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblTimeStamp.Name = "lblTimeStamp";
            this.lblTimeStamp.Size = new System.Drawing.Size(70, 13);
            this.lblTimeStamp.TabIndex = 9;
            this.lblTimeStamp.Text = "<Timestamp>";
            // 
            // txtTimeStamp
            // 
            this.txtTimeStamp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTimeStamp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTimeStamp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTimeStamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTimeStamp.Location = new System.Drawing.Point(427, 23);
            this.txtTimeStamp.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
            this.txtTimeStamp.Name = "txtTimeStamp";
            this.txtTimeStamp.ReadOnly = true;
            this.txtTimeStamp.Size = new System.Drawing.Size(280, 13);
            this.txtTimeStamp.TabIndex = 10;
            this.txtTimeStamp.Text = "-";
            // 
            // tsBtnHold
            // 
            this.tsBtnHold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnHold.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnHold.Image")));
            this.tsBtnHold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnHold.Name = "tsBtnHold";
            this.tsBtnHold.Size = new System.Drawing.Size(23, 22);
            this.tsBtnHold.ToolTipText = "Hold";
            // 
            // tsOsciViewer
            // 
            this.tsOsciViewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnHold});
            this.tsOsciViewer.Location = new System.Drawing.Point(0, 0);
            this.tsOsciViewer.Name = "tsOsciViewer";
            this.tsOsciViewer.Size = new System.Drawing.Size(812, 25);
            this.tsOsciViewer.TabIndex = 2;
            this.tsOsciViewer.Visible = false;
            // 
            // msOsciViewer
            // 
            this.msOsciViewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemDiagMeasurement});
            this.msOsciViewer.Location = new System.Drawing.Point(0, 98);
            this.msOsciViewer.Name = "msOsciViewer";
            this.msOsciViewer.Size = new System.Drawing.Size(812, 24);
            this.msOsciViewer.TabIndex = 25;
            this.msOsciViewer.Text = "menuStrip1";
            this.msOsciViewer.Visible = false;
            // 
            // tsMenuItemDiagMeasurement
            // 
            this.tsMenuItemDiagMeasurement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemHold});
            this.tsMenuItemDiagMeasurement.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.tsMenuItemDiagMeasurement.Name = "tsMenuItemDiagMeasurement";
            this.tsMenuItemDiagMeasurement.Size = new System.Drawing.Size(100, 20);
            this.tsMenuItemDiagMeasurement.Text = "<Measurement>";
            // 
            // tsMenuItemHold
            // 
            this.tsMenuItemHold.Enabled = false;
            this.tsMenuItemHold.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsMenuItemHold.MergeIndex = 3;
            this.tsMenuItemHold.Name = "tsMenuItemHold";
            this.tsMenuItemHold.Size = new System.Drawing.Size(122, 22);
            this.tsMenuItemHold.Text = "<Hold>";
            // 
            // OsciViewerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.msOsciViewer);
            this.Name = "OsciViewerControl";
            this.Size = new System.Drawing.Size(834, 612);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            this.Controls.SetChildIndex(this.msOsciViewer, 0);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.tblInformation.ResumeLayout(false);
            this.tblInformation.PerformLayout();
            this.gbMode.ResumeLayout(false);
            this.gbMode.PerformLayout();
            this.tblMode.ResumeLayout(false);
            this.tblMode.PerformLayout();
            this.gbTrigger.ResumeLayout(false);
            this.tblTrigger.ResumeLayout(false);
            this.tblTrigger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTriggerOffset)).EndInit();
            this.tsOsciViewer.ResumeLayout(false);
            this.tsOsciViewer.PerformLayout();
            this.msOsciViewer.ResumeLayout(false);
            this.msOsciViewer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlInformation;
        private System.Windows.Forms.ToolStrip tsOsciViewer;
        private System.Windows.Forms.ToolStripButton tsBtnHold;
        private System.Windows.Forms.GroupBox gbMode;
        private System.Windows.Forms.RadioButton radB;
        private System.Windows.Forms.RadioButton radA;
        private System.Windows.Forms.RadioButton radBoth;
        private System.Windows.Forms.Label lblTriggerOffset;
        private System.Windows.Forms.NumericUpDown numTriggerOffset;
        private System.Windows.Forms.CheckBox chkTriggerOut;
        private System.Windows.Forms.CheckBox chkTriggerIn;
        private System.Windows.Forms.TableLayoutPanel tblMode;
        private System.Windows.Forms.TableLayoutPanel tblTrigger;
        private System.Windows.Forms.GroupBox gbTrigger;
        private System.Windows.Forms.Label lblTriggerOffsetDescription;
        private System.Windows.Forms.Label lblTimeStamp;
        private System.Windows.Forms.TextBox txtTimeStamp;
        private System.Windows.Forms.MenuStrip msOsciViewer;
        protected System.Windows.Forms.ToolStripMenuItem tsMenuItemDiagMeasurement;
        protected System.Windows.Forms.ToolStripMenuItem tsMenuItemHold;
        private System.Windows.Forms.TableLayoutPanel tblInformation;
        private Calrito.Controls.OscilloscopeControl osciStation;
    }
}
