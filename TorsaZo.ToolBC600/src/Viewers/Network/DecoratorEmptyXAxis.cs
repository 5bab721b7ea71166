/*
 * Provides a bare horizontal axis strip for the network image, twelve pixels tall, with no bar
 * decorators of its own. Layer 0 draws the axis line, with or without an arrow, and layer 1 writes
 * the label, when there is one, in the bottom-right corner of the renderer's preferred size.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TorsaZo.ToolBC600.Resources;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    public class DecoratorEmptyXAxis : Decorator<BarDecoratorAddress>, IDecoratorXAxis
    {
        public const int HEIGHT = 12;

        private bool m_drawXAxisArrow;
        private float m_barsOffsetX;

        #region Constructor(s)

        public DecoratorEmptyXAxis(NetworkDataImageRenderer imageRenderer)
            : base(imageRenderer)
        {
            // Sets the HEIGHT-pixel strip that this axis takes up in the image.
            m_availableHeight = HEIGHT;
            m_rulerPen = new Pen(m_colorRuler);
        }

        #endregion

        #region Properties

        public bool DrawXAxisArrow
        {
            get { return m_drawXAxisArrow; }
            set { m_drawXAxisArrow = value; }
        }

        public float BarsOffsetX
        {
            get { return m_barsOffsetX; }
            set { m_barsOffsetX = value; }
        }

        #endregion

        #region Method(s)

        public override void InitializeBarDecorators()
        {
        }

        public override void DrawLayer0(Graphics graphics)
        {
            base.DrawLayer0(graphics);
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            // The arrow flag is read at draw time, so a change to DrawXAxisArrow shows on the next
            // paint.
            Draw0xAxis(graphics, m_drawXAxisArrow);
        }

        public override void DrawLayer1(Graphics graphics)
        {
            if (!string.IsNullOrEmpty(m_label))
            {
                StringFormat format = new StringFormat();
                // XOR with all bits set turns on every format flag except NoWrap, so long labels
                // may wrap.
                format.FormatFlags = (StringFormatFlags)(-1) ^ StringFormatFlags.NoWrap;
                format.Alignment = StringAlignment.Far;
                format.LineAlignment = StringAlignment.Far;
                graphics.DrawString(m_label, m_imageRenderer.Font, Brushes.Black, new Rectangle(0, 0, m_imageRenderer.PreferedSize.Width, m_imageRenderer.PreferedSize.Height), format);
            }
        }

        #endregion
    }
}
