/*
 * A dockable tree view shows the settings files under one settings root node, with three child
 * roots for filters (.fil), triggers (.tri) and searches (.srch), each built by the inherited
 * CreateTreeNode from a configured root path. After construction, Initialize must be called: it
 * builds the tree through LoadSettings, adds it to tvBase and then calls Translate, which needs
 * the root node fields that LoadSettings sets. Each child root carries a context menu whose single
 * item adds a new file through ProjectTreeViewController. The overridden click handlers for file
 * nodes act on the last clicked node's file, either editing it through the controller or applying
 * it to the viewer settings from GetViewerSettings. Font changes rescale the dock and its three
 * context menus to the system menu font size.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using TorsaZo.Configuration;
using TorsaZo.Core;
using TorsaZo.Utils;
using Calrito.Controls;


namespace TorsaZo.DockContents
{
   /// <summary>
   /// Class to encapsulate the tree view that holds the settings used 
   /// by the TorsaZo;
   /// </summary>
   public class MeasurementSettingsTreeViewDockContent : BaseTreeViewDockContent
   {
      #region Private members

      /// <summary>
      /// Tree node for settings root element;
      /// </summary>
      private ExecuteActionTreeNode m_settingsTreeNode = null;
      /// <summary>
      /// Tree node for Search root element;
      /// </summary>
      private ExecuteActionTreeNode m_searchesTreeNode = null;
      /// <summary>
      /// Tree node for Filter root element;
      /// </summary>
      private ExecuteActionTreeNode m_filtersTreeNode = null;
      /// <summary>
      /// Tree node for Trigger root element;
      /// </summary>
      private ExecuteActionTreeNode m_triggersTreeNode = null;

      /// <summary>
      /// Attached to the filters root node in LoadSettings; created on the components container, so
      /// Dispose releases it with the other menus.
      /// </summary>
      private System.Windows.Forms.ContextMenuStrip FilterContextMenu;

      /// <summary>
      /// Menu item to add new filter;
      /// </summary>
      private System.Windows.Forms.ToolStripMenuItem tsFilterAddNewFilter;
      /// <summary>
      /// Attached to the triggers root node in LoadSettings, as FilterContextMenu is to the filters
      /// root.
      /// </summary>
      private System.Windows.Forms.ContextMenuStrip TriggerContextMenu;
      /// <summary>
      /// Only item of TriggerContextMenu; its Click is wired to
      /// tsTriggerContextMenuItemAddNewTrigger_Click in InitializeComponent.
      /// </summary>
      private System.Windows.Forms.ToolStripMenuItem tsTriggerAddNewTrigger;
      /// <summary>
      /// Attached to the searches root node in LoadSettings.
      /// </summary>
      private System.Windows.Forms.ContextMenuStrip SearchContextMenu;

      /// <summary>
      /// Menu item to add new search;
      /// </summary>
      private System.Windows.Forms.ToolStripMenuItem tsSearchAddNewSearch; 

      #endregion Private members

      
      #region Constructor

      /// <summary>
      /// Owns the three context menus created in InitializeComponent and is disposed in Dispose.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      public MeasurementSettingsTreeViewDockContent()
      {
         // Only builds the menus and adjusts inherited layout; the tree stays empty until
         // Initialize runs.
         InitializeComponent();
      }

      #endregion Constructor



      #region Public Methods

      /// <summary>
      /// This method will update all localized strings for the items contained in the user control
      /// </summary>
      public override void Translate()
      {
         base.Translate();
         
         this.Text = TorsaZo.Resources.Translation.SettingsTabCaption;

         // Repainting is suspended while node texts change in four subtrees, so the tree redraws
         // once at EndUpdate.
         tvBase.BeginUpdate();
         
         // These fields are set only by LoadSettings, so before Initialize all four are still null
         // when passed here.
         MainController.Translate(m_settingsTreeNode);
         MainController.Translate(m_filtersTreeNode);
         MainController.Translate(m_triggersTreeNode);
         MainController.Translate(m_searchesTreeNode); 
         
         tvBase.EndUpdate();
      }

      /// <summary>
      /// This method will update all localized strings for context menu items;
      /// </summary>
      protected override void TranslateContextMenus()
      {
         base.TranslateContextMenus();

         // Update Filter Context Menu Strings
         tsFilterAddNewFilter.Text = TorsaZo.Resources.Translation.PrjTabContexAddFilterTxt;
         tsFilterAddNewFilter.ToolTipText = TorsaZo.Resources.Translation.PrjTabContexAddFilterTlt;
         
         // Update Trigger Context Menu Strings
         tsTriggerAddNewTrigger.Text = TorsaZo.Resources.Translation.PrjTabContexAddTriggerTxt;
         tsTriggerAddNewTrigger.ToolTipText = TorsaZo.Resources.Translation.PrjTabContexAddTriggerTlt;

         // Update Search Context Menu Strings
         tsSearchAddNewSearch.Text = TorsaZo.Resources.Translation.PrjTabContexAddSearchTxt;
         tsSearchAddNewSearch.ToolTipText = TorsaZo.Resources.Translation.PrjTabContexAddSearchTlt;
      }

      public override void Initialize()
      {
         base.Initialize();
         
         this.Icon = TorsaZo.Resources.Images.Repository;

         // The settings root is added with its filter, trigger and search branches, and ExpandAll
         // shows every file below them.
         m_settingsTreeNode = LoadSettings();
         if (m_settingsTreeNode != null)
         {
            tvBase.Nodes.Add(m_settingsTreeNode);
            m_settingsTreeNode.ExpandAll();
         }

         // Called last so the translation keys assigned in LoadSettings are applied to the freshly
         // built nodes.
         Translate();
      }

      #endregion


      #region Overridden protected methods

      /// <summary>
      /// Executes the "BeforeAction" for the last clicked tree node.
      /// </summary>
      protected override void OnTvBaseBeforeExecuteAction()
      {
         base.OnTvBaseBeforeExecuteAction();

         // Compared by reference against the three child roots; activating the settings root or a
         // file node adds nothing here.
         if (m_lastClickedNode == m_filtersTreeNode)
         {
            ProjectTreeViewController.AddNewFilterFile();
         }
         else if (m_lastClickedNode == m_triggersTreeNode)
         {
            ProjectTreeViewController.AddNewTriggerFile();
         }
         else if (m_lastClickedNode == m_searchesTreeNode)
         {
            ProjectTreeViewController.AddNewSearchFile();
         }
      }

      /// <summary>
      /// Handles a key press on the tree view.
      /// </summary>
      protected override void OnKeyDownTvBase()
      {
         base.OnKeyDownTvBase();

         if (tvBase.SelectedNode == m_filtersTreeNode ||
              tvBase.SelectedNode == m_triggersTreeNode ||
              tvBase.SelectedNode == m_searchesTreeNode)
         {
         }
      }

      #endregion Overridden protected methods
      
      
      #region Private methods

      /// <summary>
      /// Loads the settings root node and its tree nodes
      /// </summary>
      private ExecuteActionTreeNode LoadSettings()
      {
         // The root uses the inherited FolderContextMenu and the closed-folder image for both the
         // normal and the selected state.
         ExecuteActionTreeNode rootNode = new ExecuteActionTreeNode("PrjTabSettingsNodeTxt");
         rootNode.SelectedImageKey = rootNode.ImageKey = "FolderClosed";
         rootNode.ContextMenuStrip = FolderContextMenu;
         rootNode.Expand(); // We expand the settings node


         // Filters
         m_filtersTreeNode = this.CreateTreeNode(TorsaZoConfiguration.FiltersRootPath,
                                                   "\\.fil",
                                                   DirectoryActions.None,
                                                   FileActions.OpenByEditFilter);

         // CreateTreeNode receives FiltersRootPath, the pattern \.fil and OpenByEditFilter for its
         // files; if it returns null, the filters branch is left out and m_filtersTreeNode stays
         // null.
         if (m_filtersTreeNode != null)
         { 
            // Translate (filters root node) 
            if (m_filtersTreeNode.TextItems.Length > 0)
            { 
               // The length check covers a node with no text items; the key lets the later
               // Translate call relabel this node from resources.
               m_filtersTreeNode.TextItems[0].TranslationKey = "PrjTabFiltersNodeTxt"; 
            } 

            // The add-filter menu goes on the branch root only; the file nodes below it are set up
            // by CreateTreeNode.
            m_filtersTreeNode.ContextMenuStrip = FilterContextMenu;

            rootNode.Nodes.Add(m_filtersTreeNode);
         }


         // Triggers
         m_triggersTreeNode = this.CreateTreeNode(TorsaZoConfiguration.TriggersRootPath,
                                                    "\\.tri",
                                                    DirectoryActions.None,
                                                    FileActions.OpenByEditTrigger);
         // Built the same way as the filters branch, but from TriggersRootPath with the pattern
         // \.tri and OpenByEditTrigger.
         if (m_triggersTreeNode != null)
         {
            // Translate (triggers root node)
            if (m_triggersTreeNode.TextItems.Length > 0)
            {
               m_triggersTreeNode.TextItems[0].TranslationKey = "PrjTabTriggersNodeTxt";
            }

            m_triggersTreeNode.ContextMenuStrip = TriggerContextMenu;

            rootNode.Nodes.Add(m_triggersTreeNode);
         }


         // Searches
         m_searchesTreeNode = this.CreateTreeNode(TorsaZoConfiguration.SearchesRootPath, 
                                                    "\\.srch",
                                                    DirectoryActions.None,
                                                    FileActions.OpenByEditSearch);

         // Built the same way as the filters branch, but from SearchesRootPath with the pattern
         // \.srch and OpenByEditSearch.
         if (m_searchesTreeNode != null)
         {
            // Translate
            if (m_searchesTreeNode.TextItems.Length > 0)
            {
               m_searchesTreeNode.TextItems[0].TranslationKey = "PrjTabSearchesNodeTxt";
            }

            m_searchesTreeNode.ContextMenuStrip = SearchContextMenu;

            rootNode.Nodes.Add(m_searchesTreeNode);
         }

         // Returned even when all three branches were skipped, in which case Initialize shows a
         // settings node without children.
         return rootNode;
      }

      #endregion Private methods



      /// <summary>
      /// Wired to tsFilterAddNewFilter in InitializeComponent; it starts the same controller action
      /// as activating the filters root in OnTvBaseBeforeExecuteAction.
      /// </summary>
      private void tsFilterContextMenuItemAddNewFilter_Click(object sender, EventArgs e)
      {
         ProjectTreeViewController.AddNewFilterFile();
      }

      protected override void OnClickFilterFileContextMenuItemEditFilter()
      {
         base.OnClickFilterFileContextMenuItemEditFilter();

         // The file read from the last clicked node is handed to the controller as is, with no
         // null check here.
         ProjectTreeViewController.EditFilterFile(GetLastClickedNodeInfo<TorsaZoFile>());
      }

      /// <summary>
      /// Applies the filter file of the last clicked node as "Recording Filter"
      /// to the viewer settings.
      /// </summary>
      protected override void OnClickFilterFileContextMenuItemApplyRecordingFilter()
      {
         TorsaZoFile file = GetLastClickedNodeInfo<TorsaZoFile>();
         TorsaZo.Core.Settings.ISettings viewerSettings = GetViewerSettings();

         // If either the viewer settings or the node's file is missing, the click has no effect;
         // otherwise the file's full path is passed on.
         if (viewerSettings != null && file != null)
         {
            viewerSettings.ApplyRecordingFilter(file.FileInfo.FullName);
         }
      }

      /// <summary>
      /// Applies the filter file of the last clicked node as "Display Filter"
      /// to the viewer settings.
      /// </summary>
      protected override void OnClickFilterFileContextMenuItemApplyDisplayFilter()
      {
         TorsaZoFile file = GetLastClickedNodeInfo<TorsaZoFile>();
         TorsaZo.Core.Settings.ISettings viewerSettings = GetViewerSettings();

         if (viewerSettings != null && file != null)
         {
            // Uses the same guard as the recording filter handler; only the viewer setting that
            // receives the path differs.
            viewerSettings.ApplyDisplayFilter(file.FileInfo.FullName);
         }
      }


      /// <summary>
      /// Wired to tsTriggerAddNewTrigger in InitializeComponent; it matches the triggers-root
      /// branch of OnTvBaseBeforeExecuteAction.
      /// </summary>
      private void tsTriggerContextMenuItemAddNewTrigger_Click(object sender, EventArgs e)
      {
         ProjectTreeViewController.AddNewTriggerFile();
      }

      protected override void OnClickTriggerFileContextMenuItemEditTrigger()
      {
         base.OnClickTriggerFileContextMenuItemEditTrigger();

         // The last clicked node's file goes to the controller without a null check, as in the
         // filter edit handler.
         ProjectTreeViewController.EditTriggerFile(GetLastClickedNodeInfo<TorsaZoFile>());
      }

      /// <summary>
      /// Applies the trigger file of the last clicked node as "Start Trigger"
      /// to the viewer settings.
      /// </summary>
      protected override void OnClickTriggerFileContextMenuItemApplyStartTrigger()
      {
         TorsaZoFile file = GetLastClickedNodeInfo<TorsaZoFile>();
         TorsaZo.Core.Settings.ISettings viewerSettings = GetViewerSettings();

         if (viewerSettings != null && file != null)
         {
            // The file is applied only when both it and the viewer settings exist; the trigger's
            // full path is what the viewer receives.
            viewerSettings.ApplyStartTrigger(file.FileInfo.FullName);
         }
      }

      /// <summary>
      /// Applies the trigger file of the last clicked node as "Stop Trigger"
      /// to the viewer settings.
      /// </summary>
      protected override void OnClickTriggerFileContextMenuItemApplyStopTrigger()
      {
         TorsaZoFile file = GetLastClickedNodeInfo<TorsaZoFile>();
         TorsaZo.Core.Settings.ISettings viewerSettings = GetViewerSettings();

         if (viewerSettings != null && file != null)
         {
            // Same guard as the start trigger handler, but the path goes to the stop trigger.
            viewerSettings.ApplyStopTrigger(file.FileInfo.FullName);
         }
      }


      /// <summary>
      /// Wired to tsSearchAddNewSearch in InitializeComponent; it matches the searches-root branch
      /// of OnTvBaseBeforeExecuteAction.
      /// </summary>
      private void tsSearchContextMenuAddNewSearch_Click(object sender, EventArgs e)
      {
         ProjectTreeViewController.AddNewSearchFile();
      }

      protected override void OnClickSearchFileEditSearch()
      {
         base.OnClickSearchFileEditSearch();

         // Passes the last clicked node's file to the controller without a null check.
         ProjectTreeViewController.EditSearchFile(GetLastClickedNodeInfo<TorsaZoFile>());
      }

      /// <summary>
      /// This action restores a search.
      /// </summary>
      protected override void OnClickSearchFileUseSearch()
      {
         TorsaZoFile file = GetLastClickedNodeInfo<TorsaZoFile>();
         TorsaZo.Core.Settings.ISettings viewerSettings = GetViewerSettings();

         if (viewerSettings != null && file != null)
         {
            // The search file's full path goes to the viewer settings only when both the file and
            // the settings are present.
            viewerSettings.UseSearch(file.FileInfo.FullName);
         }
      }

      /// <summary>
      /// Executes the "DefaultAction" for the last clicked tree node.
      /// </summary>
      /// <param name="file">File of the clicked node.</param>
      protected override void ExecuteFileDefaultAction(TorsaZoFile file)
      {
         // Nodes whose data has no file or no FileInfo get no default action.
         if (file != null && file.FileInfo != null)
         {
            // Each test uses a flag that only one root in LoadSettings passes to CreateTreeNode:
            // OpenByEditFilter, OpenByEditTrigger, OpenByEditSearch. If
            // those flag sets change, this dispatch must change with them, or the default action
            // falls through and does nothing.
            if ((file.FileActions & FileActions.OpenByEditFilter) == FileActions.OpenByEditFilter)
            {
               ProjectTreeViewController.EditFilterFile(file);
            }
            else if ((file.FileActions & FileActions.OpenByEditTrigger) == FileActions.OpenByEditTrigger)
            {
               ProjectTreeViewController.EditTriggerFile(file);
            }
            else if ((file.FileActions & FileActions.OpenByEditSearch) == FileActions.OpenByEditSearch)
            {
               ProjectTreeViewController.EditSearchFile(file);
            }
         }
      }
      
      
      /// <summary>
      /// Overrides the base behavior. 
      /// </summary>
      protected override void OnFontChanged(EventArgs e)
      {
         base.OnFontChanged (e);

         // Set the font 
         // An equal font is not set again: Mono raises FontChanged for every new Font object.
         System.Drawing.Font menuSizeFont = new System.Drawing.Font(this.Font.Name, System.Drawing.SystemFonts.MenuFont.Size, this.Font.Style );
         // Assigning Font raises FontChanged again and re-enters this method; the second pass
         // builds an equal font and stops. For example, a 12pt dock with a 9pt menu font is set to
         // 9pt once, and the re-entry then finds 9pt equal.
         if (!menuSizeFont.Equals(this.Font)) this.Font = menuSizeFont;
         // Each menu keeps its own font name but takes the menu font size and the dock's current
         // style.
         FilterContextMenu.Font = new System.Drawing.Font(FilterContextMenu.Font.Name, System.Drawing.SystemFonts.MenuFont.Size, this.Font.Style );
         TriggerContextMenu.Font = new System.Drawing.Font(TriggerContextMenu.Font.Name, System.Drawing.SystemFonts.MenuFont.Size, this.Font.Style );
         SearchContextMenu.Font = new System.Drawing.Font(SearchContextMenu.Font.Name, System.Drawing.SystemFonts.MenuFont.Size, this.Font.Style );

         System.Windows.Forms.ToolStripItem menuEntry;
         // Every item is rebuilt at the menu font size; bold items stay bold, and all others take
         // the dock's style.
         foreach (object tsItem in FilterContextMenu.Items)
         {
            menuEntry = (System.Windows.Forms.ToolStripItem) tsItem; 
            menuEntry.Font = new System.Drawing.Font(menuEntry.Font.Name, System.Drawing.SystemFonts.MenuFont.Size, menuEntry.Font.Bold ? System.Drawing.FontStyle.Bold : this.Font.Style );
         }
         foreach (object tsItem in TriggerContextMenu.Items)
         {
            menuEntry = (System.Windows.Forms.ToolStripItem) tsItem; 
            menuEntry.Font = new System.Drawing.Font(menuEntry.Font.Name, System.Drawing.SystemFonts.MenuFont.Size, menuEntry.Font.Bold ? System.Drawing.FontStyle.Bold : this.Font.Style );
         }
         foreach (object tsItem in SearchContextMenu.Items)
         {
            menuEntry = (System.Windows.Forms.ToolStripItem) tsItem; 
            menuEntry.Font = new System.Drawing.Font(menuEntry.Font.Name, System.Drawing.SystemFonts.MenuFont.Size, menuEntry.Font.Bold ? System.Drawing.FontStyle.Bold : this.Font.Style );
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
       protected override void Dispose(bool disposing)
       {
           // components is null only if InitializeComponent did not run.
           if (disposing && (components != null))
           {
               components.Dispose();
           }
           base.Dispose(disposing);
       }
       
       /// <summary>
       /// Creates the three context menus, each with one item, and wires their clicks; the
       /// bracketed item texts show only until TranslateContextMenus sets the resource strings. It
       /// also resizes the inherited tvBase and spltContProjects, loads the inherited ilBase images
       /// and reorders the inherited detail controls.
       /// </summary>
       private void InitializeComponent()
       {
           this.components = new System.ComponentModel.Container();
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurementSettingsTreeViewDockContent));
           this.FilterContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
           this.tsFilterAddNewFilter = new System.Windows.Forms.ToolStripMenuItem();
           this.TriggerContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
           this.tsTriggerAddNewTrigger = new System.Windows.Forms.ToolStripMenuItem();
           this.SearchContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
           this.tsSearchAddNewSearch = new System.Windows.Forms.ToolStripMenuItem();
           this.spltContProjects.Panel1.SuspendLayout();
           this.spltContProjects.SuspendLayout();
           this.FilterContextMenu.SuspendLayout();
           this.TriggerContextMenu.SuspendLayout();
           this.SearchContextMenu.SuspendLayout();
           this.SuspendLayout();
           // 
           // tvBase
           // 
           this.tvBase.LineColor = System.Drawing.Color.Black;
           this.tvBase.Size = new System.Drawing.Size(416, 464);
           // 
           // spltContProjects
           // 
           this.spltContProjects.Size = new System.Drawing.Size(416, 467);
           // 
           // ilBase
           // 
           this.ilBase.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilBase.ImageStream")));
           this.ilBase.Images.SetKeyName(0, "app");
           // 
           // FilterContextMenu
           // 
           this.FilterContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsFilterAddNewFilter});
           this.FilterContextMenu.Name = "FilterContextMenu";
           this.FilterContextMenu.Size = new System.Drawing.Size(172, 26);
           // 
           // tsFilterAddNewFilter
           // 
           this.tsFilterAddNewFilter.Name = "tsFilterAddNewFilter";
           this.tsFilterAddNewFilter.Size = new System.Drawing.Size(171, 22);
           this.tsFilterAddNewFilter.Text = "<Add New Filter>";
           this.tsFilterAddNewFilter.Click += new System.EventHandler(this.tsFilterContextMenuItemAddNewFilter_Click);
           // 
           // TriggerContextMenu
           // 
           this.TriggerContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsTriggerAddNewTrigger});
           this.TriggerContextMenu.Name = "TriggerContextMenu";
           this.TriggerContextMenu.Size = new System.Drawing.Size(182, 26);
           // 
           // tsTriggerAddNewTrigger
           // 
           this.tsTriggerAddNewTrigger.Name = "tsTriggerAddNewTrigger";
           this.tsTriggerAddNewTrigger.Size = new System.Drawing.Size(181, 22);
           this.tsTriggerAddNewTrigger.Text = "<Add New Trigger>";
           this.tsTriggerAddNewTrigger.Click += new System.EventHandler(this.tsTriggerContextMenuItemAddNewTrigger_Click);
           // 
           // SearchContextMenu
           // 
           this.SearchContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSearchAddNewSearch});
           this.SearchContextMenu.Name = "SearchContextMenu";
           this.SearchContextMenu.Size = new System.Drawing.Size(181, 48);
           // 
           // tsSearchAddNewSearch
           // 
           this.tsSearchAddNewSearch.Name = "tsSearchAddNewSearch";
           this.tsSearchAddNewSearch.Size = new System.Drawing.Size(180, 22);
           this.tsSearchAddNewSearch.Text = "<Add New Search>";
           this.tsSearchAddNewSearch.Click += new System.EventHandler(this.tsSearchContextMenuAddNewSearch_Click);
           // 
           // MeasurementSettingsTreeViewDockContent
           // 
           this.ClientSize = new System.Drawing.Size(416, 467);
           this.Name = "MeasurementSettingsTreeViewDockContent";
           this.Controls.SetChildIndex(this.ctrlProjectDetails, 0);
           this.Controls.SetChildIndex(this.ctrlNetworkDetails, 0);
           this.Controls.SetChildIndex(this.ctrlFileDetails, 0);
           this.Controls.SetChildIndex(this.spltContProjects, 0);
           this.spltContProjects.Panel1.ResumeLayout(false);
           this.spltContProjects.ResumeLayout(false);
           this.FilterContextMenu.ResumeLayout(false);
           this.TriggerContextMenu.ResumeLayout(false);
           this.SearchContextMenu.ResumeLayout(false);
           this.ResumeLayout(false);
           this.PerformLayout();

       }
   }
}
