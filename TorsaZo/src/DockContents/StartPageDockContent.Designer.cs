using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TorsaZo.Controls;

namespace TorsaZo.DockContents
{
    partial class StartPageDockContent
    {
        #region Windows Designer-generated

        // NOTE: Do not modify
        internal StartPageViewerControl StartPageViewerControl;

        #endregion

        private IContainer components = null;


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
            this.StartPageViewerControl = new TorsaZo.Controls.StartPageViewerControl();
            this.SuspendLayout();
            // 
            // StartPageViewerControl
            // 
            this.StartPageViewerControl.BackColor = Color.Transparent;
            this.StartPageViewerControl.Dock = DockStyle.Fill;
            this.StartPageViewerControl.IsClosing = false;
            this.StartPageViewerControl.Location = new Point(0, 0);
            this.StartPageViewerControl.Margin = new Padding(0);
            this.StartPageViewerControl.Name = "StartPageViewerControl";
            this.StartPageViewerControl.Size = new Size(714, 469);
            this.StartPageViewerControl.TabIndex = 0;
            // 
            // StartPageDockContent
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(714, 469);
            this.CloseButton = false;
            this.Controls.Add(this.StartPageViewerControl);
            this.Name = "StartPageDockContent";
            this.TabText = "StartPageDockContent";
            this.Text = "StartPageDockContent";
            this.ResumeLayout(false);
        }
    }
}
