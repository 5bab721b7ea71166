/*
 * Builds the visible part of a document from its definition, either as a tree of nested tab
 * controls or as one viewer filling the control. Initialize must run after construction: it
 * creates the controls, registers each viewer with the control that hosts its tool strip and its
 * name with its tab page, and picks the first viewer to activate. Entering a tab page walks down
 * through nested tab controls to a viewer and makes it CurrentViewer. Setting CurrentViewer
 * deactivates the old viewer, activates the new one and moves the tool strips between hosts.
 * Initialize returns false when a recorder viewer reports old firmware.
 */
#region references

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Utils.Helpers;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Resources;

#endregion

namespace TorsaZo.Core.Viewers
{
    public class DocumentControl : UserControl, IMultiLanguage
    {
        #region construction


        /// <summary>
        /// The three maps must exist before Initialize runs, because viewer registration fills them
        /// while the controls are built.
        /// </summary>
        private DocumentControl()
        {
            this.InitializeComponent();
            m_viewerToolStripParent = new Dictionary<Viewer, Control>();
            m_tabPageDefinitions = new Dictionary<TabPage, TabPageDefinition>();
            m_viewerNameToParent = new Dictionary<string, Control>();
        }


        public DocumentControl(DocumentInfo documentInfo)
            : this()
        {
            m_documentInfo = documentInfo;
        }

        #endregion


        #region properties


        public DocumentInfo DocumentInfo
        {
            get
            {
                return m_documentInfo;
            }
        }


        public Viewer CurrentViewer
        {
            get
            {
                return m_currentViewer;
            }

            // Order matters here. The old viewer is deactivated and the new one activated first.
            // Then the old tool strip is taken off its host, the field is switched, and the new
            // tool strip is added to its own host. A viewer with no entry in the map, or whose
            // host is null, shows no tool strip. CurrentViewerChanged is raised only when the
            // viewer really changes.
            private set
            {
                if (m_currentViewer != value)
                {
                    if (m_currentViewer != null)
                    {
                        m_currentViewer.Deactivate();
                    }

                    if (value != null)
                    {
                        value.Activate();
                    }

                    if (m_currentViewer != null)
                    {
                        if (m_currentViewer.ToolStrip != null)
                        {
                            if (m_viewerToolStripParent.ContainsKey(m_currentViewer))
                            {
                                if (m_viewerToolStripParent[m_currentViewer] != null)
                                {
                                    m_viewerToolStripParent[m_currentViewer].SuspendLayout();
                                    m_viewerToolStripParent[m_currentViewer].Controls.Remove(m_currentViewer.ToolStrip);
                                    m_viewerToolStripParent[m_currentViewer].ResumeLayout(false);
                                }
                            }
                        }
                    }

                    m_currentViewer = value;

                    if (m_currentViewer != null)
                    {
                        if (m_viewerToolStripParent.ContainsKey(m_currentViewer))
                        {
                            if (m_viewerToolStripParent[m_currentViewer] != null)
                            {
                                m_viewerToolStripParent[m_currentViewer].SuspendLayout();

                                if (m_currentViewer.ToolStrip != null)
                                {
                                    m_currentViewer.ToolStrip.SuspendLayout();
                                    m_currentViewer.ToolStrip.Visible = true;

                                    // The host's first control is remembered and brought to the
                                    // front again after the tool strip is added, so the tool strip
                                    // sits just behind it rather than ahead of it.
                                    Control tempControl = null;

                                    if (m_viewerToolStripParent[m_currentViewer].Controls.Count > 0)
                                    {
                                        tempControl = m_viewerToolStripParent[m_currentViewer].Controls[0];
                                    }

                                    m_viewerToolStripParent[m_currentViewer].Controls.Add(m_currentViewer.ToolStrip);
                                    m_currentViewer.ToolStrip.BringToFront();
                                    m_currentViewer.ToolStrip.ResumeLayout(true);

                                    if (tempControl != null)
                                    {
                                        tempControl.BringToFront();
                                    }

                                    m_viewerToolStripParent[m_currentViewer].ResumeLayout(true);
                                }

                                m_viewerToolStripParent[m_currentViewer].ResumeLayout(true);
                            }
                        }
                    }

                    OnCurrentViewerChanged(new EventArgs());
                }
            }
        }


        public Viewer[] Viewers
        {
            // Returns a new array of the registered viewers in the map's enumeration order;
            // changing the array does not change the registration.
            get
            {
                Viewer[] Viewers = new Viewer[m_viewerToolStripParent.Keys.Count];
                m_viewerToolStripParent.Keys.CopyTo(Viewers, 0);

                return Viewers;
            }
        }


