/*
 * Draws a red "no data available" message over the grid. A fixed 200 by 50 white-smoke box is
 * centred on the grid rectangle, and the text is centred over the whole grid. This decorator keeps
 * no bars and draws nothing on layer 1.
 */
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.ToolBC600.Resources;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    public class DecoratorNoDataAvailable : Decorator<BarDecorator>
    {
        private static readonly Brush TEXT_BRUSH = new SolidBrush(Color.Red);
        private StringFormat m_stringFormat;

        #region Constructor(s)

        public DecoratorNoDataAvailable(NetworkDataImageRenderer imageRenderer)
            : base(imageRenderer)
        {
            m_stringFormat = new StringFormat();
            m_stringFormat.Alignment = StringAlignment.Center;
            m_stringFormat.LineAlignment = StringAlignment.Center;
        }

        #endregion

        #region Method(s)

        public override void InitializeBarDecorators()
        {
        }

        public override void DrawLayer0(Graphics graphics)
        {
            // Subtracting half the box size (100 and 25) centres the box. For a grid at (0,0)
            // sized 600 by 300, the box starts at (200, 125).
            int x = m_imageRenderer.GridRectangle.X + m_imageRenderer.GridRectangle.Width / 2 - 100;
            int y = m_imageRenderer.GridRectangle.Y + m_imageRenderer.GridRectangle.Height / 2 - 25;
            graphics.FillRectangle(Brushes.WhiteSmoke, new Rectangle(x, y, 200, 50));
            graphics.DrawString(Translation.MsgNoDataAvalaible, m_imageRenderer.Font, Brushes.Red, m_imageRenderer.GridRectangle, m_stringFormat);
        }

        public override void DrawLayer1(Graphics graphics)
        {
        }

        #endregion
    }
}
