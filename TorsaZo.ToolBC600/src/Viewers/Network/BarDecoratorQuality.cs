using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using TorsaZo.Core.Recorder;

namespace TorsaZo.ToolBC600.Viewers.Network
{
	/// <summary>
	/// This decorator handles the Quality data of the 
	/// ImageRenderer.
	/// </summary>
	public class BarDecoratorQuality : BarDecorator
	{
		/// <summary>
		/// Bar decorator width in pixel.
		/// </summary>
		public const int WIDTH = 20;

        /// <summary>
        /// Offset of variation marker.
        /// </summary>
        public const int OFSET_VARIATION = 2;

        /// <summary>
        /// Set from outside; while null, nothing is drawn.
        /// </summary>
        private QualityDataPerDevice m_qualityData;
        private StringFormat m_stringFormat;
        private MeasuringPointInformation m_mesPointInfo;

		/// <summary>
		/// Creates a new BarDecoratorQuality instance for the specified
		/// bar and parent decorator.
		/// </summary>
		/// <param name="bar">
		/// Bar being decorated.
		/// </param>
		/// <param name="parentDecorator">
		/// Parent decorator of the bar decorator.
		/// </param>
        public BarDecoratorQuality(Bar bar, IDecorator parentDecorator)
			: base(bar, parentDecorator)
		{
			m_minimumWidth = WIDTH;
			m_bar.AddDecorator(this);
            m_stringFormat = new StringFormat();
            m_stringFormat.Alignment = StringAlignment.Near;
            m_stringFormat.LineAlignment = StringAlignment.Near;
            // Vertical, non-wrapping text for the measuring point label drawn beside the bar.
            m_stringFormat.FormatFlags = StringFormatFlags.DirectionVertical | StringFormatFlags.NoWrap;
		}

        /// <summary>
        /// Returns the quality data.
        /// </summary>
        public QualityDataPerDevice QualityData
        {
            get { return m_qualityData; }
            set { m_qualityData = value; }
        }

		/// <summary>
		/// Draws the bar decoration.
		/// </summary>
		/// <param name="graphics">
		/// Graphics drawing surface.
		/// </param>
		public override void Draw(Graphics graphics)
		{
            // No quality data means no bar at all, not even a placeholder text.
            if ((m_qualityData == null) || (m_qualityData.QualityData == null))
                    return;

            // 65535 and 65534 are special quality codes shown as text instead of a bar; they must
            // be tested before the value is mapped onto the axis.
            if (m_qualityData.QualityData.Quality == 65535)
            {
                this.DrawString(graphics, Resources.Translation.QualogNotMeasuredBarTxt, Brushes.Black, 0);
            }
            else if (m_qualityData.QualityData.Quality == 65534)
            {
                this.DrawString(graphics, Resources.Translation.QualogTimeoutBarTxt, Brushes.Black, 0);
            }
            else
            {

                RectangleF rect = this.GetDataRectangle();
                // A zero-height rectangle means the value sits exactly on the baseline, so neither
                // bar nor variation marker is drawn.
                if (rect.Height == 0)
                {
                    return;
                }

                graphics.SmoothingMode = SmoothingMode.HighQuality;
                // The colour follows the status of the minimum quality, not of the current value.
                if (GetStatus(m_qualityData.QualityData.MinQuality) == BarStatus.Warning)
                {
                    SymbolRenderer.DrawInternal(graphics, rect, SymbolRenderer.COLOR_WARNING1, SymbolRenderer.COLOR_WARNING2);
                }
                else
                {
                    SymbolRenderer.DrawInternal(graphics, rect, SymbolRenderer.COLOR1, SymbolRenderer.COLOR2);
                }

                // Draw variation marker
                this.DrawVariationMarker(graphics);

                // Draw measuring point
                if (m_mesPointInfo != null)
                {
                    // The label starts one bar width to the right of the bar and at the top of the
                    // value scale.
                    this.DrawString(graphics, string.Format("{0} {1}", m_mesPointInfo.Designation, m_mesPointInfo.Location),
                        Brushes.Black, rect.Left + m_bar.Width, m_bar.Top + m_parentDecorator.MaxDisplayedValueByScale, m_stringFormat);
                }
            }
		}

