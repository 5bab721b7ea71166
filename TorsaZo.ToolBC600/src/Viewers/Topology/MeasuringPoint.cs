/*
 * Draws a measuring point on the topology view as a short vertical bar standing on a numbered
 * circle, in either a plain or a highlighted style. Changing Location rebuilds the bar, the circle
 * and the Region in screen coordinates, and both draw methods paint from those cached rectangles.
 * Location must therefore move away from its default (0,0) at least once before drawing produces a
 * shape. The number and the tooltip both read the assigned MeasuringPointInformation, which must
 * be set first.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using TorsaZo.Core.Recorder;

namespace TorsaZo.ToolBC600.Viewers.Topology
{
    public class MeasuringPoint : GraphicElement
    {
        private static readonly Color BORDER_COLOR_SELECTED = Color.Black;
        private static readonly Color BORDER_COLOR = Color.Black;
        private static readonly Color BACK_COLOR_SELECTED = SystemColors.Highlight;
        private static readonly Color BACK_COLOR = SystemColors.ControlLight;
        private static readonly Color FORE_COLOR_SELECTED = SystemColors.HighlightText;
        private static readonly Color FORE_COLOR = SystemColors.ControlText;

        /// <summary>
        /// Supplies the number drawn in the circle and the tooltip designation; Draw, DrawFocused
        /// and ToolTipText dereference it without a null check.
        /// </summary>
        MeasuringPointInformation m_measuringPointInformation;
        GraphicsPath m_graphicsPath;
        StringFormat m_stringFormat;
        Rectangle m_textRectangle;
        Rectangle m_verticalBar;
        Rectangle m_ellipse;


        /// <summary>
        /// Default constructor.
        /// </summary>
        public MeasuringPoint()
        {
            m_graphicsPath = new GraphicsPath();
            // Goes through the Size setter, so SizeChanged fires with 22 x 35; unlike a Location
            // change, this builds no geometry.
            Size = new System.Drawing.Size(TopologyContants.MEASUREMENT_BULLET_WIDTH, TopologyContants.MEASUREMENT_HEIGHT);

            // Centered, single-line format used to place the number in the middle of the circle.
            m_stringFormat = new StringFormat();
            m_stringFormat.Alignment = StringAlignment.Center;
            m_stringFormat.LineAlignment = StringAlignment.Center;
            m_stringFormat.FormatFlags = StringFormatFlags.NoWrap;
        }

        /// <summary>
        /// Get/set the measuring point information.
        /// </summary>
        public MeasuringPointInformation MeasuringPointInformation
        {
            get
            {
                return m_measuringPointInformation;
            }
            set
            {
                // Null is ignored, so once the information is set it cannot be cleared.
                if(value != null)
                {
                    m_measuringPointInformation = value;
                }
            }
        }

        /// <summary>
        /// Get tooltip text.
        /// </summary>
        public override string ToolTipText
        {
            get
            {
                // Only the getter is overridden; a value stored through the inherited setter is
                // kept in m_toolTip but never returned here.
                return m_measuringPointInformation.Designation;
            }
        }

        #region Events

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);

            // A fresh path each time keeps no shapes from the previous position; Winding makes the
            // overlapping bar and circle fill as one union.
            m_graphicsPath = new GraphicsPath();
            m_graphicsPath.FillMode = FillMode.Winding;

            // With the constants, the bar sits at (Left+10, Top), 2 wide and 35-22+1 = 14 tall,
            // and the circle at (Left, Top+13), 22 x 22. The bar therefore reaches one pixel into
            // the circle and leaves no gap.
            m_verticalBar = new Rectangle(Left + 10, Top, TopologyContants.MEASUREMENT_LINE_WIDTH, TopologyContants.MEASUREMENT_HEIGHT - TopologyContants.MEASUREMENT_BULLET_WIDTH + 1);
            m_ellipse = new Rectangle(Left, Top + TopologyContants.MEASUREMENT_HEIGHT - TopologyContants.MEASUREMENT_BULLET_WIDTH, TopologyContants.MEASUREMENT_BULLET_WIDTH, TopologyContants.MEASUREMENT_BULLET_WIDTH);

            m_graphicsPath.AddRectangle(m_verticalBar);
            m_graphicsPath.AddEllipse(m_ellipse);

            Region = new Region(m_graphicsPath);

            // Shrunk only after the Region is built, so the hit area keeps the full 22 x 22
            // circle. The drawn circle is (Left+1, Top+14) at 20 x 20, which keeps its outline
            // inside the region.
            m_ellipse.Inflate(-1, -1);
            m_textRectangle = new Rectangle(m_ellipse.Left + 1, m_ellipse.Top, m_ellipse.Width, m_ellipse.Height); 
        }

        #endregion

        #region Methods

        /// <summary>
        /// Draw the object.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        public override void Draw(Graphics graphics)
        {
            if (!Visible) return;

            // Paints Image when one has been assigned; the constructor sets none.
            base.Draw(graphics);

            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // The bar is filled first, so the circle's fill then covers the pixel row where the
            // two overlap.
            graphics.FillRectangle(new SolidBrush(BORDER_COLOR), m_verticalBar);
            graphics.FillEllipse(new SolidBrush(BACK_COLOR), m_ellipse);
            graphics.DrawEllipse(new Pen(BORDER_COLOR), m_ellipse); 

            Font font = new Font("Arial", 6.5f);
            graphics.DrawString(m_measuringPointInformation.Number.ToString(), font, new SolidBrush(FORE_COLOR), m_ellipse, m_stringFormat);
        }

        /// <summary>
        /// Draw the object with focus.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        public override void DrawFocused(Graphics graphics)
        {
            if (!Visible) return;

            base.Draw(graphics);

            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Both styles use black for the border; only the circle fill and the number color
            // switch to the highlight colors.
            graphics.FillRectangle(new SolidBrush(BORDER_COLOR_SELECTED), m_verticalBar);
            graphics.FillEllipse(new SolidBrush(BACK_COLOR_SELECTED), m_ellipse);
            graphics.DrawEllipse(new Pen(BORDER_COLOR_SELECTED), m_ellipse);

            Font font = new Font("Arial", 6.5f);
            graphics.DrawString(m_measuringPointInformation.Number.ToString(), font, new SolidBrush(FORE_COLOR_SELECTED), m_ellipse, m_stringFormat);
        }

        #endregion
    }
}
