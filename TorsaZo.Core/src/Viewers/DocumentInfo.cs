using System;
using System.Drawing;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.Recorder;

namespace TorsaZo.Core.Viewers
{
    /// <summary>
    /// What a document window shows: a tool's channel (DocumentInfoTool) or a file
    /// (DocumentInfoFile), laid out by the configuration's Document. OpenDocument opens the
    /// recorder channel and builds the DocumentControl with its tabs and viewers; CloseDocument
    /// releases both.
    /// </summary>
    public abstract class DocumentInfo
    {
        private readonly Document m_document;
        private DocumentControl m_documentControl;

        protected IRecorderChannel m_recorderChannel;
        protected Icon m_icon;
        /// <summary>
        /// Set by a document that opens without a layout of its own (files handed to another
        /// application).
        /// </summary>
        protected bool m_canOpenDocument;

        /// <summary>
        /// Raised when the tab icon changes, possibly on a device thread.
        /// </summary>
        public event EventHandler IconChanged;

        protected DocumentInfo(Document document)
        {
            m_document = document;
        }

        #region Properties

        public Document Document
        {
            get { return m_document; }
        }

        /// <summary>
        /// The control built by OpenDocument; null while the document is closed.
        /// </summary>
        public DocumentControl DocumentControl
        {
            get { return m_documentControl; }
        }

        public IRecorderChannel RecorderChannel
        {
            get { return m_recorderChannel; }
        }

        public Icon Icon
        {
            get { return m_icon; }
            protected set
            {
                if (m_icon != value)
                {
                    m_icon = value;
                    if (IconChanged != null)
                    {
                        IconChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        public bool IsOpen
        {
            get { return m_documentControl != null && !m_documentControl.IsDisposed; }
        }

        /// <summary>
        /// A document opens when the configuration gives it a layout, or when it is handed to
        /// another application.
        /// </summary>
        public bool CanOpenDocument
        {
            get { return m_canOpenDocument || m_document != null; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Opens the recorder channel and builds the document control. When either fails, the
        /// channel is closed again and DocumentControl stays null.
        /// </summary>
        public virtual void OpenDocument()
        {
            if (m_documentControl != null)
                return;

            if (InitializeRecorderChannel())
            {
                DocumentControl control = new DocumentControl(this);
                if (control.Initialize())
                {
                    m_documentControl = control;
                    return;
                }
                control.Dispose();
            }
            CloseRecorderChannel();
        }

        /// <summary>
        /// Disposes the document control, which closes its window and its viewers, then closes the
        /// recorder channel (closing it disconnects a tool, and the viewers must not hear of that).
        /// </summary>
        public virtual void CloseDocument()
        {
            DocumentControl control = m_documentControl;
            m_documentControl = null;
            if (control != null && !control.IsDisposed)
            {
                control.Dispose();
            }
            CloseRecorderChannel();
        }

        /// <summary>
        /// Creates the viewer of the definition for this document; null when it can't be shown.
        /// </summary>
        internal abstract Viewer CreateViewer(ViewerControlDefinition vDef);

        protected internal abstract bool InitializeRecorderChannel();

        protected abstract void CloseRecorderChannel();

        public abstract string GetTabDisplayText();

        public virtual string GetTreeNodeDisplayText()
        {
            return GetTabDisplayText();
        }

        #endregion
    }
}
