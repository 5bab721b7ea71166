/*
 * Draws a disturbance scale beside the network bar chart and passes per-device signal-noise values
 * to one decorator per bar. The constructor fixes the ruler range. From the display type it also
 * picks the ruler color, the side the ruler sits on and the kind of bar decorator that
 * InitializeBarDecorators creates. SetData scales the values into those decorators and raises a
 * change. DrawLayer0 paints the ruler axis from a cached bitmap, adding grid and bar lines for
 * squares, and DrawLayer1 adds the label and the critical-value marker.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using TorsaZo.Core.Recorder;
using System.Drawing.Drawing2D;
namespace TorsaZo.ToolBC600.Viewers.Network
{
    public class DecoratorDisturbance : Decorator<BarDecorator>
    {
        public const float RULER_MIN_VALUE = 0;
        public const float RULLER_MAX_VALUE = 5;
        public const float RULLER_UNIT_LENGTH = 1.0f;
        /// <summary>
        /// Ruler bitmaps keyed by the integer scale step from GetBitmap; each is built once, in the
        /// ruler color and side in force at that time, and is kept for the life of the object.
        /// </summary>
        private Dictionary<int, Bitmap> m_bitmapCache = new Dictionary<int, Bitmap>();
        private List<DisturbDataPerDevice> m_disturbDataList;
        private DisturbanceDisplayType m_displayType;
        /// <summary>
        /// True puts the ruler on the right rectangle and mirrors its bitmap; only Rhombs sets it,
        /// so any other type stays left.
        /// </summary>
        private bool m_isRightAligned;

        public DecoratorDisturbance(NetworkDataImageRenderer imageRenderer, DisturbanceDisplayType displayType)
            : base(imageRenderer)
        {
            m_colorRuler = Color.DarkBlue;
            m_maxDisplayedValue = RULLER_MAX_VALUE;
            m_minDisplayedValue = RULER_MIN_VALUE;
            m_unitLength = RULLER_UNIT_LENGTH;
            // Called once the range and unit are assigned; the resulting m_rulerSegmentsCount
            // drives both the bitmap scale and the grid lines.
            CalculateRulerSegmentCount();
            m_displayType = displayType;

            // A display type matching neither case keeps the DarkBlue ruler set above and left
            // alignment.
            switch (m_displayType)
            {
                case DisturbanceDisplayType.Rhombs:
                    m_colorRuler = Color.DarkBlue;
                    m_isRightAligned = true;
                    break;

                case DisturbanceDisplayType.Squares:
                    m_colorRuler = Color.Black;
                    m_isRightAligned = false;
                    break;
            }
        }

        /// <summary>
        /// Devices missing from the list keep their previous value, while a null list clears every
        /// bar.
        /// </summary>
        public void SetData(List<DisturbDataPerDevice> disturbDataList)
        {
            m_disturbDataList = disturbDataList;

            if (m_disturbDataList != null)
            {
                foreach (DisturbDataPerDevice disturbData in m_disturbDataList)
                {
                    // Entries for devices with no decorator, such as bars not present when
                    // InitializeBarDecorators ran, are skipped.
                    if (disturbData != null && m_barDecorators.ContainsKey((int)disturbData.DeviceId))
                    {
                        if (disturbData != null && disturbData.DisturbData != null)
                        {
                            // Signal noise is divided by 1000 to fit the 0 to 5 ruler, so a raw
                            // 2500 becomes 2.5.
                            m_barDecorators[(int)disturbData.DeviceId].Value = (float)disturbData.DisturbData.SignalNoise / 1000;
                        }
                        else
                        {
                            // A device listed with no disturbance record is cleared rather than
                            // left at its old value.
                            m_barDecorators[(int)disturbData.DeviceId].Value = null;
                        }
                    }
                }
            }
            else
            {
                foreach (BarDecorator barDecorator in m_barDecorators.Values)
                {
                    barDecorator.Value = null;
                }
            }

            // Raised on every call, including a null list or one that matches no device.
            OnChanged(new EventArgs());
        }

        public override string FormatRulerLabel(float value)
        {
            switch (m_displayType)
            {
                // Squares label ticks as volts with one decimal, so 2.5 gives "2.5 V", with the
                // decimal separator following the current culture.
                case DisturbanceDisplayType.Squares: return string.Format("{0:N1} V", value);

                default: return base.FormatRulerLabel(value);
            }
        }

        public override void InitializeBarDecorators()
        {
            ushort deviceId;

            // Only bars not seen before get a new decorator. A known device's existing decorator,
            // with its current value, is attached to its bar again, so repeated calls reuse
            // decorators.
            foreach (int deviceIdInt in m_imageRenderer.Bars.Keys)
            {
                deviceId = (ushort)deviceIdInt;

                if ((m_barDecorators.ContainsKey((int)deviceId)) == false)
                {
                    switch (m_displayType)
                    {
                        case DisturbanceDisplayType.Rhombs:
                            m_barDecorators.Add((int)deviceId, new BarDecoratorDisturbance(m_imageRenderer.Bars[(int)deviceId], this));
                            break;

                        case DisturbanceDisplayType.Squares:
                            m_barDecorators.Add((int)deviceId, new BarDecoratorSquareGliph(m_imageRenderer.Bars[(int)deviceId], this));
                            break;
                    }
                }
                else
                {
                    m_imageRenderer.Bars[(int)deviceId].AddDecorator(m_barDecorators[(int)deviceId]);
                }
            }
        }

        public override void DrawLayer0(Graphics graphics)
        {
            Bitmap m_bitmap;
            Rectangle rulerZeroAxisRect;
            Rectangle gridRect;
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Ruler 0y axis

            m_bitmap = GetBitmap(m_imageRenderer.RulerRightRectangle.Height);

            // With no ruler segments there is no bitmap, and nothing in this layer is drawn.
            if (m_bitmap == null) return;

            rulerZeroAxisRect = m_isRightAligned ? m_imageRenderer.RulerRightRectangle : m_imageRenderer.RulerLeftRectangle;
            // Each element of this layer is shifted down by the same m_offsetY, which keeps the
            // ruler, grid and bar lines aligned.
            rulerZeroAxisRect.Offset(0, m_offsetY);

            RulersRenderer.Draw0yAxis(graphics, rulerZeroAxisRect, m_bitmap, m_colorRuler, this, m_isRightAligned);

            RulersRenderer.Draw0yAxisArrow(graphics, rulerZeroAxisRect, m_colorRuler, m_isRightAligned);

            // Grid lines and bar lines appear only in Squares mode; Rhombs shows just the axis and
            // arrow.
            if (m_displayType == DisturbanceDisplayType.Squares)
            {
                gridRect = m_imageRenderer.GridRectangle;
                gridRect.Offset(0, m_offsetY);
                RulersRenderer.DrawGridLines(graphics, gridRect, m_rulerSegmentsCount);
                DrawBarLines(graphics);
            }
        }

        public override void DrawLayer1(Graphics graphics)
        {
            float stringWitdh;
            Point labelLocation;
            int y;

            // Ruler label
            if (string.IsNullOrEmpty(m_label) == false)
            {
                stringWitdh = graphics.MeasureString(m_label, m_imageRenderer.Font).Width;
                // The label must end at the left edge of the right ruler, so its width is measured
                // first to find where it starts.
                labelLocation = new Point((int)(m_imageRenderer.RulerRightRectangle.Left - stringWitdh), m_imageRenderer.BarsRectangle.Top);
                labelLocation.Offset(0, m_offsetY);
                graphics.DrawString(m_label, m_imageRenderer.Font, new SolidBrush(m_colorRuler), labelLocation);
            }

            // The marker is drawn only when it is enabled and the critical value lies within 0 to
            // 5 inclusive.
            if (m_isCriticalValueVisible && m_criticalValue >= m_minDisplayedValue && m_criticalValue <= m_maxDisplayedValue)
            {
                y = m_offsetY + m_imageRenderer.GridRectangle.Top + (int)GetOffsetFromBarTop(m_criticalValue);

                if (m_isRightAligned)
                {
                    m_imageRenderer.DrawCriticalValueMarkerRight(graphics, y);
                }
                else
                {
                    m_imageRenderer.DrawCriticalValueMarkerLeft(graphics, y);
                }
            }
        }

        private Bitmap GetBitmap(int height)
        {
            int scaleValue;
            Bitmap first;

            if (m_rulerSegmentsCount == 0) return null;

            // Integer division gives a coarse step. With 5 segments, heights 250 to 299 give 50 to
            // 59 per segment and a step of 5, so they share one bitmap.
            scaleValue = (height / m_rulerSegmentsCount) / 10;

            if ((m_bitmapCache.ContainsKey(scaleValue)) == false)
            {
                first = RulersRenderer.CreateBitmap(m_rulerSegmentsCount, scaleValue, m_colorRuler, 10);

                // The mirror is applied before caching, so cached right-side bitmaps are already
                // flipped.
                if (m_isRightAligned)
                {
                    first.RotateFlip(RotateFlipType.RotateNoneFlipX);
                }

                m_bitmapCache.Add(scaleValue, first);
            }

            return m_bitmapCache[scaleValue];
        }
    }
}
