/*
 * Displays a recorded log file's slave states through one browser control that fills the viewer.
 * Initialize ties the file hand-off to the control's Load, document info changes retitle it, and
 * on-demand refreshes reload its grid before the base refresh.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace TorsaZo.ToolDefault.Viewers
{
	/// <summary>
	/// Shows the slave states of a recorded log file inside the file viewer frame.
	/// </summary>
	public class LoggerFileViewer : TorsaZo.Core.FileViewer
	{
		private TorsaZo.ToolDefault.Controls.SlaveStatesFileBrowserControl slaveStatesFileBrowserControl;
		private IContainer components = null;

        #region Constructors

		/// <summary>
		/// The file is not given to the control here; that waits for Initialize.
		/// </summary>
		public LoggerFileViewer() 
		{
            InitializeComponent();
        }

        #endregion

        #region FileViewer

        public override bool Initialize()
        {
            // Hands the opened file to the browser control after its Load, once it and its grid are made; this always reports success.
            slaveStatesFileBrowserControl.Load += delegate { slaveStatesFileBrowserControl.BeginInvoke(new MethodInvoker(delegate { slaveStatesFileBrowserControl.FileSelected(m_file); })); };
            return true;
        }

        #endregion
		
        #region BaseFileViewer

        protected override void OnDocumentInfoChanged(System.EventArgs e)
        {
            // The control title follows the name of the current file.
            base.OnDocumentInfoChanged(e);
            (slaveStatesFileBrowserControl as TorsaZo.ToolDefault.Controls.SlaveStatesFileBrowserControl).SetTitle(m_file.FileInfo.Name);
        }

        public override void RefreshDataOnDemand()
        {
            // Reloads the control's grid from the file before the base refresh runs.
            this.slaveStatesFileBrowserControl.RefreshGridWithFileData();

            base.RefreshDataOnDemand();
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// Only a disposing call releases the container; base.Dispose runs either way.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Docks the browser control to fill the viewer, and SetChildIndex 0 brings it to the front
        /// of the z-order.
        /// </summary>
        private void InitializeComponent()
		{
            this.slaveStatesFileBrowserControl = new TorsaZo.ToolDefault.Controls.SlaveStatesFileBrowserControl();
            this.SuspendLayout();
            // 
            // slaveStatesFileBrowserControl
            // 
            this.slaveStatesFileBrowserControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.slaveStatesFileBrowserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slaveStatesFileBrowserControl.IsClosing = false;
            this.slaveStatesFileBrowserControl.Location = new System.Drawing.Point(0, 0);
            this.slaveStatesFileBrowserControl.Margin = new System.Windows.Forms.Padding(0);
            this.slaveStatesFileBrowserControl.Name = "slaveStatesFileBrowserControl";
            this.slaveStatesFileBrowserControl.Size = new System.Drawing.Size(424, 343);
            this.slaveStatesFileBrowserControl.TabIndex = 1;
            // 
            // LoggerFileViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.slaveStatesFileBrowserControl);
            this.Name = "LoggerFileViewer";
            this.Size = new System.Drawing.Size(424, 343);
            this.Controls.SetChildIndex(this.slaveStatesFileBrowserControl, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
