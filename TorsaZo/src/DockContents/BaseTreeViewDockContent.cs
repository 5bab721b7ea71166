/*
 * Shows a folder hierarchy as a tree in a dockable panel and keeps the tree in step with change
 * events from the directory objects behind it. The constructor only builds the designer controls.
 * Initialize must run next: it creates the context-menu provider and the tools controller,
 * registers the folder image keys and hooks the tree events. Subclasses then call CreateTreeNode
 * to build root nodes. Mouse, selection and key handlers record the current node in
 * m_lastClickedNode, which the delete, add-folder, open and print commands read through
 * GetLastClickedNodeInfo. File and folder context menus are rebuilt from the node's allowed
 * actions each time they open, and static helpers build print-report menus from recorder tool
 * types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Configuration;
using TorsaZo.Core;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Viewers;
using TorsaZo.Forms;
using TorsaZo.Utils.Helpers;
using TorsaZo.Resources;
using WeifenLuo.WinFormsUI.Docking;
using TorsaZo.Logger;
using TorsaZo.Core.Settings;
using Calrito.Controls;
using TorsaZo.Controls;
using TorsaZo.Core.UseMode;

namespace TorsaZo.DockContents
{
    /// <summary>
    /// Subclasses customise this panel through protected virtual hooks, most of them empty here,
    /// such as the OnClick menu hooks, OnTvBaseAfterSelect, OnKeyDownTvBase and
    /// ExecuteFileDefaultAction. The tree, menus and detail controls themselves come from
    /// InitializeComponent.
    /// </summary>
    public class BaseTreeViewDockContent : DockContent, IMultiLanguage, IUseModeProvider
    {

        #region constants, variables, events

        /// <summary>
        /// The test is strictly greater than. A folder with exactly 1000 files loads all of them
        /// without asking, and one with 1001 shows the prompt.
        /// </summary>
        private const int RecommendedFolderFilesNumber = 1000;
        /// <summary>
        /// This is compared against the total image count of ilBase, not against extension icons
        /// alone. Initialize adds 13 folder and network images. If the designer stream holds a
        /// single image, 14 slots are taken, which leaves 36 for extension icons before the cap of
        /// 50 is reached.
        /// </summary>
        private const int MaximumIconsAllowed = 50;
        /// <summary>
        /// It is static so that the static report click handlers can log too, and every instance
        /// shares this one publisher.
        /// </summary>
        protected static readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(BaseTreeViewDockContent));

        /// <summary>
        /// This map is private and is filled only by the file overload of CreateTreeNode.
        /// ActivateTreeNode is its only reader, so a document can be selected in the tree only if
        /// one of its file nodes was built by this instance.
        /// </summary>
        private readonly Dictionary<DocumentInfo, ExecuteActionTreeNode> m_documentInfoToTreeNode;

        /// <summary>
        /// These two lock objects serialise node building within this instance. The directory
        /// overload of CreateTreeNode takes this one and the file overload takes the next. Both
        /// overloads are also reached from the FileAdded and DirectoryAdded handlers, not only from
        /// the initial build.
        /// </summary>
        private readonly object _dummyBCDir = new object();
        private readonly object _dummyBCFile = new object();

        /// <summary>
        /// This stays null until Initialize runs. It is bound to tvBase, handed to the
        /// ToolsController and translated in Translate, so Translate cannot run on an instance that
        /// has not been initialized.
        /// </summary>
        protected ContextMenuProviderDevice m_contextMenuProviderDevice;
        /// <summary>
        /// This is created in Initialize before the tree handlers are hooked, so it is already set
        /// whenever tvBase_AfterSelect calls HandleNodeClick.
        /// </summary>
        protected ToolsController m_toolsController;
        /// <summary>
        /// This holds the node that the menu commands act on. MouseDown sets it to the node under
        /// the cursor, or to null over empty space, and AfterSelect sets it to the new selection.
        /// Every GetLastClickedNodeInfo call reads it.
        /// </summary>
        protected ExecuteActionTreeNode m_lastClickedNode;
        /// <summary>
        /// This is true only while ActivateTreeNode is running. It makes ActivateTreeNode ignore
        /// nested calls and makes tvBase_AfterSelect skip the tools controller.
        /// </summary>
        protected bool m_manageTreeSelection;

        /// <summary>
        /// Only ExecuteFileDeleted takes this lock, around its scan and removal of a file node.
        /// </summary>
        private readonly object sync = new object();

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Events on this tree are hooked in two places. The designer wires MouseDoubleClick,
        /// NodeMouseClick and MouseLeave, and Initialize wires the selection, expand, collapse, key
        /// and mouse-down handlers.
        /// </summary>
        protected ExecuteActionTreeView tvBase;
        protected System.Windows.Forms.SplitContainer spltContProjects;
        protected NetworkInformationControl ctrlNetworkDetails;
        /// <summary>
        /// Every node draws from this list. Its keys are the designer "app" image, the folder-state
        /// and "Network" keys added in Initialize, and raw file extensions added on demand by
        /// AddIconToImageList.
        /// </summary>
        protected System.Windows.Forms.ImageList ilBase;
        protected System.Windows.Forms.ToolStripMenuItem tsFolderDeleteFolder;
        protected System.Windows.Forms.ToolStripMenuItem tsFolderAddFolder;
        protected System.Windows.Forms.ToolStripSeparator tsFileSep1;
        protected System.Windows.Forms.ToolStripMenuItem tsFileDeleteFile;
        /// <summary>
        /// This single menu instance is assigned to every folder node built here, so
        /// FolderContextMenu_Opening adjusts it for the node clicked last.
        /// </summary>
        protected System.Windows.Forms.ContextMenuStrip FolderContextMenu;
        /// <summary>
        /// This single menu instance is shared by every file node. Its runtime items and the
        /// visibility of its designer items are rebuilt in FileContextMenu_Opening for the file
        /// clicked last.
        /// </summary>
        protected System.Windows.Forms.ContextMenuStrip FileContextMenu;
        protected System.Windows.Forms.ToolStripMenuItem tsFileEditFilter;
        protected System.Windows.Forms.ToolStripMenuItem tsFileEditTrigger;
        protected System.Windows.Forms.ToolStripSeparator tsFileSep2;
        protected System.Windows.Forms.ToolStripMenuItem tsFileEditSearch;
        protected System.Windows.Forms.ToolStripSeparator tsFileSep3;
        protected System.Windows.Forms.ToolStripSeparator tsFolderSep1;
        /// <summary>
        /// The designer adds these three detail controls to this form. tvBase_NodeMouseEnter reuses
        /// them as popup content, setting the file, project or network to show before each popup.
        /// </summary>
        protected FileDetailsControl ctrlFileDetails;
        protected ProjectInformationControl ctrlProjectDetails;
        protected System.Windows.Forms.ToolStripMenuItem tsFilePrintReports;
        protected System.Windows.Forms.ToolStripSeparator tsFileSep4;
        protected System.Windows.Forms.ToolStripMenuItem tsFolderExpandFull;
        protected System.Windows.Forms.ToolStripMenuItem tsFolderCollapseFull;

        #endregion

        #region constructors, destructors, initializers

        /// <summary>
        /// The dictionary is created after InitializeComponent, but no tree event is hooked yet.
        /// Node selection and menus need a later call to Initialize.
        /// </summary>
        public BaseTreeViewDockContent()
        {
            InitializeComponent();
            m_documentInfoToTreeNode = new Dictionary<DocumentInfo, ExecuteActionTreeNode>();
        }

        /// <summary>
        /// Must run before Translate, which uses m_contextMenuProviderDevice created here. A
        /// failure is only logged, so the tree handlers below may then stay unhooked.
        /// </summary>
        public virtual void Initialize()
        {
            try
            {
                /* Provides the context menu for the different devices */
                m_contextMenuProviderDevice = new ContextMenuProviderDevice();
                // The provider is bound to the tree before the ToolsController is built from it,
                // so the controller gets a provider that already knows tvBase.
                m_contextMenuProviderDevice.TreeView = tvBase;

                /* Provides the possibility to reanime all tools */
                m_toolsController = new ToolsController(m_contextMenuProviderDevice);

                // These keys are the only ones that tvBase_AfterExpand and tvBase_AfterCollapse
                // switch between. "FolderClosed" is also the key that CreateTreeNode gives every
                // new folder node, so renaming any key here means changing those handlers too.
                ilBase.Images.Add("FolderOpen", Images.FolderOpen);
                ilBase.Images.Add("FolderClosed", Images.FolderClosed);

                ilBase.Images.Add("FolderOpenNetStatus", Images.FolderOpenNetStatus);
                ilBase.Images.Add("FolderClosedNetStatus", Images.FolderClosedNetStatus);

                ilBase.Images.Add("FolderOpenTrend", Images.FolderOpenTrend);
                ilBase.Images.Add("FolderClosedTrend", Images.FolderClosedTrend);

                ilBase.Images.Add("FolderOpenCable", Images.FolderOpenTrend);
                ilBase.Images.Add("FolderClosedCable", Images.FolderClosedTrend);

                ilBase.Images.Add("FolderOpenOsci", Images.FolderOpenOsci);
                ilBase.Images.Add("FolderClosedOsci", Images.FolderClosedOsci);

                ilBase.Images.Add("FolderOpenRecord", Images.FolderOpenRecord);
                ilBase.Images.Add("FolderClosedRecord", Images.FolderClosedRecord);

                ilBase.Images.Add("Network", Images.Network);


                // These handlers are hooked here rather than in the designer, so they run only
                // once the controller and image keys exist. Each call to Initialize adds them
                // again, so calling it more than once would run every handler several times.
                tvBase.MouseDown += tvBase_MouseDown;
                tvBase.AfterCollapse += tvBase_AfterCollapse;
                tvBase.AfterExpand += tvBase_AfterExpand;
                tvBase.AfterSelect += tvBase_AfterSelect;
                tvBase.BeforeExecuteAction += tvBase_BeforeExecuteAction;
                tvBase.KeyDown += tvBase_KeyDown;

            }
            catch (Exception ex)
            {
                m_logger.Publish(ex);
            }
        }

        #endregion

        #region public Treeview management methods

        public void ActivateTreeNode(DocumentInfo documentInfo)
        {
            // The flag guards against re-entry: setting SelectedNode below raises AfterSelect, and
            // while the flag is true tvBase_AfterSelect skips ToolsController.HandleNodeClick, so
            // selecting a node to follow an activated document does not fire the node's tool
            // action again. m_lastClickedNode is still updated.
            if (m_manageTreeSelection == false)
            {
                m_manageTreeSelection = true;
                // A DocumentInfo appears here only after its file node has been built by this
                // instance, so documents from folders skipped at the large-folder prompt take the
                // fallback branch.
                if (m_documentInfoToTreeNode.ContainsKey(documentInfo))
                {
                    // Setting SelectedNode raises AfterSelect synchronously inside this
                    // assignment, while the flag is still true.
                    tvBase.SelectedNode = m_documentInfoToTreeNode[documentInfo];
                }
                else
                {
                    // When the document has no file node, the selection falls back to the node of
                    // the network its tool is assigned to, found through the network's Tag.
                    IToolInfo toolInfo = documentInfo as IToolInfo;
                    if (toolInfo != null && toolInfo.Tool != null && toolInfo.Tool.AssignedNetwork != null)
                    {
                        ExecuteActionTreeNode networkNode = toolInfo.Tool.AssignedNetwork.Tag as ExecuteActionTreeNode;
                        if (networkNode != null)
                        {
                            tvBase.SelectedNode = networkNode;

                        }
                    }
                }

                // Selection is left unchanged when neither a file node nor a network node is found
                // for the document.
                m_manageTreeSelection = false;
            }
        }

        #endregion

        #region private TreeView management methods

        /// <summary>
        /// This builds a complete subtree for the folder at directoryPath, taking the files that
        /// match fileTypes, and returns its root, which the caller adds to the tree.
        /// directoryActions and fileActions are handed to the directory's Initialize. Folder and
        /// file nodes then get their nodes, menus and event subscriptions from the other overloads.
        /// </summary>
        protected ExecuteActionTreeNode CreateTreeNode(string directoryPath, string fileTypes, DirectoryActions directoryActions, FileActions fileActions)
        {
            TorsaZoDirectory directory = TorsaZoDirectory.GetInstance(new DirectoryInfo(directoryPath), fileTypes);
            // Cleared before Initialize; CreateTreeNode(directory) then sets the final value for
            // this directory.
            directory.DirectoryActions = DirectoryActions.None;
            directory.Initialize(directoryActions, fileActions);
            ExecuteActionTreeNode node = CreateTreeNode(directory);
            // Only the root folder node and the file nodes are marked as executing actions. Folder
            // nodes created by the recursive overload keep the node's default.
            node.IsExecuteAction = true;
            return node;
        }

        protected ExecuteActionTreeNode CreateTreeNode(TorsaZoDirectory directory)
        {
            // Monitor locks are re-entrant, so the recursive calls below on the same thread do not
            // block on _dummyBCDir. Each file node additionally takes _dummyBCFile.
            lock (_dummyBCDir)
            {
                // The node and the directory are linked both ways. directory.Tag lets the change
                // handlers find the node from an event sender, and node.Tag lets menu commands
                // find the directory from the clicked node.
                ExecuteActionTreeNode node = new ExecuteActionTreeNode(directory.DirectoryInfo.Name);
                node.Name = directory.DirectoryInfo.Name;
                directory.Tag = node;
                node.ContextMenuStrip = FolderContextMenu;
                node.Tag = directory;
                // Every folder starts with the closed icon, and tvBase_AfterExpand swaps it on
                // first expansion.
                node.SelectedImageKey = node.ImageKey = "FolderClosed";

                /* Create tree nodes recursively */
                foreach (var item in directory.Directories.Values)
                {
                    // Subfolders are built depth first and added before any file node, so inside
                    // each folder node the subfolders come first. The node is not attached to
                    // tvBase yet, so building a subtree does not touch the live tree.
                    node.Nodes.Add(CreateTreeNode(item));
                }

                // Overwrites whatever DirectoryActions Initialize gave this directory. The root
                // passed in by the other overload also ends up with Delete.
                directory.DirectoryActions = DirectoryActions.Delete;

                try
                {
                    // Folders holding more than RecommendedFolderFilesNumber (1000) files ask
                    // before creating a node per file.
                    if (directory.Files.Count > RecommendedFolderFilesNumber)
                    {
                        // For example, a folder with 1500 files shows its full path and the count
                        // 1500. Answering No builds all 1500 file nodes, and answering Yes skips
                        // them.
                        DialogResult result = MessageBox.Show(
                            Translation.PrjTabSkipLoadingFilesMsgFormat(directory.DirectoryInfo.FullName, directory.Files.Count),
                            Translation.PrjTabHugeFilesAmountMsg,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);

                        // Answering Yes returns before the folder's files get nodes and before the
                        // event subscriptions below. Such a folder keeps only its subfolder nodes
                        // and does not follow later file or folder changes.
                        if (result == DialogResult.Yes)
                        {
                            return node;
                        }
                    }

                    // Each file goes through the file overload, which also registers its icon and
                    // its DocumentInfo mapping.
                    foreach (var item in directory.Files.Values)
                    {
                        node.Nodes.Add(CreateTreeNode(item));
                    }
                }
                catch (Exception)
                {

                }

                // The subscriptions come after the node and its children exist, so a handler can
                // always reach this node through directory.Tag. They are also made when building
                // the file nodes threw, because that exception is caught and dropped above,
                // leaving the node with whatever file nodes were added before it.
                directory.FileAdded += directory_FileAdded;
                directory.FileDeleted += directory_FileDeleted;
                directory.FileRenamed += directory_FileRenamed;
                directory.DirectoryAdded += directory_DirectoryAdded;
                directory.DirectoryDeleted += directory_DirectoryDeleted;
                directory.DirectoryRenamed += directory_DirectoryRenamed;

                return node;
            }
        }

        protected ExecuteActionTreeNode CreateTreeNode(TorsaZoFile file)
        {
            lock (_dummyBCFile)
            {
                ExecuteActionTreeNode node = new ExecuteActionTreeNode(file.FileInfo.Name);
                // Name is set to the file name so the node can be found by key in its parent's
                // Nodes collection, which looks up by Name.
                node.Name = node.Text;
                file.Tag = node;
                node.Tag = file;
                // This must come before ImageKey is set. It blocks through Invoke when called off
                // the UI thread, so the extension key is registered, or refused at the cap, before
                // the node refers to it.
                AddIconToImageList(file.FileInfo);
                // The image key is the raw extension, so ".BAK" and ".bak" are separate keys.
                node.SelectedImageKey = node.ImageKey = file.FileInfo.Extension;
                node.DisplayImage = true;

                // The first node created for a DocumentInfo wins; a later node for the same
                // document is not registered and ActivateTreeNode never selects it.
                if (file.DocumentInfo != null && m_documentInfoToTreeNode.ContainsKey(file.DocumentInfo) == false)
                {
                    m_documentInfoToTreeNode.Add(file.DocumentInfo, node);
                }

                // Every file node gets the same shared FileContextMenu, whatever its extension.
                node.ContextMenuStrip = GetFileContextMenu(file.FileInfo.Extension);
                node.IsExecuteAction = true;

                // Whatever actions the directory assigned, backup files can only be opened or
                // deleted, so no filter, trigger or search items appear for them.
                if (file.FileInfo.Extension == ".bak")
                {
                    // The comparison is case-sensitive, so a file ending in ".BAK" keeps the
                    // actions its directory gave it. The menu reads FileActions only when it
                    // opens, so this change after the menu assignment still applies.
                    file.FileActions = FileActions.Delete | FileActions.OpenByViewers;
                }

                return node;
            }
        }

        /// <summary>
        /// This callback type lets AddIconToImageList call itself on the UI thread through Invoke.
        /// </summary>
        private delegate void AddIconToImageListCallback(FileInfo fileInfo);
        /// <summary>
        /// The ImageList belongs to the UI thread, and node creation can run from directory events
        /// on other threads. Invoke is synchronous, so the key exists before the caller sets
        /// node.ImageKey.
        /// </summary>
        private void AddIconToImageList(FileInfo fileInfo)
        {
            // The tree and this form belong to the same UI thread, so checking tvBase and invoking
            // on the form marshal to the same place.
            if (tvBase.InvokeRequired)
            {
                AddIconToImageListCallback d = new AddIconToImageListCallback(AddIconToImageList);
                this.Invoke(d, new object[] { fileInfo });
            }
            else
            {
                // The cap counts every image in ilBase, including the designer image and the
                // folder and network images added in Initialize. Once it is reached, extensions
                // not yet seen get no icon, although their nodes still use the extension as
                // ImageKey.
                if (ilBase.Images.Count < MaximumIconsAllowed)
                {
                    if (ilBase.Images.ContainsKey(fileInfo.Extension) == false)
                    {
                        // A null icon adds nothing, so the lookup is repeated for the next file
                        // with the same extension.
                        System.Drawing.Icon icon = FileIconsHolder.Instance[fileInfo.Extension];
                        if (icon != null)
                        {
                            ilBase.Images.Add(fileInfo.Extension, icon);
                        }
                    }
                }
            }
        }

        private delegate bool ToolsControllerHandleNodeDoubleClickCallback(ExecuteActionTreeNode node);

        /// <summary>
        /// This acts on the last clicked node, and does nothing unless its Tag is a
        /// TorsaZoDirectory. The node is not removed here. This class removes folder nodes only in
        /// directory_DirectoryDeleted.
        /// </summary>
        protected void DeleteDirectory()
        {
            TorsaZoDirectory directory = GetLastClickedNodeInfo<TorsaZoDirectory>();
            if (directory != null)
            {
                string message = Translation.PrjTabMsgDeleteFolderTxtFormat(directory.DirectoryInfo.Name);
                DialogResult result = MessageBox.Show(message, Translation.PrjTabMsgDeleteFolderCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // The folder is deleted only after the user answers Yes. Closing the dialog
                    // any other way counts as No.
                    directory.Delete();
                }
            }
        }

        protected void CreateSubDirectory()
        {
            TorsaZoDirectory torsaZoDirectory;
            // On a network node the new folder goes into the network's own directory; on a folder
            // node, into that folder.
            Network network = GetLastClickedNodeInfo<Network>();
            if (network != null)
            {
                torsaZoDirectory = network.NetworkDirectory;
            }
            else
            {
                torsaZoDirectory = GetLastClickedNodeInfo<TorsaZoDirectory>();
            }
            if (torsaZoDirectory != null)
            {
                AddFolderForm addFolder = new AddFolderForm();
                // Cancelling the dialog creates nothing. This class adds nodes for new folders
                // only in directory_DirectoryAdded, so the tree does not change here directly.
                if (addFolder.ShowDialog() == DialogResult.OK)
                {
                    torsaZoDirectory.CreateSubDirectory(addFolder.FolderName);
                }
            }
        }

        /// <summary>
        /// This acts on the last clicked node when its Tag is a TorsaZoFile. It is reached from the
        /// menu's delete item and from the Delete key, and both paths confirm first.
        /// </summary>
        protected void DeleteFile()
        {
            TorsaZoFile file = GetLastClickedNodeInfo<TorsaZoFile>();
            if (file != null)
            {
                try
                {
                    string message;
                    // An open viewer is recognised by a non-null DocumentControl. That picks the
                    // warning text that tells the user the viewers will close.
                    if (file.DocumentInfo != null && file.DocumentInfo.DocumentControl != null)
                    {
                        message = Translation.PrjTabMsgDeleteFileWithViewersTxtFormat(file.FileInfo.Name);
                    }
                    else
                    {
                        message = Translation.PrjTabMsgDeleteFileTxtFormat(file.FileInfo.Name);
                    }
                    DialogResult result = MessageBox.Show(message, Translation.PrjTabMsgDeleteFileCaption,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // An open viewer is closed first so the document no longer holds the file
                        // when it is deleted. The warning above uses the same test, so the user
                        // knows viewers will close.
                        if (file.DocumentInfo != null && file.DocumentInfo.DocumentControl != null)
                        {
                            file.DocumentInfo.CloseDocument();
                        }
                        file.Delete();
                    }
                }
                catch (IOException ex)
                {
                    // Both catch blocks log before showing a message. An IOException, from closing
                    // or deleting, gets the in-use text, and any other exception gets the general
                    // delete-failed text. In both cases the tree node is left as it was.
                    m_logger.Publish(ex);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgFileDeleteInUseExFormat(file.FileInfo.Name));
                }
                catch (Exception ex)
                {
                    m_logger.Publish(ex);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgFileDeleteExFormat(file.FileInfo.Name));
                }

            }
        }

        #endregion

        #region File Context Menu Management code

        /// <summary>
        /// The lower-cased extension does not affect the result, which is always the shared
        /// FileContextMenu.
        /// </summary>
        private ContextMenuStrip GetFileContextMenu(string extension)
        {
            extension = extension.ToLower();
            return FileContextMenu;
        }

        /// <summary>
        /// This is called on double-click. The document opens only when the file, its DocumentInfo
        /// and CanOpenDocument all allow it, and a null file does nothing. Subclasses can override
        /// it to replace the default action.
        /// </summary>
        protected virtual void ExecuteFileDefaultAction(TorsaZoFile file)
        {
            if (file != null && file.DocumentInfo != null && file.DocumentInfo.CanOpenDocument)
            {
                MainController.OpenDocument(file.DocumentInfo);
            }
        }

        /// <summary>
        /// This runs on every opening of the shared menu. It first strips the runtime items left
        /// from the previous file, then sets each group's visibility from this file's FileActions.
        /// For example, OpenByEditFilter together with Delete, while an ISettings viewer is active,
        /// shows the edit-filter item, its separator, both apply-filter items and the delete item,
        /// and hides the trigger and search groups.
        /// </summary>
        private void CreateFileMenuItems(TorsaZoFile torsaZoFile)
        {

            // Items added at runtime are recognised by a non-null Tag, since designer items have
            // none. i advances only when nothing is removed, because RemoveAt shifts the next item
            // down to index i. The Click handler is detached before removal.
            for (int i = 0; i < FileContextMenu.Items.Count; )
            {
                if (FileContextMenu.Items[i].Tag != null)
                {
                    FileContextMenu.Items[i].Click -= menuItemOpenDocument_Click;
                    FileContextMenu.Items.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }

            // With a null file only the cleanup above runs, and every designer item keeps the
            // visibility it had at the previous opening.
            if (torsaZoFile != null)
            {
                // The "apply" items are shown only when the active document's current viewer
                // implements ISettings. The "edit" items depend only on the file's actions.
                bool isViewerWithFilterFunctionlity = IsSettingsViewerSelected();
                var settingsViewer = GetViewerSettings();
                // Each action flag controls one group. The group's edit item and trailing
                // separator follow the flag alone, and its apply items also need the viewer check
                // above.
                if ((torsaZoFile.FileActions & FileActions.OpenByEditFilter) > 0)
                {
                    tsSepFileApplyFilter.Visible = isViewerWithFilterFunctionlity;
                    tsFileApplyRecFilter.Visible = isViewerWithFilterFunctionlity;
                    tsFileApplyDisplayFilter.Visible = isViewerWithFilterFunctionlity;
                    tsFileEditFilter.Visible = true;
                    tsFileSep1.Visible = true;

                }
                else
                {
                    tsSepFileApplyFilter.Visible = false;
                    tsFileApplyRecFilter.Visible = false;
                    tsFileApplyDisplayFilter.Visible = false;
                    tsFileEditFilter.Visible = false;
                    tsFileSep1.Visible = false;
                }
                if ((torsaZoFile.FileActions & FileActions.OpenByEditTrigger) > 0)
                {
                    tsSepFileApplyTrigger.Visible = isViewerWithFilterFunctionlity;
                    tsFileApplyStartTrigger.Visible = isViewerWithFilterFunctionlity;
                    tsFileApplyStopTrigger.Visible = isViewerWithFilterFunctionlity;
                    tsFileEditTrigger.Visible = true;
                    tsFileSep2.Visible = true;
                }
                else
                {
                    tsSepFileApplyTrigger.Visible = false;
                    tsFileApplyStartTrigger.Visible = false;
                    tsFileApplyStopTrigger.Visible = false;
                    tsFileEditTrigger.Visible = false;
                    tsFileSep2.Visible = false;
                }
                if ((torsaZoFile.FileActions & FileActions.OpenByEditSearch) > 0)
                {
                    tsSepFileApplySearch.Visible = isViewerWithFilterFunctionlity;
                    tsFileUseSearch.Visible = isViewerWithFilterFunctionlity;
                    tsFileEditSearch.Visible = true;
                    tsFileSep3.Visible = true;
                }
                else
                {
                    tsSepFileApplySearch.Visible = false;
                    tsFileUseSearch.Visible = false;
                    tsFileEditSearch.Visible = false;
                    tsFileSep3.Visible = false;
                }
                if ((torsaZoFile.FileActions & FileActions.Delete) > 0)
                {
                    tsFileDeleteFile.Visible = true;
                }
                else
                {
                    // tsFileSep4 is hidden here, but FileContextMenu_Opening overwrites its
                    // visibility right after this method returns.
                    tsFileDeleteFile.Visible = false;
                    tsFileSep4.Visible = false;
                }

                // The == comparison requires every bit of OpenByViewers to be set, not just one of
                // them, and the document must be able to open.
                if ((torsaZoFile.FileActions & FileActions.OpenByViewers) == FileActions.OpenByViewers
                    && torsaZoFile.DocumentInfo != null && torsaZoFile.DocumentInfo.CanOpenDocument)
                {
                    ToolStripMenuItem menuItemOpenDocument = new ToolStripMenuItem();
                    menuItemOpenDocument.Text = Translation.BaseTabOpenFileTxt;
                    // The Tag carries the file to menuItemOpenDocument_Click. Being non-null, it
                    // also marks the item for removal by the cleanup loop at the next opening.
                    menuItemOpenDocument.Tag = torsaZoFile;
                    // The bold font is built from the item's own default family, size and style,
                    // so only the weight changes.
                    menuItemOpenDocument.Font = new Font(menuItemOpenDocument.Font.FontFamily, menuItemOpenDocument.Font.Size,
                        menuItemOpenDocument.Font.Style | FontStyle.Bold);

                    menuItemOpenDocument.Click += menuItemOpenDocument_Click;
                    // Inserted at index 0 in bold so the open command stands first as the default,
                    // matching a double-click.
                    FileContextMenu.Items.Insert(0, menuItemOpenDocument);
                }
            }
        }



        /// <summary>
        /// This requires the panel to be attached to a DockPanel, because this.DockPanel is read
        /// without a null check.
        /// </summary>
        private bool IsSettingsViewerSelected()
        {
            // The direct cast throws InvalidCastException if the active document is another kind
            // of DockContent. A null ActiveDocument yields false.
            DocumentDockContent documentContent = (DocumentDockContent)this.DockPanel.ActiveDocument;
            if (documentContent != null && documentContent.DocumentControlContent != null &&
                documentContent.DocumentControlContent.CurrentViewer != null &&
                documentContent.DocumentControlContent.CurrentViewer is ISettings)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// It uses the same conditions and the same cast as IsSettingsViewerSelected, but returns
        /// the viewer itself. It returns null in every case where that method returns false.
        /// </summary>
        protected ISettings GetViewerSettings()
        {
            DocumentDockContent documentContent = (DocumentDockContent)this.DockPanel.ActiveDocument;
            if (documentContent != null && documentContent.DocumentControlContent != null &&
                documentContent.DocumentControlContent.CurrentViewer != null &&
                documentContent.DocumentControlContent.CurrentViewer is ISettings)
            {
                return (documentContent.DocumentControlContent.CurrentViewer as ISettings);
            }
            return null;
        }

        /// <summary>
        /// This is the raw Tag of the last clicked node, which can be a TorsaZoDirectory, a
        /// TorsaZoFile, a Network, a Project or null, so callers test its type before using it.
        /// </summary>
        protected object CurrentTreeInformation
        {
            get
            {
                if (m_lastClickedNode != null)
                {
                    return m_lastClickedNode.Tag;
                }
                return null;
            }
        }

        /// <summary>
        /// The as cast returns null both when no node was clicked and when the Tag has another
        /// type. For example, on a file node GetLastClickedNodeInfo&lt;TorsaZoDirectory&gt;() gives
        /// null, which lets the commands dispatch on the node kind.
        /// </summary>
        public T GetLastClickedNodeInfo<T>() where T : class
        {
            if (m_lastClickedNode != null)
            {
                return m_lastClickedNode.Tag as T;
            }
            return null;
        }

        #endregion

        #region IMultiLanguage Members

        /// <summary>
        /// The shared menus and the three detail controls are translated here, so an override
        /// should still call this base method to keep them translated.
        /// </summary>
        public virtual void Translate()
        {
            TranslateContextMenus();
            ctrlFileDetails.Translate();
            ctrlProjectDetails.Translate();
            ctrlNetworkDetails.Translate();
            m_contextMenuProviderDevice.Translate();
        }

        /// <summary>
        /// Only item texts and tooltips are set here. Separators have no text, and items without a
        /// line here keep their designer placeholder text.
        /// </summary>
        protected virtual void TranslateContextMenus()
        {
            //context menu for folder
            tsFolderDeleteFolder.Text = Translation.PrjTabContexDeleteFolderTxt;
            tsFolderDeleteFolder.ToolTipText = Translation.PrjTabContexDeleteFolderTlt;

            tsFolderExpandFull.Text = Translation.PrjTabContextExpandFullTxt;
            tsFolderExpandFull.ToolTipText = Translation.PrjTabContextExpandFullTlt;

            tsFolderCollapseFull.Text = Translation.PrjTabContextCollapseFullTxt;
            tsFolderCollapseFull.ToolTipText = Translation.PrjTabContextCollapseFullTlt;

            //context menu for file
            tsFileEditFilter.Text = Translation.PrjTabContexEditFilterTxt;
            tsFileEditFilter.ToolTipText = Translation.PrjTabContexEditFilterTlt;

            tsFileApplyRecFilter.Text = Translation.PrjTabContextApplyRecFilterTxt;
            tsFileApplyRecFilter.ToolTipText = Translation.PrjTabContextApplyRecFilterTlt;

            tsFileApplyDisplayFilter.Text = Translation.PrjTabContextApplyDisplayFilterTxt;
            tsFileApplyDisplayFilter.ToolTipText = Translation.PrjTabContextApplyDisplayFilterTlt;

            tsFileEditTrigger.Text = Translation.PrjTabContexEditTriggerTxt;
            tsFileEditTrigger.ToolTipText = Translation.PrjTabContexEditTriggerTlt;

            tsFileApplyStartTrigger.Text = Translation.PrjTabContextApplyStartTriggerTxt;
            tsFileApplyStartTrigger.ToolTipText = Translation.PrjTabContextApplyStartTriggerTlt;

            tsFileApplyStopTrigger.Text = Translation.PrjTabContextApplyStopTriggerTxt;
            tsFileApplyStopTrigger.ToolTipText = Translation.PrjTabContextApplyStopTriggerTlt;

            tsFileEditSearch.Text = Translation.PrjTabContexEditSearchTxt;
            tsFileEditSearch.ToolTipText = Translation.PrjTabContexEditSearchTlt;

            tsFileUseSearch.Text = Translation.PrjTabContexUseSearchTxt;
            tsFileUseSearch.ToolTipText = Translation.PrjTabContexUseSearchTlt;

            tsFileDeleteFile.Text = Translation.PrjTabContexDeleteFileTxt;
            tsFileDeleteFile.ToolTipText = Translation.PrjTabContexDeleteFileTlt;

            tsFilePrintReports.Text = Translation.PrjTabContexPrintReportsTxt;
            tsFilePrintReports.ToolTipText = Translation.PrjTabContexPrintReportsTlt;
        }

        #endregion

        #region IUseModeProvider Members

        /// <summary>
        /// This and ApplyExpertMode are empty virtual hooks, so the base panel looks the same in
        /// every mode.
        /// </summary>
        public virtual void ApplyStandardMode()
        {

        }

        public virtual void ApplyExpertMode()
        {

        }

        /// <summary>
        /// This method is not virtual, so subclasses cannot override it, and troubleshooting mode
        /// leaves this panel unchanged.
        /// </summary>
        public void ApplyTroubleShootingMode()
        {
        }

        #endregion

        #region Event handling

        /// <summary>
        /// Runs for user and programmatic selection alike. HandleNodeClick is skipped only while
        /// ActivateTreeNode holds m_manageTreeSelection. m_lastClickedNode is always set
        /// afterwards, so the menu commands that read it act on the current selection.
        /// </summary>
        private void tvBase_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // SelectedNode is null when a mouse-down on empty space cleared the selection, and the
            // controller is not called then.
            if (!m_manageTreeSelection && tvBase.SelectedNode != null)
            {
                m_toolsController.HandleNodeClick(tvBase.SelectedNode as ExecuteActionTreeNode);
            }
            // The as cast gives null for a plain TreeNode, so only ExecuteActionTreeNode
            // selections are recorded.
            m_lastClickedNode = tvBase.SelectedNode as ExecuteActionTreeNode;
            // The subclass hook runs last, after m_lastClickedNode is updated, so
            // GetLastClickedNodeInfo inside an override returns the new node.
            OnTvBaseAfterSelect();
        }

        protected virtual void OnTvBaseAfterSelect()
        {
        }

        private void tvBase_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Swaps a closed-folder key for its open twin. These strings must match the keys
            // registered in Initialize; nodes with any other key, such as file extensions or
            // "Network", keep their icon.
            if (e.Node.ImageKey == "FolderClosed")
            {
                e.Node.SelectedImageKey = e.Node.ImageKey = "FolderOpen";
            }
            else if (e.Node.ImageKey == "FolderClosedNetStatus")
            {
                e.Node.SelectedImageKey = e.Node.ImageKey = "FolderOpenNetStatus";
            }
            else if (e.Node.ImageKey == "FolderClosedTrend")
            {
                e.Node.SelectedImageKey = e.Node.ImageKey = "FolderOpenTrend";
            }
            else if (e.Node.ImageKey == "FolderClosedCable")
            {
                e.Node.SelectedImageKey = e.Node.ImageKey = "FolderOpenCable";
            }
            else if (e.Node.ImageKey == "FolderClosedOsci")
            {
                e.Node.SelectedImageKey = e.Node.ImageKey = "FolderOpenOsci";
            }
            else if (e.Node.ImageKey == "FolderClosedRecord")
            {
                e.Node.SelectedImageKey = e.Node.ImageKey = "FolderOpenRecord";
            }
        }


        /// <summary>
        /// This handler mirrors tvBase_AfterExpand. Both must list the same key pairs, or a folder
        /// kind would keep one state's icon after toggling.
        /// </summary>
        private void tvBase_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (e.Node.ImageKey == "FolderOpen")
            {
                e.Node.SelectedImageKey = e.Node.ImageKey = "FolderClosed";
            }
            else if (e.Node.ImageKey == "FolderOpenNetStatus")
            {
                e.Node.SelectedImageKey = e.Node.ImageKey = "FolderClosedNetStatus";
            }
            else if (e.Node.ImageKey == "FolderOpenTrend")
            {
                e.Node.SelectedImageKey = e.Node.ImageKey = "FolderClosedTrend";
            }
            else if (e.Node.ImageKey == "FolderOpenCable")
            {
                e.Node.SelectedImageKey = e.Node.ImageKey = "FolderClosedCable";
            }
            else if (e.Node.ImageKey == "FolderOpenOsci")
            {
                e.Node.SelectedImageKey = e.Node.ImageKey = "FolderClosedOsci";
            }
            else if (e.Node.ImageKey == "FolderOpenRecord")
            {
                e.Node.SelectedImageKey = e.Node.ImageKey = "FolderClosedRecord";
            }
        }

        /// <summary>
        /// The body is empty. The subclass hook OnTvBaseBeforeExecuteAction is called from
        /// tvBase_MouseDoubleClick, not from here.
        /// </summary>
        private void tvBase_BeforeExecuteAction(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// This hook is called after the default file action on each double-click, whatever kind of
        /// node was clicked.
        /// </summary>
        protected virtual void OnTvBaseBeforeExecuteAction()
        {
        }

        /// <summary>
        /// Moves selection to the node under the cursor on any button, so a right-click context
        /// menu acts on that node and not the one selected before. Clicking empty space yields
        /// null, which clears both the selection and m_lastClickedNode.
        /// </summary>
        private void tvBase_MouseDown(object sender, MouseEventArgs e)
        {
            TreeView tvSource = (sender as TreeView);
            if (tvSource != null)
            {
                // GetNodeAt returns the node whose row is under the point, or null over empty
                // space. When the node differs from the current selection, assigning it raises
                // AfterSelect, which runs the tools controller and sets m_lastClickedNode again to
                // the same node.
                m_lastClickedNode = tvSource.GetNodeAt(e.X, e.Y) as ExecuteActionTreeNode;
                tvBase.SelectedNode = m_lastClickedNode;
            }
        }

        /// <summary>
        /// Handles the key down event for the tvBase.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void tvBase_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are ignored while nothing is selected, so neither Delete nor Return does
            // anything then.
            if (tvBase.SelectedNode != null)
            {
                // KeyData includes modifiers, so Shift+Delete or Ctrl+Return match neither case
                // and are ignored.
                switch (e.KeyData)
                {
                    case Keys.Delete:

                        OnKeyDownTvBase();

                        // Directories are checked first; a file is deleted only if the node is not
                        // a deletable directory. DeleteDirectory and DeleteFile read
                        // m_lastClickedNode, which AfterSelect keeps equal to the selected node.
                        // OnKeyDownTvBase runs before either.
                        TorsaZoDirectory directory = tvBase.GetSelectedNodeInfo<TorsaZoDirectory>();
                        if (directory != null && ((directory.DirectoryActions & DirectoryActions.Delete) > 0))
                        {
                            DeleteDirectory();
                        }

                        else
                        {
                            TorsaZoFile file = tvBase.GetSelectedNodeInfo<TorsaZoFile>();
                            if (file != null && ((file.FileActions & FileActions.Delete) > 0))
                            {
                                DeleteFile();
                            }
                        }
                        break;

                    case Keys.Return:
                        // Return toggles the selected node between expanded and collapsed.
                        if (tvBase.SelectedNode.IsExpanded)
                        {
                            tvBase.SelectedNode.Collapse();
                        }
                        else
                        {
                            tvBase.SelectedNode.Expand();
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// This hook is called only for the Delete key with a node selected, before any deletion is
        /// attempted, whether or not that node can be deleted.
        /// </summary>
        protected virtual void OnKeyDownTvBase()
        {
        }

        protected virtual void SystemFontChanged()
        {
        }

        protected void directory_DirectoryRenamed(object sender, TorsaZo.Core.CustomEventArgs.EventArgs<TorsaZoDirectory> e)
        {
            // The renamed directory itself carries its node in Tag. The deleted and added handlers
            // get the parent directory as sender instead.
            ExecuteActionTreeNode node = e.Object.Tag as ExecuteActionTreeNode;
            if (node != null)
            {
                // The translation key is updated with the text so a later retranslation shows the
                // new name instead of the old one.
                node.TextItems[0].TranslationKey = e.Object.DirectoryInfo.Name;
                tvBase.SetNodeText(node, e.Object.DirectoryInfo.Name);
            }
        }

        private void directory_FileRenamed(object sender, TorsaZo.Core.CustomEventArgs.EventArgs<TorsaZoFile> e)
        {
            // This follows the same pattern as directory_DirectoryRenamed, using the file's own
            // Tag. A file without a node, such as one in a folder skipped at the large-folder
            // prompt, is ignored.
            ExecuteActionTreeNode node = e.Object.Tag as ExecuteActionTreeNode;
            if (node != null)
            {
                node.TextItems[0].TranslationKey = e.Object.FileInfo.Name;
                tvBase.SetNodeText(node, e.Object.FileInfo.Name);

            }

        }

        protected void directory_DirectoryDeleted(object sender, TorsaZo.Core.CustomEventArgs.EventArgs<TorsaZoDirectory> e)
        {
            // The sender is the parent directory; the child node is found by folder name, first
            // match only.
            TorsaZoDirectory directory = sender as TorsaZoDirectory;
            if (directory != null)
            {
                ExecuteActionTreeNode parentNode = directory.Tag as ExecuteActionTreeNode;

                if (parentNode != null)
                {
                    for (int i = 0; i < parentNode.Nodes.Count; i++)
                    {
                        TorsaZoDirectory dir = parentNode.Nodes[i].Tag as TorsaZoDirectory;
                        // String == is an ordinal, case-sensitive comparison, so names that differ
                        // only in case do not match.
                        if (dir != null && dir.DirectoryInfo.Name == e.Object.DirectoryInfo.Name)
                        {
                            tvBase.RemoveNodeAtIndex(parentNode, i);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The sender is the parent directory, and the new folder's node goes under the parent's
        /// node. The recursive overload runs in full here, so a new folder holding more than 1000
        /// files brings up the same prompt, and its subfolders get their own nodes and
        /// subscriptions.
        /// </summary>
        protected void directory_DirectoryAdded(object sender, TorsaZo.Core.CustomEventArgs.EventArgs<TorsaZoDirectory> e)
        {
            TorsaZoDirectory directory = sender as TorsaZoDirectory;
            if (directory != null)
            {
                ExecuteActionTreeNode parentNode = directory.Tag as ExecuteActionTreeNode;
                ExecuteActionTreeNode newNode = CreateTreeNode(e.Object);
                tvBase.AddNode(parentNode, newNode);
            }
        }

        /// <summary>
        /// This callback type lets directory_FileDeleted queue ExecuteFileDeleted on the UI thread
        /// through BeginInvoke.
        /// </summary>
        private delegate void directory_FileDeletedDelegate(object sender, TorsaZo.Core.CustomEventArgs.EventArgs<TorsaZoFile> e);

        /// <summary>
        /// The sender is the parent directory and e.Object is the removed file. The match is by
        /// file name alone, and only the first matching child node is removed.
        /// </summary>
        private void ExecuteFileDeleted(object sender, TorsaZo.Core.CustomEventArgs.EventArgs<TorsaZoFile> e)
        {
            TorsaZoDirectory directory = sender as TorsaZoDirectory;
            if (directory != null)
            {
                ExecuteActionTreeNode parentNode = directory.Tag as ExecuteActionTreeNode;
                if (parentNode != null)
                {
                    // The removal goes through parentNode.Nodes directly rather than a tvBase
                    // helper. It relies on directory_FileDeleted having moved the call onto the UI
                    // thread.
                    lock (sync)
                    {
                        for (int i = 0; i < parentNode.Nodes.Count; i++)
                        {

                            TorsaZoFile fle = parentNode.Nodes[i].Tag as TorsaZoFile;
                            if (fle != null && fle.FileInfo.Name == e.Object.FileInfo.Name)
                            {
                                // Only the tree node is removed. The mapping from the file's
                                // DocumentInfo to this node, if any, is left in
                                // m_documentInfoToTreeNode.
                                parentNode.Nodes.RemoveAt(i);
                                break;
                            }
                        }


                    }
                }
            }
        }

        private void directory_FileDeleted(object sender, TorsaZo.Core.CustomEventArgs.EventArgs<TorsaZoFile> e)
        {
            // This handler moves the whole removal to the UI thread. directory_FileAdded instead
            // builds the node on the raising thread and inserts it through tvBase.AddNode.
            if (this.InvokeRequired)
            {
                directory_FileDeletedDelegate d = new directory_FileDeletedDelegate(ExecuteFileDeleted);
                // BeginInvoke queues the removal and returns without waiting. AddIconToImageList
                // instead uses a blocking Invoke because the caller needs the result.
                this.BeginInvoke(d, new object[] { sender, e });
            }
            else
            {
                this.ExecuteFileDeleted(sender, e);
            }

        }

        private void directory_FileAdded(object sender, TorsaZo.Core.CustomEventArgs.EventArgs<TorsaZoFile> e)
        {
            TorsaZoDirectory directory = sender as TorsaZoDirectory;
            if (directory != null)
            {
                // Events for files that no longer exist by the time they arrive are ignored, so no
                // node is created for them.
                if (e.Object.FileInfo.Exists)
                {
                    ExecuteActionTreeNode parentNode = directory.Tag as ExecuteActionTreeNode;
                    // The node is built on the thread that raised the event, and only its icon
                    // step is marshalled to the UI thread. As at startup, the first node created
                    // for a DocumentInfo stays the one that ActivateTreeNode selects.
                    ExecuteActionTreeNode newNode = CreateTreeNode(e.Object);
                    tvBase.AddNode(parentNode, newNode);
                }

            }
        }

        /// <summary>
        /// This rebuilds the drop-down of miPrintReports for one network, so network must not be
        /// null. For example, an offline network with three recent snapshot files, two of whose
        /// extensions have channel definitions, gets at most two items, because each of those files
        /// adds zero or one item.
        /// </summary>
        public static int CreatePrintReportsMenuItems(ToolStripMenuItem miPrintReports, Network network)
        {
            ClearDropDownItems(miPrintReports);
            // Offline means no connected tool, or a tool whose descriptor reports a state other
            // than Connected; the menu then lists reports for recent snapshot files. A tool with a
            // null DeviceDescriptor matches neither branch and gets no items, so the menu ends
            // disabled.
            if (network.ConnectedTool == null ||
                (network.ConnectedTool.DeviceDescriptor != null && network.ConnectedTool.DeviceDescriptor.DeviceState != DeviceState.ToolStateConnected))
            {
                FileInfo[] recentSnapshotFiles = Core.Recorder.DiagnoseUtils.GetLastSnaphotFiles(network, ".*");
                foreach (FileInfo fileInfo in recentSnapshotFiles)
                {
                    // Files whose extension has no channel definition add no item.
                    ChannelDefinition channelDefinition = TorsaZoConfiguration.Core.GetChannelDefinitionByExtension(fileInfo.Extension);
                    if (channelDefinition != null)
                    {
                        // The item text is only a suffix: a leading space, then the translated
                        // name of the channel type in parentheses.
                        string printReportMenuItemText = recentSnapshotFiles.Length >= 1 ?
                        string.Format(" ({0})", TranslationHelper.GetResourceString(Translation.ResourceManager, channelDefinition.ChannelType.ToString())) : string.Empty;

                        // A new TorsaZoFile is built from each full path, so the menu item refers
                        // to that object rather than to any tree node.
                        miPrintReports.DropDownItems.AddRange(CreateSnapshotPrintReportsMenuItems(new TorsaZoFile(fileInfo.FullName), printReportMenuItemText).ToArray());
                    }
                }
            }
            else
            {
                if (network.ConnectedTool != null && network.ConnectedTool.DeviceDescriptor != null &&
                    network.ConnectedTool.DeviceDescriptor.DeviceState == DeviceState.ToolStateConnected)
                {
                    miPrintReports.DropDownItems.AddRange(CreateOnlinePrintReportsMenuItems(network.ConnectedTool).ToArray());
                }
            }
            // The return value is the number of report entries; zero also disables the parent
            // item.
            miPrintReports.Enabled = miPrintReports.DropDownItems.Count > 0;
            return miPrintReports.DropDownItems.Count;
        }

        /// <summary>
        /// Clears the drop down items.
        /// </summary>
        /// <param name="tsMenuItem">The ts menu item.</param>
        protected static void ClearDropDownItems(ToolStripMenuItem tsMenuItem)
        {
            // An empty drop-down is left untouched, and with items present every one is detached
            // and then disposed.
            if (tsMenuItem.DropDownItems.Count > 0)
            {
                // The items are copied before Clear so they can still be disposed once detached.
                // CopyTo into a ToolStripMenuItem array requires every drop-down item to be a menu
                // item; a separator would make it throw.
                ToolStripMenuItem[] menuItems = new ToolStripMenuItem[tsMenuItem.DropDownItems.Count];
                tsMenuItem.DropDownItems.CopyTo(menuItems, 0);
                tsMenuItem.DropDownItems.Clear();
                foreach (ToolStripMenuItem menuItem in menuItems)
                {
                    menuItem.Dispose();
                }
            }
        }

        /// <summary>
        /// Shows/hide the file print report menu ite and checks if the filtype is record, snapshot or none
        /// </summary>
        /// <param name="miPrintReports">The mi print reports.</param>
        /// <param name="file">The file.</param>
        /// <returns></returns>
        public static int ShowHideFilePrintReportMenuItem(ToolStripMenuItem miPrintReports, TorsaZoFile file)
        {
            // Returns 1 when the print item is shown (record or snapshot file) and 0 otherwise;
            // the caller uses the count to show the separator before the item.
            int count = 0;
            // A null file or FileInfo hides and disables the item before any configuration lookup.
            if (file == null || file.FileInfo == null)
            {
                miPrintReports.Enabled = false;
                miPrintReports.Visible = false;
                return count;
            }

            // The item is hidden and disabled first, so only a configured record or snapshot
            // extension turns it back on.
            miPrintReports.Enabled = false;
            miPrintReports.Visible = false;

            // An extension that is not in the configuration gives null and leaves the item hidden.
            Extension extension = TorsaZoConfiguration.Core.GetFileExtension(file.FileInfo.Extension);
            if (extension != null)
            {
                if (extension.FileType == FileType.RecordsFile || extension.FileType == FileType.SnapshotFile)
                {
                    miPrintReports.Enabled = true;
                    miPrintReports.Visible = true;
                    count = 1;
                }
            }

            return count;
        }

        /// <summary>
        /// Creates the tool strip menu items.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="printReportMenuItemTextSufix">The print report menu item text sufix.</param>
        /// <returns></returns>
        protected static List<ToolStripMenuItem> CreateSnapshotPrintReportsMenuItems(TorsaZoFile file, string printReportMenuItemTextSufix)
        {
            // The returned list holds zero or one item. It is empty when the measurements in the
            // file match no report set in GetReportLink.
            List<ToolStripMenuItem> printMenuItems = new List<ToolStripMenuItem>();

            // The measurement types stored in the file decide which report set is used. The lookup
            // goes through the default tool's recorder manager, so a default tool must exist.
            ReportLink reportLink = GetReportLink(ToolsManager.Instance.DefaultTool.RecorderManager.GetTakenMeasurements(file.FileInfo.FullName));
            if (reportLink != null)
            {
                ToolStripMenuItem printMenuItem = new ToolStripMenuItem();
                // The caller's suffix becomes the whole item text. In CreatePrintReportsMenuItems
                // that suffix is the translated channel type in parentheses.
                printMenuItem.Text = printReportMenuItemTextSufix;
                // The Tag is a two-element array {ReportLink, TorsaZoFile};
                // reportLinkSnapshotFileMenuItem_Click relies on that length and order.
                printMenuItem.Tag = new object[] { reportLink, file };
                printMenuItem.Click += reportLinkSnapshotFileMenuItem_Click;
                printMenuItems.Add(printMenuItem);
            }

            return printMenuItems;
        }

        /// <summary>
        /// Gets the report link.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns></returns>
        protected static ReportLink GetSnapshotReportLink(TorsaZoFile file)
        {
            // This is the same lookup as in CreateSnapshotPrintReportsMenuItems, returning the
            // link itself. tsFilePrintReports_Click uses it for snapshot files.
            return GetReportLink(ToolsManager.Instance.DefaultTool.RecorderManager.GetTakenMeasurements(file.FileInfo.FullName));
        }

        /// <summary>
        /// Picks one report set by precedence: cable first, then supply voltage or net status
        /// combined with ZVEI, then net status alone, then ZVEI alone. Only the first link of that
        /// set is returned. Example: {NetStatusHi, ZVEI} gives the CN3ZOE reports, and {CBSS, PGEM}
        /// gives the CBSS reports. An empty list or no matching type gives null; a null list
        /// throws.
        /// </summary>
        public static ReportLink GetReportLink(List<RecorderToolType> toolTypes)
        {
            // The list starts empty, so when no branch below matches, the method returns null.
            List<ReportLink> reportLinks = new List<ReportLink>();

            // Each flag scans the whole list independently. The if chain below then decides
            // precedence, so the order of types in the list does not matter.
            bool isAnySupplyVoltage = Array.Exists(toolTypes.ToArray(), recTooType => recTooType == RecorderToolType.Tool_BC_700_PB_DP || recTooType == RecorderToolType.Tool_BC_700_PB_PA);
            bool isCable = Array.Exists(toolTypes.ToArray(), recTooType => recTooType == RecorderToolType.Tool_PBT3);

            bool isAnyNetStatusChannel = Array.Exists(toolTypes.ToArray(), recTooType =>
            {
                return
                    recTooType == RecorderToolType.Tool_BC_600_PB
                    || recTooType == RecorderToolType.Tool_BC_450_PB_DP
                    || recTooType == RecorderToolType.Tool_BC_450_PB_PA
                    || recTooType == RecorderToolType.Tool_BC_400_PB
                    || recTooType == RecorderToolType.Tool_BC_502_PB;
            });

            bool isZvei = Array.Exists(toolTypes.ToArray(), recTooType => recTooType == RecorderToolType.Tool_BC_PCI);

            // For example, {Tool_BC_450_PB_DP, Tool_BC_PCI} sets both the net-status and ZVEI
            // flags and takes the second branch. {Tool_BC_450_PB_DP} alone takes the third branch,
            // and {Tool_PBT3, Tool_BC_PCI} takes the first.
            if (isCable)
            {
                reportLinks = TorsaZoConfiguration.Core.GetToolReports(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_PBT3);
            }
            else if (isAnySupplyVoltage || (isAnyNetStatusChannel && isZvei))
            {
                reportLinks = TorsaZoConfiguration.Core.GetToolReports(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB);
            }
            else if (isAnyNetStatusChannel)
            {
                reportLinks = TorsaZoConfiguration.Core.GetToolReports(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB);
            }
            else if (isZvei)
            {
                reportLinks = TorsaZoConfiguration.Core.GetToolReports(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_PCI);
            }

            return reportLinks.Count > 0 ? reportLinks[0] : null;
        }

        /// <summary>
        /// This builds one item per recorder channel whose recorder is not null and whose existing
        /// measurements yield a report link. Channels are taken in the order the dictionary
        /// enumerates its keys.
        /// </summary>
        protected static List<ToolStripMenuItem> CreateOnlinePrintReportsMenuItems(Tool tool)
        {
            List<ToolStripMenuItem> menuItems = new List<ToolStripMenuItem>();

            if (tool.ToolRecorderChannels.Count > 0)
            {
                foreach (var toolRecorderChannel in tool.ToolRecorderChannels.Keys)
                {
                    IRecorderChannel channelRecorder = tool.ToolRecorderChannels[toolRecorderChannel];
                    if (channelRecorder != null)
                    {
                        // Each channel's own measurement types choose its report set, so two
                        // channels of one tool can print different reports.
                        ReportLink reportLink = GetReportLink(channelRecorder.GetExistingMeasurements());
                        if (reportLink != null)
                        {
                            ToolStripMenuItem printMenuItem = new ToolStripMenuItem();
                            // The text is a suffix made of the translated channel key in
                            // parentheses, matching the style of the offline snapshot items.
                            printMenuItem.Text = tool.ToolRecorderChannels.Count >= 1 ?
                            string.Format(" ({0})", TranslationHelper.GetResourceString(Translation.ResourceManager, toolRecorderChannel.ToString())) : string.Empty;

                            // The Tag is a three-element array {ReportLink, Tool, channel key}.
                            // reportLinkOnlineMenuItem_Click unboxes the third element as
                            // DEVICE_CHANNEL_TYPE, so the ToolRecorderChannels keys must be of
                            // that type or the click throws.
                            printMenuItem.Tag = new object[] { reportLink, tool, toolRecorderChannel };
                            printMenuItem.Click += reportLinkOnlineMenuItem_Click;
                            menuItems.Add(printMenuItem);
                        }
                    }
                }
            }

            return menuItems;
        }

        /// <summary>
        /// Unlike GetReportLink, every type adds all its links, so the result can hold duplicates,
        /// for example twice the NET_LoCAN reports for NetStatusLoCan plus NetStatusHsLoCan.
        /// Snapshot and unlisted types add nothing.
        /// </summary>
        protected static List<ReportLink> GetReportLinks(List<RecorderToolType> toolTypes)
        {
            // Links are appended in the order the types appear in the list, and a type that occurs
            // twice adds its set twice.
            List<ReportLink> reportLinks = new List<ReportLink>();

            foreach (var toolType in toolTypes)
            {
                switch (toolType)
                {
                    case RecorderToolType.Tool_BC_600_PB:
                        reportLinks.AddRange(TorsaZoConfiguration.Core.GetToolReports(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB));
                        break;
                    // Both BC_450 variants share one report set.
                    case RecorderToolType.Tool_BC_450_PB_DP:
                    case RecorderToolType.Tool_BC_450_PB_PA:
                        reportLinks.AddRange(TorsaZoConfiguration.Core.GetToolReports(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_450_PB));
                        break;
                    case RecorderToolType.Tool_BC_400_PB:
                        reportLinks.AddRange(TorsaZoConfiguration.Core.GetToolReports(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_400_PB));
                        break;
                    case RecorderToolType.Tool_BC_502_PB:
                        reportLinks.AddRange(TorsaZoConfiguration.Core.GetToolReports(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_502_PB));
                        break;
                    case RecorderToolType.Tool_BC_700_PB_DP:
                        reportLinks.AddRange(TorsaZoConfiguration.Core.GetToolReports(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB));
                        break;
                    // Tool_BC_700_PB_PA falls through to the PBT3 reports, while Tool_BC_700_PB_DP
                    // uses the BC_700 set.
                    case RecorderToolType.Tool_BC_700_PB_PA:
                    case RecorderToolType.Tool_PBT3:
                        reportLinks.AddRange(TorsaZoConfiguration.Core.GetToolReports(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_PBT3));
                        break;
                    case RecorderToolType.Tool_INSPEKTOR_PB:
                        reportLinks.AddRange(TorsaZoConfiguration.Core.GetToolReports(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_INSPEKTOR_PB));
                        break;
                    // File-type entries add no reports.
                    case RecorderToolType.Tool_FILE_TYPE:
                        break;
                    // The default label sits before the Tool_BC_PCI case, but C# matches case
                    // labels regardless of their order, so Tool_BC_PCI still adds its own set.
                    default:
                        break;
                    case RecorderToolType.Tool_BC_PCI:
                        reportLinks.AddRange(TorsaZoConfiguration.Core.GetToolReports(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_PCI));
                        break;
                }

            }

            return reportLinks;
        }

        /// <summary>
        /// This prints for the last clicked file. An unknown extension, a record extension with an
        /// empty ReportLinks array, or a snapshot with no matching link prints nothing and shows no
        /// message.
        /// </summary>
        private void tsFilePrintReports_Click(object sender, EventArgs e)
        {
            TorsaZoFile file = GetLastClickedNodeInfo<TorsaZoFile>();
            if (file != null)
            {
                Core.Reports.ViewerReport viewerReport = null;
                // The configured file type decides which report factory is used, and types other
                // than record and snapshot fall to default and print nothing.
                Extension fileType = TorsaZoConfiguration.Core.GetFileExtension(file.FileInfo.Extension);
                if (fileType != null)
                {
                    switch (fileType.FileType)
                    {
                        case FileType.RecordsFile:
                            // Record files use the first report link configured for their
                            // extension; snapshot files derive the link from the measurements
                            // stored in the file.
                            if (fileType.ReportLinks.Length > 0)
                            {
                                viewerReport = ReportsManager.Instance.CreateRecordsFileReport(fileType.ReportLinks[0], file);
                            }
                            break;

                        case FileType.SnapshotFile:
                            ReportLink reportLink = GetSnapshotReportLink(file);
                            if (reportLink != null)
                            {
                                viewerReport = ReportsManager.Instance.CreateSnapshotFileReport(reportLink, file);
                            }
                            break;

                        default:
                            break;
                    }
                    if (viewerReport != null)
                    {
                        // Printing runs only when a report was built, so the controller is never
                        // given null from this handler.
                        ProjectTreeViewController.PrintReport(viewerReport);
                    }
                }
            }

        }

        /// <summary>
        /// This is the static click handler for snapshot report items. It reads the two-element Tag
        /// built in CreateSnapshotPrintReportsMenuItems, and every exception is logged and then
        /// shown to the user.
        /// </summary>
        private static void reportLinkSnapshotFileMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem != null && menuItem.Tag != null)
                {
                    object[] parameters = menuItem.Tag as object[];
                    // A Tag of any other shape is ignored without a message.
                    if (parameters != null && parameters.Length == 2)
                    {
                        Core.Reports.ViewerReport viewerReport = ReportsManager.Instance.CreateSnapshotFileReport(parameters[0] as ReportLink, parameters[1] as TorsaZoFile);
                        ProjectTreeViewController.PrintReport(viewerReport);
                    }
                }
            }
            catch (Core.Exceptions.MaxNoOfChannelsReachedException ex)
            {
                // Reaching the channel limit is logged at Info level and shown under the info
                // caption, not as an error.
                m_logger.Publish(ex, ExceptionTraceLevel.Warning);
                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgInfoCaption, Translation.MsgMaxNoChannelsReached);
            }
            catch (Core.Exceptions.RecorderChannelException ex)
            {
                m_logger.Publish(ex);
                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgCreateVwrRecorderChannelExFormat(ex.Message));
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex);
                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgCreateVwrEx);
            }
        }

        /// <summary>
        /// This expects the same two-element Tag of {ReportLink, TorsaZoFile} as the snapshot
        /// handler, but creates a records-file report. It catches no exceptions.
        /// </summary>
        private static void reportLinkRecordFileMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem != null && menuItem.Tag != null)
            {
                object[] parameters = menuItem.Tag as object[];
                if (parameters != null && parameters.Length == 2)
                {
                    Core.Reports.ViewerReport viewerReport = ReportsManager.Instance.CreateRecordsFileReport(parameters[0] as ReportLink, parameters[1] as TorsaZoFile);
                    ProjectTreeViewController.PrintReport(viewerReport);
                }
            }
        }

        /// <summary>
        /// This reads the three-element Tag built by CreateOnlinePrintReportsMenuItems and passes
        /// the tool and channel to the online report factory.
        /// </summary>
        private static void reportLinkOnlineMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem != null && menuItem.Tag != null)
            {
                object[] parameters = menuItem.Tag as object[];
                if (parameters != null && parameters.Length == 3)
                {
                    Core.Reports.ViewerReport viewerReport = ReportsManager.Instance.CreateOnlineReport(parameters[0] as ReportLink, parameters[1] as Tool, (DEVICE_CHANNEL_TYPE)parameters[2]);
                    ProjectTreeViewController.PrintReport(viewerReport);
                }
            }
        }

        public void FileContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Order matters: CreateFileMenuItems sets tsFileSep4, and the print-report check must
            // run after it so its result decides the separator.
            CreateFileMenuItems(GetLastClickedNodeInfo<TorsaZoFile>());

            tsFileSep4.Visible = ShowHideFilePrintReportMenuItem(tsFilePrintReports, GetLastClickedNodeInfo<TorsaZoFile>()) > 0;

            // Items.Count includes hidden items, so the opening is cancelled only when the
            // collection holds no items at all.
            e.Cancel = this.FileContextMenu.Items.Count == 0;
        }

        private void FolderContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TorsaZoDirectory folder = GetLastClickedNodeInfo<TorsaZoDirectory>();
            // Cancels the menu unless a branch below clears the flag. Nodes whose Tag is not a
            // TorsaZoDirectory, and folders that are neither Expended, Proteted nor deletable,
            // get no folder menu.
            bool handled = true;

            if (folder != null)
            {
                // For example, a folder whose actions include ExpandAll hides the delete item even
                // when Delete is also set, because the first branch wins. A folder with Delete
                // alone shows the delete item.
                if (((folder.DirectoryActions & DirectoryActions.ExpandAll) == DirectoryActions.ExpandAll)
                    || ((folder.DirectoryActions & DirectoryActions.AddSubDirectory) == DirectoryActions.AddSubDirectory))
                {
                    tsFolderDeleteFolder.Visible = false;
                    // For Delete-only folders this Enabled value is not reset, so it stays as the
                    // last Expended or Proteted folder left it.
                    tsFolderCollapseFull.Enabled = folder.FolderDefinition.Expanded;
                    handled = false;
                }
                else if ((folder.DirectoryActions & DirectoryActions.Delete) == DirectoryActions.Delete)
                {
                    // Only the delete item's visibility is set in this branch. The other folder
                    // items keep whatever state they had from earlier openings.
                    tsFolderDeleteFolder.Visible = true;
                    handled = false;
                }
                else
                {
                    tsFolderDeleteFolder.Visible = false;
                }
            }
            e.Cancel = handled;
        }

        /// <summary>
        /// These three menu handlers share DeleteFile, CreateSubDirectory and DeleteDirectory with
        /// the key handler, so the same confirmation dialogs apply on every path.
        /// </summary>
        private void tsFileMenuDeleteFile_Click(object sender, EventArgs e)
        {
            DeleteFile();
        }

        private void tsFolderAddFolder_Click(object sender, EventArgs e)
        {
            CreateSubDirectory();
        }

        private void tsFolderMenuDeleteFolder_Click(object sender, EventArgs e)
        {
            DeleteDirectory();
        }

        /// <summary>
        /// This acts on the node recorded by MouseDown, which is the node right-clicked to open the
        /// menu.
        /// </summary>
        private void tsFolderExpandFull_Click(object sender, EventArgs e)
        {
            if (m_lastClickedNode != null)
            {
                m_lastClickedNode.ExpandAll();
            }
        }

        /// <summary>
        /// This uses the same node as the expand command. A null node, as after clicking empty
        /// space, makes the command do nothing.
        /// </summary>
        private void tsFolderCollapseFull_Click(object sender, EventArgs e)
        {
            if (m_lastClickedNode != null)
            {
                m_lastClickedNode.Collapse();
            }
        }

        /// <summary>
        /// This click handler and the ones below only forward to protected virtual hooks whose
        /// bodies are empty here. The filter, trigger and search commands therefore do nothing
        /// unless a subclass overrides the matching hook.
        /// </summary>
        private void tsFilterFileContextMenuItemEditFilter_Click(object sender, EventArgs e)
        {
            OnClickFilterFileContextMenuItemEditFilter();
        }

        protected virtual void OnClickFilterFileContextMenuItemEditFilter()
        {
        }

        /// <summary>
        /// These apply items are private, unlike the other menu fields, so subclasses cannot change
        /// them directly. Their visibility is set only by CreateFileMenuItems.
        /// </summary>
        private ToolStripMenuItem tsFileApplyRecFilter;
        private ToolStripSeparator tsSepFileApplyFilter;
        private ToolStripMenuItem tsFileApplyDisplayFilter;
        private ToolStripSeparator tsSepFileApplyTrigger;
        private ToolStripMenuItem tsFileApplyStartTrigger;
        private ToolStripMenuItem tsFileApplyStopTrigger;
        private ToolStripSeparator tsSepFileApplySearch;
        private ToolStripMenuItem tsFileUseSearch;

        private void tsFileApplyRecFilter_Click(object sender, EventArgs e)
        {
            OnClickFilterFileContextMenuItemApplyRecordingFilter();
        }

        protected virtual void OnClickFilterFileContextMenuItemApplyRecordingFilter()
        {
        }

        private void tsFileApplyDisplayFilter_Click(object sender, EventArgs e)
        {
            OnClickFilterFileContextMenuItemApplyDisplayFilter();
        }

        protected virtual void OnClickFilterFileContextMenuItemApplyDisplayFilter()
        {
        }

        private void tsTriggerFileContextMenuItemEditTrigger_Click(object sender, EventArgs e)
        {
            OnClickTriggerFileContextMenuItemEditTrigger();
        }

        protected virtual void OnClickTriggerFileContextMenuItemEditTrigger()
        {
        }

        private void tsFileApplyStartTrigger_Click(object sender, EventArgs e)
        {
            OnClickTriggerFileContextMenuItemApplyStartTrigger();
        }

        protected virtual void OnClickTriggerFileContextMenuItemApplyStartTrigger()
        {
        }

        private void tsFileApplyStopTrigger_Click(object sender, EventArgs e)
        {
            OnClickTriggerFileContextMenuItemApplyStopTrigger();
        }

        protected virtual void OnClickTriggerFileContextMenuItemApplyStopTrigger()
        {
        }

        private void tsSearchFileEditSearch_Click(object sender, EventArgs e)
        {
            OnClickSearchFileEditSearch();
        }

        protected virtual void OnClickSearchFileEditSearch()
        {
        }

        private void tsFileUseSearch_Click(object sender, EventArgs e)
        {
            OnClickSearchFileUseSearch();
        }

        protected virtual void OnClickSearchFileUseSearch()
        {
        }

        private void menuItemOpenDocument_Click(object sender, EventArgs e)
        {
            // Pending messages are pumped and the context menu is closed before OpenDocument runs,
            // so the menu is gone while the document opens.
            if (Application.MessageLoop)
            {
                Application.DoEvents();
            }
            if (this.tvBase.SelectedNode != null && this.tvBase.SelectedNode.ContextMenuStrip != null)
            {
                this.tvBase.SelectedNode.ContextMenuStrip.Close();
            }

            // The file comes from the item's Tag, not from m_lastClickedNode, so it is the file
            // the menu was built for.
            ToolStripMenuItem itemClicked = sender as ToolStripMenuItem;
            if (itemClicked != null)
            {
                TorsaZoFile file = itemClicked.Tag as TorsaZoFile;
                if (file != null && file.DocumentInfo != null)
                {
                    MainController.OpenDocument(file.DocumentInfo);
                }
            }
        }

        /// <summary>
        /// Wired to NodeMouseClick in the designer, so the details popup appears on click, not on
        /// hover.
        /// </summary>
        private void tvBase_NodeMouseEnter(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null)
            {
                Point pointLocation = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                // Screen X minus client X gives the panel's left edge on screen; adding the node's
                // left bound lines the popup up with the node. Example: mouse at screen x 500 and
                // client x 120 put the panel edge at 380, and a node bound of 40 gives 420. Y
                // stays at the mouse's screen Y.
                pointLocation.X = pointLocation.X - PointToClient(pointLocation).X + e.Node.Bounds.X;

                // The Tag types are tested in order. A TorsaZoDirectory, or any other type, shows
                // no popup.
                if (e.Node.Tag is Network)
                {
                    // The same detail control instance is reused for every popup of its kind, so
                    // each click replaces the previous content.
                    ctrlNetworkDetails.Network = e.Node.Tag as Network;
                    PopupContainerForm.ShowAlignedToMiddle(ctrlNetworkDetails, pointLocation);
                }
                else if (e.Node.Tag is Project)
                {
                    ctrlProjectDetails.Project = e.Node.Tag as Project;
                    PopupContainerForm.ShowAlignedToMiddle(ctrlProjectDetails, pointLocation);
                }
                else if (e.Node.Tag is TorsaZoFile)
                {
                    ctrlFileDetails.FileInfo = ((TorsaZoFile)e.Node.Tag).FileInfo;
                    PopupContainerForm.ShowAlignedToMiddle(ctrlFileDetails, pointLocation);
                }
            }
        }

        /// <summary>
        /// This closes the popup started by a node click. Only a non-null node triggers the close.
        /// </summary>
        private void tvBase_NodeMouseLeave(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null)
            {
                PopupContainerForm.StartCloseInstance();
            }
        }

        /// <summary>
        /// This moves the panel to the back of its parent's z-order whenever the pointer leaves the
        /// tree.
        /// </summary>
        private void tvBase_MouseLeave(object sender, EventArgs e)
        {
            this.SendToBack();
        }

        private void ProjectTreeViewDockContent_DockStateChanged(object sender, EventArgs e)
        {
            // Only these states change the stored flag: hidden or auto-hidden sets it, docked left
            // clears it. Other states leave it as it was.
            if (DockState == WeifenLuo.WinFormsUI.Docking.DockState.Hidden
                || DockState == WeifenLuo.WinFormsUI.Docking.DockState.DockLeftAutoHide)
            {
                RecentData.Instance.IsToolExplorerHidden = true;
            }
            else if (DockState == WeifenLuo.WinFormsUI.Docking.DockState.DockLeft)
            {
                RecentData.Instance.IsToolExplorerHidden = false;
            }
        }

        /// <summary>
        /// The designer wires this handler, not Initialize, so it does not depend on Initialize
        /// having run. It reads the node recorded by the preceding mouse-down.
        /// </summary>
        private void tvBase_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Uses the node set by MouseDown, so the double-clicked file opens only if its
            // DocumentInfo can open a document. OnTvBaseBeforeExecuteAction runs for every
            // double-click.
            if (CurrentTreeInformation is TorsaZoFile)
            {
                ExecuteFileDefaultAction(GetLastClickedNodeInfo<TorsaZoFile>());
            }

            OnTvBaseBeforeExecuteAction();
        }

        #endregion

        #region Overrides for the form

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the designer's ImageList and both ContextMenuStrips, so disposing it
            // releases them. The tree and detail controls are child controls and are disposed by
            // the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseTreeViewDockContent));
            this.spltContProjects = new System.Windows.Forms.SplitContainer();
            this.tvBase = new Calrito.Controls.ExecuteActionTreeView();
            this.ilBase = new System.Windows.Forms.ImageList(this.components);
            this.FolderContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsFolderDeleteFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsFolderSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsFolderAddFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsFolderExpandFull = new System.Windows.Forms.ToolStripMenuItem();
            this.tsFolderCollapseFull = new System.Windows.Forms.ToolStripMenuItem();
            this.FileContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsFileEditFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSepFileApplyFilter = new System.Windows.Forms.ToolStripSeparator();
            this.tsFileApplyRecFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsFileApplyDisplayFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsFileSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsFileEditTrigger = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSepFileApplyTrigger = new System.Windows.Forms.ToolStripSeparator();
            this.tsFileApplyStartTrigger = new System.Windows.Forms.ToolStripMenuItem();
            this.tsFileApplyStopTrigger = new System.Windows.Forms.ToolStripMenuItem();
            this.tsFileSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsFileEditSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsFileSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsFilePrintReports = new System.Windows.Forms.ToolStripMenuItem();
            this.tsFileSep4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsFileDeleteFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSepFileApplySearch = new System.Windows.Forms.ToolStripSeparator();
            this.tsFileUseSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.ctrlFileDetails = new TorsaZo.Controls.FileDetailsControl();
            this.ctrlNetworkDetails = new TorsaZo.Controls.NetworkInformationControl();
            this.ctrlProjectDetails = new TorsaZo.Controls.ProjectInformationControl();
            this.spltContProjects.Panel1.SuspendLayout();
            this.spltContProjects.SuspendLayout();
            this.FolderContextMenu.SuspendLayout();
            this.FileContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // spltContProjects
            // 
            this.spltContProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltContProjects.Location = new System.Drawing.Point(0, 0);
            this.spltContProjects.Name = "spltContProjects";
            this.spltContProjects.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spltContProjects.Panel1
            // 
            this.spltContProjects.Panel1.Controls.Add(this.tvBase);
            this.spltContProjects.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            // 
            // spltContProjects.Panel2
            // 
            this.spltContProjects.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.spltContProjects.Panel2Collapsed = true;
            this.spltContProjects.Size = new System.Drawing.Size(416, 441);
            this.spltContProjects.SplitterDistance = 300;
            this.spltContProjects.TabIndex = 15;
            // 
            // tvBase
            // 
            this.tvBase.BackColor = System.Drawing.SystemColors.Window;
            this.tvBase.CausesValidation = false;
            this.tvBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvBase.HideSelection = false;
            this.tvBase.HotTracking = true;
            this.tvBase.ImageIndex = 0;
            this.tvBase.ImageList = this.ilBase;
            this.tvBase.IsLoading = false;
            this.tvBase.LastScrollPosition = 0;
            this.tvBase.Location = new System.Drawing.Point(0, 0);
            this.tvBase.Margin = new System.Windows.Forms.Padding(0);
            this.tvBase.Name = "tvBase";
            this.tvBase.SelectedImageIndex = 0;
            this.tvBase.Size = new System.Drawing.Size(416, 438);
            this.tvBase.TabIndex = 12;
            this.tvBase.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvBase_MouseDoubleClick);
            this.tvBase.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvBase_NodeMouseEnter);
            this.tvBase.MouseLeave += new System.EventHandler(this.tvBase_MouseLeave);
            // 
            // ilBase
            // 
            this.ilBase.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilBase.ImageStream")));
            this.ilBase.TransparentColor = System.Drawing.Color.Fuchsia;
            this.ilBase.Images.SetKeyName(0, "app");
            // 
            // FolderContextMenu
            // 
            this.FolderContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsFolderDeleteFolder,
            this.tsFolderSep1,
            this.tsFolderAddFolder,
            this.tsFolderExpandFull,
            this.tsFolderCollapseFull});
            this.FolderContextMenu.Name = "FolderDContextMenu";
            this.FolderContextMenu.Size = new System.Drawing.Size(234, 98);
            this.FolderContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.FolderContextMenu_Opening);
            // 
            // tsFolderDeleteFolder
            // 
            this.tsFolderDeleteFolder.Name = "tsFolderDeleteFolder";
            this.tsFolderDeleteFolder.Size = new System.Drawing.Size(233, 22);
            this.tsFolderDeleteFolder.Text = "<Delete Folder>";
            this.tsFolderDeleteFolder.Click += new System.EventHandler(this.tsFolderMenuDeleteFolder_Click);
            // 
            // tsFolderSep1
            // 
            this.tsFolderSep1.Name = "tsFolderSep1";
            this.tsFolderSep1.Size = new System.Drawing.Size(230, 6);
            this.tsFolderSep1.Visible = false;
            // 
            // tsFolderAddFolder
            // 
            this.tsFolderAddFolder.Name = "tsFolderAddFolder";
            this.tsFolderAddFolder.Size = new System.Drawing.Size(233, 22);
            this.tsFolderAddFolder.Text = "<Add Folder>";
            this.tsFolderAddFolder.Visible = false;
            this.tsFolderAddFolder.Click += new System.EventHandler(this.tsFolderAddFolder_Click);
            // 
            // tsFolderExpandFull
            // 
            this.tsFolderExpandFull.Name = "tsFolderExpandFull";
            this.tsFolderExpandFull.ShortcutKeyDisplayString = "Ctrl + | Ctrl ->";
            this.tsFolderExpandFull.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.LButton) 
            | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Space)));
            this.tsFolderExpandFull.Size = new System.Drawing.Size(233, 22);
            this.tsFolderExpandFull.Text = "<Expand Full>";
            this.tsFolderExpandFull.Click += new System.EventHandler(this.tsFolderExpandFull_Click);
            // 
            // tsFolderCollapseFull
            // 
            this.tsFolderCollapseFull.Name = "tsFolderCollapseFull";
            this.tsFolderCollapseFull.ShortcutKeyDisplayString = "Ctrl - | Crtl <-";
            this.tsFolderCollapseFull.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.LButton) 
            | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Space));
            this.tsFolderCollapseFull.Size = new System.Drawing.Size(233, 22);
            this.tsFolderCollapseFull.Text = "<Collapse All>";
            this.tsFolderCollapseFull.Click += new System.EventHandler(this.tsFolderCollapseFull_Click);
            // 
            // FileContextMenu
            // 
            this.FileContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsFileEditFilter,
            this.tsSepFileApplyFilter,
            this.tsFileApplyRecFilter,
            this.tsFileApplyDisplayFilter,
            this.tsFileSep1,
            this.tsFileEditTrigger,
            this.tsSepFileApplyTrigger,
            this.tsFileApplyStartTrigger,
            this.tsFileApplyStopTrigger,
            this.tsFileSep2,
            this.tsFileEditSearch,
            this.tsSepFileApplySearch,
            this.tsFileUseSearch,
            this.tsFileSep3,
            this.tsFilePrintReports,
            this.tsFileSep4,
            this.tsFileDeleteFile});
            this.FileContextMenu.Name = "cMenuToolFile";
            this.FileContextMenu.Size = new System.Drawing.Size(221, 288);
            this.FileContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.FileContextMenu_Opening);
            // 
            // tsFileEditFilter
            // 
            this.tsFileEditFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tsFileEditFilter.Name = "tsFileEditFilter";
            this.tsFileEditFilter.Size = new System.Drawing.Size(220, 22);
            this.tsFileEditFilter.Text = "<Edit Filter>";
            this.tsFileEditFilter.Click += new System.EventHandler(this.tsFilterFileContextMenuItemEditFilter_Click);
            // 
            // tsSepFileApplyFilter
            // 
            this.tsSepFileApplyFilter.Name = "tsSepFileApplyFilter";
            this.tsSepFileApplyFilter.Size = new System.Drawing.Size(217, 6);
            this.tsSepFileApplyFilter.Visible = false;
            // 
            // tsFileApplyRecFilter
            // 
            this.tsFileApplyRecFilter.Name = "tsFileApplyRecFilter";
            this.tsFileApplyRecFilter.Size = new System.Drawing.Size(220, 22);
            this.tsFileApplyRecFilter.Text = "<Apply as Recording Filter>";
            this.tsFileApplyRecFilter.Visible = false;
            this.tsFileApplyRecFilter.Click += new System.EventHandler(this.tsFileApplyRecFilter_Click);
            // 
            // tsFileApplyDisplayFilter
            // 
            this.tsFileApplyDisplayFilter.Name = "tsFileApplyDisplayFilter";
            this.tsFileApplyDisplayFilter.Size = new System.Drawing.Size(220, 22);
            this.tsFileApplyDisplayFilter.Text = "<Apply as Display Filter>";
            this.tsFileApplyDisplayFilter.Visible = false;
            this.tsFileApplyDisplayFilter.Click += new System.EventHandler(this.tsFileApplyDisplayFilter_Click);
            // 
            // tsFileSep1
            // 
            this.tsFileSep1.Name = "tsFileSep1";
            this.tsFileSep1.Size = new System.Drawing.Size(217, 6);
            // 
            // tsFileEditTrigger
            // 
            this.tsFileEditTrigger.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tsFileEditTrigger.Name = "tsFileEditTrigger";
            this.tsFileEditTrigger.Size = new System.Drawing.Size(220, 22);
            this.tsFileEditTrigger.Text = "<Edit Trigger>";
            this.tsFileEditTrigger.Click += new System.EventHandler(this.tsTriggerFileContextMenuItemEditTrigger_Click);
            // 
            // tsSepFileApplyTrigger
            // 
            this.tsSepFileApplyTrigger.Name = "tsSepFileApplyTrigger";
            this.tsSepFileApplyTrigger.Size = new System.Drawing.Size(217, 6);
            this.tsSepFileApplyTrigger.Visible = false;
            // 
            // tsFileApplyStartTrigger
            // 
            this.tsFileApplyStartTrigger.Name = "tsFileApplyStartTrigger";
            this.tsFileApplyStartTrigger.Size = new System.Drawing.Size(220, 22);
            this.tsFileApplyStartTrigger.Text = "<Apply as Start Trigger>";
            this.tsFileApplyStartTrigger.Visible = false;
            this.tsFileApplyStartTrigger.Click += new System.EventHandler(this.tsFileApplyStartTrigger_Click);
            // 
            // tsFileApplyStopTrigger
            // 
            this.tsFileApplyStopTrigger.Name = "tsFileApplyStopTrigger";
            this.tsFileApplyStopTrigger.Size = new System.Drawing.Size(220, 22);
            this.tsFileApplyStopTrigger.Text = "<Apply as Stop Trigger>";
            this.tsFileApplyStopTrigger.Visible = false;
            this.tsFileApplyStopTrigger.Click += new System.EventHandler(this.tsFileApplyStopTrigger_Click);
            // 
            // tsFileSep2
            // 
            this.tsFileSep2.Name = "tsFileSep2";
            this.tsFileSep2.Size = new System.Drawing.Size(217, 6);
            // 
            // tsFileEditSearch
            // 
            this.tsFileEditSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tsFileEditSearch.Name = "tsFileEditSearch";
            this.tsFileEditSearch.Size = new System.Drawing.Size(220, 22);
            this.tsFileEditSearch.Text = "<Edit Search>";
            this.tsFileEditSearch.Click += new System.EventHandler(this.tsSearchFileEditSearch_Click);
            // 
            // tsFileSep3
            // 
            this.tsFileSep3.Name = "tsFileSep3";
            this.tsFileSep3.Size = new System.Drawing.Size(217, 6);
            // 
            // tsFilePrintReports
            // 
            this.tsFilePrintReports.Name = "tsFilePrintReports";
            this.tsFilePrintReports.Size = new System.Drawing.Size(220, 22);
            this.tsFilePrintReports.Text = "<Print Reports>";
            this.tsFilePrintReports.Click += new System.EventHandler(this.tsFilePrintReports_Click);
            // 
            // tsFileSep4
            // 
            this.tsFileSep4.Name = "tsFileSep4";
            this.tsFileSep4.Size = new System.Drawing.Size(217, 6);
            // 
            // tsFileDeleteFile
            // 
            this.tsFileDeleteFile.Name = "tsFileDeleteFile";
            this.tsFileDeleteFile.Size = new System.Drawing.Size(220, 22);
            this.tsFileDeleteFile.Text = "<Delete File>";
            this.tsFileDeleteFile.Click += new System.EventHandler(this.tsFileMenuDeleteFile_Click);
            // 
            // tsSepFileApplySearch
            // 
            this.tsSepFileApplySearch.Name = "tsSepFileApplySearch";
            this.tsSepFileApplySearch.Size = new System.Drawing.Size(217, 6);
            this.tsSepFileApplySearch.Visible = false;
            // 
            // tsFileUseSearch
            // 
            this.tsFileUseSearch.Name = "tsFileUseSearch";
            this.tsFileUseSearch.Size = new System.Drawing.Size(220, 22);
            this.tsFileUseSearch.Text = "<Use Search>";
            this.tsFileUseSearch.Visible = false;
            this.tsFileUseSearch.Click += new System.EventHandler(this.tsFileUseSearch_Click);
            // 
            // ctrlFileDetails
            // 
            this.ctrlFileDetails.AutoSize = true;
            this.ctrlFileDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlFileDetails.FileInfo = null;
            this.ctrlFileDetails.Location = new System.Drawing.Point(0, 0);
            this.ctrlFileDetails.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlFileDetails.Name = "ctrlFileDetails";
            this.ctrlFileDetails.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.ctrlFileDetails.Size = new System.Drawing.Size(224, 103);
            this.ctrlFileDetails.TabIndex = 17;
            // 
            // ctrlNetworkDetails
            // 
            this.ctrlNetworkDetails.AutoSize = true;
            this.ctrlNetworkDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlNetworkDetails.Location = new System.Drawing.Point(0, 0);
            this.ctrlNetworkDetails.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlNetworkDetails.Name = "ctrlNetworkDetails";
            this.ctrlNetworkDetails.Network = null;
            this.ctrlNetworkDetails.ReadOnly = true;
            this.ctrlNetworkDetails.Size = new System.Drawing.Size(341, 241);
            this.ctrlNetworkDetails.TabIndex = 0;
            // 
            // ctrlProjectDetails
            // 
            this.ctrlProjectDetails.AutoSize = true;
            this.ctrlProjectDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlProjectDetails.Location = new System.Drawing.Point(8, 8);
            this.ctrlProjectDetails.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlProjectDetails.Name = "ctrlProjectDetails";
            this.ctrlProjectDetails.Project = null;
            this.ctrlProjectDetails.ReadOnly = true;
            this.ctrlProjectDetails.Size = new System.Drawing.Size(341, 128);
            this.ctrlProjectDetails.TabIndex = 14;
            // 
            // BaseTreeViewDockContent
            // 
            this.AllowEndUserDocking = false;
            this.ClientSize = new System.Drawing.Size(416, 441);
            this.CloseButton = false;
            this.ControlBox = false;
            this.Controls.Add(this.spltContProjects);
            this.Controls.Add(this.ctrlFileDetails);
            this.Controls.Add(this.ctrlNetworkDetails);
            this.Controls.Add(this.ctrlProjectDetails);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BaseTreeViewDockContent";
            this.ShowInTaskbar = false;
            this.DockStateChanged += new System.EventHandler(this.ProjectTreeViewDockContent_DockStateChanged);
            this.spltContProjects.Panel1.ResumeLayout(false);
            this.spltContProjects.ResumeLayout(false);
            this.FolderContextMenu.ResumeLayout(false);
            this.FileContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
