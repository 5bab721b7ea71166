/*
 * Draws a quality scale from 0 to 5000 on the left of the network bar chart and passes per-device
 * quality data to the bar decorators. InitializeBarDecorators creates quality bar decorators for
 * Bars or square glyphs for Squares. For Bars it also hands each decorator its measuring point, so
 * SetMeasurementPointInfo has to come first for those points to be found. SetData then pushes
 * whole records or plain numbers into the decorators and raises a change. DrawLayer0 paints the
 * left axis, the grid and, for squares, the bar lines, and DrawLayer1 draws the base layer and
 * then the critical-value marker.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using TorsaZo.Core.Recorder;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    public class DecoratorQuality : Decorator<BarDecorator>
    {
        public const float RULER_MIN_VALUE = 0;
        /// <summary>
        /// With a unit length of 1000, the 0 to 5000 range gives one ruler unit per 1000 of
        /// quality.
        /// </summary>
        public const float RULLER_MAX_VALUE = 5000;
        public const float RULLER_UNIT_LENGTH = 1000;

        /// <summary>
        /// Ruler bitmaps keyed by the integer scale step from GetBitmap; unlike the disturbance
        /// ruler, they are never mirrored.
        /// </summary>
        private Dictionary<int, Bitmap> m_bitmapCache = new Dictionary<int, Bitmap>();
        private QualityDisplayType m_displayType;
        private int m_loggerInterval;
        /// <summary>
        /// Set by SetMeasurementPointInfo and read only while InitializeBarDecorators runs in Bars
        /// mode.
        /// </summary>
        private List<MeasuringPointInformation> m_mesPointList;

        public DecoratorQuality(NetworkDataImageRenderer imageRenderer, QualityDisplayType displayType)
            : base(imageRenderer)
        {
            m_displayType = displayType;
            m_maxDisplayedValue = RULLER_MAX_VALUE;
            m_minDisplayedValue = RULER_MIN_VALUE;
            m_unitLength = RULLER_UNIT_LENGTH;

            CalculateRulerSegmentCount();
        }

        public int LoggerInterval
        {
            get { return m_loggerInterval; }
            set { m_loggerInterval = value; }
        }

        public void SetData(List<QualityDataPerDevice> qualityDataList)
        {
            BarDecoratorQuality ttBarDecoratorQuality;

            // For any other display type the data is ignored, but the change event below is still
            // raised.
            if (m_displayType == QualityDisplayType.Bars || m_displayType == QualityDisplayType.Squares)
            {
                // A null or empty list clears every decorator, both its stored record and its
                // numeric value.
                if (qualityDataList != null && qualityDataList.Count > 0)
                {
                    foreach (QualityDataPerDevice qualityData in qualityDataList)
                    {
                        if (qualityData != null && m_barDecorators.ContainsKey((int)qualityData.DeviceId))
                        {
                            // Quality bar decorators take the whole record, while other
                            // decorators, such as the square glyphs, get only the numeric quality.
                            ttBarDecoratorQuality = m_barDecorators[(int)qualityData.DeviceId] as BarDecoratorQuality;

                            if (ttBarDecoratorQuality != null)
                            {
                                ttBarDecoratorQuality.QualityData = qualityData;
                            }
                            else
                            {
                                if (qualityData != null && qualityData.QualityData != null)
                                {
                                    // The quality number is used as is, with no scaling, against
                                    // the 0 to 5000 ruler.
                                    m_barDecorators[(int)qualityData.DeviceId].Value = (float)qualityData.QualityData.Quality;
                                }
                                else
                                {
                                    m_barDecorators[(int)qualityData.DeviceId].Value = null;
                                }
                            }
                        }
                    }
                }
                else
                {
                    foreach (BarDecorator barDecorator in m_barDecorators.Values)
                    {
                        ttBarDecoratorQuality = barDecorator as BarDecoratorQuality;
                        if (ttBarDecoratorQuality != null)
                        {
                            ttBarDecoratorQuality.QualityData = null;
                        }
                        barDecorator.Value = null;
                    }
                }
            }

            // Raised on every call, whatever the display type or list contents.
            OnChanged(new EventArgs());
        }

        public override void InitializeBarDecorators()
        {
            ushort deviceId;
            // Display types other than Bars and Squares create no decorators.
            switch (m_displayType)
            {
                case QualityDisplayType.Bars:
                    // New bars get a new decorator, and a known device's decorator is attached to
                    // its bar again. After either branch the decorator's measuring point is set
                    // anew, so a later call picks up points passed to SetMeasurementPointInfo; a
                    // device with no match gets null.
                    foreach (int deviceIdInt in m_imageRenderer.Bars.Keys)
                    {
                        deviceId = (ushort)deviceIdInt;

                        if ((m_barDecorators.ContainsKey((int)deviceId)) == false)
                        {
                            m_barDecorators.Add((int)deviceId, new BarDecoratorQuality(m_imageRenderer.Bars[(int)deviceId], this));
                        }
                        else
                        {
                            m_imageRenderer.Bars[(int)deviceId].AddDecorator(m_barDecorators[(int)deviceId]);
                        }

                        ((BarDecoratorQuality)m_barDecorators[(int)deviceId]).SetMeasuringPoint(GetMesPoint(deviceId));
                    }
                    break;

                case QualityDisplayType.Squares:
                    foreach (int deviceIdInt in m_imageRenderer.Bars.Keys)
                    {
                        deviceId = (ushort)deviceIdInt;

                        if ((m_barDecorators.ContainsKey((int)deviceId)) == false)
                        {
                            // As with Bars, an existing square decorator is attached to its bar
                            // again.
                            m_barDecorators.Add((int)deviceId, new BarDecoratorSquareGliph(m_imageRenderer.Bars[(int)deviceId], this));
                        }
                        else
                        {
                            m_imageRenderer.Bars[(int)deviceId].AddDecorator(m_barDecorators[(int)deviceId]);
                        }
                    }
                    break;
            }
        }

        public override void DrawLayer0(Graphics graphics)
        {
            Bitmap m_bitmap;
            Rectangle rulerZeroAxisRect;
            Rectangle gridRect;
            m_bitmap = GetBitmap(m_imageRenderer.RulerLeftRectangle.Height);
            // Ruler 0y axis
            if (m_bitmap == null) return;

            rulerZeroAxisRect = m_imageRenderer.RulerLeftRectangle;
            // The left ruler rectangle moves down by m_offsetY, and the grid below gets the same
            // shift so the two line up.
            rulerZeroAxisRect.Location = new Point(rulerZeroAxisRect.Left,rulerZeroAxisRect.Top + m_offsetY);
            // The axis bitmap is drawn in black but the arrow uses m_colorRuler, both on the left
            // side.
            RulersRenderer.Draw0yAxis(graphics, rulerZeroAxisRect, m_bitmap, Color.Black, this, false);
            RulersRenderer.Draw0yAxisArrow(graphics, rulerZeroAxisRect, m_colorRuler, false);

            gridRect = m_imageRenderer.GridRectangle;
            gridRect.Location = new Point(gridRect.Left, gridRect.Top + m_offsetY);
            // Grid lines are drawn in both modes, but bar lines only for Squares.
            RulersRenderer.DrawGridLines(graphics, gridRect, m_rulerSegmentsCount);

            if (m_displayType == QualityDisplayType.Squares)
            {
                DrawBarLines(graphics);
            }
        }

        public override void DrawLayer1(Graphics graphics)
        {
            // The base layer is drawn first so the marker lands on top of it.
            base.DrawLayer1(graphics);

            // The marker appears only when it is enabled and the value lies within 0 to 5000
            // inclusive, and it is always on the left.
            if (m_isCriticalValueVisible && m_criticalValue >= m_minDisplayedValue && m_criticalValue <= m_maxDisplayedValue)
            {
                int y = m_offsetY + m_imageRenderer.GridRectangle.Top + (int)GetOffsetFromBarTop(m_criticalValue);
                m_imageRenderer.DrawCriticalValueMarkerLeft(graphics, y);
            }
        }

        public void SetMeasurementPointInfo(List<MeasuringPointInformation> mesPointList)
        {
            // Only the reference is stored; InitializeBarDecorators has to run afterwards for the
            // Bars decorators to receive the points.
            this.m_mesPointList = mesPointList;
        }

        private Bitmap GetBitmap(int height)
        {
            if (m_rulerSegmentsCount == 0) return null;

            // Integer division turns height into a coarse step. Height 400 over 5 segments is 80,
            // a step of 8, and heights 400 to 449 share that bitmap.
            int scaleValue = (height / m_rulerSegmentsCount) / 10;

            if ((m_bitmapCache.ContainsKey(scaleValue)) == false)
            {
                m_bitmapCache.Add(scaleValue, RulersRenderer.CreateBitmap(m_rulerSegmentsCount, scaleValue, m_colorRuler, 10));
            }

            return m_bitmapCache[scaleValue];
        }

        private MeasuringPointInformation GetMesPoint(ushort deviceId)
        {
            if (m_mesPointList != null)
            {
                // Returns the first point whose Id equals the device id, or null when none matches
                // or no list has been set.
                return Array.Find(m_mesPointList.ToArray(), delegate(MeasuringPointInformation mesPointFound) { return mesPointFound.Id == deviceId; });
            }
            else return null;
        }
    }
}
