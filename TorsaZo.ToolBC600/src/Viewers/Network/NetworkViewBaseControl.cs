using System;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Logger;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    /// <summary>
    /// Base control of the bar graphs (network quality and disturbance, quality trend, signal
    /// level): it hosts a <see cref="NetworkDataImageRenderer"/>, paints its image with the bars
    /// scrolled by the scroll bar under them, and selects and hovers bars with the mouse.
    /// </summary>
    public class NetworkViewBaseControl : UserControl
    {
        #region Members
        /// <summary>
        /// Raised after a click selected another bar or cleared the selection.
        /// </summary>
        public event EventHandler SelectedBarChanged;
        /// <summary>
        /// Raised when the mouse comes over a bar.
        /// </summary>
        public event EventHandler<EventArgs<Bar>> BarMouseHover;
        /// <summary>
        /// Raised when the mouse leaves the bar it was over.
        /// </summary>
        public event EventHandler BarMouseLeave;

        protected NetworkDataImageRenderer m_imageRenderer;
        protected Image m_image;
        protected bool m_isUpdating;
        /// <summary>
        /// Extra horizontal offset of the image for the next paint only.
        /// </summary>
        protected int m_scrollImageOffset;
        protected double m_zoomFactor = 1.0;
        protected ExceptionPublisher m_logger;

        protected Calrito.Controls.HorizontalScrollBarControl scrollBarControl;
        /// <summary>
        /// Takes the focus away from the graph, so that keys reach the control after a zoom.
        /// </summary>
        protected Button button1;

        private Bar m_hoverBar;
        #endregion

        public NetworkViewBaseControl()
        {
            // The renderer exists before InitializeComponent, whose size change lays it out.
            m_imageRenderer = new NetworkDataImageRenderer();
            m_logger = new ExceptionPublisher(GetType());
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// The selected bar, or null.
        /// </summary>
        public Bar SelectedBar
        {
            get { return m_imageRenderer.SelectedBar; }
        }

        /// <summary>
        /// The id of the selected bar, or null. Setting an id that has no bar clears the selection.
        /// </summary>
        public int? SelectedId
        {
            get { return m_imageRenderer.SelectedBar != null ? m_imageRenderer.SelectedBar.Id : (int?)null; }
            set
            {
                Bar bar = null;
                if (value.HasValue)
                {
                    m_imageRenderer.Bars.TryGetValue(value.Value, out bar);
                }
                m_imageRenderer.SelectedBar = bar;
                RenderAndInvalidate();
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Stops rendering until <see cref="EndUpdate"/>.
        /// </summary>
        public void BeginUpdate()
        {
            m_isUpdating = true;
        }

        /// <summary>
        /// Renders the image once with everything set since <see cref="BeginUpdate"/>.
        /// </summary>
        public void EndUpdate()
        {
            m_isUpdating = false;
            RenderAndInvalidate();
        }

        /// <summary>
        /// Lays the renderer out for the control's size and renders it again.
        /// </summary>
        public virtual void RefreshDisplay()
        {
            if (Width > 0 && Height > 0)
            {
                m_imageRenderer.SetPreferedSize(ClientSize);
            }
            m_imageRenderer.ArrangeGraphicElements();
            RefreshScrollBar();
            RenderAndInvalidate();
        }

        public virtual void Translate()
        {
        }
        #endregion

        #region Protected methods
        protected virtual void OnSelectedBarChanged(EventArgs e)
        {
            if (SelectedBarChanged != null)
            {
                SelectedBarChanged(this, e);
            }
        }

        /// <summary>
        /// Puts the scroll bar under the bars; it is shown only when the bars are wider than their
        /// area, its ratio being the bars' width over the area's.
        /// </summary>
        protected virtual void RefreshScrollBar()
        {
            scrollBarControl.Location = new Point(m_imageRenderer.BarsRectangle.Left, Height - scrollBarControl.Height);
            scrollBarControl.Width = Math.Max(1, m_imageRenderer.BarsRectangle.Width);

            if (m_imageRenderer.GridRectangle.Width > scrollBarControl.Width)
            {
                scrollBarControl.ScrollRatio = (double)m_imageRenderer.GridRectangle.Width / scrollBarControl.Width;
                scrollBarControl.Visible = true;
            }
            else
            {
                scrollBarControl.ScrollPosition = 0;
                scrollBarControl.ScrollRatio = 1;
                scrollBarControl.Visible = false;
            }
        }

        protected virtual void scrollBarControl_ScrollLocationChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// The bar under the mouse, the image being scrolled by the scroll bar.
        /// </summary>
        protected virtual Bar GetBarAtMousePoint()
        {
            Point p = PointToClient(Control.MousePosition);
            p.X += (int)(scrollBarControl.ScrollPosition * scrollBarControl.ScrollRatio) - m_scrollImageOffset;
            foreach (int barId in m_imageRenderer.BarsDisplayOrder)
            {
                Bar bar;
                if (m_imageRenderer.Bars.TryGetValue(barId, out bar) && bar.Visible && bar.ClientRectangle.Contains(p))
                {
                    return bar;
                }
            }
            return null;
        }

        protected override void OnResize(EventArgs e)
        {
            RefreshDisplay();
            base.OnResize(e);
        }

        /// <summary>
        /// Draws the rulers where they stand and the bars shifted by the scroll offset.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_image != null)
            {
                int offsetX = (int)(scrollBarControl.ScrollPosition * scrollBarControl.ScrollRatio) - m_scrollImageOffset;
                Rectangle left = new Rectangle(0, 0, m_imageRenderer.RulerLeftRectangle.Right, Height);
                Rectangle bars = new Rectangle(left.Right, 0, m_imageRenderer.BarsRectangle.Width, Height);
                Rectangle barsSource = bars;
                barsSource.Offset(Math.Max(0, Math.Min(offsetX, m_image.Width - bars.Right)), 0);
                Rectangle rightSource = new Rectangle(m_imageRenderer.RulerRightRectangle.Left, 0, m_imageRenderer.RulerRightRectangle.Width, Height);
                Rectangle right = new Rectangle(bars.Right, 0, rightSource.Width, Height);

                e.Graphics.DrawImage(m_image, left, left, GraphicsUnit.Pixel);
                e.Graphics.DrawImage(m_image, bars, barsSource, GraphicsUnit.Pixel);
                e.Graphics.DrawImage(m_image, right, rightSource, GraphicsUnit.Pixel);
            }
            m_scrollImageOffset = 0;
        }

        /// <summary>
        /// A click selects the bar under the mouse, or clears the selection outside the bars, before
        /// the MouseDown handlers run.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            Bar bar = GetBarAtMousePoint();
            if (bar != m_imageRenderer.SelectedBar)
            {
                m_imageRenderer.SelectedBar = bar;
                RenderAndInvalidate();
                OnSelectedBarChanged(EventArgs.Empty);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Bar bar = GetBarAtMousePoint();
            if (bar != m_hoverBar)
            {
                SetHoverBar(bar);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetHoverBar(null);
        }
        #endregion

        #region Private methods
        private void SetHoverBar(Bar bar)
        {
            if (m_hoverBar != null && BarMouseLeave != null)
            {
                BarMouseLeave(this, EventArgs.Empty);
            }
            m_hoverBar = bar;
            if (bar != null && BarMouseHover != null)
            {
                BarMouseHover(this, new EventArgs<Bar>(bar));
            }
        }

        private void RenderAndInvalidate()
        {
            if (!m_isUpdating)
            {
                m_image = m_imageRenderer.RenderImage();
                Invalidate();
            }
        }

        private void InitializeComponent()
        {
            this.scrollBarControl = new Calrito.Controls.HorizontalScrollBarControl();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // scrollBarControl
            // 
            this.scrollBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.scrollBarControl.Location = new System.Drawing.Point(60, 290);
            this.scrollBarControl.Name = "scrollBarControl";
            this.scrollBarControl.Size = new System.Drawing.Size(480, 10);
            this.scrollBarControl.TabIndex = 1;
            this.scrollBarControl.Visible = false;
            this.scrollBarControl.ScrollPositionChanged += new System.EventHandler(this.scrollBarControl_ScrollLocationChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(-20, -20);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(1, 1);
            this.button1.TabIndex = 0;
            // 
            // NetworkViewBaseControl
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.scrollBarControl);
            this.Name = "NetworkViewBaseControl";
            this.Size = new System.Drawing.Size(600, 300);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
