namespace TorsaZo.DockContents
{
    partial class DocumentDockContent
    {
        private System.Windows.Forms.ContextMenuStrip DocumentContextMenu;
        private System.Windows.Forms.ToolStripMenuItem tsClose;
        private System.Windows.Forms.ToolStripMenuItem tsCloseAllOtherTabs;
        private System.Windows.Forms.ToolStripMenuItem tsCloseAll;
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DocumentContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsClose = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCloseAllOtherTabs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.DocumentContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // DocumentContextMenu
            // 
            this.DocumentContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsClose,
            this.tsCloseAllOtherTabs,
            this.tsCloseAll});
            this.DocumentContextMenu.Name = "DocumentContextMenu";
            this.DocumentContextMenu.Size = new System.Drawing.Size(196, 92);
            this.DocumentContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.DocumentContextMenu_Opening);
            // 
            // tsClose
            // 
            this.tsClose.Name = "tsClose";
            this.tsClose.Size = new System.Drawing.Size(195, 22);
            this.tsClose.Text = "<Close this Tab>";
            this.tsClose.Click += new System.EventHandler(this.tsClose_Click);
            // 
            // tsCloseAllOtherTabs
            // 
            this.tsCloseAllOtherTabs.Name = "tsCloseAllOtherTabs";
            this.tsCloseAllOtherTabs.Size = new System.Drawing.Size(195, 22);
            this.tsCloseAllOtherTabs.Text = "<&Close all other Tabs>";
            this.tsCloseAllOtherTabs.Click += new System.EventHandler(this.tsCloseAllOtherTabs_Click);
            // 
            // tsCloseAll
            // 
            this.tsCloseAll.Name = "tsCloseAll";
            this.tsCloseAll.Size = new System.Drawing.Size(195, 22);
            this.tsCloseAll.Text = "<Close all Tabs>";
            this.tsCloseAll.Click += new System.EventHandler(this.tsCloseAll_Click);
            // 
            // DocumentDockContent
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(740, 598);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.KeyPreview = true;
            this.Name = "DocumentDockContent";
            this.TabPageContextMenuStrip = this.DocumentContextMenu;
            this.DockStateChanged += new System.EventHandler(this.ViewerDockContent_DockStateChanged);
            this.DocumentContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