        #endregion


        #region methods


        /// <summary>
        /// Does nothing and returns true when the document has no definition. Otherwise the tool's
        /// tool strip is docked at the top, and the definition's root is either a
        /// TabControlDefinition, built recursively, or a single ViewerControlDefinition. Returns
        /// false only when the tab build stopped on a recorder viewer with old firmware.
        /// </summary>
        internal bool Initialize()
        {
            if (m_documentInfo.Document != null)
            {
                this.SuspendLayout();

                DocumentInfoTool documentInfoTool = m_documentInfo as DocumentInfoTool;

                if (documentInfoTool != null)
                {
                    if (documentInfoTool.Tool.ToolStrip != null)
                    {
                        documentInfoTool.Tool.ToolStrip.Dock = DockStyle.Top;
                        this.Controls.Add(documentInfoTool.Tool.ToolStrip);
                    }
                }

                TabControlDefinition tabControlDefinition = m_documentInfo.Document.Item as TabControlDefinition;

                if (tabControlDefinition != null)
                {
                    bool isDeviceFirmwareOld = false;
                    // With hasToolBar the control itself hosts tool strips; otherwise the host
                    // starts out null until some tab page with hasToolBar takes over.
                    TabControl control = CreateTabControl(tabControlDefinition, m_documentInfo.Document.hasToolBar ? this : null, out isDeviceFirmwareOld);

                    if (control != null)
                    {
                        this.Controls.Add(control);
                        control.BringToFront();
                        control.Dock = DockStyle.Fill;
                    }

                    if (isDeviceFirmwareOld)
                    {
                        return false;
                    }
                }
                else
                {
                    ViewerControlDefinition viewerControlDefinition = m_documentInfo.Document.Item as ViewerControlDefinition;

                    if (viewerControlDefinition != null)
                    {
                        Viewer viewer = m_documentInfo.CreateViewer(viewerControlDefinition);

                        if (viewer != null)
                        {
                            this.Controls.Add(viewer);

                            viewer.ViewerControlDefinition = viewerControlDefinition;
                            viewer.DocumentInfo = m_documentInfo;

                            viewer.Dock = DockStyle.Fill;

                            viewer.Translate();

                            // The single viewer is registered with this control as both its tool
                            // strip host and its name entry, so SelectViewer finds no tab page for
                            // it and does nothing.
                            m_viewerToolStripParent.Add(viewer, this);
                            m_currentViewerTemp = viewer;

                            m_viewerNameToParent.Add(viewer.ViewerControlDefinition.viewerName, this);
                        }
                    }
                }

                // For a focused viewer, the chain of tab pages above it is selected from the
                // innermost page outwards. Each step goes from page to TabControl to the parent
                // that TabControl sits on, and the walk stops when that parent is not a TabPage,
                // such as this control. CurrentViewer is not set directly in this branch.
                if (m_focusedViewer != null)
                {
                    TabPage parentTabPage = m_focusedViewer.Parent as TabPage;

                    while (parentTabPage != null)
                    {
                        TabControl parent = parentTabPage.Parent as TabControl;

                        parent.SelectedTab = parentTabPage;

                        parentTabPage = parentTabPage.Parent.Parent as TabPage;
                    }
                }
                else
                {
                    // Without a focused viewer, the first registered viewer becomes current.
                    CurrentViewer = m_currentViewerTemp;
                }

                this.ResumeLayout(false);
                this.PerformLayout();
            }

            return true;
        }