		/// <summary>
		/// Draws the selected bar decoration.
		/// </summary>
		/// <param name="graphics">
		/// Graphics drawing surface.
		/// </param>
		public override void DrawSelected(Graphics graphics)
		{
            if ((m_qualityData == null) || (m_qualityData.QualityData == null))
                return;

            if (m_qualityData.QualityData.Quality == 65535)
            {
                this.DrawString(graphics, Resources.Translation.QualogNotMeasuredBarTxt, Brushes.RoyalBlue, 0);
            }
            else if (m_qualityData.QualityData.Quality == 65534)
            {
                this.DrawString(graphics, Resources.Translation.QualogTimeoutBarTxt, Brushes.RoyalBlue, 0);
            }
            else
            {

                RectangleF rect = this.GetDataRectangle();
                if (rect.Height == 0)
                {
                    return;
                }

                // The selected variant always uses the selection colours, whatever the warning
                // status.
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                SymbolRenderer.DrawInternal(graphics, rect, SymbolRenderer.COLOR_SELECTED1, SymbolRenderer.COLOR_SELECTED2);

                // Draw variation marker
                this.DrawVariationMarker(graphics);

                // Draw measuring point
                if (m_mesPointInfo != null)
                {
                    this.DrawString(graphics, string.Format("{0} {1}", m_mesPointInfo.Designation, m_mesPointInfo.Location), 
                        Brushes.Black, rect.Left+m_bar.Width, m_bar.Top + m_parentDecorator.MaxDisplayedValueByScale, m_stringFormat);
                }
            }
		}


        /// <summary>
        /// Null hides the measuring point label.
        /// </summary>
        public void SetMeasuringPoint(MeasuringPointInformation mesPointInfo)
        {
            m_mesPointInfo = mesPointInfo;
        }


		/// <summary>
		/// Returns the rectangle of the data shape.
		/// </summary>
		/// <returns>
		/// Returns the rectangle of the data shape.
		/// </returns>
		private RectangleF GetDataRectangle()
		{
            ushort value = m_qualityData.QualityData.Quality;
			float yOffset = GetValueOnYAxis((float)value);
            // Distance between the bars area bottom and the grid bottom; subtracting it makes the
            // bar end on the grid baseline, not on the bar's own bottom.
            int bottomOffset = m_parentDecorator.ImageRenderer.BarsRectangle.Bottom - m_parentDecorator.ImageRenderer.GridRectangle.Bottom;

            // Height runs from the value's y position down to one pixel above the baseline.
            return new RectangleF(
				m_bar.Left + (m_bar.Width - WIDTH) / 2f,
				yOffset,
				WIDTH,
                m_bar.Bottom - bottomOffset - 1 - yOffset);
		}

		//Draw the variation marker
		private void DrawVariationMarker(Graphics graphics)
		{
            Pen penDashDot = new Pen(Color.Black, 1);

            // Rounded to whole pixels so the horizontal marker lines stay sharp.
            float yUpper = (float)Math.Round(GetValueOnYAxis((float)m_qualityData.QualityData.MinQuality));
            float yLower = (float)Math.Round(GetValueOnYAxis((float)m_qualityData.QualityData.MaxQuality));
            
            //Swap upper and lower if necessary
            if (yLower > yUpper)
            {
                float temp = yLower;
                yLower = yUpper;
                yUpper = temp;

                penDashDot = Pens.Red;
            }

            // Inset by 2 pixels on each side, so 20 - 4 = 16 pixels wide.
            RectangleF rect = new RectangleF(
				m_bar.Left + (m_bar.Width - WIDTH) / 2f + OFSET_VARIATION,
                yLower,
                WIDTH - OFSET_VARIATION * 2,
                yUpper - yLower);

            // top line
            graphics.DrawLine(penDashDot, rect.Left, rect.Top, rect.Right, rect.Top);

            //middle line
            graphics.DrawLine(penDashDot, rect.Left + rect.Width / 2, rect.Top, rect.Left + rect.Width / 2, rect.Bottom);

            // bottom line
            graphics.DrawLine(penDashDot, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
		}
	}
}
