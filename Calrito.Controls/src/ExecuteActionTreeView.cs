using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calrito.Controls.Win32;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Calrito.Controls
{
	/// <summary>
	/// The <see cref="ExecuteActionTreeView"/> control provides a view of a hierarchy of execute actions
	/// in which each node contains a text (header) and optionally and image and a tag data (a class inherited from
	/// <see cref="ExecuteActionTreeNode"/>.
	/// </summary>
	public class ExecuteActionTreeView : TreeView
	{
		#region private VARIABLES

		private const int TV_FIRST = 0x1100;
		private const int TVM_SETBKCOLOR = TV_FIRST + 29;
		private const int TVM_SETEXTENDEDSTYLE = TV_FIRST + 44;
		private const int PRF_CLIENT = 0x00000004;

		private const int TVS_EX_DOUBLEBUFFER = 0x0004;

		private const int HOVER_DELAY_MILLISECONDS = 1000;

		private	const int CDRF_DODEFAULT = 0;
		private const int CDRF_NEWFONT = 0x00000002;
		private const int CDRF_NOTIFYITEMDRAW = 0x00000020;
		private const int CDRF_NOTIFYPOSTERASE = 0x00000040;
		private const int CDRF_NOTIFYPOSTPAINT = 0x00000010;
		private const int CDRF_NOTIFYSUBITEMDRAW = 0x00000020;
		private const int CDRF_SKIPDEFAULT = 0x00000004;

        private int m_updatingCount = 0;

		/// <summary>
        /// Pento used to dra hte lines attached to the items in the tree view.
        /// </summary>
		private static readonly Pen PEN_LINE;

        /// <summary>
        /// Holds the last clicked node.
        /// </summary>
        private ExecuteActionTreeNode m_lastClickedNode;

        private DateTime m_lastHoverTime;
        private ExecuteActionTreeNode m_lastNodeHover;

        /// <summary>
        /// Repeats the hover while the pointer rests in the tree: Windows' tree view raises
        /// MouseHover again after each one, Mono's only once per entry, and the enter needs a
        /// second one. A click stops it (Mono gives the tree no leave under its context menu).
        /// </summary>
        private readonly Timer m_hoverTimer = new Timer();

		private const int PADDING = 7;

        #endregion

        #region Events
        public event EventHandler BeforeExecuteAction;
        public event TreeNodeMouseClickEventHandler NodeMouseEnter;
        public event TreeNodeMouseClickEventHandler NodeMouseLeave;
        public event EventHandler NodeSelected;

        #endregion

        #region DLL Imports

        // user32.dll is missing under Mono: the stand-in in stubs/User32 does the work.
        static int GetScrollPos(IntPtr hWnd, Orientation nBar)
            => TreeViewNativeInput.GetScrollPos(hWnd, nBar);

        static int SetScrollPos(IntPtr hWnd, Orientation nBar, int nPos, bool bRedraw)
            => TreeViewNativeInput.SetScrollPos(hWnd, nBar, nPos, bRedraw);

        #endregion
        
        /// <summary>
        /// Static constructor
        /// </summary>
        static ExecuteActionTreeView()
		{
			PEN_LINE = new Pen(SystemColors.GrayText);

			// Using a dotted line with System Windows Forms TreeView creates a mess...
			PEN_LINE = new Pen(SystemColors.GrayText);
			PEN_LINE.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public ExecuteActionTreeView()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

			// Before Vista the control is painted through OnPaint; from Vista on, native painting
			// with the double-buffer extended style is used.
			if (!User32.IsWinVista)
			{
				SetStyle(ControlStyles.UserPaint, true);
			}
            m_hoverTimer.Interval = HOVER_DELAY_MILLISECONDS / 2;
            m_hoverTimer.Tick += delegate { OnMouseHover(EventArgs.Empty); };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_hoverTimer.Dispose();
            base.Dispose(disposing);
        }
        
        #region Node Accessors
        /// <summary>
        /// Gettes the clicked node
        /// </summary>
        public ExecuteActionTreeNode LastClickedNode
        {
            get { return m_lastClickedNode; }
        }
        
        /// <summary>
        /// Gets the tag information about the seleciton.
        /// </summary>
        public T GetSelectedNodeInfo<T>()
            where T : class
        {
            // Returns null when nothing is selected or the tag is not of type T.
            if (SelectedNode != null)
                return SelectedNode.Tag as T;
            else
                return null;
        }

        /// <summary>
        /// Gets the tag information about the seleciton.
        /// </summary>
        public T GetLastClickeNodeInfo<T>()
            where T : class
        {
            if (m_lastClickedNode != null)
                return m_lastClickedNode.Tag as T;
            else
                return null;
        }
        #endregion

        #region Event Handlers
        protected virtual bool OnBeforeExecuteAction(EventArgs e)
        {
            if (BeforeExecuteAction != null)
            {
                BeforeExecuteAction(this, e);
                // Returns whether any handler was attached, not anything the handlers decided.
                return true;
            }
            return false;
        }

        protected virtual void OnNodeMouseEnter(TreeNodeMouseClickEventArgs e)
        {
            if (NodeMouseEnter != null)
            {
                NodeMouseEnter(this, e);
            }
        }


        protected virtual void OnNodeMouseLeave(TreeNodeMouseClickEventArgs e)
        {
            if (NodeMouseLeave != null)
            {
                NodeMouseLeave(this, e);
            }
        }

        protected void OnNodeSelected()
        {
            if (NodeSelected != null)
            {
                NodeSelected(this, new EventArgs());
            }
        }
        #endregion

        #region Protected
        private void UpdateExtendedStyles()
		{
			int exStyles = 0;

			if (DoubleBuffered)
			{
				exStyles |= TVS_EX_DOUBLEBUFFER;
			}

			// The extended-style message is only sent when DoubleBuffered is set; PRF_CLIENT is
			// passed as the mask.
			if (exStyles != 0)
			{
				User32.SendMessage(Handle, TVM_SETEXTENDEDSTYLE, (IntPtr)PRF_CLIENT, (IntPtr)exStyles);
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);

			UpdateExtendedStyles();

			// The native background colour is set explicitly except where User32.IsWinXP is true.
			if (!User32.IsWinXP)
			{
				User32.SendMessage(Handle, TVM_SETBKCOLOR, IntPtr.Zero, (IntPtr)ColorTranslator.ToWin32(this.BackColor));
			}
		}

		/// <summary>
		/// Drwas the object
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			// UserPaint is only set before Vista (see the constructor); in that case the native
			// control renders itself into the paint Graphics through WM_PRINTCLIENT. The HDC must
			// be released before base.OnPaint uses the Graphics again.
			if (GetStyle(ControlStyles.UserPaint))
			{
				Message m = new Message();
				m.HWnd = this.Handle;
				m.Msg = WindowMessages.WM_PRINTCLIENT;
				m.WParam = e.Graphics.GetHdc();
				m.LParam = (IntPtr)PRF_CLIENT;

				DefWndProc(ref m);

				e.Graphics.ReleaseHdc(m.WParam);
			}
			base.OnPaint(e);
		}
        
        /// <summary>
        /// Handles the <see cref="Control.MouseHover>"/> event
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);

            Point mousePos = PointToClient(new Point(MousePosition.X, MousePosition.Y));

            ExecuteActionTreeNode nodeClickedOnLabel = GetNodeClickedOnLabel();
            if (nodeClickedOnLabel != null)
            {
                if (nodeClickedOnLabel.Bounds.Contains(mousePos))
                {
                    // Moving to a different node first reports a leave for the old one, then
                    // restarts the delay timer for the new one.
                    if (nodeClickedOnLabel != m_lastNodeHover)
                    {
                        if (m_lastNodeHover != null)
                            OnNodeMouseLeave(new TreeNodeMouseClickEventArgs(m_lastNodeHover, MouseButtons.None, 0, 0, 0));

                        m_lastHoverTime = DateTime.Now;
                        m_lastNodeHover = nodeClickedOnLabel;
                    }
                    else
                    {
                        // The enter event fires only after the pointer has rested on the same node
                        // for more than HOVER_DELAY_MILLISECONDS. Setting the time to MaxValue
                        // afterwards makes the elapsed time negative, so the event fires once
                        // until the pointer moves to another node.
                        if (DateTime.Now.Subtract(m_lastHoverTime).TotalMilliseconds > HOVER_DELAY_MILLISECONDS)
                        {
                            // We only want to create one node hover event.
                            OnNodeMouseEnter(new TreeNodeMouseClickEventArgs(nodeClickedOnLabel, MouseButtons.None, 0, mousePos.X, mousePos.Y));
                            m_lastHoverTime = DateTime.MaxValue;
                        }
                    }
                    return;
                }
            }


            // The pointer is not over any node's label, so any node still marked as hovered gets
            // its leave event.
            if (m_lastNodeHover != null)
            {
                OnNodeMouseLeave(new TreeNodeMouseClickEventArgs(m_lastNodeHover, MouseButtons.None, 0, 0, 0));
                m_lastNodeHover = null;
            }
        }

        /// <summary>
        /// Handles the <see cref="Control.MouseMove"/> event
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            m_hoverTimer.Stop();
            m_hoverTimer.Start();
        }

        /// <summary>
        /// Handles the <see cref="Control.MouseLeave"/> event
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            m_hoverTimer.Stop();

            if (m_lastNodeHover != null)
            {
                OnNodeMouseLeave(new TreeNodeMouseClickEventArgs(m_lastNodeHover, MouseButtons.None, 0, 0, 0));
                m_lastNodeHover = null;
            }
        }

        /// <summary>
        /// Handles the <see cref="Control.MouseClick"/> event
        /// </summary>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            // A click ends any pending hover, so a leave is raised before the node is recorded and
            // the selection is reported.
            if (m_lastNodeHover != null)
            {
                OnNodeMouseLeave(new TreeNodeMouseClickEventArgs(m_lastNodeHover, MouseButtons.None, 0, 0, 0));
                m_lastNodeHover = null;
            }

            // Holds null when the clicked node is not an ExecuteActionTreeNode.
            m_lastClickedNode = e.Node as ExecuteActionTreeNode;
            PopupContainerForm.CloseInstance();
            OnNodeSelected();
        }

        /// <summary>
        /// Handles a MouseDown event
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_hoverTimer.Stop();
            // Mono's tree sends no NM_RCLICK notification: its right click selects here.
            if (e.Button == MouseButtons.Right)
                SelectContextMenuNode();
            // A pending hover is cleared before the base handler runs, so listeners see the leave
            // before any mouse-down processing.
            if (m_lastNodeHover != null)
            {
                OnNodeMouseLeave(new TreeNodeMouseClickEventArgs(m_lastNodeHover, MouseButtons.None, 0, 0, 0));
                m_lastNodeHover = null;
            }
            base.OnMouseDown(e);
        }
        #endregion
        
        bool m_isLoading;
        public bool IsLoading
        {
            get { return m_isLoading; }
            set { m_isLoading = value; }
        }

        int m_lastScrollPosition;
        public int LastScrollPosition
        {
            get { return m_lastScrollPosition; }
            set { m_lastScrollPosition = value; }
        }

        /// <summary>
        /// Handles the <see cref="TreeView.AfterExpand"/> event.
        /// </summary>
        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            // Expand state is not persisted while IsLoading is true, so restoring a saved tree
            // does not write its own state back.
            if (!IsLoading)
                ((ExecuteActionTreeNode)e.Node).PersistExpandFlag();

            base.OnAfterExpand(e);
        }

        /// <summary>
        /// Handles the <see cref="TreeView.AfterCollapse"/> event.
        /// </summary>
        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            if (!IsLoading)
                ((ExecuteActionTreeNode)e.Node).PersistExpandFlag();

            base.OnAfterCollapse(e);
        }

        #region Decorations code

        /// <summary>
        /// Overrides the Windows Procedure method
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch(m.Msg)
            {


                case WindowMessages.WM_KEYDOWN:
                    //return true if ctrl is pressed. Else, return false
                    short nKeystate = GetKeyState(VirtualKeys.VK_CONTROL);
                    // The high bit of GetKeyState is set while the key is held down.
                    bool bKeyPressed = Convert.ToBoolean(nKeystate & 0x8000);

                    if(bKeyPressed)
                    {
                        switch(m.WParam.ToInt32())
                        {
                            case (int)KeyCodes.VK_LEFT:
                                CollapseFull();
                                m.Result = IntPtr.Zero;
                                break;

                            case (int)KeyCodes.VK_RIGHT:
                                ExpandFull();
                                m.Result = IntPtr.Zero;
                                break;

                            case (int)KeyCodes.VK_ADD_NUMERIC_KEYPAD:
                                ExpandFull();
                                break;

                            case (int)KeyCodes.VK_DECIMAL_NUMERIC_KEYPAD:
                                CollapseFull();
                                break;

                            case (int)KeyCodes.VK_UP:
                                break;

                            case (int)KeyCodes.VK_SUBTRACT_NUMERIC_KEYPAD:
                                break;
                        }
                    }
                    else
                    {
                        switch(m.WParam.ToInt32())
                        {
                            case (int)KeyCodes.VK_DOWN:
                                // Only the current vertical scroll position is recorded here; the
                                // event type passed in is not read by SetScrollPosition.
                                SetScrollPosition(new ScrollEventArgs(ScrollEventType.SmallDecrement, GetScrollPos(this.Handle, Orientation.Vertical)));
                                break;

                            case (int)KeyCodes.VK_UP:
                                SetScrollPosition(new ScrollEventArgs(ScrollEventType.SmallIncrement, GetScrollPos(this.Handle, Orientation.Vertical)));
                                break;

                            case (int)KeyCodes.VK_PAGE_DOWN:
                                SetScrollPosition(new ScrollEventArgs(ScrollEventType.SmallDecrement, GetScrollPos(this.Handle, Orientation.Vertical)));
                                break;

                            case (int)KeyCodes.VK_PAGE_UP:
                                SetScrollPosition(new ScrollEventArgs(ScrollEventType.SmallIncrement, GetScrollPos(this.Handle, Orientation.Vertical)));
                                break;

                            case (int)KeyCodes.VK_HOME:
                                SetScrollPosition(new ScrollEventArgs(ScrollEventType.First, GetScrollPos(this.Handle, Orientation.Vertical)));
                                break;

                            case (int)KeyCodes.VK_END:
                                SetScrollPosition(new ScrollEventArgs(ScrollEventType.Last, GetScrollPos(this.Handle, Orientation.Vertical)));
                                break;
                        }
                    }

                    break;

                case WindowMessages.WM_MOUSEWHEEL:
                    // The wheel records the position before the base procedure has scrolled, so
                    // LastScrollPosition holds the position from before this wheel step.
                    SetScrollPosition(new ScrollEventArgs(ScrollEventType.EndScroll, GetScrollPos(this.Handle, Orientation.Vertical)));
                    break;

                case WindowMessages.WM_VSCROLL:
                    // A scroll code of 8 is skipped; every other vertical scroll code records the
                    // current position.
                    if(((int)m.WParam) != 0x08)
                        SetScrollPosition(new ScrollEventArgs(ScrollEventType.EndScroll, GetScrollPos(this.Handle, Orientation.Vertical)));
                    break;

                case WindowMessages.WM_REFLECT + WindowMessages.WM_NOTIFY:
                    // While a BeginUpdate/EndUpdate batch is open, every reflected notification,
                    // custom draw included, is answered with zero and never reaches the base
                    // handler, so nothing is painted or reported until the count drops back to
                    // zero.
                    if (m_updatingCount > 0)
                    {
                        m.Result = IntPtr.Zero;
                        return;
                    }

                    // Only notifications whose WParam equals this control's handle are custom
                    // handled; anything else falls through to the base procedure.
                    if (m.WParam.Equals(this.Handle))
                    {
                        if (HandleNotify(ref m))
                        {
                            return;
                        }
                    }
                    break;
            }

            // An ObjectDisposedException from the base procedure is discarded so a message
            // arriving while the control is being torn down does not surface as an error.
            try
            {
                // Message TV_FIRST + 20 is swallowed here for every caller and never reaches the
                // base TreeView; all other messages pass through after the cases above.
                if(m.Msg != TV_FIRST + 20)
                    base.WndProc (ref m);
            }
            catch (ObjectDisposedException)
            {}
        }

        /// <summary>
        /// Expands the node and all its child nodes.
        /// </summary>
        private void ExpandFull()
        {
            if (SelectedNode != null)
                SelectedNode.ExpandAll();
        }

        /// <summary>
        /// Collapses the node and all its child nodes.
        /// </summary>
        private void CollapseFull()
        {
            if (SelectedNode != null)
                SelectedNode.Collapse();
        }

        /// <summary>
        /// Handles the notifications.
        /// </summary>
        /// <param name="m">The message</param>
        /// <returns><c>true</c> if handled</returns>
        private bool HandleNotify(ref Message m)
        {
            try
            {
                if (!m.LParam.Equals(IntPtr.Zero))
                {
                    NMHDR? hdr = m.GetLParam(typeof(NMHDR)) as NMHDR?;
                    if (hdr.HasValue)
                    {
                        ExecuteActionTreeNode nodeHover = null;

                        // Check the notification type...
                        switch (hdr.Value.code)
                        {
                            // A custom draw notification. This occurs during the 
                            // drawing phase for each tree item control.
                            case TreeViewNotificationTypes.NM_CUSTOMDRAW:
                                NMTVCUSTOMDRAW? tvcd = m.GetLParam(typeof(NMTVCUSTOMDRAW)) as NMTVCUSTOMDRAW?;
                                if (tvcd.HasValue)
                                {
                                    // Switch on the current drawing phase
                                    switch ((CDDS_FLAGS)tvcd.Value.nmcd.dwDrawStage)
                                    {
                                        // Item post-paint is answered with the default result, so
                                        // nothing is drawn after an item has been painted by this
                                        // class.
                                        case CDDS_FLAGS.CDDS_ITEMPOSTPAINT:
                                            m.Result = new IntPtr(CDRF_DODEFAULT);
                                            return true;

                                        // PrePaint notification. This occurs only once, before the control is painted.
                                        case CDDS_FLAGS.CDDS_PREPAINT:
                                            // Because we want item-specific notifications, 
                                            // we need to return CDRF_NOTIFYITEMDRAW here.
                                            m.Result = new IntPtr(CDRF_NOTIFYITEMDRAW);
                                            return true;

                                        // ItemPrePaint notification. This occurs before an item is 
                                        // painted. An application receives a separate notification for each item.
                                        case CDDS_FLAGS.CDDS_ITEMPREPAINT:
                                            // Nodes that are not ExecuteActionTreeNode, or are not
                                            // visible, fall to the else branch and are drawn by
                                            // the native control.
                                            nodeHover = TreeNode.FromHandle(this, tvcd.Value.nmcd.dwItemSpec) as ExecuteActionTreeNode;

                                            if (nodeHover != null && nodeHover.IsVisible)
                                            {
                                                Rectangle rowBounds = GetNodeRowBounds(nodeHover);
                                                SCROLLINFO si = new SCROLLINFO();
                                                si.cbSize = Marshal.SizeOf(typeof(SCROLLINFO));
                                                si.fMask = (int)ScrollInfoMask.SIF_POS;
                                                // When the tree is scrolled sideways, the row is
                                                // shifted left by the scroll offset and widened by
                                                // the same amount, so indent-based positions still
                                                // line up. Example: offset 20 turns X 0, width 300
                                                // into X -20, width 320.
                                                if (User32.GetScrollInfo(new HandleRef(this, Handle), (int)User32.ScrollBarTypes.SB_HORZ, si))
                                                {
                                                    int hScrollPos = si.nPos;
                                                    if (hScrollPos > 0)
                                                    {
                                                        rowBounds.X -= hScrollPos;
                                                        rowBounds.Width += hScrollPos;
                                                    }
                                                }
                                                // The Graphics wraps the control's device context
                                                // for this item only and is disposed before
                                                // returning; skipping the dispose would leave it
                                                // holding that context.
                                                Graphics graphics = Graphics.FromHdc(tvcd.Value.nmcd.hdc);
                                                PaintTreeNode(nodeHover, graphics, rowBounds, (TreeNodeStates)tvcd.Value.nmcd.uItemState);
                                                graphics.Dispose();
                                                
                                                // Skip-default tells the control not to draw the
                                                // item itself, because PaintTreeNode has already
                                                // painted everything, including the selection.
                                                m.Result = new IntPtr(CDRF_SKIPDEFAULT);
                                                return true;
                                            }
                                            else
                                            {
                                                m.Result = new IntPtr(CDRF_DODEFAULT);
                                                return false;
                                            }

                                    }
                                }
                                break;

                            case TreeViewNotificationTypes.NM_DBLCLK:
                                nodeHover = GetNodeClickedOnLabel();

                                if (nodeHover != null)
                                {
                                    // Returning a non-zero result cancels the double click on
                                    // execute-action nodes, which stops the default expand or
                                    // collapse toggle on those nodes.
                                    if (nodeHover.IsExecuteAction)
                                    {
                                        // cancel the event since the tree view does not allow disabling nodes.  DO NOT CHANGE THIS.
                                        m.Result = new IntPtr(1);
                                        return true;
                                    }
                                }
                                break;
                            case TreeViewNotificationTypes.NM_RCLICK:
                                SelectContextMenuNode();
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown while handling a notification is shown in a message box and
                // the method reports the message as not handled.
                MessageBox.Show(ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// Gets the row bounds using the TVM_GETITEMRECT message.
        /// </summary>
        private Rectangle GetNodeRowBounds(TreeNode node)
        {
            RECT rect = new RECT();
            rect.left = (int)node.Handle;
            if ((int)User32.SendMessage(new HandleRef(this, Handle), TreeViewMessages.TVM_GETITEMRECT, 0, ref rect) == 0)
                return Rectangle.Empty;
            return Rectangle.FromLTRB(rect.left, rect.top, rect.right, rect.bottom);
        }

        private void SelectContextMenuNode()
        {
            ExecuteActionTreeNode nodeHover = GetNodeClickedOnLabel();
            // A right click only selects the node when it is enabled and has a context menu;
            // otherwise the selection is left as it was. The node is also the clicked one, which
            // the menu's actions read: Mono raises no NodeMouseClick for a right click.
            if (nodeHover != null && nodeHover.IsEnabled && nodeHover.ContextMenuStrip != null)
            {
                this.SelectedNode = nodeHover;
                m_lastClickedNode = nodeHover;
            }
        }

        /// <summary>
        /// Retrieves the node under the mouse position.
        /// </summary>
        private ExecuteActionTreeNode GetNodeClickedOnLabel()
        {
            Point mousePos = PointToClient(new Point(MousePosition.X, MousePosition.Y));

            ExecuteActionTreeNode nodeHover = GetNodeAt(mousePos.X, mousePos.Y) as ExecuteActionTreeNode;
            if (nodeHover != null)
            {
                TV_HITTESTINFO testInfo = new TV_HITTESTINFO();
                testInfo.pt_x = mousePos.X;
                testInfo.pt_y = mousePos.Y;
                IntPtr hitTest = User32.SendMessage(new HandleRef(this, Handle), TreeViewMessages.TVM_HITTEST, 0, testInfo);
                return nodeHover;
            }
            return null;
        }

        /// <summary>
        /// Draws a tree node.
        /// </summary>
        /// <param name="treeNodeEx">The curretn node.</param>
        /// <param name="graphics">The Graphics object handle to use to draw on."/></param>
        /// <param name="rowBounds">The Rectangle of the tree node to paint. It includes the indents and pluses/minuses.</param>
        /// <param name="nodeState">The node state.</param>
        private void PaintTreeNode(
            ExecuteActionTreeNode treeNodeEx,
            Graphics graphics,
            Rectangle rowBounds,
            TreeNodeStates nodeState)
        {
            // Text is laid out from the left edge returned by DecorateTreeNode, at the node's own
            // top. The highlight covers the measured width of all text items together, not the
            // node's native label width.
            int top = treeNodeEx.Bounds.Y;
            // draws all necessary decorations
            int left = DecorateTreeNode(treeNodeEx, graphics, rowBounds);

            // calculate the total text length of all items and paint each one
            int totalLength = 0;
            foreach (TextItem item in treeNodeEx.TextItems)
            {
                totalLength += MeasureString(item, graphics);
            }
            bool focused = false;
            Rectangle textRectangle = new Rectangle(left, top, totalLength, ItemHeight - 1);
            if ((nodeState & TreeNodeStates.Selected) == TreeNodeStates.Selected)
            {
                if (treeNodeEx.TreeView.Focused)
                {
                    focused = true;
                    // Draw a highlighted rectangle around the node that covers all texts
                    graphics.FillRectangle(SystemBrushes.Highlight, textRectangle);
                    ControlPaint.DrawFocusRectangle(graphics, textRectangle, SystemColors.HighlightText, SystemColors.Highlight);
                }
                else
                {
                    // Draw a gray coloured rectangle around the node that covers all texts
                    graphics.FillRectangle(SystemBrushes.ControlDark, textRectangle);
                }
            }
            else if ((nodeState & TreeNodeStates.Hot) == TreeNodeStates.Hot)
            {
                graphics.FillRectangle(new SolidBrush(treeNodeEx.BackColor), textRectangle);
                ControlPaint.DrawFocusRectangle(graphics, textRectangle, SystemColors.HighlightText, SystemColors.Highlight);
            }
            else
            {
                // Draw a rectangle with the node's background colour around the node that covers all texts
                graphics.FillRectangle(new SolidBrush(treeNodeEx.BackColor), textRectangle);
            }

            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            format.LineAlignment = StringAlignment.Center;
            foreach (TextItem item in treeNodeEx.TextItems)
            {
                Color foreColor = item.ForeColor;
                // create a new fond style for the text
                Font font = new Font(this.Font, item.FontStyle);
                // if node is disabled change the foreground colour to grey
                if (!treeNodeEx.IsEnabled)
                {
                    foreColor = SystemColors.GrayText;
                }
                else if (focused)
                {
                    // If focussed, invert foreground colour and draw result on a grey background
                    int complement = 254;	// complement base colour: (255 - 1) for the pixel at the edge of the highlighted area

                    foreColor = Color.FromArgb(
                        item.ForeColor.A,
                        (item.ForeColor.R + complement) % 255,
                        (item.ForeColor.G + complement) % 255,
                        (item.ForeColor.B + complement) % 255
                        );
                }
                SolidBrush brush = new SolidBrush(foreColor);
                int width = MeasureString(item, graphics);
                graphics.DrawString(item.Text, font, brush, new Rectangle(left, top, width, ItemHeight), format);
                left += width;
            }
        }

        /// <summary>
        /// Measures the size of a string
        /// </summary>
        private int MeasureString(TextItem textItem, Graphics graphics)
        {
            Font font = new Font(this.Font, textItem.FontStyle);
            // The width is rounded up so that adjacent text items never overlap; the text is
            // measured with the item's own font style.
            float width = (float)Math.Ceiling((double)graphics.MeasureString(textItem.Text, font).Width);
            return (int)width;
        }

        /// <summary>
        /// Draws all decorations on a node like icons, plus/minus boxes and so on
        /// </summary>
        private int DecorateTreeNode(ExecuteActionTreeNode treeNodeEx, Graphics graphics, Rectangle rowBounds)
        {
            // Returns the x position where text starts. When the node hides its image but the list
            // has images, left moves back by the image width plus 3 so the text takes the icon's
            // slot.
            int left = treeNodeEx.Bounds.X;

            // draws an icon if given
            Image img = null;
            if (ImageList != null && treeNodeEx.DisplayImage)
            {
                if (treeNodeEx.ImageIndex >= 0)
                    img = ImageList.Images[treeNodeEx.ImageIndex];
                else if (treeNodeEx.ImageKey != null && ImageList.Images.ContainsKey(treeNodeEx.ImageKey))
                    img = ImageList.Images[treeNodeEx.ImageKey];

                if (img != null)
                {
                    // The icon sits 3 pixels left of the label and is centred vertically in the
                    // row on a filled background of ImageBackColor.
                    graphics.FillRectangle(
                        new SolidBrush(treeNodeEx.ImageBackColor),
                        new Rectangle(left - 3 - img.Width, treeNodeEx.Bounds.Y + (ItemHeight - img.Height) / 2, img.Width, img.Height));
                    graphics.DrawImage(img, left - 3 - img.Width, treeNodeEx.Bounds.Y + (ItemHeight - img.Height) / 2);
                }
            }
            else if (ImageList != null)
                left -= 3 + ImageList.ImageSize.Width;


            // draw the connector lines
            if (this.ShowLines)
            {
                // middle is the centre of the node's plus/minus column: row start plus PADDING
                // plus one Indent per level plus half the glyph width.
                int middle = rowBounds.X + PADDING + Indent * treeNodeEx.Level + TeeViewImages.minus.Width / 2;
                if (img != null)
                    graphics.DrawLine(PEN_LINE, middle, treeNodeEx.Bounds.Y + ItemHeight / 2, left - 3 - ImageList.ImageSize.Width, treeNodeEx.Bounds.Y + ItemHeight / 2);
                else
                    graphics.DrawLine(PEN_LINE, middle, treeNodeEx.Bounds.Y + ItemHeight / 2, left, treeNodeEx.Bounds.Y + ItemHeight / 2);

                ExecuteActionTreeNode currentParent = treeNodeEx;
                // The loop walks from the node up to its root ancestor, moving middle one Indent
                // left per level. A full vertical line is drawn wherever that ancestor has a
                // following sibling; a last child gets only the upper half, down to its row
                // centre.
                for (int i = treeNodeEx.Level; i >= 0; i--)
                {
                    if (currentParent != null)
                    {
                        if (currentParent.NextNode != null)
                            graphics.DrawLine(PEN_LINE, middle, treeNodeEx.Bounds.Y, middle, treeNodeEx.Bounds.Y + ItemHeight);
                        else if (i == treeNodeEx.Level)
                            graphics.DrawLine(PEN_LINE, middle, treeNodeEx.Bounds.Y, middle, treeNodeEx.Bounds.Y + ItemHeight / 2);
                        currentParent = currentParent.Parent as ExecuteActionTreeNode;
                        middle -= Indent;
                    }
                }
            }
            // Draws the plus/minus box
            if (treeNodeEx.Nodes.Count > 0 && this.ShowPlusMinus)
            {
                int middle = rowBounds.X + PADDING + Indent * treeNodeEx.Level;
                graphics.DrawImage(treeNodeEx.IsExpanded ? TeeViewImages.minus : TeeViewImages.plus, middle, treeNodeEx.Bounds.Y + (ItemHeight - TeeViewImages.minus.Height) / 2);
            }

            return left;
        }
        #endregion

        public void BeginUpdate()
        {
            // Invoke blocks the calling thread until the UI thread has run the call, so the call
            // is complete when this method returns.
            if (InvokeRequired)
            {
                // create an instance of the delegate function with the appropriate
                // argument list
                UpdateCallback cb = new UpdateCallback(BeginUpdate);
                Invoke(cb);
            }
            else
            {
                // Calls nest: only the first BeginUpdate and the matching last EndUpdate reach the
                // base control. Every call needs a matching call on the other side, or painting
                // stays suspended or the count goes negative.
                m_updatingCount++;
                if (m_updatingCount == 1)
                {
                    base.BeginUpdate();
                }
            }
        }

        public void EndUpdate()
        {
            if (InvokeRequired)
            {
                // create an instance of the delegate function with the appropriate
                // argument list
                UpdateCallback cb = new UpdateCallback(EndUpdate);
                Invoke(cb);
            }
            else
            {
                m_updatingCount--;
                if (m_updatingCount == 0)
                {
                    base.EndUpdate();
                }
            }
        }

        public void ExpandAll(TreeNode node)
        {
            if (InvokeRequired)
            {
                // create an instance of the delegate function with the appropriate
                // argument list
                ExpandAllCallback cb = new ExpandAllCallback(ExpandAll);
                Invoke(cb, new object[] { node });
            }
            else
            {
                node.ExpandAll();
            }
        }

        public void AddNode(ExecuteActionTreeNode parentNode, ExecuteActionTreeNode childNode)
        {
            if (InvokeRequired)
            {
                // create an instance of the delegate function with the appropriate
                // argument list
                AddNodeCallback cb = new AddNodeCallback(AddNode);
                Invoke(cb, new object[] { parentNode, childNode });
            }
            else
            {
                parentNode.Nodes.Add(childNode);
            }
        }

        public void InsertNode(ExecuteActionTreeNode parentNode, ExecuteActionTreeNode childNode, int index)
        {
            if (InvokeRequired)
            {
                // create an instance of the delegate function with the appropriate
                // argument list
                InsertNodeCallback cb = new InsertNodeCallback(InsertNode);
                Invoke(cb, new object[] { parentNode, childNode, index });
            }
            else
            {
                parentNode.Nodes.Insert(index, childNode);
            }
        }

        public void ClearNodes(ExecuteActionTreeNode node)
        {
            if (InvokeRequired)
            {
                // create an instance of the delegate function with the appropriate
                // argument list
                ClearNodesCallback cb = new ClearNodesCallback(ClearNodes);
                Invoke(cb, new object[] { node });
            }
            else
            {
                node.Nodes.Clear();
            }
        }

        public void SetNodeText(ExecuteActionTreeNode node, string text)
        {
            if (InvokeRequired)
            {
                // create an instance of the delegate function with the appropriate
                // argument list
                SetNodeTextCallback cb = new SetNodeTextCallback(SetNodeText);
                Invoke(cb, new object[] { node, text });
            }
            else
            {
                node.Text = text;
                this.Invalidate(node.Bounds);
            }
        }

        public void SetNodeToolTipText(ExecuteActionTreeNode node, string toolTipText)
        {
            if (InvokeRequired)
            {
                // create an instance of the delegate function with the appropriate
                // argument list
                SetNodeTextCallback cb = new SetNodeTextCallback(SetNodeToolTipText);
                Invoke(cb, new object[] { node, toolTipText });
            }
            else
            {
                node.ToolTipText = toolTipText;
            }
        }

        public void RemoveNodeAtIndex(ExecuteActionTreeNode parentNode, int index)
        {
            if (InvokeRequired)
            {
                // create an instance of the delegate function with the appropriate
                // argument list
                RemoveNodeAtIndexCallback cb = new RemoveNodeAtIndexCallback(RemoveNodeAtIndex);
                Invoke(cb, new object[] { parentNode, index });
            }
            else
            {
                parentNode.Nodes.RemoveAt(index);
            }
        }

        public void RemoveNode(ExecuteActionTreeNode node)
        {
            if (InvokeRequired)
            {
                // create an instance of the delegate function with the appropriate
                // argument list
                RemoveNodeCallback cb = new RemoveNodeCallback(RemoveNode);
                Invoke(cb, new object[] { node });
            }
            else
            {
                // A root node is removed from the tree that holds it; a child from its parent. A
                // null node, or a detached root, does nothing.
                if (node != null && node.Parent == null && node.TreeView != null)
                    node.TreeView.Nodes.Remove(node);
                else if(node != null && node.Parent != null)
                    node.Parent.Nodes.Remove(node);
            }
        }

        public void ResetScrollPosition(int scrollPos)
        {
            LastScrollPosition = scrollPos;
            // The stored position and the native scroll bar are both set to scrollPos, and the bar
            // is redrawn.
            SetScrollPos(this.Handle, Orientation.Vertical, scrollPos, true);
        }

        void SetScrollPosition(ScrollEventArgs scrollArgs)
        {
            LastScrollPosition = scrollArgs.NewValue;
        }

        private static Int16 GetKeyState(VirtualKeys nVirtKey)
            => TreeViewNativeInput.GetKeyState(nVirtKey);

        private delegate void AddNodeCallback(ExecuteActionTreeNode parentNode, ExecuteActionTreeNode childNode);
        private delegate void ClearNodesCallback(ExecuteActionTreeNode treeNode);
        private delegate void ExpandAllCallback(TreeNode treeNode);
        private delegate void InsertNodeCallback(ExecuteActionTreeNode parentNode, ExecuteActionTreeNode childNode, int index);
        private delegate void RemoveNodeAtIndexCallback(ExecuteActionTreeNode parentNode, int index);
        private delegate void RemoveNodeCallback(ExecuteActionTreeNode node);
        private delegate void SetNodeTextCallback(ExecuteActionTreeNode node, string text);
        private delegate void UpdateCallback();

    }
}
