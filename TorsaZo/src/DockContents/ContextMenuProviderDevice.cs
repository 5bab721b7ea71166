/*
 * Supplies three context menus for a device tree: one for devices, one for channels and one for
 * viewers, built in InitializeComponent and exposed through read-only properties. TreeView must be
 * set before the device menu opens or any item is clicked, because those handlers read the tree
 * without checking it for null. Each Opening handler enables its menu from the last clicked node,
 * and the device handler also enables items from that node's tool, device descriptor and network.
 * Click handlers act on the tree: the viewer items reuse the double-click handling of the selected
 * node, the measurement and upload items use the tool of the last clicked node, and the baud rate
 * item uses the network stored in its Tag at opening.
 */
using TorsaZo.Core;
using TorsaZo.Core.Viewers;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Resources;
using Calrito.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace TorsaZo.DockContents
{
  /// <summary>
  /// Holds the device, channel and viewer context menus for the tree set in TreeView and enables
  /// their items from the state of the clicked node.
  /// </summary>
  public class ContextMenuProviderDevice : Component, IMultiLanguage
  {
    #region Members

    /// <summary>
    /// Null until TreeView is set; only the channel and viewer Opening handlers test it before use.
    /// </summary>
    private ExecuteActionTreeView m_treeView = null;

    /// <summary>
    /// Assigned once in InitializeComponent and not reassigned afterwards, so the menu properties
    /// always return the same instances.
    /// </summary>
    private ContextMenuStrip DeviceContextMenu;
    private ToolStripSeparator tsDeviceSep1;
    private ToolStripMenuItem tsDeviceOpenAllViewers;
    private ContextMenuStrip ChannelMenuStrip;
    private ToolStripMenuItem tsChannelOpenAllViewers;
    private ContextMenuStrip ViewerMenuStrip;
    private ToolStripMenuItem tsViewerOpen;
    private ToolStripSeparator tsDeviceSep2;
    private ToolStripMenuItem tsDeviceBaudrate;
    private ToolStripMenuItem tsDeviceStartMeasurement;
    private ToolStripMenuItem tsDeviceStopMeasurement;
    private ToolStripMenuItem tsDeviceSwitchMeasurement;
    private ToolStripMenuItem tsPrintReports;
    private ToolStripSeparator tsDeviceSep3;
    private ToolStripMenuItem tsBC4x0Report;
    private ToolStripMenuItem tsPBT3Report;
    private ToolStripSeparator tsDeviceSep4;
    private ToolStripMenuItem tsDeviceUploadMeasurements;

    /// <summary>
    /// Created first in InitializeComponent and passed to each ContextMenuStrip constructor, which
    /// registers the menus with it.
    /// </summary>
    private IContainer components = null;

    #endregion

    #region Properties

    /// <summary>
    /// A plain setter with no re-wiring: the menus read the tree only when they open or are
    /// clicked, so a new tree takes effect at the next opening.
    /// </summary>
    public ExecuteActionTreeView TreeView
    {
      get { return m_treeView; }
      set { m_treeView = value; }
    }

    /// <summary>
    /// The caller attaches this menu to device nodes; its item states are recomputed on each
    /// opening.
    /// </summary>
    public ContextMenuStrip DeviceContextMenuStrip
    {
      get
      {
        return DeviceContextMenu;
      }
    }

    public ContextMenuStrip ChannelContextMenuStrip
    {
      get
      {
        return ChannelMenuStrip;
      }
    }

    public ContextMenuStrip ViewerContextMenuStrip
    {
      get
      {
        return ViewerMenuStrip;
      }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Without a container, nothing disposes this component automatically, so its owner must call
    /// Dispose to release the menus.
    /// </summary>
    public ContextMenuProviderDevice()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Adding to the container lets the container dispose this component.
    /// </summary>
    public ContextMenuProviderDevice(IContainer container)
    {
      //
      // Required for Windows.Forms Class Composition Designer support
      //
      container.Add(this);
      InitializeComponent();
    }

    #endregion

    #region IMultiLanguage

    /// <summary>
    /// Replaces the placeholder texts set in InitializeComponent, so it must run after
    /// construction. The baud rate item uses one string for both its text and its tooltip.
    /// </summary>
    public void Translate()
    {
      // Device context menu
      this.tsDeviceStartMeasurement.Text = Resources.Translation.ToolTabDeviceStartMeasurementTxt;
      this.tsDeviceStartMeasurement.ToolTipText = Resources.Translation.ToolTabDeviceStartMeasurementTlt;

      this.tsDeviceStopMeasurement.Text = Resources.Translation.ToolTabDeviceStopMeasurementTxt;
      this.tsDeviceStopMeasurement.ToolTipText = Resources.Translation.ToolTabDeviceStopMeasurementTlt;

      this.tsDeviceSwitchMeasurement.Text = Resources.Translation.ToolTabDeviceSwitchMeasurementTxt;
      this.tsDeviceSwitchMeasurement.ToolTipText = Resources.Translation.ToolTabDeviceSwitchMeasurementTlt;      

      this.tsDeviceOpenAllViewers.Text    = Resources.Translation.ToolTabDeviceOpenAllViewersTxt;
      this.tsDeviceOpenAllViewers.ToolTipText = Resources.Translation.ToolTabDeviceOpenAllViewersTlt;

      this.tsChannelOpenAllViewers.Text = Resources.Translation.ToolTabChannelOpenAllViewersTxt;
      this.tsChannelOpenAllViewers.ToolTipText = Resources.Translation.ToolTabChannelOpenAllViewersTlt;
      
      this.tsViewerOpen.Text = Resources.Translation.ToolTabViewerOpenTxt;
      this.tsViewerOpen.ToolTipText = Resources.Translation.ToolTabViewerOpenTlt;
      
      this.tsDeviceBaudrate.Text = Resources.Translation.BaudrateMenuItem;
      this.tsDeviceBaudrate.ToolTipText = Resources.Translation.BaudrateMenuItem;

      this.tsDeviceUploadMeasurements.Text = Resources.Translation.ToolTabDeviceUploadMeasurementsTxt;
      this.tsDeviceUploadMeasurements.ToolTipText = Resources.Translation.ToolTabDeviceUploadMeasurementsTlt;
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Enables the device menu and its items for the last clicked node. Upload is enabled only when
    /// ToolsManager reports no connected tool and the device reports available measurements. For
    /// example, no connected tool and a MeasAvailCount of 5 enables it, while a connected tool or a
    /// count of 0 disables it.
    /// </summary>
    private void DeviceContextMenu_Opening(object sender, CancelEventArgs e)
    {
      // A disabled node disables the whole device menu and returns before any item is updated, so
      // the items keep the states set at the previous opening.
      if (m_treeView != null && m_treeView.LastClickedNode != null && !m_treeView.LastClickedNode.IsEnabled)
      {
        DeviceContextMenu.Enabled = false;
        return;
      }

      DeviceContextMenu.Enabled = true;

      // Returns the info of the last clicked node as a DocumentInfoTool, or null; the check below
      // covers the null case.
      DocumentInfoTool documentInfo = m_treeView.GetLastClickeNodeInfo<DocumentInfoTool>();

      // When the node has no tool or no device descriptor, no item is updated and the states from
      // the previous opening stay.
      if (documentInfo != null && documentInfo.Tool != null && documentInfo.Tool.DeviceDescriptor != null)
      {
        // Start measurement
        tsDeviceStartMeasurement.Enabled = documentInfo.Tool.CanStartMeasurement;
        tsDeviceStopMeasurement.Enabled = documentInfo.Tool.CanStopMeasurement;
        tsDeviceSwitchMeasurement.Enabled = documentInfo.Tool.CanSwitchMeasurement;

        // In the else branch the Tag keeps any network from an earlier opening, but the item is
        // disabled, so its click handler cannot run on that stale value.
        if (documentInfo.Tool.AssignedNetwork != null)
        {
          // Set baudrate
          tsDeviceBaudrate.Enabled = documentInfo.Tool.AssignedNetwork.CanChangeBaudrate;
          // The network goes into Tag so the click handler acts on the network the menu was opened
          // for, whatever is selected by the time of the click.
          tsDeviceBaudrate.Tag = documentInfo.Tool.AssignedNetwork;

          // Open all viewers
          tsDeviceOpenAllViewers.Enabled = true;
        }
        else
        {
          tsDeviceBaudrate.Enabled = false;
        }
        
        // Upload measurements
        tsDeviceUploadMeasurements.Enabled = (ToolsManager.Instance.ConnectedTool == null) && (documentInfo.Tool.DeviceDescriptor.MeasAvailCount != 0);         
      }
    }

    private void ViewerMenuStrip_Opening(object sender, CancelEventArgs e)
    {
      if (m_treeView != null && m_treeView.LastClickedNode != null)
      {
        // If no node was clicked, the menu keeps its previous Enabled state.
        ViewerMenuStrip.Enabled = m_treeView.LastClickedNode.IsEnabled;
      }
    }

    /// <summary>
    /// Follows the same rule as the viewer menu. Its single item is never enabled or disabled
    /// separately, so it follows the menu's state.
    /// </summary>
    private void ChannelMenuStrip_Opening(object sender, CancelEventArgs e)
    {
      if (m_treeView != null && m_treeView.LastClickedNode != null)
      {
        ChannelMenuStrip.Enabled = m_treeView.LastClickedNode.IsEnabled;
      }
    }

    /// <summary>
    /// The three open handlers share this path and differ only in which menu raised the click.
    /// </summary>
    private void tsDeviceOpenAllViewers_Click(object sender, EventArgs e)
    {
      // The tree's double-click handling is reused for the selected node. The cast yields null
      // when that node is not an ExecuteActionTreeNode.
      ToolsController.HandleNodeDoubleClick(m_treeView.SelectedNode as ExecuteActionTreeNode);
    }

    private void tsChannelOpenAllViewers_Click(object sender, EventArgs e)
    {
      ToolsController.HandleNodeDoubleClick(m_treeView.SelectedNode as ExecuteActionTreeNode);
    }

    private void tsViewerOpen_Click(object sender, EventArgs e)
    {
      ToolsController.HandleNodeDoubleClick(m_treeView.SelectedNode as ExecuteActionTreeNode);
    }

    private void tsDeviceBaudrate_Click(object sender, EventArgs e)
    {
      // Tag is null until an opening finds a node with a network; in that case the click does
      // nothing.
      Network network = tsDeviceBaudrate.Tag as Network;

      if (network != null)
      {
        network.ChangeBaudrate();
      }
    }

    private void tsDeviceSwitchMeasurement_Click(object sender, EventArgs e)
    {
      // Measurement actions look up the last clicked node, while the viewer actions use the
      // selected node.
      DocumentInfoTool documentInfo = m_treeView.GetLastClickeNodeInfo<DocumentInfoTool>();

      if (documentInfo != null)
      {
        ToolsController.ToolSwitchMeasurement(documentInfo.Tool);
      }
    }

    private void tsDeviceStopMeasurement_Click(object sender, EventArgs e)
    {
    }

    private void tsDeviceStartMeasurement_Click(object sender, EventArgs e)
    {
      // The same documentInfo is used both to start the measurement and to open the documents
      // afterwards.
      DocumentInfoTool documentInfo = m_treeView.GetLastClickeNodeInfo<DocumentInfoTool>();

      if (documentInfo != null)
      {
        // Start measurement
        if (ToolsController.ToolStartMeasurement(documentInfo.Tool))
        {
          // Open all viewers
          if (Application.MessageLoop) 
          {
            // Pending window messages are processed before the documents open, and only while a
            // message loop is running to process them.
            Application.DoEvents();
          }
          // Documents open only when the start call reports success.
          MainController.OpenDocument(documentInfo);
        }
      }
    }

    private void tsDeviceUploadMeasurements_Click(object sender, EventArgs e)
    {      
      // The wait cursor is set before the lookup, so it shows while the last clicked node is
      // resolved.
      Cursor.Current = Cursors.WaitCursor;

      DocumentInfoTool documentInfo = m_treeView.GetLastClickeNodeInfo<DocumentInfoTool>();

      if (documentInfo != null && documentInfo.Tool != null) 
      {
        Cursor.Current = Cursors.WaitCursor;
        documentInfo.Tool.ShowUploadDialog();
      }

      // The cursor is reset here both after the dialog returns and when no tool was found.
      Cursor.Current = Cursors.Default;
    }

    #endregion    

    #region Component Designer generated code

    protected override void Dispose(bool disposing)
    {
      // The components container owns the three context menus, so disposing it also disposes them.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // The base call runs whether or not components exists, so Component's own disposal still
      // happens, including removal from its site's container and the Disposed event.
      base.Dispose(disposing);
    }

    /// <summary>
    /// Both constructors call this method. Item texts in angle brackets are placeholders that
    /// Translate overwrites; the channel item starts with plain text. Stop Measurement, the second
    /// separator and Print Reports start hidden, and nothing here shows them again, so the device
    /// menu displays 8 of its 11 items. Layout is suspended while the items are added and then
    /// resumed without forcing an immediate layout pass.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.DeviceContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsDeviceStartMeasurement = new System.Windows.Forms.ToolStripMenuItem();
      this.tsDeviceStopMeasurement = new System.Windows.Forms.ToolStripMenuItem();
      this.tsDeviceSwitchMeasurement = new System.Windows.Forms.ToolStripMenuItem();
      this.tsDeviceSep1 = new System.Windows.Forms.ToolStripSeparator();
      this.tsDeviceBaudrate = new System.Windows.Forms.ToolStripMenuItem();
      this.tsDeviceSep2 = new System.Windows.Forms.ToolStripSeparator();
      this.tsPrintReports = new System.Windows.Forms.ToolStripMenuItem();
      this.tsDeviceSep3 = new System.Windows.Forms.ToolStripSeparator();
      this.tsDeviceOpenAllViewers = new System.Windows.Forms.ToolStripMenuItem();
      this.ChannelMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsChannelOpenAllViewers = new System.Windows.Forms.ToolStripMenuItem();
      this.ViewerMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsViewerOpen = new System.Windows.Forms.ToolStripMenuItem();
      this.tsBC4x0Report = new System.Windows.Forms.ToolStripMenuItem();
      this.tsPBT3Report = new System.Windows.Forms.ToolStripMenuItem();
      this.tsDeviceSep4 = new System.Windows.Forms.ToolStripSeparator();
      this.tsDeviceUploadMeasurements = new System.Windows.Forms.ToolStripMenuItem();
      this.DeviceContextMenu.SuspendLayout();
      this.ChannelMenuStrip.SuspendLayout();
      this.ViewerMenuStrip.SuspendLayout();
      // 
      // DeviceContextMenu
      // 
      this.DeviceContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsDeviceStartMeasurement,
            this.tsDeviceStopMeasurement,
            this.tsDeviceSwitchMeasurement,
            this.tsDeviceSep1,
            this.tsDeviceBaudrate,
            this.tsDeviceSep2,
            this.tsPrintReports,
            this.tsDeviceSep3,
            this.tsDeviceOpenAllViewers,
            this.tsDeviceSep4,
            this.tsDeviceUploadMeasurements});
      this.DeviceContextMenu.Name = "DeviceContextMenu";
      this.DeviceContextMenu.Size = new System.Drawing.Size(229, 182);
      this.DeviceContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.DeviceContextMenu_Opening);
      // 
      // tsDeviceStartMeasurement
      // 
      this.tsDeviceStartMeasurement.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tsDeviceStartMeasurement.Name = "tsDeviceStartMeasurement";
      this.tsDeviceStartMeasurement.Size = new System.Drawing.Size(228, 22);
      this.tsDeviceStartMeasurement.Text = "<Start Measurement>";
      this.tsDeviceStartMeasurement.Click += new System.EventHandler(this.tsDeviceStartMeasurement_Click);
      // 
      // tsDeviceStopMeasurement
      // 
      this.tsDeviceStopMeasurement.Name = "tsDeviceStopMeasurement";
      this.tsDeviceStopMeasurement.Size = new System.Drawing.Size(228, 22);
      this.tsDeviceStopMeasurement.Text = "<Stop Measurement>";
      this.tsDeviceStopMeasurement.Visible = false;
      this.tsDeviceStopMeasurement.Click += new System.EventHandler(this.tsDeviceStopMeasurement_Click);
      // 
      // tsDeviceSwitchMeasurement
      // 
      this.tsDeviceSwitchMeasurement.Name = "tsDeviceSwitchMeasurement";
      this.tsDeviceSwitchMeasurement.Size = new System.Drawing.Size(228, 22);
      this.tsDeviceSwitchMeasurement.Text = "<Switch Measurement>";
      this.tsDeviceSwitchMeasurement.Click += new System.EventHandler(this.tsDeviceSwitchMeasurement_Click);
      // 
      // tsDeviceSep1
      // 
      this.tsDeviceSep1.Name = "tsDeviceSep1";
      this.tsDeviceSep1.Size = new System.Drawing.Size(225, 6);
      // 
      // tsDeviceBaudrate
      // 
      this.tsDeviceBaudrate.Name = "tsDeviceBaudrate";
      this.tsDeviceBaudrate.Size = new System.Drawing.Size(228, 22);
      this.tsDeviceBaudrate.Text = "<Set Baud rate RS485 (DP)...>";
      this.tsDeviceBaudrate.Click += new System.EventHandler(this.tsDeviceBaudrate_Click);
      // 
      // tsDeviceSep2
      // 
      this.tsDeviceSep2.Name = "tsDeviceSep2";
      this.tsDeviceSep2.Size = new System.Drawing.Size(225, 6);
      this.tsDeviceSep2.Visible = false;
      // 
      // tsPrintReports
      // 
      this.tsPrintReports.Name = "tsPrintReports";
      this.tsPrintReports.Size = new System.Drawing.Size(228, 22);
      this.tsPrintReports.Text = "<Print Reports>";
      this.tsPrintReports.Visible = false;
      // 
      // tsDeviceSep3
      // 
      this.tsDeviceSep3.Name = "tsDeviceSep3";
      this.tsDeviceSep3.Size = new System.Drawing.Size(225, 6);
      // 
      // tsDeviceOpenAllViewers
      // 
      this.tsDeviceOpenAllViewers.Name = "tsDeviceOpenAllViewers";
      this.tsDeviceOpenAllViewers.Size = new System.Drawing.Size(228, 22);
      this.tsDeviceOpenAllViewers.Text = "<Open All Viewers>";
      this.tsDeviceOpenAllViewers.Click += new System.EventHandler(this.tsDeviceOpenAllViewers_Click);
      // 
      // ChannelMenuStrip
      // 
      this.ChannelMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsChannelOpenAllViewers});
      this.ChannelMenuStrip.Name = "ChannelMenuStrip";
      this.ChannelMenuStrip.Size = new System.Drawing.Size(164, 26);
      this.ChannelMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ChannelMenuStrip_Opening);
      // 
      // tsChannelOpenAllViewers
      // 
      this.tsChannelOpenAllViewers.Name = "tsChannelOpenAllViewers";
      this.tsChannelOpenAllViewers.Size = new System.Drawing.Size(163, 22);
      this.tsChannelOpenAllViewers.Text = "Open All Viewers";
      this.tsChannelOpenAllViewers.Click += new System.EventHandler(this.tsChannelOpenAllViewers_Click);
      // 
      // ViewerMenuStrip
      // 
      this.ViewerMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsViewerOpen});
      this.ViewerMenuStrip.Name = "ChannelMenuStrip";
      this.ViewerMenuStrip.Size = new System.Drawing.Size(163, 26);
      this.ViewerMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ViewerMenuStrip_Opening);
      // 
      // tsViewerOpen
      // 
      this.tsViewerOpen.Name = "tsViewerOpen";
      this.tsViewerOpen.Size = new System.Drawing.Size(162, 22);
      this.tsViewerOpen.Text = "<Open Viewer>";
      this.tsViewerOpen.Click += new System.EventHandler(this.tsViewerOpen_Click);
      // 
      // tsBC4x0Report
      // 
      this.tsBC4x0Report.Enabled = false;
      this.tsBC4x0Report.Name = "tsBC4x0Report";
      this.tsBC4x0Report.Size = new System.Drawing.Size(168, 22);
      this.tsBC4x0Report.Text = "<BC4x0 Report>";
      // 
      // tsPBT3Report
      // 
      this.tsPBT3Report.Enabled = false;
      this.tsPBT3Report.Name = "tsPBT3Report";
      this.tsPBT3Report.Size = new System.Drawing.Size(168, 22);
      this.tsPBT3Report.Text = "<PBT3 Report>";
      // 
      // tsDeviceSep4
      // 
      this.tsDeviceSep4.Name = "tsDeviceSep4";
      this.tsDeviceSep4.Size = new System.Drawing.Size(225, 6);
      // 
      // tsDeviceUploadMeasurements
      // 
      this.tsDeviceUploadMeasurements.Name = "tsDeviceUploadMeasurements";
      this.tsDeviceUploadMeasurements.Size = new System.Drawing.Size(228, 22);
      this.tsDeviceUploadMeasurements.Text = "<Upload Measurements>";
      this.tsDeviceUploadMeasurements.Click += new System.EventHandler(this.tsDeviceUploadMeasurements_Click);
      this.DeviceContextMenu.ResumeLayout(false);
      this.ChannelMenuStrip.ResumeLayout(false);
      this.ViewerMenuStrip.ResumeLayout(false);
    }

    #endregion
  }
}
