/*
 * Draws the vertical axis of a trace chart in three styles: linear, signal-level logarithmic and
 * base-10. For the linear and log styles a caller first builds a tick strip bitmap with
 * CreateBitmap or CreateLogBitmap. It then passes the strip to Draw0yAxis or Draw0yLogAxis, which
 * stretch it beside the axis line and add text labels. DrawGridLines or DrawLogGridLines draw
 * matching dashed lines across the plot. ValueToPixelPA is the shared level-to-row mapping that
 * keeps log ticks, log labels and log grid lines on the same rows. The base-10 style draws its
 * ticks, labels and grid lines directly and finishes with Draw0yAxisArrow.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    /// <summary>
    /// Renders the Ruler aspect of the TraceViewer
    /// </summary>
    public class RulersRenderer
    {
        public const int ARROW_HEIGHT = 10;
        public const int ARROW_WIDTH = 3;

        /// <summary>
        /// Width of every label box. In unflipped mode the gradation strip is also placed this far,
        /// less one pixel, right of the axis rectangle's left edge, leaving the labels room before
        /// it.
        /// </summary>
        public const int RULER_TEXT_WIDTH = 40;
        public const int RULER_LINES_PER_SEGMENT = 10;
        /// <summary>
        /// Indent of the shorter ticks in the gradation strips: medium ticks start at x 5 and short
        /// ticks at x 10, while major ticks span the full 15-pixel strip width.
        /// </summary>
        public const int RULER_Y_UNIT = 5;
        public const int RULER_GRADATIONS_WIDTH = 15;
        public const int RULER_GRADATIONS_OFFSET = 2;
        public const int RULER_WIDTH = 60;

        // a value of Y that corresponds to 10^0 (from the bottom)
        public const float RULER_Y_POW_10_VAL_0_RATIO = 20.0F;

        public static readonly Pen DASHED_PEN;
        public static readonly Pen DASHED_PEN_POW10;
        /// <summary>
        /// Not readonly, and read on each Draw0yAxisPow10 call for the axis pen and label brush.
        /// DASHED_PEN_POW10 is built once from it in the static constructor, so changing this field
        /// later does not recolour the power-of-ten grid lines.
        /// </summary>
        public static Color COLOR_POW10 = Color.DarkBlue;

        /// <summary>
        /// Signal-level scale of the logarithmic ruler: ValueToPixelPA maps 100 to the bottom row
        /// and 2000 (100 times the ratio 20) to the top. Ticks, labels and grid rows come every 100
        /// below 1000 and every 1000 from 1000 through 2000.
        /// </summary>
        private const ushort SQ_MINSIGLEVEL_PA = 100;
        private const ushort SQ_SIGLEVELMINORTICK_PA = SQ_MINSIGLEVEL_PA;
        private const ushort SQ_MINORTICKDISPLABEL_PA = SQ_MINSIGLEVEL_PA * 2;
        private const double SQ_MAXSIGLEVEL_PA = 2000;
        private const ushort SQ_SIGLEVELTICKSWITCH_PA = 1000;
        private const ushort SQ_SIGLEVELMAJORTICK_PA = 1000;

        /// <summary>
        /// Runs after the static field initializers, so COLOR_POW10 already holds DarkBlue when
        /// DASHED_PEN_POW10 is created.
        /// </summary>
        static RulersRenderer()
        {
            DASHED_PEN = new Pen(Color.Gray);
            DASHED_PEN.DashStyle = DashStyle.Dot;
            DASHED_PEN_POW10 = new Pen(COLOR_POW10);
            DASHED_PEN_POW10.DashStyle = DashStyle.Dot;
        }

        /// <summary>
        /// Builds an unscaled tick strip whose layout depends on division. Above 1 it has
        /// rulerSegmentsCount × rulerLinesPerSegment ticks spaced division pixels apart; exactly 1
        /// gives 8 one-pixel rows per segment; below 1 gives 4. The extra final row holds the
        /// closing tick, and Draw0yAxis later stretches the strip to the axis height.
        /// </summary>
        public static Bitmap CreateBitmap(int rulerSegmentsCount, int division, Color color, int rulerLinesPerSegment)
        {
            Pen ticksPen = new Pen(color);
            Bitmap result;
            Graphics g;

            // music scale case 
            if (division > 1)
            {
                // Example: 2 segments, 10 lines and division 3 give a 61-pixel strip with ticks at
                // y 0, 3, …, 60. Full-width ticks fall at y 0, 30 and 60, and half-segment ticks
                // at y 15 and 45.
                result = new Bitmap(RULER_GRADATIONS_WIDTH, (rulerSegmentsCount * rulerLinesPerSegment * division) + 1);
                g = Graphics.FromImage(result);
                for (int i = 0; i <= (rulerSegmentsCount * rulerLinesPerSegment); i++)
                {
                    // Segment boundaries get full-width ticks and half segments get ticks from x
                    // 5; every other line starts at x 10.
                    if (i % rulerLinesPerSegment == 0)
                        g.DrawLine(ticksPen, 0, i * division, RULER_GRADATIONS_WIDTH, i * division);
                    else if (i % (rulerLinesPerSegment / 2) == 0)
                        g.DrawLine(ticksPen, RULER_Y_UNIT, i * division, RULER_GRADATIONS_WIDTH, i * division);
                    else
                        g.DrawLine(ticksPen, RULER_Y_UNIT * 2, i * division, RULER_GRADATIONS_WIDTH, i * division);
                }
                g.Dispose();
                return result;
            }
            else if (division == 1)
            {
                // Full tick every 8 rows, one from x 5 every 4 rows and one from x 10 every 2
                // rows; odd rows stay empty, so each segment shows quarter marks.
                int ticksCount = rulerSegmentsCount * 8;
                result = new Bitmap(RULER_GRADATIONS_WIDTH, ticksCount + 1);
                g = Graphics.FromImage(result);
                for (int i = 0; i <= ticksCount; i++)
                {
                    if (i % 8 == 0)
                        g.DrawLine(ticksPen, 0, i * division, RULER_GRADATIONS_WIDTH, i * division);
                    else if (i % 4 == 0)
                        g.DrawLine(ticksPen, RULER_Y_UNIT, i * division, RULER_GRADATIONS_WIDTH, i * division);
                    else if (i % 2 == 0)
                        g.DrawLine(ticksPen, RULER_Y_UNIT * 2, i * division, RULER_GRADATIONS_WIDTH, i * division);
                }
                g.Dispose();
                return result;
            }
            else // division < 1 case : normalized
            {
                // Four rows per segment: a full tick at each boundary, a tick from x 5 at the
                // midpoint, and the odd rows empty.
                int ticksCount = rulerSegmentsCount * 4;
                result = new Bitmap(RULER_GRADATIONS_WIDTH, ticksCount + 1);
                g = Graphics.FromImage(result);
                for (int i = 0; i <= ticksCount; i++)
                {
                    if (i % 4 == 0)
                        g.DrawLine(ticksPen, 0, i, RULER_GRADATIONS_WIDTH, i);
                    else if (i % 2 == 0)
                        g.DrawLine(ticksPen, RULER_Y_UNIT, i, RULER_GRADATIONS_WIDTH, i);
                }
                g.Dispose();
                return result;
            }

        }

        /// <summary>
        /// Converts the Pysical amplitude valuesto pixel.
        /// </summary>
        /// <param name="usSignalLevel">Signal level.</param>        
        /// <param name="height">Height.</param>       
        /// <returns></returns>
        public static int ValueToPixelPA(ushort usSignalLevel, int height)
        {
            double log10;
            double val = 0;
            // Level 0 skips the logarithm and keeps val at 0, so it lands on the bottom row, the
            // same as 100.
            if (usSignalLevel > 0)
            {
                // Ratio of the level to the minimum of 100; the logarithm turns negative for
                // levels under 100.
                log10 = Math.Log10(Convert.ToDouble(usSignalLevel) / SQ_MINSIGLEVEL_PA);

                // Dividing by log10(20) scales 100..2000 onto 0..1. Example: 1000 gives 1 / 1.301
                // ≈ 0.769, so with height 100 the row is 100 − 76 = 24; 200 gives 0.231 and row
                // 77.
                val = (log10 / Math.Log10(RULER_Y_POW_10_VAL_0_RATIO));
            }
            if (val > double.MaxValue || val < 0)
            {
                // Levels from 1 to 99 give a negative val and return -1 instead of a row.
                return -1;
            }
            // Rows count from the top, so larger levels give smaller y. Levels above 2000 give val
            // over 1 and a negative row.
            return height - (int)(val * height);
        }

        /// <summary>
        /// Unlike CreateBitmap, tick rows come from ValueToPixelPA for the given height, so they
        /// line up with Draw0yLogAxis labels and DrawLogGridLines when all use the same height.
        /// </summary>
        public static Bitmap CreateLogBitmap(int height, Color color)
        {
            Pen ticksPen = new Pen(color);
            Bitmap result;
            Graphics g;

            result = new Bitmap(RULER_GRADATIONS_WIDTH, height);
            g = Graphics.FromImage(result);

            ushort pa = 0;
            // Full-width ticks at 1000 and 2000. pa is a ushort; the last step to 3000 still fits.
            for (pa = SQ_SIGLEVELTICKSWITCH_PA; pa <= SQ_MAXSIGLEVEL_PA; pa += SQ_SIGLEVELTICKSWITCH_PA)
            {
                int valuePixel = ValueToPixelPA(pa, height);
                g.DrawLine(ticksPen, 0, valuePixel, RULER_GRADATIONS_WIDTH, valuePixel);
            }
            // Short ticks from x 5 at 100 through 900.
            for (pa = SQ_MINSIGLEVEL_PA; pa < SQ_SIGLEVELTICKSWITCH_PA; pa += SQ_SIGLEVELMINORTICK_PA)
            {
                int valuePixel = ValueToPixelPA(pa, height);
                g.DrawLine(ticksPen, RULER_Y_UNIT, valuePixel, RULER_GRADATIONS_WIDTH, valuePixel);
            }

            g.Dispose();
            return result;
        }

        /// <summary>
        /// Draws the linear axis: the prepared strip, the vertical line, a bottom stub, and labels
        /// running from MaxDisplayedValue at the top down to MinDisplayedValue at the bottom.
        /// </summary>
        public static void Draw0yAxis(Graphics graphics, Rectangle axisRectangle, Bitmap b, Color color, IDecorator decorator, bool isFlipped)
        {

            // Draw Ruler Toolstrip
            Rectangle drawRect = new Rectangle(axisRectangle.Left + RULER_TEXT_WIDTH - 1, axisRectangle.Top,
                b.Width, axisRectangle.Height + 1);
            // When flipped, the strip sits just right of the axis line at Left + ARROW_WIDTH plus
            // a gap. Otherwise it sits after the label column.
            if (isFlipped)
            {
                drawRect.Location = new Point(1 + axisRectangle.Left + ARROW_WIDTH + RULER_GRADATIONS_OFFSET, drawRect.Top);
            }

            // The destination is the axis height plus one, so DrawImage stretches the strip to
            // fill it, mapping its first row to Top and its last row to Bottom.
            graphics.DrawImage(b, drawRect,
                new Rectangle(0, 0, b.Width, b.Height), GraphicsUnit.Pixel);

            Pen pen = new Pen(color);
            Brush br = new SolidBrush(color);
            // The line starts ARROW_HEIGHT + RULER_GRADATIONS_OFFSET above Top, leaving room for
            // the arrowhead Draw0yAxisArrow draws from this same origin. Unflipped mode uses the
            // fixed x 56.
            Point origin = new Point(isFlipped ? axisRectangle.Left + ARROW_WIDTH : 56,
                axisRectangle.Top - RULER_GRADATIONS_OFFSET - ARROW_HEIGHT);
            graphics.DrawLine(pen, origin.X, origin.Y, origin.X, axisRectangle.Bottom);
            // An ARROW_WIDTH stub at the bottom points toward the strip: left when flipped, right
            // otherwise.
            if (isFlipped)
            {
                graphics.DrawLine(pen, origin.X, axisRectangle.Bottom, origin.X - ARROW_WIDTH, axisRectangle.Bottom);
            }
            else
            {
                graphics.DrawLine(pen, origin.X, axisRectangle.Bottom, origin.X + ARROW_WIDTH, axisRectangle.Bottom);
            }
            // When flipped, labels sit at the right edge and are left-aligned. Otherwise they sit
            // at the left edge and are right-aligned toward the axis.
            int x = isFlipped ? axisRectangle.Right - RULER_TEXT_WIDTH : axisRectangle.Left - 1;
            StringFormat sfmt = new StringFormat();
            sfmt.FormatFlags = StringFormatFlags.NoClip;
            sfmt.LineAlignment = StringAlignment.Center;
            sfmt.Alignment = isFlipped ? StringAlignment.Near : StringAlignment.Far;
            float s = decorator.MaxDisplayedValue;
            float y = axisRectangle.Top;
            // One label per segment boundary, each in a box 8 pixels high centred on its row.
            float d = (float)axisRectangle.Height / (float)decorator.RulerSegmentsCount;
            // Stops half a segment above Bottom so float drift cannot add an extra row; the bottom
            // label is written separately with MinDisplayedValue itself. Example: height 100 and 4
            // segments give d = 25, labels at y 0, 25, 50 and 75, then the minimum at 100.
            while (y < axisRectangle.Bottom - d / 2)
            {
                Rectangle rect = new Rectangle(x, (int)y - 4, RULER_TEXT_WIDTH, 8);
                graphics.DrawString(decorator.FormatRulerLabel(s), decorator.ImageRenderer.Font, br, rect, sfmt);
                // The fraction is the sign of Max − Min, so labels step down by UnitLength when
                // Max is larger and up when the axis is inverted.
                s -= decorator.UnitLength * (decorator.MaxDisplayedValue - decorator.MinDisplayedValue) / (float)Math.Abs((decorator.MaxDisplayedValue - decorator.MinDisplayedValue));
                y += d;
            }
            {
                Rectangle rect = new Rectangle(x, axisRectangle.Bottom - 4, RULER_TEXT_WIDTH, 8);
                graphics.DrawString(decorator.FormatRulerLabel(decorator.MinDisplayedValue), decorator.ImageRenderer.Font, br, rect, sfmt);
            }
        }

        /// <summary>
        /// Uses the same strip, line and stub layout as Draw0yAxis, but labels sit on the
        /// signal-level rows used by CreateLogBitmap and are shown in thousands through
        /// FloatFormatRulerLabel.
        /// </summary>
        public static void Draw0yLogAxis(Graphics graphics, Rectangle axisRectangle, Bitmap b, Color color, IDecorator decorator, bool isFlipped)
        {
            // Draw Ruler Toolstrip
            Rectangle drawRect = new Rectangle(axisRectangle.Left + RULER_TEXT_WIDTH - 1, axisRectangle.Top,
                b.Width, axisRectangle.Height + 1);
            if (isFlipped)
            {
                drawRect.Location = new Point(1 + axisRectangle.Left + ARROW_WIDTH + RULER_GRADATIONS_OFFSET, drawRect.Top);
            }
            graphics.DrawImage(b, drawRect,
                new Rectangle(0, 0, b.Width, b.Height), GraphicsUnit.Pixel);

            Pen pen = new Pen(color);
            Brush br = new SolidBrush(color);
            Point origin = new Point(isFlipped ? axisRectangle.Left + ARROW_WIDTH : 56,
                axisRectangle.Top - RULER_GRADATIONS_OFFSET - ARROW_HEIGHT);
            graphics.DrawLine(pen, origin.X, origin.Y, origin.X, axisRectangle.Bottom);
            if (isFlipped)
            {
                graphics.DrawLine(pen, origin.X, axisRectangle.Bottom, origin.X - ARROW_WIDTH, axisRectangle.Bottom);
            }
            else
            {
                graphics.DrawLine(pen, origin.X, axisRectangle.Bottom, origin.X + ARROW_WIDTH, axisRectangle.Bottom);
            }
            int x = isFlipped ? axisRectangle.Right - RULER_TEXT_WIDTH : axisRectangle.Left - 1;
            StringFormat sfmt = new StringFormat();
            sfmt.FormatFlags = StringFormatFlags.NoClip;//NoClip  class to prevent the text from being clipped at the border.           
            sfmt.LineAlignment = StringAlignment.Center;
            sfmt.Alignment = isFlipped ? StringAlignment.Near : StringAlignment.Far;

            float s = decorator.MaxDisplayedValue;
            int y = axisRectangle.Top;

            ushort pa = 0;
            int yPos = 0;

            // Labels 1 and 2 go at levels 1000 and 2000. ValueToPixelPA gives rows relative to the
            // rectangle, so Top is added.
            for (pa = SQ_SIGLEVELTICKSWITCH_PA; pa <= SQ_MAXSIGLEVEL_PA; pa += SQ_SIGLEVELTICKSWITCH_PA)
            {
                yPos = ValueToPixelPA(pa, axisRectangle.Height);
                s = Convert.ToSingle(pa / (float)SQ_SIGLEVELTICKSWITCH_PA);
                Rectangle rect = new Rectangle(x, yPos - 4 + y, RULER_TEXT_WIDTH, 8);
                graphics.DrawString(decorator.FloatFormatRulerLabel(s), decorator.ImageRenderer.Font, br, rect, sfmt);             
            }
            // Labels 0.1 through 0.9 for levels 100 through 900.
            for (pa = SQ_MINSIGLEVEL_PA; pa < SQ_SIGLEVELTICKSWITCH_PA; pa += 
                SQ_SIGLEVELMINORTICK_PA)
            {
                yPos = ValueToPixelPA(pa, axisRectangle.Height);
                s = Convert.ToSingle(pa / (float)SQ_SIGLEVELTICKSWITCH_PA);
                Rectangle rect = new Rectangle(x, yPos - 4 + y, RULER_TEXT_WIDTH, 8);
                graphics.DrawString(decorator.FloatFormatRulerLabel(s), decorator.ImageRenderer.Font, br, rect, sfmt);
            }

        }

        #region 10^x axis

        /// <summary>
        /// Draws the 0y axis pow 10.
        /// </summary>
        /// <param name="graphics">The drawing area</param>
        /// <param name="axisRectangle">The rectangle where the axis is drawn</param>
        /// <param name="decorator">The decorator that hosts the axis</param>
        /// <param name="isFlipped">Tells wether the axis is flipped or not</param>
        public static void Draw0yAxisPow10(Graphics graphics, Rectangle axisRectangle, IDecorator decorator, bool isFlipped)
        {
            // Smoothing off keeps the one-pixel ticks and grid lines crisp.
            graphics.SmoothingMode = SmoothingMode.None;
            Pen axisPen = new Pen(COLOR_POW10);
            Point axisOrigin = new Point(isFlipped ? axisRectangle.Left + ARROW_WIDTH : 56,
                axisRectangle.Top - RULER_GRADATIONS_OFFSET - ARROW_HEIGHT);
            // The upward axis
            graphics.DrawLine(axisPen, axisOrigin.X, axisOrigin.Y, axisOrigin.X, axisRectangle.Bottom);

            // Top value is 10^N for N segments, and each decade gets an equal share of the height.
            int magnitude = (int)Math.Pow(10, decorator.RulerSegmentsCount);
            // at first iteration, segment will be decremented
            int segment = decorator.RulerSegmentsCount;
            int valueText = magnitude;

            int x = isFlipped ? axisRectangle.Right - RULER_TEXT_WIDTH : axisRectangle.Left - 1;
            StringFormat stringFormat = new StringFormat();
            stringFormat.FormatFlags = StringFormatFlags.NoClip;
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = isFlipped ? StringAlignment.Near : StringAlignment.Far;
            float y, valueY = 0;
            // A bottom gap of height / 20 stays below the row of value 1 for the separate 0 label.
            // Rows follow y = Y + newReferenceY − log10(v) · segmentHeight, so 1 sits at the gap's
            // top and 10^N near Top.
            int rulerOrigin = (int)(axisRectangle.Height / RULER_Y_POW_10_VAL_0_RATIO);
            int newReferenceY = axisRectangle.Height - rulerOrigin;
            float segmentHeight = newReferenceY / decorator.RulerSegmentsCount;
            // Steps down through the decades. Example with N = 2: 100, 90, …, 20, 10, then 9, …,
            // 2, 1. At 100 and 10 the step drops to 10 and then 1, and at 1 it stays 1 because
            // segment stops at 0. The last subtraction reaches 0 and ends the loop.
            while (valueText > 0)
            {
                y = axisRectangle.Y + newReferenceY - (float)(Math.Log10(valueText) * segmentHeight);
                Rectangle rect = new Rectangle(x, (int)y - 4, RULER_TEXT_WIDTH, 8);

                // power of ten ?
                if (valueText == Math.Pow(10, segment))
                {
                    segment = (segment < 1 ? 0 : segment - 1);
                    // Draw the tick
                    graphics.DrawLine(axisPen, axisOrigin.X, y,
                        axisOrigin.X + RULER_GRADATIONS_WIDTH * (isFlipped ? 1 : -1), y);
                }
                else
                {
                    graphics.DrawLine(axisPen, axisOrigin.X, y,
                        axisOrigin.X + RULER_Y_UNIT * (isFlipped ? 1 : -1), y);
                }
                // A label is drawn on the first row and wherever the gap from the previous tick
                // exceeds half the font height plus 2. This drops crowded labels near the top of
                // each decade. valueY tracks the previous tick, not the last drawn label.
                if (valueY == 0 || y - valueY > decorator.ImageRenderer.Font.Height/2 + RULER_GRADATIONS_OFFSET)
                {
                    // draw the label
                    graphics.DrawString(decorator.FormatRulerLabel(valueText), decorator.ImageRenderer.Font,
                        new SolidBrush(COLOR_POW10), rect, stringFormat);
                }

                // Subtracts after the power-of-ten test, using the already lowered segment, so the
                // step size changes right at each power of ten.
                valueText -= (int)Math.Pow(10, segment);
                valueY = y;

                // Draw the gridline
                graphics.DrawLine(DASHED_PEN_POW10,
                    decorator.ImageRenderer.GridRectangle.X, valueY,
                    decorator.ImageRenderer.GridRectangle.Right, valueY);
            }
            // draw 0 at the bottom
            y = axisRectangle.Bottom;
            // The zero tick always points right, whatever isFlipped, and its label is drawn in
            // gray.
            graphics.DrawLine(axisPen, axisOrigin.X, y,
                        axisOrigin.X + RULER_Y_UNIT, y);
            {
                Rectangle rect = new Rectangle(x, (int)y - 4, RULER_TEXT_WIDTH, 8);
                graphics.DrawString(decorator.FormatRulerLabel(0), decorator.ImageRenderer.Font,
                    Brushes.Gray, rect, stringFormat);
            }

            // The arrowhead is drawn last, at the top end of the axis line.
            Draw0yAxisArrow(graphics, axisRectangle, COLOR_POW10, isFlipped);
        }

        /// <summary>
        /// Two strokes from the origin, each going down ARROW_HEIGHT and out ARROW_WIDTH to one
        /// side, form a caret. The origin is computed as in the axis methods, so the caret meets
        /// their line only while both formulas match.
        /// </summary>
        public static void Draw0yAxisArrow(Graphics graphics, Rectangle axisRectangle, Color color, bool isFlipped)
        {
            Pen axisPen = new Pen(color);
            Point axisOrigin = new Point(isFlipped ? axisRectangle.Left + ARROW_WIDTH : 56,
                axisRectangle.Top - RULER_GRADATIONS_OFFSET - ARROW_HEIGHT);

            graphics.DrawLine(axisPen, axisOrigin.X, axisOrigin.Y, axisOrigin.X - ARROW_WIDTH, axisOrigin.Y + ARROW_HEIGHT);
            graphics.DrawLine(axisPen, axisOrigin.X, axisOrigin.Y, axisOrigin.X + ARROW_WIDTH, axisOrigin.Y + ARROW_HEIGHT);
        }

        #endregion

        /// <summary>
        /// Draws the grid lines.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        /// <param name="gridRectangle">The grid rectangle.</param>
        /// <param name="rulerSegmentsCount">The grid segments count.</param>
        public static void DrawGridLines(Graphics graphics, Rectangle gridRectangle, int rulerSegmentsCount)
        {
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            float gridLinesRazor = gridRectangle.Top;
            float interval = (float)gridRectangle.Height / (float)rulerSegmentsCount;
            // Draws lines every height / segments from Top. The closing line at Bottom is drawn
            // separately, so it appears even when the float steps stop short of it.
            while (gridLinesRazor < gridRectangle.Bottom)
            {
                graphics.DrawLine(DASHED_PEN, gridRectangle.X, gridLinesRazor, gridRectangle.Right, gridLinesRazor);
                gridLinesRazor += interval;
            }

            graphics.DrawLine(DASHED_PEN, gridRectangle.X, gridRectangle.Bottom, gridRectangle.Right, gridRectangle.Bottom);
        }

        /// <summary>
        /// Dashed lines only at levels 1000 and 2000, on the same rows as the log strip's major
        /// ticks, plus one at Bottom.
        /// </summary>
        public static void DrawLogGridLines(Graphics graphics, Rectangle gridRectangle, int rulerSegmentsCount)
        {
            ushort pa = 0;
            int valuePixel = 0;

            for (pa = SQ_SIGLEVELTICKSWITCH_PA; pa <= SQ_MAXSIGLEVEL_PA; pa += 
                SQ_SIGLEVELTICKSWITCH_PA)
            {
                valuePixel = ValueToPixelPA(pa, gridRectangle.Height);               
                graphics.DrawLine(DASHED_PEN, gridRectangle.X, valuePixel + gridRectangle.Top, gridRectangle.Right, valuePixel + gridRectangle.Top);
            }
            graphics.DrawLine(DASHED_PEN, gridRectangle.X, gridRectangle.Bottom, gridRectangle.Right, gridRectangle.Bottom);
        }
    }
}
