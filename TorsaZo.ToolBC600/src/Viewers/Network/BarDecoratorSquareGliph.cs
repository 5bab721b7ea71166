using System.Drawing;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    /// <summary>
    /// Decorator that displays a Square gliph for the value
    /// </summary>
    public class BarDecoratorSquareGliph : BarDecorator
    {
        #region Members

        /// <summary>
        /// The display value can be offseted on Y axis
        /// </summary>
        protected int m_offsetY;

        #endregion Members

        /// <summary>
        /// Constructs the decorator
        /// </summary>
        /// <param name="bar">Bar that "uses" the decorator</param>
        /// <param name="parentDecorator">The decorator that contains the information for the values</param>
        public BarDecoratorSquareGliph(Bar bar, IDecorator parentDecorator)
            : base(bar, parentDecorator)
        {
            // A square glyph needs at least 6 pixels of width.
            m_minimumWidth = 6;

            // register to bar
            m_bar.AddDecorator(this);
        }

        #region Properties

        /// <summary>
        /// The Y offset can be in order to display the value (e.g: the Last Value in QualityLog )
        /// </summary>
        public int OffsetY
        {
            get { return m_offsetY; }
            set { m_offsetY = value; }
        }

        /// <summary>
        /// Gets the actual point that is displayed for the Value member
        /// </summary>
        public override System.Drawing.PointF ValuePoint
        {
            get
            {
                if (!m_value.HasValue)
                    return Point.Empty;

                PointF point = base.ValuePoint;
                // The reported point includes OffsetY, so it matches where the glyph is actually
                // drawn rather than the raw value position.
                point = new PointF(point.X, point.Y + m_offsetY);

                return point;
            }
        }

        #endregion Properties

        public override void Draw(Graphics graphics)
        {
            if (!m_value.HasValue) return;
            Draw(graphics, m_value.Value, GetStatus(), 0);
        }

        public override void DrawSelected(Graphics graphics)
        {
            if (!m_value.HasValue) return;
            // The selected state ignores the warning status and always uses the selection colours.
            Draw(graphics, m_value.Value, BarStatus.Selected, 0);
        }

        protected void Draw(Graphics graphics, float value, BarStatus barStatus, float barOffsetX)
        {
            RectangleF rect;
            if (barStatus == BarStatus.Selected)
            {
                // The selected glyph uses a different rectangle from the normal one. Both are
                // shifted by barOffsetX and OffsetY after they are computed.
                rect = SymbolRenderer.GetSquareGliphSelectedRectangle(this, value);
                rect.Offset(barOffsetX, m_offsetY);
                SymbolRenderer.DrawInternal(graphics, rect, SymbolRenderer.COLOR_SELECTED1, SymbolRenderer.COLOR_SELECTED2);
            }
            else
            {
                rect = SymbolRenderer.GetSquareGliphRectangle(this, value);
                rect.Offset(barOffsetX, m_offsetY);
                // Only Normal and Warning are drawn here. Any other status draws nothing.
                switch (barStatus)
                {
                    case BarStatus.Normal:
                        SymbolRenderer.DrawInternal(graphics, rect, SymbolRenderer.COLOR1, SymbolRenderer.COLOR2);
                        break;
                    case BarStatus.Warning:
                        SymbolRenderer.DrawInternal(graphics, rect, SymbolRenderer.COLOR_WARNING1, SymbolRenderer.COLOR_WARNING2);
                        break;
                }
            }
        }
    }
}
