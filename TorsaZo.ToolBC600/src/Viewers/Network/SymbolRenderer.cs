using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    /// <summary>
    /// Symbol renderer is a static class that can render various symbols.
    /// </summary>
    public class SymbolRenderer
    {
        public const int OFSET_SHADOW = 1;

        public static readonly Color COLOR1 = Color.FromArgb(74, 235, 74);
        public static readonly Color COLOR2 = Color.FromArgb(11, 188, 11);
        public static readonly Color COLOR_SELECTED1 = Color.FromArgb(100, 184, 250);
        public static readonly Color COLOR_SELECTED2 = Color.FromArgb(87, 138, 164);
        public static readonly Color COLOR_WARNING1 = Color.FromArgb(255, 252, 76);
        public static readonly Color COLOR_WARNING2 = Color.FromArgb(248, 201, 4);
        public static readonly Color COLOR_SHADOW = Color.FromArgb(191, 189, 185);
        public static readonly Color COLOR_ERROR1 = Color.Red;
        public static readonly Color COLOR_ERROR2 = Color.OrangeRed;

        public static readonly Brush BRUSH = Brushes.Black;
        public static readonly Brush BRUSH_SELECTED = new SolidBrush(COLOR_SELECTED2);
        public static readonly Brush SHADOW_BRUSH = new SolidBrush(COLOR_SHADOW);
        public static readonly Brush BRUSH_NORMAL = new SolidBrush(COLOR1);
        public static readonly Brush BRUSH_WARNING = new SolidBrush(COLOR_WARNING1);

        public static readonly Font X_AXIS_FONT = new Font(Control.DefaultFont.FontFamily, 7, FontStyle.Regular);
        public static readonly Font X_AXIS_FONT_SELECTED = new Font(Control.DefaultFont.FontFamily, 7, FontStyle.Bold);
        /// <summary>
        /// The square gliph width in pixel
        /// </summary>
        public const int SQUARE_GLIPH_WIDTH = 6;

        /// <summary>
        /// The square gliph height in pixel
        /// </summary>
        public const int SQUARE_GLIPH_HEIGHT = 6;

        public const int SQUARE_GLIPH_SELECTED_INFLATE = 2;

        /// <summary>
        /// Draws a dual-color dithered and shadowed rectangle.
        /// </summary>
        /// <param name="graphics">The Graphics to render on</param>
        /// <param name="dataRectangle">The drawing area</param>
        /// <remarks>This method should be called before any other rendering
        /// in order to avoid overwriting the other rendered parts. This is the lowest level
        /// of symbol rendering, don't call it for usual use.</remarks>
        public static void DrawInternal(Graphics graphics, RectangleF dataRectangle, Color color1, Color color2)
        {
            // The shadow is drawn first, one pixel down and to the right. The rectangle is then
            // shifted back, and the fill covers all of the shadow except its right and bottom
            // edges.
            dataRectangle.Offset(OFSET_SHADOW, OFSET_SHADOW);
            graphics.FillRectangle(SHADOW_BRUSH, dataRectangle);
            dataRectangle.Offset(-OFSET_SHADOW, -OFSET_SHADOW);
            LinearGradientBrush brush = new LinearGradientBrush(dataRectangle, color1, color2, LinearGradientMode.Horizontal);
            graphics.FillRectangle(brush, dataRectangle);
        }

        public static void DrawInternalNormal(Graphics graphics, RectangleF dataRectangle)
        {
            dataRectangle.Offset(OFSET_SHADOW, OFSET_SHADOW);
            graphics.FillRectangle(SHADOW_BRUSH, dataRectangle);
            dataRectangle.Offset(-OFSET_SHADOW, -OFSET_SHADOW);
            graphics.FillRectangle(BRUSH_NORMAL, dataRectangle);
        }

        public static void DrawInternalWarning(Graphics graphics, RectangleF dataRectangle)
        {
            dataRectangle.Offset(OFSET_SHADOW, OFSET_SHADOW);
            graphics.FillRectangle(SHADOW_BRUSH, dataRectangle);
            dataRectangle.Offset(-OFSET_SHADOW, -OFSET_SHADOW);
            graphics.FillRectangle(BRUSH_WARNING, dataRectangle);
        }

        /// <summary>
        /// Draws the no shadow internal.
        /// </summary>
        /// <param name="graphics">The Graphics to render on</param>
        /// <param name="dataRectangle">The data rectangle.</param>
        /// <remarks>This method should be called before any other rendering
        /// in order to avoid overwriting the other rendered parts. This is the lowest level
        /// of symbol rendering, don't call it for usual use.</remarks>
        internal static void DrawNoShadowInternal(Graphics graphics, RectangleF dataRectangle, Color color1, Color color2)
        {
            // The gradient bounds are rounded outward to whole pixels, so the brush covers the
            // entire fractional fill area.
            Rectangle destRect = new Rectangle((int)dataRectangle.Left, (int)dataRectangle.Top, (int)System.Math.Ceiling(dataRectangle.Width), (int)System.Math.Ceiling(dataRectangle.Height));
            LinearGradientBrush brush = new LinearGradientBrush(destRect, color1, color2, LinearGradientMode.Horizontal);
            graphics.FillRectangle(brush, dataRectangle);
        }

        /// <summary>
        /// Draws a dual-color dithered and shadowed GraphicsPath.
        /// </summary>
        /// <param name="graphics">The Graphics to render on</param>
        /// <param name="dataPath">The drawing area</param>
        /// <remarks>This method should be called before any other rendering
        /// in order to avoid overwriting the other rendered parts. This is the lowest level
        /// of symbol rendering, don't call it for usual use.</remarks>
        internal static void DrawInternal(Graphics graphics, GraphicsPath dataPath, Color color1, Color color2)
        {
            // The path is shifted for the shadow and shifted back with the inverted matrix, so the
            // caller's path comes back at its starting position.
            Matrix matrix = new Matrix();
            matrix.Translate(OFSET_SHADOW, OFSET_SHADOW);
            dataPath.Transform(matrix);
            graphics.FillPath(new SolidBrush(COLOR_SHADOW), dataPath);
            matrix.Invert();
            dataPath.Transform(matrix);

            RectangleF bounds = dataPath.GetBounds();
            // The gradient spans only 3x3 pixels from the path's top-left, and the brush tiles, so
            // wider shapes show repeated colour bands.
            bounds = new RectangleF(bounds.Left, bounds.Top, 3, 3);
            LinearGradientBrush brush = new LinearGradientBrush(bounds, color1, color2, LinearGradientMode.Horizontal);
            graphics.FillPath(brush, dataPath);
        }

        internal static void DrawInternalHatch(Graphics graphics, GraphicsPath dataPath, HatchStyle hatchStyle)
        {
            // Color.Empty is fully transparent, so only the red hatch lines are painted over what
            // lies beneath.
            HatchBrush brush = new HatchBrush(hatchStyle, Color.Red, Color.Empty);
            graphics.FillPath(brush, dataPath);
        }

        internal static void DrawInternalHatch(Graphics graphics, RectangleF rectangle, HatchStyle hatchStyle,
            Color color1, Color color2)
        {
            HatchBrush brush = new HatchBrush(hatchStyle, color1, color2);
            graphics.FillRectangle(brush, rectangle);
        }

        /// <summary>
        /// Gets the rectangle of the selected square gliph.
        /// </summary>
        /// <param name="barDecorator">The bar decorator.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        internal static RectangleF GetSquareGliphSelectedRectangle(BarDecorator barDecorator, float value)
        {
            // The selected glyph is the normal one grown by 2 on every side: 6x6 becomes 10x10,
            // with the same centre.
            RectangleF rectangle = GetSquareGliphRectangle(barDecorator, value);
            rectangle.Inflate(SQUARE_GLIPH_SELECTED_INFLATE, SQUARE_GLIPH_SELECTED_INFLATE);
            return rectangle;
        }

        internal static RectangleF GetSquareGliphRectangle(BarDecorator barDecorator, float value)
        {
            float valueY = barDecorator.GetValueOnYAxis(value);
            // Centres the 6-pixel glyph horizontally on the bar. The integer SQUARE_GLIPH_HEIGHT /
            // 2 is 3, so the glyph is vertically centred on valueY.
            float x = (float)barDecorator.Bar.Left + (float)(barDecorator.Bar.Width - SQUARE_GLIPH_WIDTH) / 2.0F;

            return new RectangleF(x, valueY - SQUARE_GLIPH_HEIGHT / 2, SQUARE_GLIPH_WIDTH, SQUARE_GLIPH_HEIGHT);
        }

        /// <summary>
        /// Gets the rectangle of the square gliph.
        /// </summary>
        /// <param name="bar">The bar.</param>
        /// <param name="valueY">The value position on the Y axis.</param>
        internal static RectangleF GetSquareGliphRectangle(Bar bar, float valueY)
        {
            float x = (float)bar.Left + (float)(bar.Width - SQUARE_GLIPH_WIDTH) / 2.0F;

            return new RectangleF(x, valueY - SQUARE_GLIPH_HEIGHT / 2, SQUARE_GLIPH_WIDTH, SQUARE_GLIPH_HEIGHT);
        }
    }
}
