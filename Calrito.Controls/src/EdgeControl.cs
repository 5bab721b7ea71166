/*
 * Draws a signal edge inside a black rounded grid of 16 columns and 10 rows, with 10% and 90%
 * limit lines, labels in a text column to the right, and a fixed scroll bar below whose bar spans
 * the same columns as the edge. The grid's geometry is the control size minus the measured width
 * of the "16/16" label. That width can only be measured once a window handle exists, so OnResize
 * and DrawBackground both compute the geometry lazily. Each setter stores its field and then
 * refreshes what depends on it: the bar's width and position, the bar's color, and a repaint
 * through Invalidate. The edge and the bar are colored by the same rule, which uses
 * IsCriticalValueSet and compares Steepness with CriticalEdgeSteepness.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;



namespace Calrito.Controls
{
    public class EdgeControl : Control
    {
        private const int HEIGHT = 132;
        private const int WIDTH = 166;
        /// <summary>
        /// Passed doubled to RoundedRectangle when the grid outline is built.
        /// </summary>
        private const int RADIUS = 2;
        private const int MARGIN = 6;
        private const int MINIMUM_HEIGHT = 80;
        private const int MINIMUM_WIDTH = 88;
        /// <summary>
        /// Vertical inset of the signal's high and low levels from the top and bottom of the grid,
        /// also used as the gap below the scroll bar.
        /// </summary>
        private const int EXTRA_SPACE_HEIGHT = 5;
        private const int ROWS_NUMBER = 10;
        /// <summary>
        /// Steepness is measured in grid columns, so this is both the largest drawable steepness
        /// and the denominator shown as "n/16".
        /// </summary>
        private const int COLUMNS_NUMBER = 16;
        /// <summary>
        /// Used only as label text; the 10% line is placed by the 0.9 fraction in DrawBackground
        /// because y grows downward.
        /// </summary>
        private const int MINIMUM_LIMIT = 10;
        private const int MAXIMUM_LIMIT = 90;
        private static Color GRID_LINES_COLOR = Color.Gray;
        private static Color GRID_BACKGROUND_COLOR = Color.Black;
        private static Brush GRID_BACKGROUND_BRUSH = Brushes.Black;
        private static int SIGNAL_PEN_WIDTH = 3;
        private const int GRID_SCROLLBAR_DISTANCE = 5;
        /// <summary>
        /// Stays empty until a handle exists and the label width has been measured; it is
        /// recomputed on every resize after that.
        /// </summary>
        private RectangleF m_gridRectangle;
        /// <summary>
        /// A width of zero means "not measured yet" and triggers measurement in OnResize and
        /// DrawBackground.
        /// </summary>
        private SizeF m_stringSize;
        private bool m_isRaisingEdge = true;
        private byte m_steepness = 1;
        private byte m_criticalEdgeSteepness = 6;
        private Color m_normalSteepnessColor = Color.LimeGreen;
        private Color m_criticalSteepnessColor = Color.Red;
        private Color m_limitLineColor = Color.Yellow;
        private Color m_borderColor = Color.Black;
        private bool m_isCriticalValueSet = true;
        private bool m_isBorderVisible = false;


        private System.ComponentModel.IContainer components = null;

        private HorizontalScrollBarControl fixedScrollBarControl;

        public EdgeControl()
        {
            InitializeComponent();

            // These flags give double-buffered painting and a full repaint on every resize, which
            // is needed because the grid geometry depends on the whole client size.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            Height = HEIGHT;
            Width = WIDTH;

            MinimumSize = new System.Drawing.Size(MINIMUM_WIDTH, MINIMUM_HEIGHT);

            // This overrides the IsScrollFixed = false set in InitializeComponent, so the bar only
            // shows the steepness.
            fixedScrollBarControl.IsScrollFixed = true;
            fixedScrollBarControl.ScrollColor = NormalSteepnessColor;
            fixedScrollBarControl.BackColor = this.BackColor;
            fixedScrollBarControl.SizeChanged += fixedScrollBarControl_SizeChanged;
            // Sizes the bar for the default steepness; this does nothing until the scroll bar has
            // a positive width.
            UpdateScrollControl();
        }

        [Browsable(true), Description("Specifies whether the signal edge is raising or falling.")]
        public bool IsRaisingEdge
        {
            get
            {
                return m_isRaisingEdge;
            }
            set
            {
                m_isRaisingEdge = value;
                Invalidate();
            }
        }

        [Browsable(true), Description("Specifies the signal edge steepness.")]
        public byte Steepness
        {
            get
            {
                return m_steepness;
            }
            // No range check here: values above 16 skip the edge, show "---" and give a bar wider
            // than the track, whose position is then left unchanged.
            set
            {
                m_steepness = value;
                UpdateScrollControl();
                SetCursorColor();
                Invalidate();
            }
        }

        [Browsable(true), Description("Specifies the critical edge steepness.")]
        public byte CriticalEdgeSteepness
        {
            get
            {
                return m_criticalEdgeSteepness;
            }
            set
            {
                // Steepness can reach 16 (a full-width edge), so the critical threshold is limited
                // to the same range.
                if (value > COLUMNS_NUMBER)
                {
                    throw new ApplicationException("The critical steepness can't be greater than 16");
                }
                m_criticalEdgeSteepness = value;
                UpdateScrollControl();
                SetCursorColor();
                Invalidate();
            }
        }

        [Browsable(true), Description("The color to draw the falling or the raising edge of any signal \r\n        if its steepness is normal.")]
        public Color NormalSteepnessColor
        {
            get
            {
                return m_normalSteepnessColor;
            }
            set
            {
                m_normalSteepnessColor = value;
                Invalidate();
                SetCursorColor();
            }
        }

        [Browsable(true), Description("The color to draw the falling or the raising edge of any signal \r\n        if its steepness is critical.")]
        public Color CriticalSteepnessColor
        {
            get
            {
                return m_criticalSteepnessColor;
            }
            set
            {
                m_criticalSteepnessColor = value;
                Invalidate();
                SetCursorColor();
            }
        }

        [Browsable(true), Description("The color to draw the 10% and 90% lines.")]
        public Color LimitLineColor
        {
            get
            {
                return m_limitLineColor;
            }
            set
            {
                m_limitLineColor = value;
                Invalidate();
            }
        }

        [Browsable(true), Description("The color of the control's border.")]
        public Color BorderColor
        {
            get
            {
                return m_borderColor;
            }
            set
            {
                m_borderColor = value;
                Invalidate();
            }
        }

        [Browsable(true), Description("Specifies whether the control's border is visible or not.")]
        public bool IsBorderVisible
        {
            get
            {
                return m_isBorderVisible;
            }
            set
            {
                m_isBorderVisible = value;
                Invalidate();
            }
        }

        [Browsable(true), Description("Specifies whether the control will take into consideration the critical value when the steepness is displayed.")]
        public bool IsCriticalValueSet
        {
            get
            {
                return m_isCriticalValueSet;
            }
            set
            {
                m_isCriticalValueSet = value;
                SetCursorColor();
                Invalidate();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The bar sits MARGIN from the left and EXTRA_SPACE_HEIGHT + MARGIN above the bottom;
            // with the default height of 132 that puts its top at y = 121.
            fixedScrollBarControl.Location = new Point(MARGIN, Height - EXTRA_SPACE_HEIGHT - MARGIN);
            if (m_stringSize.Width == 0)
            {
                // Before the handle exists the label can't be measured, so the grid is left as it
                // is and DrawBackground builds it on the first paint.
                if (!CalculateStringWidth())
                    return;
            }

            // The grid fills what is left after margins, the label column, the scroll bar and the
            // gap; at 166x132 with a 7-pixel bar, its height is 132 - 5 - 7 - 12 = 108.
            m_gridRectangle = new RectangleF(MARGIN, MARGIN, Width - (int)m_stringSize.Width - 2 * MARGIN, Height - EXTRA_SPACE_HEIGHT - fixedScrollBarControl.Height - 2 * MARGIN);
            // Changing the width raises SizeChanged on the bar, which runs UpdateScrollControl so
            // the bar is re-centered for the new width.
            fixedScrollBarControl.Width = (int)m_gridRectangle.Width;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            DrawBackground(pe.Graphics);
            // The border is painted last and after DrawBackground has reset the clip, so it covers
            // the control's outer edge.
            DrawBorderLine(pe.Graphics);
        }

        private void DrawEdgeSteepness(Graphics graphics)
        {
            // Steepness above 16 doesn't fit the grid, so no edge is drawn.
            if (Steepness > COLUMNS_NUMBER)
                return;
            Pen pen = null;
            // The same rule as SetCursorColor, so the edge and the bar under it always share a
            // color.
            if (!IsCriticalValueSet)
            {
                pen = new Pen(NormalSteepnessColor, SIGNAL_PEN_WIDTH);
            }
            else
                if (Steepness >= CriticalEdgeSteepness)
                {
                    pen = new Pen(CriticalSteepnessColor, SIGNAL_PEN_WIDTH);
                }
                else
                {
                    pen = new Pen(NormalSteepnessColor, SIGNAL_PEN_WIDTH);
                }
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            pen.LineJoin = LineJoin.Round;

            // Column width is truncated to whole pixels, the same way DrawBackground spaces the
            // vertical grid lines.
            int squareSize = (int)(m_gridRectangle.Width / COLUMNS_NUMBER);
            // Horizontal offset that centers the sloped part; with a grid width of 130 the columns
            // are 8 wide, and steepness 6 gives (130 - 48) / 2 = 41.
            float topSpace = (m_gridRectangle.Width - Steepness * squareSize) / 2;

            // These four values are passed to DrawLine as x1, y1, x2, y2 in that order.
            float signalBeginningX = 0;
            float signalMiddleBeginningX = 0;
            float signalEndingY = 0;
            float signalEndingX = 0;

            // The first segment is the level before the edge: low, near the grid bottom, for a
            // raising edge, and high at MARGIN + EXTRA_SPACE_HEIGHT for a falling one.
            if (IsRaisingEdge)
            {
                signalBeginningX = MARGIN;
                signalMiddleBeginningX = m_gridRectangle.Height - EXTRA_SPACE_HEIGHT + MARGIN;
                signalEndingY = topSpace + MARGIN;
                signalEndingX = m_gridRectangle.Height - EXTRA_SPACE_HEIGHT + MARGIN;
            }
            else
            {
                signalBeginningX = MARGIN;
                signalMiddleBeginningX = MARGIN + EXTRA_SPACE_HEIGHT;
                signalEndingY = topSpace + MARGIN;
                signalEndingX = MARGIN + EXTRA_SPACE_HEIGHT;
            }

            // With the example above, this runs from x = 6 to x = 47.
            graphics.DrawLine(pen, signalBeginningX, signalMiddleBeginningX, signalEndingY, signalEndingX);

            // The sloped segment spans Steepness columns; at steepness 0 both ends share one x,
            // giving a vertical edge in the center.
            if (IsRaisingEdge)
            {
                signalBeginningX = topSpace + MARGIN;
                signalMiddleBeginningX = m_gridRectangle.Height - EXTRA_SPACE_HEIGHT + MARGIN;
                signalEndingY = topSpace + Steepness * squareSize + MARGIN;
                signalEndingX = MARGIN + EXTRA_SPACE_HEIGHT;
            }
            else
            {
                signalBeginningX = topSpace + MARGIN;
                signalMiddleBeginningX = MARGIN + EXTRA_SPACE_HEIGHT;
                signalEndingY = topSpace + Steepness * squareSize + MARGIN;
                signalEndingX = m_gridRectangle.Height - EXTRA_SPACE_HEIGHT + MARGIN;
            }

            graphics.DrawLine(pen, signalBeginningX, signalMiddleBeginningX, signalEndingY, signalEndingX);

            // The last segment holds the new level out to the grid's right edge.
            if (IsRaisingEdge)
            {
                signalBeginningX = topSpace + Steepness * squareSize + MARGIN;
                signalMiddleBeginningX = MARGIN + EXTRA_SPACE_HEIGHT;
                signalEndingY = m_gridRectangle.Width + MARGIN;
                signalEndingX = MARGIN + EXTRA_SPACE_HEIGHT;
            }
            else
            {
                signalBeginningX = topSpace + Steepness * squareSize + MARGIN;
                signalMiddleBeginningX = m_gridRectangle.Height - EXTRA_SPACE_HEIGHT + MARGIN;
                signalEndingY = m_gridRectangle.Width + MARGIN;
                signalEndingX = m_gridRectangle.Height - EXTRA_SPACE_HEIGHT + MARGIN;
            }

            graphics.DrawLine(pen, signalBeginningX, signalMiddleBeginningX, signalEndingY, signalEndingX);
        }

        private void DrawBackground(Graphics graphics)
        {

            // Covers the case where OnResize ran before the handle existed and so never built the
            // grid.
            if (m_stringSize.Width == 0)
            {
                if (!CalculateStringWidth())
                    return;
                m_gridRectangle = new RectangleF(MARGIN, MARGIN, Width - (int)m_stringSize.Width - 2 * MARGIN, Height - EXTRA_SPACE_HEIGHT - fixedScrollBarControl.Height - 2 * MARGIN);
                fixedScrollBarControl.Width = (int)m_gridRectangle.Width;
            }
            graphics.Clear(this.BackColor);

            RoundedRectangle rectangle = new RoundedRectangle(m_gridRectangle, 2 * RADIUS);
            Pen linePenColor = new Pen(GRID_BACKGROUND_COLOR);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            rectangle.Draw(graphics, GRID_BACKGROUND_BRUSH, linePenColor);
            // Clipping to the rounded outline keeps grid lines and the signal inside the rounded
            // corners; the clip is removed before the limit lines and labels are drawn.
            graphics.IntersectClip(new Region(rectangle.GraphicsPath));
            linePenColor.Dispose();
            rectangle.Dispose();

            Pen gridPenColor = new Pen(GRID_LINES_COLOR);

            int squareSize = (int)m_gridRectangle.Width / COLUMNS_NUMBER;
            // Pixels left over after 16 whole columns are split evenly on both sides: width 130
            // with 8-pixel columns leaves 2, so the first line is at 1 + 6 = 7.
            int remainingHorizontalSpace = ((int)m_gridRectangle.Width) - (COLUMNS_NUMBER * squareSize);

            float horizontalLine = (remainingHorizontalSpace / 2f) + MARGIN;
            if (horizontalLine != 0)
            {
                graphics.DrawLine(gridPenColor, new Point((int)horizontalLine, MARGIN), new Point((int)horizontalLine, (int)m_gridRectangle.Height + MARGIN));
            }

            horizontalLine += squareSize;

            for (; horizontalLine < m_gridRectangle.Width + MARGIN; horizontalLine += squareSize)
            {
                graphics.DrawLine(gridPenColor, new Point((int)horizontalLine, MARGIN), new Point((int)horizontalLine, (int)m_gridRectangle.Height + MARGIN));
            }

            // Rows span the band between the signal's high and low levels; with a grid height of
            // 108, rows are 9.8 apart and lines run from y = 11 to y = 109, matching both signal
            // levels.
            float verticalSquareSize = (m_gridRectangle.Height - 2 * EXTRA_SPACE_HEIGHT) / ROWS_NUMBER;
            for (float verticalLine = MARGIN + EXTRA_SPACE_HEIGHT; verticalLine < m_gridRectangle.Height + MARGIN; verticalLine += verticalSquareSize)
            {
                graphics.DrawLine(gridPenColor, new Point(MARGIN, (int)verticalLine), new Point((int)m_gridRectangle.Width + MARGIN, (int)verticalLine));
            }
            gridPenColor.Dispose();

            // Offset within the grid of the 10% level, near the bottom; with height 108 it is 5 +
            // 0.9 * 98 = 93.2, drawn at y = 99.
            float linePositioning = EXTRA_SPACE_HEIGHT + 0.9f * (m_gridRectangle.Height - 2 * EXTRA_SPACE_HEIGHT);
            Pen limitLinePen = new Pen(LimitLineColor);

            // The edge is drawn while the clip is still active, so the limit lines drawn
            // afterwards lie on top of it.
            DrawEdgeSteepness(graphics);

            graphics.ResetClip();

            graphics.DrawLine(limitLinePen, MARGIN, (int)linePositioning + MARGIN, m_gridRectangle.Width + MARGIN, (int)linePositioning + MARGIN);

            // The label starts one pixel right of the grid and is raised by half the measured text
            // height so that it is centered on its line.
            graphics.DrawString(String.Format("{0}%", MINIMUM_LIMIT.ToString()), Font, Brushes.Black, new PointF(m_gridRectangle.Width + 1 + MARGIN, MARGIN + linePositioning - m_stringSize.Height / 2));

            linePositioning = EXTRA_SPACE_HEIGHT + 0.1f * (m_gridRectangle.Height - 2 * EXTRA_SPACE_HEIGHT);

            graphics.DrawLine(limitLinePen, MARGIN, (int)linePositioning + MARGIN, m_gridRectangle.Width + MARGIN, (int)linePositioning + MARGIN);

            graphics.DrawString(String.Format("{0}%", MAXIMUM_LIMIT.ToString()), Font, Brushes.Black, new PointF(m_gridRectangle.Width + 1 + MARGIN, MARGIN + linePositioning - m_stringSize.Height / 2));

            // Placed at the bottom of the label column, level with the scroll bar.
            graphics.DrawString(String.Format("{0}/16", Steepness <= COLUMNS_NUMBER ? Steepness.ToString() : "---"), Font, Brushes.Black, new PointF(m_gridRectangle.Width + 1 + MARGIN, (this.Height - 3 - m_stringSize.Height) + 1));


            limitLinePen.Dispose();

        }

        private void UpdateScrollControl()
        {
            // A steepness of zero hides the bar, since it would have no width.
            if (Steepness == 0)
            {
                fixedScrollBarControl.IsScrollVisible = false;
            }
            else
            {
                fixedScrollBarControl.IsScrollVisible = true;
                // The width is zero or unset before the first layout, so sizing is postponed until
                // SizeChanged calls this method again.
                if (fixedScrollBarControl.Width > 0)
                {
                    if (Steepness == EdgeControl.COLUMNS_NUMBER)
                    {
                        // Full width is assigned directly because Width / 16 * 16 would lose the
                        // truncated remainder.
                        fixedScrollBarControl.ScrollWidth = fixedScrollBarControl.Width;
                    }
                    else
                    {
                        // Integer division first, like the grid columns: a width of 130 gives 8
                        // per column, so steepness 6 gives 48.
                        fixedScrollBarControl.ScrollWidth = fixedScrollBarControl.Width / EdgeControl.COLUMNS_NUMBER * Steepness;
                    }
                    // Centers the bar under the edge; with the numbers above the position is (130
                    // - 48) / 2 = 41, which equals the edge's topSpace.
                    float fixedScrollBarPosition = (fixedScrollBarControl.Width - fixedScrollBarControl.ScrollWidth) / 2;
                    // The position is only set when the bar fits within the width.
                    if (fixedScrollBarPosition >= 0)
                    {
                        fixedScrollBarControl.ScrollPosition = (int)fixedScrollBarPosition;
                    }
                }
            }
        }

        /// <summary>
        /// Measures "16/16" because it is the widest steepness label, so the reserved column fits
        /// every label; returns false while no handle exists, leaving the size at zero so callers
        /// try again later.
        /// </summary>
        private bool CalculateStringWidth()
        {
            if (IsHandleCreated)
            {
                Graphics graphics = Graphics.FromHwnd(Handle);
                m_stringSize = graphics.MeasureString("16/16", Font);
                graphics.Dispose();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the same rule as the pen choice in DrawEdgeSteepness.
        /// </summary>
        private void SetCursorColor()
        {
            if (!IsCriticalValueSet)
            {
                fixedScrollBarControl.ScrollColor = NormalSteepnessColor;
            }
            else
                if (Steepness >= CriticalEdgeSteepness)
                {
                    fixedScrollBarControl.ScrollColor = CriticalSteepnessColor;
                }
                else
                {
                    fixedScrollBarControl.ScrollColor = NormalSteepnessColor;
                }
        }

        private void DrawBorderLine(Graphics graphics)
        {
            // The rectangle is inset by one pixel on the right and bottom so that its lines stay
            // inside the client area.
            if (IsBorderVisible)
            {
                using (Pen pen = new Pen(BorderColor, 1))
                {
                    graphics.DrawRectangle(pen, new Rectangle(0, 0, Width - 1, Height - 1));
                }
            }
        }

        /// <summary>
        /// Keeps the bar width and position in step whenever the track is resized, for example by
        /// OnResize.
        /// </summary>
        void fixedScrollBarControl_SizeChanged(object sender, EventArgs e)
        {
            UpdateScrollControl();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child scroll bar with starting values; the constructor then replaces
        /// IsScrollFixed, ScrollColor and BackColor, and OnResize replaces Location and Width.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EdgeControl));
            this.fixedScrollBarControl = new HorizontalScrollBarControl();
            this.SuspendLayout();
            // 
            // scrollbar
            // 
            this.fixedScrollBarControl.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.fixedScrollBarControl.IsScrollFixed = false;
            this.fixedScrollBarControl.IsScrollVisible = true;
            this.fixedScrollBarControl.Location = new System.Drawing.Point(0, 105);
            this.fixedScrollBarControl.MinimumSize = new System.Drawing.Size(50, 7);
            this.fixedScrollBarControl.Name = "fixedScrollBarControl";
            this.fixedScrollBarControl.ScrollColor = System.Drawing.Color.Green;
            this.fixedScrollBarControl.ScrollPosition = 0F;
            this.fixedScrollBarControl.ScrollRatio = 1D;
            this.fixedScrollBarControl.ScrollWidth = 70F;
            this.fixedScrollBarControl.Size = new System.Drawing.Size(130, 7);
            this.fixedScrollBarControl.TabIndex = 0;
            // 
            // EdgeControl
            this.Controls.Add(this.fixedScrollBarControl);
            this.ResumeLayout(false);

        }
    }
}
