using System;
using System.Drawing;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    /// <summary>
    /// Abstract class used to define decorators for the Bar class type.
    /// The pattern used for hierarchy on the derived classes is a Decorator pattern.
    /// </summary>
    public abstract class BarDecorator
    {
        #region Members

        protected Bar m_bar;

        protected int m_minimumWidth;
        protected int m_minimumHeight;

        /// <summary>
        /// Object that holds information from the upper hierarchy
        /// </summary>
        protected IDecorator m_parentDecorator;

        /// <summary>
        /// Value that should be displayed by the decorator
        /// </summary>
        protected float? m_value;

        /// <summary>
        /// Draws the content of the decorator
        /// </summary>
        /// <param name="graphics">Graphics instance</param>
        public abstract void Draw(Graphics graphics);

        /// <summary>
        /// Draws the content of the decorator in selected state
        /// </summary>
        /// <param name="graphics">Graphics instance</param>
        public abstract void DrawSelected(Graphics graphics);

        #endregion Members

        /// <summary>
        /// Constructs the decorator
        /// </summary>
        public BarDecorator(Bar bar, IDecorator parentDecorator)
        {
            m_bar = bar;
            m_parentDecorator = parentDecorator;
        }

        #region Properties

        /// <summary>
        /// The value that has to be displayed. The display can be different than the value.
        /// </summary>
        public float? Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// Gets the point based on the value
        /// </summary>
        public virtual PointF ValuePoint
        {
            get
            {
                // An empty value has no point on the axis, so the origin is returned rather than a
                // projected position.
                if (!m_value.HasValue)
                    return Point.Empty;

                // X is the horizontal centre of the bar, e.g. Left 100 and Width 12 give 106. Y
                // comes from the parent decorator's scale.
                return new PointF(m_bar.Left + m_bar.Width / 2f, GetValueOnYAxis(m_value.Value));
            }
        }

        public IDecorator ParentDecorator
        {
            get { return m_parentDecorator; }
        }

        public int MinimumWidth
        {
            get { return m_minimumWidth; }
        }

        public int MinimumHeight
        {
            get { return m_minimumHeight; }
        }

        public Bar Bar
        {
            get { return m_bar; }
        }

        #endregion Properties

        /// <summary>
        /// Returns the Y coordinate for the value that has been received
        /// </summary>
        /// <param name="value">Value to be transformed to a valid Y coordinate</param>
        /// <returns>A valid Y coordinate</returns>
        public float GetValueOnYAxis(float value)
        {
            // The parent gives an offset relative to the bar's top edge, so moving the bar moves
            // every value point with it.
            return m_bar.Top + m_parentDecorator.GetOffsetFromBarTop(value);
        }

        /// <summary>
        /// Returns the status of the decorator
        /// </summary>
        /// <returns>The status of the decorator</returns>
        protected BarStatus GetStatus()
        {
            // A bar without a value is never shown as a warning.
            return m_value.HasValue ? GetStatus(m_value.Value) : BarStatus.Normal;
        }

        /// <summary>
        /// Returns the status of the decorator at the required position.
        /// </summary>
        /// <param name="value">The value to check the status for</param>
        /// <returns>The status of the decorator</returns>
        protected BarStatus GetStatus(float value)
        {
            // Warnings apply only while the parent shows its critical threshold. With a null
            // parent the status is always Normal.
            if (m_parentDecorator != null && m_parentDecorator.IsCriticalValueVisible)
            {
                // check if we are on positive side of the graph
                if (m_parentDecorator.MaxDisplayedValue - m_parentDecorator.MinDisplayedValue > 0 &&
                    m_parentDecorator.CriticalValue >= value)
                    return BarStatus.Warning;

                // check if we are on negative side of the graph
                if (m_parentDecorator.MaxDisplayedValue - m_parentDecorator.MinDisplayedValue < 0 &&
                    m_parentDecorator.CriticalValue <= value)
                    return BarStatus.Warning;
            }

            return BarStatus.Normal;
        }

        /// <summary>
        /// Draws a text verticaly on the decorator
        /// </summary>
        /// <param name="graphics">Graphics instance</param>
        /// <param name="text">The text to be rendered</param>
        /// <param name="brush">The brush that should be used</param>
        /// <param name="offsetX">The horizontal offset frow the left border of the decorator</param>
        protected void DrawString(Graphics graphics, string text, Brush brush, int offsetX)
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;

            var transformX = 0;
            // This translation combines with the 270 degree rotation below, so the text runs
            // bottom to top. Because of the rotation, the rectangle's Y is measured along the
            // bar's horizontal position.
            var transformY = m_bar.Height - m_bar.Top;
            graphics.TranslateTransform(transformX, transformY);
            graphics.RotateTransform(270);

            // After rotation, X runs along the bar's height and Y across its width. The text area
            // therefore starts offsetX into the bar and is narrowed by the same amount.
            var rect = new RectangleF(0, m_bar.Left + offsetX, m_bar.Height - m_bar.Top, m_bar.Width - offsetX);
            graphics.DrawString(text, m_parentDecorator.ImageRenderer.Font, brush, rect, sf);
            // The transform is reset rather than restored, so any transform the caller set on the
            // Graphics is lost after this call.
            graphics.ResetTransform();
        }

        /// <summary>
        /// Draws a string at transformX and transformY location
        /// </summary>
        /// <param name="graphics">Graphics instance</param>
        /// <param name="text">String to be written</param>
        /// <param name="brush">The brush used for writing the string</param>
        /// <param name="transformX">The horizontal offset</param>
        /// <param name="transformY">The vertical offset</param>
        /// <param name="sf">String format used by the string</param>
        protected void DrawString(Graphics graphics, string text, Brush brush,
            float transformX, float transformY, StringFormat sf)
        {
            graphics.TranslateTransform(transformX, transformY);
            // The text is rotated 180 degrees around the translated point. It is drawn upside
            // down, with the StringFormat aligning it about that point.
            graphics.RotateTransform(180);
            graphics.DrawString(text, m_parentDecorator.ImageRenderer.Font, brush, 0, 0, sf);
            graphics.ResetTransform();
        }
    }
}
