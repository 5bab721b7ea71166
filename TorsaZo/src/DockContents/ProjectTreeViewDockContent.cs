/*
 * Shows projects and networks as a tree in a docked pane: a separate node for the default network,
 * plus a "projects" root that holds each project, each project's networks and each network's
 * top-level directories. The CreateTreeNode overloads store the domain object in the node's Tag
 * and the node in the object's Tag. Handlers for ProjectsManager, Project, Network and
 * network-directory events use that link to find, update, add or remove the matching node. Menu
 * and context-menu handlers call private action methods; these read the last clicked or selected
 * node's object, ask for confirmation or show a dialog, then call ProjectsManager, Project,
 * Network, ToolsManager or MainController. Initialize must run after construction to fill the
 * tree, and it restores the selection and scroll position that tvBase_NodeSelected and Dispose
 * write to RecentData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Controls;
using TorsaZo.Core;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.Forms;
using TorsaZo.Core.Viewers;
using TorsaZo.Forms;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;
using Microsoft.VisualBasic.FileIO;
using Calrito.Controls;
using SearchOption = Microsoft.VisualBasic.FileIO.SearchOption;
using Definitions = TorsaZo.Configuration.Definitions;

namespace TorsaZo.DockContents
{
	/// <summary>
	/// Dock pane built on BaseTreeViewDockContent. The class is not partial and does not declare
	/// tvBase, spltContProjects, ilBase, m_lastClickedNode, m_logger or the detail controls, so all
	/// of these are inherited from that base.
	/// </summary>
	public class ProjectTreeViewDockContent : BaseTreeViewDockContent
	{
		#region Members

		#region Controls

		/// <summary>
		/// Default network tree node
		/// </summary>
		private ExecuteActionTreeNode m_defaultNetworkTreeNode;
		/// <summary>
		/// Projects tree node
		/// </summary>
		private ExecuteActionTreeNode m_projectsTreeNode;

		#endregion Controls

		#endregion Members

		#region Constructor

		/// <summary>
		/// Only builds the controls and menus. The tree stays empty until Initialize is called.
		/// </summary>
		public ProjectTreeViewDockContent()
		{
			InitializeComponent();
			Controls.Remove(msProjectTab);
		}

		#endregion

		#region Initializator

		/// <summary>
		/// Initialize the form.
		/// </summary>
		public override void Initialize()
		{
			// The base initialization runs before any node of this pane is created or added to
			// tvBase.
			base.Initialize();
			try
			{
				// create controls and TreeView structure
				m_defaultNetworkTreeNode = CreateTreeNode(Core.Network.NetworkDefault);
				// The first text item gets a translation key, so Translate shows a localized
				// default-network caption instead of the network's own Name.
				m_defaultNetworkTreeNode.TextItems[0].TranslationKey = "NetwrkDefaultName";
				if (m_defaultNetworkTreeNode != null)
				{
					m_defaultNetworkTreeNode.ContextMenuStrip = NetworkContextMenu;
					// The node is not yet in tvBase here, so node.TreeView is null and
					// NetworkUpdateAssignedTool skips its BeginUpdate/EndUpdate pair while it sets
					// the tool status text and icon.
					NetworkUpdateAssignedTool(Core.Network.NetworkDefault);
					tvBase.Nodes.Add(m_defaultNetworkTreeNode);
					// LoadExpandFlags is called only after the node is in tvBase. It runs for the
					// network node and then for each direct child, but deeper levels are not
					// visited.
					m_defaultNetworkTreeNode.LoadExpandFlags();
					foreach (ExecuteActionTreeNode node in m_defaultNetworkTreeNode.Nodes)
					{
						node.LoadExpandFlags();
					}
				}
				
				// LoadProjects also subscribes to ProjectsManager's add and remove events, so
				// projects opened later reach the tree through those handlers.
				m_projectsTreeNode = LoadProjects();

				if (m_projectsTreeNode != null)
				{
					// IsLoading stays true while the projects subtree is attached and expand flags
					// are loaded for three levels: each project, each of its networks, and each
					// network's direct children.
					tvBase.IsLoading = true;
					tvBase.Nodes.Add(m_projectsTreeNode);
					foreach (ExecuteActionTreeNode project in m_projectsTreeNode.Nodes)
					{
						project.LoadExpandFlags();
						foreach (ExecuteActionTreeNode network in project.Nodes)
						{
							network.LoadExpandFlags();
							foreach (ExecuteActionTreeNode node in network.Nodes)
							{
								node.LoadExpandFlags();
							}
						}
					}
					tvBase.IsLoading = false;
					
					Translate(); // force translation before node initialization
					// The stored value is a project name, the word "projects", or a path relative
					// to the data root (see tvBase_NodeSelected). Path.GetFileName keeps only the
					// last segment, so "proj\\net1" becomes "net1", and "projects" stays
					// "projects".
					if (!string.IsNullOrEmpty(TorsaZo.Configuration.Definitions.RecentData.Instance.LastProjectTabSelectedNode))
					{
						string fileName = Path.GetFileName(TorsaZo.Configuration.Definitions.RecentData.Instance.LastProjectTabSelectedNode);
						if (!string.IsNullOrEmpty(fileName))
						{
							// Find with searchAllChildren set to true compares against
							// TreeNode.Name across the whole tree. Project nodes use the project
							// name, network nodes use the network Name or DefaultName, and the
							// root uses "projects".
							TreeNode[] nodes=tvBase.Nodes.Find(fileName, true);
							if (nodes.Length>0)
							{
								//sometimes there are multiple files found with the same name; 
								//try to seek within their paths to find the desired one
								TreeNode node = nodes[0];
								// When several nodes share a name, the first one whose tagged path
								// contains the full stored string wins. Project-tagged nodes
								// return false in this search. If nothing matches, Array.Find
								// yields null and the selection is cleared.
								if (nodes.Length>1)
								{
									node = Array.Find(nodes, nodeSearch =>
									{
										if (nodeSearch.Tag is Network)
										{
											var net = (nodeSearch.Tag as Network);
											return net.NetworkPath.Contains(Definitions.RecentData.Instance.LastProjectTabSelectedNode);
										}
										else if (nodeSearch.Tag is TorsaZoDirectory)
										{
											var dir = (nodeSearch.Tag as TorsaZoDirectory);
											return dir.DirectoryInfo.FullName.Contains(Definitions.RecentData.Instance.LastProjectTabSelectedNode);
										}
										else if (nodeSearch.Tag is TorsaZoFile)
										{
											var file=(TorsaZoFile)nodeSearch.Tag;
											return file.FileInfo.FullName.Contains(Definitions.RecentData.Instance.LastProjectTabSelectedNode);
										}
										return false;
									});
								}
								tvBase.SelectedNode = node;
							}
						}
					}
					// The scroll offset was written by PersistLastScrollPosition when the pane was
					// last disposed.
					tvBase.ResetScrollPosition(Definitions.RecentData.Instance.LastProjectTabScrollPosition);
				}
			}
			catch (Exception ex)
			{
				// Any exception while the tree is built is only logged. The nodes that were added
				// before the failure stay in the tree.
				m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
			}
		}

		/// <summary>
		/// Resizes the pane and its three context menus to the system menu font size. Each element
		/// keeps its own font family, and the pane's style is applied. For example, with a pane
		/// font of Tahoma 8.25 Regular and a menu font size of 9, the pane becomes Tahoma 9
		/// Regular, and the Segoe UI edit-network item becomes Segoe UI 9.
		/// </summary>
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			// Setting Font inside OnFontChanged raises the event again. This settles because an
			// equal font is not set again (Mono raises FontChanged for every new Font object).
			Font menuSizeFont = new Font(Font.Name, SystemFonts.MenuFont.Size, Font.Style);
			// A new Font is compared by value first, so the FontChanged raised by this assignment
			// finds an equal font and stops.
			if (!menuSizeFont.Equals(Font)) this.Font = menuSizeFont;
			// The context menus are not child controls of the pane, so their fonts are set
			// explicitly here.
			ProjectsContextMenu.Font = new Font(ProjectsContextMenu.Font.Name, SystemFonts.MenuFont.Size, Font.Style);
			ProjectContextMenu.Font = new Font(ProjectContextMenu.Font.Name, SystemFonts.MenuFont.Size, Font.Style);
			NetworkContextMenu.Font = new Font(NetworkContextMenu.Font.Name, SystemFonts.MenuFont.Size, Font.Style);
			foreach (ToolStripItem item in ProjectsContextMenu.Items)
			{
				// Items that are already bold keep bold, such as the default actions Add New
				// Project, Edit Project and Start Measurement. All other items take the pane's
				// style.
				item.Font = new Font(item.Font.Name, SystemFonts.MenuFont.Size, item.Font.Bold ? FontStyle.Bold : Font.Style);
			}
			foreach (ToolStripItem item in ProjectContextMenu.Items)
			{
				item.Font = new Font(item.Font.Name, SystemFonts.MenuFont.Size, item.Font.Bold ? FontStyle.Bold : Font.Style);
			}
			foreach (ToolStripItem item in NetworkContextMenu.Items)
			{
				item.Font = new Font(item.Font.Name, SystemFonts.MenuFont.Size, item.Font.Bold ? FontStyle.Bold : Font.Style);
			}
		}
		#endregion Initializator

		#region Project Functionalities

		/// <summary>
		/// Creates and returns the treenode for execute actions that represents 
		/// the workspace for the network.
		/// </summary>
		private ExecuteActionTreeNode LoadProjects()
		{
			// The root text is a translation key. The Name "projects" is the value
			// tvBase_NodeSelected stores when no tagged node is selected, so Initialize can find
			// this node again with Find.
			ExecuteActionTreeNode tn = new ExecuteActionTreeNode("PrjTabProjectsNodeTxt");
			tn.Name = "projects";
			tn.ContextMenuStrip = ProjectsContextMenu;
			tn.ImageKey = tn.SelectedImageKey = "FolderClosed";

			// load the projects hierarchy nodes
			foreach (Project project in ProjectsManager.Instance.Projects)
			{
				// Each project node brings its whole network and directory subtree with it.
				tn.Nodes.Add(CreateTreeNode(project));
			}
			tn.Expand();
			tn.IsExecuteAction = true;

			// These subscriptions are made once per LoadProjects call, after the existing projects
			// are listed, so later projects arrive only through the handlers.
			ProjectsManager.Instance.ProjectAdded += projectsManager_ProjectAdded;
			ProjectsManager.Instance.ProjectRemoved += projectsManager_ProjectRemoved;

			return tn;
		}

		/// <summary>
		/// Creates a tree node for a project object.
		/// </summary>
		/// <param name="project"></param>
		/// <returns></returns>
		private ExecuteActionTreeNode CreateTreeNode(Project project)
		{
			// The project name serves as both the first text item's key and the node Name.
			// Initialize's Find matches restored selections against that Name.
			ExecuteActionTreeNode tn = new ExecuteActionTreeNode(project.Name);
			tn.Name = project.Name;
			if (project.ProjectSettings != null)
			{
				tn.ToolTipText = project.ProjectSettings.Description;
			}
			tn.ContextMenuStrip = ProjectContextMenu;
			// The link goes both ways: node.Tag holds the project, and project.Tag holds the node.
			// project_Changed, project_NetworkAdded and projectsManager_ProjectRemoved read
			// project.Tag to reach the node.
			tn.Tag = project;
			tn.ImageKey = tn.SelectedImageKey = "FolderClosed";

			foreach (Network network in project.Networks)
			{
				tn.Nodes.Add(CreateTreeNode(network));
			}

			tn.Expand();
			tn.IsExecuteAction = true;
			// The node is stored on the project only after all network children exist, so a
			// handler that finds it sees a complete subtree.
			project.Tag = tn;
			// subscribe to project events
			project.Changed += project_Changed;
			project.NetworkAdded += project_NetworkAdded;

			return tn;
		}

		/// <summary>
		/// Creates a tree node for a network object.
		/// </summary>
		/// <param name="network"></param>
		/// <returns></returns>
		private ExecuteActionTreeNode CreateTreeNode(Network network)
		{
			ExecuteActionTreeNode tn = new ExecuteActionTreeNode(network.Name);
			// A network without a ParentProject, as with Network.NetworkDefault, uses DefaultName
			// as its node Name. This is the name Initialize searches for when the default network
			// was last selected.
			tn.Name = (network.ParentProject != null) ? network.Name : network.DefaultName;
			if (network.NetworkSettings != null)
			{
				tn.ToolTipText = network.NetworkSettings.Description;
			}
			tn.ContextMenuStrip = NetworkContextMenu;
			tn.Tag = network;
			tn.ImageKey = tn.SelectedImageKey = "Network";

			// Each top-level directory of the network becomes a child node. The switch below only
			// overrides the caption key and sometimes the icon for known folder names.
			foreach (TorsaZoDirectory directory in network.NetworkDirectory.Directories.Values)
			{
				ExecuteActionTreeNode node = CreateTreeNode(directory);

				// A C# string switch is an ordinal, case-sensitive comparison. "records" gets key
				// PrjTabRecordsNodeTxt and image FolderClosedRecord, while "reports" and "logs"
				// change only the caption. Any other name, and "Records", keeps what
				// CreateTreeNode(directory) set.
				switch (directory.DirectoryInfo.Name)
				{
					case "records":
						node.TextItems[0].TranslationKey = "PrjTabRecordsNodeTxt";
						node.ImageKey = node.SelectedImageKey = "FolderClosedRecord";
						break;
					case "reports":
						node.TextItems[0].TranslationKey = "PrjTabReportsNodeTxt";
						break;
					case "logs":
						node.TextItems[0].TranslationKey = "PrjTabLogsNodeTxt";
						break;
					case "snapshots":
						node.TextItems[0].TranslationKey = "PrjTabSnapshotsNodeTxt";
						node.ImageKey = node.SelectedImageKey = "FolderClosedNetStatus";
						break;
					case "scope":
						node.TextItems[0].TranslationKey = "PrjTabOsciloscopesNodeTxt";
						node.ImageKey = node.SelectedImageKey = "FolderClosedOsci";
						break;
					case "trends":
						node.TextItems[0].TranslationKey = "PrjTabTrendsNodeTxt";
						node.ImageKey = node.SelectedImageKey = "FolderClosedTrend";
						break;
					case "cables":
						node.TextItems[0].TranslationKey = "PrjTabCablesNodeTxt";
						node.ImageKey = node.SelectedImageKey = "FolderClosedCable";
						break;
				}

				tn.Nodes.Add(node);
			}

			tn.Expand();
			tn.IsExecuteAction = true;
			// network_Changed, network_Deleted and NetworkUpdateAssignedTool all find this node
			// through network.Tag, so the assignment must come before those events can fire.
			network.Tag = tn; // nice to have

			// subscribe to network events
			network.Deleted += network_Deleted;
			network.Changed += network_Changed;
			network.AssignedToolChanged += network_AssignedToolChanged;

			// The root directory also points at the network node. Its directory-added, deleted and
			// renamed events are routed to the directory_ handlers.
			network.NetworkDirectory.Tag = tn;
			network.NetworkDirectory.DirectoryAdded += directory_DirectoryAdded;
			network.NetworkDirectory.DirectoryDeleted += directory_DirectoryDeleted;
			network.NetworkDirectory.DirectoryRenamed += directory_DirectoryRenamed;

			// This call comes last, when Tag, children and subscriptions are in place. The node is
			// not yet in a TreeView, so no BeginUpdate is issued.
			NetworkUpdateAssignedTool(network);

			return tn;
		}

		#endregion Project Functionalities

		#region Network Action Functionalities

		/// <summary>
		/// Add new network to current project.
		/// </summary>
		private void AddNewNetwork()
		{
			// Nothing happens unless the last clicked node yields a Project.
			Project project = GetLastClickedNodeInfo<Project>();
			if (project != null)
			{
				AddEditNetworkForm form = new AddEditNetworkForm(EditMode.Add);
				// The new Network knows its project from the start but is added only after OK. A
				// cancelled dialog drops it without touching the project.
				form.Network = new Network(project);
				if (form.ShowDialog() == DialogResult.OK) // created network
				{
					try
					{
						project.AddNetwork(form.Network);
						// The selected node, not the last clicked one, is expanded so that the new
						// child shows.
						tvBase.SelectedNode.Expand();
					}
					catch (Exception ex)
					{
						m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
						ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgNetwrkCreateEx);
					}
				}
			}
		}

		/// <summary>
		/// Add a copy of the default network.
		/// </summary>
		private void AddNetworkDefaultCopy()
		{
			Project project = GetLastClickedNodeInfo<Project>();
			if (project != null)
			{
				Network network = new Network(project);
				// The copy's name is built by formatting the default network's name through the
				// translation format. Info and description get fixed translated texts.
				network.Name = Translation.NetwrkNameCopyOfTxtFormat(Network.NetworkDefault.Name);
				network.NetworkSettings.Info = Translation.NetwrkInfoCopyOfTxt;
				network.NetworkSettings.Description = Translation.NetwrkDescriptionCopyOfTxt;
				// The settings change flag is cleared after the three preset values are written,
				// so the dialog opens with the preset texts and the flag false.
				network.NetworkSettings.IsPropertyChanged = false;
				AddEditNetworkForm form = new AddEditNetworkForm(EditMode.AddCopy) { Network = network };
				if (form.ShowDialog() == DialogResult.OK)
				{
					// The default network is passed as the copy source along with the edited
					// target. Unlike AddNewNetwork, there is no try/catch here, so an exception
					// goes to the caller.
					project.AddNetworkCopy(Network.NetworkDefault, network);
					tvBase.SelectedNode.Expand();
				}
			}
		}

		/// <summary>
		/// Edit network properties.
		/// </summary>
		private void EditNetworkProperties()
		{
			Network network = GetLastClickedNodeInfo<Network>();
			if (network != null)
			{
				// The same dialog class handles add, copy and edit, selected by EditMode. In edit
				// mode the dialog works on the live Network object, not on a new one.
				AddEditNetworkForm form = new AddEditNetworkForm(EditMode.Edit);
				form.Network = network;
				if (network == Network.NetworkDefault) form.IsNetworkDefault = true; else form.IsNetworkDefault = false;
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Delete network.
		/// </summary>
		/// <param name="network"></param>
		private void DeleteNetwork(Network network)
		{
			// show message box asking if you want to delete the selected network
			if (network != null && network.CanDelete)
			{
				// Runs only for a non-null network whose CanDelete is true. Documents open from
				// the network are closed before the network is removed from its project.
				string msg = Translation.PrjTabMsgDeleteNetworkTxtFormat(network.Name);
				DialogResult dlgRes = MessageBox.Show(msg, Translation.PrjTabMsgDeleteNetworkCaption,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				if (dlgRes == DialogResult.Yes)
				{
					// A document that fails to close is logged and reported, and the loop moves
					// on. Failed closes do not stop the deletion below.
					foreach (TorsaZoFile file in network.OpenedFiles)
					{
						try
						{
							if (file.DocumentInfo != null && file.DocumentInfo.DocumentControl != null)
								file.DocumentInfo.CloseDocument();
						}
						catch (IOException ex)
						{
							m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
							ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
								Translation.MsgFileDeleteInUseExFormat(file.FileInfo.Name));
							continue;
						}
						catch (Exception ex)
						{
							m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
							ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
								Translation.MsgFileDeleteExFormat(file.FileInfo.Name));
							continue;
						}
					}

					// After confirmation, removal always goes through the parent project. Tree
					// cleanup follows from network_Deleted when the network raises Deleted.
					network.ParentProject.DeleteNetwork(network);
				}
			}
		}

		/// <summary>
		/// Clears the network.
		/// </summary>
		private void ClearNetwork()
		{
			try
			{
				// Clearing is offered only when no tool is connected. The Clear menu item uses the
				// same rule in NetworkContextMenu_Opening.
				Network network = GetLastClickedNodeInfo<Core.Network>();
				if (network != null)
				{
					if (network.ConnectedTool == null)
					{
						// The list is read once, before the dialog, so the files that chose the
						// warning text are the same files closed below.
						List<TorsaZoFile> currentOpenedFiles = network.OpenedFiles;
						string msg = String.Empty;
						if (currentOpenedFiles.Count == 0) msg = Translation.PrjTabMsgClearNetworkTxtFormat(network.Name);
						else msg =
							Translation.PrjTabMsgClearNetworkWithOpenFilesTxtFormat(network.Name);
						DialogResult dlgRes = MessageBox.Show(msg, Translation.PrjTabMsgClearNetworkCaption,
							MessageBoxButtons.YesNo, MessageBoxIcon.Question);

						if (dlgRes == DialogResult.Yes)
						{
							if (currentOpenedFiles.Count != 0)
							{
								foreach (TorsaZoFile file in currentOpenedFiles)
								{
									// Every open document is closed before network.Clear. An
									// exception here skips the Clear and is reported as a clear
									// failure.
									file.DocumentInfo.CloseDocument();
								}
							}

							network.Clear();
						}
					}
				}
			}
			catch (Exception ex)
			{
				m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
				ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgNetwrkClearEx);
			}
		}

		#endregion Network Action Functionalities

		#region Project Action Functionalities

		/// <summary>
		/// Add new project.
		/// </summary>
		public void AddNewProject()
		{
			// The using block disposes the dialog. The Project object is written to disk only
			// after OK.
			using (AddEditProjectForm form = new AddEditProjectForm(EditMode.Add))
			{
				Project project = new Project();
				form.Project = project;

				if (form.ShowDialog() == DialogResult.OK) // created project
				{
					try
					{
						// A failure to create the project on disk is logged and shown as a
						// friendly error. Nothing is added to the tree here.
						ProjectsManager.Instance.CreateProjectOnFileSystem(project);
					}
					catch (Exception ex)
					{
						m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
						ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
							Translation.MsgPrjCreateEx);
					}
				}
			}
		}

		/// <summary>
		/// Open project.
		/// </summary>
		public void OpenProject()
		{
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				// The dialog starts in the projects root. RestoreDirectory makes the dialog put
				// back the process's current directory when it closes.
				ofd.InitialDirectory = TorsaZoConfiguration.ProjectsRootPath;
				ofd.RestoreDirectory = true;
				ofd.Title = Translation.PrjTabOfdOpenProjectTitle;
				ofd.Filter = Translation.PrjTabOfdOpenProjectFilter;
				if (ofd.ShowDialog() == DialogResult.OK)
				{
					ProjectsManager.Instance.OpenExistingProject(ofd.FileName);
				}
			}
		}

		/// <summary>
		/// Restore project.
		/// </summary>
		private void RestoreProject()
		{
			RestoreProjectForm dlg = new RestoreProjectForm();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The restore runs only when the chosen destination folder exists. Otherwise
				// nothing happens and no message is shown.
				System.IO.DirectoryInfo destinatinProjectFolder = new DirectoryInfo(dlg.DestinatinProjectFolder);
				if (destinatinProjectFolder.Exists)
				{
					// The zip path, destination, password and delete-zip choice come from the
					// dialog. A null result is reported with the warning that a project of that
					// name already exists.
					Project project = ProjectsManager.Instance.RestoreProject(dlg.ProjectZipPath,
						dlg.DestinatinProjectFolder, dlg.ZipPassword, dlg.DeleteZipFile);
					if (project == null)
						MessageBox.Show(Translation.PrjTabMsgExistProjectName,
							Translation.PrjTabMsgExistProject,
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Edit project properties.
		/// </summary>
		private void EditProjectProperties()
		{
			Project project = GetLastClickedNodeInfo<Project>();
			if (project != null)
			{
				AddEditProjectForm form = new AddEditProjectForm(EditMode.Edit);
				form.Project = project;
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Close project.
		/// </summary>
		private void CloseProject()
		{
			Project project = GetLastClickedNodeInfo<Core.Project>();
			if (project != null)
			{
				// The translated text is a format string with the project name as its only
				// argument.
				string message = String.Format(Translation.PrjTabMsgCloseProjTxt, project.Name);
				DialogResult dlgRes = MessageBox.Show(message, Translation.PrjTabMsgCloseProjCaption,
					MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				if (dlgRes == DialogResult.Yes)
				{
					// After confirmation, closing is handed to ProjectsManager. The project node
					// leaves the tree through projectsManager_ProjectRemoved if ProjectRemoved is
					// raised.
					ProjectsManager.Instance.CloseProject(project);
				}
			}
		}

		/// <summary>
		/// Delete project.
		/// </summary>
		private void DeleteProject()
		{
			Project project = GetLastClickedNodeInfo<Core.Project>();
			if (project != null)
			{
				// Deletion closes every open document of every network first, then deletes the
				// project on disk.
				string msg = Translation.PrjTabMsgDeleteProjectTxtFormat(project.Name);
				DialogResult dlgRes = MessageBox.Show(msg, Translation.PrjTabMsgDeleteProjectCaption,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dlgRes == DialogResult.Yes)
				{
					try
					{
						// Null Networks or OpenedFiles lists are skipped. A document that fails to
						// close is reported and does not stop the deletion.
						if (project.Networks != null)
						{
							foreach (Network network in project.Networks)
							{
								if (network.OpenedFiles != null)
								{
									foreach (TorsaZoFile file in network.OpenedFiles)
									{
										try
										{
											if (file.DocumentInfo != null && file.DocumentInfo.DocumentControl != null)
												file.DocumentInfo.CloseDocument();
										}
										catch (IOException ex)
										{
											m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
											ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
												Translation.MsgFileDeleteInUseExFormat(file.FileInfo.Name));
											continue;
										}
										catch (Exception ex)
										{
											m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
											ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
												Translation.MsgFileDeleteExFormat(file.FileInfo.Name));
											continue;
										}
									}
								}
							}
						}

						// Any exception from here or from the loops above is reported with the
						// project name.
						ProjectsManager.Instance.DeleteProjectOnFileSystem(project);
					}
					catch (Exception ex)
					{
						m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
						ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
							Translation.PrjTabMsgDeleteProjExFormat(project.Name));
					}
				}
			}
		}

		/// <summary>
		/// Add/Edit test location.
		/// </summary>
		private void AddEditTestLocation()
		{
			try
			{
				Network network = GetLastClickedNodeInfo<Core.Network>();
				if (network != null)
				{
					// The using block disposes the test-location dialog. Exceptions are only
					// logged and not shown to the user.
					using (TestLocationForm testLocationForm = new TestLocationForm())
					{
						testLocationForm.InitializeNetworkEditMode(network);
						testLocationForm.ShowDialog();
					}
				}
			}
			catch (Exception ex)
			{
				m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
			}
		}

		/// <summary>
		/// Archive project.
		/// </summary>
		private void ArchiveProject()
		{
			Project project = GetLastClickedNodeInfo<Project>();
			if (project != null)
			{
				// The archive dialog receives the project in its constructor and does its work on
				// its own.
				ArchiveProjectForm archiveProjectForm = new ArchiveProjectForm(project);
				archiveProjectForm.ShowDialog();
			}
		}

		#endregion Project Action Functionalities

		/// <summary>
		/// Returns the project toolstrip
		/// </summary>
		public ToolStrip ProjectToolbar
		{
			get
			{
				// This strip is hidden in its own pane. Its buttons carry MergeAction.Replace,
				// which applies when ToolStripManager merges the strip into another one.
				return tsProjectToolbar;
			}
		}

		/// <summary>
		/// Returns the main menu strip.
		/// </summary>
		public MenuStrip MenuStrip
		{
			get
			{
				// This menu strip is hidden. Its File item uses MergeAction.MatchOnly and its
				// Project items use Replace, for merging into another menu strip.
				return msProjectTab;
			}
		}

		#region Translation & VisualDesign

		/// <summary>
		/// Translate the form's controls.
		/// </summary>
		public override void Translate()
		{
			// Initialize calls this before it restores the selection, so node captions are
			// translated before anything is selected.
			base.Translate();
			// translate form title
			Text = Translation.PrjTabCaption;

			// translate tree nodes
			tvBase.BeginUpdate();
			// Only the two root nodes are passed, inside BeginUpdate/EndUpdate, so the tree
			// repaints once after all captions change.
			MainController.Translate(m_defaultNetworkTreeNode);
			MainController.Translate(m_projectsTreeNode);
			tvBase.EndUpdate();

			// translate menu items File\Project
			tsMenuItemFile.Text = Translation.MainMnuFileTxt;
			tsMenuItemProject.Text = Translation.MainMnuProjectTxt;
			tsMenuItemProjectNewProject.Text = Translation.MainMnuProjectNewProjectTxt;
			tsMenuItemProjectOpenProject.Text = Translation.MainMnuProjectOpenProjectTxt;
			tsMenuItemProjectCloseProject.Text = Translation.MainMnuProjectCloseProjectTxt;
			tsMenuItemProjectDeleteProject.Text = Translation.MainMnuProjectDeleteProjectTxt;
			tsMenuItemProjectAchiveProject.Text = Translation.MainMnuProjectArchiveProjectTxt;
			tsMenuItemProjectNewNetwork.Text = Translation.MainMnuProjectNewNetworkTxt;

			// translate tooltips menu items File\Project
			tsMenuItemProject.ToolTipText = Translation.MainMnuProjectTlt;
			tsMenuItemProjectNewProject.ToolTipText = Translation.MainMnuProjectNewProjectTlt;
			tsMenuItemProjectOpenProject.ToolTipText = Translation.MainMnuProjectOpenProjectTlt;
			tsMenuItemProjectCloseProject.ToolTipText = Translation.MainMnuProjectCloseProjectTlt;
			tsMenuItemProjectDeleteProject.ToolTipText = Translation.MainMnuProjectDeleteProjectTlt;
			tsMenuItemProjectAchiveProject.ToolTipText = Translation.MainMnuProjectArchiveProjectTlt;
			tsMenuItemProjectNewNetwork.ToolTipText = Translation.MainMnuProjectNewNetworkTlt;

			// translate project toolstrip buttons
			tsBtnNewProject.Image = Images.NewProject;
			// The toolbar images are set again here along with their tooltips.
			tsBtnOpenExisitngProject.Image = Images.OpenProject;
			tsBtnNewProject.ToolTipText = Translation.MainToolbarNewProjectTlt;
			tsBtnOpenExisitngProject.ToolTipText = Translation.MainToolbarOpenExisitngProjectTlt;
		}

		/// <summary>
		/// Translate the context menus.
		/// </summary>
		protected override void TranslateContextMenus()
		{
			// This sets the texts of all three context menus: the projects root menu, the
			// per-project menu and the per-network menu.
			base.TranslateContextMenus();

			// cMenuProjects
			tsProjectsAddNewProject.Text = Translation.PrjTabContexAddProjectTxt;
			tsProjectsAddNewProject.ToolTipText = Translation.PrjTabContexAddProjectTlt;
			tsProjectsPrjTabOfdOpenProjectTitle.Text = Translation.PrjTabContexOpenProjectTxt;
			tsProjectsPrjTabOfdOpenProjectTitle.ToolTipText = Translation.PrjTabContexOpenProjectTlt;
			tsProjectsRestoreProject.Text = Translation.PrjTabContexRestoreProjectTxt;
			tsProjectsRestoreProject.ToolTipText = Translation.PrjTabContexRestoreProjectTlt;
			tsProjectsExpandFull.Text = Translation.PrjTabContextExpandFullTxt;
			tsProjectsExpandFull.ToolTipText = Translation.PrjTabContextExpandFullTlt;
			tsProjectsCollapseFull.Text = Translation.PrjTabContextCollapseFullTxt;
			tsProjectsCollapseFull.ToolTipText = Translation.PrjTabContextCollapseFullTlt;

			// cMenuProject
			tsProjectEditProject.Text = Translation.PrjTabContexEditProjectTxt;
			tsProjectEditProject.ToolTipText = Translation.PrjTabContexEditProjectTlt;
			tsProjectCloseProject.Text = Translation.PrjTabContexCloseProjectTxt;
			tsProjectCloseProject.ToolTipText = Translation.PrjTabContexCloseProjectTxt;
			tsProjectDeleteProject.Text = Translation.PrjTabContexDeleteProjectTxt;
			tsProjectDeleteProject.ToolTipText = Translation.PrjTabContexDeleteProjectTlt;
			tsProjectArchiveProject.Text = Translation.PrjTabContexArchiveProjectTxt;
			tsProjectArchiveProject.ToolTipText = Translation.PrjTabContexArchiveProjectTlt;
			tsProjectAddNetwork.Text = Translation.PrjTabContexAddNetworkTxt;
			tsProjectAddNetwork.ToolTipText = Translation.PrjTabContexAddNetworkTlt;
			tsProjectAddDefaultNetworkCopy.Text = Translation.PrjTabContexAddNetworkDefaultCopyTxt;
			tsProjectAddDefaultNetworkCopy.ToolTipText = Translation.PrjTabContexAddNetworkDefaultCopyTlt;
			tsProjectExpandFull.Text = Translation.PrjTabContextExpandFullTxt;
			tsProjectExpandFull.ToolTipText = Translation.PrjTabContextExpandFullTlt;
			tsProjectCollapseFull.Text = Translation.PrjTabContextCollapseFullTxt;
			tsProjectCollapseFull.ToolTipText = Translation.PrjTabContextCollapseFullTlt;

			// cMenuNetwork
			tsNetworkInfoDownload.Text = Translation.PrjTabContexNetwkDownloadTxt;
			tsNetworkInfoDownload.ToolTipText = Translation.PrjTabContexNetwkDownloadTlt;
			tsNetworkStartMeasurement.Text = Translation.PrjTabContexNetwkStartMeasurementTxt;
			tsNetworkStartMeasurement.ToolTipText = Translation.PrjTabContexNetwkStartMeasurementTlt;
			tsNetworkStopMeasurement.Text = Translation.PrjTabContexNetwkStopMeasurementTxt;
			tsNetworkStopMeasurement.ToolTipText = Translation.PrjTabContexNetwkStopMeasurementTlt;
			tsNetworkSwitchMeasurement.Text = Translation.PrjTabContexNetwkSwitchMeasurementTxt;
			tsNetworkSwitchMeasurement.ToolTipText = Translation.PrjTabContexNetwkSwitchMeasurementTlt;
			// The baud-rate item uses the same translation for its text and its tooltip.
			tsNetworkBaudrate.Text = Translation.BaudrateMenuItem;
			tsNetworkBaudrate.ToolTipText = Translation.BaudrateMenuItem;
			tsNetworkEditNetwork.Text = Translation.PrjTabContexEditNetworkTxt;
			tsNetworkEditNetwork.ToolTipText = Translation.PrjTabContexEditNetworkTlt;
			tsNetworkClear.Text = Translation.PrjTabContexClearNetworkTxt;
			tsNetworkClear.ToolTipText = Translation.PrjTabContexClearNetworkTlt;
			tsNetworkDeleteNetwork.Text = Translation.PrjTabContexDeleteNetworkTxt;
			tsNetworkDeleteNetwork.ToolTipText = Translation.PrjTabContexDeleteNetworkTlt;
			tsNetworkEditStructure.Text = Translation.PrjTabContexEditNetworkStructTxt;
			tsNetworkEditStructure.ToolTipText = Translation.PrjTabContexEditNetworkStructTlt;
			tsNetworkPrintReports.Text = Translation.PrjTabContexPrintReportsTxt;
			tsNetworkPrintReports.ToolTipText = Translation.PrjTabContexPrintReportsTlt;
			tsNetworkExpandFull.Text = Translation.PrjTabContextExpandFullTxt;
			tsNetworkExpandFull.ToolTipText = Translation.PrjTabContextExpandFullTlt;
			tsNetworkCollapseFull.Text = Translation.PrjTabContextCollapseFullTxt;
			tsNetworkCollapseFull.ToolTipText = Translation.PrjTabContextCollapseFullTlt;
		}

		/// <summary>
		/// Applies the Standard Mode to the form.
		/// </summary>
		public override void ApplyStandardMode()
		{
			// nothing to do...
		}

		/// <summary>
		/// Applies the Expert Mode to the form.
		/// </summary>
		public override void ApplyExpertMode()
		{
			// nothing to do...
		}

		#endregion Translation & VisualDesign

		#region Event handlers

		#region Handling project events

		/// <summary>
		/// Handle project object changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void project_Changed(object sender, EventArgs e)
		{
			// Ignores senders that are not a Project or that have no node in Tag. The project name
			// becomes the caption key and the shown text, so renaming "Plant A" to "Plant B"
			// updates both to "Plant B".
			Project project = sender as Project;
			if (project != null)
			{
				ExecuteActionTreeNode node = project.Tag as ExecuteActionTreeNode;
				if (node != null)
				{
					node.TextItems[0].TranslationKey = project.Name;
					tvBase.SetNodeText(node, project.Name);
					tvBase.SetNodeToolTipText(node, project.ProjectSettings.Description);
				}
			}
		}

		/// <summary>
		/// A new network has been added to the current project.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void project_NetworkAdded(object sender, EventArgs<Network> e)
		{
			// Builds the new network's subtree, translates it, then attaches it under the
			// project's node through tvBase.AddNode.
			Project project = sender as Project;
			if (project != null)
			{
				ExecuteActionTreeNode node = project.Tag as ExecuteActionTreeNode;
				if (node != null)
				{
					ExecuteActionTreeNode network = CreateTreeNode(e.Object);
					MainController.Translate(network);
					tvBase.AddNode(node, network);
				}
			}
		}

		#endregion Handling project events

		#region Handling ProjectsManager events

		private void projectsManager_ProjectAdded(object sender, EventArgs<Project> e)
		{
			// The new project's node is translated before it is added under the projects root. It
			// is then scrolled into view and selected.
			ExecuteActionTreeNode tn = CreateTreeNode(e.Object);
			MainController.Translate(tn);
			tvBase.AddNode(m_projectsTreeNode, tn);
			tn.EnsureVisible();
			tvBase.SelectedNode = tn;
		}

		private void projectsManager_ProjectRemoved(object sender, EventArgs<Project> e)
		{
			// Events with no project, or a project without a node in Tag, are ignored.
			if (e.Object != null)
			{
				ExecuteActionTreeNode tn = e.Object.Tag as ExecuteActionTreeNode;
				if (tn != null)
				{
					tvBase.RemoveNode(tn);
				}
			}
		}

		#endregion Handling ProjectsManager events

		#region Handling network events

		/// <summary>
		/// Handle network object changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void network_Changed(object sender, EventArgs e)
		{
			// Only the caption key and text are refreshed through UpdateText. The tooltip
			// description is not updated here.
			Network network = sender as Network;
			if (network != null)
			{
				ExecuteActionTreeNode node = network.Tag as ExecuteActionTreeNode;
				if (node != null)
				{
					node.TextItems[0].TranslationKey = network.Name;
					node.UpdateText();
				}
			}
		}

		/// <summary>
		/// A network has been deleted
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void network_Deleted(object sender, EventArgs e)
		{
			// The node is found through network.Tag and removed from tvBase. Its children go with
			// it.
			Network network = sender as Network;
			if (network != null)
			{
				ExecuteActionTreeNode node = network.Tag as ExecuteActionTreeNode;
				if (node != null)
				{
					tvBase.RemoveNode(node);
				}
			}
		}

		/// <summary>
		/// A network's assigned tool changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void network_AssignedToolChanged(object sender, EventArgs<Tool> e)
		{
			// The event's Tool argument is not used. The network's current ConnectedTool is read
			// instead.
			Network network = sender as Network;
			if (network != null)
			{
				NetworkUpdateAssignedTool(network);
			}
		}

		/// <summary>
		/// Update reference to assigned tool
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void networkDeviceDescriptor_DeviceStateChanged(object sender, EventArgs e)
		{
			// Maps the descriptor's serial number back to a tool and refreshes the network that
			// tool is assigned to. Tools with no assigned network are ignored.
			DeviceDescriptor descriptor = sender as DeviceDescriptor;
			if (descriptor != null)
			{
				Tool tool = ToolsManager.Instance.GetTool(descriptor.SerialDeviceNumber);
				if (tool != null)
				{
					if (tool.AssignedNetwork != null)
					{
						NetworkUpdateAssignedTool(tool.AssignedNetwork);
					}
				}
			}
		}

		/// <summary>
		/// Update network treenode display
		/// </summary>
		/// <param name="network"></param>
		private delegate void NetworkUpdateAssignedToolCallback(Network network);
		/// <summary>
		/// Shows whether a tool is connected to the network and keeps exactly one
		/// DeviceStateChanged subscription, on the currently connected tool. A null network is
		/// ignored.
		/// </summary>
		private void NetworkUpdateAssignedTool(Network network)
		{
			if (network == null)
			{
				return;
			}
			// Device events may arrive off the UI thread. The method then calls itself again
			// synchronously on this control's thread through Invoke.
			if (tvBase.InvokeRequired)
			{
				NetworkUpdateAssignedToolCallback d = new NetworkUpdateAssignedToolCallback(NetworkUpdateAssignedTool);
				Invoke(d, new object[] { network });
			}
			else
			{
				// The handler is removed from the previously connected tool, so state changes of a
				// tool that has been unplugged or switched away no longer refresh this network.
				if (network.OldConnectedTool != null)
				{
					network.OldConnectedTool.DeviceDescriptor.DeviceStateChanged -= networkDeviceDescriptor_DeviceStateChanged;
				}
				if (network.ConnectedTool != null)
				{
					// Removing before adding keeps a single subscription, even when this runs
					// repeatedly for the same tool.
					network.ConnectedTool.DeviceDescriptor.DeviceStateChanged -= networkDeviceDescriptor_DeviceStateChanged;
					network.ConnectedTool.DeviceDescriptor.DeviceStateChanged += networkDeviceDescriptor_DeviceStateChanged;
				}

				ExecuteActionTreeNode node = network.Tag as ExecuteActionTreeNode;
				if (node != null)
				{
					// tvBase.BeginUpdate is issued only when the node is in a tree. The matching
					// EndUpdate below uses the same check.
					if (node.TreeView != null)
					{
						tvBase.BeginUpdate();
					}

					DeviceState state = DeviceState.ToolStateNone;
					// Connected means that the ToolStateConnected bit is set in the DeviceState
					// flags. Then item 0 holds the name, item 1 the state (italic) and item 2 the
					// device type name (bold italic), created on first use.
					if (network.ConnectedTool != null && (network.ConnectedTool.DeviceDescriptor.DeviceState & DeviceState.ToolStateConnected) == DeviceState.ToolStateConnected)
					{
						state = network.ConnectedTool.DeviceDescriptor.DeviceState;
						if (node.TextItems.Length < 2)
						{
							node.AddTextItem(new TextItem(string.Empty, FontStyle.Italic));
						}
						if (node.TextItems.Length < 3)
						{
							node.AddTextItem(new TextItem(string.Empty, FontStyle.Bold | FontStyle.Italic));
						}
						node.TextItems[1].TranslationKey = state.ToString();
						node.TextItems[2].TranslationKey = TorsaZoConfiguration.GetDeviceIdTypeName(network.ConnectedTool.DeviceDescriptor.DeviceId);
						node.EnsureVisible();
					}
					else
					{
						// When not connected, every text item after the first is removed. A node
						// that had three items drops items 1 and 2 and keeps only the name.
						while (node.TextItems.Length > 1)
						{
							node.RemoveTextItemAt(1);
						}
					}
					// Translation runs after the text items change, so the new keys are resolved.
					// The icon color is set from state, which stays ToolStateNone when no tool is
					// connected.
					MainController.Translate(node);
					ToolsController.UpdateToolNodeImageColor(node, state);

					if (node.TreeView != null)
					{
						tvBase.EndUpdate();
					}
				}
			}
		}

		#endregion Handling network events

		#region Menu actions

		/// <summary>
		/// Handle context menu opening
		/// 1. Make sure last right clicked position exists (else cancel)
		/// 2. Update menu enabled/disabled items
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void NetworkContextMenu_Opening(object sender, CancelEventArgs e)
		{
			// The menu is cancelled unless the last clicked node yields a Network. Otherwise each
			// item's state is recomputed from that network every time the menu opens.
			Network network = GetLastClickedNodeInfo<Network>();
			if (network != null)
			{
				// The download item's visibility follows CanStartDownload, but it is enabled only
				// while a measurement could start.
				tsNetworkInfoDownload.Visible = network.CanStartDownload;
				tsNetworkInfoDownload.Enabled = network.CanStartMeasurement;
				// The test-location editor is available with no tool attached, or while a
				// measurement could be started.
				tsNetworkEditStructure.Enabled = network.ConnectedTool == null || network.CanStartMeasurement;
				tsNetworkDeleteNetwork.Enabled = network.CanDelete;
				tsNetworkStartMeasurement.Enabled = network.CanStartMeasurement;
				tsNetworkSwitchMeasurement.Enabled = network.CanSwitchMeasurement;
				tsNetworkBaudrate.Enabled = network.CanChangeBaudrate;
				// Clear is enabled exactly when no tool is connected, matching the check inside
				// ClearNetwork.
				tsNetworkClear.Enabled = (network.ConnectedTool == null);
				// The Print Reports submenu is rebuilt for this network on each opening.
				CreatePrintReportsMenuItems(tsNetworkPrintReports, network);
				// Collapse Full is enabled only when the network definition records the network as
				// expanded.
				tsNetworkCollapseFull.Enabled = network.NetworkDefinition.Expanded;
			}
			else e.Cancel = true;
		}

		/// <summary>
		/// Add new project from context menu
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsProjectsAddNewProject_Click(object sender, EventArgs e)
		{
			AddNewProject();
		}

		/// <summary>
		/// Open existing project.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsProjectsPrjTabOfdOpenProjectTitle_Click(object sender, EventArgs e)
		{
			OpenProject();
		}

		/// <summary>
		/// Handles Expand full click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsProjectsExpandFull_Click(object sender, EventArgs e)
		{
			// ExpandAll opens the last clicked node and all of its descendants. Nothing happens if
			// no node was clicked.
			if (m_lastClickedNode != null)
			{
				m_lastClickedNode.ExpandAll();
			}
		}

		/// <summary>
		/// Handles Collapse full click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsProjectsCollapseFull_Click(object sender, EventArgs e)
		{
			if (m_lastClickedNode != null)
			{
				m_lastClickedNode.Collapse();
			}
		}

		private void tsProjectContextAddNetwork_Click(object sender, EventArgs e)
		{
			AddNewNetwork();
		}

		private void tsProjectContextAddNetworkDefaultCopy_Click(object sender, EventArgs e)
		{
			AddNetworkDefaultCopy();
		}

		private void tsProjectContextEditProjectPoperties_Click(object sender, EventArgs e)
		{
			EditProjectProperties();
		}

		private void tsProjectContextCloseProject_Click(object sender, EventArgs e)
		{
			CloseProject();
		}

		private void tsProjectContextDeleteProject_Click(object sender, EventArgs e)
		{
			DeleteProject();
		}

		/// <summary>
		/// The Add/Edit test location item opens the test-location editor for the last clicked
		/// network.
		/// </summary>
		private void tsNetworkEditStructure_Click(object sender, EventArgs e)
		{
			AddEditTestLocation();
		}

		private void tsProjectArchiveProject_Click(object sender, EventArgs e)
		{
			ArchiveProject();
		}

		private void tsProjectContextRestoreProject_Click(object sender, EventArgs e)
		{
			RestoreProject();
		}

		/// <summary>
		/// Handles Expand full click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsProjectExpandFull_Click(object sender, EventArgs e)
		{
			if (m_lastClickedNode != null)
			{
				m_lastClickedNode.ExpandAll();
			}
		}

		/// <summary>
		/// Handles Collapse full click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsProjectCollapseFull_Click(object sender, EventArgs e)
		{
			if (m_lastClickedNode != null)
			{
				m_lastClickedNode.Collapse();
			}
		}

		/// <summary>
		/// Delete command called from network context menu
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsNetworkContextDeleteNetwork_Click(object sender, EventArgs e)
		{
			// A null network passes straight through, and DeleteNetwork ignores it.
			Network network = GetLastClickedNodeInfo<Network>();
			DeleteNetwork(network);
		}

		/// <summary>
		/// Add sub folder to current network
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsNetworkAddFolder_Click(object sender, EventArgs e)
		{
			CreateSubDirectory();
		}

		/// <summary>
		/// Handles Expand full click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsNetworkExpandFull_Click(object sender, EventArgs e)
		{
			if (m_lastClickedNode != null)
			{
				m_lastClickedNode.ExpandAll();
			}
		}

		/// <summary>
		/// Handles Collapse full click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsNetworkCollapseFull_Click(object sender, EventArgs e)
		{
			if (m_lastClickedNode != null)
			{
				m_lastClickedNode.Collapse();
			}
		}

		/// <summary>
		/// Delete file from network
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsFileMenuDeleteFile_Click(object sender, EventArgs e)
		{
			DeleteFile();
		}

		/// <summary>
		/// Edit network properties from context menu
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsNetworkContextEditNetworkProperties_Click(object sender, EventArgs e)
		{
			EditNetworkProperties();
		}

		/// <summary>
		/// Clear current network from context menu
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsNetworkContextClear_Click(object sender, EventArgs e)
		{
			ClearNetwork();
		}

		private void tsFolderAddFolder_Click(object sender, EventArgs e)
		{
			CreateSubDirectory();
		}

		private void tsFolderMenuDeleteFolder_Click(object sender, EventArgs e)
		{
			DeleteDirectory();
		}

		private void tsMenuItemFileProjectNewProject_Click(object sender, EventArgs e)
		{
			// The action runs only while the item has an owner item. Inside the Project drop-down,
			// that owner is tsMenuItemProject.
			if (tsMenuItemProjectNewProject.OwnerItem != null)
				AddNewProject();
		}

		private void tsMenuItemFileProjectOpenProject_Click(object sender, EventArgs e)
		{
			if (tsMenuItemProjectOpenProject.OwnerItem != null)
				OpenProject();
		}

		/// <summary>
		/// Close, delete and archive have no owner check. They rely on the last clicked node being
		/// a project.
		/// </summary>
		private void tsMenuItemFileProjectCloseProject_Click(object sender, EventArgs e)
		{
			CloseProject();
		}

		private void tsMenuItemFileProjectDeleteProject_Click(object sender, EventArgs e)
		{
			DeleteProject();
		}

		private void tsMenuItemFileProjectAchiveProject_Click(object sender, EventArgs e)
		{
			ArchiveProject();
		}

		private void tsMenuItemFileProjectNewNetwork_Click(object sender, EventArgs e)
		{
			if (tsMenuItemProjectNewNetwork.OwnerItem != null)
				AddNewNetwork();
		}

		private void tsBtnNewProject_Click(object sender, EventArgs e)
		{
			AddNewProject();
		}

		private void tsBtnOpenExistingProject_Click(object sender, EventArgs e)
		{
			OpenProject();
		}

		#endregion Menu actions

		#region Element Drag & Drop Actions

		/// <summary>
		/// Hidden or left auto-hide marks the explorer as hidden, and DockLeft marks it visible.
		/// Any other dock state, such as floating, leaves the stored flag unchanged.
		/// </summary>
		private void ProjectTreeViewDockContent_DockStateChanged(object sender, EventArgs e)
		{
			if (DockState == WeifenLuo.WinFormsUI.Docking.DockState.Hidden ||
					DockState == WeifenLuo.WinFormsUI.Docking.DockState.DockLeftAutoHide)
			{
				Definitions.RecentData.Instance.IsToolExplorerHidden = true;
			}
			else if (DockState == WeifenLuo.WinFormsUI.Docking.DockState.DockLeft)
			{
				Definitions.RecentData.Instance.IsToolExplorerHidden = false;
			}
		}

		private void tsNetworkBaudrate_Click(object sender, EventArgs e)
		{
			// The baud-rate change works on the selected node's network, not the last clicked one.
			NetworkSetBaudrate();
		}

		#endregion Element Drag & Drop Actions

		#region MAIN TOOLBAR ACTIONS

		private void tvBase_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
		}

		private void tvBase_NodeSelected(object sender, EventArgs e)
		{
			// Stores a key for the selected node that Initialize can find again after a restart. A
			// sender that is not an ExecuteActionTreeView is ignored.
			ExecuteActionTreeView tree = sender as ExecuteActionTreeView;
			if (tree != null)
			{
				// No selection, or a node without a Tag such as the projects root, is stored as
				// "projects". That is the root node's Name.
				if (tree.SelectedNode == null || tree.SelectedNode.Tag == null)
				{
					Definitions.RecentData.Instance.LastProjectTabSelectedNode = "projects";
				}
				else
				{
					if (tree.SelectedNode.Tag is Project)
					{
						// A project is stored by name alone. Initialize finds it directly by node
						// Name, since project nodes are not matched by the path search.
						Definitions.RecentData.Instance.LastProjectTabSelectedNode = ((Project)tree.SelectedNode.Tag).Name;
					}
					else if (tree.SelectedNode.Tag is Network)
					{
						var network = (Network)tree.SelectedNode.Tag;
						// The data root and a backslash are stripped, as NetworkPath keeps its
						// case. The part left over, for example "proj\\net1", is what
						// Initialize searches with.
						Definitions.RecentData.Instance.LastProjectTabSelectedNode =
							network.NetworkPath.Replace((TorsaZoConfiguration.DataRootPath + "\\"), "");
					}
					else if (tree.SelectedNode.Tag is TorsaZoDirectory)
					{
						// Here only the data root is removed and the leading backslash is kept.
						// With root R, "R\\proj\\net1\\records" becomes "\\proj\\net1\\records",
						// and Initialize searches for "records", then checks that the full path
						// contains the stored value.
						var directory = (TorsaZoDirectory)tree.SelectedNode.Tag;
						Definitions.RecentData.Instance.LastProjectTabSelectedNode =
							directory.DirectoryInfo.FullName.Replace(TorsaZoConfiguration.DataRootPath, "");
					}
					else if (tree.SelectedNode.Tag is TorsaZoFile)
					{
						var file = (TorsaZoFile)tree.SelectedNode.Tag;
						// Files use the same stripping as directories. The last segment is the
						// file name that Initialize passes to Find.
						Definitions.RecentData.Instance.LastProjectTabSelectedNode =
							file.FileInfo.FullName.Replace(TorsaZoConfiguration.DataRootPath, "");
					}
				}
			}
		}

		private void PersistLastScrollPosition()
		{
			// Called from Dispose, so the position is saved when the pane is disposed.
			Definitions.RecentData.Instance.LastProjectTabScrollPosition = tvBase.LastScrollPosition;
		}

		/// <summary>
		/// Clear the current network.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsBtnClearNetwork_Click(object sender, EventArgs e)
		{
			ClearNetwork();
		}

		private void tsNetworkInfoDownload_Click(object sender, EventArgs e)
		{
			NetworkInfoDownload(GetLastClickedNodeInfo<Core.Network>());
		}
		private void tsNetworkStartMeasurement_Click(object sender, EventArgs e)
		{
			NetworkStartMeasurement(GetLastClickedNodeInfo<Core.Network>());
		}
		private void tsNetworkStopMeasurement_Click(object sender, EventArgs e)
		{
			NetworkStopMeasurement(GetLastClickedNodeInfo<Core.Network>());
		}
		private void tsNetworkSwitchMeasurement_Click(object sender, EventArgs e)
		{
			NetworkSwitchMeasurement(GetLastClickedNodeInfo<Core.Network>());
		}

		#endregion MAIN TOOLBAR ACTIONS

		#region Network Action Functionalities

		/// <summary>
		/// After each selection, the Project menu items are enabled or disabled and
		/// ProjectsManager.CurrentNetwork is recomputed from scratch.
		/// </summary>
		protected override void OnTvBaseAfterSelect()
		{
			base.OnTvBaseAfterSelect();
			Project projectInfo = tvBase.GetSelectedNodeInfo<Project>();
			Network networkInfo = tvBase.GetSelectedNodeInfo<Network>();

			tsMenuItemProjectNewProject.Enabled = true;
			tsMenuItemProjectOpenProject.Enabled = true;

			// CurrentNetwork is cleared first, so a project node, the root, or a network without a
			// connected tool leaves it null.
			ProjectsManager.Instance.CurrentNetwork = null;

			if (projectInfo != null)
			{
				tsMenuItemProjectCloseProject.Enabled = true;
				tsMenuItemProjectDeleteProject.Enabled = true;
				tsMenuItemProjectAchiveProject.Enabled = true;
				tsMenuItemProjectNewNetwork.Enabled = true;
			}
			else if (networkInfo != null)
			{
				tsMenuItemProjectCloseProject.Enabled = false;
				tsMenuItemProjectDeleteProject.Enabled = false;
				tsMenuItemProjectAchiveProject.Enabled = false;
				tsMenuItemProjectNewNetwork.Enabled = false;

				// A selected network becomes current only while a tool is connected to it.
				if (networkInfo.ConnectedTool != null)
				{
					ProjectsManager.Instance.CurrentNetwork = networkInfo;
				}
			}
			else
			{
				// The details panel is collapsed when the selection is neither a project nor a
				// network.
				spltContProjects.Panel2Collapsed = true;
				tsMenuItemProjectCloseProject.Enabled = false;
				tsMenuItemProjectDeleteProject.Enabled = false;
				tsMenuItemProjectAchiveProject.Enabled = false;
				tsMenuItemProjectNewNetwork.Enabled = false;
			}

			if (tvBase.SelectedNode != null)
			{
				tvBase.SelectedNode.EnsureVisible();
			}

			// For directory and file nodes, the walk climbs parents until it reaches a node tagged
			// exactly with Network. A file under "records" climbs file, then records, then
			// network, and that network becomes current whether or not a tool is connected.
			if (projectInfo == null && networkInfo == null)
			{
				if (tvBase.SelectedNode.Tag != null)
				{
					TreeNode node = tvBase.SelectedNode;
					// The walk also stops at an untagged node or at a node with no parent. In that
					// case the cast below yields null.
					while (node.Tag != null && node.Tag.GetType() != typeof(Network))
					{
						if (node.Parent == null)
							break;
						node = node.Parent;
					}

					Network network = node.Tag as Network;
					ProjectsManager.Instance.CurrentNetwork = network;
				}
			}
		}

		protected override void OnTvBaseBeforeExecuteAction()
		{
			base.OnTvBaseBeforeExecuteAction();

			// The default action depends on the node: the projects root adds a project, a project
			// opens its properties, and a network starts a measurement if it can, otherwise
			// switches one.
			if (m_lastClickedNode == m_projectsTreeNode)
			{
				AddNewProject();
			}
			else if (CurrentTreeInformation is Project)
			{
				EditProjectProperties();
			}
			else if (CurrentTreeInformation is Network)
			{
				// A network that can neither start nor switch a measurement gets no action.
				Network network = CurrentTreeInformation as Network;
				if (network != null && network.CanStartMeasurement)
				{
					NetworkStartMeasurement(network);
				}
				else if (network != null && network.CanSwitchMeasurement)
				{
					NetworkSwitchMeasurement(network);
				}
			}
		}

		protected override void OnKeyDownTvBase()
		{
			base.OnKeyDownTvBase();
			// The key action never applies to the projects root itself.
			if (tvBase.SelectedNode == m_projectsTreeNode)
			{
				return;
			}

			// delete project
			Project projectInfo = tvBase.GetSelectedNodeInfo<Project>();
			// A selected project goes through DeleteProject's confirmation, and a selected network
			// through DeleteNetwork's confirmation and CanDelete check.
			if (projectInfo != null)
			{
				DeleteProject();
			}
			else
			{
				// delete network
				Network networkInfo = tvBase.GetSelectedNodeInfo<Network>();
				if (networkInfo != null)
				{
					DeleteNetwork(networkInfo);
				}
			}
		}

		private void NetworkInfoDownload(Network network)
		{
			if (network != null)
			{
				// Pending window messages are processed before the wait cursor is shown, so the
				// menu that started the action can close and repaint.
				if (Application.MessageLoop)
				{
					Application.DoEvents();
				}
				Cursor.Current = Cursors.WaitCursor;
				// The download goes to ToolsManager's selected tool. With no selected tool, only
				// the cursor changes.
				Tool tool = ToolsManager.Instance.SelectedTool;
				if (tool != null)
				{
					tool.LoadNetworkToDevice(network);
				}
				Cursor.Current = Cursors.Default;
			}
		}

		private void NetworkStartMeasurement(Network network)
		{
			if (network != null)
			{
				// maintenance of GUI before loading network onto tool
				if (Application.MessageLoop)
				{
					Application.DoEvents();
				}
				Tool tool = ToolsManager.Instance.SelectedTool;
				if (tool != null)
				{
					NetworkConnectTool(network, tool);
				}
			}
		}

		private void NetworkStopMeasurement(Network network)
		{
			if (network != null && network.ConnectedTool != null)
			{
				MainController.DisconnectTool(network.ConnectedTool);
			}
		}

		private void NetworkSwitchMeasurement(Network network)
		{
			if (network != null)
			{
				// maintenance of GUI before loading network onto tool
				if (Application.MessageLoop)
				{
					Application.DoEvents();
				}
				// With exactly one device, its tool is used directly. With none or several, the
				// assignment dialog lets the user choose.
				List<DeviceDescriptor> availableDevices = ToolsManager.Instance.GetDeviceDescriptors();
                Tool tool = null;

				if (availableDevices.Count == 1)
				{
                    tool = ToolsManager.Instance.GetTool(availableDevices[0].SerialDeviceNumber);
				}
				else
				{
					// A cancelled dialog returns null, and NetworkConnectTool then does nothing.
					tool = NetworkSelectTool(network);
				}
				NetworkConnectTool(network, tool);
			}
		}
		private void NetworkSetBaudrate()
		{
			// Unlike the other network actions, this uses the tree's selected node, not the last
			// clicked one.
			Network network = tvBase.GetSelectedNodeInfo<Network>();
			if (network != null)
			{
				network.ChangeBaudrate();
			}
		}

		private Tool NetworkSelectTool(Network network)
		{
			// Returns the tool picked in the dialog on OK, otherwise null.
			SimpleToolAssignmentForm simpleToolAssignmentForm = new SimpleToolAssignmentForm();
			simpleToolAssignmentForm.Network = network;
			if (simpleToolAssignmentForm.ShowDialog() == DialogResult.OK)
			{
				return simpleToolAssignmentForm.Tool;
			}

			return null;
		}

		private void NetworkConnectTool(Network network, Tool tool)
		{
			if (tool != null)
			{
				// Nothing more happens when the connection is refused or the tool is null.
				if (MainController.ConnectTool(tool, network))
				{
					// maintenance of GUI before loading viewers
					if (Application.MessageLoop)
					{
						Application.DoEvents();
					}

					// The channel types chosen on the start page are read after the connection is
					// made. They decide which viewers are opened.
					Definitions.DEVICE_CHANNEL_TYPE[] channels =
						TorsaZo.Controls.StartPageViewerControl.Instance.MultipleSelectedChannelTypes(tool);

					// On success, the network is recorded as the last one used. When the viewers
					// fail to open, a ToolNotOpen message is shown.
					bool ok = ToolsController.OpenNetworkViewers(tool, network, channels);
					if (ok)
					{
						ToolsController.AssignLastUsedNetwork(network);
					}
					else
					{
                        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
						                                             Translation.ToolNotOpen);
					}
				}
			}
		}

		private void ProjectsContextMenu_Opening(object sender, CancelEventArgs e)
		{
			// adjust state of context menu items for expand/collapse actions
			if (m_lastClickedNode != null)
			{
				// Only Collapse Full changes here. It is enabled while the last clicked node is
				// expanded.
				tsProjectsCollapseFull.Enabled = m_lastClickedNode.IsExpanded;
			}
		}

		private void ProjectContextMenu_Opening(object sender, CancelEventArgs e)
		{
			// The menu takes the pane's current font on each opening. OnFontChanged has already
			// set the item fonts.
			ProjectContextMenu.Font = Font;
			Project project = GetLastClickedNodeInfo<Project>();
			if (project != null)
			{
				// Close and Delete start enabled and stay so only while every network reports
				// CanDelete. A project with no networks keeps both enabled.
				tsProjectCollapseFull.Enabled = project.ProjectDefinition.Expanded;
				tsProjectCloseProject.Enabled = true;
				tsProjectDeleteProject.Enabled = true;
				// disable project close/remove actions in case at least one network is busy
				foreach (Network network in project.Networks)
				{
					// The loop stops at the first network that cannot be deleted. With networks A
					// (true), B (false), C (true), both items end disabled after B.
					tsProjectCloseProject.Enabled = network.CanDelete;
					tsProjectDeleteProject.Enabled = network.CanDelete;
					if (!network.CanDelete)
					{
						break;
					}
				}
			}
		}

		private void tvBase_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// Only left-button drags start a drag, and only nodes tagged with a TorsaZoFile take
			// part.
			if (e.Button == MouseButtons.Left)
			{
				ExecuteActionTreeNode node = e.Item as ExecuteActionTreeNode;
				if (node != null && node.Tag is TorsaZoFile)
				{
					// The drag carries the file's full path in the standard FileDrop format, so
					// any window that accepts dropped files can receive it.
					DoDragDrop(new DataObject(DataFormats.FileDrop, new string[] {((TorsaZoFile) node.Tag).FileInfo.FullName}),
						DragDropEffects.All);
				}
			}
		}

		#endregion Network Action Functionalities

		#endregion Event handlers

		#region Destructor

		/// <summary>
		/// Form Closing event
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// The scroll position is saved whenever disposing is true, even when components is
			// null.
			if (disposing)
			{
				PersistLastScrollPosition();
			}
			if (disposing && (components != null))
			{
				// The handler is removed from ToolsManager's currently connected tool. Tools that
				// are no longer connected are not touched here.
				if (ToolsManager.Instance.ConnectedTool != null &&
						ToolsManager.Instance.ConnectedTool.DeviceDescriptor != null)
				{
					ToolsManager.Instance.ConnectedTool.DeviceDescriptor.DeviceStateChanged -= networkDeviceDescriptor_DeviceStateChanged;
				}

				components.Dispose();
			}
			// The base class is disposed last, after this pane's own cleanup.
			base.Dispose(disposing);
		}

		#endregion Destructor

		#region Component Designer generated code

		/// <summary>
		/// Holds the components given to it, including the three context menus, which are created
		/// with this container and disposed with it in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The project toolbar, created hidden. The host reaches it through ProjectToolbar.
		/// </summary>
		private System.Windows.Forms.ToolStrip tsProjectToolbar;
		private System.Windows.Forms.ToolStripButton tsBtnNewProject;
		private System.Windows.Forms.ToolStripButton tsBtnOpenExisitngProject;
		/// <summary>
		/// The menu for the projects root node. LoadProjects assigns it to that node.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip ProjectsContextMenu;
		private System.Windows.Forms.ToolStripMenuItem tsProjectsAddNewProject;
		private System.Windows.Forms.ToolStripMenuItem tsProjectsPrjTabOfdOpenProjectTitle;
		private System.Windows.Forms.ToolStripSeparator tsProjectsSep1;
		private System.Windows.Forms.ToolStripMenuItem tsProjectsRestoreProject;
		private System.Windows.Forms.ContextMenuStrip ProjectContextMenu;
		private System.Windows.Forms.ToolStripMenuItem tsProjectEditProject;
		private System.Windows.Forms.ToolStripMenuItem tsProjectCloseProject;
		private System.Windows.Forms.ToolStripMenuItem tsProjectDeleteProject;
		private System.Windows.Forms.ToolStripSeparator tsProjectSep1;
		private System.Windows.Forms.ToolStripMenuItem tsProjectArchiveProject;
		private System.Windows.Forms.ToolStripSeparator tsProjectSep2;
		private System.Windows.Forms.ToolStripMenuItem tsProjectAddDefaultNetworkCopy;
		private System.Windows.Forms.ToolStripMenuItem tsProjectAddNetwork;
		private System.Windows.Forms.ContextMenuStrip NetworkContextMenu;
		private System.Windows.Forms.ToolStripMenuItem tsNetworkStartMeasurement;
		private System.Windows.Forms.ToolStripMenuItem tsNetworkStopMeasurement;
		private System.Windows.Forms.ToolStripMenuItem tsNetworkSwitchMeasurement;
		private System.Windows.Forms.ToolStripSeparator tsNetworkSep1;
		private System.Windows.Forms.ToolStripMenuItem tsNetworkBaudrate;
		private System.Windows.Forms.ToolStripSeparator tsNetworkSep2;
		private System.Windows.Forms.ToolStripMenuItem tsNetworkEditNetwork;
		private System.Windows.Forms.ToolStripMenuItem tsNetworkClear;
		private System.Windows.Forms.ToolStripMenuItem tsNetworkDeleteNetwork;
		private System.Windows.Forms.ToolStripSeparator tsNetworkSep4;
		private System.Windows.Forms.ToolStripMenuItem tsNetworkPrintReports;
		/// <summary>
		/// The File &gt; Project menu, created hidden. The host reaches it through the MenuStrip
		/// property.
		/// </summary>
		private System.Windows.Forms.MenuStrip msProjectTab;
		private System.Windows.Forms.ToolStripMenuItem tsMenuItemFile;
		private System.Windows.Forms.ToolStripMenuItem tsMenuItemProject;
		private System.Windows.Forms.ToolStripMenuItem tsMenuItemProjectNewProject;
		private System.Windows.Forms.ToolStripMenuItem tsMenuItemProjectOpenProject;
		private System.Windows.Forms.ToolStripSeparator tsProjectSeparator1;
		private System.Windows.Forms.ToolStripMenuItem tsMenuItemProjectCloseProject;
		private System.Windows.Forms.ToolStripMenuItem tsMenuItemProjectDeleteProject;
		private System.Windows.Forms.ToolStripMenuItem tsMenuItemProjectAchiveProject;
		private System.Windows.Forms.ToolStripSeparator tsProjectSeparator2;
		private System.Windows.Forms.ToolStripMenuItem tsMenuItemProjectNewNetwork;
		private System.Windows.Forms.ToolStripMenuItem tsNetworkExpandFull;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem tsNetworkCollapseFull;
		private System.Windows.Forms.ToolStripMenuItem tsProjectExpandFull;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem tsProjectCollapseFull;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem tsProjectsExpandFull;
		private System.Windows.Forms.ToolStripMenuItem tsProjectsCollapseFull;
		private System.Windows.Forms.ToolStripMenuItem tsNetworkInfoDownload;
		private System.Windows.Forms.ToolStripMenuItem tsNetworkEditStructure;
		private System.Windows.Forms.ToolStripSeparator tsNetworkSep3;

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectTreeViewDockContent));
			this.ProjectsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsProjectsAddNewProject = new System.Windows.Forms.ToolStripMenuItem();
			this.tsProjectsPrjTabOfdOpenProjectTitle = new System.Windows.Forms.ToolStripMenuItem();
			this.tsProjectsSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsProjectsRestoreProject = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsProjectsExpandFull = new System.Windows.Forms.ToolStripMenuItem();
			this.tsProjectsCollapseFull = new System.Windows.Forms.ToolStripMenuItem();
			this.ProjectContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsProjectEditProject = new System.Windows.Forms.ToolStripMenuItem();
			this.tsProjectCloseProject = new System.Windows.Forms.ToolStripMenuItem();
			this.tsProjectDeleteProject = new System.Windows.Forms.ToolStripMenuItem();
			this.tsProjectSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsProjectArchiveProject = new System.Windows.Forms.ToolStripMenuItem();
			this.tsProjectSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsProjectAddDefaultNetworkCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.tsProjectAddNetwork = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsProjectExpandFull = new System.Windows.Forms.ToolStripMenuItem();
			this.tsProjectCollapseFull = new System.Windows.Forms.ToolStripMenuItem();
			this.NetworkContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsNetworkStartMeasurement = new System.Windows.Forms.ToolStripMenuItem();
			this.tsNetworkStopMeasurement = new System.Windows.Forms.ToolStripMenuItem();
			this.tsNetworkSwitchMeasurement = new System.Windows.Forms.ToolStripMenuItem();
			this.tsNetworkSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsNetworkBaudrate = new System.Windows.Forms.ToolStripMenuItem();
			this.tsNetworkSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsNetworkEditNetwork = new System.Windows.Forms.ToolStripMenuItem();
			this.tsNetworkClear = new System.Windows.Forms.ToolStripMenuItem();
			this.tsNetworkDeleteNetwork = new System.Windows.Forms.ToolStripMenuItem();
			this.tsNetworkSep3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsNetworkEditStructure = new System.Windows.Forms.ToolStripMenuItem();
			this.tsNetworkInfoDownload = new System.Windows.Forms.ToolStripMenuItem();
			this.tsNetworkSep4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsNetworkPrintReports = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsNetworkExpandFull = new System.Windows.Forms.ToolStripMenuItem();
			this.tsNetworkCollapseFull = new System.Windows.Forms.ToolStripMenuItem();
			this.tsProjectToolbar = new System.Windows.Forms.ToolStrip();
			this.tsBtnNewProject = new System.Windows.Forms.ToolStripButton();
			this.tsBtnOpenExisitngProject = new System.Windows.Forms.ToolStripButton();
			this.msProjectTab = new System.Windows.Forms.MenuStrip();
			this.tsMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMenuItemProject = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMenuItemProjectNewProject = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMenuItemProjectOpenProject = new System.Windows.Forms.ToolStripMenuItem();
			this.tsProjectSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsMenuItemProjectCloseProject = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMenuItemProjectDeleteProject = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMenuItemProjectAchiveProject = new System.Windows.Forms.ToolStripMenuItem();
			this.tsProjectSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsMenuItemProjectNewNetwork = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.spltContProjects)).BeginInit();
			this.spltContProjects.Panel1.SuspendLayout();
			this.spltContProjects.SuspendLayout();
			this.ProjectsContextMenu.SuspendLayout();
			this.ProjectContextMenu.SuspendLayout();
			this.NetworkContextMenu.SuspendLayout();
			this.tsProjectToolbar.SuspendLayout();
			this.msProjectTab.SuspendLayout();
			this.SuspendLayout();
			// 
			// tvBase
			// 
			this.tvBase.LineColor = System.Drawing.Color.Black;
			this.tvBase.Size = new System.Drawing.Size(360, 408);
			this.tvBase.NodeSelected += new System.EventHandler(this.tvBase_NodeSelected);
			this.tvBase.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvBase_ItemDrag);
			// 
			// spltContProjects
			// 
			this.spltContProjects.Panel1.Controls.Add(this.msProjectTab);
			this.spltContProjects.Panel1.Controls.Add(this.tsProjectToolbar);
			this.spltContProjects.Size = new System.Drawing.Size(360, 411);
			// 
			// ilBase
			// 
			this.ilBase.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilBase.ImageStream")));
			this.ilBase.Images.SetKeyName(0, "app");
			// 
			// ProjectsContextMenu
			// 
			this.ProjectsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsProjectsAddNewProject,
			this.tsProjectsPrjTabOfdOpenProjectTitle,
			this.tsProjectsSep1,
			this.tsProjectsRestoreProject,
			this.toolStripSeparator3,
			this.tsProjectsExpandFull,
			this.tsProjectsCollapseFull});
			this.ProjectsContextMenu.Name = "cMenuSolution";
			this.ProjectsContextMenu.Size = new System.Drawing.Size(196, 126);
			this.ProjectsContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ProjectsContextMenu_Opening);
			// 
			// tsProjectsAddNewProject
			// 
			this.tsProjectsAddNewProject.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.tsProjectsAddNewProject.Name = "tsProjectsAddNewProject";
			this.tsProjectsAddNewProject.Size = new System.Drawing.Size(195, 22);
			this.tsProjectsAddNewProject.Text = "<Add New Project>";
			this.tsProjectsAddNewProject.Click += new System.EventHandler(this.tsProjectsAddNewProject_Click);
			// 
			// tsProjectsPrjTabOfdOpenProjectTitle
			// 
			this.tsProjectsPrjTabOfdOpenProjectTitle.Name = "tsProjectsPrjTabOfdOpenProjectTitle";
			this.tsProjectsPrjTabOfdOpenProjectTitle.Size = new System.Drawing.Size(195, 22);
			this.tsProjectsPrjTabOfdOpenProjectTitle.Text = "<Add Existing Project>";
			this.tsProjectsPrjTabOfdOpenProjectTitle.Click += new System.EventHandler(this.tsProjectsPrjTabOfdOpenProjectTitle_Click);
			// 
			// tsProjectsSep1
			// 
			this.tsProjectsSep1.Name = "tsProjectsSep1";
			this.tsProjectsSep1.Size = new System.Drawing.Size(192, 6);
			// 
			// tsProjectsRestoreProject
			// 
			this.tsProjectsRestoreProject.Name = "tsProjectsRestoreProject";
			this.tsProjectsRestoreProject.Size = new System.Drawing.Size(195, 22);
			this.tsProjectsRestoreProject.Text = "<Restore Project>";
			this.tsProjectsRestoreProject.Click += new System.EventHandler(this.tsProjectContextRestoreProject_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(192, 6);
			// 
			// tsProjectsExpandFull
			// 
			this.tsProjectsExpandFull.Name = "tsProjectsExpandFull";
			this.tsProjectsExpandFull.Size = new System.Drawing.Size(195, 22);
			this.tsProjectsExpandFull.Text = "<Expand Full>";
			this.tsProjectsExpandFull.Click += new System.EventHandler(this.tsProjectsExpandFull_Click);
			// 
			// tsProjectsCollapseFull
			// 
			this.tsProjectsCollapseFull.Name = "tsProjectsCollapseFull";
			this.tsProjectsCollapseFull.Size = new System.Drawing.Size(195, 22);
			this.tsProjectsCollapseFull.Text = "<Collapse Full>";
			this.tsProjectsCollapseFull.Click += new System.EventHandler(this.tsProjectsCollapseFull_Click);
			// 
			// ProjectContextMenu
			// 
			this.ProjectContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsProjectEditProject,
			this.tsProjectCloseProject,
			this.tsProjectDeleteProject,
			this.tsProjectSep1,
			this.tsProjectArchiveProject,
			this.tsProjectSep2,
			this.tsProjectAddDefaultNetworkCopy,
			this.tsProjectAddNetwork,
			this.toolStripSeparator2,
			this.tsProjectExpandFull,
			this.tsProjectCollapseFull});
			this.ProjectContextMenu.Name = "cMenuProject";
			this.ProjectContextMenu.Size = new System.Drawing.Size(247, 198);
			this.ProjectContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ProjectContextMenu_Opening);
			// 
			// tsProjectEditProject
			// 
			this.tsProjectEditProject.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.tsProjectEditProject.Name = "tsProjectEditProject";
			this.tsProjectEditProject.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.tsProjectEditProject.Size = new System.Drawing.Size(246, 22);
			this.tsProjectEditProject.Text = "<Edit Project>";
			this.tsProjectEditProject.Click += new System.EventHandler(this.tsProjectContextEditProjectPoperties_Click);
			// 
			// tsProjectCloseProject
			// 
			this.tsProjectCloseProject.Name = "tsProjectCloseProject";
			this.tsProjectCloseProject.Size = new System.Drawing.Size(246, 22);
			this.tsProjectCloseProject.Text = "<Close Project>";
			this.tsProjectCloseProject.Click += new System.EventHandler(this.tsProjectContextCloseProject_Click);
			// 
			// tsProjectDeleteProject
			// 
			this.tsProjectDeleteProject.Name = "tsProjectDeleteProject";
			this.tsProjectDeleteProject.Size = new System.Drawing.Size(246, 22);
			this.tsProjectDeleteProject.Text = "<Remove Project>";
			this.tsProjectDeleteProject.Click += new System.EventHandler(this.tsProjectContextDeleteProject_Click);
			// 
			// tsProjectSep1
			// 
			this.tsProjectSep1.Name = "tsProjectSep1";
			this.tsProjectSep1.Size = new System.Drawing.Size(243, 6);
			// 
			// tsProjectArchiveProject
			// 
			this.tsProjectArchiveProject.Name = "tsProjectArchiveProject";
			this.tsProjectArchiveProject.Size = new System.Drawing.Size(246, 22);
			this.tsProjectArchiveProject.Text = "<Archive Project …>";
			this.tsProjectArchiveProject.Click += new System.EventHandler(this.tsProjectArchiveProject_Click);
			// 
			// tsProjectSep2
			// 
			this.tsProjectSep2.Name = "tsProjectSep2";
			this.tsProjectSep2.Size = new System.Drawing.Size(243, 6);
			// 
			// tsProjectAddDefaultNetworkCopy
			// 
			this.tsProjectAddDefaultNetworkCopy.Name = "tsProjectAddDefaultNetworkCopy";
			this.tsProjectAddDefaultNetworkCopy.Size = new System.Drawing.Size(246, 22);
			this.tsProjectAddDefaultNetworkCopy.Text = "<Add Copy of Default Network>";
			this.tsProjectAddDefaultNetworkCopy.Click += new System.EventHandler(this.tsProjectContextAddNetworkDefaultCopy_Click);
			// 
			// tsProjectAddNetwork
			// 
			this.tsProjectAddNetwork.Name = "tsProjectAddNetwork";
			this.tsProjectAddNetwork.Size = new System.Drawing.Size(246, 22);
			this.tsProjectAddNetwork.Text = "<Add Network>";
			this.tsProjectAddNetwork.Click += new System.EventHandler(this.tsProjectContextAddNetwork_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(243, 6);
			// 
			// tsProjectExpandFull
			// 
			this.tsProjectExpandFull.Name = "tsProjectExpandFull";
			this.tsProjectExpandFull.Size = new System.Drawing.Size(246, 22);
			this.tsProjectExpandFull.Text = "<Expand Full>";
			this.tsProjectExpandFull.Click += new System.EventHandler(this.tsProjectExpandFull_Click);
			// 
			// tsProjectCollapseFull
			// 
			this.tsProjectCollapseFull.Name = "tsProjectCollapseFull";
			this.tsProjectCollapseFull.Size = new System.Drawing.Size(246, 22);
			this.tsProjectCollapseFull.Text = "<Collapse Full>";
			this.tsProjectCollapseFull.Click += new System.EventHandler(this.tsProjectCollapseFull_Click);
			// 
			// NetworkContextMenu
			// 
			this.NetworkContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsNetworkStartMeasurement,
			this.tsNetworkStopMeasurement,
			this.tsNetworkSwitchMeasurement,
			this.tsNetworkSep1,
			this.tsNetworkBaudrate,
			this.tsNetworkSep2,
			this.tsNetworkEditNetwork,
			this.tsNetworkClear,
			this.tsNetworkDeleteNetwork,
			this.tsNetworkSep3,
			this.tsNetworkEditStructure,
			this.tsNetworkInfoDownload,
			this.tsNetworkSep4,
			this.tsNetworkPrintReports,
			this.toolStripSeparator1,
			this.tsNetworkExpandFull,
			this.tsNetworkCollapseFull});
			this.NetworkContextMenu.Name = "cMenuNetwork";
			this.NetworkContextMenu.Size = new System.Drawing.Size(269, 320);
			this.NetworkContextMenu.Text = "<Network>";
			this.NetworkContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.NetworkContextMenu_Opening);
			// 
			// tsNetworkStartMeasurement
			// 
			this.tsNetworkStartMeasurement.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsNetworkStartMeasurement.Name = "tsNetworkStartMeasurement";
			this.tsNetworkStartMeasurement.Size = new System.Drawing.Size(268, 22);
			this.tsNetworkStartMeasurement.Text = "<Start Measurement>";
			this.tsNetworkStartMeasurement.Click += new System.EventHandler(this.tsNetworkStartMeasurement_Click);
			// 
			// tsNetworkStopMeasurement
			// 
			this.tsNetworkStopMeasurement.Name = "tsNetworkStopMeasurement";
			this.tsNetworkStopMeasurement.Size = new System.Drawing.Size(268, 22);
			this.tsNetworkStopMeasurement.Text = "<Stop Measurement>";
			this.tsNetworkStopMeasurement.Visible = false;
			this.tsNetworkStopMeasurement.Click += new System.EventHandler(this.tsNetworkStopMeasurement_Click);
			// 
			// tsNetworkSwitchMeasurement
			// 
			this.tsNetworkSwitchMeasurement.Name = "tsNetworkSwitchMeasurement";
			this.tsNetworkSwitchMeasurement.Size = new System.Drawing.Size(268, 22);
			this.tsNetworkSwitchMeasurement.Text = "<Switch Measurement>";
			this.tsNetworkSwitchMeasurement.Click += new System.EventHandler(this.tsNetworkSwitchMeasurement_Click);
			// 
			// tsNetworkSep1
			// 
			this.tsNetworkSep1.Name = "tsNetworkSep1";
			this.tsNetworkSep1.Size = new System.Drawing.Size(265, 6);
			// 
			// tsNetworkBaudrate
			// 
			this.tsNetworkBaudrate.Name = "tsNetworkBaudrate";
			this.tsNetworkBaudrate.Size = new System.Drawing.Size(268, 22);
			this.tsNetworkBaudrate.Text = "<Set Baud rate RS485 (DP)...>";
			this.tsNetworkBaudrate.Click += new System.EventHandler(this.tsNetworkBaudrate_Click);
			// 
			// tsNetworkSep2
			// 
			this.tsNetworkSep2.Name = "tsNetworkSep2";
			this.tsNetworkSep2.Size = new System.Drawing.Size(265, 6);
			// 
			// tsNetworkEditNetwork
			// 
			this.tsNetworkEditNetwork.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.tsNetworkEditNetwork.Name = "tsNetworkEditNetwork";
			this.tsNetworkEditNetwork.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.tsNetworkEditNetwork.Size = new System.Drawing.Size(268, 22);
			this.tsNetworkEditNetwork.Text = "<Edit Network Properties …>";
			this.tsNetworkEditNetwork.Click += new System.EventHandler(this.tsNetworkContextEditNetworkProperties_Click);
			// 
			// tsNetworkClear
			// 
			this.tsNetworkClear.Name = "tsNetworkClear";
			this.tsNetworkClear.Size = new System.Drawing.Size(268, 22);
			this.tsNetworkClear.Text = "<Clear>";
			this.tsNetworkClear.Click += new System.EventHandler(this.tsNetworkContextClear_Click);
			// 
			// tsNetworkDeleteNetwork
			// 
			this.tsNetworkDeleteNetwork.Name = "tsNetworkDeleteNetwork";
			this.tsNetworkDeleteNetwork.Size = new System.Drawing.Size(268, 22);
			this.tsNetworkDeleteNetwork.Text = "<Delete Network>";
			this.tsNetworkDeleteNetwork.Click += new System.EventHandler(this.tsNetworkContextDeleteNetwork_Click);
			// 
			// tsNetworkSep3
			// 
			this.tsNetworkSep3.Name = "tsNetworkSep3";
			this.tsNetworkSep3.Size = new System.Drawing.Size(265, 6);
			// 
			// tsNetworkEditStructure
			// 
			this.tsNetworkEditStructure.Name = "tsNetworkEditStructure";
			this.tsNetworkEditStructure.Size = new System.Drawing.Size(268, 22);
			this.tsNetworkEditStructure.Text = "<Add/Edit test location>";
			this.tsNetworkEditStructure.Click += new System.EventHandler(this.tsNetworkEditStructure_Click);
			// 
			// tsNetworkInfoDownload
			// 
			this.tsNetworkInfoDownload.Name = "tsNetworkInfoDownload";
			this.tsNetworkInfoDownload.Size = new System.Drawing.Size(268, 22);
			this.tsNetworkInfoDownload.Text = "<Download Network info to Device>";
			this.tsNetworkInfoDownload.Click += new System.EventHandler(this.tsNetworkInfoDownload_Click);
			// 
			// tsNetworkSep4
			// 
			this.tsNetworkSep4.Name = "tsNetworkSep4";
			this.tsNetworkSep4.Size = new System.Drawing.Size(265, 6);
			// 
			// tsNetworkPrintReports
			// 
			this.tsNetworkPrintReports.Name = "tsNetworkPrintReports";
			this.tsNetworkPrintReports.Size = new System.Drawing.Size(268, 22);
			this.tsNetworkPrintReports.Text = "<Print Reports>";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(265, 6);
			// 
			// tsNetworkExpandFull
			// 
			this.tsNetworkExpandFull.Name = "tsNetworkExpandFull";
			this.tsNetworkExpandFull.Size = new System.Drawing.Size(268, 22);
			this.tsNetworkExpandFull.Text = "<Expand Full>";
			this.tsNetworkExpandFull.Click += new System.EventHandler(this.tsNetworkExpandFull_Click);
			// 
			// tsNetworkCollapseFull
			// 
			this.tsNetworkCollapseFull.Name = "tsNetworkCollapseFull";
			this.tsNetworkCollapseFull.Size = new System.Drawing.Size(268, 22);
			this.tsNetworkCollapseFull.Text = "<Collapse Full>";
			this.tsNetworkCollapseFull.Click += new System.EventHandler(this.tsNetworkCollapseFull_Click);
			// 
			// tsProjectToolbar
			// 
			this.tsProjectToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsBtnNewProject,
			this.tsBtnOpenExisitngProject});
			this.tsProjectToolbar.Location = new System.Drawing.Point(0, 0);
			this.tsProjectToolbar.Name = "tsProjectToolbar";
			this.tsProjectToolbar.Size = new System.Drawing.Size(360, 25);
			this.tsProjectToolbar.TabIndex = 15;
			this.tsProjectToolbar.Text = "toolStrip1";
			this.tsProjectToolbar.Visible = false;
			// 
			// tsBtnNewProject
			// 
			this.tsBtnNewProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnNewProject.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnNewProject.Image")));
			this.tsBtnNewProject.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnNewProject.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.tsBtnNewProject.Name = "tsBtnNewProject";
			this.tsBtnNewProject.Size = new System.Drawing.Size(23, 22);
			this.tsBtnNewProject.Text = "<NewProject>";
			this.tsBtnNewProject.Click += new System.EventHandler(this.tsBtnNewProject_Click);
			// 
			// tsBtnOpenExisitngProject
			// 
			this.tsBtnOpenExisitngProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnOpenExisitngProject.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnOpenExisitngProject.Image")));
			this.tsBtnOpenExisitngProject.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnOpenExisitngProject.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.tsBtnOpenExisitngProject.Name = "tsBtnOpenExisitngProject";
			this.tsBtnOpenExisitngProject.Size = new System.Drawing.Size(23, 22);
			this.tsBtnOpenExisitngProject.Text = "<OpenExisitngProject>";
			this.tsBtnOpenExisitngProject.Click += new System.EventHandler(this.tsBtnOpenExistingProject_Click);
			// 
			// msProjectTab
			// 
			this.msProjectTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsMenuItemFile});
			this.msProjectTab.Location = new System.Drawing.Point(0, 0);
			this.msProjectTab.Name = "msProjectTab";
			this.msProjectTab.Size = new System.Drawing.Size(360, 24);
			this.msProjectTab.TabIndex = 17;
			this.msProjectTab.Text = "msProjectTab";
			this.msProjectTab.Visible = false;
			// 
			// tsMenuItemFile
			// 
			this.tsMenuItemFile.AccessibleName = "";
			this.tsMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsMenuItemProject});
			this.tsMenuItemFile.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.tsMenuItemFile.Name = "tsMenuItemFile";
			this.tsMenuItemFile.Size = new System.Drawing.Size(53, 20);
			this.tsMenuItemFile.Text = "<&File>";
			// 
			// tsMenuItemProject
			// 
			this.tsMenuItemProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsMenuItemProjectNewProject,
			this.tsMenuItemProjectOpenProject,
			this.tsProjectSeparator1,
			this.tsMenuItemProjectCloseProject,
			this.tsMenuItemProjectDeleteProject,
			this.tsMenuItemProjectAchiveProject,
			this.tsProjectSeparator2,
			this.tsMenuItemProjectNewNetwork});
			this.tsMenuItemProject.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.tsMenuItemProject.Name = "tsMenuItemProject";
			this.tsMenuItemProject.Size = new System.Drawing.Size(127, 22);
			this.tsMenuItemProject.Text = "<Project>";
			// 
			// tsMenuItemProjectNewProject
			// 
			this.tsMenuItemProjectNewProject.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.tsMenuItemProjectNewProject.Name = "tsMenuItemProjectNewProject";
			this.tsMenuItemProjectNewProject.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.P;
			this.tsMenuItemProjectNewProject.Size = new System.Drawing.Size(277, 22);
			this.tsMenuItemProjectNewProject.Text = "<New &Project>";
			this.tsMenuItemProjectNewProject.Click += new System.EventHandler(this.tsMenuItemFileProjectNewProject_Click);
			// 
			// tsMenuItemProjectOpenProject
			// 
			this.tsMenuItemProjectOpenProject.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.tsMenuItemProjectOpenProject.Name = "tsMenuItemProjectOpenProject";
			this.tsMenuItemProjectOpenProject.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.O;
			this.tsMenuItemProjectOpenProject.Size = new System.Drawing.Size(277, 22);
			this.tsMenuItemProjectOpenProject.Text = "<&Open Existing Project>";
			this.tsMenuItemProjectOpenProject.Click += new System.EventHandler(this.tsMenuItemFileProjectOpenProject_Click);
			// 
			// tsProjectSeparator1
			// 
			this.tsProjectSeparator1.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.tsProjectSeparator1.Name = "tsProjectSeparator1";
			this.tsProjectSeparator1.Size = new System.Drawing.Size(274, 6);
			// 
			// tsMenuItemProjectCloseProject
			// 
			this.tsMenuItemProjectCloseProject.Enabled = false;
			this.tsMenuItemProjectCloseProject.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.tsMenuItemProjectCloseProject.Name = "tsMenuItemProjectCloseProject";
			this.tsMenuItemProjectCloseProject.Size = new System.Drawing.Size(277, 22);
			this.tsMenuItemProjectCloseProject.Text = "<&Close Project>";
			this.tsMenuItemProjectCloseProject.Click += new System.EventHandler(this.tsMenuItemFileProjectCloseProject_Click);
			// 
			// tsMenuItemProjectDeleteProject
			// 
			this.tsMenuItemProjectDeleteProject.Enabled = false;
			this.tsMenuItemProjectDeleteProject.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.tsMenuItemProjectDeleteProject.Name = "tsMenuItemProjectDeleteProject";
			this.tsMenuItemProjectDeleteProject.Size = new System.Drawing.Size(277, 22);
			this.tsMenuItemProjectDeleteProject.Text = "<&Delete Project>";
			this.tsMenuItemProjectDeleteProject.Click += new System.EventHandler(this.tsMenuItemFileProjectDeleteProject_Click);
			// 
			// tsMenuItemProjectAchiveProject
			// 
			this.tsMenuItemProjectAchiveProject.Enabled = false;
			this.tsMenuItemProjectAchiveProject.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.tsMenuItemProjectAchiveProject.Name = "tsMenuItemProjectAchiveProject";
			this.tsMenuItemProjectAchiveProject.Size = new System.Drawing.Size(277, 22);
			this.tsMenuItemProjectAchiveProject.Text = "<&Archive Project>";
			this.tsMenuItemProjectAchiveProject.Click += new System.EventHandler(this.tsMenuItemFileProjectAchiveProject_Click);
			// 
			// tsProjectSeparator2
			// 
			this.tsProjectSeparator2.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.tsProjectSeparator2.Name = "tsProjectSeparator2";
			this.tsProjectSeparator2.Size = new System.Drawing.Size(274, 6);
			// 
			// tsMenuItemProjectNewNetwork
			// 
			this.tsMenuItemProjectNewNetwork.Enabled = false;
			this.tsMenuItemProjectNewNetwork.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.tsMenuItemProjectNewNetwork.Name = "tsMenuItemProjectNewNetwork";
			this.tsMenuItemProjectNewNetwork.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.N;
			this.tsMenuItemProjectNewNetwork.Size = new System.Drawing.Size(277, 22);
			this.tsMenuItemProjectNewNetwork.Text = "<&New Network...>";
			this.tsMenuItemProjectNewNetwork.Click += new System.EventHandler(this.tsMenuItemFileProjectNewNetwork_Click);
			// 
			// ProjectTreeViewDockContent
			// 
			this.ClientSize = new System.Drawing.Size(360, 411);
			this.Name = "ProjectTreeViewDockContent";
			this.DockStateChanged += new System.EventHandler(this.ProjectTreeViewDockContent_DockStateChanged);
			this.Controls.SetChildIndex(this.ctrlProjectDetails, 0);
			this.Controls.SetChildIndex(this.ctrlNetworkDetails, 0);
			this.Controls.SetChildIndex(this.ctrlFileDetails, 0);
			this.Controls.SetChildIndex(this.spltContProjects, 0);
			this.spltContProjects.Panel1.ResumeLayout(false);
			this.spltContProjects.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spltContProjects)).EndInit();
			this.spltContProjects.ResumeLayout(false);
			this.ProjectsContextMenu.ResumeLayout(false);
			this.ProjectContextMenu.ResumeLayout(false);
			this.NetworkContextMenu.ResumeLayout(false);
			this.tsProjectToolbar.ResumeLayout(false);
			this.tsProjectToolbar.PerformLayout();
			this.msProjectTab.ResumeLayout(false);
			this.msProjectTab.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Component Designer generated code
	}
}
