/*
 * Draws a red base-10 logarithmic ruler and a label over the network bars for critical events. The
 * ruler spans exponents 0 to 2, which covers values 1 to 100, one decade per step. DrawLayer0
 * draws the ruler on the right or left side according to IsRightAligned, and DrawLayer1 puts the
 * label at the same edge. Refresh and GetOffsetFromBarTop keep one twentieth of the height as a
 * margin and place values by their Log10.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TorsaZo.ToolBC600.Viewers.Network
{
	public class DecoratorCriticalEvents : Decorator<BarDecorator>
	{
		public const float RULER_MIN_VALUE = 0;
		public const float RULLER_MAX_VALUE = 2;
		public const float RULLER_UNIT_LENGTH = 1;

		bool m_isRightAligned = true;
		public bool IsRightAligned
		{
			set { m_isRightAligned = value; }
			get { return m_isRightAligned; }
		}

		public DecoratorCriticalEvents(NetworkDataImageRenderer imageRenderer)
			: base(imageRenderer)
		{
			m_colorRuler = Color.Red;
			// The fields are set directly, so Refresh does not run and the scale factor stays zero
			// until AvailableHeight changes. The segment count is |2 - 0| / 1 = 2.
			m_maxDisplayedValue = RULLER_MAX_VALUE;
			m_minDisplayedValue = RULER_MIN_VALUE;
			m_unitLength = RULLER_UNIT_LENGTH;
			CalculateRulerSegmentCount();
		}


		override public void InitializeBarDecorators()
		{
		}

		#region draw the hide ruler line

		/// <summary>
		/// Draws the logarithmic ruler on the left or right side of the bars.
		/// 
		/// Similar to ruler drawing in Decorator class
		/// </summary>
		/// <param name="graphics"></param>
		override public void DrawLayer0(Graphics graphics)
		{
			graphics.SmoothingMode = SmoothingMode.HighQuality;

			Rectangle rulerRectangle = m_isRightAligned ? m_imageRenderer.RulerRightRectangle : m_imageRenderer.RulerLeftRectangle;
			// Moves the ruler down into this decorator's own bar area.
			rulerRectangle.Offset(0, m_offsetY);
			RulersRenderer.Draw0yAxisPow10(graphics, rulerRectangle, this, m_isRightAligned);
		}

		/// <summary>
		/// draw the label for critical event
		/// </summary>
		/// <param name="graphics"></param>
		override public void DrawLayer1(Graphics graphics)
		{
			// draw the label of the decoration
			if (!string.IsNullOrEmpty(m_label))
			{
				float labelWidth = graphics.MeasureString(m_label, m_imageRenderer.Font).Width;
				// When right-aligned, the label's right edge meets the bars' right edge.
				Point labelPosition = new Point(
					(int)(m_isRightAligned ? m_imageRenderer.BarsRectangle.Right - labelWidth : m_imageRenderer.BarsRectangle.Left),
					m_imageRenderer.BarsRectangle.Top);
				labelPosition.Offset(0, m_offsetY);
				// draw with same color as for ruler
				graphics.DrawString(m_label, m_imageRenderer.Font, new SolidBrush(RulersRenderer.COLOR_POW10), labelPosition);
			}
		}
		#endregion

		#region Refresh and Scaling

		override protected void Refresh()
		{
			// Example: a height of 200 leaves 190 px for 2 decades, which is 95 px per decade.
			m_scaleFactor = (m_availableHeight - (m_availableHeight / 20f)) / Math.Abs(m_maxDisplayedValue - m_minDisplayedValue);

		}

		public override float GetOffsetFromBarTop(float value)
		{
			// Log10(0) is negative infinity, so zero is pinned to the grid bottom.
			if (value == 0)
			{
				return m_imageRenderer.GridRectangle.Height;
			}
			else if (m_minDisplayedValue < m_maxDisplayedValue)
			{
				// Example: with grid height 200, scale 95 and value 10, the offset is 200 - 10 -
				// 95 * 1 = 95.
				return (float)(m_imageRenderer.GridRectangle.Height - m_imageRenderer.GridRectangle.Height / 20f - m_scaleFactor * (Math.Log10(value) - m_minDisplayedValue));
			}
			else
			{
				return (float)(m_scaleFactor * (Math.Log10(value) - m_maxDisplayedValue)) + m_imageRenderer.GridRectangle.Height / 20f;
			}
		}
		#endregion
	}
}
