/*
 * Lays out and paints network bar charts into a bitmap, with one bar per station or measuring
 * point, y-axis decorators that draw values and scales, and one x-axis decorator that draws the
 * axis and bar labels. Four of the five static factories use the same call order: create a
 * renderer, add the x-axis decorator (which lets SetPreferedSize build the ruler, grid and bar
 * rectangles), add y-axis decorators, load bars and data, set size and wrapping, then call
 * ArrangeGraphicElements and RenderImage. ArrangeGraphicElements places bars left to right from
 * the display-order list and wraps them into extra rows or widens the grid. RenderImage draws
 * decorator layer 0 for each row, then the bars clipped to the grid, then the selected bar, then
 * decorator layer 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TorsaZo.Core.Recorder;
using TorsaZo.ToolBC600.Configuration.Definitions;
using TorsaZo.Utils;


namespace TorsaZo.ToolBC600.Viewers.Network
{
    public class NetworkDataImageRenderer
    {
        #region Constants

        /// <summary>
        /// Fallback size used by the constructor and by RenderImage when a preferred dimension is
        /// zero.
        /// </summary>
        public const int DEFAULT_IMAGE_HEIGHT = 300;
        public const int DEFAULT_IMAGE_WIDTH  = 600;
        /// <summary>
        /// Horizontal gap in pixels added after each bar by ArrangeGraphicElements; the quality log
        /// image sets it to 0.
        /// </summary>
        protected const int DEFAULT_BAR_DISTANCE = 2;

        #endregion

        #region Member variables

        private int m_barDistance = DEFAULT_BAR_DISTANCE;

        /// <summary>
        /// Area between the two rulers where bars sit; SetPreferedSize sets it, and
        /// ArrangeGraphicElements may widen it when the bars overflow.
        /// </summary>
        protected Rectangle m_gridRectangle;
        /// <summary>
        /// Same columns as the grid but starting at y=0 with the full row height; its height sets
        /// the clip for bar drawing in RenderImage.
        /// </summary>
        protected Rectangle m_barsRectangle;

        /// <summary>
        /// Left ruler is RulersRenderer.RULER_WIDTH wide; the right ruler is that wide or a fixed
        /// 20 pixels, depending on UseRightRullerRectangle.
        /// </summary>
        protected Rectangle m_rulerLeftRectangle;
        protected Rectangle m_rulerRightRectangle;

        /// <summary>
        /// Bars keyed by bar id (station address or measuring point number/id); the display order
        /// list decides which of them are laid out and in what order.
        /// </summary>
        private Dictionary<int, Bar>       m_bars;
        private List<IDecorator>           m_decoratorsYAxis;
        /// <summary>
        /// Only one x-axis decorator is held; RenderImage returns null while it is unset, and
        /// SetPreferedSize does nothing without it because the ruler height depends on its
        /// AvailableHeight.
        /// </summary>
        private IDecoratorXAxis            m_decoratorXAxis;
        /// <summary>
        /// Bar ids in left-to-right order; an id with no entry in m_bars is skipped by layout and
        /// drawing.
        /// </summary>
        private List<int>                  m_barsDisplayOrder;

        private Size  m_preferedSize;
        private Color m_backColor;
        private Font  m_font;
        private Bar   m_selectedBar;

        private bool  m_wrapImage;

        /// <summary>
        /// Number of image rows that wrapping produced; the bitmap height is the row height times
        /// this value.
        /// </summary>
        private int  m_rowCount;
        private bool m_useRightRullerRectangle;
        
        // Needed to display a partial picture
        private bool   m_isPartialPicture;
        /// <summary>
        /// Sum of visible bar widths from the last layout, without the bar gaps.
        /// </summary>
        private float  m_totalBarsWidth;
        /// <summary>
        /// Horizontal scroll offset into the full bar strip; bars are shifted left by this when
        /// drawn, and it stays 0 until SetPartialPictureProperties is called.
        /// </summary>
        private float  m_partialPictureOffsetX;
        /// <summary>
        /// Total pixel width of the partial image, rulers included.
        /// </summary>
        private float  m_partialPictureWidth;
        #endregion

        #region Constructor

        public NetworkDataImageRenderer()
        {
            // Rectangles stay empty until an x-axis decorator is added, since SetPreferedSize only
            // builds them when one exists.
            m_preferedSize     = new Size(DEFAULT_IMAGE_WIDTH, DEFAULT_IMAGE_HEIGHT);

            m_bars             = new Dictionary<int, Bar>();
            m_barsDisplayOrder = new List<int>();
            m_decoratorsYAxis  = new List<IDecorator>();
            
            // 7.5 pt font in the platform's default control font family; m_backColor stays at its
            // default until the caller sets BackColor.
            m_font = new Font(Control.DefaultFont.FontFamily, 7.5f);
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Renders a network quality image.
        /// </summary>
        public static Image RenderNetworkQualityImage(Size size, List<StationInformation> stationInfoList, List<MeasuringPointInformation> measuringPointInfoList, List<QualityDataPerDevice> qualityDataList, UInt16 qualityThreshold)
        {
            // Instantiate the NetworkDataImageRenderer class and set
            // the network info.
            NetworkDataImageRenderer renderer = new NetworkDataImageRenderer();           
            
            // The x-axis decorator is added first because AddDecoratorXAxis calls SetPreferedSize,
            // which builds the grid; AddDecorator then reads the grid height as the decorator's
            // available height.
            DecoratorAddress decoratorAddress = new DecoratorAddress(renderer);
            decoratorAddress.DrawXAxisArrow = true;
            renderer.AddDecoratorXAxis(decoratorAddress);

            DecoratorQuality decoratorQuality = new DecoratorQuality(renderer, QualityDisplayType.Bars);

            // Evaluate the required width and change the preferred size of the result image if necessary
            int qualityImageWidth = ((stationInfoList.Count * 22) + 60); // station count * (bar width + bar distance) + ruler width (left and right)
            if (StationViewerSettings.Instance.AutoEvaluation)
            {
                decoratorQuality.CriticalValue = qualityThreshold;
                decoratorQuality.IsCriticalValueVisible = true;
                
                qualityImageWidth += 60; // offset for critical value arrow
            }
            else
            {
                qualityImageWidth += 20;
            }

            // The requested width is only ever widened, never narrowed; e.g. a 300 wide request
            // with the 340 above becomes 340.
            if (qualityImageWidth > size.Width)
            {
                size.Width = qualityImageWidth;
            }

            // Empty label, so no y-axis caption text is set for this chart.
            decoratorQuality.Label = string.Empty;

            renderer.AddDecorator(decoratorQuality);
            
            // SetNetworkData builds the bars and then re-runs InitializeBarDecorators on both
            // decorators, so the decorators must be added before this call and their data set
            // after it.
            renderer.SetNetworkData(stationInfoList);
            decoratorAddress.SetMeasurementPointInfo(measuringPointInfoList);
            decoratorQuality.SetData(qualityDataList);

            // Applying the final size recomputes the rectangles; if the height differs from the
            // 300 default, each y-axis decorator gets the new grid height.
            renderer.SetPreferedSize(size);
            renderer.BackColor = Color.WhiteSmoke;
            // Wrapping stays off, so ArrangeGraphicElements widens the grid instead of adding
            // rows, and RenderImage enlarges the image to match.
            renderer.WrapImage = false;                                 // Note: for network quality image, never wrap to new line

            // Arrange the grpahic elements:
            renderer.ArrangeGraphicElements();

            return renderer.RenderImage();
        }


        /// <summary>
        /// Renders a measuring points disturbance image.
        /// </summary>
        public static Image RenderMesPointsDisturbanceImage(Size size, List<MeasuringPointInformation> measuringPointInfoList, List<DisturbDataPerDevice> disturbDataList, UInt16? selectedMesId)
        {
            // Instantiate the NetworkDataImageRenderer class and set
            // the network info.
            NetworkDataImageRenderer renderer = new NetworkDataImageRenderer();

            // This overload only adds bars, keyed by Number, and marks the one whose Id matches
            // selectedMesId; decorators added later call InitializeBarDecorators themselves, so
            // they still see these bars.
            renderer.SetNetworkData(measuringPointInfoList, selectedMesId);
            
            // Decorators are added after the bars here, unlike the station image, because this
            // SetNetworkData overload does not reinitialise decorators.
            DecoratorMesPoint decoratorAddress = new DecoratorMesPoint(renderer, measuringPointInfoList);
            decoratorAddress.DrawXAxisArrow = true;
            decoratorAddress.Label          = "<Mes. points>";
            renderer.AddDecoratorXAxis(decoratorAddress);

            // With auto evaluation the critical line comes from the viewer settings; otherwise the
            // decorator keeps its own default visibility.
            DecoratorDisturbance decoratorDisturbance = new DecoratorDisturbance(renderer, DisturbanceDisplayType.Squares);
            if (StationViewerSettings.Instance.AutoEvaluation)
            {
                decoratorDisturbance.CriticalValue = StationViewerSettings.Instance.CritDisturbance.Value;
                decoratorDisturbance.IsCriticalValueVisible = true;
            }
            decoratorDisturbance.Label = "<Disturbance-free voltage range>";

            renderer.AddDecorator(decoratorDisturbance);
            
            // Data is set after AddDecorator so the decorator already has its available height and
            // per-bar decorators.
            decoratorDisturbance.SetData(disturbDataList);

            renderer.BackColor = Color.WhiteSmoke;
            renderer.SetPreferedSize(size);
            renderer.WrapImage = true;

            // Arrange the grpahic elements.
            renderer.ArrangeGraphicElements();

            return renderer.RenderImage();
        }


        /// <summary>
        /// Renders a measuring points disturbance image including rising and falling edged detection.
        /// </summary>
        public static Image RenderMesPointsEdgeImage(Size size, List<MeasuringPointInformation> measuringPointInfoList, List<DisturbDataPerDevice> disturbDataList, UInt16? selectedMesId)
        {
            // Instantiate the NetworkDataImageRenderer class and set
            // the network info.
            NetworkDataImageRenderer renderer = new NetworkDataImageRenderer();

            renderer.SetNetworkData(measuringPointInfoList, selectedMesId);

            DecoratorMesPoint decoratorAddress = new DecoratorMesPoint(renderer, measuringPointInfoList);
            decoratorAddress.DrawXAxisArrow = true;
            decoratorAddress.Label          = "<Mes. points>";
            renderer.AddDecoratorXAxis(decoratorAddress);

            // Same setup as the disturbance image, except the decorator carries separate labels
            // for rising and falling edges.
            DecoratorEdge decoratorDisturbance = new DecoratorEdge(renderer);
            if (StationViewerSettings.Instance.AutoEvaluation)
            {
                decoratorDisturbance.CriticalValue = StationViewerSettings.Instance.CritEdge.Value;
                decoratorDisturbance.IsCriticalValueVisible = true;
            }
            decoratorDisturbance.LabelFallingEdge = "<Falling edge>";
            decoratorDisturbance.LabelRisingEdge  = "<Rising edge>";

            renderer.AddDecorator(decoratorDisturbance);

            decoratorDisturbance.SetData(disturbDataList);

            renderer.BackColor = Color.WhiteSmoke;
            renderer.SetPreferedSize(size);
            renderer.WrapImage = true;

            // Arrange the grpahic elements.
            renderer.ArrangeGraphicElements();

            return renderer.RenderImage();
        }


        /// <summary>
        /// Renders the measurement points quality image.
        /// </summary>
        public static Image RenderMesPointsQualityImage(Size size, List<MeasuringPointInformation> measuringPointInfoList, List<QualityDataPerDevice> qualityDataList, UInt16? selectedMesId, UInt16 qualityThreshold)
        {
            // Instantiate the NetworkDataImageRenderer class and set
            // the network info.
            NetworkDataImageRenderer renderer = new NetworkDataImageRenderer();

            renderer.SetNetworkData(measuringPointInfoList, selectedMesId);

            DecoratorMesPoint decoratorAddress = new DecoratorMesPoint(renderer, measuringPointInfoList);
            decoratorAddress.DrawXAxisArrow    = true;
            decoratorAddress.Label             = "<Mes. points>";

            renderer.AddDecoratorXAxis(decoratorAddress);

            DecoratorQuality decoratorQuality = new DecoratorQuality(renderer, QualityDisplayType.Squares);
            if (StationViewerSettings.Instance.AutoEvaluation)
            {
                decoratorQuality.CriticalValue = qualityThreshold;
                decoratorQuality.IsCriticalValueVisible = true;
            }
            decoratorQuality.Label = "<Quality level>";

            renderer.AddDecorator(decoratorQuality);

            decoratorQuality.SetData(qualityDataList);

            renderer.BackColor   = Color.WhiteSmoke;
            renderer.SetPreferedSize(size);
            renderer.WrapImage   = true;

            // Arrange the grpahic elements.
            renderer.ArrangeGraphicElements();

            return renderer.RenderImage();
        }


        /// <summary>
        /// Renders the station quality log image.
        /// </summary>
        public static Image RenderStationQualityLogImage(Size size, List<QualityLoggerValue> qualityLogData, DateTime startDateTime, int timeInterval, UInt16 qualityThreshold, bool hasCriticalEvents, bool hasQualityData)
        {
            // Any exception while building or drawing makes this method return null, the same
            // result the caller gets from RenderImage when nothing can be drawn.
            try
            {
                // first instantiate the network data renderer class and set the network info
                NetworkDataImageRenderer renderer = new NetworkDataImageRenderer();

                // No x-axis decorator is added here, so SetPreferedSize and RenderImage depend on
                // one being set on the renderer by other means; otherwise the grid stays empty and
                // the result is null.
                DecoratorQualityLog decoratorQualityLog = new DecoratorQualityLog(renderer);
                renderer.AddDecorator(decoratorQualityLog);
                decoratorQualityLog.DecoratorTime.StartTime = startDateTime;                
                decoratorQualityLog.LoggerInterval          = timeInterval;
                // Bars touch each other with no gap, since the gap is added to the layout position
                // after every bar.
                renderer.BarDistance = 0;
                renderer.SetPreferedSize(size);
                decoratorQualityLog.ZoomFactor        = 1;
                decoratorQualityLog.HasQualityData    = hasQualityData;
                decoratorQualityLog.HasCriticalEvents = hasCriticalEvents;
                renderer.BackColor                    = Color.WhiteSmoke;                                                            
                if (StationViewerSettings.Instance.AutoEvaluation)
                {
                    decoratorQualityLog.CriticalValue = qualityThreshold;
                    decoratorQualityLog.IsCriticalValueVisible = true;
                }
                else
                {
                    decoratorQualityLog.IsCriticalValueVisible = false;
                }
                // Reads the grid width after SetPreferedSize, so the decorator knows how many
                // pixels of bars can be shown.
                decoratorQualityLog.VisibleBarsWidth = renderer.m_gridRectangle.Width;

                // Data is loaded before the layout pass so any bars the decorator creates get
                // positions.
                decoratorQualityLog.SetData(qualityLogData, true);

                renderer.ArrangeGraphicElements(); 

                return renderer.RenderImage();
            }
            catch (Exception)
            {
                return null;
            }
        }


        #endregion 

        #region Properties

        public bool UseRightRullerRectangle
        {
            set
            {
                // Recomputes the layout only on an actual change; SetPreferedSize rebuilds the
                // right ruler with RULER_WIDTH or the fixed 20 pixels.
                if (m_useRightRullerRectangle != value)
                {
                    m_useRightRullerRectangle = value;

                    SetPreferedSize(m_preferedSize);
                }
            }

            get
            {
                return m_useRightRullerRectangle;
            }
        }

        public bool WrapImage
        {
            set
            {
                m_wrapImage = value;
            }

            get
            {
                return m_wrapImage;
            }
        }

        public Dictionary<int, Bar> Bars
        {
            get
            {
                return m_bars;
            }
        }

        public Color BackColor
        {
            set
            {
                m_backColor = value;
            }

            get
            {
                return m_backColor;
            }
        }

        public Rectangle GridRectangle
        {
            get
            {
                return m_gridRectangle;
            }
        }

        public Rectangle BarsRectangle
        {
            get
            {
                return m_barsRectangle;
            }
        }

        public Rectangle RulerLeftRectangle
        {
            get
            {
                return m_rulerLeftRectangle;
            }
        }

        public Rectangle RulerRightRectangle
        {
            get
            {
                return m_rulerRightRectangle;
            }
        }

        public List<int> BarsDisplayOrder
        {
            set
            {
                m_barsDisplayOrder = value;
            }

            get
            {
                return m_barsDisplayOrder;
            }
        }

        public Font Font
        {
            get
            {
                return m_font;
            }

            set
            {
                m_font = value;
            }
        }

        public Bar SelectedBar
        {
            get
            {
                return m_selectedBar;
            }

            set
            {
                // Stores the bar and clears IsSelected on every other bar; setting null deselects
                // all of them.
                m_selectedBar = value;

                // Set the selection state for all other bars to false
                foreach (Bar bar in m_bars.Values)
                {
                    bar.IsSelected = (bar == value);
                }
            }
        }

        public int BarDistance
        {
            set
            {
                m_barDistance = value;
            }

            get
            {
                return m_barDistance;
            }
        }

        public List<IDecorator> Decorators
        {
            get
            {
                // Returns a new list with the y-axis decorators first and the x-axis decorator
                // last, so changing the result does not change the renderer.
                List<IDecorator> decorators = new List<IDecorator> (m_decoratorsYAxis);
                if (m_decoratorXAxis != null)
                {
                    decorators.Add(m_decoratorXAxis);
                }
                return decorators;
            }
        }

        public Size PreferedSize
        {
            get
            {
                return m_preferedSize;
            }
        }

        public float TotalBarsWidth
        {
            get
            {
                return m_totalBarsWidth;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Adds a decorator to the rendererer and calculates best height fit.
        /// </summary>
        public void AddDecorator(IDecorator decorator)
        {

            // The decorator sizes itself to the current grid height, which is 0 if no x-axis
            // decorator has been added yet; SetPreferedSize updates it later when the height
            // changes.
            decorator.AvailableHeight = m_gridRectangle.Height;
            m_decoratorsYAxis.Add(decorator);

            // Builds per-bar decorators for the bars already present, then re-runs the layout so
            // positions reflect the current state.
            decorator.InitializeBarDecorators();

            ArrangeGraphicElements();
        }


        /// <summary>
        /// Adds a decorator to the rendererer and reserves the best space available.
        /// </summary>
        public void AddDecoratorXAxis(IDecoratorXAxis decorator)
        {

            // Replaces any earlier x-axis decorator; its AvailableHeight is reserved at the bottom
            // of each row.
            m_decoratorXAxis = decorator;

            decorator.InitializeBarDecorators();
            
            // Passing the current size keeps the height unchanged, so this only rebuilds the
            // rectangles to make room for the new x-axis decorator.
            SetPreferedSize(m_preferedSize);
            
            ArrangeGraphicElements();
        }


        /// <summary>
        /// Sets the prefered size and changes available space for bar decorators.
        /// </summary>
        public void SetPreferedSize(Size size)
        {
            // Without an x-axis decorator nothing is computed and m_preferedSize is not even
            // stored.
            if (m_decoratorXAxis != null)
            {
                // Left ruler runs from y=20 down to the space above the x-axis decorator; e.g.
                // height 300 with an x-axis AvailableHeight of 60 gives a ruler from 20 to 240,
                // 220 pixels high.
                m_rulerLeftRectangle = new Rectangle(0,              20,
                                                     RulersRenderer.RULER_WIDTH, 
                                                     size.Height - m_decoratorXAxis.AvailableHeight - 20);

                if (m_useRightRullerRectangle)
                {
                    // Right ruler sits flush with the right edge, either full ruler width or a
                    // fixed 20 pixel margin below.
                    m_rulerRightRectangle = new Rectangle(size.Width - RulersRenderer.RULER_WIDTH,
                                                          m_rulerLeftRectangle.Top,
                                                          RulersRenderer.RULER_WIDTH, 
                                                          m_rulerLeftRectangle.Height);
                }
                else
                {
                    m_rulerRightRectangle = new Rectangle(size.Width - 20, 
                                                          m_rulerLeftRectangle.Top, 
                                                          20, 
                                                          m_rulerLeftRectangle.Height);
                }
            
                // Grid fills the width left between the two rulers and shares their top and
                // height.
                m_gridRectangle      = new Rectangle(m_rulerLeftRectangle.Right, 
                                                    m_rulerLeftRectangle.Top, 
                                                    size.Width - m_rulerLeftRectangle.Width - m_rulerRightRectangle.Width, 
                                                    m_rulerLeftRectangle.Height);
            
                // Bars rectangle uses the grid columns but the full row height from 0, so bars and
                // labels drawn above and below the grid stay inside the clip.
                m_barsRectangle      = new Rectangle(m_gridRectangle.Left, 
                                                    0, 
                                                    m_gridRectangle.Width, 
                                                    size.Height);

                // Compares with the previous size before it is overwritten below, so y-axis
                // decorators are resized only when the height really changes; the assignment must
                // stay after this check.
                if (m_preferedSize.Height != size.Height)
                {
                    foreach (IDecorator decorator in m_decoratorsYAxis)
                    {
                        decorator.AvailableHeight = m_gridRectangle.Height;
                    }
                }

                m_preferedSize = size;
            }
        }


        /// <summary>
        /// Switches layout and rendering into partial mode for good; there is no way to turn it off
        /// again on the same instance.
        /// </summary>
        public void SetPartialPictureProperties(float displayBarOffsetX, float displayBarWidth)
        {
            m_isPartialPicture       = true;
            m_partialPictureOffsetX  = displayBarOffsetX;
            m_partialPictureWidth    = displayBarWidth;
        }


        /// <summary>
        /// Syncs the bars with the station list, then rebuilds every decorator's per-bar data so it
        /// matches the new bar set.
        /// </summary>
        public void SetNetworkData(List<StationInformation> stationInfoList)
        {
            CreateBars(stationInfoList);

            foreach (IDecorator decorator in m_decoratorsYAxis)
            {
                decorator.InitializeBarDecorators();
            }

            if (m_decoratorXAxis != null)
            {
                m_decoratorXAxis.InitializeBarDecorators();
            }
        }


        public void SetNetworkData(List<MeasuringPointInformation> measuringPointInfoList)
        {
            CreateBars(measuringPointInfoList);

            foreach (IDecorator decorator in m_decoratorsYAxis)
            {
                decorator.InitializeBarDecorators();
            }

            if (m_decoratorXAxis != null)
            {
                m_decoratorXAxis.InitializeBarDecorators();
            }
        }


        /// <summary>
        /// Adds bars only for new numbers and never removes existing ones or reinitialises
        /// decorators; a null list leaves everything unchanged.
        /// </summary>
        public void SetNetworkData(List<MeasuringPointInformation> measuringPointInfoList, UInt16? selectedMesId)
        {
            if (measuringPointInfoList != null)
            {
                foreach (MeasuringPointInformation mesPointInfo in measuringPointInfoList)
                {
                    // The bar key is the Number cast to UInt16, while selection below compares the
                    // Id, so the two fields act as separate keys.
                    if (!m_bars.ContainsKey((int)(UInt16)mesPointInfo.Number))
                    {
                        Bar bar = new Bar((UInt16)mesPointInfo.Number);
                        m_bars.Add(bar.Id, bar);
                        m_barsDisplayOrder.Add(bar.Id);
                        // Also false when selectedMesId is null, so a null selection marks
                        // nothing.
                        bar.IsSelected = (selectedMesId == mesPointInfo.Id && selectedMesId != null);
                    }
                }
            }
        }


        public void ArrangeGraphicElements()
        {
            // Rebuilds every position from scratch, so it can be called again after any change in
            // size, bars or decorators.
            m_totalBarsWidth = 0;

            float posX, posY;
            posX           = m_gridRectangle.Left;
            posY           = m_gridRectangle.Top;
            // Starts with one row; wrapping adds rows and moves each into a band one preferred
            // height lower.
            m_rowCount     = 1;

            for (int i = 0; i < m_barsDisplayOrder.Count; i++)
            {
                int barId = m_barsDisplayOrder[i];
                
                // Invisible bars and ids without a bar take no space and keep their old Location.
                if (m_bars.ContainsKey(barId) && m_bars[barId].Visible)
                {
                    m_bars[barId].Location = new PointF(posX, posY);
                    // Bar height runs from the grid top to the bottom of the row, so it covers the
                    // x-axis decorator area too.
                    m_bars[barId].Size     = new SizeF(m_bars[barId].Width, (float)m_preferedSize.Height - m_gridRectangle.Top);

                    // Advances by width plus gap, but the total width counts only bar widths.
                    posX            += (m_bars[barId].Width + m_barDistance);
                    m_totalBarsWidth = m_totalBarsWidth + m_bars[barId].Width;

                    // Wraps once the next bar, assuming it has the width of this one, would pass
                    // the grid's right edge. Example: left 40, right 240, width 20, gap 2: bars go
                    // to 40, 62, ..., 216; then posX 238 + 20 > 240, so the next bar starts a new
                    // row.
                    if ((posX + m_bars[barId].Width) > m_gridRectangle.Right)
                    {
                        if (m_wrapImage)
                        {
                            m_rowCount++;

                            posY  += m_preferedSize.Height;
                            posX   = m_gridRectangle.Left;
                        }
                    }
                }
            }

            // If the last bar triggered a wrap, posX was reset to the left edge with no bar after
            // it, so the empty extra row is dropped.
            if ((posX == m_gridRectangle.Left) && (m_rowCount > 1))
            {
                m_rowCount--;
            }
            
            // With wrapping on, an overflowing posX is reset inside the loop; so this widens the
            // grid when wrapping is off, to posX minus left rounded up (the trailing gap
            // included), and moves the right ruler to stay beside it.
            if (!m_isPartialPicture && posX > m_gridRectangle.Right)
            {
                m_gridRectangle.Size = new Size((int)Math.Ceiling(posX - m_gridRectangle.Left), m_gridRectangle.Height);
                m_rulerRightRectangle.Location = new Point(m_gridRectangle.Right, m_rulerRightRectangle.Top);
            }
            else if (m_isPartialPicture && posX > m_gridRectangle.Right)
            {
                // In partial mode the grid is sized to the partial image width minus both rulers
                // instead of to the full bar strip; the offset then chooses which part is shown.
                m_gridRectangle.Size = new Size((int)m_partialPictureWidth - m_rulerRightRectangle.Width - m_rulerLeftRectangle.Width, m_gridRectangle.Height); 
                m_rulerRightRectangle.Location = new Point(m_gridRectangle.Right, m_rulerRightRectangle.Top);
            }
        }

        
        /// <summary>
        /// Render image.
        /// </summary>
        public Image RenderImage()
        {
            // The x-axis decorator is told the scroll offset so its labels shift with the bars.
            if (m_decoratorXAxis != null)
            {
                m_decoratorXAxis.BarsOffsetX = m_partialPictureOffsetX;
                                                        
                // A zero preferred dimension falls back to the defaults, while the partial width
                // or the ruler-plus-grid sum can override the width.
                Size size = m_preferedSize;
                if (m_preferedSize.Width == 0)
                {
                    size.Width = DEFAULT_IMAGE_WIDTH;
                }
                if (m_preferedSize.Height == 0)
                {
                    size.Height   = DEFAULT_IMAGE_HEIGHT;
                }
                
                if (m_isPartialPicture)
                {
                    size.Width = (int)m_partialPictureWidth;
                }
                else if (size.Width < m_rulerLeftRectangle.Width + m_gridRectangle.Width + m_rulerRightRectangle.Width)
                {
                    // Makes the image wide enough for a grid that ArrangeGraphicElements widened,
                    // e.g. 40 + 500 + 20 = 560 when the preferred width was 300.
                    size.Width = m_rulerLeftRectangle.Width + m_gridRectangle.Width + m_rulerRightRectangle.Width;
                }

                // Returns null instead of creating a bitmap with no width or height, e.g. when the
                // rectangles were never built.
                if (m_rulerRightRectangle.Right > 0 && (size.Height * m_rowCount) > 0)
                {
                    // Rows are stacked vertically; decorators draw each row by shifting down with
                    // DecoratorOffsetY set to row index times the preferred height.
                    Image image = new Bitmap(size.Width, size.Height * m_rowCount);
                    
                    Graphics gc = Graphics.FromImage(image);
                    gc.Clear(Color.WhiteSmoke);
                    
                    for (int i=0; i<m_rowCount; i++)
                    {
                        // Draw layer 0
                        foreach (IDecorator decorator in m_decoratorsYAxis)
                        {
                            IDecorator decoratorYAxis = decorator;
                            // The offset is set on each decorator before drawing, even an
                            // invisible one, so the later passes start from a known value.
                            decoratorYAxis.DecoratorOffsetY = i * m_preferedSize.Height;

                            if (decoratorYAxis.IsVisible)
                            {
                                decoratorYAxis.DrawLayer0(gc);
                            }
                        }

                        // The x-axis decorator is always drawn, with no IsVisible check.
                        m_decoratorXAxis.DecoratorOffsetY = i * m_preferedSize.Height;
                        m_decoratorXAxis.DrawLayer0(gc);

                    }

                    // Bars can draw only inside the grid columns and 5 pixels above the grid top;
                    // the rulers and anything past the right edge are cut off.
                    gc.Clip = new Region(new Rectangle(m_gridRectangle.Left, m_gridRectangle.Top - 5, m_gridRectangle.Width, m_barsRectangle.Height));                   
                                       
                    // Draw bars

                    // If it is a partial picture, determine the first bar being displayed and the last bar being displayed
                    if (m_isPartialPicture)
                    {
                        // Finds the first bar in display order whose left edge is at or beyond the
                        // scroll offset; it compares full-strip coordinates before any shift.
                        int index      = 0;
                        float currentX = m_barsRectangle.Left;

                        while (currentX < m_barsRectangle.Left + m_partialPictureOffsetX && index < m_barsDisplayOrder.Count)
                        {
                            int barId = m_barsDisplayOrder[index++];
                            if (m_bars.ContainsKey(barId))
                            {
                                currentX = m_bars[barId].Left;
                            }
                        }

                        // The scan stepped one past the bar that reached the offset, so step back
                        // to start drawing with that bar.
                        if (index > 0 && currentX >= m_barsRectangle.Left + m_partialPictureOffsetX)
                        {
                            index--;
                        }
                        
                        // Draws until the last drawn bar's left edge reaches the right end of the
                        // visible window; that bar pokes past the edge and is clipped.
                        while (currentX < m_barsRectangle.Left + m_partialPictureOffsetX + m_gridRectangle.Width && index < m_barsDisplayOrder.Count)
                        {
                            int barId = m_barsDisplayOrder[index++];

                            if (m_bars.ContainsKey(barId))
                            {
                                // Crude hack to ensure correct bar coordinate
                                PointF tempLocation = m_bars[barId].Location;
                                // Shifts the bar into image coordinates only for drawing, then
                                // restores it so the stored layout stays in full-strip coordinates
                                // for hit tests and the next render.
                                m_bars[barId].Location = new PointF(m_bars[barId].Left - m_partialPictureOffsetX, m_bars[barId].Top);

                                m_bars[barId].Draw(gc);
                                m_bars[barId].Location = tempLocation;
                                
                                currentX = m_bars[barId].Left;
                            }
                        }                        
                    } // m_isPartialPicture
                    else
                    {
                        // Selected bars are skipped here so the selected bar can be drawn last, on
                        // top of its neighbours.
                        for (int k = 0; k < m_barsDisplayOrder.Count; k++)
                        {
                            int barId = m_barsDisplayOrder[k];

                            if (m_bars.ContainsKey(barId) && !m_bars[barId].IsSelected)
                            {
                                m_bars[barId].Draw(gc);
                            }
                        }
                    }
                    
                    // Draw the selected bar
                    if (m_selectedBar != null && m_barsDisplayOrder.Contains(m_selectedBar.Id))
                    {
                        // Crude hack to ensure correct bar coordinate
                        PointF tempLocation = m_selectedBar.Location;
                        // Same temporary shift as for partial bars; when not in partial mode the
                        // offset is 0, so the location is unchanged.
                        m_selectedBar.Location = new PointF(m_selectedBar.Left - m_partialPictureOffsetX, m_selectedBar.Top);

                        m_selectedBar.DrawSelected(gc);
                        m_selectedBar.Location = tempLocation;
                    }

                    // Layer 1 and the rulers are drawn without the clip, so they can cover the
                    // rulers and margins.
                    gc.ResetClip();

                    // Draw layer 1
                    for (int i=0; i<m_rowCount; i++)
                    {
                        foreach (IDecorator decorator in m_decoratorsYAxis)
                        {
                            IDecorator decoratorYAxis = decorator;
                            decoratorYAxis.DecoratorOffsetY = i * m_preferedSize.Height;

                            if (decoratorYAxis.IsVisible)
                            {
                                decoratorYAxis.DrawLayer1(gc);
                            }
                        }

                        // A no-data decorator's layer 0 is drawn again in this later pass, so its
                        // output ends up on top of the bars as well as under them.
                        IDecorator noDataDecorator = m_decoratorsYAxis.Find(delegate (IDecorator t) { return t is DecoratorNoDataAvailable; });
                        if (noDataDecorator != null)
                        {
                            noDataDecorator.DecoratorOffsetY = i * m_preferedSize.Height;
                            if (noDataDecorator.IsVisible)
                            {
                                noDataDecorator.DrawLayer0(gc);
                            }
                        }

                        // The x-axis decorator draws its layer 1 last in each row, over everything
                        // else in that row.
                        m_decoratorXAxis.DecoratorOffsetY = i * m_preferedSize.Height;
                        m_decoratorXAxis.DrawLayer1(gc);
                    }
                    
                    // The caller owns the returned bitmap; only the Graphics used to draw it is
                    // released here.
                    gc.Dispose();

                    return image;
                }
            }

            // Reached when no x-axis decorator is set or the size check above fails.
            return null;
        }


        public void DrawCriticalValueMarkerLeft(Graphics graphics, int y)
        {
            // Draws a red line across the grid shifted 5 pixels left and a triangle in the left
            // ruler pointing right; e.g. grid left 40 gives x = 23, with the tip at 33 and the
            // base from y-5 to y+5.
            graphics.DrawLine(Pens.Red, m_gridRectangle.Left - 5, y, m_gridRectangle.Right - 5, y);

            int x = m_gridRectangle.Left - 15 - 2;

            GraphicsPath arrow = new GraphicsPath(new Point[] { new Point(x,      y - 5),
                                                                new Point(x + 10, y    ),
                                                                new Point(x,      y + 5) },
                                                                new byte[]  { 1, 1, 1 }, 
                                                                FillMode.Winding);

            graphics.FillPath(Brushes.Red, arrow);
            arrow.Dispose();
        }


        public void DrawCriticalValueMarkerLeft(Graphics graphics, int y, Pen pen, Brush brush)
        {
            // Same geometry as the overload above, but the caller chooses the colours and the
            // triangle is also outlined with the pen.
            graphics.DrawLine(pen, m_gridRectangle.Left - 5, y, m_gridRectangle.Right - 5, y);

            int x = m_gridRectangle.Left - 15 - 2;

            GraphicsPath arrow = new GraphicsPath(new Point[] { new Point(x,      y - 5),
                                                                new Point(x + 10, y    ),
                                                                new Point(x,      y + 5) },
                                                                new byte[]  { 1, 1, 1 }, 
                                                                FillMode.Winding);

            graphics.FillPath(brush, arrow);
            graphics.DrawPolygon(pen, arrow.PathPoints);
            arrow.Dispose();
        }

            
        public void DrawCriticalValueMarkerRight(Graphics graphics, int y)
        {
            // Mirror image for the right side: line shifted 5 pixels right, with a triangle
            // starting at right ruler left + 17 and its tip pointing left at left + 7.
            graphics.DrawLine(Pens.Red, m_gridRectangle.Left + 5, y, m_gridRectangle.Right + 5, y);
            
            int x = m_rulerRightRectangle.Left + 15 + 2;

            GraphicsPath arrow = new GraphicsPath(new Point[] { new Point(x,      y - 5),
                                                                new Point(x - 10, y    ),
                                                                new Point(x,      y + 5) },
                                                                new byte[]  { 1, 1, 1 }, 
                                                                FillMode.Winding);

            graphics.FillPath(Brushes.Red, arrow);
            arrow.Dispose();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Adds/removes a bar on comparing current bars to the information of the new network data.
        /// </summary>
        private void CreateBars(List<StationInformation> stationInfoList)
        {
            if (stationInfoList != null)
            {
                // Keys are copied to an array first, because removing from the dictionary while
                // looping over its live key collection would throw.
                int[] keyValues = new int[m_bars.Keys.Count];
                m_bars.Keys.CopyTo(keyValues, 0);
                
                // Remove all bars which are obviously no more in the network.
                foreach (int key in keyValues)
                {
                    // Bars are matched to stations by address; a bar with no station at that
                    // address is dropped from the dictionary, the display order and every
                    // decorator.
                    StationInformation si = stationInfoList.Find(delegate (StationInformation stationInfo) { return stationInfo.Address == key; });
                    
                    if (si == null)
                    {
                        m_bars.Remove(key);
                        m_barsDisplayOrder.Remove(key);

                        // Each y-axis decorator is treated as a Decorator<BarDecorator> so it can
                        // drop that bar's per-bar data.
                        foreach (Decorator<BarDecorator> decorator in m_decoratorsYAxis)
                        {
                            if (decorator != null)
                            {
                                decorator.RemoveBar(key);
                            }
                        }

                        if (m_decoratorXAxis != null)
                        {
                            m_decoratorXAxis.RemoveBar(key);
                        }
                    }
                }

                // The display order is rebuilt from the list order, so the stations' order in the
                // list sets the bar order.
                m_barsDisplayOrder.Clear();

                // Add all bars of the new network.
                foreach (StationInformation stationInfo in stationInfoList)
                {
                    // Stations without an address get no bar and no place in the display order.
                    if (stationInfo.Address == null)
                    {
                        continue;
                    }

                    // Add a new bar if it was not present before allready
                    if (stationInfo.Address != null && !m_bars.ContainsKey((int)stationInfo.Address.Value))
                    {
                        Bar bar = new Bar(stationInfo.Address.Value);

                        // Only newly created bars get the bold master font; an existing bar keeps
                        // the font it already has.
                        if (stationInfo.IsMaster)
                        {
                            bar.Font = new Font(bar.Font, FontStyle.Bold);
                        }

                        m_bars.Add(bar.Id, bar);
                    }
                    // Visibility is updated on new and existing bars; a repeated address adds the
                    // id twice to the display order, and the layout then places that bar twice,
                    // keeping the last position.
                    m_bars[stationInfo.Address.Value].Visible = stationInfo.IsVisible;
                    m_barsDisplayOrder.Add(stationInfo.Address.Value);
                }
            }
        }

        /// <summary>
        /// Adds/removes a bar on comparing current bars to the information of the new network data.
        /// </summary>
        private void CreateBars(List<MeasuringPointInformation> mesPointInfoList)
        {
            if (mesPointInfoList != null)
            {
                // Same remove-then-rebuild logic as the station overload, but bars are keyed by
                // measuring point Id.
                int[] keyValues = new int[m_bars.Keys.Count];
                m_bars.Keys.CopyTo(keyValues, 0);

                // Remove all bars which are obviously no more in the network.
                foreach (int key in keyValues)
                {
                    MeasuringPointInformation mdi = mesPointInfoList.Find(delegate (MeasuringPointInformation mesp) { return mesp.Id == key; });
                    
                    if (mdi == null)
                    {
                        m_bars.Remove(key);
                        m_barsDisplayOrder.Remove(key);

                        foreach (Decorator<BarDecorator> decorator in m_decoratorsYAxis)
                        {
                            if (decorator != null)
                            {
                                decorator.RemoveBar(key);
                            }
                        }

                        if (m_decoratorXAxis != null)
                        {
                            m_decoratorXAxis.RemoveBar(key);
                        }
                    }
                }

                // The order is rebuilt from the measuring point list order.
                m_barsDisplayOrder.Clear();

                // Add all bars of the new network.
                foreach (MeasuringPointInformation mesPointInfo in mesPointInfoList)
                {
                    // Add a new bar if it was not present before allready
                    if (!m_bars.ContainsKey(mesPointInfo.Id))
                    {
                        Bar bar = new Bar(mesPointInfo.Id);

                        m_bars.Add(bar.Id, bar);
                    }
                    // Measuring point bars are always visible, so none is skipped during layout.
                    m_bars[mesPointInfo.Id].Visible = true;
                    m_barsDisplayOrder.Add(mesPointInfo.Id);
                }
            }
        }

        #endregion
    }
}
