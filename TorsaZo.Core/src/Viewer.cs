namespace TorsaZo.Core
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using TorsaZo.Configuration.Definitions;
    using TorsaZo.Core.CustomEventArgs;
    using TorsaZo.Core.MultiLanguage;
    using TorsaZo.Core.Viewers;
    using TorsaZo.Logger;
    using TorsaZo.Utils.Helpers;
    using Microsoft.Win32;
    using TorsaZo.Resources;

    /// <summary>
    /// Viewer for other User controls
    /// </summary>
    public partial class Viewer : UserControl, IMultiLanguage
    {
        protected bool m_isChanged;

        protected MenuStrip m_menuStrip;

        /// <summary>
        /// Status Strip for the Viewer
        /// </summary>
        protected StatusStrip ssViewer;
        protected ToolStrip m_toolStrip;

        /// <summary>
        /// Status Strip label for the Viewer name
        /// </summary>
        protected ToolStripStatusLabel tsStatusViewerName;
        protected ToolStripStatusLabel tsStatusRunningMeasurements;
        private ToolStripStatusLabel tsStatusSpace;
        protected ToolStripStatusLabel tsLblCurFrameDelay;
        protected ToolStripStatusLabel tsLblCurFrameDelayVal;

        /// <summary>
        /// Set by Close and Dispose so derived views can skip work while shutting down.
        /// </summary>
        protected bool m_isClosing = false;

        #region Private Members

        /// <summary>
        /// Document information
        /// Contains document information like file path and document name.
        /// </summary>
        private DocumentInfo m_documentInfo;

        /// <summary>
        /// Definition of the Viewer, see the ViewerControlDefinition.
        /// </summary>
        private ViewerControlDefinition m_viewerControlDefinition;

        #endregion

        /// <summary>
        /// Status Text Key for localized terms
        /// For example: Recorder unavailable
        /// </summary>
        protected string m_statusTextKey;

        #region Events

        /// <summary>
        /// Event for closing user control
        /// </summary>
        public event EventHandler Closed;

        /// <summary>
        /// Event for changes in the DocumentInfo
        /// e.g. FileName has changed
        /// </summary>
        public event EventHandler DocumentInfoChanged;

        #endregion

        #region Protected Events

        /// <summary>
        /// Event for user control get focus or lost focus
        /// </summary>
        protected event EventHandler<EventArgs<bool>> Activated;

        #endregion

        /// <summary>
        /// Errors of all derived views are logged under the Viewer type.
        /// </summary>
        protected ExceptionPublisher m_logger = new ExceptionPublisher(typeof(Viewer));

        /// <summary>
        /// Constructor of Viewer
        /// </summary>
        public Viewer()
        {
            InitializeComponent();

            // SystemEvents is static and keeps this control alive through the handler; OnClosed
            // removes it again.
            SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);            
        }
      
        #region Properties

        /// <summary>
        /// ToolStrip for active Viewer. For example the Viewer in the center.
        /// </summary>
        public ToolStrip ToolStrip
        {
            get { return m_toolStrip; }
        }

        /// <summary>
        /// MenuStrip for active Viewer. For example the Viewer in the center.
        /// </summary>
        public MenuStrip MenuStrip
        {
            get { return m_menuStrip; }
        }

        /// <summary>
        /// StatusStrip for active Viewer. For example the Viewer in the center.
        /// </summary>
        public StatusStrip StatusStrip
        {
            get { return ssViewer; }
        }

        /// <summary>
        /// Is Viewer changed
        /// </summary>
        public bool IsChanged
        {
            get { return m_isChanged; }
        }

        [Browsable(false)]
        [DefaultValue(null)]
        public ViewerControlDefinition ViewerControlDefinition
        {
            get { return m_viewerControlDefinition; }
            set { m_viewerControlDefinition = value; }
        }

        [Browsable(false)]
        public string StatusTextKey
        {
            get { return m_statusTextKey; }
            internal set { m_statusTextKey = value; }
        }

        [Browsable(false)]
        public DocumentInfo DocumentInfo
        {
            get { return m_documentInfo; }
            internal set
            {
                // A null value is ignored and raises no event.
                if (value != null)
                {
                    // Document info is null or a new document information is loaded.
                    if (m_documentInfo == null)
                    {
                        m_documentInfo = value;
                    }
                    else if (!ReferenceEquals(m_documentInfo, value))
                    {
                        m_documentInfo = value;
                    }

                    // The event is raised even when the same instance is set again, so listeners
                    // refresh on every assignment.
                    OnDocumentInfoChanged(EventArgs.Empty);
                }
            }
        }

        [Browsable(false)]
        public bool IsClosing
        {
            get { return m_isClosing; }
            set { m_isClosing = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Initialize user control
        /// </summary>
        /// <returns>true, if success</returns>
        public virtual bool Initialize()
        {
            return true;
        }

        /// <summary>
        /// Close user control
        /// </summary>
        public void Close()
        {
            // Set before raising Closed so handlers already see IsClosing as true.
            m_isClosing = true;
            OnClosed(EventArgs.Empty);
        }

        /// <summary>
        /// Save changes in user control
        /// </summary>
        /// <returns>true, if success</returns>
        public virtual bool SaveChanges()
        {
            return true;
        }

        public virtual void HandleDocumentKeyDownEvent(Keys keys)
        {
        }

        /// <summary>
        /// Start measurement
        /// </summary>
        public virtual void StartMeasurement()
        {
        }

        /// <summary>
        /// Start instant measurement
        /// </summary>
        public virtual void StartInstantMeasurement()
        {
        }

        /// <summary>
        /// Stop measurement
        /// </summary>
        public virtual void StopMeasurement()
        {
        }

        /// <summary>
        /// Activate user control
        /// </summary>
        public void Activate()
        {
            OnActivated(true);
        }

        /// <summary>
        /// Deactivate user control
        /// </summary>
        public void Deactivate()
        {
            OnActivated(false);
        }

        /// <summary>
        /// Called when the Window preference category changes; derived views override it to rescale
        /// fonts.
        /// </summary>
        protected virtual void SystemFontChanged()
        {
        }

        #endregion

        #region MultiLanguage

        /// <summary>
        /// Translate text in controls
        /// </summary>
        public virtual void Translate()
        {
            // Status text is the document name, the translated status key in brackets, or both,
            // depending on which one is set.
            if (m_documentInfo != null && m_statusTextKey != null)
            {
                tsStatusViewerName.Text = string.Format("{0} [{1}]", m_documentInfo.GetTabDisplayText(),
                TranslationHelper.GetResourceString(Resources.Translation.ResourceManager, m_statusTextKey));
            }
            else if (m_documentInfo != null)
            {
                tsStatusViewerName.Text = m_documentInfo.GetTabDisplayText();
            }
            else
            {
                // Reached when there is no document info; the status key may then also be null.
                tsStatusViewerName.Text = TranslationHelper.GetResourceString(Resources.Translation.ResourceManager, m_statusTextKey);
            }

            // Both labels are cleared on every translation, and derived views fill them
            // afterwards.
            tsStatusRunningMeasurements.Text = "";

            tsLblCurFrameDelay.Text = "";
            // Views without a toolbar leave m_toolStrip null.
            if (m_toolStrip != null)
            {
                BrandingSettings.Instance.SetIconSize(m_toolStrip);
            }
        }

        #endregion

        #region Event invoker

        /// <summary>
        /// Trigger the Closed event
        /// </summary>
        /// <param name="e">event arguments</param>
        protected virtual void OnClosed(EventArgs e)
        {
            // remove event handler
            SystemEvents.UserPreferenceChanged -= new UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
            // Both Close and Dispose call this, so Closed can be raised twice for one viewer.
            if (Closed != null)
            {
                Closed(this, e);
            }
        }

        /// <summary>
        /// Trigger the DocumentInfoChanged event
        /// </summary>
        /// <param name="e">event arguments</param>
        protected virtual void OnDocumentInfoChanged(EventArgs e)
        {
            if (DocumentInfoChanged != null)
            {
                DocumentInfoChanged(this, e);
            }
        }

        /// <summary>
        /// Trigger the Activated event
        /// </summary>
        /// <param name="isViewerActive">is user control activate</param>
        protected virtual void OnActivated(bool isViewerActive)
        {
            if (Activated != null)
            {
                Activated(this, new EventArgs<bool>(isViewerActive));
            }
        }

        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            // Only Window category changes are handled as font changes; other categories are
            // ignored.
            if (e.Category == UserPreferenceCategory.Window)
            {
                SystemFontChanged();
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose user control
        /// </summary>
        /// <param name="disposing">true, will dispose managed resources</param>
        protected override void Dispose(bool disposing)
        {
            // Dispose also raises Closed, so views disposed without Close still unhook the system
            // event and tell listeners.
            m_isClosing = true;
            OnClosed(EventArgs.Empty);
            // Pending changes are dropped without saving.
            m_isChanged = false;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
