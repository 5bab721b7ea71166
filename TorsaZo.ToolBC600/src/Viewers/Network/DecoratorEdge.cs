using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TorsaZo.Core.Recorder;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    /// <summary>
    /// Edge decorator.
    /// </summary>
    public class DecoratorEdge : Decorator<BarDecorator>
    {
        /// <summary>
        /// Each ruler segment is divided into this many unit lines in the cached ruler bitmap.
        /// </summary>
        private const int RULER_LINES_PER_SEGMENT = 8;

        /// <summary>
        /// Second set of bar decorators for the rising-edge stripe, drawn below the falling-edge
        /// stripe in m_barDecorators.
        /// </summary>
        protected Dictionary<int, BarDecorator> m_barDecoratorsRisingEdge;
        private int m_stripeHeight;
        private int m_stripeDistance;
        /// <summary>
        /// Ruler bitmaps keyed by unit height, so a resize that keeps the unit height reuses the
        /// bitmap. Entries are never removed.
        /// </summary>
        private Dictionary<int, Bitmap> m_bitmapCache = new Dictionary<int, Bitmap>();
        private string m_labelRisingEdge;
        private string m_labelFallingEdge;

        /// <summary>
        /// Creates a new DecoratorEdge extended to the specified
        /// image renderer.
        /// </summary>
        /// <param name="imageRenderer">
        /// Image renderer being decorated.
        /// </param>
        public DecoratorEdge(NetworkDataImageRenderer imageRenderer)
            : base(imageRenderer)
        {
            m_barDecoratorsRisingEdge = new Dictionary<int, BarDecorator>();

            // The range is inverted, 0 at max and 16 at min, matching the "/16" ruler labels. The
            // critical value check in DrawLayer1 relies on this order.
            m_maxDisplayedValue = 0;
            m_minDisplayedValue = 16;
            m_unitLength = 8;

            CalculateRulerSegmentCount();
        }

        /// <summary>
        /// Returns the label inside rising edge decorator.
        /// </summary>
        public string LabelRisingEdge
        {
            get { return m_labelRisingEdge; }
            set { m_labelRisingEdge = value; }
        }

        /// <summary>
        /// Returns the label inside falling edge decorator.
        /// </summary>
        public string LabelFallingEdge
        {
            get { return m_labelFallingEdge; }
            set { m_labelFallingEdge = value; }
        }

        /// <summary>
        /// Sets the data for the bar bar decorators.
        /// </summary>
        /// <param name="disturbDataList">
        /// List of the disturbance data per device.
        /// </param>
        public void SetData(List<DisturbDataPerDevice> disturbDataList)
        {
            // A null list changes no values but still raises Changed.
            if (disturbDataList != null)
            {
                foreach (DisturbDataPerDevice disturbDataPerDevice in disturbDataList)
                {
                    //falling edge
                    if (disturbDataPerDevice != null && m_barDecorators.ContainsKey(disturbDataPerDevice.DeviceId))
                    {   
                        if (disturbDataPerDevice != null && disturbDataPerDevice.DisturbData != null)
                        {
                            m_barDecorators[(int)disturbDataPerDevice.DeviceId].Value = disturbDataPerDevice.DisturbData.EdgeFalling;
                        }
                        else
                        {
                            // Data missing for a known device clears its value, so stale values
                            // are not kept.
                            m_barDecorators[(int)disturbDataPerDevice.DeviceId].Value = null;
                        }
                    }
                }
                foreach (DisturbDataPerDevice disturbDataPerDevice in disturbDataList)
                {
                    //rising edge
                    if (disturbDataPerDevice != null && m_barDecoratorsRisingEdge.ContainsKey(disturbDataPerDevice.DeviceId))
                    {
                        if (disturbDataPerDevice != null && disturbDataPerDevice.DisturbData != null)
                        {
                            m_barDecoratorsRisingEdge[(int)disturbDataPerDevice.DeviceId].Value = disturbDataPerDevice.DisturbData.EdgeRising;
                        }
                        else
                        {
                            m_barDecoratorsRisingEdge[(int)disturbDataPerDevice.DeviceId].Value = null;
                        }
                    }

                }
            }

            this.OnChanged(new EventArgs());
        }


        /// <summary>
        /// Returns the formatted rular label for 
        /// the specified value.
        /// </summary>
        /// <param name="value">
        /// Value whose ruler label should be calculated.
        /// </param>
        /// <returns>
        /// Returns a formatted string of the specified ruler label value.
        /// </returns>
        public override string FormatRulerLabel(float value)
        {
            // Ruler labels show a fraction of 16, e.g. 4 gives "4/16".
            return value.ToString("N0") + "/16";
        }

        		/// <summary>
		/// Initializes the bar decorators.
		/// </summary>
		public override void InitializeBarDecorators()
		{
			ushort address;
			foreach (int addr in m_imageRenderer.Bars.Keys)
			{
				// Bar keys are used as ushort addresses, so keys above 65535 would wrap.
				address = (ushort)addr;
				if (!m_barDecorators.ContainsKey(address))
				{
                    // The same bar gets two glyph decorators, one per edge stripe; both are
                    // registered on the bar.
                    m_barDecorators.Add(address, new BarDecoratorSquareGliph(m_imageRenderer.Bars[address], this));
				}
				else
				{
					m_imageRenderer.Bars[address].AddDecorator(m_barDecorators[address]);
				}

                // falling and rising edge
                if (!m_barDecoratorsRisingEdge.ContainsKey(address))
                {
                    m_barDecoratorsRisingEdge.Add(address, new BarDecoratorSquareGliph(m_imageRenderer.Bars[address], this));
                }
                else
                {
                    m_imageRenderer.Bars[address].AddDecorator(m_barDecoratorsRisingEdge[address]);
                }
			}
		}

        /// <summary>
        /// Draws layer 0.
        /// </summary>
        /// <param name="graphics">
        /// Graphics drawing surface.
        /// </param>
        public override void DrawLayer0(Graphics graphics)
        {
            // do this first so that the values are saved in a field
            m_stripeDistance = m_imageRenderer.GridRectangle.Top;

            // each stripe up and the stripe down have only the half height
            m_stripeHeight = (m_imageRenderer.GridRectangle.Height - m_stripeDistance) / 2;

            // recalculate the scale factor
            m_scaleFactor *= ((float)m_stripeHeight / (float)m_imageRenderer.GridRectangle.Height);

            // Base drawing runs with the already adjusted scale factor.
            base.DrawLayer0(graphics);
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            //this bitmap is used for rulers in both stripes up and stripe down
            Bitmap backgroundBitmap = this.GetBitmap(m_stripeHeight);
            // No ruler segments means no bitmap; the rulers, grid and rising-edge setup are then
            // skipped.
            if (backgroundBitmap == null)
                return;


            //Draw ruler in stripe up
            Rectangle iconRectangle = m_imageRenderer.RulerLeftRectangle;
            // Ruler and grid are cut to one stripe height, then drawn twice: once at the top and
            // once moved down by stripe height plus distance.
            iconRectangle.Size = new Size(iconRectangle.Width, m_stripeHeight);
            iconRectangle.Offset(0, m_offsetY);

            RulersRenderer.Draw0yAxis(graphics, iconRectangle, backgroundBitmap, m_colorRuler, this, false);

            // draw grid lines
            Rectangle gridRectangle = m_imageRenderer.GridRectangle;
            gridRectangle.Size = new Size(gridRectangle.Width, m_stripeHeight);
            gridRectangle.Offset(0, m_offsetY);
            RulersRenderer.DrawGridLines(graphics, gridRectangle, m_rulerSegmentsCount);

            // Draws an empty string, so nothing appears.
            graphics.DrawString("", m_imageRenderer.Font, Brushes.Black, iconRectangle.Right, iconRectangle.Bottom);


            //Draw ruler in stripe down
            iconRectangle.Offset(0, m_stripeHeight + m_stripeDistance);
            RulersRenderer.Draw0yAxis(graphics, iconRectangle, backgroundBitmap, m_colorRuler, this, false);

            // draw grid lines
            gridRectangle.Offset(0, m_stripeHeight + m_stripeDistance);
            RulersRenderer.DrawGridLines(graphics, gridRectangle, m_rulerSegmentsCount);


            // setup additional rising edge bar decorators
            foreach (BarDecoratorSquareGliph barDecorator in m_barDecoratorsRisingEdge.Values)
            {
                // Rising-edge glyphs are moved down by one stripe plus the gap, so both stripes
                // share one value scale.
                barDecorator.OffsetY = m_stripeDistance + m_stripeHeight;
            }

            // draw lines between gliphs
            DrawBarLines(graphics);
            DrawBarLines(graphics, m_barDecoratorsRisingEdge);
        }

        /// <summary>
        /// Draws layer 1.
        /// </summary>
        /// <param name="graphics">
        /// Graphics drawing surface.
        /// </param>
        public override void DrawLayer1(Graphics graphics)
        {
            // Labels are placed at the top left of each stripe.
            Point labelLocation = m_imageRenderer.BarsRectangle.Location;
            labelLocation.Offset(0, m_offsetY);

            if (!string.IsNullOrEmpty(m_labelFallingEdge))
            {
                graphics.DrawString(m_labelFallingEdge, m_imageRenderer.Font, Brushes.Black, (PointF)labelLocation);
            }
            if (!string.IsNullOrEmpty(m_labelRisingEdge))
            {
                labelLocation.Offset(0, m_stripeHeight + m_stripeDistance);
                graphics.DrawString(m_labelRisingEdge, m_imageRenderer.Font, Brushes.Black, (PointF)labelLocation);
            }

            // critical value and marker
            if (m_isCriticalValueVisible && 
                m_criticalValue <= m_minDisplayedValue && m_criticalValue >= m_maxDisplayedValue)
            {
                int yPos = m_offsetY + m_imageRenderer.GridRectangle.Top + (int)GetOffsetFromBarTop(m_criticalValue);
                m_imageRenderer.DrawCriticalValueMarkerLeft(graphics, yPos);

                yPos += m_stripeDistance + m_stripeHeight;
                m_imageRenderer.DrawCriticalValueMarkerLeft(graphics, yPos);
            }
        }

        /// <summary>
        /// Draws rising edge.
        /// </summary>
        /// <param name="graphics">
        /// Graphics drawing surface.
        /// </param>
        protected void DrawRisingEdge(Graphics graphics)
        {
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            Point lastPoint = Point.Empty;
            foreach (int barIndex in m_imageRenderer.BarsDisplayOrder)
            {
                // Stops at the first bar without a rising-edge glyph; a bar missing from the
                // dictionary throws instead.
                BarDecoratorSquareGliph barDecorator = m_barDecoratorsRisingEdge[barIndex] as BarDecoratorSquareGliph;
                if (barDecorator == null)
                {
                    break;
                }

                Point point = new Point((int)barDecorator.ValuePoint.X, (int)barDecorator.ValuePoint.Y);
                point.Offset(0, m_stripeDistance + m_stripeHeight);

                // A connecting line is drawn only when both the previous point and this one are
                // set.
                if ((!lastPoint.IsEmpty) && (!barDecorator.ValuePoint.IsEmpty))
                {
                    graphics.DrawLine(Pens.Gray, lastPoint, point);
                }

                lastPoint = point;
                barDecorator.OffsetY = m_stripeDistance + m_stripeHeight;
                if (m_imageRenderer.Bars[barIndex].IsSelected)
                {
                    barDecorator.DrawSelected(graphics);
                }
                else
                {
                    barDecorator.Draw(graphics);
                }
            }
        }


        //Returns bitmap that can be used as a background for a ruler area
        private Bitmap GetBitmap(int height)
        {
            if (m_rulerSegmentsCount == 0)
                return null;

            // Integer division, e.g. height 256 with 4 segments gives 256/4/8 = 8 pixels per unit.
            int unitHeight = height / m_rulerSegmentsCount / RULER_LINES_PER_SEGMENT;

            if (!m_bitmapCache.ContainsKey(unitHeight))
            {
                Bitmap newBitmap = RulersRenderer.CreateBitmap(m_rulerSegmentsCount, unitHeight,
                    m_colorRuler, RULER_LINES_PER_SEGMENT);
                m_bitmapCache.Add(unitHeight, newBitmap);
            }
            return m_bitmapCache[unitHeight];
        }
    }
}
