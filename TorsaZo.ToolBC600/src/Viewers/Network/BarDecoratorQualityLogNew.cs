/*
 * Renders one column of a quality-log chart, either for a single logged sample or for a run of
 * consecutive samples grouped together. The parent decorator, expected to be a
 * DecoratorQualityLog, supplies the axis range, the critical level and flags that say whether
 * quality data and critical-event counts are shown. Setting QualityLoggerValue also sets the
 * inherited value, so the base classes' square-glyph drawing, status checks and ValuePoint follow
 * it. Draw and DrawSelected each paint the quality layer first and the critical-event marker last,
 * so the marker lies on top.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TorsaZo.ToolBC600.Resources;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    /// <summary>
    /// Decorator used for QualityLog
    /// </summary>
    public class BarDecoratorQualityLogNew : BarDecoratorSquareGliph
    {
        #region Attributes

        /// <summary>
        /// Column width in pixels that the constructor forces onto the bar.
        /// </summary>
        public const int WIDTH = 12;

        /// <summary>
        /// Height of the highlighted band for a selected group; DrawSelectedQualityData centres it
        /// by starting 5 pixels above the value's Y.
        /// </summary>
        public const int SELECTED_GLIPH_HEIGHT = 10;

        /// <summary>
        /// Hatch used to fill bars that have "Not Measured" value
        /// </summary>
        private const HatchStyle HATCH_NOT_MEASURED = HatchStyle.Percent20;
        /// <summary>
        /// Hatch used to fill bars that have "Timeout" value
        /// </summary>
        private const HatchStyle HATCH_TIMEOUT = HatchStyle.Percent30;

        /// <summary>
        /// Number of values grouped under this decorator
        /// </summary>
        private ConsecutiveValueCount m_consecutiveValueCount;

        /// <summary>
        /// Set for a single sample; when it is non-null it takes precedence over the grouped count
        /// in StartSecond, EndSecond and the critical-event lookup.
        /// </summary>
        private QualityLoggerValue m_qualityLoggerValue;

        #endregion Attributes

        #region Constructors

        /// <summary>
        /// Constructs the new decorator and sets the size of the bar according to it's physical layer
        /// </summary>
        /// <param name="bar">Bar to decorate</param>
        /// <param name="parentDecorator">Root decorator that stores the data</param>
        public BarDecoratorQualityLogNew(Bar bar, IDecorator parentDecorator)
            : base(bar, parentDecorator)
        {
            // Only the width changes and the height is kept; the base constructor has already
            // registered this decorator with the bar.
            bar.Size = new SizeF(WIDTH, bar.Height);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Unlike QualityLoggerValue, setting a group does not touch the inherited value, so a
        /// grouped run is drawn only by the band or hatch code in DrawQualityData.
        /// </summary>
        public ConsecutiveValueCount ConsecutiveValueCount
        {
            get { return m_consecutiveValueCount; }
            set { m_consecutiveValueCount = value; }
        }

        public QualityLoggerValue QualityLoggerValue
        {
            get { return m_qualityLoggerValue; }
            set
            {
                // Keeps the inherited value in step so the base glyph drawing and GetStatus see
                // the sample's quality; null clears it, and the glyph is then skipped.
                m_qualityLoggerValue = value;
                if (m_qualityLoggerValue != null)
                {
                    m_value = m_qualityLoggerValue.QualityValue;
                }
                else
                {
                    m_value = null;
                }
            }
        }

        /// <summary>
        /// For a single sample, start and end are the same second; for a group they span its first
        /// to its last sample; with neither set, both report 0.
        /// </summary>
        public uint StartSecond
        {
            get
            {
                if (m_qualityLoggerValue != null)
                    return m_qualityLoggerValue.TimeStampSeconds;
                if (m_consecutiveValueCount != null)
                    return m_consecutiveValueCount.FirstValue.TimeStampSeconds;
                return 0;
            }
        }

        public uint EndSecond
        {
            get
            {
                if (m_qualityLoggerValue != null)
                    return m_qualityLoggerValue.TimeStampSeconds;
                if (m_consecutiveValueCount != null)
                    return m_consecutiveValueCount.LastValue.TimeStampSeconds;
                return 0;
            }
        }

        #endregion Properties

        #region Methods

        public override void Draw(Graphics graphics)
        {
            DrawQualityData(graphics);
            // Drawn after the quality layer so the marker is painted over it.
            DrawCriticalEvents(graphics);
        }

        public override void DrawSelected(Graphics graphics)
        {
            DrawSelectedQualityData(graphics);
            DrawCriticalEvents(graphics);
        }

        #endregion Methods

        #region Internal Members

        /// <summary>
        /// The bar's column stretched to the full height of the chart grid, so hatching marks the
        /// whole column rather than one level.
        /// </summary>
        private RectangleF BarGridRectangle
        {
            get { return new RectangleF(m_bar.Left, m_bar.Top, m_bar.Width, m_parentDecorator.ImageRenderer.GridRectangle.Height); }
        }

        private void DrawCriticalEvents(Graphics graphics)
        {
            // Relies on the parent being a DecoratorQualityLog, which also holds the separate
            // critical-events axis in DecoratorCriticalEvents.
            var pdqn = m_parentDecorator as DecoratorQualityLog;

            if (!pdqn.HasCriticalEvents)
                return;

            uint? criticalEventsValue = null;
            if (m_qualityLoggerValue != null)
            {
                criticalEventsValue = m_qualityLoggerValue.CriticalEventsValue;
            }
            else if (m_consecutiveValueCount != null)
            {
                criticalEventsValue = m_consecutiveValueCount.FirstValue.CriticalEventsValue;
            }

            // Red marks events; a count of exactly zero is shown in light gray instead.
            Color color = Color.Red;
            if (criticalEventsValue.HasValue && criticalEventsValue == 0)
            {
                color = Color.LightGray;
            }

            //Limit to maximum value
            if (criticalEventsValue.HasValue && Math.Log10(criticalEventsValue.Value) >= pdqn.DecoratorCriticalEvents.MinDisplayedValue)
            {
                // The check uses Log10, so the critical-events axis is treated as logarithmic:
                // with MaxDisplayedValue 3, a count of 5000 is capped at 10^3 = 1000. A count of 0
                // gives Log10 of negative infinity, fails the check and is left as is.
                criticalEventsValue = (uint)Math.Min(criticalEventsValue.Value, Math.Pow(10, pdqn.DecoratorCriticalEvents.MaxDisplayedValue));
            }

            // Selection darkens whichever color was chosen rather than switching to the selection
            // colors.
            if (m_bar.IsSelected)
                color = ControlPaint.Dark(color);

            // Y comes from the critical-events axis, not from this decorator's quality axis.
            var y = m_bar.Top + pdqn.DecoratorCriticalEvents.GetOffsetFromBarTop(criticalEventsValue.Value);

            // A single sample gets a square glyph; a group gets a 6-pixel band across the full bar
            // width, centred on Y.
            if (m_qualityLoggerValue != null)
            {
                SymbolRenderer.DrawInternal(graphics, SymbolRenderer.GetSquareGliphRectangle(m_bar, y), color, color);
            }
            else
            {
                SymbolRenderer.DrawInternal(graphics, new RectangleF(m_bar.Left, y - 3, m_bar.Width, 6), color, color);
            }
        }

        private void DrawQualityData(Graphics graphics)
        {
            var pdqn = m_parentDecorator as DecoratorQualityLog;
            if (!pdqn.HasQualityData)
                return;

            // A group is drawn from its first sample only. The codes 0xFFFF and 0xFFFE, which
            // GetFormattedValue labels as not measured and timeout, hatch the whole grid column
            // instead of marking a level.
            if (m_consecutiveValueCount != null)
            {
                if (m_consecutiveValueCount.FirstValue.QualityValue == 0xFFFF)
                {
                    SymbolRenderer.DrawInternalHatch(graphics, BarGridRectangle, HATCH_NOT_MEASURED, Color.Red, Color.Empty);
                }
                else if (m_consecutiveValueCount.FirstValue.QualityValue == 0xFFFE)
                {
                    SymbolRenderer.DrawInternalHatch(graphics, BarGridRectangle, HATCH_TIMEOUT, Color.Red, Color.Empty);
                }
                else
                {
                    // Any other value gets a 6-pixel band centred on its Y, drawn in warning
                    // colors when GetStatus finds it past the critical level.
                    float y = GetValueOnYAxis((float)m_consecutiveValueCount.FirstValue.QualityValue);
                    RectangleF rf = new RectangleF(m_bar.Left, y - 3, m_bar.Width, 6);

                    if (GetStatus(m_consecutiveValueCount.FirstValue.QualityValue) == BarStatus.Normal)
                    {
                        SymbolRenderer.DrawInternalNormal(graphics, rf);
                    }
                    else
                    {
                        SymbolRenderer.DrawInternalWarning(graphics, rf);
                    }
                }
            }

            // m_value is set through QualityLoggerValue or the inherited Value property, so this
            // part draws single samples.
            if (m_value.HasValue)
            {
                // Within the displayed range, the inherited square glyph is drawn; outside it, the
                // value is written as vertical text instead.
                if (m_parentDecorator.MinDisplayedValue <= m_value && m_parentDecorator.MaxDisplayedValue >= m_value)
                {
                    base.Draw(graphics);
                }
                else
                {
                    // The float is cast to ushort so that the ushort overload can map the special
                    // codes to their labels.
                    DrawString(graphics, GetFormattedValue((ushort)m_value.Value), Brushes.Black, 0);
                }
            }
        }


        /// <summary>
        /// Mirrors DrawQualityData with selection styling: hatches get a gray background, the band
        /// is taller and uses the selection colors, and out-of-range text is RoyalBlue.
        /// </summary>
        private void DrawSelectedQualityData(Graphics graphics)
        {
            var pdqn = m_parentDecorator as DecoratorQualityLog;
            if (!pdqn.HasQualityData)
                return;

            if (m_consecutiveValueCount != null)
            {
                if (m_consecutiveValueCount.FirstValue.QualityValue == 0xFFFF)
                {
                    SymbolRenderer.DrawInternalHatch(graphics, BarGridRectangle, HATCH_NOT_MEASURED, Color.Red, Color.DarkGray);
                }
                else if (m_consecutiveValueCount.FirstValue.QualityValue == 0xFFFE)
                {
                    SymbolRenderer.DrawInternalHatch(graphics, BarGridRectangle, HATCH_TIMEOUT, Color.Red, Color.LightGray);
                }
                else
                {
                    float y = GetValueOnYAxis((float)m_consecutiveValueCount.FirstValue.QualityValue);

                    RectangleF rf = new RectangleF(m_bar.Left, y - 5, m_bar.Width, SELECTED_GLIPH_HEIGHT);
                    // A narrow band is widened; Inflate grows both sides, so a width of 4 gains 2
                    // on each side and becomes 8.
                    if (m_bar.Width < 6)
                    {
                        rf.Inflate(6 - m_bar.Width, 0);
                    }
                    SymbolRenderer.DrawInternal(graphics, rf, SymbolRenderer.COLOR_SELECTED1, SymbolRenderer.COLOR_SELECTED2);
                }

            }

            if (m_value.HasValue)
            {
                if (m_parentDecorator.MinDisplayedValue <= m_value && m_parentDecorator.MaxDisplayedValue >= m_value)
                {
                    base.DrawSelected(graphics);
                }
                else
                {
                    DrawString(graphics, GetFormattedValue((ushort)m_value.Value), Brushes.RoyalBlue, 0);
                }
            }
        }

        #endregion Internal Members

        /// <summary>
        /// Both overloads map the same two codes to translated labels; other values use N0, whole
        /// numbers with the current culture's group separators, e.g. 12345 as 12,345 under English
        /// (US).
        /// </summary>
        public string GetFormattedValue(ushort value)
        {
            switch (value)
            {
                case 0xFFFF:
                    return Translation.QualogNotMeasuredBarTxt;
                case 0xFFFE:
                    return Translation.QualogTimeoutBarTxt;

                default:
                    return value.ToString("N0");
            }
        }

        public string GetFormattedValue(uint value)
        {
            switch (value)
            {
                case 0xFFFF:
                    return Translation.QualogNotMeasuredBarTxt;
                case 0xFFFE:
                    return Translation.QualogTimeoutBarTxt;

                default:
                    return value.ToString("N0");
            }
        }
    }
}
