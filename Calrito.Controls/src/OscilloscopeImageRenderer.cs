using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Calrito.Controls
{
    /// <summary>
    /// This class manages the rendering of an image of an oscillogram.
    /// </summary>
    public class OscilloscopeImageRenderer
    {
        /// <summary>
        /// Length of one interval (e.g. from upper limit to zero) for scaling of displayed unsigned value.
        /// </summary>
        /// <remarks>Scale of 8 Bit unsinged value [0 .. 255] to display values [-3000 .. +3000]</remarks>
        public const int INTERVAL_LENGTH = 6000;
        /// <summary>
        /// Lower border on y-axis (not y position) of one interval (e.g. zero to upper limit) for scaling of displayed unsigned value.
        /// </summary>
        /// <remarks>Scale of 8 Bit unsinged value [0 .. 255] to display values [-3000 .. +3000]</remarks>
        public const int FIRST_INTERVAL_VALUE = -3000;
        /// <summary>
        /// Values range of the unsigned 8 bit values
        /// </summary>
        public const int BYTE_VALUES_RANGE = 255;
        /// <summary>
        /// Values range of the signed 16 bit values
        /// </summary>
        public const int SHORT_VALUES_RANGE = 65535;

        private const int RADIUS = 5;

        Color m_backColor = Color.Empty;
        Color m_gridLinesColor = Color.Gray;
        Color m_gridBackColor = Color.Black;
        /// <summary>
        /// Color of the middle traverse line .
        /// </summary>
        Color m_middleLineColor = Color.White;

        float[] m_timeAxisZoomValues = new float[] { 750, 375, 187.5f, 93.75f };

        /// <summary>
        /// Different zoom values that are used for the x-axis.
        /// </summary>
        public float[] TimeAxisZoomValues
        {
            // The array is returned by reference, so changes to its elements skip
            // UpdateTimeParameters.
            get { return m_timeAxisZoomValues; }
            set 
            {
                if (value != null)
                {
                    m_timeAxisZoomValues = value;
                    UpdateTimeParameters();
                }
            }
        }

        DataRange m_voltageAxisDataRange;
        /// <summary>
        /// Gets or sets the range of voltge values that are used for the y-axis.
        /// </summary>
        public DataRange VoltageAxisDataRange
        {
            get { return m_voltageAxisDataRange; }
            set 
            {
                if (value != null)
                {
                    m_voltageAxisDataRange = value;
                    UpdateVoltageParameters();
                }
            }
        }

        float m_voltageAxisZoomValue;
        /// <summary>
        /// Gets or sets the number of user values that represent one voltage cell.
        /// </summary>
        public float VoltageAxisZoomValue
        {
            get { return m_voltageAxisZoomValue; }
            set 
            {
                if (value != 0)
                {
                    m_voltageAxisZoomValue = value;
                    UpdateVoltageParameters();
                }
            }
        }

        DataRange m_timeAxisDataRange;
        /// <summary>
        /// Gets or sets the range of time values that are used for the x-axis.
        /// </summary>
        public DataRange TimeAxisDataRange
        {
            get { return m_timeAxisDataRange; }
            set
            {
                if (value != null)
                {
                    m_timeAxisDataRange = value;
                    UpdateTimeParameters();
                }
            }
        }

        int m_xAxisCellsMinCount;
        /// <summary>
        /// Gets the minimum number of cells that are used for the x-axis.
        /// </summary>
        public int XAxisCellsMinCount
        {
            get { return m_xAxisCellsMinCount; }
        }

        int m_yAxisCellsCount;
        /// <summary>
        /// Gets the number of cells that are used for y-axis.
        /// </summary>
        public int YAxisCellsCount
        {
            get { return m_yAxisCellsCount; }
        }

        double m_gridCellHeight;
        /// <summary>
        /// Gets the height of the grid cells.
        /// </summary>
        public double GridCellHeight
        {
            get { return m_gridCellHeight; }
        }

        /// <summary>
        /// Gets or sets the color of the middle line.
        /// </summary>
        public Color MiddleLineColor
        {
            get { return m_middleLineColor; }
            set { m_middleLineColor = value; }
        }

        System.Drawing.RectangleF m_gridRectangle;
        /// <summary>
        /// Border rectangle for grid.
        /// </summary>
        public RectangleF GridRectangle
        {
            get { return m_gridRectangle; }
            set 
            { 
                m_gridRectangle = value;
                // This guard keeps a zero cell count from causing a division here. Setting the
                // rectangle before the voltage range is valid because the voltage update
                // recomputes the cell height.
                if (m_yAxisCellsCount != 0)
                {
                    m_gridCellHeight = m_gridRectangle.Height / (float)m_yAxisCellsCount;
                }
                // The old path wrapper is released before it is replaced, so repeated assignments
                // do not accumulate GDI resources.
                if (m_gridRoundedRectangle != null)
                {
                    m_gridRoundedRectangle.Dispose();
                }
                m_gridRoundedRectangle = new RoundedRectangle(m_gridRectangle, 10);
            }
        }

        RoundedRectangle m_gridRoundedRectangle;
        /// <summary>
        /// Gets the <see cref="GridRectangle"/> as <see cref="RoundedRectangle"/>.
        /// </summary>
        public RoundedRectangle GridRoundedRectangle
        {
            get { return m_gridRoundedRectangle; }
        }

        /// <summary>
        /// Gets the int version of <see cref="GridRectangle"/>.
        /// </summary>
        public Rectangle GridRectangleInt
        {
            get { return new Rectangle((int)m_gridRectangle.Left, (int)m_gridRectangle.Top, (int)m_gridRectangle.Width, (int)m_gridRectangle.Height); }
        }

        /// <summary>
        /// Gets or sets the color of the grid back.
        /// </summary>
        public Color GridBackColor
        {
            get { return m_gridBackColor; }
            set { m_gridBackColor = value; }
        }

        /// <summary>
        /// Gets or sets the color of the grid lines.
        /// </summary>
        public Color GridLinesColor
        {
            get { return m_gridLinesColor; }
            set { m_gridLinesColor = value; }
        }

        /// <summary>
        /// Gets or Sets the back color.
        /// </summary>
        public Color BackColor
        {
            get { return m_backColor; }
            set { m_backColor = value; }
        }

        /// <summary>
        /// Updates render parameters for voltage axis.
        /// </summary>
        private void UpdateVoltageParameters()
        {
            if (m_voltageAxisZoomValue != 0 && m_voltageAxisDataRange != null)
            {
                // The cell count is truncated. Example: a range of -3.5 to 3.5 gives 7000 / 500 =
                // 14 cells. A zoom larger than the range gives 0 cells, and the height division
                // that follows then yields infinity.
                m_yAxisCellsCount = (int)((float)m_voltageAxisDataRange.IntervalLength1000 / m_voltageAxisZoomValue);
                m_gridCellHeight = m_gridRectangle.Height / (float)m_yAxisCellsCount;
            }
        }

        /// <summary>
        /// Update render parameters for time axis.
        /// </summary>
        private void UpdateTimeParameters()
        {
            if (m_timeAxisDataRange != null && m_timeAxisZoomValues != null && m_timeAxisZoomValues.Length > 0)
            {
                // Only the first zoom value sets the minimum cell count. Example: 12500 / 500
                // gives 25.
                m_xAxisCellsMinCount = (int)(m_timeAxisDataRange.IntervalLength1000 / m_timeAxisZoomValues[0]);
            }
        }

        /// <summary>
        /// Transforms a voltage value to a space position.
        /// </summary>
        /// <param name="voltage"></param>
        /// <returns></returns>
        private double TransformVoltagePosInSpacePos(Int16 voltage)
        {
            if (m_voltageAxisDataRange != null)
            {
                //move to lower border to zero and shift it to real array value
                double posInRange = Math.Abs((double)voltage - (m_voltageAxisDataRange.StartingValue * 1000));
                // The result is relative to the grid's top edge. GridRectangle.Top is not added
                // here.
                double posInSpace = (posInRange * m_gridRectangle.Height) / (float)m_voltageAxisDataRange.IntervalLength1000;
                // Pixel y grows downward, so the offset is measured from the bottom edge. A larger
                // voltage gives a smaller y.
                return m_gridRectangle.Height - posInSpace;
            }
            return 0;
        }

        /// <summary>
        /// Transforms time position in display of space position.
        /// </summary>
        /// <param name="timePos"></param>
        /// <returns></returns>
        public double TransformTimePosInSpacePos(double timePos)
        {
            if (m_timeAxisDataRange != null)
            {
                //move to lower border to zero and shift it to real array value
                double posInRange = Math.Abs(timePos - m_timeAxisDataRange.StartingValue * 1000);
                // Horizontal scale uses the cell height, so cells stay square. With a 500 zoom
                // over 12.5, m_xAxisCellsMinCount is 25, and the full time range spans 25 cell
                // heights.
                return (posInRange * m_gridCellHeight * m_xAxisCellsMinCount) / (float)m_timeAxisDataRange.IntervalLength1000;
            }
            return 0;
        }

        /// <summary>
        /// Transforms time position in display of space position.
        /// </summary>
        /// <param name="timePos"></param>
        /// <param name="timeScaleFactor"></param>
        /// <returns></returns>
        public double TransformTimePosInSpacePos(double timePos, double timeScaleFactor)
        {
            if (m_timeAxisDataRange != null)
            {
                //move to lower border to zero and shift it to real array value
                double posInRange = Math.Abs(timePos - m_timeAxisDataRange.StartingValue * 1000);
                // Same mapping as the single-argument overload, but the time range is stretched by
                // timeScaleFactor. A factor of 2 halves every x position.
                return (posInRange * m_gridCellHeight * m_xAxisCellsMinCount) / (m_timeAxisDataRange.IntervalLength1000 * timeScaleFactor);
            }
            return 0;
        }

        /// <summary>
        /// Creates a graphics path aproximating the wave data.
        /// </summary>
        /// <param name="waveData"></param>
        /// <returns></returns>
        public System.Drawing.Drawing2D.GraphicsPath CreateWavePath(Int16[] waveData)
        {
            if (waveData != null && waveData.Length > 0)
            {
                List<PointF> points = new List<PointF>();

                // The samples are spread evenly over the whole time range, so the first sample
                // sits at x = 0. The last sample sits one step short of the right end. This needs
                // TimeAxisDataRange to be set, because it is dereferenced without a null check.
                double timeStep = m_timeAxisDataRange.IntervalLength1000 / (double)waveData.Length;
                for (int i = 0; i < waveData.Length; i++)
                {
                    points.Add(new PointF(
                        (float)TransformTimePosInSpacePos(timeStep * i), 
                        (float)TransformVoltagePosInSpacePos(waveData[i]))
                        );
                }

                GraphicsPath wavePath = new GraphicsPath();
                wavePath.AddLines(points.ToArray());
                return wavePath;
            }
            return null;
        }

        /// <summary>
        /// Draws the grid background.
        /// </summary>
        /// <param name="graphics"></param>
        public void DrawGridBackground(Graphics graphics)
        {
            // Nothing is drawn until both the voltage axis and the grid rectangle have been set.
            if (m_gridCellHeight == 0 || m_gridRoundedRectangle == null)
                return;

            //default background
            graphics.Clear(m_backColor);

            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            //border and grid lines
            Pen borderPen = new Pen(m_gridLinesColor, 1);
            Pen gridBrush = new Pen(m_gridBackColor);
            gridBrush.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
            m_gridRoundedRectangle.Draw(graphics, new SolidBrush(m_gridBackColor), borderPen);

            // The clip keeps the grid lines inside the rounded corners. ResetClip at the end
            // undoes it for later drawing.
            graphics.IntersectClip(new System.Drawing.Region(m_gridRoundedRectangle.GraphicsPath));
            gridBrush.Dispose();

            //horizontal lines
            //bottom down
            double vertPos = m_gridCellHeight + m_gridRectangle.Top;
            // This draws cellCount - 1 interior lines, so the rounded border supplies the top and
            // bottom edges.
            for (int i = 0; i < m_yAxisCellsCount - 1; i++, vertPos += m_gridCellHeight)
            {
                // Coordinates are truncated to whole pixels so the 1-pixel lines stay crisp under
                // anti-aliasing.
                graphics.DrawLine(borderPen, m_gridRectangle.Left, (float)((int)vertPos), m_gridRectangle.Right, (float)((int)vertPos));
            }

            Pen middleLinePen = new Pen(m_middleLineColor, 1);
            // The centre line sits at half the cell count. With an odd count it falls mid-cell,
            // between two grid lines.
            double middlePos = m_gridRectangle.Top + m_gridCellHeight * ((double)m_yAxisCellsCount / 2.0f);
            graphics.DrawLine(middleLinePen, m_gridRectangle.Left, (float)((int)middlePos), m_gridRectangle.Right, (float)((int)middlePos));
            middleLinePen.Dispose();
            
            //vertical lines
            double horizPos = m_gridCellHeight + m_gridRectangle.Left;
            // The vertical spacing equals the cell height, so the column count follows from the
            // width and is not stored.
            for (int i = 0; i < m_gridRectangle.Width / m_gridCellHeight - 1; i++, horizPos += m_gridCellHeight)
            {
                graphics.DrawLine(borderPen, (int)horizPos, (int)m_gridRectangle.Top, (int)horizPos, (int)m_gridRectangle.Bottom);
            }
            borderPen.Dispose();

            //reset clip region
            graphics.ResetClip();
        }

        /// <summary>
        /// Renders an image of the oscillogram data.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Image RenderImage(byte[] data)
        {
            string voltageValue = "500 mV/Div";
            string timeValue = "500 ns/Div";

            Image image = new Bitmap(530, 300);

            //create renderer for time axis 
            OscilloscopeImageRenderer yRenderer = new OscilloscopeImageRenderer();
            yRenderer.BackColor = Color.WhiteSmoke;
            yRenderer.GridBackColor = Color.White;
            yRenderer.GridLinesColor = Color.Gray;
            yRenderer.MiddleLineColor = Color.Black;
            // A 20-pixel margin is left on the left and bottom for the rotated voltage label and
            // the time label.
            yRenderer.GridRectangle = new RectangleF(20, 0, image.Width - 20 - 1, image.Height - 20 - 1);
            yRenderer.TimeAxisDataRange = new DataRange(0, 12.5f, false);
            yRenderer.TimeAxisZoomValues = new float[] { 500 };
            // This is set after GridRectangle so the cell height is computed from a non-empty
            // rectangle: 7000 / 500 gives 14 rows.
            yRenderer.VoltageAxisDataRange = new DataRange(-3.5f, 3.5f, false);
            yRenderer.VoltageAxisZoomValue = 500;

            Graphics graphics = Graphics.FromImage(image);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            //draw grid on y-axis
            yRenderer.DrawGridBackground(graphics);

            //render grid and other features
            graphics.ResetClip();

            StringFormat stringformat = new StringFormat();
            stringformat.Alignment = StringAlignment.Far;
            stringformat.LineAlignment = StringAlignment.Center;
            graphics.DrawString(timeValue, Control.DefaultFont, Brushes.Black, new Rectangle(0, image.Height - 20, image.Width - 20, 20), stringformat);

            //wave form 
            System.Drawing.Drawing2D.GraphicsPath path = yRenderer.CreateWavePath(TransformOsziDataForDisplay(data));

            System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix();
            matrix.Translate(20, 0);
            if (path != null)
                path.Transform(matrix);

            Pen pen = new Pen(Color.Black, 2f);
            pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;

            if (path != null)
                graphics.DrawPath(pen, path);
            pen.Dispose();

            // Rotating by 270 degrees about the bottom-left corner runs the label text upward
            // along the left margin.
            graphics.TranslateTransform(0, image.Height);
            graphics.RotateTransform(270);
            graphics.DrawString(voltageValue, Control.DefaultFont, Brushes.Black, new Rectangle(0, 0, image.Height - 20, 20), stringformat);

            graphics.Dispose();

            return image;
        }

        /// <summary>
        /// Transforms a oszi data array [0 .. 255] to count values array [-3000 .. +3000]
        /// </summary>
        /// <param name="osziData">Oszi data array</param>
        /// <returns>The transformed count values array</returns>
        public static Int16[] TransformOsziDataForDisplay(byte[] osziData)
        {
            Int16[] countValues = new Int16[osziData.Length];
            for (int i = 0; i < osziData.Length; i++)
            {
                // Integer arithmetic, with the multiply done before the divide so precision is
                // kept. Example: 0 maps to -3000, 128 maps to 768000/255 - 3000 = 11, and 255 maps
                // to +3000.
                countValues[i] = (Int16)((OscilloscopeImageRenderer.INTERVAL_LENGTH * osziData[i]) / OscilloscopeImageRenderer.BYTE_VALUES_RANGE + OscilloscopeImageRenderer.FIRST_INTERVAL_VALUE);
            }
            return countValues;
        }

        // take int16 samples and map to display range
        // standard sample scale: int16 min/max
        // currently 0x8000 is assumed to be zero

        /// <summary>
        /// Transforms a int16 data array [-32768 .. +32767] to count values array [-3000 .. +3000]
        /// </summary>
        /// <param name="osziData">Oszi data array</param>
        /// <returns>The transformed count values array</returns>
        public static Int16[] TransformOsziDataForDisplay(Int16[] osziData)
        {
            // zero-line offset: for now standard sample scale is hardcoded
            const int zero = 0x8000; // zero-offset for samples - w.r.t. sample zero-line, not 'real' zero

            Int16[] countValues = new Int16[osziData.Length];
            for (int i = 0; i < osziData.Length; i++)
            {
                // Adding 0x8000 shifts the signed range -32768..32767 to 0..65535 before scaling.
                // Example: -32768 maps to -3000, 0 maps to 32768*6000/65535 - 3000 = 0, and 32767
                // maps to +3000.
                countValues[i] = (Int16)(((osziData[i] + zero) * OscilloscopeImageRenderer.INTERVAL_LENGTH) / OscilloscopeImageRenderer.SHORT_VALUES_RANGE + OscilloscopeImageRenderer.FIRST_INTERVAL_VALUE);
            }
            return countValues;
        }
    }
}
