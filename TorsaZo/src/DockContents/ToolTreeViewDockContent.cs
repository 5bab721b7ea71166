/*
 * Hosts the tool tree in a dock panel limited to the left area. Initialize must run after
 * construction and before Translate: it builds the context menu provider, hands it to a
 * ToolsController, and fills the tree from that controller. Hovering a node pops up details of its
 * tool or tool definition, leaving it starts closing the popup, and a double click asks the
 * controller to open the selected node.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Core.Viewers;
using TorsaZo.Logger;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;
using Calrito.Controls;

namespace TorsaZo.DockContents
{
    public partial class ToolTreeViewDockContent : WeifenLuo.WinFormsUI.Docking.DockContent, IMultiLanguage
    {
        #region Fields
        /// <summary>
        /// Bound to tvTools in Initialize, shared with m_toolsController, and disposed together
        /// with this content.
        /// </summary>
        private ContextMenuProviderDevice m_contextMenuProviderDevice;
        private ToolsController m_toolsController;
        private static ExceptionPublisher m_logger = new ExceptionPublisher(typeof(ToolTreeViewDockContent));
        #endregion

        #region Constructor
        public ToolTreeViewDockContent()
        {
            InitializeComponent();
        }

        public void Initialize()
        {
            // Adds the Tool and Network images by key to the list that tvTools draws from, after
            // the designer's app image.
            ilTools.Images.Add("Tool", Images.Tool);
            ilTools.Images.Add("Network", Images.Network);

            m_contextMenuProviderDevice = new ContextMenuProviderDevice();
            m_contextMenuProviderDevice.TreeView = tvTools;
            m_toolsController = new ToolsController(m_contextMenuProviderDevice);

            // Nodes are appended without clearing, so each call to Initialize adds another set of
            // tool nodes.
            tvTools.Nodes.AddRange(m_toolsController.CreateTreeNodesTools().ToArray());
            tvTools.ExpandAll();
            // Called last, because Translate uses the provider created above.
            Translate();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Controller of the available tools.
        /// </summary>
        public ToolsController ToolsController
        {
            get
            {
                return m_toolsController;
            }
        }
        #endregion

        #region IMultiLanguage Members
        public void Translate()
        {
            Text = Translation.ToolTabCaption;
            
            Icon = BrandingSettings.Instance.GetBrandingLanguage().Icon;

            // BeginUpdate and EndUpdate suspend repainting while the top-level nodes are passed
            // one by one to MainController.Translate.
            tvTools.BeginUpdate();
            foreach (ExecuteActionTreeNode node in tvTools.Nodes)
            {
                MainController.Translate(node);
            }
            tvTools.EndUpdate();
            m_contextMenuProviderDevice.Translate();
            ctrlToolDefinitionDetails.Translate();
        }
        #endregion


        private void tvTools_BeforeExecuteAction(object sender, EventArgs e)
        {
        }

        private void tvTools_NodeMouseEnter(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null)
            {
                Point pos = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                // Moves X to the node's left edge in screen coordinates: the form's screen origin
                // (mouse X minus its client X) plus the node's X. For example mouse 500, client
                // 120 and node 19 give 399, while Y stays at the mouse.
                pos.X = pos.X - PointToClient(pos).X + e.Node.Bounds.X;

                // The Tag decides the popup: tool info shows tool details, a ToolDefinition shows
                // definition details, and any other tag or a null tool or definition shows
                // nothing.
                if (e.Node.Tag is IToolInfo)
                {
                    ctrlToolDetails.Tool = (e.Node.Tag as IToolInfo).Tool;
                    if (ctrlToolDetails.Tool != null)
                    {
                        PopupContainerForm.ShowAlignedToMiddle(ctrlToolDetails, pos);
                    }
                }
                else if (e.Node.Tag is ToolDefinition)
                {
                    ctrlToolDefinitionDetails.ToolDefinition = e.Node.Tag as ToolDefinition;
                    if (ctrlToolDefinitionDetails.ToolDefinition != null)
                    {
                        PopupContainerForm.ShowAlignedToMiddle(ctrlToolDefinitionDetails, pos);
                    }
                }
            }
        }

        private void tvTools_NodeMouseLeave(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null)
            {
                PopupContainerForm.StartCloseInstance();
            }
        }

        private void tvTools_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A null or non-ExecuteActionTreeNode selection reaches the controller as null through
            // the as-cast; any false result shows the generic cannot-open message.
            if (!ToolsController.HandleNodeDoubleClick(tvTools.SelectedNode as ExecuteActionTreeNode))
            {
                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.ToolNotOpen);
            }
        }

        #region IDisposable Members
        protected override void Dispose(bool disposing)
        {
            // The controller and provider are released only on explicit disposal, inside the
            // components check and after the designer container.
            if (disposing && (components != null))
            {
                components.Dispose();
                if (m_toolsController != null)
                {
                    m_toolsController.Dispose();
                }
                if (m_contextMenuProviderDevice != null)
                {
                    m_contextMenuProviderDevice.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
