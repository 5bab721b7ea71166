/*
 * Computes grid geometry and scale factors for an oscilloscope display and paints its gridded
 * background with GDI+. Setting GridRectangle sizes each cell and builds the rounded outline, and
 * DrawGridBackground draws nothing until that has happened. Voltage zoom values and ranges feed
 * GetVoltageScaleFactor and GetVoltagePercent. CreateWavePath turns a channel's raw samples into
 * time/value points and gives the channel the GraphicsPath that DisplayWaveData needs before it
 * passes scale and offsets to the channel.
 */
namespace Calrito.Controls
{
    using System.Drawing.Drawing2D;
    using System.Drawing;

    public class OscilloscopeImageRendererNew
    {
        /// <summary>
        /// DrawGridBackground clears the whole drawing surface with this color, outside the grid as
        /// well.
        /// </summary>
        private Color m_backColor = Color.Empty;
        private Color m_gridLinesColor = Color.Gray;
        private Color m_gridBackColor = Color.Black;
        private Color m_verticalLineColor = Color.White;
        /// <summary>
        /// The width 1.8 must match the pen that the VerticalLineColor setter rebuilds, so a color
        /// change keeps the line thickness.
        /// </summary>
        private Pen m_verticalLinePen = new Pen(Color.White, 1.8f);
        /// <summary>
        /// The grid is fixed at 60 columns by 20 rows; no setter changes these, so the divisions by
        /// them in GridRectangle and UpdateVoltageParameters always have a non-zero divisor.
        /// </summary>
        private int m_xAxisCellsCount = 60;
        private int m_yAxisCellsCount = 20;
        private double m_voltageMultiplier = 3.0;
        /// <summary>
        /// Starting with empty arrays instead of null lets Length checks run before any values are
        /// assigned; GetVoltageScaleFactor still needs at least one element.
        /// </summary>
        private float[] m_voltageAxisZoomValues = new float[0];
        private float[] m_timeAxisZoomValues = new float[0];

        public float[] TimeAxisZoomValues
        {
            get
            {
                return m_timeAxisZoomValues;
            }
            set
            {
                // A null assignment is ignored and the previous array is kept.
                if (value != null)
                {
                    m_timeAxisZoomValues = value;
                }
            }
        }

        public float[] VoltageAxisZoomValues
        {
            get
            {
                return m_voltageAxisZoomValues;
            }
            set
            {
                if (value != null)
                {
                    m_voltageAxisZoomValues = value;
                    // Assigning the zoom list recomputes the cell height, but only once a voltage
                    // axis range is also set and the list is non-empty.
                    UpdateVoltageParameters();
                }
            }
        }

        private float m_voltageAxisZoomValue;

        public DataRange VoltageAxisDataRange
        {
            get
            {
                return m_voltageAxisDataRange;
            }
            set
            {
                if (value != null)
                {
                    m_voltageAxisDataRange = value;
                    UpdateVoltageParameters();
                }
            }
        }

        private DataRange m_timeAxisDataRange;
        private DataRange m_voltageAxisDataRange;

        public DataRange VoltageDataRange
        {
            get
            {
                return m_voltageDataRange;
            }
            set
            {
                m_voltageDataRange = value;
            }
        }

        public double VoltageMultiplier
        {
            get
            {
                return m_voltageMultiplier;
            }
        }
        
        private const int RADIUS = 5;
        DataRange m_voltageDataRange;

        public float VoltageAxisZoomValue
        {
            get
            {
                return m_voltageAxisZoomValue;
            }
            set
            {
                // Zero is ignored and the previous zoom value is kept.
                if (value != 0)
                {
                    m_voltageAxisZoomValue = value;
                    UpdateVoltageParameters();
                }
            }
        }

        public DataRange TimeAxisDataRange
        {
            get
            {
                return m_timeAxisDataRange;
            }
            set
            {
                if (value != null)
                {
                    m_timeAxisDataRange = value;
                }
            }
        }

        public int YAxisCellsCount
        {
            get 
            { 
                return m_yAxisCellsCount; 
            }
        }

        public float XAxisCellsCount
        {
            get 
            {
                return m_xAxisCellsCount;
            }
        }

        float m_xAxisCellsRatio;

