using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using TorsaZo.Core.Recorder;
using TorsaZo.ToolBC600.Resources;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    /// <summary>
    /// This decorator handles the measuring point data of the 
    /// ImageRenderer.
    /// </summary>
    public class BarDecoratorMesPoint : BarDecorator
    {
        /// <summary>
        /// Bar decorator width in pixel.
        /// </summary>
        public const int WIDTH = 16;

        /// <summary>
        /// Offset of bar decorator top to address decorator top in pixel.
        /// </summary>
        public const int OFFSET_TOP = 2;

        /// <summary>
        /// Offset of bar decorator bottom to x axis decorator bottom in pixel.
        /// </summary>
        public const int OFFSET_BOTTOM = 4;

        /// <summary>
        /// Must be set before drawing; both draw methods read its Location without a null check.
        /// </summary>
        private MeasuringPointInformation m_measPoint;
        private RectangleF m_displayRectangle;
        private StringFormat m_stringFormat;

        /// <summary>
        /// Creates a new BarDecoratorMesPoint instance for the specified
        /// bar and parent decorator.
        /// </summary>
        /// <param name="bar">
        /// Bar being decorated.
        /// </param>
        /// <param name="parentDecorator">
        /// Parent decorator of the bar decorator.
        /// </param>
        public BarDecoratorMesPoint(Bar bar, IDecorator parentDecorator)
            : base(bar, parentDecorator)
        {
            m_minimumWidth = WIDTH;

            bar.LocationChanged += new EventHandler(bar_LocationChanged);
            bar.SizeChanged += new EventHandler(bar_SizeChanged);

            m_bar.AddDecorator(this);

            m_stringFormat = new StringFormat();
            m_stringFormat.Alignment = StringAlignment.Center;
            // Bar number and location share one rectangle, so no wrapping keeps each on a single
            // line.
            m_stringFormat.FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap;
        }

        public MeasuringPointInformation MeasurementPoint
        {
            get { return m_measPoint; }
            set { m_measPoint = value; }
        }

        /// <summary>
        /// Updates the display rectangle of the bar decoration.
        /// </summary>
        private void UpdateDisplayRectangle()
        {
            // 22 pixels high, ending 2 pixels above the bar bottom, and 2 pixels wider than the
            // bar on each side so longer numbers fit.
            m_displayRectangle = new RectangleF(m_bar.Left - 2, m_bar.Bottom - DecoratorMesPoint.HEIGHT + OFFSET_TOP, m_bar.Width + 4, 22);
        }

        /// <summary>
        /// Draws the bar decoration.
        /// </summary>
        /// <param name="graphics">
        /// Graphics drawing surface.
        /// </param>
        public override void Draw(Graphics graphics)
        {
            // The shared format is switched before each call: the number is placed at the top and
            // the location at the bottom of the same rectangle.
            m_stringFormat.LineAlignment = StringAlignment.Near;
            graphics.DrawString(m_bar.Id.ToString(), SymbolRenderer.X_AXIS_FONT, SymbolRenderer.BRUSH, m_displayRectangle, m_stringFormat);
            // A missing location is shown as "-".
            string location = m_measPoint.Location.HasValue ? m_measPoint.Location.Value.ToString() : "-";
            m_stringFormat.LineAlignment = StringAlignment.Far;
            graphics.DrawString(location, SymbolRenderer.X_AXIS_FONT, SymbolRenderer.BRUSH, m_displayRectangle, m_stringFormat);
        }

        /// <summary>
        /// Draws the selected bar decoration.
        /// </summary>
        /// <param name="graphics">
        /// Graphics drawing surface.
        /// </param>
        public override void DrawSelected(Graphics graphics)
        {
            m_stringFormat.LineAlignment = StringAlignment.Near;
            graphics.DrawString(m_bar.Id.ToString(), SymbolRenderer.X_AXIS_FONT_SELECTED, SymbolRenderer.BRUSH_SELECTED, m_displayRectangle, m_stringFormat);
            string location = m_measPoint.Location.HasValue ? m_measPoint.Location.Value.ToString() : "-";
            m_stringFormat.LineAlignment = StringAlignment.Far;
            graphics.DrawString(location, SymbolRenderer.X_AXIS_FONT_SELECTED, SymbolRenderer.BRUSH_SELECTED, m_displayRectangle, m_stringFormat);
        }

        // Event: Size of the bar changed
        private void bar_SizeChanged(object sender, EventArgs e)
        {
            UpdateDisplayRectangle();
        }

        // Event: Location of the bar changed
        private void bar_LocationChanged(object sender, System.EventArgs e)
        {
            UpdateDisplayRectangle();
        }
    }
}
