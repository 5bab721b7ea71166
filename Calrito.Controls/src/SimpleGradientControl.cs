using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Calrito.Controls
{
    /// <summary>
    /// Simple control that uses a gradient background.
    /// </summary>
    public class SimpleGradientControl : Control
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public SimpleGradientControl()
        {
            // With a non-empty default size the brush is built here. Otherwise, setting the size
            // to 10x3 raises OnResize, which builds it.
            if (Size != Size.Empty)
                m_brush = new LinearGradientBrush(ClientRectangle, Color1, m_color2, 90);
            else
                Size = new Size(10, 3);
        }

        /// <summary>
        /// Gets or sets the first color of the gradient.
        /// </summary>
        public Color Color1 { get { return m_color1; } set { if (m_color1 != value) { m_color1 = value; UpdateBrush(); Invalidate(); } } }
        private Color m_color1 = Color.White;

        /// <summary>
        /// Gets or sets the second color of the gradient.
        /// </summary>
        public Color Color2 { get { return m_color2; } set { if (m_color2 != value) { m_color2 = value; UpdateBrush(); Invalidate(); } } }
        private Color m_color2 = Color.LightGray;

        //draw the gradient brush
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // The base paints BackColor first. The gradient then covers the whole client area,
            // running top to bottom at 90 degrees.
            base.OnPaintBackground(pevent);
            if (m_brush != null) pevent.Graphics.FillRectangle(m_brush, ClientRectangle);
        }

        //update the brush to convert the colors correctly
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // The brush is sized to ClientRectangle, so it is rebuilt on each resize to keep the
            // gradient spanning the control.
            UpdateBrush();
        }

        LinearGradientBrush m_brush;

        // update the line brush when sizing up/down etc
        void UpdateBrush()
        {
            Rectangle rect = ClientRectangle;
            m_brush = (rect.Width > 0 && rect.Height > 0) ? new LinearGradientBrush(rect, Color1, m_color2, 90) : null;
        }
    }
}
