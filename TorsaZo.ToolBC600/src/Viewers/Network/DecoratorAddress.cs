using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using TorsaZo.Core.Recorder;

namespace TorsaZo.ToolBC600.Viewers.Network
{
	/// <summary>
	/// Address decorator.
	/// </summary>
	public class DecoratorAddress : Decorator<BarDecoratorAddress>, IDecoratorXAxis
	{
		/// <summary>
		/// Available height of the address decorator.
		/// </summary>
		public const int HEIGHT = 18;
		private bool m_drawXAxisArrow;
		private float m_barsOffsetX;


		/// <summary>
		/// Creates a new DecoratorAddress extended to the specified
		/// image renderer.
		/// </summary>
		/// <param name="imageRenderer">
		/// Image renderer being decorated.
		/// </param>
		public DecoratorAddress(NetworkDataImageRenderer imageRenderer)
			: base(imageRenderer)
		{
			m_availableHeight = HEIGHT;
            // Replaces the ruler pen with one in the current ruler colour.
            m_rulerPen = new Pen(m_colorRuler);
		}

		/// <summary>
		/// If true, a horizontal XAxis arrow will be
		/// drawn in Draw0xAxis().
		/// </summary>
		public bool DrawXAxisArrow
		{
			get { return m_drawXAxisArrow; }
			set { m_drawXAxisArrow = value; }
		}

		/// <perdiv>
		/// X offset of the bars.
		/// </perdiv>
		public float BarsOffsetX
		{
			get { return m_barsOffsetX; }
			set { m_barsOffsetX = value; }
		}

		/// <summary>
		/// Initializes the bar decorators.
		/// </summary>
		public override void InitializeBarDecorators()
		{
			ushort address;
			BarDecoratorAddress barDecorator;
			foreach (int addr in m_imageRenderer.Bars.Keys)
			{
				address = (ushort)addr;
				if (!m_barDecorators.ContainsKey(address))
				{
					barDecorator = new BarDecoratorAddress(m_imageRenderer.Bars[address], this);
					m_barDecorators.Add(address, barDecorator);
				}
                else
                {
                    // An existing decorator is registered on the bar again, e.g. after the bars
                    // were rebuilt.
                    m_imageRenderer.Bars[address].AddDecorator(m_barDecorators[address]);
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
			base.DrawLayer0(graphics);
			graphics.SmoothingMode = SmoothingMode.HighQuality;
			this.Draw0xAxis(graphics, m_drawXAxisArrow);
		}

		/// <summary>
		/// Draws layer 1.
		/// </summary>
		/// <param name="graphics">
		/// Graphics drawing surface.
		/// </param>
		public override void DrawLayer1(Graphics graphics)
		{
			// Draw voltage label
			// Do not use DrawString(string, brush, location) because of offset from left
			if (!string.IsNullOrEmpty(m_label))
			{
				StringFormat sf = new StringFormat();
				sf.FormatFlags = ~StringFormatFlags.NoWrap;

				graphics.DrawString(m_label, m_imageRenderer.Font, Brushes.Black,
					new Rectangle(m_imageRenderer.RulerRightRectangle.Left,
						m_imageRenderer.RulerRightRectangle.Bottom,
						m_imageRenderer.RulerRightRectangle.Width,
                        m_availableHeight));
			}
		}

        /// <summary>
        /// Sets the information about the measurement.
        /// This is used to highlight activ measurement results.
        /// </summary>
        /// <param name="measuringPointInfoList">List of used measurement points.</param>
        public void SetMeasurementPointInfo(List<MeasuringPointInformation> measuringPointInfoList)
        {
            // Collects the locations, not the numbers, of the measuring points; a bar is marked
            // when its Id equals one of them.
            List<ushort> measuringPoints = new List<ushort>();
            foreach (MeasuringPointInformation measPointInfo in measuringPointInfoList)
            {
                if (measPointInfo.Location != null)
                {
                    // The cast to ushort truncates locations above 65535.
                    measuringPoints.Add((ushort)measPointInfo.Location);
                }
            }

            foreach (BarDecoratorAddress barAddress in m_barDecorators.Values)
            {
                barAddress.IsMeasurement = measuringPoints.Contains((ushort)barAddress.Bar.Id);
            }
        }
	}
}
