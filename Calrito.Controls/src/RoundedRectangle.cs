using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Calrito.Controls
{
    /// <summary>
    /// The outline of a rectangle with rounded corners, to fill, stroke or clip with.
    /// </summary>
    public class RoundedRectangle : IDisposable
    {
        private readonly GraphicsPath m_graphicsPath = new GraphicsPath();

        /// <summary>
        /// The radius is limited to half the shorter side; a radius of 0 gives square corners.
        /// </summary>
        public RoundedRectangle(RectangleF rectangle, float radius)
        {
            float diameter = 2 * Math.Min(radius, Math.Min(rectangle.Width, rectangle.Height) / 2);
            if (diameter <= 0)
            {
                m_graphicsPath.AddRectangle(rectangle);
                return;
            }

            m_graphicsPath.AddArc(rectangle.Left, rectangle.Top, diameter, diameter, 180, 90);
            m_graphicsPath.AddArc(rectangle.Right - diameter, rectangle.Top, diameter, diameter, 270, 90);
            m_graphicsPath.AddArc(rectangle.Right - diameter, rectangle.Bottom - diameter, diameter, diameter, 0, 90);
            m_graphicsPath.AddArc(rectangle.Left, rectangle.Bottom - diameter, diameter, diameter, 90, 90);
            m_graphicsPath.CloseFigure();
        }

        public GraphicsPath GraphicsPath
        {
            get { return m_graphicsPath; }
        }

        public void Draw(Graphics graphics, Brush brush, Pen pen)
        {
            graphics.FillPath(brush, m_graphicsPath);
            Draw(graphics, pen);
        }

        public void Draw(Graphics graphics, Pen pen)
        {
            graphics.DrawPath(pen, m_graphicsPath);
        }

        public void Dispose()
        {
            m_graphicsPath.Dispose();
        }
    }
}
