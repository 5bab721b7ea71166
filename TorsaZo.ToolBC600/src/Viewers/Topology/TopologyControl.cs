using System;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Configuration;
using TorsaZo.Core.Recorder;
using Calrito.Controls;

namespace TorsaZo.ToolBC600.Viewers.Topology
{
    /// <summary>
    /// Shows the image of a <see cref="TopologyRenderer"/> inside its padding, scrolls it when it is
    /// taller than the control, selects a station with the mouse and shows the tooltip of the
    /// element under the mouse.
    /// </summary>
    public class TopologyControl : UserControl
    {
        #region Members
        /// <summary>
        /// Raised after a click changed the selected element.
        /// </summary>
        public event EventHandler<EventArgs> SelectedStationChanged;

        private readonly TopologyRenderer m_renderer;
        private readonly ToolTip m_toolTip;
        private GraphicElement m_toolTipElement;
        #endregion

        public TopologyControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            m_toolTip = new ToolTip();
            m_renderer = new TopologyRenderer();
            m_renderer.ImageChanged += new EventHandler(renderer_ImageChanged);
        }

        #region Properties
        /// <summary>
        /// The station of the selected element, or null; setting selects the station with the same
        /// address.
        /// </summary>
        public StationInformation SelectedStationInformation
        {
            get
            {
                Station station = m_renderer.SelectedElement as Station;
                return station != null ? station.StationInformation : null;
            }
            set
            {
                m_renderer.SetFocusAt(value);
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Sets the device whose tester image is drawn.
        /// </summary>
        public void Initialize(DEVICE_ID_TYPE deviceType)
        {
            m_renderer.Initialize(deviceType);
        }

        public void SetNetworkData(CustomBindingList<TopologyInformation> topologiesInfo, CustomBindingList<MeasuringPointInformation> measurementInfoBindList)
        {
            m_renderer.Size = RendererSize;
            m_renderer.SetNetworkData(topologiesInfo, measurementInfoBindList);
        }

        public void BeginUpdate()
        {
            m_renderer.BeginUpdate();
        }

        public void EndUpdate()
        {
            m_renderer.EndUpdate();
        }
        #endregion

        #region Overrides
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            m_renderer.Size = RendererSize;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_renderer.Image != null)
            {
                e.Graphics.DrawImage(m_renderer.Image, Padding.Left + AutoScrollPosition.X, Padding.Top + AutoScrollPosition.Y, m_renderer.Image.Width, m_renderer.Image.Height);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            GraphicElement selection = m_renderer.SelectedElement;
            m_renderer.SetFocusAt(ToImagePoint(e.Location));
            if (m_renderer.SelectedElement != selection && SelectedStationChanged != null)
            {
                SelectedStationChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            GraphicElement element = m_renderer.GetElementAtPoint(ToImagePoint(e.Location));
            if (element != m_toolTipElement)
            {
                m_toolTipElement = element;
                m_toolTip.SetToolTip(this, element != null ? element.ToolTipText : null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private methods
        private Size RendererSize
        {
            get { return new Size(Math.Max(1, ClientSize.Width - Padding.Horizontal), Math.Max(1, ClientSize.Height - Padding.Vertical)); }
        }

        private Point ToImagePoint(Point point)
        {
            return new Point(point.X - Padding.Left - AutoScrollPosition.X, point.Y - Padding.Top - AutoScrollPosition.Y);
        }

        private void renderer_ImageChanged(object sender, EventArgs e)
        {
            if (m_renderer.Image != null)
            {
                AutoScrollMinSize = new Size(0, m_renderer.Image.Height + Padding.Vertical);
            }
            Invalidate();
        }
        #endregion
    }
}