        public float XAxisCellsRatio
        {
            get { return m_xAxisCellsRatio; }
            set { m_xAxisCellsRatio = value; }
        }

        /// <summary>
        /// One vertical division is one grid cell, so this is the cell height in pixels.
        /// </summary>
        public float PixelsPerVoltageDiv
        {
            get
            {
                return m_gridCellHeight;
            }
        }

        public float PixelsPerTimeDiv
        {
            get
            {
                return m_gridCellWidth;
            }
        }

        /// <summary>
        /// With a cell width of 10 pixels this gives 10 * 60 = 600.
        /// </summary>
        public float GridWidth
        {
            get
            {
                return m_gridCellWidth * m_xAxisCellsCount;
            }
        }

        public double GridHeight
        {
            get
            {
                return m_gridCellHeight * m_yAxisCellsCount;
            }
        }

        public Color VerticalLineColor
        {
            get { return m_verticalLineColor; }
            set 
            { 
                m_verticalLineColor = value; 
                // The old pen is disposed before it is replaced so its GDI+ resources are
                // released.
                if (m_verticalLinePen != null)
                {
                    m_verticalLinePen.Dispose();
                    m_verticalLinePen = new Pen(value, 1.8f);
                }
            }
        }

        private RectangleF m_gridRectangle;
        private RoundedRectangle m_gridRoundedRectangle;

        public RectangleF GridRectangle
        {
            get
            {
                return m_gridRectangle;
            }
            set
            {
                // Cell sizes come straight from the rectangle; for example, 600 x 400 gives cells
                // of 600 / 60 = 10 wide and 400 / 20 = 20 high.
                m_gridRectangle = value;
                if (m_yAxisCellsCount != 0)
                {
                    m_gridCellHeight = m_gridRectangle.Height / m_yAxisCellsCount;
                }
                if (m_xAxisCellsCount != 0)
                {
                    m_gridCellWidth = m_gridRectangle.Width / m_xAxisCellsCount;
                }

                // The previous rounded outline is disposed before a new one is built for the new
                // bounds.
                if (m_gridRoundedRectangle != null)
                {
                    m_gridRoundedRectangle.Dispose();
                }
                // The corner radius of 10 also shapes the clip region used when drawing the grid
                // lines.
                m_gridRoundedRectangle = new RoundedRectangle(m_gridRectangle, 10);
            }
        }

        public RoundedRectangle GridRoundedRectangle
        {
            get
            {
                return m_gridRoundedRectangle;
            }
        }

        private float m_gridCellHeight;
        private float m_gridCellWidth;

        public Rectangle GridRectangleInt
        {
            // Each cast truncates toward zero, so a left edge of 10.7 becomes 10 and a width of
            // 99.9 becomes 99.
            get { return new Rectangle((int)m_gridRectangle.Left, 
                                       (int)m_gridRectangle.Top,
                                       (int)m_gridRectangle.Width,
                                       (int)m_gridRectangle.Height); }
        }


        public Color GridBackColor
        {
            get { return m_gridBackColor; }
            set { m_gridBackColor = value; }
        }

        public Color GridLinesColor
        {
            get { return m_gridLinesColor; }
            set { m_gridLinesColor = value; }
        }

        public Color BackColor
        {
            get { return m_backColor; }
            set { m_backColor = value; }
        }

        /// <summary>
        /// Uses the same formula as the GridRectangle setter; while no grid rectangle is set, the
        /// height is 0, so the cell height stays 0 and DrawGridBackground keeps skipping.
        /// </summary>
        private void UpdateVoltageParameters()
        {
            if (m_voltageAxisDataRange != null && 
                m_voltageAxisZoomValues != null && 
                m_voltageAxisZoomValues.Length > 0)
            {
                m_gridCellHeight = m_gridRectangle.Height / m_yAxisCellsCount;
            }
        }


        /// <summary>
        /// Returns the last zoom value divided by the chosen one; with values {1, 2, 5} and index 0
        /// the factor is 5 / 1 = 5, and the last index always gives 1. The array must be non-empty
        /// and the index in range.
        /// </summary>
        public double GetVoltageScaleFactor(int voltageZoomIndex)
        {
            int maxIndex = m_voltageAxisZoomValues.Length - 1;
            return m_voltageAxisZoomValues[maxIndex] / m_voltageAxisZoomValues[voltageZoomIndex];
        }

