using System.Drawing;

namespace Calrito.Controls
{
    /// <summary>
    /// A <see cref="ScrollBarControl"/> whose thumb moves from left to right.
    /// </summary>
    public class HorizontalScrollBarControl : ScrollBarControl
    {
        /// <summary>
        /// The thumb's width in pixels.
        /// </summary>
        public float ScrollWidth
        {
            get { return ScrollSize; }
            set { SetScrollSize(value); }
        }

        protected override float Length
        {
            get { return Width; }
        }

        protected override float Along(Point point)
        {
            return point.X;
        }

        protected override RectangleF ThumbRectangle(float start, float length)
        {
            return new RectangleF(start, 0, length - 1, Height - 1);
        }
    }
}
