/*
 * A docking tab that hosts one DocumentControl filling its client area and mirrors that document's
 * tab text and icon. Assigning DocumentControlContent disposes the previous control, adds the new
 * one and subscribes to its Disposed event, so disposing the control elsewhere closes the tab.
 * Arrow and +/- keys are forwarded to the control's current viewer. The designer sets KeyPreview,
 * so these keys reach the form first. The tab's context menu closes this tab, all other tabs or
 * all tabs through MainController. Dispose asks the DocumentInfo to close the document before
 * disposing the control.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using TorsaZo.Core.Viewers;
using TorsaZo.Core.MultiLanguage;
using System.Drawing;
using TorsaZo.Resources;
using TorsaZo.Configuration;
using TorsaZo.Core;
using TorsaZo.Core.UseMode;

namespace TorsaZo.DockContents
{
    public partial class DocumentDockContent : DockContent, IMultiLanguage
    {
        public const DockAreas FLOATABLE_DOCK_AREAS = DockAreas.Float | DockAreas.Document;
        public const DockAreas NON_FLOATABLE_DOCK_AREAS = DockAreas.Document;

        /// <summary>
        /// Read only in the constructor, so changing it affects only tabs created afterwards. By
        /// default it removes the Float area that the designer sets.
        /// </summary>
        public static DockAreas DefaultDockAreas = NON_FLOATABLE_DOCK_AREAS;
        private DocumentControl m_documentControlContent;

        public DocumentDockContent()
        {
            InitializeComponent();
            DockAreas = DefaultDockAreas;
            Icon = Resources.Images.Empty;
            Translate();
        }

        [System.ComponentModel.Browsable(false)]
        public DocumentControl DocumentControlContent
        {
            get
            {
                return m_documentControlContent;
            }
            set
            {
                // This outer suspend is paired with ResumeLayout(true) at the end and runs even
                // when the value is null.
                SuspendLayout();
                if (m_documentControlContent != null)
                {
                    Controls.Clear();
                    // Detached before Dispose so that disposing the replaced control does not fire
                    // the handler that closes this tab.
                    m_documentControlContent.Disposed -= new EventHandler(m_documentControlContent_Disposed);
                    m_documentControlContent.Dispose();
                }
                if (value != null)
                {
                    m_documentControlContent = value;
                    if(m_documentControlContent.DocumentInfo != null)
                    {
                        Text = m_documentControlContent.DocumentInfo.GetTabDisplayText();
                        m_documentControlContent.DocumentInfo.IconChanged += new EventHandler(DocumentInfo_IconChanged);
                    }
                    // Applied before the control is added, so it is shown in the current use mode
                    // from the start.
                    UseModeManager.ApplyCurrentUseMode(m_documentControlContent);
                    // The nested suspend is paired with ResumeLayout(false) below; only the final
                    // ResumeLayout(true) forces the outer layout pass.
                    SuspendLayout();
                    m_documentControlContent.Disposed += new EventHandler(m_documentControlContent_Disposed);
                    m_documentControlContent.SuspendLayout();
                    Controls.Add(m_documentControlContent);
                    m_documentControlContent.Dock = DockStyle.Fill;
                    m_documentControlContent.ResumeLayout(false);
                    m_documentControlContent.PerformLayout();
                    ResumeLayout(false);
                    PerformLayout();
                    if (m_documentControlContent.DocumentInfo != null)
                        Icon = m_documentControlContent.DocumentInfo.Icon;
                }

                ResumeLayout(true);
            }
        }

        private void m_documentControlContent_Disposed(object sender, EventArgs e)
        {
            // Closes the tab when its hosted control is disposed from elsewhere.
            Close();
        }

        private void DocumentInfo_IconChanged(object sender, EventArgs e)
        {
            // Ignores icon changes that arrive after this tab is disposed, because setting Icon on
            // a disposed form would fail.
            if (!this.IsDisposed)
            {
                DocumentInfo info = sender as DocumentInfo;
                // A null sender, a sender that is not a DocumentInfo, or a missing icon all fall
                // back to the empty image.
                if (info != null && info.Icon != null)
                    SetIcon(info.Icon);
                else
                    SetIcon(Resources.Images.Empty);
            }
        }

        delegate void SetIconCallback(Icon icon);

        private void SetIcon(Icon icon)
        {
            // IconChanged may be raised on a worker thread. Invoke re-enters SetIcon on the UI
            // thread and blocks the caller until the icon is set.
            if (InvokeRequired)
            {
                SetIconCallback d = new SetIconCallback(SetIcon);
                Invoke(d, new object[] { icon });
            }
            else
            {
                Icon = icon;

                // Ensure the tab refreshes the Icon.
                if (PanelPane != null)
                    PanelPane.Refresh();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        private void ViewerDockContent_DockStateChanged(object sender, EventArgs e)
        {
            if (m_documentControlContent != null)
            {
            }
        }

        #region IMultiLanguage Members

        /// <summary>
        /// Called by the constructor and on language change. It resets the menu captions and, when
        /// a document is loaded, the tab text.
        /// </summary>
        public void Translate()
        {
            tsClose.Text = Translation.MsgCloseThisTab;
            tsCloseAllOtherTabs.Text = Translation.MsgCloseAllOtherTabs;
            tsCloseAll.Text = Translation.MsgCloseAllTabs;
            if (m_documentControlContent != null && m_documentControlContent.DocumentInfo != null)
            {
                Text = m_documentControlContent.DocumentInfo.GetTabDisplayText();
            }
        }
        #endregion

        private void tsClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Only Left and Right are forwarded. The base call still runs, so other key handlers
            // see every key.
            if (m_documentControlContent != null && m_documentControlContent.CurrentViewer != null)
            {
                if (e.KeyCode == Keys.Right)
                {
                    m_documentControlContent.CurrentViewer.HandleDocumentKeyDownEvent(Keys.Right);
                }
                else if (e.KeyCode == Keys.Left)
                {
                    m_documentControlContent.CurrentViewer.HandleDocumentKeyDownEvent(Keys.Left);
                }
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // KeyChar is used so that '+' and '-' from both the main keyboard and the keypad map
            // to the viewer's Add and Subtract zoom keys.
            if (m_documentControlContent != null && m_documentControlContent.CurrentViewer != null)
            {
                //Zoom +
                if (e.KeyChar == '+')
                {
                    m_documentControlContent.CurrentViewer.HandleDocumentKeyDownEvent(Keys.Add);
                }
                //Zoom -
                else if (e.KeyChar == '-')
                {
                    m_documentControlContent.CurrentViewer.HandleDocumentKeyDownEvent(Keys.Subtract);
                }
            }
            base.OnKeyPress(e);
        }

        #region Close All/Others Event Handlers

        private void tsCloseAllOtherTabs_Click(object sender, EventArgs e)
        {
            // Closing many tabs can take time, so the wait cursor is shown and the previous cursor
            // is restored afterwards.
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            MainController.WindowCloseAllButThis(this.DockPanel);
            Cursor.Current = oldCursor;
        }

        private void tsCloseAll_Click(object sender, EventArgs e)
        {
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            MainController.WindowCloseAll(this.DockPanel);
            Cursor.Current = oldCursor;
        }

        private void DocumentContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            IDockContent[] contents = DockPanel.DocumentsToArray();
            // With a single document, both bulk items are disabled. For example, one open tab
            // gives Length 1, so hasSeveralDocuments is false. "Close this Tab" stays enabled.
            bool hasSeveralDocuments = contents != null && contents.Length > 1;

            tsCloseAllOtherTabs.Enabled = hasSeveralDocuments;
            tsCloseAll.Enabled = hasSeveralDocuments;
        }

        protected override void Dispose(bool disposing)
        {
            // Cleanup runs only when a DocumentInfo exists. The Disposed handler is detached first
            // so that disposing the control does not call Close on a tab that is already being
            // disposed.
            if (m_documentControlContent != null
                && m_documentControlContent.DocumentInfo != null)
            {
                m_documentControlContent.Disposed -= new EventHandler(m_documentControlContent_Disposed);
                m_documentControlContent.DocumentInfo.CloseDocument();
                m_documentControlContent.Dispose();
                m_documentControlContent = null;
            }

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
