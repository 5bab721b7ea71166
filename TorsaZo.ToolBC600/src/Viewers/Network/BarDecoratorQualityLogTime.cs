/*
 * Draws the time label and vertical marker for one bar of the quality-log chart, in a strip
 * DecoratorQualityLogTime.HEIGHT pixels tall at the bar's bottom. The label rectangle is cached
 * and recomputed only when the bar raises LocationChanged or SizeChanged, so the bar must move or
 * resize after construction for the text to land in place. The text is the parent's StartTime plus
 * StartSecond seconds, and nothing is drawn unless the parent is a DecoratorQualityLogTime.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    /// <summary>
    /// Decorator - displays the time that is assigned to the bar
    /// </summary>
    public class BarDecoratorQualityLogTime : BarDecorator
    {
        /// <summary>
        /// Insets of the label within the strip: 2 pixels from its top, and a height 4 less than
        /// the strip, which leaves 2 pixels at the bottom.
        /// </summary>
        public const int OFFSET_TOP = 2;
        public const int OFFSET_BOTTOM = 4;

        /// <summary>
        /// Number of seconds since log start
        /// </summary>
        private int m_startSecond;

        private RectangleF m_displayRectangle;

        private StringFormat m_stringFormat;

        public BarDecoratorQualityLogTime(Bar bar, IDecorator parentDecorator)
            : base(bar, parentDecorator)
        {
            bar.LocationChanged += bar_LocationChanged;
            bar.SizeChanged += bar_SizeChanged;

            // Registers with the bar itself, because the BarDecorator constructor does not.
            m_bar.AddDecorator(this);

            m_stringFormat = new StringFormat();
            m_stringFormat.Alignment = StringAlignment.Center;
            m_stringFormat.LineAlignment = StringAlignment.Center;
        }

        public int StartSecond
        {
            get { return m_startSecond; }
            set { m_startSecond = value;  }
        }

        public override void Draw(Graphics graphics)
        {
            var parentDecoratorTime = m_parentDecorator as DecoratorQualityLogTime;
            if (parentDecoratorTime != null)
            {
                // A 5-pixel tick descends into the time strip, and a dashed guide rises from the
                // strip's top to the bar's top.
                var x = (int) (m_bar.Left + m_bar.Width/2f);
                graphics.DrawLine(Pens.Black, x, (int) m_bar.Bottom - DecoratorQualityLogTime.HEIGHT, x, (int) m_bar.Bottom - DecoratorQualityLogTime.HEIGHT + 5);
                graphics.DrawLine(RulersRenderer.DASHED_PEN, x, (int) m_bar.Top, x, (int) m_bar.Bottom - DecoratorQualityLogTime.HEIGHT);
                var font = new Font(Control.DefaultFont.FontFamily, 7.5f, FontStyle.Regular);
                graphics.DrawString(parentDecoratorTime.StartTime.AddSeconds(m_startSecond).ToString(), font, SymbolRenderer.BRUSH, m_displayRectangle, m_stringFormat);
            }
        }

        /// <summary>
        /// Selection does not change the look.
        /// </summary>
        public override void DrawSelected(Graphics graphics)
        {
            Draw(graphics);
        }

        private void UpdateDisplayRectangle()
        {
            m_displayRectangle = new RectangleF(m_bar.Left, m_bar.Bottom - DecoratorQualityLogTime.HEIGHT + OFFSET_TOP, m_bar.Width, DecoratorQualityLogTime.HEIGHT - OFFSET_BOTTOM);
        }

        private void bar_SizeChanged(object sender, EventArgs e)
        {
            UpdateDisplayRectangle();
        }

        private void bar_LocationChanged(object sender, EventArgs e)
        {
            UpdateDisplayRectangle();
        }
    }
}
