/*
 * Shows the files under the configured GSD root folder as a tree in a dockable panel and lets the
 * user start a GSD import from the tree, its context menu or a File menu item. Initialize builds
 * the root node, attaches the context menu, adds it to the tree and then calls Translate, which
 * sets the caption, node texts and menu texts. All import paths end in
 * ProjectTreeViewController.ImportGsd. A font change resizes the panel and context menu fonts to
 * the system menu font size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Resources;
using TorsaZo.Core;
using Calrito.Controls;
using Translation = TorsaZo.Common.Resources.Translation;

namespace TorsaZo.DockContents
{
    public partial class GSDTreeViewDockContent : BaseTreeViewDockContent
    {
        /// <summary>
        /// Root of the GSD tree; null until Initialize has created it. It is compared with the last
        /// clicked node to decide whether an action means import.
        /// </summary>
        ExecuteActionTreeNode m_gsdTreeNode;
        private ContextMenuStrip GsdContextMenu;
        private ToolStripMenuItem tsImportGsd;
        MenuStrip msProjectTab;
        ToolStripMenuItem tsMenuItemFile;
        ToolStripMenuItem tsMenuItemFileGSDImportieren;
        ToolStripMenuItem tsMenuItemFileLastProjects;

        public GSDTreeViewDockContent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The strip is hidden here. Its items carry MergeAction settings (MatchOnly for File and
        /// import, Replace for the recent-projects entry), which matter when this strip is merged
        /// into another menu strip.
        /// </summary>
        public MenuStrip MenuStrip
        {
            get { return msProjectTab; }
        }

        public override void  Translate()
        {
            base.Translate();

            this.Text = Translation.GsdTabCaption;

            // BeginUpdate and EndUpdate stop the tree from repainting while the texts of the node
            // and its children change.
            tvBase.BeginUpdate();
            MainController.Translate(m_gsdTreeNode);
            tvBase.EndUpdate();
            tsMenuItemFile.Text = TorsaZo.Resources.Translation.MainMnuFileTxt;
            tsMenuItemFileGSDImportieren.Text = TorsaZo.Resources.Translation.MainMnuFileGSDImportTxt;

            tsMenuItemFile.ToolTipText = TorsaZo.Resources.Translation.MainMnuFileTlt;
            tsMenuItemFileGSDImportieren.ToolTipText = TorsaZo.Resources.Translation.MainMnuFileGSDImportTlt;
        }

        #region Initialize
        public override void Initialize()
        {
            base.Initialize();

            this.Icon = Images.GSD;

            try
            {
                #region nodes
                // The pattern matches names ending in .gs plus one of d, e, g, i, f, p or s, so
                // "x.gsd" matches but "x.gsdml" does not, because of the $.
                m_gsdTreeNode = CreateTreeNode(TorsaZoConfiguration.GsdsRootPath, @"\.gs[degifps]$", DirectoryActions.None, FileActions.Delete);
                m_gsdTreeNode.TextItems[0].TranslationKey = "PrjTabGsdNodeTxt";

                if (m_gsdTreeNode != null)
                {
                    m_gsdTreeNode.ContextMenuStrip = GsdContextMenu;
                    m_gsdTreeNode.ExpandAll();
                    tvBase.Nodes.Add(m_gsdTreeNode);
                }
                #endregion nodes

                // Runs after the node is built so that m_gsdTreeNode is already set when Translate
                // passes it on.
                Translate();
            }

            #region exceptions

            catch (Exception ex)
            {
                // Any failure while building the node or translating is logged as fatal and
                // swallowed, so the panel can stay without a GSD node.
                m_logger.Publish(ex, ExceptionTraceLevel.Fatal, TraceClass.BCTraceApplicationLevel);
            }

            #endregion exceptions
        }
        #endregion Initialize

        protected override void TranslateContextMenus()
        {
            base.TranslateContextMenus();

            tsImportGsd.Text = TorsaZo.Resources.Translation.PrjTabContexImportGSDTxt;
            tsImportGsd.ToolTipText = TorsaZo.Resources.Translation.PrjTabContexImportGSDTlt;
        }

        #region event handling
        protected override void OnTvBaseBeforeExecuteAction()
        {
            base.OnTvBaseBeforeExecuteAction();

            // Only the GSD root node starts an import; actions on other nodes keep the base
            // behaviour alone.
            if (m_lastClickedNode == m_gsdTreeNode)
            {
                ProjectTreeViewController.ImportGsd();
            }
        }

        protected override void OnKeyDownTvBase()
        {
            base.OnKeyDownTvBase();
        }
        #endregion event handling

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);

            // Only the size follows the system menu font; name and style stay as they were.
            // An equal font is not set again: Mono raises FontChanged for every new Font object.
            Font menuSizeFont = new Font(Font.Name, SystemFonts.MenuFont.Size, Font.Style);
            if (!menuSizeFont.Equals(Font)) this.Font = menuSizeFont;
            GsdContextMenu.Font = new Font(GsdContextMenu.Font.Name, SystemFonts.MenuFont.Size, Font.Style);
            foreach (ToolStripItem item in GsdContextMenu.Items)
            {
                // Bold items stay bold; all others take the panel's font style.
                item.Font = new Font(item.Font.Name, SystemFonts.MenuFont.Size, (item.Font.Bold ? FontStyle.Bold : Font.Style));
            }
        }

        private void tsImportGsd_Click(object sender, EventArgs e)
        {
            ProjectTreeViewController.ImportGsd();
        }

        private void tsMenuItemFileGSDImportieren_Click(object sender, EventArgs e)
        {
            // The import runs only when the item has an owning menu item and that owner is
            // visible; otherwise the click does nothing.
            if (tsMenuItemFileGSDImportieren.OwnerItem != null && tsMenuItemFileGSDImportieren.OwnerItem.Visible)
            {
                ProjectTreeViewController.ImportGsd();
            }
        }
    }
}
