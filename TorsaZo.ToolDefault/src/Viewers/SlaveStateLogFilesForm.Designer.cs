namespace TorsaZo.ToolDefault.Viewers
{
    partial class SlaveStateLogFilesForm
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
            this.spcLogFiles = new System.Windows.Forms.SplitContainer();
            this.tvLogFiles = new System.Windows.Forms.TreeView();
            this.slaveStatesFileBrowserControl = new TorsaZo.ToolDefault.Controls.SlaveStatesFileBrowserControl();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.spcLogFiles.Panel1.SuspendLayout();
            this.spcLogFiles.Panel2.SuspendLayout();
            this.spcLogFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.spcLogFiles);
            this.pnlContent.Size = new System.Drawing.Size(791, 445);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 445);
            this.pnlButtons.Size = new System.Drawing.Size(791, 39);
            // 
            // spcLogFiles
            // 
            this.spcLogFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcLogFiles.Location = new System.Drawing.Point(0, 0);
            this.spcLogFiles.Name = "spcLogFiles";
            this.spcLogFiles.Panel1.Controls.Add(this.tvLogFiles);
            this.spcLogFiles.Panel2.Controls.Add(this.slaveStatesFileBrowserControl);
            this.spcLogFiles.Size = new System.Drawing.Size(791, 445);
            this.spcLogFiles.SplitterDistance = 263;
            this.spcLogFiles.TabIndex = 0;
            // 
            // tvLogFiles
            // 
            this.tvLogFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvLogFiles.Location = new System.Drawing.Point(0, 0);
            this.tvLogFiles.Margin = new System.Windows.Forms.Padding(0);
            this.tvLogFiles.Name = "tvLogFiles";
            this.tvLogFiles.Size = new System.Drawing.Size(263, 445);
            this.tvLogFiles.TabIndex = 0;
            this.tvLogFiles.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvLogFiles_AfterSelect);
            this.tvLogFiles.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tvLogFiles_KeyUp);
            this.tvLogFiles.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvLogFiles_NodeMouseClick);
            this.tvLogFiles.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvLogFiles_BeforeSelect);
            this.tvLogFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvLogFiles_KeyDown);
            // 
            // slaveStatesFileBrowserControl
            // 
            this.slaveStatesFileBrowserControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.slaveStatesFileBrowserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slaveStatesFileBrowserControl.IsClosing = false;
            this.slaveStatesFileBrowserControl.Location = new System.Drawing.Point(0, 0);
            this.slaveStatesFileBrowserControl.Margin = new System.Windows.Forms.Padding(0);
            this.slaveStatesFileBrowserControl.Name = "slaveStatesFileBrowserControl";
            this.slaveStatesFileBrowserControl.Size = new System.Drawing.Size(524, 445);
            this.slaveStatesFileBrowserControl.TabIndex = 0;
            // 
            // SlaveStateLogFilesForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(791, 484);
            this.Name = "SlaveStateLogFilesForm";
            this.Text = "<Slave States Log Files>";
            this.Load += new System.EventHandler(this.SlaveStateLogFilesForm_Load);
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.spcLogFiles.Panel1.ResumeLayout(false);
            this.spcLogFiles.Panel2.ResumeLayout(false);
            this.spcLogFiles.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer spcLogFiles;
        private System.Windows.Forms.TreeView tvLogFiles;
        private TorsaZo.ToolDefault.Controls.SlaveStatesFileBrowserControl slaveStatesFileBrowserControl;
    }
}
