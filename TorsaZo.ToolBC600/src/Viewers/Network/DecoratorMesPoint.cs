using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using TorsaZo.Core.Recorder;
using TorsaZo.ToolBC600.Resources;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    /// <summary>
    /// X Axis decorator.
    /// </summary>
    public class DecoratorMesPoint : Decorator<BarDecoratorMesPoint>, IDecoratorXAxis
    {
        /// <summary>
        /// Available height of the measuring point decorator.
        /// </summary>
        public const int HEIGHT = 26;

        private Font m_font;
        private StringFormat m_stringFormat;
        /// <summary>
        /// Measuring point list; decorators are created only for entries whose number matches a
        /// bar.
        /// </summary>
        private List<MeasuringPointInformation> m_mesPointList;

        private bool m_drawXAxisArrow;
		private float m_barsOffsetX;

        /// <summary>
        /// Creates a new DecoratorMesPoint extended to the specified
	    /// image renderer.
        /// </summary>
        /// <param name="imageRenderer">
        /// Image renderer being decorated.
        /// </param>
        public DecoratorMesPoint(NetworkDataImageRenderer imageRenderer, 
            List<MeasuringPointInformation> mesPointList)
            : base(imageRenderer)
        {
            m_mesPointList = mesPointList;
            m_availableHeight = HEIGHT;
            m_font = new Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 7f, FontStyle.Regular);
            m_stringFormat = new StringFormat();
            m_stringFormat.Alignment = StringAlignment.Far;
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
            // add or update all measuring point bar decorators
            foreach (MeasuringPointInformation mesPointInfo in m_mesPointList)
            {
                // The measuring point number serves as the device id and bar key.
                ushort deviceId = (ushort)mesPointInfo.Number;
                if (m_imageRenderer.Bars.ContainsKey(deviceId))
                {
                    // add if the bar decorator wasn't found
                    if (!m_barDecorators.ContainsKey(deviceId))
                    {
                        BarDecoratorMesPoint bar = new BarDecoratorMesPoint(m_imageRenderer.Bars[deviceId], this);
                        bar.MeasurementPoint = mesPointInfo;
                        m_barDecorators.Add(deviceId, bar);
                    }
                    // else update the measuring point
                    else
                    {
                        // An existing decorator only gets its measuring point replaced; decorators
                        // of points removed from the list stay in place.
                        m_barDecorators[deviceId].MeasurementPoint = mesPointInfo;
                    
                    }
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
			// A 22 pixel band just below the left ruler, holding "#" at the top and the location
			// caption at the bottom, like the per-bar labels.
			Rectangle address = new Rectangle(
				m_imageRenderer.RulerLeftRectangle.Left,
				m_imageRenderer.RulerLeftRectangle.Bottom + m_offsetY + 2,
				m_imageRenderer.RulerLeftRectangle.Width, 22);

            m_stringFormat.LineAlignment = StringAlignment.Near;
            graphics.DrawString("#", m_font, Brushes.Black, address, m_stringFormat);
            m_stringFormat.LineAlignment = StringAlignment.Far;
            graphics.DrawString(Translation.DecoratorMesPointLocationTxt, m_font, Brushes.Black, address, m_stringFormat);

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
                // sf is built but not passed to DrawString.
                sf.FormatFlags = ~StringFormatFlags.NoWrap;

                graphics.DrawString(m_label, m_imageRenderer.Font, Brushes.Black,
                    new Rectangle(m_imageRenderer.RulerRightRectangle.Left,
                        m_imageRenderer.RulerRightRectangle.Bottom,
                        m_imageRenderer.RulerRightRectangle.Width,
                        m_availableHeight));
            }
        }


        /// <summary>
        /// Takes effect on the next InitializeBarDecorators call; existing decorators are not
        /// updated here.
        /// </summary>
        public void SetMeasurementPointInfo(List<MeasuringPointInformation> mesPointList)
        {
            m_mesPointList = mesPointList;
        }
    }
}