        /// <summary>
        /// Maps a voltage from a range centred on zero onto 0 to 1; with an interval length of 10,
        /// -5 gives 0, 0 gives 0.5 and 5 gives 1. Without a range the result is 1.0.
        /// </summary>
        public double GetVoltagePercent(double voltageValue)
        {
            if (VoltageDataRange != null)
            {
                return (voltageValue + VoltageDataRange.IntervalLength / 2.0) / VoltageDataRange.IntervalLength;
            }
            return 1.0;
        }

        private double nsPerPointTime; 
        public double NsPerPointTime
        {
            get { return nsPerPointTime; }
            set { nsPerPointTime = value; }
        }

        /// <summary>
        /// With NsPerPointTime of 2 and samples {5, -3}, the points are (0, 5) and (2, -3). Null or
        /// empty data returns early and leaves the channel untouched.
        /// </summary>
        public void CreateWavePath(Channel channel)
        {            
            short[] waveData = channel.WaveData;

            if (waveData == null || waveData.Length == 0)
                return;

            if (channel.WavePath == null)
            {
                // DisplayWaveData acts only on a channel whose WavePath is not null, so creating
                // one here is what lets later scaling run.
                channel.WavePath = new GraphicsPath();
            }

            System.Collections.Generic.List<PointF> points = new System.Collections.Generic.List<PointF>();
            for (int i = 0; i < waveData.Length; i++)
            {
                PointF point = new PointF((float)(NsPerPointTime * i),
                                          (float)waveData[i]);
                points.Add(point);
            }

            channel.Points = points.ToArray();
        }

        /// <summary>
        /// Does nothing for a null channel or for one that has not been through CreateWavePath with
        /// non-empty data.
        /// </summary>
        public void DisplayWaveData(Channel channel, double timeScaleFactor, double voltageScaleFactor, float offsetX, float offsetY)
        {
            if (channel != null && channel.WavePath != null)
            {
                channel.ScaleAndTranslate(timeScaleFactor, voltageScaleFactor, offsetX, offsetY);
            }
        }

        public void DrawGridBackground(Graphics graphics)
        {
            // A zero cell height or a missing outline means GridRectangle has not given a usable
            // size yet, so nothing is drawn, not even the clear.
            if (m_gridCellHeight == 0 || m_gridRoundedRectangle == null) return;

            graphics.Clear(m_backColor);            
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            Pen linePen = new Pen(m_gridLinesColor, 1);
            Pen backPen = new Pen(m_gridBackColor);

            backPen.LineJoin = LineJoin.Round;

            // Fills the rounded grid area and draws its border in one step, with the line pen as
            // the outline.
            m_gridRoundedRectangle.Draw(graphics, new SolidBrush(m_gridBackColor), linePen);

            // Clipping to the rounded path keeps grid lines from crossing the rounded corners.
            graphics.IntersectClip(new Region(m_gridRoundedRectangle.GraphicsPath)); 
            
            backPen.Dispose();
            
            // Lines start one cell below the top and stop before the bottom, so 20 rows give 19
            // interior lines; the outer edges come from the outline.
            double height = m_gridCellHeight + m_gridRectangle.Top;

            for (int i = 0; i < m_yAxisCellsCount - 1; i++, height += m_gridCellHeight)
            {
                graphics.DrawLine(linePen, m_gridRectangle.Left,
                                                (int)height,
                                                m_gridRectangle.Right,
                                                (int)height);
            }

            // Columns follow the same pattern, so 60 columns give 59 interior vertical lines.
            double width = m_gridCellWidth + m_gridRectangle.Left;

            for (int i = 0; i < m_xAxisCellsCount - 1; i++, width += m_gridCellWidth)
            {
                graphics.DrawLine(linePen, (int)width,
                                                (int)m_gridRectangle.Top,
                                                (int)width,
                                                (int)m_gridRectangle.Bottom);
            }            

            linePen.Dispose();

            // ResetClip removes every clip on the Graphics, including any the caller set before
            // this call.
            graphics.ResetClip();
        }
    }
}
