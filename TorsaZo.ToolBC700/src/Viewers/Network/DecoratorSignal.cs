/*
 * Draws signal levels per network device on top of a NetworkDataImageRenderer, and builds a
 * finished signal image in one static call. DecoratorSignal keeps one bar decorator per device in
 * the shared m_barDecorators dictionary, keyed by device id. Each is a level bar or a square
 * glyph, depending on the display type. The limit properties and SetData reach only decorators
 * already in that dictionary, which InitializeBarDecorators fills from the renderer's bars.
 * DecoratorSignal also paints a logarithmic left ruler, grid lines and limit markers.
 * NetworkDataImageRendererExt wires the address and signal decorators to a renderer, loads
 * stations and data in order, then arranges and renders the image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using TorsaZo.ToolBC600.Viewers.Network;

namespace TorsaZo.ToolBC700.Viewers.Network
{
    /// <summary>
    /// Decorator for the signal layer. The limits and jitter set on it are stored here and copied
    /// into every level decorator, both when the decorator is created and when a property changes
    /// later.
    /// </summary>
    public class DecoratorSignal : Decorator<BarDecorator>
    {
        #region Members
        #region ClassMembers
        public const float RULER_MIN_VALUE = 0f;
        /// <summary>
        /// These set the displayed ruler range in the constructor (0 to 2, unit 1). The SIGNAL
        /// constants bound where limit markers may be drawn and give the positions of the two fixed
        /// red markers.
        /// </summary>
        public const float RULLER_MAX_VALUE = 2f;
        public const float RULLER_UNIT_LENGTH = 1f;
        public const ushort SIGNAL_MIN_VALUE = 150;
        public const ushort SIGNAL_MAX_VALUE = 1500;
        #endregion

        private SignalDisplayType m_displayType;
        /// <summary>
        /// Holds ruler bitmaps keyed by per-segment height rather than by full height. Entries are
        /// added here but never removed.
        /// </summary>
        private Dictionary<int, Bitmap> m_bitmapCache = new Dictionary<int, Bitmap>();
        /// <summary>
        /// Stays null until SetMeasurementPointInfo is called; while null, GetMesPoint returns null
        /// for every device.
        /// </summary>
        private List<TorsaZo.Core.Recorder.MeasuringPointInformation> m_mesPointList = null;
        private ushort m_lowerLimitValue = SIGNAL_MIN_VALUE;
        private ushort m_upperLimitValue = SIGNAL_MAX_VALUE;
        private byte m_critJitterValue = 1;
        #endregion // Members

        #region Constructors
        public DecoratorSignal(NetworkDataImageRenderer imageRenderer, SignalDisplayType displayType)
            : base(imageRenderer)
        {
            m_displayType = displayType;
            // The displayed range must be set before CalculateRulerSegmentCount runs. GetBitmap
            // and the grid drawing both rely on the segment count it produces.
            m_maxDisplayedValue = RULLER_MAX_VALUE;
            m_minDisplayedValue = RULER_MIN_VALUE;
            m_unitLength = 1f;
            CalculateRulerSegmentCount();
        }
        #endregion // Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the lower limit of valid values range.
        /// </summary>
        /// <value>The lower limit value.</value>
        public ushort LowerLimitValue
        {
            get { return m_lowerLimitValue; }
            set
            {
                // Only a real change is pushed to the level decorators and raises Changed.
                // Assigning the current value does nothing.
                if (value != m_lowerLimitValue)
                {
                    m_lowerLimitValue = value;
                    ResetLowerLimit(value);
                    OnChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// Gets or sets the upper limit of valid values range.
        /// </summary>
        /// <value>The upper limit value.</value>
        public ushort UpperLimitValue
        {
            get { return m_upperLimitValue; }
            set
            {
                // Same rule as LowerLimitValue: a new value goes to every level decorator, then
                // Changed is raised.
                if (value != m_upperLimitValue)
                {
                    m_upperLimitValue = value;
                    ResetUpperLimit(value);
                    OnChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// Gets or sets the critical jitter value. This mean that the first and 
        /// the last bit of length specified by critical jitter value can be lower
        /// or higher (respectively) than specified lower or higher limit.
        /// </summary>
        /// <value>The critical jitter value.</value>
        public byte CritJitterValue
        {
            get { return m_critJitterValue; }
            set
            {
                // Square-glyph decorators never receive the jitter value; only level decorators
                // have a CritJitter.
                if (value != m_critJitterValue)
                {
                    m_critJitterValue = value;
                    ResetCritJitter(value);
                    OnChanged(new EventArgs());
                }
            }
        }
       
        #endregion  // Properties

        #region Methods
        #region OverrideMethods
        public override void InitializeBarDecorators()
        {
            // Display types other than Bars and Squares leave the decorator dictionary untouched.
            switch (m_displayType)
            {
                case SignalDisplayType.Bars:
                    foreach (int deviceId in m_imageRenderer.Bars.Keys)
                    {
                        ushort id = (ushort)deviceId;
                        // An existing decorator is re-attached to its bar instead of being
                        // rebuilt, so it keeps its limits and data. A new one takes the current
                        // limit and jitter fields.
                        if (!m_barDecorators.ContainsKey(id))
                        {
                            m_barDecorators.Add(id, new BarDecoratorLevel(m_imageRenderer.Bars[id], this   
                                , m_lowerLimitValue, m_upperLimitValue, m_critJitterValue));
                        }

                        else
                        {
                            m_imageRenderer.Bars[id].AddDecorator(m_barDecorators[id]);
                        }
                        ((BarDecoratorLevel)m_barDecorators[id]).SetMeasuringPoint(GetMesPoint(id));
                    }
                    break;
                case SignalDisplayType.Squares:
                    foreach (int deviceId in m_imageRenderer.Bars.Keys)
                    {
                        ushort id = (ushort)deviceId;
                        if (!m_barDecorators.ContainsKey(id))
                        {
                            // Square glyphs get no limits and no measuring point; they show only
                            // the numeric Value that SetData assigns.
                            m_barDecorators.Add(id, new BarDecoratorSquareGliph(m_imageRenderer.Bars[id], this));
                        }
                        else
                        {
                            m_imageRenderer.Bars[id].AddDecorator(m_barDecorators[id]);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="signalDataList">The signalData list.</param>
        public void SetData(List<TorsaZo.Core.Recorder.SignalLevelData.SignalDataPerDevice> signalDataList)
        {
            // For any other display type, no decorator is updated, but Changed is still raised at
            // the end.
            if ((m_displayType == SignalDisplayType.Bars) || (m_displayType == SignalDisplayType.Squares))
            {
                // A null or empty list clears every decorator: Value becomes null and level
                // decorators drop their SignalData.
                if (signalDataList != null && signalDataList.Count > 0)
                {
                    foreach (TorsaZo.Core.Recorder.SignalLevelData.SignalDataPerDevice sd in signalDataList)
                    {
                        // Entries for devices with no decorator are skipped. If a device appears
                        // twice, the later entry overwrites the earlier one.
                        if (sd != null && m_barDecorators.ContainsKey(sd.DeviceId))
                        {
                            // Level decorators take the whole record. Any other decorator takes
                            // only SignalLevel as a float, or null when the record carries no
                            // SignalData.
                            BarDecoratorLevel bdg = m_barDecorators[sd.DeviceId] as BarDecoratorLevel;
                            if (bdg != null)
                            {
                                bdg.SignalData = sd;
                            }
                            else
                            {
                                if (sd != null && sd.SignalData != null)
                                    m_barDecorators[sd.DeviceId].Value = (float)sd.SignalData.SignalLevel;
                                else
                                    m_barDecorators[sd.DeviceId].Value = null;
                            }
                        }
                    }
                }
                else
                {
                    foreach (BarDecorator barDecorator in m_barDecorators.Values)
                    {
                        BarDecoratorLevel b = barDecorator as BarDecoratorLevel;
                        if (b != null)
                        {
                            b.SignalData = null;
                        }
                        barDecorator.Value = null;
                    }
                }
            }
            OnChanged(new EventArgs());
        }

        /// <summary>
        /// The loop variable is typed BarDecoratorLevel. Square-glyph decorators in the dictionary
        /// are skipped.
        /// </summary>
        private void ResetLowerLimit(ushort lowerLimit)
        {
            foreach (BarDecoratorLevel b in m_barDecorators.Values.OfType<BarDecoratorLevel>())
            {
                b.LowerLimit = lowerLimit;
            }
        }

        /// <summary>
        /// Mirror of ResetLowerLimit for the upper bound, again touching only level decorators.
        /// </summary>
        private void ResetUpperLimit(ushort upperLimit)
        {
            foreach (BarDecoratorLevel b in m_barDecorators.Values.OfType<BarDecoratorLevel>())
            {
                b.UpperLimit = upperLimit;
            }
        }

        /// <summary>
        /// Mirror of ResetLowerLimit for the jitter value.
        /// </summary>
        private void ResetCritJitter(byte critJitter)
        {
            foreach (BarDecoratorLevel b in m_barDecorators.Values.OfType<BarDecoratorLevel>())
            {
                b.CritJitter = critJitter;
            }
        }

        public override void DrawLayer0(Graphics graphics)
        {
            // With a segment count of zero there is no bitmap, and neither the ruler nor the grid
            // is drawn.
            Bitmap smallLineBitmap = GetBitmap(m_imageRenderer.RulerLeftRectangle.Height);
            if (smallLineBitmap == null) return;
            Rectangle ruleRectangle = m_imageRenderer.RulerLeftRectangle;
            // Both the ruler and the grid are shifted down by m_offsetY, so they stay aligned with
            // the bars drawn below the offset.
            ruleRectangle.Location = new Point(ruleRectangle.Left, ruleRectangle.Top + m_offsetY);
            RulersRenderer.Draw0yLogAxis(graphics, ruleRectangle, smallLineBitmap, Color.Black, this, false);
            RulersRenderer.Draw0yAxisArrow(graphics, ruleRectangle, m_colorRuler, false);

            Rectangle imgRectangle = m_imageRenderer.GridRectangle;
            imgRectangle.Location = new Point(imgRectangle.Left, imgRectangle.Top + m_offsetY);
            RulersRenderer.DrawLogGridLines(graphics, imgRectangle, m_rulerSegmentsCount);
        }

        public override void DrawLayer1(Graphics graphics)
        {
            // The base layer draws first, and the markers below are painted over it.
            base.DrawLayer1(graphics);
            int pixel;
            // A limit marker appears only when the limit lies within 150 to 1500. A lower limit of
            // 100 draws no yellow marker, though the red 150 marker still appears.
            if (m_isCriticalValueVisible && (m_lowerLimitValue >= SIGNAL_MIN_VALUE && m_lowerLimitValue <= SIGNAL_MAX_VALUE) )
            {
                // The pixel comes from the value and a height of offset plus ruler height, and is
                // then added to the ruler's top edge. A second marker with a light gray pen is
                // drawn one pixel lower.
                pixel = RulersRenderer.ValueToPixelPA(Convert.ToUInt16(m_lowerLimitValue),
                     m_offsetY + m_imageRenderer.RulerLeftRectangle.Height);
                m_imageRenderer.DrawCriticalValueMarkerLeft(graphics, pixel + m_imageRenderer.RulerLeftRectangle.Top, Pens.Yellow, Brushes.Yellow);
                m_imageRenderer.DrawCriticalValueMarkerLeft(graphics, pixel + m_imageRenderer.RulerLeftRectangle.Top + 1, Pens.LightGray, Brushes.Yellow);
            }
            if (m_isCriticalValueVisible && (m_upperLimitValue >= SIGNAL_MIN_VALUE && m_upperLimitValue <= SIGNAL_MAX_VALUE))
            {
                pixel = RulersRenderer.ValueToPixelPA(Convert.ToUInt16(m_upperLimitValue),
                     m_offsetY + m_imageRenderer.RulerLeftRectangle.Height);
                m_imageRenderer.DrawCriticalValueMarkerLeft(graphics, pixel + m_imageRenderer.RulerLeftRectangle.Top, Pens.Yellow, Brushes.Yellow);
                m_imageRenderer.DrawCriticalValueMarkerLeft(graphics, pixel + m_imageRenderer.RulerLeftRectangle.Top + 1, Pens.LightGray, Brushes.Yellow);
            }

            // The red markers at the fixed SIGNAL_MIN_VALUE and SIGNAL_MAX_VALUE are drawn
            // whenever critical values are visible, whatever the limits are.
            if (m_isCriticalValueVisible)
            {
                pixel = RulersRenderer.ValueToPixelPA(SIGNAL_MIN_VALUE, m_offsetY + m_imageRenderer.RulerLeftRectangle.Height);
                m_imageRenderer.DrawCriticalValueMarkerLeft(graphics, pixel + m_imageRenderer.RulerLeftRectangle.Top, Pens.Red, Brushes.Red);
            }

            if (m_isCriticalValueVisible)
            {
                pixel = RulersRenderer.ValueToPixelPA(SIGNAL_MAX_VALUE, m_offsetY + m_imageRenderer.RulerLeftRectangle.Height);
                m_imageRenderer.DrawCriticalValueMarkerLeft(graphics, pixel + m_imageRenderer.RulerLeftRectangle.Top, Pens.Red, Brushes.Red);
            }
        }

       
        #endregion  // OverrideMethods

        #region PublicMethods

        /// <summary>
        /// Sets measurement point informations.
        /// </summary>
        /// <param name="mesPointList">The measuring point info list.</param>
        public void SetMeasurementPointInfo(List<TorsaZo.Core.Recorder.MeasuringPointInformation> mesPointList)
        {
            // Only the reference is stored. It takes effect on the next InitializeBarDecorators in
            // Bars mode.
            m_mesPointList = mesPointList;
        }
        #endregion // PublicMethods

        #region PrivateMethods

        /// <summary>
        /// Gets the bitmap depending on bitmapCache.
        /// </summary>
        /// <param name="height">The height.</param>
        /// <returns></returns>
        private Bitmap GetBitmap(int height)
        {
            if (m_rulerSegmentsCount == 0) return null;
            // Integer division gives the cache key. With a height of 400 and 2 segments, the key
            // is 400 / 2 / 10 = 20. A height of 409 also gives 20, so it reuses the bitmap first
            // built for 400.
            int segmentHeight = (height / m_rulerSegmentsCount) / 10;
            if (!m_bitmapCache.ContainsKey(segmentHeight))
            {
                // The bitmap is built for the full height passed in, not for the segment height
                // used as the key.
                m_bitmapCache.Add(segmentHeight, RulersRenderer.CreateLogBitmap(height, m_colorRuler));
            }
            return m_bitmapCache[segmentHeight];
        }

        private TorsaZo.Core.Recorder.MeasuringPointInformation GetMesPoint(ushort deviceId)
        {
            if (m_mesPointList != null)
            {
                // Linear search over a copy of the list. It returns the first point whose Id
                // matches, or null when none does.
                return Array.Find(m_mesPointList.ToArray(), mesPointFound => mesPointFound.Id == deviceId);
            }
            else
                return null;

        }
        #endregion // Private Methods

        #endregion // Methods
    }

    /// <summary>
    /// Helper renderer type whose static method produces a complete signal image without a
    /// caller-managed renderer.
    /// </summary>
    public class NetworkDataImageRendererExt : NetworkDataImageRenderer
    {
        public NetworkDataImageRendererExt()
        {}
        
        public static Image RenderNetworSignalImage(Size size, 
                                          List<TorsaZo.Core.Recorder.StationInformation> stationInfoList, 
                                          List<TorsaZo.Core.Recorder.MeasuringPointInformation> measuringPointInfoList,
                                          List<TorsaZo.Core.Recorder.SignalLevelData.SignalDataPerDevice> signalDataList,
                                          ushort lowerLimit, ushort upperLimit, byte critJitter)
        {
            // A plain NetworkDataImageRenderer is created here, not this subclass.
            NetworkDataImageRenderer imageRenderer = new NetworkDataImageRenderer();
            DecoratorAddress addressRenderer = new DecoratorAddress(imageRenderer);
            addressRenderer.DrawXAxisArrow = true;
            imageRenderer.AddDecoratorXAxis(addressRenderer);
            // Bars mode with critical markers shown. The setters below only store values at this
            // point, because no level decorators exist yet; they receive the stored values when
            // created.
            DecoratorSignal signalRenderer = new DecoratorSignal(imageRenderer, SignalDisplayType.Bars);
            signalRenderer.IsCriticalValueVisible = true;
            signalRenderer.LowerLimitValue = lowerLimit;
            signalRenderer.UpperLimitValue = upperLimit;
            signalRenderer.CritJitterValue = critJitter;
            // Width needed for the stations: 22 pixels each, plus 60 and then 20. Ten stations
            // need 300, so a requested width of 250 is raised to 300. The height is never changed.
            // A null station list throws here.
            int defaultWidth = stationInfoList.Count * 22 + 60;
            defaultWidth += 20;
            if (defaultWidth > size.Width)
            {
                size.Width = defaultWidth;
            }
            signalRenderer.Label = string.Empty;
            // The signal decorator is added before SetNetworkData, which gives the renderer its
            // stations; SetData afterwards can only reach devices that already have decorators.
            imageRenderer.AddDecorator(signalRenderer);
            imageRenderer.SetNetworkData(stationInfoList);
            addressRenderer.SetMeasurementPointInfo(measuringPointInfoList);
            signalRenderer.SetData(signalDataList);
            imageRenderer.SetPreferedSize(size);
            imageRenderer.BackColor = Color.WhiteSmoke;
            imageRenderer.WrapImage = false;
            // Layout must be arranged before RenderImage so the ruler, grid and bar rectangles
            // used by the draw methods are set.
            imageRenderer.ArrangeGraphicElements();
            return imageRenderer.RenderImage();
        }
    }
}
