/*
 * A WinForms control that shows a recorder channel's live list as a tree, with in-place renaming
 * of segment, master and slave nodes, a legend popup on hover and a device picture for the
 * selected node. RefreshLiveList has the channel update itself, merges the channel's LiveListRoot
 * into the tree's single root node, expands the tree, restores the scroll position and reapplies
 * the node icons. Renaming runs through BeforeLabelEdit, which selects only the name part in the
 * edit box, and AfterLabelEdit, which strips the bracketed address and passes the name to the
 * channel. The mouse handlers and the timer tick share m_previousNode, m_toolTipShowed and
 * m_dtMouseEnter. SetRecorderChannel must supply the channel before a refresh or an edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calrito.Controls;
using TorsaZo.Configuration;
using TorsaZo.Core;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Recorder.TreeObjects;
using TorsaZo.ToolDefault.Resources;
using TorsaZo.Resources;
using TorsaZo.ToolDefault.Controls;

namespace TorsaZo.ToolDefault.Viewers
{
    public class LiveListViewerControl : RecorderViewer
    {
        #region Mouse-Hover declarations

        /// <summary>
        /// The legend opens only while the hover time is strictly between these two limits. For
        /// example, 1000 ms opens it, but 800 ms and 4500 ms do not.
        /// </summary>
        protected const int HOVER_MILLISECONDS_MIN = 800;
        protected const int HOVER_MILLISECONDS_MAX = 4000;
        /// <summary>
        /// This field is static, so all instances share it. It is set when a hover starts the timer
        /// and cleared when the mouse moves to another node or leaves the tree, so a single hover
        /// starts the timer only once.
        /// </summary>
        private static bool m_toolTipShowed = false;

        #endregion

        #region Win32

        /// <summary>
        /// SendMessage waits for the target window to handle the message and returns its result.
        /// PostMessage only queues the message and returns at once.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        internal static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "PostMessage")]
        internal static extern IntPtr PostMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);

        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "SendMessage")]
        internal static extern int SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, string lPar);

        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "PostMessage")]
        internal static extern int PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, string lPar);

        /// <summary>
        /// TVM_GETEDITCONTROL returns the handle of the tree's label edit box. EM_SETSEL selects a
        /// range of characters in an edit box, and an end of -1 means the end of the text.
        /// </summary>
        internal const int TVM_GETEDITCONTROL = 0x110F;
        internal const int EM_SETSEL = 0x00B1;
        internal const int WM_SETTEXT = 0x000C;

        #endregion

        #region Constructor

        public LiveListViewerControl()
        {
            InitializeComponent();
            DoubleBuffered = true;

            // The toolbar that the base viewer provides is not used by this view.
            tsMainToolbar.Visible = false;

            // The order of these images sets their indexes. Index 0 is the network image, which
            // the designer also makes the tree's default, so inserting an image shifts the icon
            // that each ImageIndex selects.
            this.ilTreeImages.Images.Add(TorsaZo.Resources.Images.Network);
            this.ilTreeImages.Images.Add(TorsaZo.ToolDefault.Resources.Images.StationRed);
            this.ilTreeImages.Images.Add(TorsaZo.ToolDefault.Resources.Images.StationYellow);
            this.ilTreeImages.Images.Add(TorsaZo.ToolDefault.Resources.Images.StationOrange);
            this.ilTreeImages.Images.Add(TorsaZo.ToolDefault.Resources.Images.StationGreen);
            this.ilTreeImages.Images.Add(TorsaZo.ToolDefault.Resources.Images.StationBlue);

            // GetSlaveName overwrites this with the text found between the brackets.
            labelAddress = "";
        }

        #endregion Constructor

        #region Properties

        public TreeNode SelectedNode
        {
            get
            {
                return tvLiveList.SelectedNode;
            }
        }

        /// <summary>
        /// Returns 255 when nothing is selected, when the node's tag is not a TreeNodeLiveList, or
        /// when it has no Id.
        /// </summary>
        public byte SelectedItemAddress
        {
            get
            {
                var node = tvLiveList.SelectedNode != null ? tvLiveList.SelectedNode.Tag as TreeNodeLiveList : null;
                if (node != null && node.Id.HasValue)
                {
                    return node.Id.Value;
                }
                return 255;
            }
        }

        #endregion Properties

        #region Events

        public event EventHandler<TreeViewEventArgs> SelectionChanged;
        protected virtual void OnSelectionChanged(TreeViewEventArgs e)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, e);
            }
        }

        #endregion

        #region Members

        /// <summary>
        /// Starts as an empty node so that its Bounds can be compared before the mouse has passed
        /// over any real node.
        /// </summary>
        private TreeNode m_previousNode = new TreeNode();
        private System.ComponentModel.IContainer components = null;
        protected DateTime m_dtMouseEnter;
        private string labelAddress;

        #endregion Members

        #region Functions

        /// <summary>
        /// Raises SelectionChanged first, then shows or hides the device picture for the new
        /// selection.
        /// </summary>
        void tvLiveList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            OnSelectionChanged(e);
            UpdateSelectedNodeBitmap();
        }

        private void tvLiveList_DoubleClick(object sender, EventArgs e)
        {
            if (tvLiveList.SelectedNode != null)
                tvLiveList.SelectedNode.BeginEdit();
        }

        /// <summary>
        /// Setting CancelEdit stops the tree from keeping the typed text. The node's text is
        /// rebuilt from nodeInfo.ToString() after CustomName has been stored. An empty name clears
        /// the custom name, and the name sent to the channel is then taken from the rebuilt text.
        /// </summary>
        private void tvLiveList_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeNode treeNode = e.Node;

            if (e.Label != null && e.Node.Tag is TreeNodeLiveList)
            {
                TreeNodeLiveList nodeInfo = treeNode.Tag as TreeNodeLiveList;

                if (nodeInfo != null)
                {
                    string label = e.Label;
                    if (nodeInfo.LiveListNodeType == TreeNodeLiveList.NodeType.Slave ||
                        nodeInfo.LiveListNodeType == TreeNodeLiveList.NodeType.Master)
                    {
                        label = GetSlaveName(label);
                    }

                    nodeInfo.CustomName = label;

                    e.CancelEdit = true;

                    if (label.Length == 0)
                    {
                        label = nodeInfo.ToString();
                        treeNode.Text = label;
                        label = GetSlaveName(label);
                    }
                    else
                    {
                        treeNode.Text = nodeInfo.ToString();
                    }

                    switch (nodeInfo.LiveListNodeType)
                    {
                        case TreeNodeLiveList.NodeType.Segment:
                            {
                                // Removes the baud rate and the one separator character after it.
                                // For example, "500k Main" with BaudRate "500k" becomes "Main".
                                // The length check keeps a label that is exactly the baud rate
                                // unchanged.
                                if (label.StartsWith(nodeInfo.BaudRate, StringComparison.Ordinal) && label.Length > nodeInfo.BaudRate.Length)
                                    label = label.Remove(0, nodeInfo.BaudRate.Length + 1);

                                m_recorderChannel.SetSegmentName(label);
                                break;
                            }
                        case TreeNodeLiveList.NodeType.Master:
                            {
                                m_recorderChannel.SetMasterName(label, nodeInfo.Id.Value);
                                break;
                            }
                        case TreeNodeLiveList.NodeType.Slave:
                            {
                                m_recorderChannel.SetSlaveName(label, nodeInfo.Id.Value);
                                break;
                            }
                    }
                }
            }
            // Also runs when the edit was cancelled, which is when e.Label is null, so the
            // channel's live list is refreshed in every case.
            m_recorderChannel.UpdateLiveList();
            treeNode.EndEdit(false);
        }

        /// <summary>
        /// Selects only the name part of the label in the edit box. For "(3) Drive", GetSlaveName
        /// returns "Drive", so nameStartPos is 4 and the selection runs from 4 to the end. The
        /// selection is posted, not sent, so it is handled later from the message queue.
        /// </summary>
        private void tvLiveList_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeNode treeNode = e.Node;
            string assemblyName = treeNode.Text;
            int nameStartPos = 0;

            var info = e.Node.Tag as TreeNodeLiveList;
            string oldLablel = info.ToString();

            if (info.LiveListNodeType == TreeNodeLiveList.NodeType.Slave ||
                info.LiveListNodeType == TreeNodeLiveList.NodeType.Master)
            {
                assemblyName = GetSlaveName(treeNode.Text);
                nameStartPos = treeNode.Text.IndexOf(assemblyName);
            }

            var hwndTxtBox = (System.IntPtr)SendMessage(tvLiveList.Handle, TVM_GETEDITCONTROL, IntPtr.Zero, IntPtr.Zero);
            if (hwndTxtBox != IntPtr.Zero)
            {
                PostMessage(hwndTxtBox, EM_SETSEL, new IntPtr(nameStartPos), new IntPtr(-1));
            }
        }

        /// <summary>
        /// Return and F2 start renaming the selected node, and Space expands or collapses it.
        /// </summary>
        private void tvLiveList_KeyDown(object sender, KeyEventArgs e)
        {
            if (tvLiveList.SelectedNode != null)
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        tvLiveList.SelectedNode.BeginEdit();
                        break;
                    case Keys.F2:
                        tvLiveList.SelectedNode.BeginEdit();
                        break;
                    case Keys.Space:
                        tvLiveList.SelectedNode.Toggle();
                        break;
                }
        }

        private void tvLiveList_MouseEnter(object sender, EventArgs e)
        {
            m_dtMouseEnter = DateTime.Now;
        }

        /// <summary>
        /// Leaving the tree resets the hover state, stops the timer and closes any open legend
        /// popup.
        /// </summary>
        private void tvLiveList_MouseLeave(object sender, EventArgs e)
        {
            m_toolTipShowed = false;

            timShowTooltip.Stop();

            if (PopupContainerForm.IsOpen)
            {
                PopupContainerForm.CloseInstance();
            }
        }

        /// <summary>
        /// Nodes are compared by Bounds, not by reference. Moving onto a node at a different
        /// position resets the hover and records that node. Moving over empty space keeps the
        /// current state.
        /// </summary>
        private void tvLiveList_MouseMove(object sender, MouseEventArgs e)
        {
            TreeNode currentNode = tvLiveList.GetNodeAt(e.Location);
            if (currentNode != null)
            {
                if (currentNode.Bounds != m_previousNode.Bounds)
                {
                    m_toolTipShowed = false;

                    timShowTooltip.Stop();

                    if (PopupContainerForm.IsOpen)
                    {
                        PopupContainerForm.CloseInstance();
                    }
                    m_previousNode = currentNode;
                }
            }
        }

        /// <summary>
        /// The timer starts only when the hovered node is the one MouseMove last recorded, and the
        /// hover clock restarts at that moment.
        /// </summary>
        private void tvLiveList_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            if (e.Node.Bounds == m_previousNode.Bounds)
            {
                if (!m_toolTipShowed)
                {
                    m_dtMouseEnter = DateTime.Now;
                    timShowTooltip.Start();
                    m_toolTipShowed = true;
                }
            }
        }

        /// <summary>
        /// The timer is not stopped here. It keeps ticking until the mouse moves to another node or
        /// leaves the tree, or the control is disposed. After 4000 ms the ticks do nothing.
        /// </summary>
        private void timShowTooltip_Tick(object sender, EventArgs e)
        {
            if (liveListLegend != null)
            {
                int millicecondsHovered =
                    (int)DateTime.Now.Subtract(m_dtMouseEnter).TotalMilliseconds;

                if (millicecondsHovered > HOVER_MILLISECONDS_MIN && millicecondsHovered < HOVER_MILLISECONDS_MAX)
                {
                    if (!PopupContainerForm.IsOpen && millicecondsHovered > HOVER_MILLISECONDS_MIN)
                    {
                        liveListLegend.Visible = true;
                        PopupContainerForm.Show(liveListLegend, Cursor.Position);
                    }
                }
            }
        }

        public override void Translate()
        {
            liveListLegend.Translate();
        }

        /// <summary>
        /// The channel is updated first so that LiveListRoot is current. A root node is created and
        /// selected only once. TopNode is saved before ExpandAll because expanding can scroll the
        /// tree, and BeginUpdate/EndUpdate hold back repainting until the merge is done.
        /// </summary>
        public void RefreshLiveList()
        {
            m_recorderChannel.UpdateLiveList();
            UpdateSelectedNodeBitmap();
            TreeNodeLiveList NewRootNode = m_recorderChannel.LiveListRoot;
            if (!tvLiveList.IsDisposed)
            {
                tvLiveList.BeginUpdate();
                if (tvLiveList.Nodes.Count == 0)
                {
                    tvLiveList.Nodes.Add(new TreeNode());
                    tvLiveList.SelectedNode = tvLiveList.Nodes[0];
                }
                // Merges the channel's node structure into the existing root instead of rebuilding
                // the tree, then translates the node texts.
                TreeNodeInfoHelper.SynchronizeTreeNode(tvLiveList.Nodes[0], NewRootNode);
                TreeNodeInfoHelper.TranslateTreeNode<TreeNodeLiveList>(tvLiveList.Nodes[0]);

                TreeNode oldTopNode = tvLiveList.TopNode;
                tvLiveList.ExpandAll();

                if (oldTopNode != null)
                {
                    tvLiveList.TopNode = oldTopNode;
                }

                UpdateTreeNodeImage(tvLiveList.Nodes[0]);
                tvLiveList.EndUpdate();
            }
        }

        internal void SetRecorderChannel(IRecorderChannel recorderChannel)
        {
            m_recorderChannel = recorderChannel;
        }

        #endregion

        #region helper functions
        /// <summary>
        /// Strips a leading "(address)" and stores the address in labelAddress. For example, "(12)
        /// Valve" gives an opening index of 1 and a closing index of 3, so labelAddress becomes
        /// "12" and the method returns "Valve". Without brackets, or with "()", the difference is
        /// at most 0 and the label is returned unchanged.
        /// </summary>
        private string GetSlaveName(string label)
        {
            string returnValue = label;
            int openingBracket = label.IndexOf("(") + 1;
            int closingBracket = label.IndexOf(")");

            if ((closingBracket - openingBracket) > 0)
            {
                labelAddress = label.Substring(openingBracket, closingBracket - openingBracket);
                returnValue = label.Substring(closingBracket + 1);
                returnValue = returnValue.Trim();
            }
            return returnValue;
        }

        #endregion

        /// <summary>
        /// The image file is loaded only when its path differs from the one already shown. The
        /// picture panel is collapsed when the selected node has no bitmap, and nothing changes
        /// when no node is selected.
        /// </summary>
        void UpdateSelectedNodeBitmap()
        {
            if (tvLiveList.SelectedNode != null)
            {
                TreeNodeLiveList selectedNode = tvLiveList.SelectedNode.Tag as TreeNodeLiveList;
                if (selectedNode != null && !string.IsNullOrEmpty(selectedNode.BitmapPath))
                {
                    if (pbDevice.ImageLocation != selectedNode.BitmapPath)
                    {
                        pbDevice.Load(selectedNode.BitmapPath);
                    }
                    spltContMain.Panel2Collapsed = false;
                }
                else
                {
                    pbDevice.ImageLocation = null;
                    pbDevice.Image = null;
                    spltContMain.Panel2Collapsed = true;
                }
            }
        }

        /// <summary>
        /// Walks the whole subtree. Setting SelectedImageIndex to the same value keeps a node's
        /// icon unchanged when it is selected.
        /// </summary>
        void UpdateTreeNodeImage(TreeNode node)
        {
            TreeNodeLiveList nodeInfo = node.Tag as TreeNodeLiveList;
            if (nodeInfo != null)
            {
                node.ImageIndex = node.SelectedImageIndex = nodeInfo.ImageIndex;
            }
            foreach (TreeNode childNode in node.Nodes)
            {
                UpdateTreeNodeImage(childNode);
            }
        }

        #region Forms Designer Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The timer is stopped before disposal so that no tick runs against disposed controls.
            timShowTooltip.Stop();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The image list and the timer are created with components, so Dispose releases them. The
        /// legend starts hidden in the same panel as the tree. Panel2, which holds the picture,
        /// starts collapsed and keeps a fixed size when the control is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tvLiveList = new Calrito.Controls.FlickerFreeTreeView();
            this.ilTreeImages = new System.Windows.Forms.ImageList(this.components);
            this.spltContMain = new System.Windows.Forms.SplitContainer();
            this.liveListLegend = new TorsaZo.ToolDefault.Controls.LiveListLegend();
            this.pbDevice = new System.Windows.Forms.PictureBox();
            this.timShowTooltip = new System.Windows.Forms.Timer(this.components);
            this.spltContMain.Panel1.SuspendLayout();
            this.spltContMain.Panel2.SuspendLayout();
            this.spltContMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // tvLiveList
            // 
            this.tvLiveList.BackColor = System.Drawing.Color.White;
            this.tvLiveList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvLiveList.HideSelection = false;
            this.tvLiveList.ImageIndex = 0;
            this.tvLiveList.ImageList = this.ilTreeImages;
            this.tvLiveList.LabelEdit = true;
            this.tvLiveList.Location = new System.Drawing.Point(0, 0);
            this.tvLiveList.Margin = new System.Windows.Forms.Padding(0);
            this.tvLiveList.Name = "tvLiveList";
            this.tvLiveList.SelectedImageIndex = 0;
            this.tvLiveList.ShowNodeToolTips = true;
            this.tvLiveList.Size = new System.Drawing.Size(377, 433);
            this.tvLiveList.TabIndex = 0;
            this.tvLiveList.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvLiveList_AfterLabelEdit);
            this.tvLiveList.NodeMouseHover += new System.Windows.Forms.TreeNodeMouseHoverEventHandler(this.tvLiveList_NodeMouseHover);
            this.tvLiveList.DoubleClick += new System.EventHandler(this.tvLiveList_DoubleClick);
            this.tvLiveList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvLiveList_AfterSelect);
            this.tvLiveList.MouseEnter += new System.EventHandler(this.tvLiveList_MouseEnter);
            this.tvLiveList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tvLiveList_MouseMove);
            this.tvLiveList.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvLiveList_BeforeLabelEdit);
            this.tvLiveList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvLiveList_KeyDown);
            this.tvLiveList.MouseLeave += new System.EventHandler(this.tvLiveList_MouseLeave);
            // 
            // ilTreeImages
            // 
            this.ilTreeImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ilTreeImages.ImageSize = new System.Drawing.Size(16, 16);
            this.ilTreeImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // spltContMain
            // 
            this.spltContMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltContMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.spltContMain.Location = new System.Drawing.Point(0, 49);
            this.spltContMain.Name = "spltContMain";
            this.spltContMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spltContMain.Panel1
            // 
            this.spltContMain.Panel1.Controls.Add(this.liveListLegend);
            this.spltContMain.Panel1.Controls.Add(this.tvLiveList);
            // 
            // spltContMain.Panel2
            // 
            this.spltContMain.Panel2.Controls.Add(this.pbDevice);
            this.spltContMain.Panel2Collapsed = true;
            this.spltContMain.Size = new System.Drawing.Size(377, 433);
            this.spltContMain.SplitterDistance = 394;
            this.spltContMain.TabIndex = 2;
            // 
            // liveListLegend
            // 
            this.liveListLegend.AutoSize = true;
            this.liveListLegend.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.liveListLegend.Location = new System.Drawing.Point(3, 258);
            this.liveListLegend.MinimumSize = new System.Drawing.Size(370, 106);
            this.liveListLegend.Name = "liveListLegend";
            this.liveListLegend.Size = new System.Drawing.Size(370, 106);
            this.liveListLegend.TabIndex = 1;
            this.liveListLegend.Visible = false;
            // 
            // pbDevice
            // 
            this.pbDevice.BackColor = System.Drawing.SystemColors.Control;
            this.pbDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbDevice.Location = new System.Drawing.Point(0, 0);
            this.pbDevice.Name = "pbDevice";
            this.pbDevice.Size = new System.Drawing.Size(150, 46);
            this.pbDevice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbDevice.TabIndex = 2;
            this.pbDevice.TabStop = false;
            // 
            // timShowTooltip
            // 
            this.timShowTooltip.Tick += new System.EventHandler(this.timShowTooltip_Tick);
            // 
            // LiveListViewerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.spltContMain);
            this.Location = new System.Drawing.Point(12, 0);
            this.Name = "LiveListViewerControl";
            this.Size = new System.Drawing.Size(377, 504);
            this.Controls.SetChildIndex(this.spltContMain, 0);
            this.spltContMain.Panel1.ResumeLayout(false);
            this.spltContMain.Panel1.PerformLayout();
            this.spltContMain.Panel2.ResumeLayout(false);
            this.spltContMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbDevice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Calrito.Controls.FlickerFreeTreeView tvLiveList;
        private System.Windows.Forms.ImageList ilTreeImages;
        private System.Windows.Forms.SplitContainer spltContMain;
        private System.Windows.Forms.PictureBox pbDevice;
        /// <summary>
        /// This is a child of Panel1 and is also the content handed to PopupContainerForm.Show.
        /// </summary>
        private TorsaZo.ToolDefault.Controls.LiveListLegend liveListLegend;
        private System.Windows.Forms.Timer timShowTooltip;
        #endregion

    }
}
