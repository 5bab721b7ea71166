/*
 * Draws an oscilloscope view: four waveform channels created in the constructor, two measurement
 * cursors and an optional trigger marker, on a time axis that can be zoomed and scrolled.
 * OscilloscopeImageRenderer supplies the grid and waveform geometry. This control caches a grid
 * bitmap and a waveform bitmap widened by the zoom factor, and paints only the strip that the zoom
 * scroll bar selects. Zoom index, scroll position and scroll ratio feed m_timeScaleFactor and
 * m_timeTranslateFactor, which place every cursor and trigger rectangle, so any change to them
 * must be followed by UpdateScaleAndTranslateFactors. Mouse input maps pixels back to time through
 * TransformSpacePosInTimePos, and GetCurrentImageForReport redraws the same state into a
 * standalone bitmap.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

#endregion

namespace Calrito.Controls
{
    /// <summary>
    /// A basic versatile oscilloscope.
    /// </summary>
    public class OscilloscopeControl : UserControl
    {
        #region Private members

        //Performs all drawing operations.
        private OscilloscopeImageRenderer m_imageRenderer = null;

        /// <summary>
        /// Fill colour of both cursor bars; the CursorsColor setter also copies it to the scroll
        /// bar thumb.
        /// </summary>
        private Color m_cursorsColor = Color.RoyalBlue;
        private Color m_borderColor = Color.Black;

        /// <summary>
        /// Each channel's PropertyChanged is wired to Channel_PropertyChanged, so its wave path and
        /// the data bitmap are rebuilt when it changes.
        /// </summary>
        private List<Channel> m_channels = new List<Channel>();

        private bool m_isBorderVisible  = false;

        /// <summary>
        /// Index into TimeAxisZoomValues; 0 is the unzoomed view, where the scroll ratio is 1 and
        /// the time scale factor is 1.
        /// </summary>
        private int m_currentZoomIndex = 0;

        /// <summary>
        /// Font for the cursor distance text; OnResize replaces it with a bold pixel font when grid
        /// cells are tall enough.
        /// </summary>
        private Font m_customFont = null;

        /// <summary>
        /// The trigger bar is drawn, hit-tested and draggable only while this is true; dragging
        /// also needs m_canMoveTrigger.
        /// </summary>
        private bool m_isTriggerPositionVisible = false;
        private bool m_canMoveTrigger = false;
        private Color m_triggerPositionColor = Color.Red;

        private int m_triggerPositionIndex = 0;
        /// <summary>
        /// Trigger position in the same time units as the cursor values; m_triggerPositionIndex is
        /// kept as its rounded point index.
        /// </summary>
        private double m_triggerPositionValue = 0;

        /// <summary>
        /// While false, the TriggerPositionIndex setter ignores writes, so a drag moves the bar
        /// without updating the index or raising TriggerPositionIndexChanged until the mouse is
        /// released.
        /// </summary>
        private bool m_canRaiseTriggerPosChanged = true;

        /// <summary>
        /// Pixel gap used around the grid, the distance label and the report labels.
        /// </summary>
        private const int MARGIN = 6;
        private const int RADIUS = 5;
        /// <summary>
        /// ActPanning is divided by this to give the metre figure shown next to the cursor
        /// distance.
        /// </summary>
        private const float METER_IN_NS = 8.7f;
        /// <summary>
        /// Pixel width of every cursor and trigger bar, and the inset used to keep them inside the
        /// grid and scroll bar.
        /// </summary>
        private const int CURSOR_WIDTH = 2;
        private const int RIGHT_INDEX_OFFSET = 3000;
        /// <summary>
        /// ChangeTriggerLocation keeps the trigger at least this far below EndingValue * 1000.
        /// </summary>
        private const float RIGHT_TIME_OFFSET = 15615;

        /// <summary>
        /// Hit and paint area of the trigger bar, recomputed only while the trigger is visible.
        /// </summary>
        private Rectangle m_triggerPositionRectangle = new Rectangle();

        /// <summary>
        /// Point where a cursor drag began; (-1, -1) means no cursor drag, which the X &gt; 0 tests
        /// rely on.
        /// </summary>
        private Point m_currentCursorMouseDown;
        /// <summary>
        /// Point where a trigger drag began; (-1, -1) means no trigger drag.
        /// </summary>
        private Point m_currentTriggerMouseDown;

        #region Double buffering members

        /// <summary>
        /// Grid bitmap at control size, drawn by OnPaintBackground and rebuilt by
        /// CreateBackgroundImage.
        /// </summary>
        private Image m_backgroundImage;
        /// <summary>
        /// All channel waves drawn at the current zoom width (grid width × m_timeScaleFactor);
        /// OnPaint copies only the visible strip.
        /// </summary>
        private Image m_dataImage;

        #endregion

        #region Cursor values

        /// <summary>
        /// Horizontal zoom multiplier TimeAxisZoomValues[0] / TimeAxisZoomValues[index]; with the
        /// constructor's values, index 2 gives 750 / 187.5 = 4.
        /// </summary>
        private double m_timeScaleFactor = 0;
        /// <summary>
        /// Grid left edge minus the scrolled pixel offset; added to a scaled space position to get
        /// a screen x.
        /// </summary>
        private float m_timeTranslateFactor = 0;

        /// <summary>
        /// Cursor positions in time units; rectangles and scroll bar markers are derived from them.
        /// </summary>
        private double m_cursor1Value = 0;
        private double m_cursor2Value = 0;

        /// <summary>
        /// Screen rectangles for the cursor bars, used both for painting and as mouse hit areas.
        /// </summary>
        private Rectangle m_cursorRectangle1 = new Rectangle();
        private Rectangle m_cursorRectangle2 = new Rectangle();

        #endregion

        #region Controls

        /// <summary>
        /// Designer container, disposed in Dispose when not null.
        /// </summary>
        private IContainer components = null;
        private HorizontalScrollBarControl zoomScrollBarControl;
        private VerticalLabelControl voltageVerticalLabelControl;
        private Label lblCursor;
        private RadioButton radFirstCursor;
        private RadioButton radSecondCursor;
        private Label lblZoom;
        private Button btnDown;
        private Button btnUp;
        private TableLayoutPanel tblButtons;
        private ResizableTextBoxControl rtbcTime;

        #endregion

        #endregion

        #region Public members

        /// <summary>
        /// Factor converting a time value (in ns) into a point index.
        /// </summary>
        public const decimal TIME_NS_TO_POINT_INDEX_FACTOR = 0.192m;

        //Constructor
        public OscilloscopeControl()
        {
            // Starts with the control font until OnResize can size a font from the grid cell
            // height.
            m_customFont = this.Font;

            // The renderer must exist before InitializeComponent and before any property below,
            // since those properties read and write it.
            m_imageRenderer = new OscilloscopeImageRenderer();

            InitializeComponent();

            // UserPaint, AllPaintingInWmPaint and double buffering route all drawing through
            // OnPaintBackground and OnPaint to an off-screen buffer, and ResizeRedraw repaints on
            // every resize.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | 
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.DoubleBuffer, true);

            // Each zoom step halves the ns per division, which matches CalculateScrollRatio
            // doubling the virtual grid width with 2^index.
            m_imageRenderer.TimeAxisZoomValues = new float[] { 750F, 375F, 187.5F, 93.75F };
            // Goes through the property so both cursors are centred at half of IntervalLength1000
            // and their rectangles are built.
            this.TimeAxisDataRange = new DataRange(0F, 42.66F, false);

            m_imageRenderer.VoltageAxisDataRange = new DataRange(-6F, 6F, false);
            // Must follow InitializeComponent because the setter writes the voltage label text.
            this.VoltageAxisZoomValue = 500F;

            // Needs the zoom values set above: it reads TimeAxisZoomValues[0] for the time text
            // and runs ApplyTimeAxisZoom, which first attaches the scroll bar event handlers.
            this.CurrentZoomIndex = 0;

            this.zoomScrollBarControl.IsScrollVisible = true;
            this.zoomScrollBarControl.IsScrollFixed = false;
            this.zoomScrollBarControl.ScrollWidth = this.zoomScrollBarControl.Width;
            this.zoomScrollBarControl.ScrollColor = this.CursorsColor;

            // Index 0 of four values leaves "-" disabled and "+" enabled.
            EnableZoomButtons();

            // Selects cursor 1 as the one moved by clicks and drags.
            this.radFirstCursor.Checked = true;

            // Channels are added last, so the property setters above run with an empty channel
            // list and draw no waves.
            Channel channel = new Channel(Color.Yellow);
            channel.PropertyChanged += new PropertyChangedEventHandler(Channel_PropertyChanged);
            this.m_channels.Add(channel);
            Channel channel2 = new Channel(Color.LightGreen);
            channel2.PropertyChanged += new PropertyChangedEventHandler(Channel_PropertyChanged);
            this.m_channels.Add(channel2);
            Channel channel3 = new Channel(Color.LightBlue);
            channel3.PropertyChanged += new PropertyChangedEventHandler(Channel_PropertyChanged);
            this.m_channels.Add(channel3);
            Channel channel4 = new Channel(Color.DarkOrange);
            channel4.PropertyChanged += new PropertyChangedEventHandler(Channel_PropertyChanged);
            this.m_channels.Add(channel4);
        }

        /// <summary>
        /// Like the other colour setters, this only invalidates; the grid bitmap is rebuilt by
        /// CreateBackgroundImage, which OnResize calls.
        /// </summary>
        [Browsable(true)]
        [Description("Grid background color.")]
        public Color GridBackColor
        {
            get { return this.m_imageRenderer.GridBackColor; }

            set
            {
                this.m_imageRenderer.GridBackColor = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Description("Grid lines color.")]
        public Color GridLinesColor
        {
            get { return this.m_imageRenderer.GridLinesColor; }

            set
            {
                this.m_imageRenderer.GridLinesColor = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Description("Middle grid line color.")]
        public Color MiddleLineColor
        {
            get { return this.m_imageRenderer.MiddleLineColor; }

            set
            {
                this.m_imageRenderer.MiddleLineColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the time axis data.
        /// </summary>
        /// <value>The data.</value>
        [Browsable(false)]
        [Description("The range of data (measured in micros) represented on time(X) axis. ")]
        public DataRange TimeAxisDataRange
        {
            get { return this.m_imageRenderer.TimeAxisDataRange; }

            set
            {
                // Time values are in the range's units × 1000, matching StartingValue * 1000 in
                // TransformSpacePosInTimePos.
                this.m_imageRenderer.TimeAxisDataRange = value;

                // Changing the range recentres both cursors on the same point, so ActPanning
                // becomes 0.
                this.m_cursor1Value = value.IntervalLength1000 / 2d;
                this.m_cursor2Value = this.m_cursor1Value;

                // Rectangles are rebuilt from the current scale and translate factors, which this
                // setter does not recompute.
                UpdateCursor1Rectangle();
                UpdateCursor2Rectangle();
            }
        }

        /// <summary>
        /// Gets or sets the voltage axis data.
        /// </summary>
        /// <value>The data.</value>
        [Description("The range of data (measured in V) represented on voltage(Y) axis. ")]
        [Browsable(false)]
        public DataRange VoltageAxisDataRange
        {
            get { return m_imageRenderer.VoltageAxisDataRange; }
            // Only forwards to the renderer; no wave paths or images are rebuilt and nothing is
            // invalidated.
            set { m_imageRenderer.VoltageAxisDataRange = value; }
        }

        [Browsable(true)]
        [Description("The zoom value(measured in mV) for data represented on voltage(Y) axis. ")]
        public float VoltageAxisZoomValue
        {
            get { return m_imageRenderer.VoltageAxisZoomValue; }

            set
            {
                // Zero is ignored because the voltage zoom is a divisor, for example in the report
                // image height.
                if (value != 0)
                {
                    this.m_imageRenderer.VoltageAxisZoomValue = value;
                    // With the constructor's 500 this shows "500 mV/Div".
                    this.voltageVerticalLabelControl.Text = string.Format("{0} mV/Div", value);
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets the time axis zoom values.
        /// </summary>
        /// <value>The zoom value to be applied when drawing the waveforms.</value>
        [Description("The zoom values (measured in ns) for data represented on time(X) axis. ")]
        [Browsable(true)]
        public float[] TimeAxisZoomValues
        {
            get { return m_imageRenderer.TimeAxisZoomValues; }

            set
            {
                // The setter does not check for null or an empty array; CurrentZoomIndex below
                // immediately reads element 0.
                this.m_imageRenderer.TimeAxisZoomValues = value;
                // Resets to the unzoomed view, which also refreshes button states and the time
                // text from the new array.
                this.CurrentZoomIndex = 0;
                // Paths are rebuilt before the factors; UpdateScaleAndTranslateFactors recreates
                // the data image again only if the scale factor changed.
                UpdateChannelWavePaths();
                UpdateScaleAndTranslateFactors();

                this.Invalidate();
                this.zoomScrollBarControl.Invalidate();
            }
        }

        /// <summary>
        /// The setter has no bounds check; the "+" and "-" buttons stay in range only because
        /// EnableZoomButtons disables them at the ends. An index outside TimeAxisZoomValues throws
        /// when the text is formatted.
        /// </summary>
        public int CurrentZoomIndex
        {
            get {return m_currentZoomIndex;}

            set 
            {
                m_currentZoomIndex = value;
                EnableZoomButtons();

                // For index 1 of the constructor values the box reads "375 ns".
                rtbcTime.Text = string.Format("{0} ns", TimeAxisZoomValues[m_currentZoomIndex]);
                // Ratio and scroll position must be recomputed after the index changes, since both
                // derive from it.
                ApplyTimeAxisZoom();
            }
        }

        [DefaultValue(0)]
        [Browsable(false)]
        public int TriggerPositionIndex
        {
            get {return m_triggerPositionIndex;}

            set
            {
                // Writes are dropped while a trigger drag is in progress; see
                // m_canRaiseTriggerPosChanged.
                if (m_canRaiseTriggerPosChanged)
                {
                    if (m_triggerPositionIndex != value)
                    {
                        m_triggerPositionIndex = value;
                        // Decimal division snaps the trigger value to the exact time of the point
                        // index, for example 193 / 0.192 = 1005.2083…; that setter then writes
                        // back Round(1005.2083 × 0.192) = 193, which equals the stored index, so
                        // the recursion stops.
                        TriggerPositionValue = (double)(m_triggerPositionIndex / TIME_NS_TO_POINT_INDEX_FACTOR);
                        // Raised after the value and rectangle are updated, once per accepted
                        // index change.
                        OnTriggerPositionIndexChanged(new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Private; written by ChangeTriggerLocation and by the TriggerPositionIndex setter.
        /// </summary>
        double TriggerPositionValue
        {
            get {return m_triggerPositionValue;}

            set
            {
                // Redraw happens only on a real change, but the index write below runs every time,
                // so releasing the mouse at the same x still commits the pending index.
                if (m_triggerPositionValue != value)
                {
                    m_triggerPositionValue = value;
                    UpdateTriggerPositionRectangle();
                    this.zoomScrollBarControl.Invalidate();
                    this.Invalidate();
                }

                // Converts to the nearest point index; for 1000 the index is Round(192.0) = 192.
                // While m_canRaiseTriggerPosChanged is false this write is ignored.
                TriggerPositionIndex = (int)Math.Round((decimal)m_triggerPositionValue * TIME_NS_TO_POINT_INDEX_FACTOR);
            }
        }

        public bool TriggerPositionIsVisible
        {
            get {return m_isTriggerPositionVisible;}

            set
            {
                m_isTriggerPositionVisible = value;

                // The rectangle is not maintained while hidden, so it is rebuilt when the trigger
                // is shown again.
                if (m_isTriggerPositionVisible)
                {
                    UpdateTriggerPositionRectangle();
                }
            }
        }

        /// <summary>
        /// Together with TriggerPositionIsVisible, this decides whether clicks and drags move the
        /// trigger instead of the active cursor.
        /// </summary>
        public bool CanMoveTrigger
        {
            get { return m_canMoveTrigger; }
            set { m_canMoveTrigger = value; }
        }

        [Browsable(true)]
        [Description("The color to draw the vertical cursors.")]
        public Color CursorsColor
        {
            get { return m_cursorsColor; }

            set 
            { 
                m_cursorsColor = value;
                this.zoomScrollBarControl.ScrollColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Always non-negative, whichever cursor is further right.
        /// </summary>
        [Browsable(true)]
        [Description("The distance (in ns) between the two vertical cursors.")]
        public float ActPanning
        {
            // For cursors at 1000 and 3500 the value is 2500.
            get { return (float)Math.Abs(this.Cursor1Value - this.Cursor2Value); }
        }

        /// <summary>
        /// The list is exposed directly; channels added through it are not subscribed to
        /// Channel_PropertyChanged.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Channel> Channels
        {
            get { return m_channels; }
        }

        [Browsable(true)]
        [Description("The color of the control's border.")]
        public Color BorderColor
        {
            get { return m_borderColor; }
            
            set 
            { 
                m_borderColor = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Description("Specifies whether the control's border is visible or not.")]
        public bool IsBorderVisible
        {
            get { return m_isBorderVisible; }
            
            set 
            { 
                m_isBorderVisible = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Sets the caption of the "Zoom" label to the left of the zoom buttons.
        /// </summary>
        [Browsable(true)]
        [Description("Specifies whether the control's border is visible or not.")]
        public string ZoomText
        {
            get { return this.lblZoom.Text; }

            set
            {
                this.lblZoom.Text = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Sets the caption of the label in front of the two cursor radio buttons.
        /// </summary>
        [Browsable(true)]
        [Description("Specifies whether the control's border is visible or not.")]
        public string CursorText
        {
            get { return this.lblCursor.Text; }

            set
            {
                this.lblCursor.Text = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Hit area of the cursor chosen by the radio buttons; only this cursor can be grabbed and
        /// dragged.
        /// </summary>
        RectangleF ActiveCursorRectangle
        {
            get {return radFirstCursor.Checked ? m_cursorRectangle1 : m_cursorRectangle2;}
        }

        /// <summary>
        /// Setting the value moves the cursor bar and its scroll bar marker; the value is stored
        /// without clamping.
        /// </summary>
        public double Cursor1Value
        {
            get { return m_cursor1Value; }
            set 
            {
                m_cursor1Value = value;
                UpdateCursor1Rectangle();
                this.zoomScrollBarControl.Invalidate();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Uses the same 192 / 1000 ratio as TIME_NS_TO_POINT_INDEX_FACTOR.
        /// </summary>
        public uint Cursor1Index
        {
            // Truncates toward zero: 5000 gives 960 and 5004 gives 960.768, stored as 960.
            get { return (uint)(Cursor1Value * 192d / 1000d); }
            // Inverse conversion: 960 gives 5000.
            set { Cursor1Value = value * 1000d / 192d; }
        }

        public double Cursor2Value
        {
            get { return m_cursor2Value; }
            set 
            {
                m_cursor2Value = value;
                UpdateCursor2Rectangle();
                this.zoomScrollBarControl.Invalidate();
                this.Invalidate();
            }
        }

        public uint Cursor2Index
        {
            get { return (uint)(Cursor2Value * 192d / 1000d); }
            set { Cursor2Value = value * 1000d / 192d; }
        }

        /// <summary>
        /// Point index of the time at the left edge of the visible grid strip.
        /// </summary>
        public uint XAxisMinValue
        {
            get
            {
                // Pixel 0 is shifted by the scroll offset inside TransformSpacePosInTimePos, so
                // this is the first visible time.
                double fxPosition = TransformSpacePosInTimePos(0);
                // Rounded rather than truncated, unlike the cursor index getters.
                return (uint)Math.Round(fxPosition * 192d / 1000d, 0);
            }

            set
            {
                // Index → time → renderer space position → pixels of the zoomed virtual grid.
                var xSpaceValue = m_imageRenderer.TransformTimePosInSpacePos(value * 1000d / 192d) * m_timeScaleFactor;
                // Dividing by ScrollRatio turns virtual-grid pixels into scroll bar pixels,
                // inverting the ScrollPosition × ScrollRatio offset used elsewhere.
                this.zoomScrollBarControl.ScrollPosition = (float)(xSpaceValue / this.zoomScrollBarControl.ScrollRatio);
            }
        }

        #endregion public members

        #region Event handlers

        #region Flickering avoidance

        /// <summary>
        /// Paints the cached grid bitmap, the optional border and the cursor distance text behind
        /// what OnPaint draws.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            if (m_backgroundImage != null)
            {
                // The bitmap is null until the first OnResize with a positive grid cell height.
                e.Graphics.DrawImage(m_backgroundImage, 0, 0);
            }

            if (this.m_isBorderVisible)
            {
                using (Pen borderPen = new Pen(this.m_borderColor))
                {
                    // Width - 1 and Height - 1 keep the one-pixel pen inside the client area.
                    e.Graphics.DrawRectangle(borderPen, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
                } // using
            }

            // Drawn here, under the data image and cursors painted by OnPaint.
            DrawDistanceBetweenCursors(e.Graphics, m_imageRenderer);
        }

        #endregion

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // Keeps the renderer's background in step with the control.
            m_imageRenderer.BackColor = this.BackColor;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Priority order: grab the trigger bar, grab the active cursor, otherwise jump to the
            // clicked x.
            if (e.Button == MouseButtons.Left)
            {
                // Trigger grab wins when the trigger bar overlaps the active cursor.
                if (m_canMoveTrigger && m_isTriggerPositionVisible && m_triggerPositionRectangle.Contains(e.X, e.Y))
                {
                    m_currentTriggerMouseDown = new Point(e.X, e.Y);
                }
                else if (this.ActiveCursorRectangle.Contains(new Point(e.X, e.Y)))
                {
                    m_currentCursorMouseDown = new Point(e.X, e.Y);
                }
                else
                {
                    // Both drag origins are cleared, so the jump below does not start a drag.
                    m_currentCursorMouseDown = new Point(-1, -1);
                    m_currentTriggerMouseDown = new Point(-1, -1);
                    // Only clicks strictly between the grid's top and bottom edges move anything.
                    if ((e.Y > this.m_imageRenderer.GridRectangle.Top) && (e.Y < this.m_imageRenderer.GridRectangle.Bottom))
                    {
                        if (this.m_canMoveTrigger && m_isTriggerPositionVisible)
                        {
                            // A click-jump commits at once: the index updates and
                            // TriggerPositionIndexChanged may fire.
                            m_canRaiseTriggerPosChanged = true;
                            // The x passed on is relative to the grid's left edge, as
                            // ChangeTriggerLocation and ChangeCurrentCursorLocation expect.
                            ChangeTriggerLocation(e.X - (int)this.m_imageRenderer.GridRectangle.Left);
                        }
                        else
                        {
                            // When the trigger cannot be moved, a click moves whichever cursor is
                            // selected.
                            ChangeCurrentCursorLocation(e.X - (int)this.m_imageRenderer.GridRectangle.Left);
                        }
                    }
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Ends any cursor drag on release of any button.
            m_currentCursorMouseDown = new Point(-1, -1);

            // A trigger drag is committed only on left-button release, when MouseDown recorded a
            // trigger grab.
            if (e.Button == MouseButtons.Left &&
                m_canMoveTrigger && m_isTriggerPositionVisible && 
                m_currentTriggerMouseDown.X > 0)
            {
                // Re-enables index updates so this final position sets TriggerPositionIndex and
                // can raise the event.
                m_canRaiseTriggerPosChanged = true;
                ChangeTriggerLocation(e.X - (int)this.m_imageRenderer.GridRectangle.Left);
            }

            // Cleared after the commit test above, which needed the drag origin.
            m_currentTriggerMouseDown = new Point(-1, -1);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // With no button pressed only the mouse pointer shape changes, to show what a press
            // would grab.
            if (e.Button == MouseButtons.None)
            {
                if (m_isTriggerPositionVisible && 
                    m_triggerPositionRectangle.Contains(e.X, e.Y))
                {
                    if (this.m_canMoveTrigger)
                    {
                        //can change
                        this.Cursor = Cursors.SizeWE;
                    }
                    else if (!this.ActiveCursorRectangle.Contains(new Point(e.X, e.Y)))
                    {
                        //trigger cannot be moved
                        this.Cursor = Cursors.No;
                    }
                    else
                    {
                        //trigger is over the active cursor
                        this.Cursor = Cursors.SizeWE;
                    }
                }
                else if(this.ActiveCursorRectangle.Contains(new Point(e.X, e.Y)))
                {
                    // Over the active cursor the pointer shows that it can be dragged.
                    this.Cursor = Cursors.SizeWE;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }

            }
            else if (e.Button == MouseButtons.Left && m_currentCursorMouseDown.X > 0)
            {
                // Cursor drag: each move places the active cursor at the pointer, clamped to the
                // grid.
                ChangeCurrentCursorLocation(e.X - (int)this.m_imageRenderer.GridRectangle.Left);
            }
            else if (e.Button == MouseButtons.Left && 
                m_canMoveTrigger && m_isTriggerPositionVisible && 
                m_currentTriggerMouseDown.X > 0)
            {
                // Trigger drag: the bar follows the pointer without committing the index;
                // OnMouseUp commits it.
                m_canRaiseTriggerPosChanged = false;
                ChangeTriggerLocation(e.X - (int)m_imageRenderer.GridRectangle.Left);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Nothing is drawn without zoom values, because the scale factor and data image depend
            // on them.
            if ((m_imageRenderer.TimeAxisZoomValues != null) && (m_imageRenderer.TimeAxisZoomValues.Length > 0))
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                if (m_imageRenderer.GridRoundedRectangle != null)
                {
                    // Clips cursors, trigger and waves to the renderer's rounded grid outline when
                    // it has one.
                    e.Graphics.IntersectClip(new Region(m_imageRenderer.GridRoundedRectangle.GraphicsPath));
                }

                e.Graphics.FillRectangle(new SolidBrush(m_cursorsColor), m_cursorRectangle1);
                e.Graphics.FillRectangle(new SolidBrush(m_cursorsColor), m_cursorRectangle2);

                // The trigger bar is painted after the cursors, so it covers them where they
                // overlap.
                if (m_isTriggerPositionVisible)
                {
                    e.Graphics.FillRectangle(new SolidBrush(m_triggerPositionColor), m_triggerPositionRectangle);
                }

                //draw information for the current cursor
                Pen p = new Pen(Color.Black, 2);
                p.DashStyle = DashStyle.Dot;

                // The dotted line goes on the cursor that is not selected: cursor 2 when
                // radFirstCursor is checked.
                RectangleF currentCursorRectangle = radFirstCursor.Checked ? m_cursorRectangle2 : m_cursorRectangle1;
                e.Graphics.DrawLine(p, currentCursorRectangle.Location, new PointF(currentCursorRectangle.Left, currentCursorRectangle.Bottom));

                if (m_dataImage != null)
                {
                    // This rectangle is the source strip of the data image, starting at the
                    // scrolled pixel offset and as wide as the scroll bar; the grid rectangle in
                    // the call below is the destination.
                    RectangleF destRect = new RectangleF((float)(zoomScrollBarControl.ScrollPosition * zoomScrollBarControl.ScrollRatio), 0F, zoomScrollBarControl.Width, m_imageRenderer.GridRectangle.Height);
                    // Drawn last, so waves paint over the cursor and trigger bars.
                    e.Graphics.DrawImage(m_dataImage, m_imageRenderer.GridRectangle, destRect, GraphicsUnit.Pixel);
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The grid sits above the docked scroll bar, MARGIN from the top and MARGIN above the
            // scroll bar.
            this.m_imageRenderer.GridRectangle = new RectangleF(zoomScrollBarControl.Left, MARGIN, zoomScrollBarControl.Width, (float)(zoomScrollBarControl.Top - 2 * MARGIN));

            if (m_imageRenderer.GridCellHeight > 0)
            {
                // The larger font is used only when a cell is taller than 2 × MARGIN = 12 px, and
                // never smaller than 9 px; a cell height of 20 gives a bold 20 px font.
                if ((m_imageRenderer.GridCellHeight - MARGIN) > MARGIN)
                {
                    m_customFont = new Font(this.Font.FontFamily, (float)Math.Max(9, m_imageRenderer.GridCellHeight), FontStyle.Bold, GraphicsUnit.Pixel);
                }
                else
                {
                    m_customFont = this.Font;
                }

                // Width of the unzoomed grid, GridCellHeight × XAxisCellsMinCount, so cells stay
                // as wide as they are tall.
                double controlWidth = m_imageRenderer.GridCellHeight * m_imageRenderer.XAxisCellsMinCount;
                // Adds the space left and right of the scroll bar to that grid width to get the
                // smallest control width.
                int minWidth = (int)((zoomScrollBarControl.Left + this.Width - zoomScrollBarControl.Right) + controlWidth);
                this.MinimumSize = new Size(minWidth, MinimumSize.Height);

                // The ratio must be set before the factors, because the translate factor uses
                // ScrollPosition × ScrollRatio.
                zoomScrollBarControl.ScrollRatio = CalculateScrollRatio();
                UpdateScaleAndTranslateFactors();
                UpdateChannelWavePaths();
                // The grid bitmap is recreated at the new control size only here.
                CreateBackgroundImage();
                CreateDataImage();
                this.Invalidate();
                zoomScrollBarControl.Invalidate();
            }
        }

        protected virtual void OnTriggerPositionIndexChanged(EventArgs e)
        {
            // Raises TriggerPositionIndexChanged only when it has subscribers.
            if (TriggerPositionIndexChanged != null)
            {
                TriggerPositionIndexChanged(this, e);
            }
        }

        public event EventHandler TriggerPositionIndexChanged;

        #region Region Private member

        /// <summary>
        /// Moves the selected cursor to a grid-relative pixel x.
        /// </summary>
        private void ChangeCurrentCursorLocation(int x)
        {
            if (x < 0)
            {
                x = 0;
            }

            // Keeps the whole 2 px bar inside the grid: with a width of 398, x is capped at 396.
            if (x + CURSOR_WIDTH > m_imageRenderer.GridRectangle.Width)
            {
                x = (int)m_imageRenderer.GridRectangle.Width - CURSOR_WIDTH;
            }

            double spaceValue = TransformSpacePosInTimePos(x);

            if(this.radFirstCursor.Checked)
            {
                this.Cursor1Value = spaceValue;
            }
            else
            {
                this.Cursor2Value = spaceValue;
            }
        }

        /// <summary>
        /// Moves the trigger to a grid-relative pixel x, capped below the end of the time range.
        /// </summary>
        private void ChangeTriggerLocation(int x)
        {
            if (x < 0)
            {
                x = 0;
            }

            double triggerWidth = TransformSpacePosInTimePos(x);
            // With an ending value of 42.66 the cap is 42660 − 15615 = 27045.
            if (triggerWidth > TimeAxisDataRange.EndingValue * 1000 - RIGHT_TIME_OFFSET)
            {
                triggerWidth = TimeAxisDataRange.EndingValue * 1000 - RIGHT_TIME_OFFSET;
            }
            TriggerPositionValue = triggerWidth;
        }

        /// <summary>
        /// Converts a grid-relative pixel x into a time value clamped to the data range; returns 0
        /// when the range is null.
        /// </summary>
        public float TransformSpacePosInTimePos(int xVal)
        {
            if (m_imageRenderer.TimeAxisDataRange != null)
            {
                
                // Unzoomed, the full range spans the base grid width; zoomed, it spans the virtual
                // width ScrollRatio × scroll bar width.
                double screenWidth = m_imageRenderer.GridCellHeight * m_imageRenderer.XAxisCellsMinCount;
                if (m_currentZoomIndex != 0)
                {
                    screenWidth = zoomScrollBarControl.ScrollRatio * zoomScrollBarControl.Width;
                }
                
                // Adds the scrolled pixel offset, so x is measured from the start of the zoomed
                // virtual grid.
                xVal = (int)Math.Round(xVal + zoomScrollBarControl.ScrollPosition * zoomScrollBarControl.ScrollRatio);

                // Linear mapping: if StartingValue is 0, IntervalLength1000 is 42660, the width is
                // 400 and x is 200, the result is 21330.
                double result = m_imageRenderer.TimeAxisDataRange.StartingValue * 1000 +
                                m_imageRenderer.TimeAxisDataRange.IntervalLength1000 * xVal / screenWidth;

                // Results outside StartingValue × 1000 … EndingValue × 1000 are clamped to the
                // nearer end.
                if (result < m_imageRenderer.TimeAxisDataRange.StartingValue * 1000)
                {
                    return m_imageRenderer.TimeAxisDataRange.StartingValue * 1000;
                }

                if (result > m_imageRenderer.TimeAxisDataRange.EndingValue * 1000)
                {
                    return m_imageRenderer.TimeAxisDataRange.EndingValue * 1000;
                }

                return (float)result;
            }

            return 0;
        }

        /// <summary>
        /// Rebuilds every channel's path from its wave data with the renderer's current settings,
        /// then redraws the data bitmap.
        /// </summary>
        private void UpdateChannelWavePaths()
        {
            for (int i = 0; i < m_channels.Count; i++)
            {
                m_channels[i].WavePath = m_imageRenderer.CreateWavePath(m_channels[i].WaveData);
            }

            CreateDataImage();
        }

        /// <summary>
        /// Writes the cursor distance and its metre figure at the bottom right of the grid given by
        /// imageRenderer.
        /// </summary>
        private void DrawDistanceBetweenCursors(Graphics graphics, OscilloscopeImageRenderer imageRenderer)
        {
            float cursorsDistanceNs = ActPanning;
            float cursorsDistanceMeters = ActPanning / METER_IN_NS;
            string cursorsDistanceText = string.Empty;
            // Unit is chosen by size: 2500 ns shows "∆2.5 μs/ 287.4 m", since 2500 / 8.7 ≈ 287.4;
            // the metre figure is never rescaled.
            if (cursorsDistanceNs < 1000)
            {
                cursorsDistanceText = string.Format("∆{0:F1} ns/ {1:F1} m", cursorsDistanceNs, cursorsDistanceMeters);
            }
            else if (cursorsDistanceNs < 1000000)
            {
                cursorsDistanceText = string.Format("∆{0:F1} μs/ {1:F1} m", cursorsDistanceNs / 1000, cursorsDistanceMeters);
            }
            else
            {
                cursorsDistanceText = string.Format("∆{0:F1} ms/ {1:F1} m", cursorsDistanceNs / 1000000, cursorsDistanceMeters);
            }

            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            SizeF cursorsDistanceSize = graphics.MeasureString(cursorsDistanceText, m_customFont);
            // Right-aligned MARGIN from the grid's right edge and resting on its bottom edge.
            RectangleF cursorsDistanceRect = new RectangleF(imageRenderer.GridRectangle.Right - cursorsDistanceSize.Width - MARGIN, imageRenderer.GridRectangle.Bottom - cursorsDistanceSize.Height, cursorsDistanceSize.Width, cursorsDistanceSize.Height);

            // Fills the text box with the grid colour so grid lines do not show through the text.
            graphics.FillRectangle(new SolidBrush(imageRenderer.GridBackColor), cursorsDistanceRect);

            SolidBrush brush = new SolidBrush(m_cursorsColor);

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Far;
            format.FormatFlags = StringFormatFlags.FitBlackBox;

            graphics.DrawString(cursorsDistanceText, m_customFont, brush, cursorsDistanceRect, format);
            brush.Dispose();
        }

        private void EnableZoomButtons()
        {
            // "+" stays enabled until the last zoom value and "-" until index 0, which keeps
            // CurrentZoomIndex in range.
            this.btnUp.Enabled = m_currentZoomIndex < TimeAxisZoomValues.Length - 1;
            this.btnDown.Enabled = m_currentZoomIndex > 0;

            // Gives focus to the scroll bar so keyboard input goes to it after a zoom change.
            this.zoomScrollBarControl.Focus();
        }        

        /// <summary>
        /// Ratio of the virtual zoomed grid width to the scroll bar width.
        /// </summary>
        private double CalculateScrollRatio()
        {
            if (m_currentZoomIndex == 0)
            {
                return 1;
            }
            else
            {
                // The virtual width doubles per zoom step: with a 400 px base and index 2 it is
                // 1600 px, and with a 400 px scroll bar the ratio is 4.
                double gridWidth = m_imageRenderer.GridCellHeight * m_imageRenderer.XAxisCellsMinCount * Math.Pow(2, m_currentZoomIndex);
                return gridWidth / zoomScrollBarControl.Width;
            }
        }

        /// <summary>
        /// Maps a time value to an x position on the scroll bar for the cursor and trigger markers.
        /// </summary>
        private float CalculateCursorLocationOnScrollBar(double cursorValue)
        {
            float result = (float)m_imageRenderer.TransformTimePosInSpacePos(cursorValue);
            if (m_currentZoomIndex == 0)
            {
                // Unzoomed, the renderer's space position is used directly, shifted by 1 px.
                return result + 1;
            }

            // Zoomed, the position is rescaled from the base grid width to the scroll bar width.
            result = (float)(result * zoomScrollBarControl.Width / (m_imageRenderer.GridCellHeight * m_imageRenderer.XAxisCellsMinCount));

            // Keeps the 2 px marker inside the scroll bar.
            if (result < CURSOR_WIDTH)
            {
                result = CURSOR_WIDTH;
            }
            else if(result > zoomScrollBarControl.Width - CURSOR_WIDTH)
            {
                result = zoomScrollBarControl.Width - CURSOR_WIDTH;
            }

            return result;
        }

        /// <summary>
        /// Keeps the thumb centred after its width changes: oldWidth is read before the new ratio
        /// is applied, and half the width change is taken from the position.
        /// </summary>
        private float CalculateScrollLocation(float oldWidth)
        {
            // A thumb shrinking from 400 to 100 at position 0 moves to 150, then stays unless
            // clamped below.
            float result = zoomScrollBarControl.ScrollPosition - (zoomScrollBarControl.ScrollWidth - oldWidth) / 2;
            // Clamped so the thumb stays within 0 … scroll bar width − thumb width.
            if (result < 0)
            {
                result = 0;
            }
            else if (result + zoomScrollBarControl.ScrollWidth > zoomScrollBarControl.Width)
            {
                result = zoomScrollBarControl.Width - zoomScrollBarControl.ScrollWidth;
            }

            return result;
        }

        /// <summary>
        /// Handles scroll position or ratio changes from the scroll bar by recomputing the factors
        /// and repainting both controls.
        /// </summary>
        private void UpdateScrollChange()
        {
            UpdateScaleAndTranslateFactors();
            this.Invalidate();
            this.zoomScrollBarControl.Invalidate();
        }

        private void UpdateScaleAndTranslateFactors()
        {
            // The pixel offset is rounded to a whole pixel before it is subtracted.
            m_timeTranslateFactor = m_imageRenderer.GridRectangle.Left - (int)Math.Round(this.zoomScrollBarControl.ScrollPosition * zoomScrollBarControl.ScrollRatio);

            double newTimeScaleFactor = m_imageRenderer.TimeAxisZoomValues[0] / m_imageRenderer.TimeAxisZoomValues[m_currentZoomIndex]; 
            // The data bitmap is rebuilt only when the zoom scale changes; scrolling alone reuses
            // it.
            if (newTimeScaleFactor != m_timeScaleFactor)
            {
                m_timeScaleFactor = newTimeScaleFactor;
                CreateDataImage();
            }
            // Both cursor rectangles are always rebuilt; the trigger rectangle is left to callers.
            UpdateCursor1Rectangle();
            UpdateCursor2Rectangle();
        }

        private void UpdateCursor1Rectangle()
        {
            // Screen x = translate + space position × scale: with grid left 16, scroll offset 100,
            // space 50 and scale 4, x is 16 − 100 + 200 = 116.
            float cursor1SpaceValue = (float)(m_timeTranslateFactor + m_imageRenderer.TransformTimePosInSpacePos(m_cursor1Value) * m_timeScaleFactor);
            // The bar spans the full grid height and is truncated to whole pixels.
            m_cursorRectangle1 = new Rectangle((int)cursor1SpaceValue, (int)m_imageRenderer.GridRectangle.Top, CURSOR_WIDTH, (int)m_imageRenderer.GridRectangle.Height);
        }

        private void UpdateCursor2Rectangle()
        {
            // Same mapping as cursor 1, applied to the second cursor's value.
            float cursor2SpaceValue = (float)(m_timeTranslateFactor + m_imageRenderer.TransformTimePosInSpacePos(m_cursor2Value) * m_timeScaleFactor);
            m_cursorRectangle2 = new Rectangle((int)cursor2SpaceValue, (int)m_imageRenderer.GridRectangle.Top, CURSOR_WIDTH, (int)m_imageRenderer.GridRectangle.Height);
        }

        private void UpdateTriggerPositionRectangle()
        {
            if (m_isTriggerPositionVisible)
            {
                float triggerSpaceValue = (float)(m_timeTranslateFactor + m_imageRenderer.TransformTimePosInSpacePos(m_triggerPositionValue) * m_timeScaleFactor);
                // Capped so the trigger bar never starts past the grid's right edge minus its
                // width; there is no lower cap.
                m_triggerPositionRectangle = new Rectangle((int)Math.Min(triggerSpaceValue, m_imageRenderer.GridRectangle.Right - CURSOR_WIDTH), 
                    (int)m_imageRenderer.GridRectangle.Top, CURSOR_WIDTH, (int)m_imageRenderer.GridRectangle.Height);
            }
        }

        /// <summary>
        /// Applies CurrentZoomIndex to the scroll bar and the cached layout.
        /// </summary>
        private void ApplyTimeAxisZoom()
        {
            // Handlers are detached so setting ratio and position below does not run
            // UpdateScrollChange for each step; detaching a handler that is not attached does
            // nothing.
            this.zoomScrollBarControl.ScrollPositionChanged -= new EventHandler(zoomScrollBarControl_ScrollLocationChanged);
            this.zoomScrollBarControl.ScrollRatioChanged -= new EventHandler(zoomScrollBarControl_ScrollRatioChanged);

            float oldWidth = zoomScrollBarControl.ScrollWidth;
            // ScrollRatio must be set before CalculateScrollLocation reads the resulting thumb
            // width.
            zoomScrollBarControl.ScrollRatio = CalculateScrollRatio();
            zoomScrollBarControl.ScrollPosition = CalculateScrollLocation(oldWidth);

            UpdateScaleAndTranslateFactors();

            // Re-attached only after the detach above, so each handler stays attached once.
            this.zoomScrollBarControl.ScrollPositionChanged += new EventHandler(zoomScrollBarControl_ScrollLocationChanged);
            this.zoomScrollBarControl.ScrollRatioChanged += new EventHandler(zoomScrollBarControl_ScrollRatioChanged);

            this.Invalidate();
            zoomScrollBarControl.Invalidate();
            // Runs after the factors are recomputed, since the trigger rectangle depends on them.
            UpdateTriggerPositionRectangle();
        }

        private void CreateBackgroundImage()
        {
            // The previous bitmap is disposed before being replaced.
            if (m_backgroundImage != null)
            {
                m_backgroundImage.Dispose();
            }
            // Sized to the whole control so OnPaintBackground can draw it at (0, 0).
            m_backgroundImage = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(m_backgroundImage);
            m_imageRenderer.DrawGridBackground(g);
            g.Dispose();
        }

        /// <summary>
        /// Redraws every channel's path into a bitmap widened by m_timeScaleFactor.
        /// </summary>
        private void CreateDataImage()
        {
            if (m_dataImage != null)
            {
                m_dataImage.Dispose();
            }

            if ((m_imageRenderer.TimeAxisZoomValues != null) && (m_imageRenderer.TimeAxisZoomValues.Length > 0))
            {

                // With a 398 px grid and scale 4 the bitmap is 1592 px wide; the scroll offset
                // later picks the visible 398 px.
                m_dataImage = new Bitmap((int)(m_imageRenderer.GridRectangle.Width * m_timeScaleFactor), (int)(m_imageRenderer.GridRectangle.Height));
                
                Graphics g = Graphics.FromImage(m_dataImage);
                g.SmoothingMode = SmoothingMode.AntiAlias;

                Matrix resizeMatrix = new Matrix();
                // Only x is scaled, so zoom stretches waves horizontally and keeps their voltage
                // scale.
                resizeMatrix.Scale((float)m_timeScaleFactor, 1);

                Pen channelPen = null;

                for (int i = 0; i < m_channels.Count; i++)
                {
                    channelPen = new Pen(m_channels[i].WaveColor, 2);
                    channelPen.LineJoin = LineJoin.Round;

                    if (m_channels[i].WavePath != null)
                    {
                        // The stored path is cloned, so each channel's WavePath keeps its unzoomed
                        // coordinates.
                        GraphicsPath resizedPath = m_channels[i].WavePath.Clone() as GraphicsPath;
                        resizedPath.Transform(resizeMatrix);
                        g.DrawPath(channelPen, resizedPath);
                    }

                    channelPen.Dispose();
                }

                g.Dispose();
            }
        }

        /// <summary>
        /// Gets the current image to use for report usage.
        /// </summary>
        /// <param name="isCursor1Visible">Flag which indicates if cursor 1 is visible</param>
        /// <param name="isCursor2Visible">Flag which indicates if cursor 2 is visible</param>
        /// <returns>An image containing the informations necessary for reports</returns>
        public Image GetCurrentImageForReport(out bool isCursor1Visible, 
            out bool isCursor2Visible)
        {
            // A separate renderer with light report colours, so the on-screen renderer settings
            // are left as they are.
            OscilloscopeImageRenderer imageRenderer = new OscilloscopeImageRenderer();

            string voltageZoom = this.m_imageRenderer.VoltageAxisZoomValue + " mV/Div";

            imageRenderer.BackColor = Color.WhiteSmoke;
            imageRenderer.GridBackColor = Color.White;
            imageRenderer.GridLinesColor = Color.Gray;
            imageRenderer.MiddleLineColor = Color.Black;

            //create the screen before creating the signal bitmap
            int marginWithRate = 15;
            // Size follows the data range at 15 px per division plus 20 px for labels: 0 … 42.66
            // at 750 gives 42660 / 750 × 15 + 20 ≈ 873 px, and −6 … 6 at 500 gives 12000 / 500 ×
            // 15 + 20 = 380 px.
            Image image = new Bitmap(
                (int)((m_imageRenderer.TimeAxisDataRange.EndingValue - m_imageRenderer.TimeAxisDataRange.StartingValue) * 1000 /
                m_imageRenderer.TimeAxisZoomValues[0] * marginWithRate + 20),
                (int)((m_imageRenderer.VoltageAxisDataRange.EndingValue - m_imageRenderer.VoltageAxisDataRange.StartingValue ) * 1000 /
                m_imageRenderer.VoltageAxisZoomValue * marginWithRate + 20));

            // Leaves 20 px on the left for the rotated voltage label and 20 px at the bottom for
            // cursor tags and the time label.
            imageRenderer.GridRectangle = new RectangleF(20, 0, image.Width - 20 - 1, image.Height - 20 - 1);

            // Factor from the on-screen visible strip width to the report grid width.
            double imageRenderingScale = (double)imageRenderer.GridRectangle.Width / (double)zoomScrollBarControl.Width;
            // The report's single zoom value is the current ns per division divided by that
            // factor, so its label matches the stretched strip.
            imageRenderer.TimeAxisZoomValues = new float[] { (float)(this.m_imageRenderer.TimeAxisZoomValues[m_currentZoomIndex] / imageRenderingScale) };
            string timeAxisZoom = imageRenderer.TimeAxisZoomValues[0].ToString("N2") + " ns/Div";

            imageRenderer.TimeAxisDataRange = m_imageRenderer.TimeAxisDataRange;
            imageRenderer.VoltageAxisDataRange = m_imageRenderer.VoltageAxisDataRange;
            imageRenderer.VoltageAxisZoomValue = m_imageRenderer.VoltageAxisZoomValue;

            Graphics g = Graphics.FromImage(image);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            imageRenderer.DrawGridBackground(g);

            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Cursor x uses the on-screen translate and scale with the report grid's left edge. It
            // is then stretched by imageRenderingScale, so the left edge is divided by that scale
            // beforehand and ends up unscaled.
            float translateFactorForCursor = (float)(imageRenderer.GridRectangle.Left / imageRenderingScale) - (int)Math.Round(this.zoomScrollBarControl.ScrollPosition * zoomScrollBarControl.ScrollRatio);

            // Cursor 1 is drawn and reported visible with no range check.
            float cursor1SpaceValue = (float)(translateFactorForCursor + 
                m_imageRenderer.TransformTimePosInSpacePos(m_cursor1Value) * m_timeScaleFactor);

            cursor1SpaceValue = (float)(imageRenderingScale * cursor1SpaceValue);

            //first cursor
            g.FillRectangle(new SolidBrush(m_cursorsColor),
                    new RectangleF(cursor1SpaceValue, imageRenderer.GridRectangle.Top,
                CURSOR_WIDTH, imageRenderer.GridRectangle.Height));
            g.DrawString("1", Control.DefaultFont, new SolidBrush(m_cursorsColor),
                new PointF(cursor1SpaceValue - MARGIN/2, imageRenderer.GridRectangle.Bottom + MARGIN / 2));
            isCursor1Visible = true;
            //second cursor
            float cursor2SpaceValue = (float)(translateFactorForCursor + 
                m_imageRenderer.TransformTimePosInSpacePos(m_cursor2Value) * m_timeScaleFactor);

            cursor2SpaceValue = (float)(imageRenderingScale * cursor2SpaceValue);

            // Cursor 2 is drawn only when its x lies between the 20 px label margin and the
            // image's right edge.
            if (cursor2SpaceValue >= 20 && cursor2SpaceValue < image.Width)
            {
                g.FillRectangle(new SolidBrush(m_cursorsColor),
                    new RectangleF(cursor2SpaceValue, imageRenderer.GridRectangle.Top,
                    CURSOR_WIDTH, imageRenderer.GridRectangle.Height));
                g.DrawString("2", Control.DefaultFont, new SolidBrush(m_cursorsColor),
                    new PointF(cursor2SpaceValue - MARGIN / 2, imageRenderer.GridRectangle.Bottom + MARGIN / 2));
                isCursor2Visible = true;
            }
            else
            {
                isCursor2Visible = false;
            }

            // Uses the report renderer's grid for placement but the on-screen font and cursor
            // colour.
            if (isCursor1Visible && isCursor2Visible)
            {
                //Cursor values
                DrawDistanceBetweenCursors(g, imageRenderer);
            }

            // The trigger is drawn whenever it is visible on screen, without a range check.
            if (m_isTriggerPositionVisible)
            {
                float triggerSpaceValue = (float)(translateFactorForCursor + 
                    m_imageRenderer.TransformTimePosInSpacePos(m_triggerPositionValue) * m_timeScaleFactor);
                triggerSpaceValue = (float)(imageRenderingScale * triggerSpaceValue);
                g.FillRectangle(new SolidBrush(m_triggerPositionColor),
                    new RectangleF(triggerSpaceValue, imageRenderer.GridRectangle.Top,
                    CURSOR_WIDTH, imageRenderer.GridRectangle.Height));
                g.DrawString("T", Control.DefaultFont, new SolidBrush(m_triggerPositionColor),
                    new PointF(triggerSpaceValue - MARGIN / 2, imageRenderer.GridRectangle.Bottom + MARGIN / 2));
            }
            
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Center;
            // The time zoom label is right-aligned in the bottom strip, left of a 20 px corner.
            g.DrawString(timeAxisZoom, Control.DefaultFont, Brushes.Black, new Rectangle(0, image.Height - 20, image.Width - 20, 20), format);

            // rotate and draw voltage zoom
            g.TranslateTransform(0, image.Height);
            // After moving the origin to the bottom-left corner, the 270° rotation runs text
            // upward along the left edge.
            g.RotateTransform(270);
            g.DrawString(voltageZoom, Control.DefaultFont, Brushes.Black, new Rectangle(0, 0, image.Height - 20, 20), format);
            // Resets the transform before the graphics object is disposed and replaced.
            g.ResetTransform();

            g.Dispose();

            // m_dataImage must already exist, since its size sets the waveform bitmap's size.
            Image imageToDraw = new Bitmap(m_dataImage.Width, m_dataImage.Height);

            g = Graphics.FromImage(imageToDraw);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Matrix resizeMatrix = new Matrix();
            resizeMatrix.Scale((float)m_timeScaleFactor, 1);

            Pen channelPen = null;

            for (int i = 0; i < m_channels.Count; i++)
            {
                // Report waves are black with the same 2 px round-joined pen, whatever each
                // channel's colour.
                channelPen = new Pen(Color.Black, 2);
                channelPen.LineJoin = LineJoin.Round;

                if (m_channels[i].WavePath != null)
                {
                    GraphicsPath resizedPath = m_channels[i].WavePath.Clone() as GraphicsPath;
                    resizedPath.Transform(resizeMatrix);
                    g.DrawPath(channelPen, resizedPath);
                }

                channelPen.Dispose();
            }

            g.Dispose();

            g = Graphics.FromImage(image);
            // Same visible strip as OnPaint, stretched into the larger report grid.
            RectangleF srcRect = new RectangleF((float)(zoomScrollBarControl.ScrollPosition * zoomScrollBarControl.ScrollRatio), 0, zoomScrollBarControl.Width, m_imageRenderer.GridRectangle.Height);
            g.DrawImage(imageToDraw, imageRenderer.GridRectangle, srcRect, GraphicsUnit.Pixel);

            g.Dispose();

            return image;
        }

        #region Control Events

        #region Buttons Events

        /// <summary>
        /// Zooms in one step; the button is disabled at the last zoom value.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            this.CurrentZoomIndex++;
            // Returns focus to the scroll bar after the button press.
            this.zoomScrollBarControl.Focus();
        }

        /// <summary>
        /// Zooms out one step; the button is disabled at index 0.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            this.CurrentZoomIndex--;
            this.zoomScrollBarControl.Focus();
        }


        #endregion Buttons Events

        /// <summary>
        /// Shared by both radio buttons; repaints only the two cursor areas and the scroll bar,
        /// where the dotted and solid styles swap.
        /// </summary>
        private void radCursor_CheckedChanged(object sender, EventArgs e)
        {
            this.Invalidate(m_cursorRectangle1);
            this.Invalidate(m_cursorRectangle2);
            this.zoomScrollBarControl.Invalidate();
        }

        /// <summary>
        /// Scrolling changes the translate factor, so the trigger rectangle is rebuilt as well as
        /// the cursors.
        /// </summary>
        private void zoomScrollBarControl_ScrollLocationChanged(object sender, EventArgs e)
        {
            UpdateScrollChange();
            UpdateTriggerPositionRectangle();
        }

        private void zoomScrollBarControl_ScrollRatioChanged(object sender, EventArgs e)
        {
            UpdateScrollChange();
        }

        /// <summary>
        /// Rebuilds only the sending channel's path, then the whole data bitmap.
        /// </summary>
        private void Channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Channel channel = sender as Channel;
            if (channel != null)
            {
                channel.WavePath = m_imageRenderer.CreateWavePath(channel.WaveData);
                CreateDataImage();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Draws scroll bar markers: the selected cursor solid, the other dotted, and the trigger
        /// in red when visible.
        /// </summary>
        private void zoomScrollBarControl_Paint(object sender, PaintEventArgs e)
        {
            float graphicRulerCursor1 = CalculateCursorLocationOnScrollBar(m_cursor1Value);
            Pen p = new Pen(Color.Black, CURSOR_WIDTH);
            if (!radFirstCursor.Checked)
            {
                p.DashStyle = DashStyle.Dot;
            }
            e.Graphics.DrawLine(p, graphicRulerCursor1, 0F, graphicRulerCursor1, zoomScrollBarControl.Height);

            if (radFirstCursor.Checked)
            {
                p.DashStyle = DashStyle.Dot;
            }
            else
            {
                p.DashStyle = DashStyle.Solid;
            }

            float graphicRulerCursor2 = CalculateCursorLocationOnScrollBar(m_cursor2Value);
            e.Graphics.DrawLine(p, graphicRulerCursor2, 0F, graphicRulerCursor2, zoomScrollBarControl.Height);

            if (m_isTriggerPositionVisible)
            {
                // A new pen replaces the dotted one, so the trigger marker is always solid.
                p = new Pen(Color.Red, CURSOR_WIDTH);
                float graphicRulerTrigger = CalculateCursorLocationOnScrollBar(m_triggerPositionValue);
                e.Graphics.DrawLine(p, graphicRulerTrigger, 0F, graphicRulerTrigger, zoomScrollBarControl.Height);
            }
        }

        #endregion Control Events


        #endregion Private members

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer dispose of the components container before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls: the button row and the zoom scroll bar are both docked at the
        /// bottom, and OnResize places the grid above the scroll bar from its bounds. The 16 px
        /// left padding leaves room for the vertical voltage label.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCursor = new System.Windows.Forms.Label();
            this.radFirstCursor = new System.Windows.Forms.RadioButton();
            this.radSecondCursor = new System.Windows.Forms.RadioButton();
            this.lblZoom = new System.Windows.Forms.Label();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.tblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.rtbcTime = new Calrito.Controls.ResizableTextBoxControl();
            this.zoomScrollBarControl = new Calrito.Controls.HorizontalScrollBarControl();
            this.voltageVerticalLabelControl = new Calrito.Controls.VerticalLabelControl();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCursor
            // 
            this.lblCursor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCursor.AutoSize = true;
            this.lblCursor.Location = new System.Drawing.Point(277, MARGIN);
            this.lblCursor.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.lblCursor.Name = "lblCursor";
            this.lblCursor.Size = new System.Drawing.Size(37, 13);
            this.lblCursor.TabIndex = 4;
            this.lblCursor.Text = "Cursor";
            this.lblCursor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radFirstCursor
            // 
            this.radFirstCursor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radFirstCursor.AutoSize = true;
            this.radFirstCursor.Location = new System.Drawing.Point(330, 4);
            this.radFirstCursor.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.radFirstCursor.Name = "radFirstCursor";
            this.radFirstCursor.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.radFirstCursor.Size = new System.Drawing.Size(33, 17);
            this.radFirstCursor.TabIndex = 5;
            this.radFirstCursor.Text = "1";
            this.radFirstCursor.UseVisualStyleBackColor = true;
            this.radFirstCursor.CheckedChanged += new System.EventHandler(this.radCursor_CheckedChanged);
            // 
            // radSecondCursor
            // 
            this.radSecondCursor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radSecondCursor.AutoSize = true;
            this.radSecondCursor.Location = new System.Drawing.Point(363, 4);
            this.radSecondCursor.Margin = new System.Windows.Forms.Padding(0);
            this.radSecondCursor.Name = "radSecondCursor";
            this.radSecondCursor.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.radSecondCursor.Size = new System.Drawing.Size(35, 17);
            this.radSecondCursor.TabIndex = 6;
            this.radSecondCursor.Text = "2";
            this.radSecondCursor.UseVisualStyleBackColor = true;
            this.radSecondCursor.CheckedChanged += new System.EventHandler(this.radCursor_CheckedChanged);
            // 
            // lblZoom
            // 
            this.lblZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZoom.AutoSize = true;
            this.lblZoom.Location = new System.Drawing.Point(0, MARGIN);
            this.lblZoom.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.lblZoom.Size = new System.Drawing.Size(34, 14);
            this.lblZoom.TabIndex = 0;
            this.lblZoom.Text = "Zoom";
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Location = new System.Drawing.Point(42, MARGIN - 1);
            this.btnDown.Margin = new System.Windows.Forms.Padding(0, 0, RADIUS - 1, 0);
            this.btnDown.Name = "btnDown";
            this.btnDown.Padding = new System.Windows.Forms.Padding(0, 0, 2, 1);
            this.btnDown.Size = new System.Drawing.Size(16, 15);
            this.btnDown.TabIndex = 1;
            this.btnDown.Text = "-";
            this.btnDown.UseCompatibleTextRendering = true;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.Location = new System.Drawing.Point(128, MARGIN - 1);
            this.btnUp.Margin = new System.Windows.Forms.Padding(RADIUS - 1, 0, 0, 0);
            this.btnUp.Name = "btnUp";
            this.btnUp.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.btnUp.Size = new System.Drawing.Size(16, 15);
            this.btnUp.TabIndex = 3;
            this.btnUp.Text = "+";
            this.btnUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUp.UseCompatibleTextRendering = true;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 8;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblButtons.Controls.Add(this.rtbcTime, 2, 0);
            this.tblButtons.Controls.Add(this.lblZoom, 0, 0);
            this.tblButtons.Controls.Add(this.btnUp, 3, 0);
            this.tblButtons.Controls.Add(this.btnDown, 1, 0);
            this.tblButtons.Controls.Add(this.lblCursor, 5, 0);
            this.tblButtons.Controls.Add(this.radFirstCursor, 6, 0);
            this.tblButtons.Controls.Add(this.radSecondCursor, 7, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tblButtons.Location = new System.Drawing.Point(16, 216);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(1, 3, 6, 3);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(398, 26);
            this.tblButtons.TabIndex = 5;
            // 
            // rtbcTime
            // 
            this.rtbcTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbcTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
            this.rtbcTime.Location = new System.Drawing.Point(62, MARGIN - 1);
            this.rtbcTime.Margin = new System.Windows.Forms.Padding(0);
            this.rtbcTime.Name = "rtbcTime";
            this.rtbcTime.Size = new System.Drawing.Size(62, 15);
            this.rtbcTime.TabIndex = 2;
            // 
            // zoomScrollBarControl
            // 
            this.zoomScrollBarControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.zoomScrollBarControl.IsScrollFixed = false;
            this.zoomScrollBarControl.IsScrollVisible = true;
            this.zoomScrollBarControl.Location = new System.Drawing.Point(16, 207);
            this.zoomScrollBarControl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.zoomScrollBarControl.MinimumSize = new System.Drawing.Size(50, 9);
            this.zoomScrollBarControl.Name = "zoomScrollBarControl";
            this.zoomScrollBarControl.Radius = 3;
            this.zoomScrollBarControl.ScrollColor = System.Drawing.Color.RoyalBlue;
            this.zoomScrollBarControl.ScrollRatio = 1D;
            this.zoomScrollBarControl.Size = new System.Drawing.Size(398, 9);
            this.zoomScrollBarControl.TabIndex = 0;
            this.zoomScrollBarControl.Paint += new System.Windows.Forms.PaintEventHandler(this.zoomScrollBarControl_Paint);
            // 
            // voltageVerticalLabelControl
            // 
            this.voltageVerticalLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.voltageVerticalLabelControl.Location = new System.Drawing.Point(2, 72);
            this.voltageVerticalLabelControl.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.voltageVerticalLabelControl.Name = "voltageVerticalLabelControl";
            this.voltageVerticalLabelControl.Size = new System.Drawing.Size(14, 63);
            this.voltageVerticalLabelControl.TabIndex = 0;
            this.voltageVerticalLabelControl.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // OscilloscopeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.zoomScrollBarControl);
            this.Controls.Add(this.tblButtons);
            this.Controls.Add(this.voltageVerticalLabelControl);
            this.MinimumSize = new System.Drawing.Size(0, 196);
            this.Name = "OscilloscopeControl";
            this.Padding = new System.Windows.Forms.Padding(16, 0, 6, 1);
            this.Size = new System.Drawing.Size(420, 243);
            this.tblButtons.ResumeLayout(false);
            this.tblButtons.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
   }
}
