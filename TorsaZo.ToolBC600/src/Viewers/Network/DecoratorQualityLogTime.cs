/*
 * Draws the 35-pixel time axis under the quality-log chart. Its bar decorators are the
 * time-division labels placed by the quality-log decorator. Layer 0 draws the axis line and, while
 * visible, those labels scrolled by BarsOffsetX and clipped to the grid. Layer 1 writes the axis
 * label in the bottom-right corner. StartTime, StartSecond, EndSecond and IntervalsCount are only
 * stored here, for callers to read.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    public class DecoratorQualityLogTime : Decorator<BarDecoratorQualityLogTime>, IDecoratorXAxis
    {
        public const int HEIGHT = 35;
        public const int DEFAULT_INTERVALS_COUNT = 4;

        private bool m_drawXAxisArrow;
        private int m_startSecond;
        private int m_endSecond;
        private int m_intervalsCount;
        private DateTime m_startTime;
        private float m_barsOffsetX;

        #region Constructor(s)

        public DecoratorQualityLogTime(NetworkDataImageRenderer imageRenderer)
            : base(imageRenderer)
        {
            m_availableHeight = HEIGHT;
            m_rulerPen = new Pen(m_colorRuler);
            // The arrow is on by default, and the quality-log decorator clears it when quality
            // data and critical events are both shown.
            m_drawXAxisArrow = true;
            m_intervalsCount = DEFAULT_INTERVALS_COUNT;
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

        public DateTime StartTime
        {
            get { return m_startTime; }
            set { m_startTime = value; }
        }

        public int StartSecond
        {
            get { return m_startSecond; }
            set { m_startSecond = value; }
        }

        public int EndSecond
        {
            get { return m_endSecond; }
            set { m_endSecond = value; }
        }

        public int IntervalsCount
        {
            get { return m_intervalsCount; }
            set { m_intervalsCount = value; }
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
            Draw0xAxis(graphics, m_drawXAxisArrow);

            if (m_isVisisble)
            {
                // ignore the bars wich are out of the visible area to increase performance
                float currentBarsOffsetX = 0f;
                int currentBarIndex = 0;
                BarDecoratorQualityLogTime barDecorator;
                // Skips leading labels whose left edge lies left of the scroll offset. This relies
                // on the labels being ordered by position.
                while (currentBarIndex < m_barDecorators.Count && m_barDecorators[currentBarIndex].Bar.Left < m_barsOffsetX)
                {
                    barDecorator = m_barDecorators[currentBarIndex++];
                    currentBarsOffsetX = barDecorator.Bar.Left;
                }
                // The clip covers the grid's width and the bars rectangle height, so labels
                // scrolled past the grid are cut off.
                graphics.Clip = new Region(new Rectangle(m_imageRenderer.GridRectangle.Left, m_imageRenderer.GridRectangle.Top, m_imageRenderer.GridRectangle.Width, m_imageRenderer.BarsRectangle.Height));

                for (int i = currentBarIndex; i < m_barDecorators.Count; i++)
                {
                    PointF originalLocation = m_barDecorators[i].Bar.Location;
                    // The location is shifted only for the draw and restored afterwards. The
                    // stored layout therefore stays in unscrolled coordinates, and the next offset
                    // is applied from scratch.
                    m_barDecorators[i].Bar.Location = new PointF(m_barDecorators[i].Bar.Left - m_barsOffsetX, m_barDecorators[i].Bar.Top);
                    m_barDecorators[i].Draw(graphics);
                    m_barDecorators[i].Bar.Location = originalLocation;
                }

                // Clears the clip so that later drawing is not limited to the grid.
                graphics.ResetClip();
            }
        }

        public override void DrawLayer1(Graphics graphics)
        {
            if (!string.IsNullOrEmpty(m_label))
            {
                StringFormat format = new StringFormat();
                // Uses the same flags as the empty axis, all on except NoWrap.
                format.FormatFlags = (StringFormatFlags)(-1) ^ StringFormatFlags.NoWrap;
                format.Alignment = StringAlignment.Far;
                format.LineAlignment = StringAlignment.Far;
                graphics.DrawString(m_label, m_imageRenderer.Font, Brushes.Black, new Rectangle(0, 0, m_imageRenderer.PreferedSize.Width, m_imageRenderer.PreferedSize.Height), format);
            }
        }

        private void Draw(DateTime time, Graphics graphics, float offsetX)
        {
            StringFormat format = new StringFormat();
        }

        #endregion
    }
}
