/*
 * Paints a disturbance gauge from five properties, and each setter calls Invalidate so the control
 * repaints with the new value. OnPaint lays out from top to bottom: the DisturbanceText heading, a
 * black scale with one tick per volt, then the AbsValueText and VariationText lines; ToY maps
 * volts onto the scale for both the band and the bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calrito.Controls;

namespace TorsaZo.ToolBC600.Viewers
{
    /// <summary>
    /// Shows a station's signal disturbance in volts on a 0 to 5 V scale: a bar up to the measured
    /// value and a band from the minimum to the maximum value. 65535 means not measured and draws
    /// neither.
    /// </summary>
    public class DisturbanceControl : Control
    {
        private const float SCALE_MAX = 5f;
        private const float NOT_MEASURED = 65535;
        private const int MARGIN = 6;

        /// <summary>
        /// Both values start as not measured, so a new control shows an empty scale.
        /// </summary>
        private float m_absValue = NOT_MEASURED;
        private DataRange m_variation = new DataRange(NOT_MEASURED, NOT_MEASURED, true);
        private string m_absValueText = string.Empty;
        private string m_variationText = string.Empty;
        private string m_disturbanceText = string.Empty;

        public DisturbanceControl()
        {
            // Double buffering with all painting in OnPaint avoids flicker, and ResizeRedraw
            // repaints the whole scale when its height changes.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Size = new Size(160, 132);
        }

        public float AbsValue
        {
            get { return m_absValue; }
            set { m_absValue = value; Invalidate(); }
        }

        public DataRange Variation
        {
            get { return m_variation; }
            set { m_variation = value; Invalidate(); }
        }

        public string AbsValueText
        {
            get { return m_absValueText; }
            set { m_absValueText = value; Invalidate(); }
        }

        public string VariationText
        {
            get { return m_variationText; }
            set { m_variationText = value; Invalidate(); }
        }

        public string DisturbanceText
        {
            get { return m_disturbanceText; }
            set { m_disturbanceText = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(BackColor);

            int lineHeight = Font.Height;
            g.DrawString(m_disturbanceText, Font, Brushes.Black, MARGIN, MARGIN);
            // The scale takes the height left after the margins, three text lines and 6 spacing
            // pixels, and is at least 1: with the default 132-pixel height and a font height of
            // 13, that gives 132 - 12 - 39 - 6 = 75.
            Rectangle scale = new Rectangle(MARGIN, MARGIN + lineHeight + 2, 40, Math.Max(1, Height - 2 * MARGIN - 3 * lineHeight - 6));
            g.FillRectangle(Brushes.Black, scale);
            // Draws ticks at 0 through 5 V, six lines in all.
            for (int volt = 0; volt <= SCALE_MAX; volt++)
            {
                int y = ToY(scale, volt);
                g.DrawLine(Pens.Gray, scale.Left, y, scale.Right, y);
                g.DrawString(volt + " V", Font, Brushes.Black, scale.Right + 2, y - lineHeight / 2);
            }

            if (m_variation != null && m_variation.StartingValue != NOT_MEASURED && m_variation.EndingValue != NOT_MEASURED)
            {
                int top = ToY(scale, m_variation.EndingValue);
                // The band runs from EndingValue at the top down to StartingValue; if
                // StartingValue is the larger, the height would be negative, so it is kept at 1
                // pixel.
                g.FillRectangle(Brushes.Yellow, scale.Left + 4, top, scale.Width - 8, Math.Max(1, ToY(scale, m_variation.StartingValue) - top));
            }
            if (m_absValue != NOT_MEASURED)
            {
                // The bar is drawn after the band and is narrower, so both stay visible.
                int top = ToY(scale, m_absValue);
                g.FillRectangle(Brushes.LimeGreen, scale.Left + 12, top, scale.Width - 24, scale.Bottom - top);
            }

            int textTop = scale.Bottom + 4;
            g.DrawString(m_absValueText, Font, Brushes.LimeGreen, MARGIN, textTop);
            g.DrawString(m_variationText, Font, Brushes.DarkGoldenrod, MARGIN, textTop + lineHeight);
        }

        /// <summary>
        /// The y of a value in volts, clamped to the scale.
        /// </summary>
        private static int ToY(Rectangle scale, float volts)
        {
            float clamped = Math.Max(0, Math.Min(SCALE_MAX, volts));
            // For example, Bottom 100, Height 75 and 2.5 V give 100 - (int)37.5 = 63; values above
            // 5 V sit at the top and negative ones at the bottom.
            return scale.Bottom - (int)(clamped / SCALE_MAX * scale.Height);
        }
    }
}
