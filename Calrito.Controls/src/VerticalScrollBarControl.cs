using System.Drawing;

namespace Calrito.Controls
{
    /// <summary>
    /// A <see cref="ScrollBarControl"/> whose thumb moves from top to bottom.
    /// </summary>
    public class VerticalScrollBarControl : ScrollBarControl
    {
        /// <summary>
        /// The thumb's height in pixels.
        /// </summary>
        public float ScrollHeight
        {
            get { return ScrollSize; }
            set { SetScrollSize(value); }
        }

        protected override float Length
        {
            get { return Height; }
        }

        protected override float Along(Point point)
        {
            return point.Y;
        }

        protected override RectangleF ThumbRectangle(float start, float length)
        {
            return new RectangleF(0, start, Width - 1, length - 1);
        }
    }
}
