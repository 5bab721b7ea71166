namespace TorsaZo.DockContents
{
    partial class ToolTreeViewDockContent
    {
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolTreeViewDockContent));
            this.ilTools = new System.Windows.Forms.ImageList(this.components);
            this.tvTools = new Calrito.Controls.ExecuteActionTreeView();
            this.ctrlToolDetails = new TorsaZo.Controls.ToolInformationControl();
            this.ctrlToolDefinitionDetails = new TorsaZo.Controls.ToolDefinitionInformationControl();
            this.SuspendLayout();
            // 
            // ilTools
            // 
            this.ilTools.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTools.ImageStream")));
            this.ilTools.TransparentColor = System.Drawing.Color.Fuchsia;
            this.ilTools.Images.SetKeyName(0, "app");
            // 
            // tvTools
            // 
            this.tvTools.BackColor = System.Drawing.SystemColors.Window;
            this.tvTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvTools.HideSelection = false;
            this.tvTools.HotTracking = true;
            this.tvTools.ImageIndex = 0;
            this.tvTools.ImageList = this.ilTools;
            this.tvTools.Indent = 19;
            this.tvTools.ItemHeight = 16;
            this.tvTools.Location = new System.Drawing.Point(0, 0);
            this.tvTools.Margin = new System.Windows.Forms.Padding(0);
            this.tvTools.Name = "tvTools";
            this.tvTools.SelectedImageIndex = 0;
            this.tvTools.ShowNodeToolTips = true;
            this.tvTools.Size = new System.Drawing.Size(141, 29);
            this.tvTools.TabIndex = 12;
            this.tvTools.NodeMouseLeave += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvTools_NodeMouseLeave);
            this.tvTools.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvTools_MouseDoubleClick);
            this.tvTools.BeforeExecuteAction += new System.EventHandler(this.tvTools_BeforeExecuteAction);
            this.tvTools.NodeMouseEnter += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvTools_NodeMouseEnter);
            // 
            // ctrlToolDetails
            // 
            this.ctrlToolDetails.AutoSize = true;
            this.ctrlToolDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlToolDetails.Location = new System.Drawing.Point(-12, 31);
            this.ctrlToolDetails.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlToolDetails.Name = "ctrlToolDetails";
            this.ctrlToolDetails.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.ctrlToolDetails.ReadOnly = true;
            this.ctrlToolDetails.Size = new System.Drawing.Size(26, 233);
            this.ctrlToolDetails.TabIndex = 19;
            this.ctrlToolDetails.Tool = null;
            // 
            // ctrlToolDefinitionDetails
            // 
            this.ctrlToolDefinitionDetails.AutoSize = true;
            this.ctrlToolDefinitionDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlToolDefinitionDetails.Location = new System.Drawing.Point(0, 0);
            this.ctrlToolDefinitionDetails.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlToolDefinitionDetails.Name = "ctrlToolDefinitionDetails";
            this.ctrlToolDefinitionDetails.ReadOnly = true;
            this.ctrlToolDefinitionDetails.Size = new System.Drawing.Size(287, 59);
            this.ctrlToolDefinitionDetails.TabIndex = 20;
            this.ctrlToolDefinitionDetails.ToolDefinition = null;
            // 
            // ToolTreeViewDockContent
            // 
            this.ClientSize = new System.Drawing.Size(141, 32);
            this.CloseButton = false;
            this.ControlBox = false;
            this.Controls.Add(this.tvTools);
            this.Controls.Add(this.ctrlToolDetails);
            this.Controls.Add(this.ctrlToolDefinitionDetails);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ToolTreeViewDockContent";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ImageList ilTools;
        private Calrito.Controls.ExecuteActionTreeView tvTools;
        private TorsaZo.Controls.ToolInformationControl ctrlToolDetails;
        private TorsaZo.Controls.ToolDefinitionInformationControl ctrlToolDefinitionDetails;
    }
}
