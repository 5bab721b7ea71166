/*
 * Lays out a quality-log chart. SetData turns a list of logged quality samples into bars sized to
 * the visible width, grouping runs of equal samples when there are too many to give each its own
 * bar. It then places and labels the time divisions on the companion time axis. The constructor
 * creates that time axis and a critical-events decorator and registers both with the shared
 * renderer. Change events between them keep four things in step: the critical-events visibility,
 * its right alignment, the axis arrow and the renderer's right ruler. Layer 0 draws the left ruler
 * and grid, and layer 1 draws the bars and the critical-value marker.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using TorsaZo.ToolBC600.Resources;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    public class DecoratorQualityLog : Decorator<BarDecorator>
    {
        /// <summary>
        /// The vertical ruler runs from 0 to 5000 in units of 1000, and the constructor copies
        /// these values into the base display range.
        /// </summary>
        public const float RULER_MIN_VALUE = 0;
        public const float RULLER_MAX_VALUE = 5000;
        public const float RULLER_UNIT_LENGTH = 1000;
        public const int DEFAULT_TIME_DIVISIONS_COUNT = 4;

        private DecoratorQualityLogTime m_decoratorTime;
        private DecoratorCriticalEvents m_decoratorCriticalEvents;
        private int m_loggerInterval;
        private int m_visibleBarsWidth;
        /// <summary>
        /// Ruler mark bitmaps keyed by mark length, so a bitmap is built only once for each mark
        /// length.
        /// </summary>
        private Dictionary<int, Bitmap> m_bitmapCache = new Dictionary<int, Bitmap>();
        /// <summary>
        /// Holds the runs built by the last filtered SetData call, or null when each sample got its
        /// own bar.
        /// </summary>
        private List<ConsecutiveValueCount> m_currentConsecutiveValues;
        private double m_zoomFactor = 1;
        private int m_maximumWidth;
        private int m_timeDivisionsPerScreen = DEFAULT_TIME_DIVISIONS_COUNT;
        private bool m_hasCriticalEvents;
        private bool m_hasQualityData = true;

        #region Constructor(s)

        public DecoratorQualityLog(NetworkDataImageRenderer imageRenderer)
            : base(imageRenderer)
        {
            m_maxDisplayedValue = RULLER_MAX_VALUE;
            m_minDisplayedValue = 0;
            m_unitLength = RULLER_UNIT_LENGTH;

            // Runs after the display range and unit length are set, because the segment count is
            // worked out from them.
            CalculateRulerSegmentCount();

            m_decoratorTime = new DecoratorQualityLogTime(imageRenderer);
            m_decoratorTime.StartTime = DateTime.Now;
            // The time axis starts at the current time and is registered as the renderer's x axis.
            // Its Changed event re-applies the critical-events visibility.
            m_imageRenderer.AddDecoratorXAxis(m_decoratorTime);
            m_decoratorTime.Changed += m_decoratorTime_Changed;

            m_decoratorCriticalEvents = new DecoratorCriticalEvents(imageRenderer);
            // Starts hidden, because m_hasCriticalEvents is still false at this point.
            m_decoratorCriticalEvents.IsVisible = m_hasCriticalEvents;
            m_decoratorCriticalEvents.Changed += m_decoratorCriticalEvents_Changed;
            m_imageRenderer.AddDecorator(m_decoratorCriticalEvents);
        }

        #endregion

        #region Properties

        public DecoratorCriticalEvents DecoratorCriticalEvents
        {
            get { return m_decoratorCriticalEvents; }
        }

        public DecoratorQualityLogTime DecoratorTime
        {
            get { return m_decoratorTime; }
        }

        public bool HasCriticalEvents
        {
            get { return m_hasCriticalEvents; }
            set
            {
                m_hasCriticalEvents = value;
                // The new value reaches the critical-events decorator only while the time axis is
                // visible. Otherwise m_decoratorTime_Changed applies it later.
                if (m_decoratorTime.IsVisible)
                {
                    m_decoratorCriticalEvents.IsVisible = value;
                }
            }
        }

        public bool HasQualityData
        {
            get { return m_hasQualityData; }
            set 
            { 
                m_hasQualityData = value;
                // With quality data present, the critical events are drawn right-aligned. The axis
                // arrow is kept only when there is no quality data or no visible critical events,
                // the same rule that m_decoratorCriticalEvents_Changed applies.
                m_decoratorCriticalEvents.IsRightAligned = m_hasQualityData;
                m_decoratorTime.DrawXAxisArrow = !m_hasQualityData || !m_decoratorCriticalEvents.IsVisible;
            }
        }

        public int LoggerInterval
        {
            get { return m_loggerInterval; }
            set { m_loggerInterval = value; }
        }

        public int TimeDivisionsPerScreen
        {
            get { return m_timeDivisionsPerScreen; }
            set { m_timeDivisionsPerScreen = value; }
        }

        public double ZoomFactor
        {
            get { return m_zoomFactor; }
            set { m_zoomFactor = value; }
        }

        public int VisibleBarsWidth
        {
            get { return m_visibleBarsWidth; }
            set { m_visibleBarsWidth = value; }
        }

        #endregion

        public void SetData(List<QualityLoggerValue> qualityLogList, bool useDiagnoseCounter)
        {
            // Usable width in pixels is the zoomed visible width less 37. Example: zoom 1 and a
            // visible width of 1037 give 1000.
            m_maximumWidth = (int)(m_zoomFactor * m_visibleBarsWidth) - 37;
            int timeDivisionCount = (int)(m_timeDivisionsPerScreen * m_zoomFactor);
            // This is the number of samples per division, rounded up. timeDivisionCount must be at
            // least 1 because it is a divisor here. Example: 10 samples over 4 divisions gives 2
            // with a remainder, which becomes 3.
            int numberOfPixelsPerTimeDivision = qualityLogList.Count/timeDivisionCount;
            if ((qualityLogList.Count % timeDivisionCount) > 0)
            {
                numberOfPixelsPerTimeDivision++;
            }
            
            // optimalWidth is how many bars of 12 pixels plus BarDistance fit, rounded down to a
            // multiple of the division count. With BarDistance 8 and a width of 1000 that is 50,
            // trimmed to 48. When it exceeds the data's width, divisions are widened so the
            // samples spread across the screen.
            int optimalWidth = m_maximumWidth / (12 + m_imageRenderer.BarDistance);
            optimalWidth -= optimalWidth % timeDivisionCount;
            int virtualWidth = (numberOfPixelsPerTimeDivision * timeDivisionCount);
            if (optimalWidth > virtualWidth)
            {
                numberOfPixelsPerTimeDivision = optimalWidth / timeDivisionCount;
                virtualWidth = optimalWidth;
            }

            // filter out the 'consecutive' values
            double barWidth = 0;
            float totalTimeDivisionWidth = 0;
            // Grouping happens only when virtualWidth bars at full size would overflow the usable
            // width. If virtualWidth was replaced by optimalWidth above, this test is false by
            // construction, so short lists go to the else branch. Example: 1000 samples, 250 per
            // division and 1000 < 20 * 1000, so runs are grouped. This branch reads
            // qualityLogList[0], so it needs a non-empty list.
            if ((virtualWidth > 0) && (m_maximumWidth < (m_imageRenderer.BarDistance + 12) * virtualWidth))
            {
                m_currentConsecutiveValues = new List<ConsecutiveValueCount>();
                ushort lastValue = qualityLogList[0].QualityValue;
                // Critical-events values are recomputed for each sample, from the chosen counter
                // source, before they are compared.
                qualityLogList[0].UpdateCriticalEventsValue(useDiagnoseCounter);
                uint lastCriticalEventsValue = qualityLogList[0].CriticalEventsValue;
                m_currentConsecutiveValues.Add(new ConsecutiveValueCount(qualityLogList[0]));

                for (int i = 1; i < qualityLogList.Count; i++)
                {
                    lastValue = qualityLogList[i].QualityValue;
                    qualityLogList[i].UpdateCriticalEventsValue(useDiagnoseCounter);
                    lastCriticalEventsValue = qualityLogList[i].CriticalEventsValue;
                    
                    // A new run starts when the quality value or the critical-events value differs
                    // from the current run's first sample. The run just closed gets the previous
                    // sample as its last value.
                    if ((m_currentConsecutiveValues.Count == 0) ||
                        ((m_currentConsecutiveValues.Count > 0) && (
                            (m_currentConsecutiveValues[m_currentConsecutiveValues.Count - 1].FirstValue.QualityValue != lastValue) ||
                            (m_currentConsecutiveValues[m_currentConsecutiveValues.Count - 1].FirstValue.CriticalEventsValue != lastCriticalEventsValue))))
                    {
                        m_currentConsecutiveValues[m_currentConsecutiveValues.Count - 1].LastValue = qualityLogList[i - 1];
                        m_currentConsecutiveValues.Add(new ConsecutiveValueCount(qualityLogList[i]));
                    }
                    else
                    {
                        m_currentConsecutiveValues[m_currentConsecutiveValues.Count - 1].Count++;
                    }
                }

                // Closes the final run with the last sample in the list.
                m_currentConsecutiveValues[m_currentConsecutiveValues.Count - 1].LastValue = qualityLogList[qualityLogList.Count - 1];

                // adjust bar width to m_maximumWidth
                RedimensionBarList(m_currentConsecutiveValues.Count);
                // This is the width per sample after subtracting a gap of BarDistance for each
                // run, and each run's bar is this width times its sample count. Example: width
                // 1000, 100 runs, BarDistance 8 and virtualWidth 1000 give 0.2 pixels per sample.
                barWidth = (m_maximumWidth - (m_imageRenderer.BarDistance * m_currentConsecutiveValues.Count)) / (double)virtualWidth;

                // draw them
                int totalCount = 0;
                for (int i = 0; i < m_currentConsecutiveValues.Count; i++)
                {
                    // Bars that are not BarDecoratorQualityLogNew are skipped and add no width.
                    BarDecoratorQualityLogNew bar = m_barDecorators[i] as BarDecoratorQualityLogNew;
                    if (bar != null)
                    {
                        bar.ConsecutiveValueCount = m_currentConsecutiveValues[i];
                        bar.QualityLoggerValue = null;
                        totalCount += (int)m_currentConsecutiveValues[i].Count;
                        bar.Bar.Size = new SizeF((float)(barWidth * m_currentConsecutiveValues[i].Count), bar.Bar.Height);
                        totalTimeDivisionWidth += bar.Bar.Width;
                    }
                }
            }
            else // we can display each value to a bar without the need to filter
            {
                m_currentConsecutiveValues = null;
                // In this branch each bar is drawn 12 pixels wide, while barWidth counts the 12
                // plus the gap for the division maths below.
                barWidth = 12 + m_imageRenderer.BarDistance;
                RedimensionBarList(qualityLogList.Count);
                for (int i = 0; i < qualityLogList.Count; i++)
                {
                    BarDecoratorQualityLogNew bar = m_barDecorators[i] as BarDecoratorQualityLogNew;
                    if (bar != null)
                    {
                        qualityLogList[i].UpdateCriticalEventsValue(useDiagnoseCounter);
                        bar.QualityLoggerValue = qualityLogList[i];
                        bar.ConsecutiveValueCount = null;
                        bar.Bar.Size = new SizeF(12, bar.Bar.Height);
                        totalTimeDivisionWidth += bar.Bar.Width;
                    }
                }
            }

            // compute the number of time divisions to be drawn
            timeDivisionCount = Math.Max(DEFAULT_TIME_DIVISIONS_COUNT, (int)Math.Ceiling(totalTimeDivisionWidth / (barWidth * numberOfPixelsPerTimeDivision)));
            // The division count above is raised to cover the total bar width and never goes below
            // 4. The zoom is then set so those divisions plus 37 fit, and never goes below 1.
            // Example: 10 samples, 12 per division, bar width 20 and total width 120 keep 4
            // divisions, and the zoom is max(1, 997/1037) = 1.
            m_zoomFactor = Math.Max(1, (((float)timeDivisionCount * barWidth * numberOfPixelsPerTimeDivision) + 37d) / m_visibleBarsWidth);

            // Trims or extends the time-axis decorators so there is exactly one per division,
            // keyed from 0 to count minus 1.
            while (m_decoratorTime.BarDecorators.Count > timeDivisionCount)
            {
                m_decoratorTime.BarDecorators.Remove(m_decoratorTime.BarDecorators.Count - 1);
            }
            while (m_decoratorTime.BarDecorators.Count < timeDivisionCount)
            {
                int barsOrder = m_decoratorTime.BarDecorators.Count;
                m_decoratorTime.BarDecorators.Add(barsOrder, new BarDecoratorQualityLogTime(new Bar(barsOrder), m_decoratorTime));
            }

            float offsetGridRectLeft = (m_imageRenderer.GridRectangle.Left + 6);
            int lastSeconds = 0;
            for (int i = 0; i < timeDivisionCount; i++)
            {
                BarDecoratorQualityLogTime bar = m_decoratorTime.BarDecorators[i];
                // Each label box is 75 wide and shifted left by 37, so it sits about centred on
                // the end of its division, measured from 6 pixels inside the grid's left edge.
                bar.Bar.Location = new PointF((float)(-37 + offsetGridRectLeft + ((i + 1) * barWidth * numberOfPixelsPerTimeDivision)), m_imageRenderer.GridRectangle.Top);
                bar.Bar.Size = new SizeF(75, m_imageRenderer.BarsRectangle.Height - m_imageRenderer.GridRectangle.Top);

                // A label takes the timestamp of the first sample of the next division. Past the
                // data, it extrapolates from the last sample using the logger interval. Past that,
                // it adds one division's worth of intervals to the previous label.
                if (qualityLogList.Count > (i + 1) * numberOfPixelsPerTimeDivision)
                {
                    bar.StartSecond = (int)qualityLogList[(i + 1) * numberOfPixelsPerTimeDivision].TimeStampSeconds;
                }
                else if ((qualityLogList.Count > 0) && (qualityLogList.Count > (i * numberOfPixelsPerTimeDivision)))
                {
                    bar.StartSecond = (int)qualityLogList[qualityLogList.Count - 1].TimeStampSeconds + (((i + 1) * numberOfPixelsPerTimeDivision) - qualityLogList.Count) * m_loggerInterval;
                }
                else
                {
                    bar.StartSecond = lastSeconds + m_loggerInterval * numberOfPixelsPerTimeDivision;
                }

                lastSeconds = bar.StartSecond;
            }

            // Raises Changed once the layout is complete.
            OnChanged(new EventArgs());
        }

        /// <summary>
        /// Searches bars in display order. A single-sample bar matches an exact start second, and a
        /// run matches when the second falls in its half-open span from StartSecond to EndSecond.
        /// Returns the renderer's bar at the same position, or null.
        /// </summary>
        public Bar GetBarWithStartSecond(uint startSecond)
        {
            for (int i = 0; i < m_imageRenderer.BarsDisplayOrder.Count; i++)
            {
                if (m_barDecorators.ContainsKey(m_imageRenderer.BarsDisplayOrder[i]))
                {
                    BarDecoratorQualityLogNew barDecorator = m_barDecorators[m_imageRenderer.BarsDisplayOrder[i]] as BarDecoratorQualityLogNew;
                    if (barDecorator != null)
                    {
                        if (barDecorator.ConsecutiveValueCount == null && barDecorator.StartSecond == startSecond)
                        {
                            return m_imageRenderer.Bars[i];
                        }
                        else if (barDecorator.ConsecutiveValueCount != null && barDecorator.StartSecond <= startSecond && barDecorator.EndSecond > startSecond)
                        {
                            return m_imageRenderer.Bars[i];
                        }
                    }
                }
            }
            return null;
        }

        #region Method(s)

        public override void InitializeBarDecorators()
        {
        }

        public override void DrawLayer0(Graphics graphics)
        {
            // Nothing is drawn on either layer when there is no quality data.
            if (m_hasQualityData)
            {
                Bitmap bitmap = GetBitmap(m_imageRenderer.RulerLeftRectangle.Height);
                if (bitmap == null) return;

                Rectangle rectRuler = m_imageRenderer.RulerLeftRectangle;
                // The ruler and grid are both shifted down by m_offsetY.
                rectRuler.Location = new Point(rectRuler.Left, rectRuler.Top + m_offsetY);

                RulersRenderer.Draw0yAxis(graphics, rectRuler, bitmap, Color.Black, this, false);
                RulersRenderer.Draw0yAxisArrow(graphics, rectRuler, m_colorRuler, false);

                Rectangle rectGrid = m_imageRenderer.GridRectangle;
                rectGrid.Location = new Point(rectGrid.Left, rectGrid.Top + m_offsetY);
                RulersRenderer.DrawGridLines(graphics, rectGrid, m_rulerSegmentsCount);
            }
        }

        public override void DrawLayer1(Graphics graphics)
        {
            if (m_hasQualityData)
            {
                base.DrawLayer1(graphics);

                // The marker is drawn only when it is enabled and the critical value lies inside
                // the displayed range.
                if (m_isCriticalValueVisible &&
                    m_criticalValue >= m_minDisplayedValue &&
                    m_criticalValue <= m_maxDisplayedValue)
                {
                    int yOffset = m_offsetY + m_imageRenderer.GridRectangle.Top + (int)GetOffsetFromBarTop(m_criticalValue);
                    m_imageRenderer.DrawCriticalValueMarkerLeft(graphics, yOffset); 
                } 
            }
        }

        private Bitmap GetBitmap(int height)
        {
            // A zero segment count yields null, and DrawLayer0 then draws nothing.
            if (m_rulerSegmentsCount == 0) return null;

            // Example: a height of 400 with 5 segments gives a mark length of 8.
            int marksLength = height / m_rulerSegmentsCount / 10;
            if (!m_bitmapCache.ContainsKey(marksLength))
            {
                m_bitmapCache.Add(marksLength, RulersRenderer.CreateBitmap(m_rulerSegmentsCount, marksLength, m_colorRuler, 10));
            }
            return m_bitmapCache[marksLength];
        }

        /// <summary>
        /// Keeps the renderer's bars, display order and decorators keyed contiguously from 0. Keys
        /// at or above the new count are removed and missing ones are appended, and existing
        /// decorators are reused.
        /// </summary>
        private void RedimensionBarList(int newNumberOfBars)
        {
            if (newNumberOfBars < m_imageRenderer.Bars.Count)
            {
                int numberOfBarsToDelete = m_imageRenderer.Bars.Count - newNumberOfBars;
                for (int i = 0; i < numberOfBarsToDelete; i++)
                {
                    int barsOrder = newNumberOfBars + i;
                    m_imageRenderer.Bars.Remove(barsOrder);
                    m_imageRenderer.BarsDisplayOrder.Remove(barsOrder);
                    m_barDecorators.Remove(barsOrder);
                }
            }

            for (int i = m_imageRenderer.Bars.Count; i < newNumberOfBars; i++)
            {
                m_imageRenderer.Bars.Add(i, new Bar(i));
                m_imageRenderer.BarsDisplayOrder.Add(i);
                if (!m_barDecorators.ContainsKey(i))
                {
                    BarDecoratorQualityLogNew bar = new BarDecoratorQualityLogNew(m_imageRenderer.Bars[i], this);
                    m_barDecorators.Add(i, bar);
                }
            }
        }

        private void m_decoratorTime_Changed(object sender, EventArgs e)
        {
            // Re-applies the stored flag whenever the time axis changes, which covers values set
            // while the axis was hidden.
            m_decoratorCriticalEvents.IsVisible = m_hasCriticalEvents;
        }

        private void m_decoratorCriticalEvents_Changed(object sender, EventArgs e)
        {
            m_decoratorTime.DrawXAxisArrow = !m_hasQualityData || !m_decoratorCriticalEvents.IsVisible;
            // The renderer reserves its right ruler area only while critical events are visible.
            m_imageRenderer.UseRightRullerRectangle = m_decoratorCriticalEvents.IsVisible;
        }

        #endregion
    }
}
