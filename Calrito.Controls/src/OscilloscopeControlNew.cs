/*
 * Draws an oscilloscope view as a WinForms user control: up to three channel waveforms on a grid
 * rendered by OscilloscopeImageRendererNew, plus draggable time and voltage cursors, trigger
 * markers and two scroll bars for panning a zoomed view. Time and voltage state feed the
 * rectangle-update methods, which turn values into pixel rectangles that OnPaint fills. New
 * captures arrive through ResetWavesData or the Restore methods, and WindowTimeIntervalChanges
 * then rescales the time scroll bar and re-places trigger and cursors. Combo boxes, spin buttons
 * and scroll bars all lead into the same zoom setters, usually with handlers detached while values
 * are pushed back.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;

namespace Calrito.Controls
{
	/// <summary>
	/// Owns three Channel objects, one renderer and the designer-built child controls. Painting is
	/// gated by m_allowPainting, which OnResize clears and which UpdateWaveAndCursors,
	/// ApplyVoltageAxisZoom and OnVisibleChanged set again.
	/// </summary>
	public class OscilloscopeControlNew : UserControl
	{
		#region Public

		/// <summary>
		/// Raised on left mouse-up after a time-trigger drag, and from SetTriggerSamplePosition and
		/// both Restore methods when their trigger sample is accepted; it is not raised while the
		/// drag is still moving.
		/// </summary>
		public event System.EventHandler TriggerLinePositionChanged;
		/// <summary>
		/// Raised only on left mouse-up after dragging the voltage trigger level, once the new
		/// level has been applied.
		/// </summary>
		public event System.EventHandler TriggerLevelChanged;
		/// <summary>
		/// Raised at the end of each run of cmbTime's SelectedIndexChanged handler, including the
		/// Auto case, after the spin buttons are updated.
		/// </summary>
		public event System.EventHandler TimeScaleChanged;
		/// <summary>
		/// Default for m_maxOsciPoints; SetMaxOsciPoints replaces the count used in the trigger and
		/// time conversions.
		/// </summary>
		public const int MAX_OSCI_POINTS = 8192;
		public const int MIN_OSCI_POINTS = 40;
		#endregion Public
		#region Private

		#region Function members
		private const int MARGIN = 6; /// 6 px margin
		/// <summary>
		/// Exclusive upper limit for TriggerLinePercentage values that move the TLP rectangle;
		/// larger values, such as the 100 set by ChangeTriggerLinePercentage, are stored but leave
		/// the rectangle where it was.
		/// </summary>
		private const float MAX_TLP_PERCENTAGE = 99.51172F;
		private const int RADIUS = 5;
		/// <summary>
		/// Span given to the vertical ScrollDataRange; CenterWaveOnVoltage compares that range's
		/// Max with twice the largest wave value.
		/// </summary>
		private const float VOLTAGE_FULL_RANGE = 30000F;
		/// <summary>
		/// Initial span of the horizontal ScrollDataRange, replaced by a new range whenever
		/// TotalTimeInterval changes.
		/// </summary>
		private const float TIME_DEFAULT_RANGE = 30000F;
		/// <summary>
		/// Turns hertz into nanoseconds per sample in NsPerPointTime: at 100,000,000 Hz, 1/1e8 ×
		/// 1e9 gives 10 ns per point.
		/// </summary>
		private const float NanoSecondsPerSecond = 1e+09F;
		/// <summary>
		/// Divisor that turns the cursor distance in ns into the metre figure of the time label:
		/// 870 ns gives 100 m.
		/// </summary>
		private const float METER_IN_NS = 8.7F;
		/// <summary>
		/// Width in pixels of every rectangle built by UpdateTimeRectangle and
		/// UpdateTriggerTimeRectangle; voltage rectangles use a fixed height of 2 instead.
		/// </summary>
		private const int CURSOR_WIDTH = 2;

		private Font m_customFont;
		private OscilloscopeImageRendererNew m_imageRenderer;
		/// <summary>
		/// Press points for each draggable item. OnMouseDown records at most one, OnMouseUp resets
		/// all to (-1, -1), and the X &gt; 0 tests treat both that and the initial (0, 0) as no
		/// drag in progress.
		/// </summary>
		private Point m_timeTriggerMouseDown;
		private PointF m_timeCursor1MouseDown;
		private PointF m_timeCursor2MouseDown;
		private float m_lastSelectedWindowTimeInterval;
		private float m_totalTimeInterval;
		/// <summary>
		/// Trigger line as a percentage of grid width from the left; GetTriggerPosition maps it
		/// back to a sample, e.g. 25 with 8192 points gives 6144.
		/// </summary>
		private float m_triggerLinePercentage;
		/// <summary>
		/// Set when the user drags a time cursor and cleared by WindowTimeIntervalChanges and
		/// SetTriggerSamplePosition; while set, ticking chkTimeCursor keeps the dragged positions
		/// instead of re-placing them around the trigger.
		/// </summary>
		private bool m_isTimeCursorsPosChanged;
		private Rectangle m_timeCursor1Rectangle;
		private Rectangle m_timeCursor2Rectangle;
		private Pen m_timeTSPPen;
		private bool m_isTimeTriggerVisible;
		/// <summary>
		/// TransformSpacePosInVoltageDiff rewrites the Y of this and of the two voltage cursor
		/// press points on every move, so each move adds only the change since the previous one.
		/// </summary>
		private PointF m_voltageTriggerMouseDown;
		private double m_voltageScaleFactor;
		/// <summary>
		/// Voltage scroll scale set in UpdateVoltageScaleAndTranslateFactors;
		/// UpdateVoltageRectangle multiplies by it and TransformSpacePosInVoltageDiff divides by it
		/// when moving between volts and pixels.
		/// </summary>
		private double m_voltageScrollFactor;
		private float m_voltageTranslateFactor;
		private PointF m_voltageCursor1MouseDown;
		private PointF m_voltageCursor2MouseDown;
		private Rectangle m_voltageCursor1Rectangle;
		private Rectangle m_voltageCursor2Rectangle;
		private float m_voltageAxisZoomValue;
		private Image m_backgroundImage;
		/// <summary>
		/// When false, OnPaint draws nothing, while OnPaintBackground still shows the cached grid
		/// image and the labels.
		/// </summary>
		private bool m_allowPainting;
		private bool m_canRaiseTriggerPosChanged;
		/// <summary>
		/// Current mV per division, read back as MvPerVoltageDiv when scaling wave paths.
		/// </summary>
		private float m_voltageZoom;
		private bool m_isWaveChanging;
		/// <summary>
		/// Current ns per division, read back as NsPerTimeDiv for zoomed time conversions and for
		/// spacing the time cursors.
		/// </summary>
		private float m_timeZoom;

		private VerticalLabelControl voltageVerticalLabelControl;
		private TableLayoutPanel tblCursors;
		private GroupBox gbVoltage;
		private CheckBox chkVoltageCursor;
		private GroupBox gbTime;
		private CheckBox chkTimeCursor;
		private VerticalScrollBarControl verticalScrollBarControl;
		private ComboBox cmbVoltage;
		private Button btnAutoZoom;
		private OscilloscopeControlNew.MyComboBox cmbTime;
		private HorizontalScrollBarControl horizontalScrollBarControl;
		private SpinControl spinVoltage;
		private SpinControl spinTime;
		private Label lblTime;
		private TableLayoutPanel tblVoltage;
		private TableLayoutPanel tblTimes;
		private Label lblUsedSettings;

		/// <summary>
		/// Index 0 carries the single-channel wave and indices 1 and 2 the two-channel waves, as
		/// ResetWavesData and IsWaveNew address them.
		/// </summary>
		private List<Channel> m_channels = new List<Channel>();
		private bool m_isBorderVisible = false;
		private SolidBrush m_cursorsColor = new SolidBrush(Color.RoyalBlue);
		private Color m_borderColor = Color.Black;
		private int m_currentVoltageZoomIndex = 0;
		/// <summary>
		/// Kept as a float so TSPInNS, GetTriggerPosition and the percentage formulas divide in
		/// floating point rather than integers.
		/// </summary>
		private float m_maxOsciPoints = MAX_OSCI_POINTS;
		/// <summary>
		/// ns per division of the window when the last capture arrived; cmbTime's handler divides
		/// it by the new choice to get m_timeScaleMultiplier, and a value of 0 skips that path.
		/// </summary>
		private float m_lastSelectedTimeRange = 0F;
		/// <summary>
		/// Total span over window span at capture time; multiplied by m_timeScaleMultiplier it
		/// gives TimeScaleFactor, where a value above 1 means the grid shows only part of the
		/// capture and the scroll bar pans it.
		/// </summary>
		private float m_timeWaveScaleFactor = 1F;
		/// <summary>
		/// Extra zoom chosen in cmbTime relative to the capture-time division;
		/// WindowTimeIntervalChanges resets it to 1.
		/// </summary>
		private float m_timeScaleMultiplier = 1F;
		private Rectangle m_timeTLPRectangle = new Rectangle();
		/// <summary>
		/// Counted so that TSPInNS is (m_maxOsciPoints - position) points from the start: 8192
		/// points, position 2048 and 10 ns per point give 61440 ns.
		/// </summary>
		private float m_triggerSamplePosition = 0F;
		private Rectangle m_timeTSPRectangle = new Rectangle();
		private float m_timeCursor1Position = 0F;
		private float m_timeCursor2Position = 0F;
		private SolidBrush m_timeTLPColor = new SolidBrush(Color.Magenta);
		private Color m_timeTSPColor = Color.Magenta;
		/// <summary>
		/// Time divisions in ns, key 0 being the Auto entry resolved through CalculateAutoTime. The
		/// keys are also copied into the renderer's TimeAxisZoomValues, and the combo index order
		/// follows this listing.
		/// </summary>
		private Dictionary<float, string> m_times = new Dictionary<float, string>()
		{
			{ 0F, "Auto Init" },
			{ 1F, "1 ns / Div" },
			{ 2F, "2 ns / Div" },
			{ 5F, "5 ns / Div" },
			{ 10F, "10 ns / Div" },
			{ 20F, "20 ns / Div" },
			{ 50F, "50 ns / Div" },
			{ 100F, "100 ns / Div" },
			{ 200F, "200 ns / Div" },
			{ 500F, "500 ns / Div" },
			{ 1000F, "1 µs / Div" },
			{ 2000F, "2 µs / Div" },
			{ 5000F, "5 µs / Div" },
			{ 10000F, "10 µs / Div" },
			{ 25000F, "25 µs / Div" },
			{ 50000F, "50 µs / Div" },
			{ 100000F, "100 µs / Div" },
			{ 250000F, "250 µs / Div" },
			{ 500000F, "500 µs / Div" },
			{ 1000000F, "1 ms / Div" }
		};
		private SolidBrush m_voltageZeroColor = new SolidBrush(Color.White);
		private double m_voltageZeroValue = 0D;
		private Rectangle m_voltageZeroRectangle = new Rectangle();
		private double m_voltageTriggerValue = 4D;
		private Rectangle m_voltageTriggerLevelRectangle = new Rectangle();
		private SolidBrush m_voltageTriggerLevelColor = new SolidBrush(Color.Magenta);
		private bool m_isVoltageTriggerVisible = false;
		private double m_voltageCursor1Value = 1D;
		private double m_voltageCursor2Value = -1D;
		/// <summary>
		/// Voltage divisions in mV with key 0 as Auto; combo index 1 is the smallest real division,
		/// which is why the spin-up button stops at index 1.
		/// </summary>
		private Dictionary<float, string> m_voltages = new Dictionary<float, string>()
		{
			{ 0F, "Auto Init" },
			{ 10F, "10 mV / Div" },
			{ 20F, "20 mV / Div" },
			{ 50F, "50 mV / Div" },
			{ 100F, "100 mV / Div" },
			{ 200F, "200 mV / Div" },
			{ 500F, "500 mV / Div" },
			{ 1000F, "1 V / Div" }
		};
		/// <summary>
		/// Baud rate to ns per division, used by CalculateAutoTime when Auto is selected: 9600 maps
		/// to 20000 ns per division, and an unlisted rate falls back to 500.
		/// </summary>
		private Dictionary<float, float> m_baudrateTimes = new Dictionary<float, float>()
		{
			{ 12000000F, 20F },
			{ 6000000F, 50F },
			{ 3000000F, 100F },
			{ 1500000F, 200F },
			{ 500000F, 500F },
			{ 187500F, 1000F },
			{ 93750F, 2000F },
			{ 45450F, 5000F },
			{ 19200F, 10000F },
			{ 9600F, 20000F }
		};
		/// <summary>
		/// Gates both dragging the trigger markers and the resize mouse cursor shown over them.
		/// </summary>
		private bool m_canMoveTrigger = false;
		/// <summary>
		/// Sampling rate in Hz; the default 1 gives NsPerPointTime of 1e9 until SamplingRate is
		/// set.
		/// </summary>
		private float m_samplingRate = 1F;
		private OsciModeType m_modeType = OsciModeType.OM_1Chan;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Both overrides only forward to ComboBox, so cmbTime behaves as a plain ComboBox.
		/// </summary>
		public class MyComboBox : ComboBox
		{
			protected override void OnSelectedValueChanged(EventArgs e)
			{
				base.OnSelectedValueChanged(e);
			}

			protected override void OnSelectedIndexChanged(EventArgs e)
			{
				base.OnSelectedIndexChanged(e);
			}
		}

		/// <summary>
		/// Builds the renderer and designer controls, binds the zoom combos, sets default ranges
		/// and scroll bars, wires handlers and creates the three channels, enabling painting last.
		/// </summary>
		public OscilloscopeControlNew()
		{
			m_customFont = this.Font;
			m_imageRenderer = new OscilloscopeImageRendererNew();
			// Must precede LoadRanges and the scroll bar setup below, which use the controls it
			// creates.
			InitializeComponent();
			// Double buffering with all painting in WM_PAINT lets the many Invalidate calls made
			// during drags repaint through one off-screen buffer.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.DoubleBuffered = true;
			// Dashed 2 px pen for the TSP line drawn in OnPaint and in the report image.
			m_timeTSPPen = new Pen(m_timeTSPColor, 2.0f);
			m_timeTSPPen.DashStyle = DashStyle.Dash;
			LoadRanges();
			/// set control's properties with default values
			m_imageRenderer.VoltageDataRange = new DataRange(-15F, 15F, false);
			// Set on the renderer directly rather than through VoltageAxisDataRange, so the
			// voltage cursor defaults of 1 and -1 are not overwritten.
			m_imageRenderer.VoltageAxisDataRange = new DataRange(-5F, 5F, false);
			// Both zoom arrays include the 0 Auto key, in the same order as the combo items.
			var voltageZoomValues = new float[m_voltages.Keys.Count];
			this.m_voltages.Keys.CopyTo(voltageZoomValues, 0);
			m_imageRenderer.VoltageAxisZoomValues = voltageZoomValues;
			this.verticalScrollBarControl.ScrollDataRange = new ScrollDataRange(VOLTAGE_FULL_RANGE);
			this.TimeAxisDataRange = new DataRange(0F, 42.66F, false);
			var timeZoomValues = new float[m_times.Keys.Count];
			m_times.Keys.CopyTo(timeZoomValues, 0);
			m_imageRenderer.TimeAxisZoomValues = timeZoomValues;
			this.horizontalScrollBarControl.ScrollDataRange = new ScrollDataRange(TIME_DEFAULT_RANGE);
			this.horizontalScrollBarControl.IsScrollVisible = true;
			this.horizontalScrollBarControl.IsScrollFixed = false;
			this.horizontalScrollBarControl.ScrollWidth = this.horizontalScrollBarControl.Width;
			this.horizontalScrollBarControl.ScrollColor = this.CursorsColor.Color;
			this.horizontalScrollBarControl.ScrollPosition = 0F;
			this.verticalScrollBarControl.IsScrollVisible = true;
			this.verticalScrollBarControl.IsScrollFixed = false;
			this.verticalScrollBarControl.ScrollHeight = this.verticalScrollBarControl.Height;
			this.verticalScrollBarControl.ScrollColor = this.CursorsColor.Color;
			this.verticalScrollBarControl.ScrollPosition = 0F;
			// Handlers are attached after the initial scroll values above, so those assignments
			// don't run the redraw handlers before the channels exist.
			this.horizontalScrollBarControl.ScrollPositionChanged += new System.EventHandler(this.zoomTimeScrollBarControl_ScrollLocationChanged);
			this.horizontalScrollBarControl.ScrollRatioChanged += new System.EventHandler(this.zoomTimeScrollBarControl_ScrollRatioChanged);
			this.verticalScrollBarControl.ScrollPositionChanged += new System.EventHandler(this.zoomVoltageScrollBarControl_ScrollLocationChanged);
			this.verticalScrollBarControl.ScrollRatioChanged += new System.EventHandler(this.zoomVoltageScrollBarControl_ScrollRatioChanged);
			this.spinVoltage.ButtonUpPressed += new System.EventHandler(this.VoltageButtonUpPressed);
			this.spinVoltage.ButtonDownPressed += new System.EventHandler(this.VoltageButtonDownPressed);
			this.spinTime.ButtonUpPressed += new System.EventHandler(this.TimeButtonUpPressed);
			this.spinTime.ButtonDownPressed += new System.EventHandler(this.TimeButtonDownPressed);
			// Each channel's PropertyChanged rebuilds and redisplays its own wave path through
			// Channel_PropertyChanged.
			Channel chan1 = new Channel(Color.Gold);
			chan1.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.Channel_PropertyChanged);
			m_channels.Add(chan1);
			Channel chan2 = new Channel(Color.Green);
			chan2.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.Channel_PropertyChanged);
			m_channels.Add(chan2);
			Channel chan3 = new Channel(Color.Red);
			chan3.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.Channel_PropertyChanged);
			m_channels.Add(chan3);
			this.m_allowPainting = true;
		}

		[Browsable(true), Description("Grid background color.")]
		public Color GridBackColor
		{
			get
			{
				return this.m_imageRenderer.GridBackColor;
			}
			set
			{
				this.m_imageRenderer.GridBackColor = value;
				this.Invalidate();
			}
		}

		[Browsable(true), Description("Grid lines color.")]
		public Color GridLinesColor
		{
			get
			{
				return this.m_imageRenderer.GridLinesColor;
			}
			set
			{
				if (this.m_imageRenderer.GridLinesColor != value)
				{
					this.m_imageRenderer.GridLinesColor = value;
					this.Invalidate();
				}
			}
		}

		[Browsable(true), Description("Middle grid line color.")]
		public Color MiddleLineColor
		{
			get
			{
				return this.m_imageRenderer.VerticalLineColor;
			}
			set
			{
				if (this.m_imageRenderer.VerticalLineColor != value)
				{
					this.m_imageRenderer.VerticalLineColor = value;
					this.Invalidate();
				}
			}
		}

		[Browsable(true), Description("The color of the control's border.")]
		public Color BorderColor
		{
			get
			{
				return m_borderColor;
			}
			set
			{
				if (this.m_borderColor != value)
				{
					this.m_borderColor = value;
					this.Invalidate();
				}
			}
		}

		[Browsable(true), Description("Specifies whether the control's border is visible or not.")]
		public bool IsBorderVisible
		{
			get
			{
				return m_isBorderVisible;
			}
			set
			{
				if (this.m_isBorderVisible != value)
				{
					this.m_isBorderVisible = value;
					this.Invalidate();
				}
			}
		}

		[Browsable(false), Description("Specifies the sampling rate in hertz value.")]
		public float SamplingRate
		{
			get
			{
				return m_samplingRate;
			}
			set
			{
				// Reads the selected ns per division from the combo, using 500 when nothing is
				// selected; 0 means Auto.
				var timeZoomValue = (cmbTime.SelectedValue != null) ? (float)cmbTime.SelectedValue : 500F;
				float timeZoom;

				// Runs on a rate change and also whenever Auto is selected, so Auto is re-resolved
				// even when the rate is unchanged.
				if(m_samplingRate != value || timeZoomValue == 0)
				{
					lock(this)
					{
						m_samplingRate = value;
						// The renderer gets the new ns per point before TimeZoom updates the combo
						// and label.
						m_imageRenderer.NsPerPointTime = this.NsPerPointTime;
						if(timeZoomValue == 0)
						{
							// Auto resolves through the baud-rate table, falling back to 500 ns
							// per division.
							timeZoom = this.CalculateAutoTime();
						}
						else
						{
							timeZoom = timeZoomValue;
						}
						this.TimeZoom = timeZoom;
						this.EnableDisableSpinTime();
					}
				}
			}
		}

		[Description("Specifies the used settings value."), Browsable(true)]
		public string UsedSettings
		{
			get
			{
				return lblUsedSettings.Text;
			}
			set
			{
				lblUsedSettings.Text = value;
				Invalidate();
			}
		}

		[Browsable(true), Description("The distance (in ms) between the two horizontal cursors.")]
		private float ActVoltagePanning
		{
			get
			{
				return (float)Math.Abs(this.m_voltageCursor1Value - this.m_voltageCursor2Value);
			}
		}
		#endregion Function members
		#endregion Private

		/// public members
		#region PublicMembers

		#region Function members
		[Browsable(false), Description("The range of data (measured in V) represented on voltage(Y) axis. ")]
		public DataRange VoltageAxisDataRange
		{
			get
			{
				return m_imageRenderer.VoltageAxisDataRange;
			}
			set
			{
				m_imageRenderer.VoltageAxisDataRange = value;
				// Both voltage cursors are placed at half of IntervalLength1000 truncated to a
				// short, so after this setter they coincide and the voltage distance reads zero.
				this.m_voltageCursor1Value = (short)(value.IntervalLength1000 / 2);
				this.m_voltageCursor2Value = this.m_voltageCursor1Value;
				this.UpdateVoltageCursor1Rectangle();
				this.UpdateVoltageCursor2Rectangle();
			}
		}

		private int CurrentVoltageZoomIndex
		{
			get
			{
				return m_currentVoltageZoomIndex;
			}
			set
			{
				// An index of 0 (Auto) keeps the previous index, but the zoom is still re-applied
				// with it.
				m_currentVoltageZoomIndex = (value == 0) ? m_currentVoltageZoomIndex : value;
				this.ApplyVoltageAxisZoom();
			}
		}

		[Description("The zoom value(measured in mV) for data represented on voltage(Y) axis. "), Browsable(true)]
		public float VoltageAxisZoomValue
		{
			get
			{
				return m_imageRenderer.VoltageAxisZoomValue;
			}
			set
			{
				// Zero (Auto) is ignored, leaving the renderer's zoom unchanged; the vertical
				// label only changes for values that are keys of m_voltages.
				if(value != 0)
				{
					m_voltageAxisZoomValue = value;
					m_imageRenderer.VoltageAxisZoomValue = value;
					if(this.m_voltages.ContainsKey(value))
					{
						this.voltageVerticalLabelControl.Text = this.m_voltages[value];
					}
					Invalidate();
				}
			}
		}

		public float VoltageZoom
		{
			get
			{
				return m_voltageZoom;
			}
			set
			{
				// The combo handler is detached so setting SelectedValue below doesn't re-enter
				// cmbVoltage_SelectedIndexChanged, which itself calls this setter.
				cmbVoltage.SelectedIndexChanged -= cmbVoltage_SelectedIndexChanged;
				m_voltageZoom = value;
				cmbVoltage.SelectedValue = m_voltageZoom;
				// Setting CurrentVoltageZoomIndex runs ApplyVoltageAxisZoom, which recomputes the
				// scroll bar before the renderer receives the new zoom value on the next line.
				this.CurrentVoltageZoomIndex = cmbVoltage.SelectedIndex;
				this.VoltageAxisZoomValue = value;
				this.EnableDisableSpinVoltage();
				cmbVoltage.SelectedIndexChanged += cmbVoltage_SelectedIndexChanged;
			}
		}

		[Browsable(true), Description("Specifies the voltage trigger value.")]
		public double VoltageTriggerValue
		{
			get
			{
				return m_voltageTriggerValue;
			}
			set
			{
				// Only a changed value moves the marker; the scroll bar is invalidated too because
				// it draws its own trigger line.
				if(m_voltageTriggerValue != value)
				{
					m_voltageTriggerValue = value;
					this.UpdateVoltageTriggerRectangle();
					this.verticalScrollBarControl.Invalidate();
					this.Invalidate();
				}
			}
		}

		[Browsable(false), Description("Specifies the voltage first cursor value.")]
		public double VoltageCursor1Value
		{
			get
			{
				return m_voltageCursor1Value;
			}
			set
			{
				// Recomputes the cursor rectangle without invalidating, so the caller has to bring
				// about a repaint.
				m_voltageCursor1Value = value;
				this.UpdateVoltageCursor1Rectangle();
			}
		}

		[Browsable(false), Description("Specifies the voltage second cursor value.")]
		public double VoltageCursor2Value
		{
			get
			{
				return m_voltageCursor2Value;
			}
			set
			{
				m_voltageCursor2Value = value;
				this.UpdateVoltageCursor2Rectangle();
			}
		}

		[Browsable(true), Description("Specifies the voltage cursor label.")]
		public string VoltageGroupText
		{
			get
			{
				return gbVoltage.Text;
			}
			set
			{
				gbVoltage.Text = value;
				Invalidate();
			}
		}

		[Description("Specifies the voltage cursor label."), Browsable(true)]
		public string VoltageCursorText
		{
			get
			{
				return chkVoltageCursor.Text;
			}
			set
			{
				chkVoltageCursor.Text = value;
				Invalidate();
			}
		}

		public bool VoltageTriggerVisible
		{
			get
			{
				return m_isVoltageTriggerVisible;
			}
			set
			{
				// The rectangle is only recomputed when becoming visible, because
				// UpdateVoltageTriggerRectangle does nothing while the trigger is hidden.
				m_isVoltageTriggerVisible = value;
				if(value)
				{
					this.UpdateVoltageTriggerRectangle();
				}
				this.verticalScrollBarControl.Invalidate();
				this.Invalidate();
			}
		}

		public bool VoltageCursorsVisible
		{
			get
			{
				return chkVoltageCursor.Checked;
			}
			set
			{
				chkVoltageCursor.Checked = value;
			}
		}

		public float VoltageScrollPosition
		{
			get
			{
				return this.verticalScrollBarControl.ScrollPosition;
			}
			set
			{
				// A changed position recomputes the voltage factors, which also rebuilds the wave
				// paths and every voltage rectangle.
				if(this.verticalScrollBarControl.ScrollPosition != value)
				{
					this.verticalScrollBarControl.ScrollPosition = value;
					this.UpdateVoltageScaleAndTranslateFactors();
					this.verticalScrollBarControl.Invalidate();
					this.Invalidate();
				}
			}
		}

		public bool IsWaveChanging
		{
			get
			{
				return this.m_isWaveChanging;
			}
			set
			{
				// While a wave is changing the time scroll bar is disabled; when it stops, the
				// view scrolls back to the trigger sample and the TSP rectangle is rebuilt.
				if(this.m_isWaveChanging != value)
				{
					m_isWaveChanging = value;
					if(m_isWaveChanging)
					{
						 this.horizontalScrollBarControl.Enabled = false;
					}
					else
					{
						 this.horizontalScrollBarControl.Enabled = true;
						 this.MoveToTSPLocation();
						 this.UpdateTSPRectangle();
						 this.Invalidate();
					}
				}
			}
		}

		/// <summary>
		/// When true, auto voltage scaling uses a fixed 500 mV per division,
		/// WindowTimeIntervalChanges puts the trigger at the middle sample, and CenterWaveOnVoltage
		/// skips scrolling to the trigger.
		/// </summary>
		public bool IsNotActiveTrigger
		{
			get;
			set;
		}
		#endregion Function members

		/// protected members
		#region Events Methods
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

			// The cached grid image is drawn first, then the border, then the timestamp and
			// cursor-distance labels, all before OnPaint adds cursors and waves.
			if(m_backgroundImage != null)
			{
				e.Graphics.DrawImage(m_backgroundImage, new Point(0, 0));
			}
			if(m_isBorderVisible)
			{
				using(Pen borderPen = new Pen(m_borderColor))
				{
					e.Graphics.DrawRectangle(borderPen, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
				}
			}
			DrawDistanceBetweenCursors(e.Graphics, m_imageRenderer);
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			this.m_imageRenderer.BackColor = this.BackColor;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			// Only the first hit in this order records a press point: time trigger (if movable and
			// visible), time cursor 1, time cursor 2, voltage trigger (if movable and visible),
			// voltage cursor 1, voltage cursor 2. Overlapping items therefore go to the earlier
			// one.
			if(e.Button == MouseButtons.Left)
			{
				if(m_canMoveTrigger && this.m_isTimeTriggerVisible && this.m_timeTLPRectangle.Contains(new Point(e.X, e.Y)))
				{
					this.m_timeTriggerMouseDown = new Point(e.X, e.Y);
				}
				else
				{
					if(this.m_timeCursor1Rectangle.Contains(new Point(e.X, e.Y)))
					{
						this.m_timeCursor1MouseDown = new Point(e.X, e.Y);
					}
					else
					{
						if(this.m_timeCursor2Rectangle.Contains(new Point(e.X, e.Y)))
						{
							this.m_timeCursor2MouseDown = new Point(e.X, e.Y);
						}
						else
						{
							if(this.m_canMoveTrigger && this.m_isVoltageTriggerVisible && this.m_voltageTriggerLevelRectangle.Contains(new Point(e.X, e.Y)))
							{
								this.m_voltageTriggerMouseDown = new Point(e.X, e.Y);
							}
							else
							{
								if(this.m_voltageCursor1Rectangle.Contains(new Point(e.X, e.Y)))
								{
									this.m_voltageCursor1MouseDown = new Point(e.X, e.Y);
								}
								else
								{
									if(this.m_voltageCursor2Rectangle.Contains(new Point(e.X, e.Y)))
									{
										this.m_voltageCursor2MouseDown = new Point(e.X, e.Y);
									}
								}
							}
						}
					}
				}
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			// Commits a trigger drag: the time trigger takes precedence over the voltage trigger,
			// and each raises its event only here, after the final position is applied.
			if(e.Button == MouseButtons.Left && m_canMoveTrigger)
			{
				if(this.m_isTimeTriggerVisible && m_timeTriggerMouseDown.X > 0)
				{
					this.m_canRaiseTriggerPosChanged = true;
					// Mouse positions become grid-relative by subtracting the grid's left edge (or
					// top edge for voltage).
					this.ChangeTimeTriggerLocation(e.X - (int)this.m_imageRenderer.GridRectangle.Left);
					this.OnTriggerLinePositionChanged();
				}
				else
				{
					if(this.m_isVoltageTriggerVisible && m_voltageTriggerMouseDown.X > 0)
					{
						this.m_canRaiseTriggerPosChanged = true;
						this.ChangeVoltageTriggerLocation(e.Y - (int)this.m_imageRenderer.GridRectangle.Top);
						this.OnTriggerLevelChanged();
					}
				}
			}
			// Reset after every mouse-up, whatever the button, so no drag carries into the next
			// move.
			this.m_timeTriggerMouseDown = new Point(-1, -1);
			this.m_timeCursor1MouseDown = new Point(-1, -1);
			this.m_timeCursor2MouseDown = new Point(-1, -1);
			this.m_voltageTriggerMouseDown = new Point(-1, -1);
			this.m_voltageCursor1MouseDown = new Point(-1, -1);
			this.m_voltageCursor2MouseDown = new Point(-1, -1);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			// With no button held only the mouse cursor shape changes, in a similar order to
			// OnMouseDown; trigger markers show a resize cursor only when m_canMoveTrigger is
			// true, and cursors only while their checkbox is ticked.
			if(e.Button == MouseButtons.None)
			{
				if(m_isTimeTriggerVisible && this.m_timeTLPRectangle.Contains(new Point(e.X, e.Y)))
				{
					if(this.m_canMoveTrigger)
					{
						this.Cursor = Cursors.SizeWE;
					}
					else
					{
						this.Cursor = Cursors.Default;
					}
				}
				else
				{
					if(this.chkTimeCursor.Checked && (this.m_timeCursor1Rectangle.Contains(new Point(e.X, e.Y)) || this.m_timeCursor2Rectangle.Contains(new Point(e.X, e.Y))))
					{
						this.Cursor = Cursors.SizeWE;
					}
					else
					{
						if(m_isVoltageTriggerVisible && this.m_voltageTriggerLevelRectangle.Contains(new Point(e.X, e.Y)))
						{
							if(this.m_canMoveTrigger)
							{
								this.Cursor = Cursors.SizeNS;
							}
							else
							{
								this.Cursor = Cursors.Default;
							}
						}
						else
						{
							if(this.chkVoltageCursor.Checked && (this.m_voltageCursor1Rectangle.Contains(new Point(e.X, e.Y)) || this.m_voltageCursor2Rectangle.Contains(new Point(e.X, e.Y))))
							{
								this.Cursor = Cursors.SizeNS;
							}
							else
							{
								this.Cursor = Cursors.Default;
							}
						}
					}
				}
			}
			else
			{
				// A left-button drag moves whichever item OnMouseDown recorded; time and voltage
				// cursors move only while their checkboxes are ticked.
				if(e.Button == MouseButtons.Left && this.chkTimeCursor.Checked && this.m_timeCursor1MouseDown.X > 0)
				{

					this.ChangeTimeCursor1Location(e.X - (int)this.m_imageRenderer.GridRectangle.Left);

				}
				else
				{
					if(e.Button == MouseButtons.Left && this.chkTimeCursor.Checked && this.m_timeCursor2MouseDown.X > 0)
					{

						this.ChangeTimeCursor2Location(e.X - (int)this.m_imageRenderer.GridRectangle.Left);


					}
					else
					{
						if(e.Button == MouseButtons.Left && this.m_canMoveTrigger && this.m_isTimeTriggerVisible && this.m_timeTriggerMouseDown.X > 0)
						{
							// Live trigger drags move the marker without raising events; OnMouseUp
							// raises them once.
							this.m_canRaiseTriggerPosChanged = false;
							this.ChangeTimeTriggerLocation(e.X - (int)this.m_imageRenderer.GridRectangle.Left);
						}
						else
						{
							if(e.Button == MouseButtons.Left && this.chkVoltageCursor.Checked && this.m_voltageCursor1MouseDown.X > 0)
							{
								this.ChangeVoltageCursor1Location(e.Y - (int)this.m_imageRenderer.GridRectangle.Top);
							}
							else
							{
								if(e.Button == MouseButtons.Left && this.chkVoltageCursor.Checked && this.m_voltageCursor2MouseDown.X > 0)
								{
									this.ChangeVoltageCursor2Location(e.Y - (int)this.m_imageRenderer.GridRectangle.Top);
								}
								else
								{
									if(e.Button == MouseButtons.Left && this.m_canMoveTrigger && this.m_isVoltageTriggerVisible && this.m_voltageTriggerMouseDown.X > 0)
									{
										this.m_canRaiseTriggerPosChanged = false;
										this.ChangeVoltageTriggerLocation(e.Y - (int)this.m_imageRenderer.GridRectangle.Top);
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Fills the cursor and trigger rectangles computed by the update methods, then draws the
		/// wave paths; nothing is drawn while m_allowPainting is false.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if(m_allowPainting)
			{
				base.OnPaint(e);
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

				if(this.m_imageRenderer.GridRoundedRectangle != null)
				{
					// Clips all following drawing to the renderer's rounded grid shape, so cursors
					// and waves reaching outside the grid are cut off.
					e.Graphics.IntersectClip(new Region(this.m_imageRenderer.GridRoundedRectangle.GraphicsPath));
				}
				if(this.m_imageRenderer.TimeAxisZoomValues != null && this.m_imageRenderer.TimeAxisZoomValues.Length > 0)
				{
					if(this.chkTimeCursor.Checked)
					{
						e.Graphics.FillRectangle(this.m_cursorsColor, this.m_timeCursor1Rectangle);
						e.Graphics.FillRectangle(this.m_cursorsColor, this.m_timeCursor2Rectangle);
					}
					if(m_isTimeTriggerVisible)
					{
						if(TLPVisible)
						{
							e.Graphics.FillRectangle(this.m_timeTLPColor, this.m_timeTLPRectangle);
						}
						// The TSP line is skipped when its rectangle starts at or left of x = 0,
						// which UpdateTimeRectangle yields when the trigger time lies left of the
						// visible window.
						if(this.m_timeTSPRectangle.Left > 0)
						{
							e.Graphics.DrawLine(this.m_timeTSPPen, this.m_timeTSPRectangle.Left, this.m_timeTSPRectangle.Top, this.m_timeTSPRectangle.Left, this.m_timeTSPRectangle.Height);
						}
					}
				}
				if(this.m_imageRenderer.VoltageAxisZoomValues != null && this.m_imageRenderer.VoltageAxisZoomValues.Length > 0)
				{
					e.Graphics.FillRectangle(this.m_voltageZeroColor, this.m_voltageZeroRectangle);
					if(this.chkVoltageCursor.Checked)
					{
						e.Graphics.FillRectangle(this.m_cursorsColor, this.m_voltageCursor1Rectangle);
						e.Graphics.FillRectangle(this.m_cursorsColor, this.m_voltageCursor2Rectangle);
					}
					if(this.m_isVoltageTriggerVisible)
					{
						e.Graphics.FillRectangle(this.m_voltageTriggerLevelColor, this.m_voltageTriggerLevelRectangle);
					}
				}
				// Waves are drawn after all markers so they lie on top; a failing DrawPath for one
				// channel is swallowed and the remaining channels still draw.
				foreach(Channel channel in m_channels)
				{
					if(channel.WavePath != null)
					{
						try
						{
							e.Graphics.DrawPath(channel.WavePen, channel.WavePath);
						}
						catch
						{
						}
					}
				}
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Centres the zero voltage line once the control is loaded and the vertical scroll
			// range exists.
			this.SetZeroVoltageLine();
			this.Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// The grid starts MARGIN pixels right of the vertical scroll bar at y = 0, spans the
			// horizontal scroll bar's width and ends at the vertical bar's bottom; the pixel
			// conversions in this control use this rectangle.
			m_imageRenderer.GridRectangle = new RectangleF(this.verticalScrollBarControl.Right + MARGIN, 0,
														   this.horizontalScrollBarControl.Width, this.verticalScrollBarControl.Bottom);

			// Skipped until the renderer reports positive division sizes.
			if(m_imageRenderer.PixelsPerVoltageDiv > 0 && m_imageRenderer.PixelsPerTimeDiv > 0)
			{
				// Once a voltage division exceeds 12 px, a bold pixel font sized to one division
				// (at least 9 px) is used: a 25 px division gives a 25 px font, a 10 px division
				// keeps the control font.
				if(m_imageRenderer.PixelsPerVoltageDiv - 6 > 6)
				{
					m_customFont = new Font(this.Font.FontFamily, Math.Max(9, m_imageRenderer.PixelsPerVoltageDiv),
											FontStyle.Bold,
											GraphicsUnit.Pixel);
				}
				else
				{
					m_customFont = this.Font;
				}
				if(this.verticalScrollBarControl.ScrollDataRange != null)
				{
					// Re-applies each scroll data range's position after the bars have been
					// resized.
					this.verticalScrollBarControl.ScrollDataRange.ScrollPositionAtValue();
				}
				if(this.horizontalScrollBarControl.ScrollDataRange != null)
				{
					this.horizontalScrollBarControl.ScrollDataRange.ScrollPositionAtValue();
				}
				CreateBackgroundImage();
				// Painting stays off after a resize until UpdateWaveAndCursors, a voltage zoom or
				// a visibility change turns it back on; meanwhile only the background image and
				// labels show.
				m_allowPainting = false;
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Turns painting back on, undoing the block set by OnResize.
			this.m_allowPainting = true;
		}

		private void LoadRanges()
		{
			/// Voltage range initialization
			this.cmbVoltage.SelectedIndexChanged -= this.cmbVoltage_SelectedIndexChanged;
			// Items are the dictionary's key/value pairs: Value is shown, and Key, the division
			// size, becomes SelectedValue.
			this.cmbVoltage.DataSource = new BindingSource(this.m_voltages, null);
			this.cmbVoltage.DisplayMember = "Value";
			this.cmbVoltage.ValueMember = "Key";
			this.cmbVoltage.SelectedValue = 500F;
			this.cmbVoltage.SelectedIndexChanged += this.cmbVoltage_SelectedIndexChanged;
			/// Time range initialization
			this.cmbTime.SelectedIndexChanged -= this.cmbTime_SelectedIndexChanged;
			this.cmbTime.DataSource = new BindingSource(this.m_times, null);
			this.cmbTime.DisplayMember = "Value";
			this.cmbTime.ValueMember = "Key";
			this.cmbTime.SelectedValue = 500F;
			this.cmbTime.SelectedIndexChanged += this.cmbTime_SelectedIndexChanged;
		}
		#endregion Events Methods

		#region Control Functions
		private void ChangeVoltageTriggerLocation(int yPosInPixels)
		{
			// Positions at or above the grid top (y ≤ 0) are ignored; otherwise the level moves by
			// the volts between the previous and the current mouse Y.
			if(yPosInPixels > 0)
			{
				this.m_voltageTriggerValue += TransformSpacePosInVoltageDiff(yPosInPixels, ref this.m_voltageTriggerMouseDown);
				this.UpdateVoltageTriggerRectangle();
				this.verticalScrollBarControl.Invalidate();
				this.Invalidate();
			}
		}

		private void ChangeVoltageCursor1Location(int yPosInPixels)
		{
			if(yPosInPixels > 0)
			{
				this.m_voltageCursor1Value += TransformSpacePosInVoltageDiff(yPosInPixels, ref this.m_voltageCursor1MouseDown);
				this.UpdateVoltageCursor1Rectangle();
				this.verticalScrollBarControl.Invalidate();
				this.Invalidate();
			}
		}

		private void ChangeVoltageCursor2Location(int yPosInPixels)
		{
			if(yPosInPixels > 0)
			{
				this.m_voltageCursor2Value += TransformSpacePosInVoltageDiff(yPosInPixels, ref this.m_voltageCursor2MouseDown);
				this.UpdateVoltageCursor2Rectangle();
				this.verticalScrollBarControl.Invalidate();
				this.Invalidate();
			}
		}

		/// <summary>
		/// Converts a vertical mouse move into a voltage change. voltFactor simplifies to
		/// IntervalLength / m_voltageScrollFactor, the volts spanned by one grid height; the new Y
		/// and the stored Y become fractions of the grid height and are scaled by it, and the
		/// stored Y is then replaced. Example: IntervalLength 30, scroll factor 1, grid height 300,
		/// top 0, moving from 150 to 180 gives 18 - 15 = 3, returned as -3 because moving down
		/// lowers the value.
		/// </summary>
		private double TransformSpacePosInVoltageDiff(int yPos, ref PointF voltageMouseDown)
		{
			double result = 0;

			if(m_imageRenderer.VoltageDataRange != null)
			{
				if(yPos > 0)
				{
					float tempScrollFactor = (float)this.m_voltageScrollFactor * this.m_imageRenderer.YAxisCellsCount;
					double voltFactor = this.m_imageRenderer.VoltageDataRange.IntervalLength * this.m_imageRenderer.YAxisCellsCount / tempScrollFactor;
					double mouseDownPos = yPos / m_imageRenderer.GridRectangle.Height;
					double mouseMovedPos = (voltageMouseDown.Y - (int)this.m_imageRenderer.GridRectangle.Top) / this.m_imageRenderer.GridRectangle.Height;
					voltageMouseDown.Y = yPos;
					double voltsDown = voltFactor * mouseDownPos;
					double voltsMoved = voltFactor * mouseMovedPos;
					result = Math.Abs(voltsDown - voltsMoved);
					return (voltsDown > voltsMoved) ? -result : result;
				}
			}
			return 0;
		}

		/// <summary>
		/// Only channels with data get a path from the renderer; DisplayChannelWavePath then
		/// positions it.
		/// </summary>
		private void CreateChannelWavePath(Channel channel)
		{
			if(channel.WaveData != null)
			{
				this.m_imageRenderer.CreateWavePath(channel);
			}
		}

		/// <summary>
		/// Computes the time and voltage offsets that place a channel's path and passes them, with
		/// pixels-per-ns and pixels-per-mV scales, to the renderer.
		/// </summary>
		private void DisplayChannelWavePath(Channel channel)
		{
			if(channel.WavePath != null)
			{
				float xOffset = 0;
				// Grid left edge expressed in ns, computed the same way as in UpdateTimeRectangle
				// so waves and time cursors line up.
				var gridLeftInTime = (this.m_imageRenderer.GridRectangle.Left / this.TimeScaleFactor) * ScrollNsPerPixel;
				if (this.TimeScaleFactor > 1) 
				{
					// Zoomed: the window starts at the scroll position in ns, less the grid-left
					// time.
					xOffset = horizontalScrollBarControl.ScrollPosition * this.ScrollNsPerPixel - gridLeftInTime;
				}
				else
				{
					// Unzoomed: left counts the samples after the trigger sample position and
					// leftTime their span. With 8192 points, position 4096 and 10 ns per point,
					// leftPercent is 0.5 and leftTime 40960 ns; the offset is minus (half the
					// window - 40960 + grid-left time).
					float left = m_maxOsciPoints - m_triggerSamplePosition;
					float leftPercent = left / m_maxOsciPoints;
					float leftTime = left * NsPerPointTime;
					
					xOffset -= (WindowTimeInterval * leftPercent) - leftTime + gridLeftInTime;
				}

				// Starts as the visible span in mV, e.g. 8 divisions × 500 = 4000, then becomes
				// half of it shifted by the scroll value's distance from mid-range, scaled by (1 -
				// span/Max): Max 30000 and value 15000 give 2000; value 20000 gives 2000 - 5000 ×
				// 0.867 ≈ -2333.
				float yOffset = this.m_imageRenderer.YAxisCellsCount * MvPerVoltageDiv;
				var max = verticalScrollBarControl.ScrollDataRange.Max;

				var val = verticalScrollBarControl.ScrollDataRange.Value;
				yOffset = yOffset/2f - ( val - max/2)*(1f-yOffset/max);

				m_imageRenderer.DisplayWaveData(channel, this.PixelsPerTimeDiv / this.NsPerTimeDiv, this.PixelsPerVoltageDiv / this.MvPerVoltageDiv, xOffset, yOffset);
			}
		}

		/// <summary>
		/// ns covered by one pixel of the full capture: 81920 ns over a 512 px grid gives 160 ns
		/// per pixel.
		/// </summary>
		private float ScrollNsPerPixel
		{
			get
			{
				return this.TotalTimeInterval/this.m_imageRenderer.GridWidth;
			}
		}

		private void UpdateChannelWavePaths()
		{
			foreach(Channel channel in m_channels)
			{
				this.DisplayChannelWavePath(channel);
			}
		}

		private bool IsWaveAvailable()
		{
			// Single-channel mode checks channel 0 only, two-channel mode accepts any channel with
			// data; any other mode reports no wave.
			switch(m_modeType)
			{
				case OsciModeType.OM_1Chan:
				{
					if(m_channels != null && m_channels[0].WaveData != null)
					{
						return true;
					}
				}
				break;

				case OsciModeType.OM_2Chan:
				{
					foreach(Channel channel in m_channels)
					{
						if(channel.WaveData != null)
						{
							return true;
						}
					}
				}
				break;
			}
			return false;
		}

		private void DrawDistanceBetweenCursors(Graphics graphics, OscilloscopeImageRendererNew imageRenderer)
		{
			// Draws the timestamp at the grid's top left and, when the matching checkboxes are
			// ticked, the time distance at the bottom right and the voltage distance at the bottom
			// left, each right- and bottom-aligned in a box measured for its text.
			float distanceInNs = this.ActTimePanning;
			float distanceInMeter = this.ActTimePanning / METER_IN_NS;
			string labelTime = string.Empty;
			float distanceInMv = this.ActVoltagePanning;
			// Voltage distance times 1000, rounded by Convert.ToInt32 (to even on .5): cursors at
			// 1 and -1 give ∆2000 mV.
			string labelVoltage = string.Format("∆{0} mV", Convert.ToInt32(distanceInMv * 1000));

			// The unit follows the ns distance: 850 gives ∆850.0 ns/ 97.7 m, 1500 gives ∆1.5 μs/
			// 172.4 m, and 1,000,000 or more switches to ms; the metre figure is the ns distance
			// divided by METER_IN_NS in each branch.
			if(distanceInNs < 1000)
			{
				labelTime = string.Format("∆{0:F1} ns/ {1:F1} m", distanceInNs,
										  (distanceInMeter));
			}
			else
			{
				if(distanceInNs < 1000000)
				{
					labelTime = string.Format("∆{0:F1} μs/ {1:F1} m",
											  distanceInNs / 1000, (distanceInMeter));
				}
				else
				{
					labelTime = string.Format("∆{0:F1} ms/ {1:F1} m",
											  distanceInNs / 1000000, (distanceInMeter));
				}
			}

			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			// Measured with m_customFont, which OnResize scales to the division height.
			SizeF timeStampSize = graphics.MeasureString(TimeStamp, this.m_customFont);
			RectangleF timeStampRectangle = new RectangleF(imageRenderer.GridRectangle.Left + MARGIN, imageRenderer.GridRectangle.Top, timeStampSize.Width, timeStampSize.Height);
			/// clear background text with grid's background color
			graphics.FillRectangle(new SolidBrush(imageRenderer.GridBackColor), timeStampRectangle);
			SolidBrush timeStampBrush = new SolidBrush(this.m_cursorsColor.Color);
			StringFormat timeStampStringFormat = new StringFormat();
			timeStampStringFormat.Alignment = StringAlignment.Far;
			timeStampStringFormat.LineAlignment = StringAlignment.Far;
			timeStampStringFormat.FormatFlags = StringFormatFlags.FitBlackBox;
			graphics.DrawString(TimeStamp, m_customFont, timeStampBrush, timeStampRectangle, timeStampStringFormat);
			timeStampBrush.Dispose();

			if(this.chkTimeCursor.Checked)
			{
				/// draw distance in ns and metres
				SizeF timeDifferenceSize = graphics.MeasureString(labelTime, this.m_customFont);
				RectangleF timeDifferenceRectangle = new RectangleF(imageRenderer.GridRectangle.Right - timeDifferenceSize.Width - MARGIN, imageRenderer.GridRectangle.Bottom - timeDifferenceSize.Height, timeDifferenceSize.Width, timeDifferenceSize.Height);
				graphics.FillRectangle(new SolidBrush(imageRenderer.GridBackColor), timeDifferenceRectangle);
				SolidBrush timeDifferenceBrush = new SolidBrush(this.m_cursorsColor.Color);
				StringFormat timeDifferenceStringFormat = new StringFormat();
				timeDifferenceStringFormat.Alignment = StringAlignment.Far;
				timeDifferenceStringFormat.LineAlignment = StringAlignment.Far;
				timeDifferenceStringFormat.FormatFlags = StringFormatFlags.FitBlackBox;
				graphics.DrawString(labelTime, this.m_customFont, timeDifferenceBrush, timeDifferenceRectangle, timeDifferenceStringFormat);
				timeDifferenceBrush.Dispose();
			}
			if(this.chkVoltageCursor.Checked)
			{
				/// draw distance in mv
				SizeF voltageDifferenceSize = graphics.MeasureString(labelVoltage, m_customFont);
				RectangleF voltageDifferenceRectangle = new RectangleF(imageRenderer.GridRectangle.Left + MARGIN, imageRenderer.GridRectangle.Bottom - voltageDifferenceSize.Height, voltageDifferenceSize.Width, voltageDifferenceSize.Height);
				graphics.FillRectangle(new SolidBrush(imageRenderer.GridBackColor), voltageDifferenceRectangle);
				SolidBrush voltageDifferenceBrush = new SolidBrush(this.m_cursorsColor.Color);
				StringFormat voltageDifferenceStringFormat = new StringFormat();
				voltageDifferenceStringFormat.Alignment = StringAlignment.Far;
				voltageDifferenceStringFormat.LineAlignment = StringAlignment.Far;
				voltageDifferenceStringFormat.FormatFlags = StringFormatFlags.FitBlackBox;
				graphics.DrawString(labelVoltage, this.m_customFont, voltageDifferenceBrush, voltageDifferenceRectangle, voltageDifferenceStringFormat);
				voltageDifferenceBrush.Dispose();
			}
		}

		private double CalculateVoltageScrollRatio()
		{
			// The ratio is the scrollable voltage height over the scroll bar height, with the
			// scale factor floored at 1: 25 px per division, 8 divisions and factor 4 give 800 px,
			// and a 200 px bar gives a ratio of 4.
			double voltageScaleFactor = m_imageRenderer.GetVoltageScaleFactor(this.m_currentVoltageZoomIndex) * this.m_imageRenderer.VoltageMultiplier/2;
			double scrollableHeightInPixels = m_imageRenderer.PixelsPerVoltageDiv * m_imageRenderer.YAxisCellsCount * (voltageScaleFactor < 1 ? 1 : voltageScaleFactor);

			return scrollableHeightInPixels / verticalScrollBarControl.Height;
		}

		private float CalculateVoltageLocationOnScrollBar(double voltageValue)
		{
			// Maps a voltage to a y on the vertical scroll bar from the renderer's voltage
			// percent: 0% lands at the grid-height bottom, 100% at the top.
			double voltagePercent = m_imageRenderer.GetVoltagePercent(voltageValue);

			return m_imageRenderer.GridRectangle.Height - (float)voltagePercent * m_imageRenderer.GridRectangle.Height;
		}

		private float CalculateVoltageScrollLocation(float oldHeight)
		{
			// Keeps the thumb centred while its height changes, then clamps it inside the bar:
			// position 200, old height 100 and new height 50 give 200 - (50 - 100)/2 = 225; a
			// negative result becomes 0 and an overrun is pulled back to Height - ScrollHeight.
			float newLocation = this.verticalScrollBarControl.ScrollPosition - (this.verticalScrollBarControl.ScrollHeight - oldHeight)/2;

			if(newLocation < 0)
			{
				newLocation = 0;
			}
			else
			{
				if(newLocation + this.verticalScrollBarControl.ScrollHeight > this.verticalScrollBarControl.Height)
				{
					newLocation = this.verticalScrollBarControl.Height - this.verticalScrollBarControl.ScrollHeight;
				}
			}
			return newLocation;
		}

		private void UpdateVoltageScrollChange()
		{
			// Shared by both vertical scroll events: recompute the factors, then repaint grid and
			// bar.
			this.UpdateVoltageScaleAndTranslateFactors();
			this.Invalidate();
			this.verticalScrollBarControl.Invalidate();
		}

		/// <summary>
		/// The translate factor for voltage is calculated from the actual grid, for each zoom value, and it is increased with the current scroll ratio.
		/// </summary>
		private void UpdateVoltageScaleAndTranslateFactors()
		{
			this.m_voltageTranslateFactor = m_imageRenderer.GridRectangle.Top - (int)Math.Round(verticalScrollBarControl.ScrollPosition * this.verticalScrollBarControl.ScrollRatio);

			// The zoom index picks the renderer's scale factor; half of it is stored as the scale
			// factor, and half of it times VoltageMultiplier as the scroll factor that
			// UpdateVoltageRectangle and TransformSpacePosInVoltageDiff use.
			double voltageScaleFactor = this.m_imageRenderer.GetVoltageScaleFactor(this.m_currentVoltageZoomIndex);
			this.m_voltageScaleFactor = voltageScaleFactor / 2;
			this.m_voltageScrollFactor = voltageScaleFactor * this.m_imageRenderer.VoltageMultiplier/2;
			/// clear voltage zero line
			Graphics gr = Graphics.FromImage(m_backgroundImage);
			this.m_imageRenderer.DrawGridBackground(gr);
			gr.Dispose();
			// Wave paths and rectangles are rebuilt only after the factors above are set, because
			// they read m_voltageScrollFactor and the current scroll position.
			this.UpdateChannelWavePaths();
			this.UpdateVoltageZeroPosition();
			this.UpdateVoltageTriggerRectangle();
			this.UpdateVoltageCursor1Rectangle();
			this.UpdateVoltageCursor2Rectangle();
		}

		private Rectangle UpdateVoltageRectangle(double voltageValue)
		{
			// Places a 2 px horizontal line for a voltage, working in division units:
			// tempScrollFactor is the scrollable span, cursorPosValue the voltage's place in it
			// and left the current scroll point. With 8 divisions (half 4), scroll factor 2 (span
			// 16), ScrollPercent 0.5 (left 8) and 25 px per division, percent 0.5 gives y = 100,
			// the middle; percent 0.6 gives distance 1.6 and y = 2.4 × 25 = 60, higher up.
			float half = this.m_imageRenderer.YAxisCellsCount / 2;
			float tempScrollFactor = (float)this.m_voltageScrollFactor * this.m_imageRenderer.YAxisCellsCount;
			float cursorPosValue = (float)this.m_imageRenderer.GetVoltagePercent(voltageValue) * tempScrollFactor;
			float left = tempScrollFactor - this.verticalScrollBarControl.ScrollPercent * tempScrollFactor;
			float distance = Math.Abs(left - cursorPosValue);
			// Only values within half the visible divisions of the scroll point are on screen; y
			// is capped 2 px above the grid bottom so the line stays inside.
			if(distance < half)
			{
				float yPos = ((left > cursorPosValue) ? (half + distance) : (half - distance)) * m_imageRenderer.PixelsPerVoltageDiv;
				return new Rectangle((int)this.m_imageRenderer.GridRectangle.Left, (int)Math.Min((yPos), this.m_imageRenderer.GridRectangle.Bottom - 2), (int)this.m_imageRenderer.GridRectangle.Width, 2);
			}
			// Out-of-view values get a rectangle at y = -1, above the grid.
			return new Rectangle((int)this.m_imageRenderer.GridRectangle.Left, -1, (int)this.m_imageRenderer.GridRectangle.Width, 2);
		}

		private void UpdateVoltageCursor1Rectangle()
		{
			this.m_voltageCursor1Rectangle = this.UpdateVoltageRectangle(m_voltageCursor1Value);
		}

		private void UpdateVoltageCursor2Rectangle()
		{
			this.m_voltageCursor2Rectangle = this.UpdateVoltageRectangle(m_voltageCursor2Value);
		}

		private void UpdateVoltageTriggerRectangle()
		{
			// A hidden trigger keeps its last rectangle; VoltageTriggerVisible recomputes it when
			// shown again.
			if(m_isVoltageTriggerVisible)
			{
				this.m_voltageTriggerLevelRectangle = this.UpdateVoltageRectangle(m_voltageTriggerValue);
			}
		}

		private void UpdateVoltageZeroPosition()
		{
			this.m_voltageZeroRectangle = UpdateVoltageRectangle(m_voltageZeroValue);
		}

		private void SetZeroVoltageLine()
		{
			if(this.verticalScrollBarControl.ScrollDataRange != null)
			{
				// Scrolls the voltage range to half of its Max, then re-places the zero, trigger
				// and cursor lines against that position.
				this.verticalScrollBarControl.ScrollDataRange.ScrollPositionAtValue(this.verticalScrollBarControl.ScrollDataRange.Max / 2);
				this.UpdateVoltageZeroPosition();
				this.UpdateVoltageTriggerRectangle();
				this.UpdateVoltageCursor1Rectangle();
				this.UpdateVoltageCursor2Rectangle();
				this.verticalScrollBarControl.Invalidate();
				this.Invalidate();
			}
		}

		private void ApplyVoltageAxisZoom()
		{
			// Painting and scroll events are suspended while ratio and position change, so those
			// assignments don't each recompute factors; one UpdateVoltageScaleAndTranslateFactors
			// call does it before painting resumes.
			this.m_allowPainting = false;
			this.verticalScrollBarControl.ScrollPositionChanged -= this.zoomVoltageScrollBarControl_ScrollLocationChanged;
			this.verticalScrollBarControl.ScrollRatioChanged -= this.zoomVoltageScrollBarControl_ScrollRatioChanged;
			// Captured before the ratio changes so CalculateVoltageScrollLocation can keep the
			// thumb centred.
			float oldHeight = verticalScrollBarControl.ScrollHeight;
			this.verticalScrollBarControl.ScrollRatio = this.CalculateVoltageScrollRatio();
			this.verticalScrollBarControl.ScrollPosition = this.CalculateVoltageScrollLocation(oldHeight);
			this.UpdateVoltageScaleAndTranslateFactors();
			this.verticalScrollBarControl.ScrollPositionChanged += this.zoomVoltageScrollBarControl_ScrollLocationChanged;
			this.verticalScrollBarControl.ScrollRatioChanged += this.zoomVoltageScrollBarControl_ScrollRatioChanged;
			this.m_allowPainting = true;
			verticalScrollBarControl.Invalidate();
			this.Invalidate();
		}

		private void CreateBackgroundImage()
		{
			// Re-renders the cached grid bitmap at control size; the previous bitmap is disposed
			// first, and a new one is made only for a non-zero width and height.
			if(this.m_backgroundImage != null)
			{
				this.m_backgroundImage.Dispose();
			}
			if(this.Width > 0 && this.Height > 0)
			{
				this.m_backgroundImage = new Bitmap(this.Width, this.Height);
				Graphics gr = Graphics.FromImage(this.m_backgroundImage);
				this.m_imageRenderer.DrawGridBackground(gr);
				gr.Dispose();
				this.Invalidate();
			}
		}

		private float GetMaxWaveVoltage()
		{
			// Largest MaxWaveData over all three channels, never below 0, so channels whose maxima
			// are all negative give 0.
			float maxWaveVoltage = 0;

			float currentMax;
			foreach(Channel channel in m_channels)
			{
				currentMax = channel.MaxWaveData;

				if(currentMax > maxWaveVoltage)
				{
					maxWaveVoltage = currentMax;
				}
			}
			return maxWaveVoltage;
		}

		private float EstimateVoltageRange(float maxWaveVoltage)
		{
			// Picks the first listed mV per division whose half-grid (division ×
			// YAxisCellsCount/2) exceeds the wave maximum, scanning keys in their ascending listed
			// order. With 8 divisions and a 150 mV maximum, 10 and 20 give 40 and 80, 50 gives
			// 200, so 50 is chosen. A maximum of 0, or one beyond every entry, returns 1000.
			float result = 1000;

			if(maxWaveVoltage > 0)
			{
				float val;
				foreach(float key in m_voltages.Keys)
				{
					val = key;

					if((val * (this.m_imageRenderer.YAxisCellsCount / 2)) > maxWaveVoltage)
					{
						result = val;
						break;
					}
				}
			}
			return result;
		}
		#endregion Control functions
		#endregion ProtectedMembers

		#region Procedures and functions
		public void UpdateWaveAndCursors() 
		{
			// Rebuilds wave paths and every time, trigger, zero and voltage cursor rectangle,
			// turning painting back on; it does nothing while MouseHandler.ResizeMove is set.
			if(!MouseHandler.ResizeMove)
			{
				this.m_allowPainting = true;
				this.UpdateChannelWavePaths();
				this.UpdateTimeCursor1Rectangle();
				this.UpdateTimeCursor2Rectangle();
				this.UpdateTLPRectangle();
				this.UpdateTSPRectangle();
				this.UpdateVoltageZeroPosition();
				this.UpdateVoltageCursor1Rectangle();
				this.UpdateVoltageCursor2Rectangle();
				this.UpdateVoltageTriggerRectangle();
			}
		}

		public void ClearWavesData()
		{
			// Clears data and path only on channels that have a path, then calls CheckWaveNew on
			// each of those.
			foreach(Channel channel in m_channels)
			{
				if(channel.WavePath != null)
				{
					channel.WavePath = null;
					channel.WaveData = null;
					channel.CheckWaveNew();
				}
			}
		}

		public void SetAutoVoltageScale()
		{
			float validateVoltage =this.GetMaxWaveVoltage();
			// Sets the zoom from the largest wave value, or 500 mV per division when the trigger
			// is inactive; VoltageZoom then updates combo, scroll bar and label.
			this.VoltageZoom = IsNotActiveTrigger? 500 : this.EstimateVoltageRange(validateVoltage);
		}

		public void CenterWaveOnVoltage()
		{
			// Re-centres the voltage view for the current mode and, unless the trigger is
			// inactive, scrolls time back to the trigger sample and refreshes the time cursor
			// rectangles.
			switch(m_modeType)
			{
				case OsciModeType.OM_1Chan:
				{
					this.SetZeroVoltageLine();
					// Auto scaling only happens when the voltage combo is on Auto (index 0).
					if(cmbVoltage.SelectedIndex == 0)
					{
						this.SetAutoVoltageScale();
					}
				}
				break;

				case OsciModeType.OM_2Chan:
				{
					float validateVoltage = this.GetMaxWaveVoltage();
					if(validateVoltage > 0)
					{
						if(cmbVoltage.SelectedIndex == 0)
						{
							float estimateValue = IsNotActiveTrigger ? 500 : this.EstimateVoltageRange(validateVoltage);
							if(estimateValue > 0)
							{
								// Zoom fields and combo are set directly rather than through
								// VoltageZoom, with the handler detached; ApplyVoltageAxisZoom
								// below then runs only when the scroll range is wider than twice
								// the maximum.
								cmbVoltage.SelectedIndexChanged -= cmbVoltage_SelectedIndexChanged;
								m_voltageZoom = estimateValue;
								cmbVoltage.SelectedValue = estimateValue;
								m_currentVoltageZoomIndex = cmbVoltage.SelectedIndex;
								this.VoltageAxisZoomValue = estimateValue;
								cmbVoltage.SelectedIndexChanged += cmbVoltage_SelectedIndexChanged;
								this.EnableDisableSpinVoltage();
							}
						}
						if(verticalScrollBarControl.ScrollDataRange.Max > validateVoltage * 2)
						{
							// Scrolls so the range's free space is split evenly: Max 30000 and a
							// 5000 maximum give position 10000.
							this.verticalScrollBarControl.ScrollDataRange.ScrollPositionAtValue((this.verticalScrollBarControl.ScrollDataRange.Max - validateVoltage * 2) / 2);
							this.ApplyVoltageAxisZoom();
						}
					}
				}
				break;
			}
			if(!IsNotActiveTrigger)
			{
				this.MoveToTSPLocation();
				this.UpdateTimeCursor1Rectangle();
				this.UpdateTimeCursor2Rectangle();
			}
		}

		public void SetOsciMode(OsciModeType modeType)
		{
			// Switching to single-channel mode re-centres the zero line; selecting the current
			// mode again does nothing.
			if(m_modeType != modeType)
			{
				m_modeType = modeType;

				if(m_modeType == OsciModeType.OM_1Chan)
				{
					this.SetZeroVoltageLine();
				}
			}
		}

		public bool IsWaveNew(OsciModeType osciModeType)
		{
			bool result = false;

			// Asks the mode's channels whether a new wave has arrived, only when their
			// IsWaveReceived is false. Two-channel mode uses & rather than &&, so CheckWaveNew
			// runs on both channels even when the first returns false, and the result is true only
			// if both do.
			switch(osciModeType)
			{
				case OsciModeType.OM_1Chan:
				{
					if(m_channels[0].IsWaveReceived == false)
					{
						result = m_channels[0].CheckWaveNew();
					}
				}
				break;

				case OsciModeType.OM_2Chan:
				{
					if(m_channels[1].IsWaveReceived == false && m_channels[2].IsWaveReceived == false)
					{
						result = m_channels[1].CheckWaveNew() & m_channels[2].CheckWaveNew();
					}
				}
				break;
			}
			return result;
		}

		public void ResetWavesData()
		{
			// Each ResetWavesData overload takes the m_channels lock, the same lock
			// Channel_PropertyChanged holds while building paths.
			lock(this.m_channels)
			{
				foreach(Channel channel in m_channels)
				{
					channel.WaveData = null;
					channel.WavePath = null;
				}
			}
		}

		public void ResetWavesData(short[] data)
		{
			lock(this.m_channels)
			{
				if (m_channels.Count > 0)
				{
					// Single-channel data goes to channel 0.
					m_channels[0].WaveData = data;
				}
			}
		}

		public void ResetWavesData(short[] dataChan1, short[] dataChan2)
		{
			lock(this.m_channels)
			{
				if (m_channels.Count > 0)
				{
					// Two-channel data goes to channels 1 and 2.
					m_channels[1].WaveData = dataChan1;
					m_channels[2].WaveData = dataChan2;
				}
			}
		}

		public List<short[]> GetWavesData()
		{
			// Returns the non-null wave arrays in channel order 0, 1, 2; an empty list means no
			// channel has data.
			List<short[]> listWaveData = new List<short[]>();

			foreach(Channel channel in m_channels)
			{
				if(channel.WaveData != null)
				{
					listWaveData.Add(channel.WaveData);
				}
			}
			return listWaveData;
		}

		public Image GetCurrentImageForReport()
		{
			// Builds a printable bitmap: a separate renderer draws the grid in light colours, the
			// time and voltage labels are added, then the live control's cursors, triggers, zero
			// line and waves are drawn on top. The caller owns the returned image.
			OscilloscopeImageRendererNew imageRenderer = new OscilloscopeImageRendererNew();
			imageRenderer.BackColor = Color.WhiteSmoke;
			imageRenderer.GridBackColor = Color.White;
			imageRenderer.GridLinesColor = Color.Gray;
			imageRenderer.VerticalLineColor = Color.Black;
			imageRenderer.VoltageDataRange = m_imageRenderer.VoltageDataRange;
			imageRenderer.VoltageAxisDataRange = m_imageRenderer.VoltageAxisDataRange;
			imageRenderer.VoltageAxisZoomValues = m_imageRenderer.VoltageAxisZoomValues;
			imageRenderer.TimeAxisZoomValues = m_imageRenderer.TimeAxisZoomValues;
			imageRenderer.GridRectangle = new RectangleF(m_imageRenderer.GridRectangle.Left, 0,
														 m_imageRenderer.GridRectangle.Width, m_imageRenderer.GridRectangle.Height);
			// Width covers the grid plus its left area and margin; 20 extra px of height hold the
			// time label under the grid.
			Image result = new Bitmap((int)(m_imageRenderer.GridRectangle.Width + (m_imageRenderer.GridRectangle.Left + MARGIN) - 2), (int)(m_imageRenderer.GridRectangle.Height + 20));
			Graphics gr = Graphics.FromImage(result);
			imageRenderer.DrawGridBackground(gr);
			StringFormat textFormat = new StringFormat();
			textFormat.Alignment = StringAlignment.Far;
			textFormat.LineAlignment = StringAlignment.Center;
			gr.DrawString(this.lblTime.Text, Control.DefaultFont, Brushes.Black, new Rectangle(0, result.Height - 20, result.Width - MARGIN*2, 20), textFormat);
			// Translating to the bottom and rotating 270° makes the voltage label run upward along
			// the left edge; ResetTransform restores normal drawing.
			gr.TranslateTransform(0, result.Height);
			gr.RotateTransform(270);
			gr.DrawString(this.voltageVerticalLabelControl.Text, Control.DefaultFont, Brushes.Black, new Rectangle(0, (int)(this.m_imageRenderer.GridRectangle.Left / 3), result.Height - 20, MARGIN*2), textFormat);
			gr.ResetTransform();
			gr.SmoothingMode = SmoothingMode.AntiAlias;

			// Overlays reuse the live control's rectangles and rounded clip; they line up because
			// the report grid copies the live grid's left, width and height with top 0, as
			// OnResize sets it.
			if(this.m_imageRenderer.GridRoundedRectangle != null)
			{
				gr.IntersectClip(new Region(this.m_imageRenderer.GridRoundedRectangle.GraphicsPath));
			}
			if(this.m_imageRenderer.TimeAxisZoomValues != null && this.m_imageRenderer.TimeAxisZoomValues.Length > 0)
			{
				if(this.chkTimeCursor.Checked)
				{
					gr.FillRectangle(this.m_cursorsColor, this.m_timeCursor1Rectangle);
					gr.FillRectangle(this.m_cursorsColor, this.m_timeCursor2Rectangle);
				}
				if(m_isTimeTriggerVisible)
				{
					if(TLPVisible)
					{
						gr.FillRectangle(this.m_timeTLPColor, this.m_timeTLPRectangle);
					}
					if(this.m_timeTSPRectangle.Left > 0)
					{
						gr.DrawLine(this.m_timeTSPPen, this.m_timeTSPRectangle.Left, this.m_timeTSPRectangle.Top, this.m_timeTSPRectangle.Left, this.m_timeTSPRectangle.Height);
					}
				}
			}
			if(this.m_imageRenderer.VoltageAxisZoomValues != null && this.m_imageRenderer.VoltageAxisZoomValues.Length > 0)
			{
				if(this.chkVoltageCursor.Checked)
				{
					gr.FillRectangle(this.m_cursorsColor, this.m_voltageCursor1Rectangle);
					gr.FillRectangle(this.m_cursorsColor, this.m_voltageCursor2Rectangle);
				}
				if(this.m_isVoltageTriggerVisible)
				{
					gr.FillRectangle(this.m_voltageTriggerLevelColor, this.m_voltageTriggerLevelRectangle);
				}
				// Here the zero line is gray and drawn after the cursors and trigger, whereas
				// OnPaint draws it white and first.
				gr.FillRectangle(Brushes.Gray, this.m_voltageZeroRectangle);
			}
			Pen waveColor;
			foreach(Channel channel in m_channels)
			{

				if(channel.WavePath != null)
				{
					// Single-channel waves use a fixed 3 px pen with round joins; two-channel
					// waves keep their channels' own pens.
					if (m_modeType == OsciModeType.OM_1Chan) {
						waveColor = new Pen (Color.FromArgb(200, 200, 30), 3);
						waveColor.LineJoin = LineJoin.Round;
						gr.DrawPath(waveColor, channel.WavePath);
						waveColor.Dispose();
						waveColor = null;
					}
					else {
						gr.DrawPath(channel.WavePen, channel.WavePath);
					}
				}
			}
			// Distance labels come last, using the report renderer's grid rectangle and white
			// background for their boxes.
			this.DrawDistanceBetweenCursors(gr, imageRenderer);
			gr.Dispose();
			return result;
		}

		private void VoltageButtonUpPressed(Object sender, EventArgs e)
		{
			// Up moves to a smaller division (lower index) but stops at index 1, never selecting
			// Auto; the combo handler applies the new zoom.
			if(cmbVoltage.SelectedIndex > 1)
			{
				cmbVoltage.SelectedIndex -= 1;
				this.EnableDisableSpinVoltage();
			}
		}

		private void VoltageButtonDownPressed(Object sender, EventArgs e)
		{
			// Down moves to a larger division, again applied through
			// cmbVoltage_SelectedIndexChanged.
			if(cmbVoltage.SelectedIndex < cmbVoltage.Items.Count)
			{
				cmbVoltage.SelectedIndex += 1;
				this.EnableDisableSpinVoltage();
			}
		}

		private void cmbVoltage_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox cmb = sender as ComboBox;

			if(cmb != null)
			{
				lock (this) 
				{
					// Auto (index 0) only rescales while a wave is changing; any other entry is
					// applied through VoltageZoom, and Auto outside a change leaves the zoom as it
					// is.
					if(this.IsWaveChanging && cmb.SelectedIndex == 0)
					{
						this.SetAutoVoltageScale();
					}
					else
					{
						if(cmb.SelectedIndex != 0)
						{
							this.VoltageZoom = (float)cmb.SelectedValue;
						}
					}

					this.EnableDisableSpinVoltage();
					cmbVoltage.Focus();
				}
			}
		}

		private void EnableDisableSpinVoltage()
		{
			// Up is enabled above index 1 and Down below the last item; focus then moves to the
			// vertical scroll bar.
			spinVoltage.ButtonUp.Enabled = cmbVoltage.SelectedIndex > 1;
			spinVoltage.ButtonDown.Enabled = cmbVoltage.SelectedIndex == cmbVoltage.Items.Count - 1 ? false : true;

			verticalScrollBarControl.Focus();
		}
		#endregion Procedures and functions

		#region OsciliscopeAxisYControl Events
		private void zoomVoltageScrollBarControl_ScrollLocationChanged(object sender, EventArgs e)
		{
			// After the general update, position changes also refresh the trigger rectangle.
			this.UpdateVoltageScrollChange();
			this.UpdateVoltageTriggerRectangle();
		}

		private void zoomVoltageScrollBarControl_ScrollRatioChanged(object sender, EventArgs e)
		{
			this.UpdateVoltageScrollChange();
		}
		#endregion OsciliscopeAxisYControl Events

		#region Events
		private void Channel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			Channel channel;

			lock (this.m_channels) 
			{
				// Rebuilds and re-places the sending channel's path under the m_channels lock,
				// then repaints.
				channel = sender as Channel;

				if(channel != null)
				{
					this.CreateChannelWavePath(channel);
					this.DisplayChannelWavePath(channel);
					this.Invalidate();
				}
			}
		}

		private void voltageScrollBarControl_Paint(object sender, PaintEventArgs e)
		{
			// Draws cursor 1 as a dotted line and cursor 2 as a solid line on the vertical scroll
			// bar, then the zero line in white and, when visible, the trigger level.
			if(chkVoltageCursor.Checked)
			{
				float cursor1Position = this.CalculateVoltageLocationOnScrollBar(this.m_voltageCursor1Value);
				Pen dotLine = new Pen(m_cursorsColor, 2);
				dotLine.DashStyle = DashStyle.Dot;
				e.Graphics.DrawLine(dotLine, 0, cursor1Position, verticalScrollBarControl.Width, cursor1Position);
				dotLine.DashStyle = DashStyle.Solid;
				float cursor2Position = this.CalculateVoltageLocationOnScrollBar(this.m_voltageCursor2Value);
				e.Graphics.DrawLine(dotLine, 0, cursor2Position, verticalScrollBarControl.Width, cursor2Position);
				dotLine.Dispose();
			}
			Pen zeroLine = new Pen(Color.White, 2);
			float zeroPosition = this.CalculateVoltageLocationOnScrollBar(m_voltageZeroValue);
			e.Graphics.DrawLine(zeroLine, 0, zeroPosition, verticalScrollBarControl.Width, zeroPosition);
			zeroLine.Dispose();

			if(m_isVoltageTriggerVisible)
			{
				Pen triggerLine = new Pen(m_voltageTriggerLevelColor, 2);
				float voltageTriggerPosition = this.CalculateVoltageLocationOnScrollBar(m_voltageTriggerValue);
				e.Graphics.DrawLine(triggerLine, 0, voltageTriggerPosition, verticalScrollBarControl.Width, voltageTriggerPosition);
				triggerLine.Dispose();
			}
		}

		private void chkVoltageCursor_CheckedChanged(object sender, EventArgs e)
		{
			/// update control
			this.Invalidate();
			// Both grid and scroll bar draw the voltage cursors, so both are repainted.
			this.verticalScrollBarControl.Invalidate();
		}

		private void btnAutoZoom_Click(object sender, EventArgs e)
		{
			lock (this.m_channels) 
			{
				// Only acts when the mode has data: the voltage combo goes to Auto without firing
				// its handler, the view is re-centred, the time division recorded at the last
				// capture is selected again (which runs cmbTime's handler if the selection
				// changes) and the paths are rebuilt.
				if(this.IsWaveAvailable())
				{
					cmbVoltage.SelectedIndexChanged -= cmbVoltage_SelectedIndexChanged;
					cmbVoltage.SelectedIndex = 0;
					cmbVoltage.SelectedIndexChanged += cmbVoltage_SelectedIndexChanged;
					this.CenterWaveOnVoltage();
					this.cmbTime.SelectedValue = this.m_lastSelectedTimeRange;
					this.UpdateChannelWavePaths();
				}
			}
		}
		#endregion Events
		#region Time tab

		#region Baudrate
		/// <summary>
		/// Read by CalculateAutoTime; 0 means no baud rate, so Auto falls back to 500 ns per
		/// division.
		/// </summary>
		public uint Baudrate
		{
			get;
			set;
		}
		#endregion Baudrate

		#region Function members
		[Browsable(false), Description("The range of data (measured in micros) represented on time(X) axis. ")]
		public DataRange TimeAxisDataRange
		{
			get
			{
				return m_imageRenderer.TimeAxisDataRange;
			}
			set
			{
				if(m_imageRenderer.TimeAxisDataRange != value)
				{
					m_imageRenderer.TimeAxisDataRange = value;
				}
			}
		}

		public bool TimeTriggerVisible
		{
			get
			{
				return m_isTimeTriggerVisible;
			}
			set
			{
				if(this.m_isTimeTriggerVisible != value)
				{
					// Showing the trigger rebuilds the TLP rectangle; the TSP rectangle waits for
					// the next UpdateTSPRectangle call.
					this.m_isTimeTriggerVisible = value;
					if(value)
					{
						this.UpdateTLPRectangle();
					}
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Only decides whether OnPaint and the report fill the TLP rectangle; dragging depends on
		/// m_isTimeTriggerVisible instead.
		/// </summary>
		public bool TLPVisible
		{
			get;
			set;
		}

		public bool TimeCursorsVisible
		{
			get
			{
				return chkTimeCursor.Checked;
			}
			set
			{
				chkTimeCursor.Checked = value;
			}
		}

		public float TimeZoom
		{
			get
			{
				return m_timeZoom;
			}
			set
			{
				// cmbTime's handler is detached while its value is pushed, so this setter can be
				// called from that handler without recursion.
				this.cmbTime.SelectedIndexChanged -= this.cmbTime_SelectedIndexChanged;
				m_timeZoom = value;
				this.cmbTime.SelectedValue = m_timeZoom;

				if(this.m_times.ContainsKey(value))
				{
					// Auto shows the 500 ns label when IsWaveNew, which calls
					// Channel.CheckWaveNew, reports no new wave; values missing from m_times leave
					// the label unchanged.
					this.lblTime.Text = (value == 0 && !this.IsWaveNew(m_modeType)) ? this.m_times[500F] : this.m_times[value];
				}
				this.cmbTime.SelectedIndexChanged += this.cmbTime_SelectedIndexChanged;
			}
		}

		public bool CanMoveTrigger
		{
			get
			{
				return m_canMoveTrigger;
			}
			set
			{
				if(m_canMoveTrigger != value)
				{
					this.m_canMoveTrigger = value;
				}
			}
		}

		[Browsable(true), Description("The color to draw the time vertical cursors.")]
		public SolidBrush CursorsColor
		{
			get
			{
				return m_cursorsColor;
			}
			set
			{
				if(this.m_cursorsColor != value)
				{
					this.m_cursorsColor = value;
					// Also recolours the horizontal scroll thumb; the vertical thumb keeps the
					// colour set in the constructor.
					this.horizontalScrollBarControl.ScrollColor = value.Color;
					this.Invalidate();
				}
			}
		}

		[Browsable(true), Description("The distance (in ns) between the two time vertical cursors.")]
		private float ActTimePanning
		{
			get
			{
				// Distance between time cursors in ns; when not zoomed (TimeScaleFactor ≤ 1) it is
				// divided by m_timeScaleMultiplier, so 2000 ns with multiplier 0.5 reads 4000.
				return Math.Abs(this.m_timeCursor1Position - this.m_timeCursor2Position) * (TimeScaleFactor > 1 ? 1 : (float)(1 / m_timeScaleMultiplier));
			}
		}

		private float NsPerPointTime
		{
			get
			{
				// At 100,000,000 Hz, 1/1e8 × 1e9 gives 10 ns per sample.
				return (1 / m_samplingRate) * NanoSecondsPerSecond;
			}
		}

		private float NsPerTimeDiv
		{
			get
			{
				return m_timeZoom;
			}
		}

		private float PixelsPerTimeDiv
		{
			get
			{
				return m_imageRenderer.PixelsPerTimeDiv;
			}
		}

		private float MvPerVoltageDiv
		{
			get
			{
				return m_voltageZoom;
			}
		}

		private float PixelsPerVoltageDiv
		{
			get
			{
				return m_imageRenderer.PixelsPerVoltageDiv;
			}
		}

		private float WindowsToOsciTimeCoordinate(float pWCS)	
		{
			// Converts a grid-relative x in pixels to ns. Zoomed: x / pixels per division × ns per
			// division plus the scroll position in ns, so 100 px at 50 px and 500 ns per division
			// with scroll 64 at 160 ns/px gives 1000 + 10240 = 11240. Unzoomed: x ×
			// ScrollNsPerPixel, so 100 px gives 16000 ns.
			if(TimeScaleFactor > 1)
			{
				return (pWCS / this.PixelsPerTimeDiv) * this.NsPerTimeDiv + (horizontalScrollBarControl.ScrollPosition * this.ScrollNsPerPixel);
			}
			else
			{
				return pWCS * ScrollNsPerPixel;
			}
		}

		[Browsable(true), Description("Specifies the time group label.")]
		public string TimeGroupText
		{
			get
			{
				return gbTime.Text;
			}
			set
			{
				gbTime.Text = value;
				Invalidate();
			}
		}

		[Browsable(true), Description("Specifies the time cursor label.")]
		public string TimeCursorText
		{
			get
			{
				return chkTimeCursor.Text;
			}
			set
			{
				chkTimeCursor.Text = value;
				Invalidate();
			}
		}

		public float TimeScrollPosition
		{
			get
			{
				return this.horizontalScrollBarControl.ScrollPosition;
			}
			set
			{
				// A changed position refreshes waves, time cursors and the TSP rectangle.
				if(this.horizontalScrollBarControl.ScrollPosition != value)
				{
					this.horizontalScrollBarControl.ScrollPosition = value;
					this.UpdateTimeScrollChange();
				}
			}
		}

		[Browsable(true), Description("Return total visible time range. It covers all visible time divisions of the sceen for a selected time scale")]
		public float WindowTimeInterval
		{
			get
			{
				// Division count times the selected ns per division, with Auto resolved through
				// the baud rate and 500 used when nothing is selected: 10 divisions at 500 gives
				// 5000 ns.
				float timeZoom = 500F;
				if(this.cmbTime.SelectedValue != null)
				{
					timeZoom = (float)this.cmbTime.SelectedValue;
					if(timeZoom == 0)
					{
						timeZoom = this.CalculateAutoTime();
					}
				}
				return m_imageRenderer.XAxisCellsCount * timeZoom;
			}
		}

		[Browsable(true), Description("Last selected window time interval in ns")]
		public float LastSelectedWindowTimeInterval
		{
			get
			{
				return m_lastSelectedWindowTimeInterval;
			}
			set
			{
				if(m_lastSelectedWindowTimeInterval != value)
				{
					m_lastSelectedWindowTimeInterval = value;
				}
			}
		}

		/// <summary>
		/// Set by GetSelectedWindowTimeInterval and cleared when WindowTimeIntervalChanges receives
		/// a non-zero span.
		/// </summary>
		public bool IsWindowTimeIntervalChanged
		{
			get;
			set;
		}

		[Browsable(true), Description("Specifies total time interval received. It covers all wave on time scale.")]
		public float TotalTimeInterval
		{
			get
			{
				return m_totalTimeInterval;
			}
			set
			{
				// Zero and unchanged values are ignored; a change replaces the horizontal
				// ScrollDataRange with one of the new span.
				if(m_totalTimeInterval != value && value != 0)
				{
					m_totalTimeInterval = value;
					this.horizontalScrollBarControl.ScrollDataRange = new ScrollDataRange(value);
				}
			}
		}

		[DefaultValue(0), Browsable(false)]
		public float TriggerLinePercentage
		{
			get
			{
				return m_triggerLinePercentage;
			}
			set
			{
				if(m_triggerLinePercentage != value)
				{
					m_triggerLinePercentage = value;
					// The value is stored even when out of range; the TLP rectangle only moves for
					// 0 up to MAX_TLP_PERCENTAGE.
					if(value >= 0 && value < MAX_TLP_PERCENTAGE)
						/// only if the trigger line is between 0 and grid width
					{
						this.UpdateTLPRectangle();		/// update trigger line position
						this.Invalidate();
					}
				}
			}
		}

		private void ChangeTriggerLinePercentage(double timePosPixels)
		{
			// Maps a grid-relative x to a percentage of grid width: 125 px on a 512 px grid gives
			// 24.4. Beyond the width gives 100 and a negative x gives 0; exactly 0 leaves the
			// percentage unchanged.
			if (timePosPixels > 0 && timePosPixels <= this.m_imageRenderer.GridWidth) 
			{
				this.TriggerLinePercentage = (float)(timePosPixels / this.m_imageRenderer.GridWidth) * 100;
			}
			else 
			{
				if (timePosPixels > this.m_imageRenderer.GridWidth) 
				{
					this.TriggerLinePercentage = 100;
				}
				else {
					if (timePosPixels < 0) 
					{
						this.TriggerLinePercentage = 0;
					}
				}
			}
		}

		[Browsable(false), DefaultValue(0)]
		public float TriggerSamplePosition
		{
			get
			{
				return m_triggerSamplePosition;
			}
			set
			{
				// Stores the sample without touching rectangles or events;
				// SetTriggerSamplePosition and the Restore methods do those.
				if(m_triggerSamplePosition != value)
				{
					m_triggerSamplePosition = value;
				}
			}
		}

		public float TSPInNS
		{
			get
			{
				// With 8192 points, sample 6144 and 10 ns per point: 2048 × 10 = 20480 ns.
				return (m_maxOsciPoints - m_triggerSamplePosition) * NsPerPointTime;
			}
		}

		private float TimeScaleFactor
		{
			get
			{
				// Above 1 the grid shows part of the capture and the zoomed formulas apply; at 1
				// or below the whole capture fits and pixel positions come straight from
				// ScrollNsPerPixel.
				return m_timeWaveScaleFactor * m_timeScaleMultiplier;
			}
		}

		[Browsable(true), Description("Specifies the time stamp value.")]
		public string TimeStamp { get; set; }

		[Browsable(true), Description("Specifies the auto scroll position and zoom.")]
		public string AutoZoomText
		{
			get
			{
				return btnAutoZoom.Text;
			}
			set
			{
				btnAutoZoom.Text = value;
				Invalidate();
			}
		}

		public float TimeCursor1Position
		{
			get
			{
				return m_timeCursor1Position;
			}
			set
			{
				if(m_timeCursor1Position != value)
				{
					m_timeCursor1Position = value;
					this.UpdateTimeCursor1Rectangle();
				}
			}
		}

		public float TimeCursor1Index
		{
			get
			{
				// Position in ns over ns per sample: 1000 ns at 10 ns per sample gives index 100.
				return m_timeCursor1Position / this.NsPerPointTime;
			}
			set
			{
				// Goes through TimeCursor1Position, so the rectangle is refreshed only when the ns
				// value changes.
				this.TimeCursor1Position = value * this.NsPerPointTime;
			}
		}

		public float TimeCursor2Position
		{
			get
			{
				return m_timeCursor2Position;
			}
			set
			{
				if(m_timeCursor2Position != value)
				{
					m_timeCursor2Position = value;
					this.UpdateTimeCursor2Rectangle();
				}
			}
		}

		public float TimeCursor2Index
		{
			get
			{
				return m_timeCursor2Position / this.NsPerPointTime;
			}
			set
			{
				this.TimeCursor2Position = value * this.NsPerPointTime;
			}
		}

		public void SetMaxOsciPoints(int maxOsciPoints)
		{
			// This affects TSPInNS, the trigger percentage, GetTriggerPosition and the middle
			// sample that WindowTimeIntervalChanges uses for an inactive trigger.
			this.m_maxOsciPoints = maxOsciPoints;
		}

		public float GetSelectedWindowTimeInterval()
		{
			// The flag stays set until WindowTimeIntervalChanges runs with a non-zero span.
			this.IsWindowTimeIntervalChanged = true;
			
			return this.WindowTimeInterval;
		}

		public void WindowTimeIntervalChanges(float totalTimeInterval)
		{
			// Rescales time for a new capture span. Wave scale is total over window and the zoom
			// multiplier resets to 1: 81920 ns over a 5000 ns window gives 16.384, used as the
			// scroll ratio. The capture-time division (5000 / 10 divisions = 500 ns) is kept for
			// later combo changes, then the view scrolls to the trigger and the cursors return to
			// one division either side.
			if(totalTimeInterval != 0)
			{
				this.IsWindowTimeIntervalChanged = false;
				this.TotalTimeInterval = totalTimeInterval;
				if (IsNotActiveTrigger)
				{
					// With an inactive trigger the trigger is placed at the middle sample.
					m_triggerSamplePosition = m_maxOsciPoints / 2;
				}
				float currentTimeInterval = this.WindowTimeInterval;
				m_timeScaleMultiplier = 1;
				m_timeWaveScaleFactor = m_totalTimeInterval / currentTimeInterval;
				m_lastSelectedTimeRange = currentTimeInterval/m_imageRenderer.XAxisCellsCount;
				// The ratio is set with its handler detached, so UpdateTimeScrollChange doesn't
				// run before MoveToTSPLocation positions the view.
				this.horizontalScrollBarControl.ScrollRatioChanged -= this.zoomTimeScrollBarControl_ScrollRatioChanged;
				this.horizontalScrollBarControl.ScrollRatio = this.TimeScaleFactor;
				this.horizontalScrollBarControl.ScrollRatioChanged += this.zoomTimeScrollBarControl_ScrollRatioChanged;
				this.MoveToTSPLocation();
				this.m_isTimeCursorsPosChanged = false;
				this.ResetTimeCursorsPosition();
			}
		}

		public float GetTriggerPosition()
		{
			// Inverse of the trigger-sample percentage: 25% of 8192 points gives 8192 × 0.75 =
			// 6144.
			float triggerPercent = (m_triggerLinePercentage/100F);
			return m_maxOsciPoints * (1-triggerPercent);
		}

		public void SetTriggerSamplePosition(float triggerPosition)
		{
			// Accepts only a changed sample in 1..m_maxOsciPoints. The TSP rectangle is placed
			// first, then the percentage is derived ((8192 - 6144)/8192 × 100 = 25), the TLP
			// rectangle and event follow, and finally the view scrolls to the trigger and the
			// cursors are reset around it.
			if(TriggerSamplePosition != triggerPosition && triggerPosition>0 && triggerPosition<=m_maxOsciPoints)
			{
				TriggerSamplePosition = triggerPosition;
				this.UpdateTSPRectangle();
				this.TriggerLinePercentage = ((m_maxOsciPoints - TriggerSamplePosition) / m_maxOsciPoints) * 100;
				this.UpdateTLPRectangle();
				this.OnTriggerLinePositionChanged();
				this.MoveToTSPLocation();
				this.m_isTimeCursorsPosChanged = false;
				this.ResetTimeCursorsPosition();
				this.Invalidate();
			}
		}

		public void RestoreEstimatedWaveTime(float samplingRate, int maxOsciPoints, float triggerPosition)
		{
			// Rebuilds time state from a stored capture. Total span is points × ns per point, and
			// the loop keeps the largest division whose window fits: at 1e8 Hz and 8192 points
			// (81920 ns) with 10 divisions, 5000 gives 50000 and 10000 gives 100000, so TimeZoom
			// becomes 5000. If every window fits, TimeZoom is left unchanged.
			float nsPerPoint = (1 / samplingRate) * NanoSecondsPerSecond;
			float totalTimeInterval = maxOsciPoints * nsPerPoint;
			float lastTimeZoom = 0;
			float val;
			float windowTimeInt;

			foreach(float key in m_times.Keys)
			{
				val = key;
				windowTimeInt = m_imageRenderer.XAxisCellsCount * val;
				if(windowTimeInt > totalTimeInterval)
				{
					this.TimeZoom = lastTimeZoom;
					break;
				}
				lastTimeZoom = val;
			}
			// Set after TimeZoom because the setter reads cmbTime's selection to choose between a
			// fixed and an Auto division.
			this.SamplingRate = samplingRate;

			// Checked against the control's m_maxOsciPoints, not the maxOsciPoints argument, which
			// this method doesn't store.
			if(triggerPosition>0 && triggerPosition<=m_maxOsciPoints)
			{
				TriggerSamplePosition = triggerPosition;

				this.UpdateTSPRectangle();
				this.TriggerLinePercentage = ((m_maxOsciPoints - TriggerSamplePosition) / m_maxOsciPoints) * 100;
				this.UpdateTLPRectangle();
				this.OnTriggerLinePositionChanged();
			}
			this.WindowTimeIntervalChanges(totalTimeInterval);
		}

		public void RestoreWaveTime(float samplingRate, float totalTimeInterval, float triggerPosition)
		{
			// Works like RestoreEstimatedWaveTime with a given total span and no division search;
			// the trigger is applied before the sampling rate.
			if(triggerPosition>0 && triggerPosition<=m_maxOsciPoints)
			{
				TriggerSamplePosition = triggerPosition;

				this.UpdateTSPRectangle();
				this.TriggerLinePercentage = ((m_maxOsciPoints - TriggerSamplePosition) / m_maxOsciPoints) * 100;
				this.UpdateTLPRectangle();
				this.OnTriggerLinePositionChanged();
			}
			this.SamplingRate = samplingRate;
			this.WindowTimeIntervalChanges(totalTimeInterval);
		}

		private void MoveToTSPLocation()
		{
			// Asks the scroll range to show TSPInNS, then rebuilds the TSP rectangle; without a
			// scroll range nothing happens.
			if(this.horizontalScrollBarControl.ScrollDataRange != null)
			{
				this.horizontalScrollBarControl.ScrollDataRange.ScrollPositionAtValue(this.TSPInNS);
				this.UpdateTSPRectangle();
				this.Invalidate();
			}
		}

		private float CalculateAutoTime()
		{
			float autoTimeValue = 500F;
			if(this.Baudrate != 0)
			{
				// The uint baud rate is converted to a float key: 19200 gives 10000 ns per
				// division.
				if(m_baudrateTimes.ContainsKey(this.Baudrate))
				{
					autoTimeValue = m_baudrateTimes[this.Baudrate];
				}
			}
			return autoTimeValue;
		}

		private void EnableDisableSpinTime()
		{
			// Up is enabled above index 1, so it never reaches Auto; Down is disabled on the last
			// entry.
			spinTime.ButtonUp.Enabled = cmbTime.SelectedIndex > 1;
			spinTime.ButtonDown.Enabled = cmbTime.SelectedIndex == cmbTime.Items.Count - 1 ? false : true;
		}

		/// methods that update the rectangles for time cursors and triggers
		private void UpdateTimeCursor1Rectangle()
		{
			m_timeCursor1Rectangle = UpdateTimeRectangle(m_timeCursor1Position);
			// The scroll bar draws the time cursors as well, so it is invalidated with each
			// update.
			horizontalScrollBarControl.Invalidate();
		}

		private void UpdateTimeCursor2Rectangle()
		{
			m_timeCursor2Rectangle = UpdateTimeRectangle(m_timeCursor2Position);
			horizontalScrollBarControl.Invalidate();
		}

		private void UpdateTLPRectangle()
		{
			// Skipped while the time trigger is hidden; TimeTriggerVisible rebuilds it when shown.
			if(m_isTimeTriggerVisible)
			{
				m_timeTLPRectangle = UpdateTriggerTimeRectangle(m_triggerLinePercentage);
			}
		}

		private void UpdateTSPRectangle()
		{
			if(m_isTimeTriggerVisible)
			{
				m_timeTSPRectangle = UpdateTimeRectangle(this.TSPInNS);
				horizontalScrollBarControl.Invalidate();
			}
		}

		/// <summary>
		/// Updates the rectangle for the time in nanoseconds.
		/// </summary>
		/// <param name="timeValue">Time value in nanoseconds</param>
		/// <returns>Rectangle for the time</returns>
		private Rectangle UpdateTimeRectangle(float timeValue)
		{
			// Grid left edge in ns, shrunk by the zoom: 36 px at TimeScaleFactor 16 and 160 ns/px
			// gives 360 ns.
			float gridLeftInTime = (this.m_imageRenderer.GridRectangle.Left / this.TimeScaleFactor) * ScrollNsPerPixel;
			float gridLeftInPixels = 0;
			float scrollInTime = 0;

			float scrollRightTime = horizontalScrollBarControl.ScrollPosition * this.ScrollNsPerPixel;
			scrollInTime = scrollRightTime - gridLeftInTime;

			// Zoomed: subtract the window's start time and scale by pixels per ns. Unzoomed:
			// offset from the grid left by time / ScrollNsPerPixel, so 16000 ns at 160 ns/px and a
			// 36 px grid left gives x = 136.
			if(TimeScaleFactor>1)
			{
				gridLeftInPixels = (timeValue - scrollInTime) * (PixelsPerTimeDiv / NsPerTimeDiv);
			}
			else
			{
				gridLeftInPixels = m_imageRenderer.GridRectangle.Left + (timeValue/this.ScrollNsPerPixel);
			}

			return new Rectangle((int)gridLeftInPixels, (int)m_imageRenderer.GridRectangle.Top,
								 CURSOR_WIDTH, (int)m_imageRenderer.GridRectangle.Height);
		}
		
		/// <summary>
		/// Updates the rectangle for a time percentage (10% => 10% of the grid width)
		/// </summary>
		/// <param name="timePercentage"></param>
		/// <returns>Rectangle for the percentage time</returns>
		private Rectangle UpdateTriggerTimeRectangle(float timePercentage)
		{
			// 25% of a 512 px grid starting at 36 gives x = 36 + 128 = 164.
			float gridLeftInPixels = m_imageRenderer.GridRectangle.Left + (timePercentage * this.m_imageRenderer.GridWidth/100);

			return new Rectangle((int)gridLeftInPixels, (int)m_imageRenderer.GridRectangle.Top,
								 CURSOR_WIDTH, (int)m_imageRenderer.GridRectangle.Height);
		}

		private void UpdateTimeScrollChange()
		{
			// Common refresh after time scrolling or zoom: waves, both cursors and the TSP
			// rectangle, then grid and scroll bar repaint.
			this.UpdateChannelWavePaths();
			this.UpdateTimeCursor1Rectangle();
			this.UpdateTimeCursor2Rectangle();
			this.UpdateTSPRectangle();
			this.Invalidate();
			this.horizontalScrollBarControl.Invalidate();
		}

		private float CalculateTimePositionOnScrollBar(float timePosition)
		{
			// Scroll bar x for a time is GridWidth × time / total, so 40960 of 81920 ns on 512 px
			// gives 256; with no total yet the mark goes to the middle.
			if(this.TotalTimeInterval>0)
			{
				return this.m_imageRenderer.GridWidth * (timePosition/this.TotalTimeInterval);
			}

			return this.m_imageRenderer.GridWidth /2;
		}

		private void ChangeTimeCursor1Location(int xPosInPixels)
		{
			// Marking the cursors as user-placed stops chkTimeCursor from re-placing them around
			// the trigger.
			this.m_timeCursor1Position = WindowsToOsciTimeCoordinate(xPosInPixels);
			this.UpdateTimeCursor1Rectangle();
			this.m_isTimeCursorsPosChanged = true;
			Invalidate();
		}

		private void ChangeTimeCursor2Location(int xPosInPixels)
		{
			this.m_timeCursor2Position = WindowsToOsciTimeCoordinate(xPosInPixels);
			this.UpdateTimeCursor2Rectangle();
			this.m_isTimeCursorsPosChanged = true;
			Invalidate();
		}

		private void ChangeTimeTriggerLocation(int xPosInPixels)
		{
			// Time trigger drags change only the trigger-line percentage; the trigger sample
			// itself is not moved here.
			this.ChangeTriggerLinePercentage(xPosInPixels);
		}

		/// <summary>
		/// The initial position of time cursors will be aligned with trigger postion, 
		/// with a distance of exaclty one division of time scale.
		/// </summary>
		private void ResetTimeCursorsPosition()
		{
			// Cursor 1 lands one division after the trigger time and cursor 2 one before, two
			// divisions apart: 20480 ns at 500 ns per division gives 20980 and 19980.
			m_timeCursor1Position = this.TSPInNS;
			this.m_timeCursor2Position = this.m_timeCursor1Position;
			this.m_timeCursor1Position += this.NsPerTimeDiv;
			this.UpdateTimeCursor1Rectangle();
			this.m_timeCursor2Position -= this.NsPerTimeDiv;
			this.UpdateTimeCursor2Rectangle();
		}
		#endregion Function members
		#region Time tab events
		private void TimeButtonUpPressed(Object sender, EventArgs e)
		{
			// Up selects a smaller division but stops at index 1; the combo handler applies it.
			if(cmbTime.SelectedIndex > 1)
			{
				cmbTime.SelectedIndex -= 1;
			}
		}

		private void TimeButtonDownPressed(Object sender, EventArgs e)
		{
			if(cmbTime.SelectedIndex < cmbTime.Items.Count)
			{
				cmbTime.SelectedIndex += 1;
			}
		}

		private void cmbTime_SelectedIndexChanged(object sender, EventArgs e)
		{
			// With a capture division recorded and a non-Auto choice, the multiplier is capture
			// division over new division (500 over 100 gives 5), the scroll ratio becomes
			// TimeScaleFactor floored at 1, and the view is refreshed unless a wave is changing.
			// Otherwise, while a wave is changing, Auto is resolved to the baud-rate division.
			ComboBox cmb = sender as ComboBox;

			if(cmb != null)
			{
				lock (this) 
				{
					float newTimeZoom = (float)cmb.SelectedValue;

					if(m_lastSelectedTimeRange != 0 && newTimeZoom != 0)
					{
						// While a wave is changing the multiplier stays 1, keeping the capture's
						// own scale.
						m_timeScaleMultiplier = IsWaveChanging ? 1 : m_lastSelectedTimeRange / newTimeZoom;				
						this.horizontalScrollBarControl.ScrollRatioChanged -= this.zoomTimeScrollBarControl_ScrollRatioChanged;
						horizontalScrollBarControl.ScrollRatio = (TimeScaleFactor > 1) ? TimeScaleFactor : 1;
						this.horizontalScrollBarControl.ScrollRatioChanged += this.zoomTimeScrollBarControl_ScrollRatioChanged;
						this.TimeZoom = newTimeZoom;

						if(!IsWaveChanging)
						{
							if (horizontalScrollBarControl.ScrollDataRange != null) 
							{
								this.horizontalScrollBarControl.ScrollDataRange.ScrollPositionAtValue();
							}
							this.UpdateTimeScrollChange();
						}
					}
					else
					{
						if(IsWaveChanging)
						{
							newTimeZoom = this.CalculateAutoTime();
							// Setting SelectedValue re-enters this handler on the same thread,
							// which the lock allows; that second pass sees a non-zero division.
							cmbTime.SelectedValue = newTimeZoom;
						}
					}
					this.EnableDisableSpinTime();
					this.OnTimeScaleChanged();
					cmbTime.Focus();
				}
			}
		}

		private void chkTimeCursor_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox chk = sender as CheckBox;

			// Ticking the box re-places the cursors around the trigger unless the user has dragged
			// them since the last capture or trigger change.
			if(chk != null && chk.Checked)
			{
				if(!m_isTimeCursorsPosChanged)
				{
					this.ResetTimeCursorsPosition();
				}
			}
			this.Invalidate();
			this.horizontalScrollBarControl.Invalidate();
		}
		#endregion Time tab events
		#region OsciliscopeAxisXControl Events
		private void zoomTimeScrollBarControl_ScrollLocationChanged(object sender, EventArgs e)
		{
			this.UpdateTimeScrollChange();
		}

		private void zoomTimeScrollBarControl_ScrollRatioChanged(object sender, EventArgs e)
		{
			this.UpdateTimeScrollChange();
		}
		#endregion OsciliscopeAxisXControl Events
		#region horizontalScrollBarControl Event
		private void timeScrollBarControl_Paint(object sender, PaintEventArgs e)
		{
			base.OnPaint(e);

			// Draws both time cursors as solid lines and the trigger time as a dashed line on the
			// horizontal scroll bar, skipping negative positions.
			if (this.chkTimeCursor.Checked)
			{
				Pen dotLine = new Pen(m_cursorsColor, 2);
				dotLine.DashStyle = DashStyle.Solid;

				float cursor1Position = this.CalculateTimePositionOnScrollBar(this.m_timeCursor1Position);

				if(cursor1Position >= 0)
				{
					e.Graphics.DrawLine(dotLine, cursor1Position, 0, cursor1Position, horizontalScrollBarControl.Height);
				}
				float cursor2Position = this.CalculateTimePositionOnScrollBar(this.m_timeCursor2Position);

				if(cursor2Position >= 0)
				{
					e.Graphics.DrawLine(dotLine, cursor2Position, 0, cursor2Position, horizontalScrollBarControl.Height);
				}
				dotLine.Dispose();
			}

			if(this.m_isTimeTriggerVisible)
			{
				Pen triggerLine = new Pen(m_timeTLPColor, 2);
				triggerLine.DashStyle = DashStyle.Dash;
				float timeTriggerPosition = this.CalculateTimePositionOnScrollBar(this.TSPInNS);

				if(timeTriggerPosition >= 0)
				{
					e.Graphics.DrawLine(triggerLine, timeTriggerPosition, 0, timeTriggerPosition, horizontalScrollBarControl.Height);
				}
				triggerLine.Dispose();
			}
		}
		#endregion horizontalScrollBarControl Event
		#endregion Time tab

		#region Events methods
		protected virtual void OnTriggerLinePositionChanged()
		{
			if(this.TriggerLinePositionChanged != null)
			{
				this.TriggerLinePositionChanged(this, new System.EventArgs());
			}
		}

		private void OnTriggerLevelChanged()
		{
			if(this.TriggerLevelChanged != null)
			{
				this.TriggerLevelChanged(this, new System.EventArgs());
			}
		}

		protected virtual void OnTimeScaleChanged()
		{
			if(this.TimeScaleChanged != null)
			{
				this.TimeScaleChanged(this, new System.EventArgs());
			}
		}
		#endregion Events methods

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a bottom table with the voltage and time groups, the auto-zoom button and two
		/// labels, a left table with the vertical label and 10 px scroll bar, and a bottom strip
		/// with the horizontal scroll bar; the grid is not a child control but the space OnResize
		/// computes between them.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblTime = new System.Windows.Forms.Label();
			this.tblCursors = new System.Windows.Forms.TableLayoutPanel();
			this.gbVoltage = new System.Windows.Forms.GroupBox();
			this.spinVoltage = new SpinControl();
			this.cmbVoltage = new System.Windows.Forms.ComboBox();
			this.chkVoltageCursor = new System.Windows.Forms.CheckBox();
			this.gbTime = new System.Windows.Forms.GroupBox();
			this.spinTime = new SpinControl();
			this.cmbTime = new OscilloscopeControlNew.MyComboBox();
			this.chkTimeCursor = new System.Windows.Forms.CheckBox();
			this.btnAutoZoom = new System.Windows.Forms.Button();
			this.lblUsedSettings = new System.Windows.Forms.Label();
			this.tblVoltage = new System.Windows.Forms.TableLayoutPanel();
			this.verticalScrollBarControl = new VerticalScrollBarControl();
			this.voltageVerticalLabelControl = new VerticalLabelControl();
			this.tblTimes = new System.Windows.Forms.TableLayoutPanel();
			this.horizontalScrollBarControl = new HorizontalScrollBarControl();
			this.tblCursors.SuspendLayout();
			this.gbVoltage.SuspendLayout();
			this.gbTime.SuspendLayout();
			this.tblVoltage.SuspendLayout();
			this.tblTimes.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTime
			// 
			this.lblTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblTime.AutoSize = true;
			this.lblTime.Location = new System.Drawing.Point(247, 4);
			this.lblTime.Margin = new System.Windows.Forms.Padding(4);
			this.lblTime.MinimumSize = new System.Drawing.Size(50, 0);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(174, 16);
			this.lblTime.TabIndex = 7;
			this.lblTime.Text = "<time>";
			this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tblCursors
			// 
			this.tblCursors.ColumnCount = 4;
			this.tblCursors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tblCursors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblCursors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblCursors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblCursors.Controls.Add(this.gbVoltage, 1, 2);
			this.tblCursors.Controls.Add(this.gbTime, 3, 2);
			this.tblCursors.Controls.Add(this.btnAutoZoom, 2, 2);
			this.tblCursors.Controls.Add(this.lblTime, 2, 0);
			this.tblCursors.Controls.Add(this.lblUsedSettings, 1, 1);
			this.tblCursors.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tblCursors.Location = new System.Drawing.Point(0, 219);
			this.tblCursors.Name = "tblCursors";
			this.tblCursors.RowCount = 3;
			this.tblCursors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tblCursors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tblCursors.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblCursors.Size = new System.Drawing.Size(661, 95);
			this.tblCursors.TabIndex = 5;
			// 
			// gbVoltage
			// 
			this.gbVoltage.Controls.Add(this.spinVoltage);
			this.gbVoltage.Controls.Add(this.cmbVoltage);
			this.gbVoltage.Controls.Add(this.chkVoltageCursor);
			this.gbVoltage.Location = new System.Drawing.Point(8, 48);
			this.gbVoltage.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
			this.gbVoltage.Name = "gbVoltage";
			this.gbVoltage.Size = new System.Drawing.Size(210, 44);
			this.gbVoltage.TabIndex = 0;
			this.gbVoltage.TabStop = false;
			this.gbVoltage.Text = "<Voltage>";
			// 
			// spinVoltage
			// 
			this.spinVoltage.AutoSize = true;
			this.spinVoltage.Location = new System.Drawing.Point(83, 14);
			this.spinVoltage.Margin = new System.Windows.Forms.Padding(0);
			this.spinVoltage.Name = "spinVoltage";
			this.spinVoltage.Size = new System.Drawing.Size(21, 26);
			this.spinVoltage.TabIndex = 7;
			// 
			// cmbVoltage
			// 
			this.cmbVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbVoltage.FormattingEnabled = true;
			this.cmbVoltage.Location = new System.Drawing.Point(112, 15);
			this.cmbVoltage.Name = "cmbVoltage";
			this.cmbVoltage.Size = new System.Drawing.Size(92, 21);
			this.cmbVoltage.TabIndex = 6;
			this.cmbVoltage.SelectedIndexChanged += new System.EventHandler(this.cmbVoltage_SelectedIndexChanged);
			// 
			// chkVoltageCursor
			// 
			this.chkVoltageCursor.AutoSize = true;
			this.chkVoltageCursor.Location = new System.Drawing.Point(6, 16);
			this.chkVoltageCursor.Name = "chkVoltageCursor";
			this.chkVoltageCursor.Size = new System.Drawing.Size(73, 17);
			this.chkVoltageCursor.TabIndex = 0;
			this.chkVoltageCursor.Text = "<Cursors>";
			this.chkVoltageCursor.UseVisualStyleBackColor = true;
			this.chkVoltageCursor.CheckedChanged += new System.EventHandler(this.chkVoltageCursor_CheckedChanged);
			// 
			// gbTime
			// 
			this.gbTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.gbTime.Controls.Add(this.spinTime);
			this.gbTime.Controls.Add(this.cmbTime);
			this.gbTime.Controls.Add(this.chkTimeCursor);
			this.gbTime.Location = new System.Drawing.Point(459, 48);
			this.gbTime.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
			this.gbTime.Name = "gbTime";
			this.gbTime.Size = new System.Drawing.Size(202, 44);
			this.gbTime.TabIndex = 1;
			this.gbTime.TabStop = false;
			this.gbTime.Text = "<Time>";
			// 
			// spinTime
			// 
			this.spinTime.AutoSize = true;
			this.spinTime.Location = new System.Drawing.Point(77, 14);
			this.spinTime.Margin = new System.Windows.Forms.Padding(0);
			this.spinTime.Name = "spinTime";
			this.spinTime.Size = new System.Drawing.Size(20, 26);
			this.spinTime.TabIndex = 8;
			// 
			// cmbTime
			// 
			this.cmbTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTime.FormattingEnabled = true;
			this.cmbTime.Location = new System.Drawing.Point(105, 15);
			this.cmbTime.Name = "cmbTime";
			this.cmbTime.Size = new System.Drawing.Size(91, 21);
			this.cmbTime.TabIndex = 7;
			this.cmbTime.SelectedIndexChanged += new System.EventHandler(this.cmbTime_SelectedIndexChanged);
			// 
			// chkTimeCursor
			// 
			this.chkTimeCursor.AutoSize = true;
			this.chkTimeCursor.Location = new System.Drawing.Point(5, 18);
			this.chkTimeCursor.Name = "chkTimeCursor";
			this.chkTimeCursor.Size = new System.Drawing.Size(73, 17);
			this.chkTimeCursor.TabIndex = 0;
			this.chkTimeCursor.Text = "<Cursors>";
			this.chkTimeCursor.UseVisualStyleBackColor = true;
			this.chkTimeCursor.CheckedChanged += new System.EventHandler(this.chkTimeCursor_CheckedChanged);
			// 
			// btnAutoZoom
			// 
			this.btnAutoZoom.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnAutoZoom.AutoSize = true;
			this.btnAutoZoom.Location = new System.Drawing.Point(251, 62);
			this.btnAutoZoom.Margin = new System.Windows.Forms.Padding(8);
			this.btnAutoZoom.Name = "btnAutoZoom";
			this.btnAutoZoom.Size = new System.Drawing.Size(166, 23);
			this.btnAutoZoom.TabIndex = 2;
			this.btnAutoZoom.Text = "<Auto scroll position and zoom>";
			this.btnAutoZoom.UseVisualStyleBackColor = true;
			this.btnAutoZoom.Click += new System.EventHandler(this.btnAutoZoom_Click);
			// 
			// lblUsedSettings
			// 
			this.lblUsedSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblUsedSettings.AutoSize = true;
			this.tblCursors.SetColumnSpan(this.lblUsedSettings, 3);
			this.lblUsedSettings.Location = new System.Drawing.Point(11, 27);
			this.lblUsedSettings.Margin = new System.Windows.Forms.Padding(3);
			this.lblUsedSettings.Name = "lblUsedSettings";
			this.lblUsedSettings.Size = new System.Drawing.Size(647, 18);
			this.lblUsedSettings.TabIndex = 8;
			this.lblUsedSettings.Text = "<Used Settings: >";
			// 
			// tblVoltage
			// 
			this.tblVoltage.ColumnCount = 2;
			this.tblVoltage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
			this.tblVoltage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tblVoltage.Controls.Add(this.verticalScrollBarControl, 1, 0);
			this.tblVoltage.Controls.Add(this.voltageVerticalLabelControl, 0, 0);
			this.tblVoltage.Dock = System.Windows.Forms.DockStyle.Left;
			this.tblVoltage.Location = new System.Drawing.Point(0, 0);
			this.tblVoltage.Margin = new System.Windows.Forms.Padding(0);
			this.tblVoltage.Name = "tblVoltage";
			this.tblVoltage.RowCount = 2;
			this.tblVoltage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblVoltage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
			this.tblVoltage.Size = new System.Drawing.Size(29, 219);
			this.tblVoltage.TabIndex = 8;
			// 
			// verticalScrollBarControl
			// 
			this.verticalScrollBarControl.AutoSize = true;
			this.verticalScrollBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.verticalScrollBarControl.IsScrollFixed = false;
			this.verticalScrollBarControl.IsScrollVisible = true;
			this.verticalScrollBarControl.Location = new System.Drawing.Point(17, 0);
			this.verticalScrollBarControl.Margin = new System.Windows.Forms.Padding(0);
			this.verticalScrollBarControl.MaximumSize = new System.Drawing.Size(10, 0);
			this.verticalScrollBarControl.MinimumSize = new System.Drawing.Size(10, 30);
			this.verticalScrollBarControl.Name = "verticalScrollBarControl";
			this.verticalScrollBarControl.Radius = 2;
			this.verticalScrollBarControl.ScrollColor = System.Drawing.Color.RoyalBlue;
			this.verticalScrollBarControl.ScrollDataRange = null;
			this.verticalScrollBarControl.ScrollRatio = 1D;
			this.verticalScrollBarControl.Size = new System.Drawing.Size(10, 203);
			this.verticalScrollBarControl.TabIndex = 9;
			this.verticalScrollBarControl.Paint += new System.Windows.Forms.PaintEventHandler(this.voltageScrollBarControl_Paint);
			// 
			// voltageVerticalLabelControl
			// 
			this.voltageVerticalLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.voltageVerticalLabelControl.Location = new System.Drawing.Point(0, 3);
			this.voltageVerticalLabelControl.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
			this.voltageVerticalLabelControl.Name = "voltageVerticalLabelControl";
			this.voltageVerticalLabelControl.Size = new System.Drawing.Size(16, 197);
			this.voltageVerticalLabelControl.TabIndex = 0;
			this.voltageVerticalLabelControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tblTimes
			// 
			this.tblTimes.AutoSize = true;
			this.tblTimes.ColumnCount = 2;
			this.tblTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
			this.tblTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblTimes.Controls.Add(this.horizontalScrollBarControl, 1, 0);
			this.tblTimes.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tblTimes.Location = new System.Drawing.Point(29, 209);
			this.tblTimes.Margin = new System.Windows.Forms.Padding(0);
			this.tblTimes.Name = "tblTimes";
			this.tblTimes.RowCount = 1;
			this.tblTimes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblTimes.Size = new System.Drawing.Size(632, 10);
			this.tblTimes.TabIndex = 11;
			// 
			// horizontalScrollBarControl
			// 
			this.horizontalScrollBarControl.AutoScroll = true;
			this.horizontalScrollBarControl.AutoSize = true;
			this.horizontalScrollBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.horizontalScrollBarControl.IsScrollFixed = false;
			this.horizontalScrollBarControl.IsScrollVisible = true;
			this.horizontalScrollBarControl.Location = new System.Drawing.Point(6, 0);
			this.horizontalScrollBarControl.Margin = new System.Windows.Forms.Padding(0);
			this.horizontalScrollBarControl.MinimumSize = new System.Drawing.Size(30, 10);
			this.horizontalScrollBarControl.Name = "horizontalScrollBarControl";
			this.horizontalScrollBarControl.Radius = 2;
			this.horizontalScrollBarControl.ScrollColor = System.Drawing.Color.RoyalBlue;
			this.horizontalScrollBarControl.ScrollDataRange = null;
			this.horizontalScrollBarControl.ScrollRatio = 1D;
			this.horizontalScrollBarControl.Size = new System.Drawing.Size(626, 10);
			this.horizontalScrollBarControl.TabIndex = 10;
			this.horizontalScrollBarControl.Paint += new System.Windows.Forms.PaintEventHandler(this.timeScrollBarControl_Paint);
			// 
			// OscilloscopeControlNew
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.AutoSize = true;
			this.Controls.Add(this.tblTimes);
			this.Controls.Add(this.tblVoltage);
			this.Controls.Add(this.tblCursors);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.MinimumSize = new System.Drawing.Size(0, 196);
			this.Name = "OscilloscopeControlNew";
			this.Size = new System.Drawing.Size(661, 314);
			this.tblCursors.ResumeLayout(false);
			this.tblCursors.PerformLayout();
			this.gbVoltage.ResumeLayout(false);
			this.gbVoltage.PerformLayout();
			this.gbTime.ResumeLayout(false);
			this.gbTime.PerformLayout();
			this.tblVoltage.ResumeLayout(false);
			this.tblVoltage.PerformLayout();
			this.tblTimes.ResumeLayout(false);
			this.tblTimes.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion Component Designer generated code
	}
}
