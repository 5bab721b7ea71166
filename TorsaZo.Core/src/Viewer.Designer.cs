namespace TorsaZo.Core
{
    partial class Viewer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ssViewer = new System.Windows.Forms.StatusStrip();
            tsStatusViewerName = new System.Windows.Forms.ToolStripStatusLabel();
            tsStatusSpace = new System.Windows.Forms.ToolStripStatusLabel();
            tsStatusRunningMeasurements = new System.Windows.Forms.ToolStripStatusLabel();
            tsLblCurFrameDelay = new System.Windows.Forms.ToolStripStatusLabel();
            tsLblCurFrameDelayVal = new System.Windows.Forms.ToolStripStatusLabel();
            ssViewer.SuspendLayout();
            SuspendLayout();
            // 
            // ssViewer
            // 
            ssViewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsStatusViewerName,
            tsStatusSpace,
            tsStatusRunningMeasurements,
            tsLblCurFrameDelay,
            tsLblCurFrameDelayVal});
            ssViewer.Location = new System.Drawing.Point(0, 128);
            ssViewer.Name = "ssViewer";
            ssViewer.Size = new System.Drawing.Size(389, 22);
            ssViewer.SizingGrip = false;
            ssViewer.TabIndex = 0;
            ssViewer.Text = "statusStrip1";
            ssViewer.Visible = false;
            // 
            // tsStatusViewerName
            // 
            tsStatusViewerName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            tsStatusViewerName.Name = "tsStatusViewerName";
            tsStatusViewerName.Size = new System.Drawing.Size(85, 17);
            tsStatusViewerName.Text = @"<Viewer Name>";
            tsStatusViewerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsStatusSpace
            // 
            tsStatusSpace.Name = "tsStatusSpace";
            tsStatusSpace.Size = new System.Drawing.Size(19, 17);
            tsStatusSpace.Text = "    ";
            // 
            // tsStatusRunningMeasurements
            // 
            tsStatusRunningMeasurements.Name = "tsStatusRunningMeasurements";
            tsStatusRunningMeasurements.Size = new System.Drawing.Size(132, 17);
            tsStatusRunningMeasurements.Text = "<RunningMeasurements>";
            tsStatusRunningMeasurements.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsLblCurFrameDelay
            // 
            tsLblCurFrameDelay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            tsLblCurFrameDelay.Name = "tsLblCurFrameDelay";
            tsLblCurFrameDelay.Size = new System.Drawing.Size(86, 17);
            tsLblCurFrameDelay.Text = "<Frame delay:>";
            tsLblCurFrameDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsLblCurFrameDelayVal
            // 
            tsLblCurFrameDelayVal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            tsLblCurFrameDelayVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            tsLblCurFrameDelayVal.Name = "tsLblCurFrameDelayVal";
            tsLblCurFrameDelayVal.Size = new System.Drawing.Size(52, 17);
            tsLblCurFrameDelayVal.Spring = true;
            tsLblCurFrameDelayVal.Text = @"-";
            tsLblCurFrameDelayVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Viewer
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(ssViewer);
            Name = "Viewer";
            Size = new System.Drawing.Size(389, 150);
            ssViewer.ResumeLayout(false);
            ssViewer.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