        /// <summary>
        /// Recursive. Each page definition yields either a nested TabControl or a viewer. Pages
        /// that end up with no child are disposed. A recorder viewer with old firmware stops the
        /// whole build: every level disposes its TabControl and returns null, and
        /// isDeviceFirmwareOld carries the stop up to Initialize.
        /// </summary>
        private TabControl CreateTabControl(TabControlDefinition tcDef, Control viewerToolStripParent, out bool isDeviceFirmwareOld)
        {
            isDeviceFirmwareOld = false;

            if ((tcDef != null) && (tcDef.TabPageDefinition != null))
            {
                TabControl tab = new TabControl();
                tab.SuspendLayout();

                // Read once per level; viewers bound to a different tool type are skipped, so
                // their pages are dropped.
                RecorderToolType lastConnectedTool = m_documentInfo.RecorderChannel.GetLastConnectedTool();

                foreach (TabPageDefinition tabPageDef in tcDef.TabPageDefinition)
                {
                    TabPage tabPage = new TabPage();

                    if (tabPageDef.hasToolBar)
                    {
                        // Reassigning the parameter makes this page the tool strip host for its
                        // own viewers, for nested tab controls and for later sibling pages in this
                        // loop.
                        viewerToolStripParent = tabPage;
                    }

                    #region add childcontrol

                    Control childControl = null;

                    if (tabPageDef.Item is TabControlDefinition)
                    {
                        TabControlDefinition subTcDef = tabPageDef.Item as TabControlDefinition;
                        TabControl subTab = CreateTabControl(subTcDef, viewerToolStripParent, out isDeviceFirmwareOld);

                        if (subTab != null)
                        {
                            childControl = subTab;
                        }

                        if (isDeviceFirmwareOld)
                        {
                            tab.Dispose();
                            return null;
                        }
                    }
                    else if (tabPageDef.Item is ViewerControlDefinition)
                    {
                        ViewerControlDefinition viewerDef = tabPageDef.Item as ViewerControlDefinition;

                        Viewer viewer = m_documentInfo.CreateViewer(viewerDef);

                        // A viewer is kept when its tool type matches the last connected tool or
                        // is Tool_NOT_DETECTED; otherwise the page gets no child.
                        if ((viewer != null) && ((viewerDef.RecorderToolType == lastConnectedTool) || (viewerDef.RecorderToolType == RecorderToolType.Tool_NOT_DETECTED)))
                        {
                            childControl = viewer;

                            viewer.ViewerControlDefinition = tabPageDef.Item as ViewerControlDefinition;

                            // A viewer whose name is already registered still fills its page, but
                            // it gets no DocumentInfo, translation or registration.
                            if (!m_viewerNameToParent.ContainsKey(viewer.ViewerControlDefinition.viewerName))
                            {
                                viewer.DocumentInfo = m_documentInfo;

                                // IsClosing is checked only after DocumentInfo has been set; such
                                // a viewer is disposed and its page is skipped.
                                if (viewer.IsClosing)
                                {
                                    viewer.Dispose();
                                    continue;
                                }

                                if (viewer is RecorderViewer && ((RecorderViewer)viewer).IsDeviceFirmwareOld())
                                {
                                    viewer.Dispose();
                                    isDeviceFirmwareOld = true;
                                    return null;
                                }

                                viewer.StatusTextKey = tabPageDef.textKey;

                                viewer.Translate();

                                // The first registered viewer becomes the default current one.
                                // When several definitions are marked IsFocused, the last one
                                // wins.
                                m_viewerToolStripParent.Add(viewer, viewerToolStripParent);

                                if (m_currentViewerTemp == null)
                                {
                                    m_currentViewerTemp = viewer;
                                }

                                m_viewerNameToParent.Add(viewer.ViewerControlDefinition.viewerName, tabPage);

                                if (viewerDef.IsFocused)
                                {
                                    m_focusedViewer = viewer;
                                }
                            }
                        }
                    }

                    if (childControl != null)
                    {
                        tabPage.SuspendLayout();
                        tab.Controls.Add(tabPage);
                        // Each kept page is mapped to its definition so Translate can reload its
                        // text from textKey later. Tag holds the child so that tabPage_Enter can
                        // find a viewer or a nested TabControl.
                        m_tabPageDefinitions.Add(tabPage, tabPageDef);
                        tabPage.Padding = new Padding(0, 2, 0, 0);
                        tabPage.Dock = DockStyle.Fill;
                        tabPage.Text = TranslationHelper.GetResourceString(Translation.ResourceManager, tabPageDef.textKey);
                        tabPage.Controls.Add(childControl);
                        childControl.Dock = DockStyle.Fill;
                        tabPage.Tag = childControl;
                        tabPage.Enter += new EventHandler(tabPage_Enter);
                    }
                    else
                    {
                        tabPage.Dispose();
                    }

                    #endregion
                }

                tab.ItemSize = new Size(100, 22);
                tab.Padding = new Point(50, 3);

                tab.ResumeLayout(true);

                // Tab pages were suspended as they were added, so their layout is resumed here,
                // after the TabControl's own layout.
                foreach (TabPage tabPage in tab.TabPages)
                {
                    tabPage.ResumeLayout(true);
                    tabPage.PerformLayout();
                }

                return tab;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Follows Tag downwards. A viewer, or a null Tag, becomes CurrentViewer, and a null Tag
        /// clears it. A nested TabControl leads to its selected page and the loop repeats; anything
        /// else ends the loop. Example: an outer page whose Tag is a TabControl with a selected
        /// page holding viewer V sets CurrentViewer to V.
        /// </summary>
        private void tabPage_Enter(object sender, EventArgs e)
        {
            TabPage tabPage = sender as TabPage;

            while (true)
            {
                if ((tabPage.Tag is Viewer) || (tabPage.Tag == null))
                {
                    CurrentViewer = tabPage.Tag as Viewer;
                }
                else
                {
                    TabControl tab = tabPage.Tag as TabControl;

                    if ((tab != null) && (tab.SelectedTab != null))
                    {
                        tabPage = tab.SelectedTab;
                        continue;
                    }
                }

                break;
            }
        }


        #endregion


        #region OnCurrentViewerChanged


        public event EventHandler CurrentViewerChanged;


        protected virtual void OnCurrentViewerChanged(EventArgs e)
        {
            if (CurrentViewerChanged != null)
            {
                CurrentViewerChanged(this, e);
            }
        }


        #endregion


        #region private

        #region field
        /// <summary>
        /// Set during CreateTabControl to the last registered viewer marked IsFocused; Initialize
        /// then selects the tab pages leading to it.
        /// </summary>
        private Viewer m_focusedViewer = null;
        #endregion
        
        #region IMultiLanguage
        

        /// <summary>
        /// Retranslates the tool and reloads each tab page's text from its definition's textKey.
        /// </summary>
        public void Translate()
        {
            DocumentInfoTool documentInfoTool = m_documentInfo as DocumentInfoTool;

            if (documentInfoTool != null)
            {
                documentInfoTool.Tool.Translate();
            }

            foreach (TabPage tabPage in m_tabPageDefinitions.Keys)
            {
                tabPage.Text = TranslationHelper.GetResourceString(Translation.ResourceManager, m_tabPageDefinitions[tabPage].textKey);
            }
        }

        #endregion


        /// <summary>
        /// Selects the tab page registered for the name; an unknown name, or a viewer hosted
        /// directly on this control, leaves the selection unchanged.
        /// </summary>
        public void SelectViewer(string viewerName)
        {
            if (viewerName == null)
                return;

            if (m_viewerNameToParent.ContainsKey(viewerName))
            {
                TabPage tabPage = m_viewerNameToParent[viewerName] as TabPage;

                if ((tabPage != null) && (tabPage.Parent is TabControl))
                {
                    ((TabControl)tabPage.Parent).SelectedTab = tabPage;
                }
            }
        }


        /// <summary>
        /// Linear scan over the registered viewers; when two share a name, the first one in
        /// enumeration order is returned.
        /// </summary>
        public RecorderViewer GetViewer(string viewerName)
        {
            if (viewerName == null)
                return null;

            // Registered viewers that are not RecorderViewers are skipped.
            foreach (Viewer viewer in m_viewerToolStripParent.Keys)
            {
                RecorderViewer recorderViewer = viewer as RecorderViewer;

                if ((recorderViewer != null) && (recorderViewer.ViewerControlDefinition.viewerName == viewerName))
                    return recorderViewer;
            }

            return null;
        }


        /// <summary>
        /// Clearing CurrentViewer first deactivates the current viewer, takes its tool strip off
        /// its host and raises CurrentViewerChanged. The tool's tool strip is removed so that it is
        /// not disposed along with this control's children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.CurrentViewer = null;

            DocumentInfoTool documentInfoTool = m_documentInfo as DocumentInfoTool;

            if (documentInfoTool != null)
            {
                if (documentInfoTool.Tool.ToolStrip != null)
                {
                    this.Controls.Remove(documentInfoTool.Tool.ToolStrip);
                }
            }

            if (disposing && (components != null)) 
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Sets fixed appearance only: font-based scaling, background color and default size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DocumentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Name = "DocumentControl";
            this.Size = new System.Drawing.Size(552, 320);
            this.ResumeLayout(false);
        }

        #endregion


        #region fields


        private DocumentInfo m_documentInfo;
        private Viewer m_currentViewer;
        /// <summary>
        /// First viewer registered during Initialize; it becomes CurrentViewer when no viewer is
        /// marked focused.
        /// </summary>
        private Viewer m_currentViewerTemp;
        /// <summary>
        /// Maps each registered viewer to the control that hosts its tool strip, which may be null.
        /// Its keys are also the viewer list used by Viewers and GetViewer.
        /// </summary>
        private Dictionary<Viewer, Control> m_viewerToolStripParent;
        private Dictionary<TabPage, TabPageDefinition> m_tabPageDefinitions;
        /// <summary>
        /// Maps each viewer name to its tab page, or to this control for a lone viewer. It also
        /// rejects duplicate names during the build.
        /// </summary>
        private Dictionary<String, Control> m_viewerNameToParent;
        private System.ComponentModel.IContainer components = null;


        #endregion
    }
}
