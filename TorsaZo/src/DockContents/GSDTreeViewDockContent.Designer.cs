namespace TorsaZo.DockContents
{
    partial class GSDTreeViewDockContent
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GSDTreeViewDockContent));
            this.GsdContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsImportGsd = new System.Windows.Forms.ToolStripMenuItem();
            this.msProjectTab = new System.Windows.Forms.MenuStrip();
            this.tsMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemFileGSDImportieren = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemFileLastProjects = new System.Windows.Forms.ToolStripMenuItem();
            this.spltContProjects.Panel1.SuspendLayout();
            this.spltContProjects.SuspendLayout();
            this.GsdContextMenu.SuspendLayout();
            this.msProjectTab.SuspendLayout();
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
            // GsdContextMenu
            // 
            this.GsdContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsImportGsd});
            this.GsdContextMenu.Name = "GsdContextMenu";
            this.GsdContextMenu.Size = new System.Drawing.Size(165, 26);
            // 
            // tsImportGsd
            // 
            this.tsImportGsd.Name = "tsImportGsd";
            this.tsImportGsd.Size = new System.Drawing.Size(164, 22);
            this.tsImportGsd.Text = "<Import GSD..>";
            this.tsImportGsd.Click += new System.EventHandler(this.tsImportGsd_Click);
            // 
            // msProjectTab
            // 
            this.msProjectTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemFile});
            this.msProjectTab.Location = new System.Drawing.Point(0, 0);
            this.msProjectTab.Name = "msProjectTab";
            this.msProjectTab.Size = new System.Drawing.Size(416, 24);
            this.msProjectTab.TabIndex = 21;
            this.msProjectTab.Text = "msProjectTab";
            this.msProjectTab.Visible = false;
            // 
            // tsMenuItemFile
            // 
            this.tsMenuItemFile.AccessibleName = "";
            this.tsMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemFileGSDImportieren,
            this.tsMenuItemFileLastProjects});
            this.tsMenuItemFile.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.tsMenuItemFile.Name = "tsMenuItemFile";
            this.tsMenuItemFile.Size = new System.Drawing.Size(51, 20);
            this.tsMenuItemFile.Text = "<&File>";
            // 
            // tsMenuItemFileGSDImportieren
            // 
            this.tsMenuItemFileGSDImportieren.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.tsMenuItemFileGSDImportieren.Name = "tsMenuItemFileGSDImportieren";
            this.tsMenuItemFileGSDImportieren.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.I)));
            this.tsMenuItemFileGSDImportieren.Size = new System.Drawing.Size(244, 22);
            this.tsMenuItemFileGSDImportieren.Text = "<GSD &importieren>";
            this.tsMenuItemFileGSDImportieren.Click += new System.EventHandler(this.tsMenuItemFileGSDImportieren_Click);
            // 
            // tsMenuItemFileLastProjects
            // 
            this.tsMenuItemFileLastProjects.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemFileLastProjects.Name = "tsMenuItemFileLastProjects";
            this.tsMenuItemFileLastProjects.Size = new System.Drawing.Size(244, 22);
            this.tsMenuItemFileLastProjects.Text = "<last recently used projects>";
            this.tsMenuItemFileLastProjects.Visible = false;
            // 
            // GSDTreeViewDockContent
            // 
            this.ClientSize = new System.Drawing.Size(416, 467);
            this.Controls.Add(this.msProjectTab);
            this.Name = "GSDTreeViewDockContent";
            this.Controls.SetChildIndex(this.ctrlProjectDetails, 0);
            this.Controls.SetChildIndex(this.ctrlNetworkDetails, 0);
            this.Controls.SetChildIndex(this.ctrlFileDetails, 0);
            this.Controls.SetChildIndex(this.spltContProjects, 0);
            this.Controls.SetChildIndex(this.msProjectTab, 0);
            this.spltContProjects.Panel1.ResumeLayout(false);
            this.spltContProjects.ResumeLayout(false);
            this.GsdContextMenu.ResumeLayout(false);
            this.msProjectTab.ResumeLayout(false);
            this.msProjectTab.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
