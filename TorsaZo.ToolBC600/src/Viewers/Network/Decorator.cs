using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace TorsaZo.ToolBC600.Viewers.Network
{
	/// <summary>
	/// A decorator adds to an image the following:
	/// - y and x axes
	/// - ruler and rule segments
	/// - lines that link the bars
	/// 
	/// </summary>
	public abstract class Decorator<T> : IDecorator where T : BarDecorator
	{
		#region Changed

		private EventHandler m_Changed;

		/// <summary>
		/// Fires when the Decorator has changed that will affect the image
		/// </summary>
		public event EventHandler Changed
		{
			add { m_Changed += value; }
			remove { m_Changed -= value; }
		}

		#endregion

		#region Fields

		protected bool m_isVisisble;
		protected Color m_colorRuler = Color.Black;
		protected NetworkDataImageRenderer m_imageRenderer;

		protected Dictionary<int, T> m_barDecorators;

		protected bool m_isCriticalValueVisible;
		protected float m_criticalValue;

		protected string m_label;

		protected float m_scaleFactor;
		protected float m_minDisplayedValue;
		protected float m_maxDisplayedValue;
		protected float m_barDiplayRegionHeight;
		protected float m_unitLength;
		protected int m_rulerSegmentsCount;

		protected int m_availableHeight;

		/// <summary>
		/// This is needed because Decorator renders in region for all bars so the decorator needs some amount of offset (in y-axis) in order to render in each bar area
		/// </summary>
		protected int m_offsetY;

		protected Pen m_rulerPen;

		#endregion

		#region Properties
		public Dictionary<int, T> BarDecorators
		{
			get { return m_barDecorators; }
		}
		/// <summary>
		/// Making whole decorator visible or not visible
		/// </summary>
		public bool IsVisible
		{
			set
			{
				// The Changed event fires only when the value actually changes, so subscribers are
				// not asked to redraw needlessly.
				if (m_isVisisble != value)
				{
					m_isVisisble = value;
					OnChanged(new EventArgs());
				}
			}
			get { return m_isVisisble; }
		}

		public string Label
		{
			get { return m_label; }
			set { m_label = value; }
		}

		/// <summary>
		/// The min displayed value will be the equal to the first displayed value on the ruler
		/// </summary>
		public float MinDisplayedValue
		{
			set
			{
				// Each setter recomputes segments and scale only on a real change, so repeated
				// assignments cost nothing.
				if (m_minDisplayedValue != value)
				{
					m_minDisplayedValue = value;
					// Segments are recomputed before Refresh because both depend on the new bound.
					CalculateRulerSegmentCount();
					this.Refresh();
				}
			}
			get { return m_minDisplayedValue; }
		}

		/// <summary>
		/// The max displayed value will be the maximum number of the ruler
		/// </summary>
		public float MaxDisplayedValue
		{
			set
			{
				if (m_maxDisplayedValue != value)
				{
					m_maxDisplayedValue = value;
					CalculateRulerSegmentCount();
					this.Refresh();
				}
			}
			get { return m_maxDisplayedValue; }
		}
		/// <summary>
		/// the MaxDisplayedValue in the same scale as values rendered 
		/// </summary>
		public float MaxDisplayedValueByScale
		{
			get { return m_scaleFactor * m_maxDisplayedValue; }
		}


		public float UnitLength
		{
			set
			{
				if (m_unitLength != value)
				{
					m_unitLength = value;
					CalculateRulerSegmentCount();
					this.Refresh();
				}
			}
			get { return m_unitLength; }
		}

		public bool IsCriticalValueVisible
		{
			set
			{
				if (value != m_isCriticalValueVisible)
				{
					m_isCriticalValueVisible = value;
					OnChanged(new EventArgs());
				}
			}
			get { return m_isCriticalValueVisible; }
		}

		public float CriticalValue
		{
			set
			{
				if (value != m_criticalValue)
				{
					m_criticalValue = value;
					OnChanged(new EventArgs());
				}
			}
			get { return m_criticalValue; }
		}

		public int AvailableHeight
		{
			set
			{
				if (m_availableHeight != value)
				{
					m_availableHeight = value;
					this.Refresh();
				}
			}
			get { return m_availableHeight; }
		}

		public int DecoratorOffsetY
		{
			set { m_offsetY = value; }
			get { return m_offsetY; }
		}

		public int RulerSegmentsCount
		{
			get { return m_rulerSegmentsCount; }
		}

		public float ScaleFactor
		{
			get { return m_scaleFactor; }
		}

		public NetworkDataImageRenderer ImageRenderer
		{
			get { return m_imageRenderer; }
		}

		#endregion

		public Decorator(NetworkDataImageRenderer imageRenderer)
		{
			m_isVisisble = true;
			m_imageRenderer = imageRenderer;
			m_barDecorators = new Dictionary<int, T>();
			m_rulerPen = new Pen(m_colorRuler);
		}

		public abstract void InitializeBarDecorators();


		public virtual void DrawLayer0(Graphics graphics)
		{
		}

		public virtual void DrawLayer1(Graphics graphics)
		{
			if (!string.IsNullOrEmpty(m_label))
			{
				Point labelPosition = m_imageRenderer.BarsRectangle.Location;
				labelPosition.Offset(0, m_offsetY);
				graphics.DrawString(m_label, m_imageRenderer.Font, Brushes.Black, labelPosition);
			}
		}

		/// <summary>
		/// Format ruler labels
		/// 
		/// this is to allow derived class's control formating
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual string FormatRulerLabel(float value)
		{
			return string.Format("{0:N0}", value);
		}

		public virtual string FloatFormatRulerLabel(float value)
		{
			return string.Format("{0:F1}", value);
		}

		protected void CalculateRulerSegmentCount()
		{
			// A zero unit length would divide by zero, so no segments are drawn instead.
			if (m_unitLength == 0)
			{
				m_rulerSegmentsCount = 0;
			}
			else
			{
				// Truncates toward zero, so with min 0, max 10 and unit 3 there are 3 segments and
				// the last partial unit gets no segment.
				m_rulerSegmentsCount = (int)(Math.Abs(m_maxDisplayedValue - m_minDisplayedValue) / m_unitLength);
			}
		}

		/// <summary>
		/// Get the corresponding height (in px) of the value for display
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual float GetOffsetFromBarTop(float value)
		{
			// With min below max, values grow upward from the grid bottom: height 200, scale 20,
			// min 0, value 4 gives 200 - 80 = 120.
			if (m_minDisplayedValue < m_maxDisplayedValue)
			{
				return m_imageRenderer.GridRectangle.Height - m_scaleFactor * (value - m_minDisplayedValue);
			}
			else
			{
				// With an inverted range the scale runs downward from the top, measured against
				// the max value.
				return m_scaleFactor * (value - m_maxDisplayedValue);
			}
		}

		#region Refresh

		virtual protected void Refresh()
		{
			// Divides by the span of the displayed range; when min equals max the span is zero and
			// the factor becomes infinity or NaN, so callers set distinct values before drawing.
			m_scaleFactor = m_availableHeight / Math.Abs(m_maxDisplayedValue - m_minDisplayedValue);
		}
		#endregion

		#region Changed

		/// <summary>
		/// Fires the Changed event
		/// </summary>
		virtual protected void OnChanged(EventArgs e)
		{
			if (m_Changed != null) m_Changed(this, e);
		}
		#endregion

		#region Remove a bar
		/// <summary>
		/// Remove a bar from the displayed picture
		/// 
		/// </summary>
		/// <param name="key"></param>
		public void RemoveBar(int key)
		{
			if (m_barDecorators.ContainsKey(key))
			{
				m_barDecorators.Remove(key);
			}
		}
		#endregion

		#region Draw ruler x-axis
		/// <summary>
		/// Draw the X-Axis for bars, also includes an arrow to 
		/// indicate the difference between bars
		/// </summary>
		/// <param name="graphics"></param>
		protected void Draw0xAxis(Graphics graphics, bool drawArrow)
		{
			// The axis sits at the grid bottom shifted by this decorator's vertical offset, since
			// one decorator renders into the region shared by all bars.
			int rulerY = m_offsetY + m_imageRenderer.GridRectangle.Bottom;
			graphics.DrawLine(m_rulerPen, m_imageRenderer.GridRectangle.Left, rulerY,
				m_imageRenderer.GridRectangle.Right, rulerY);

			// draw the arrow at the end of the x-axis
			int rulerArrowBeginPoint;
            if (drawArrow)
            {
                // The arrow extends 20 px past the grid and its two heads slope back 10 px and 3
                // px up or down.
                rulerArrowBeginPoint = m_imageRenderer.GridRectangle.Right + 20;
                graphics.DrawLine(m_rulerPen,
                    m_imageRenderer.GridRectangle.Right, rulerY, rulerArrowBeginPoint, rulerY);
                graphics.DrawLine(m_rulerPen,
                    rulerArrowBeginPoint, rulerY, rulerArrowBeginPoint - 10, rulerY - 3);
                graphics.DrawLine(m_rulerPen,
                    rulerArrowBeginPoint, rulerY, rulerArrowBeginPoint - 10, rulerY + 3);
            }
		}
		#endregion

		#region Draw lines among bars
		protected virtual void DrawBarLines(Graphics graphics)
		{
			DrawBarLines(graphics, m_barDecorators);
		}

		/// <summary>
		/// Draw a bunch of lines that connects all the bar values together 
		/// </summary>            
		/// <param name="graphics"></param>
		protected virtual void DrawBarLines(Graphics graphics, Dictionary<int, T> barDecorators)
		{
			graphics.SmoothingMode = SmoothingMode.HighQuality;

			PointF previous = PointF.Empty;
			// Walks the bars in display order, not key order, so lines join neighbours as they
			// appear on screen.
			foreach (int displayOrder in m_imageRenderer.BarsDisplayOrder)
			{
				{
                    // The indexer throws if a display order has no entry in the dictionary; a null
                    // entry stops all further lines.
                    BarDecorator barDecorator = barDecorators[displayOrder];
					if (barDecorator == null)
					{
						break;
					}

					// An empty value point, on either side, leaves a gap rather than a line to or
					// from the origin.
					if (!previous.IsEmpty && !barDecorator.ValuePoint.IsEmpty)
					{
                        graphics.DrawLine(Pens.Gray, previous, barDecorator.ValuePoint);
					}

					previous = barDecorator.ValuePoint;
				}
			}
		}
		#endregion
	}
}
