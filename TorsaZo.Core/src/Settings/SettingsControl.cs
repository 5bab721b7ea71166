using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Logger;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Resources;

namespace TorsaZo.Core.Settings
{
    /// <summary>
    /// Settings dialog which contains several pages, where the user can individually
    /// change configuration settings.
    /// </summary>
    public class SettingsControl : UserControl
    {
        /// <summary>
        /// Defaults to false for each new instance. The owner may reset it through IsChanged.
        /// </summary>
        private bool m_isChanged;

        /// <summary>
        /// This event is raised every time something changes in the Settings Pages.
        /// </summary>
        public event EventHandler<EventArgs<bool>> Changed;

        private IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public SettingsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Whether user has changed any of the settings or not.  This will be reset
        /// when this class is instantiated.
        /// </summary>
        public bool IsChanged
        {
            get { return m_isChanged; }
            set { m_isChanged = value; }
        }

        /// <summary>
        /// Whenever anything in any SettingsPage changes, notify the listeners.
        /// </summary>
        /// <param name="e">The event arguments; their value becomes the changed state.</param>
        protected void OnChanged(EventArgs<bool> e)
        {
            // Copying to a local stops a handler removed after the null check from causing a null
            // call.
            EventHandler<EventArgs<bool>> handler = Changed;
            // The stored state follows e.Object whether or not a handler is attached.
            m_isChanged = e.Object;
            if (handler != null)
            {
                // Raised after storing, so handlers that read IsChanged see the new state.
                handler(this, e);
            }
        }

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
            this.SuspendLayout();
            // 
            // SettingsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SettingsControl";
            this.Size = new System.Drawing.Size(652, 403);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
