namespace TorsaZo.ToolBC600.Viewers.Network
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  using Calrito.Controls;
  using Calrito.Controls.Win32;

  using TorsaZo.Core.CustomEventArgs;
  using TorsaZo.Core.MultiLanguage;
  using TorsaZo.Utils;
  using TorsaZo.ToolBC600.Resources;

  /// <summary>
  /// UserControl representing the Logging View with the controls for time interval bar display.
  /// </summary>
  public class QualityLoggerControlNew : NetworkViewBaseControl
  {
    #region Global Variables
    /// <summary>
    /// Raised with the interval in seconds when reading a file changes it.
    /// </summary>
    public event EventHandler<EventArgs<uint>> TimeIntervalChanged;

    /// <summary>
    /// The ratio of zoom. To be used as a step for zooming in or out.
    /// </summary>
    private const double ZOOM_RATIO = 0.5;

    /// <summary>
    /// The space for blank between bars.
    /// </summary>
    public const int BAR_DISTANCE = 0;

    /// <summary>
    /// Created in Initialize. CriticalValue, UseDiagnoseCounter, RefreshData and Translate use it,
    /// so Initialize must run first.
    /// </summary>
    private DecoratorQualityLog m_decoratorQuality;

    /// <summary>
    /// Decorator displaying the informative display when no data is available.
    /// </summary>
    private DecoratorNoDataAvailable m_decoratorNoData;

    /// <summary>
    /// Readers are cached per lower-cased path and reused by RefreshData. Access goes through
    /// m_synkFileReaders.
    /// </summary>
    private Dictionary<string, QualityLoggerFileReader> m_fileReaders;
    private object m_synkFileReaders = new object();
    /// <summary>
    /// This is null when no file is given, the file is missing, reading failed, or Reset dropped
    /// it.
    /// </summary>
    private QualityLoggerFileReader m_currentLogReader;
    private List<QualityLoggerValue> m_currentLoggerData = new List<QualityLoggerValue>();
    private float? m_criticalValue = null;

    /// <summary>
    /// Indicates if the application is performing a zoom.
    /// </summary>
    private bool m_isPerformingZoom = false;
    /// <summary>
    /// Indicates if the control is waiting for an image render.
    /// </summary>
    private bool m_needImageRender = false;
    /// <summary>
    /// The interval of the time appearing at the left raster of the image displayer.
    /// </summary>
    private ushort m_timeIntervalOld = 0;
    /// <summary>
    /// The interval of the time appearing at the left raster of the image displayer.
    /// </summary>
    private ushort m_timeInterval = 0;
    /// <summary>
    /// The horizontal pixel on the current image where to start to draw the partial picture.
    /// </summary>
    private float m_partialPictureOffsetX = 0;
    /// <summary>
    /// The width of the partial picture.
    /// </summary>
    private float m_partialPictureWidth = DEFAULT_PARTIAL_PIC_WIDTH;

    /// <summary>
    /// Guards m_isPerformingZoom in WndProc.
    /// </summary>
    private object m_zoomSync = new object();

    /// <summary>
    /// Holds the time of the last scroll event. It is used to limit the frequency of scroll events.
    /// </summary>
    private DateTime m_lastScrollTime = DateTime.Now;

    /// <summary>
    /// Interval in milliseconds which is used for processing the mouse wheel events.
    /// </summary>
    private const int MOUSE_WHEEL_PROCESSING_INTERVAL = 20;
    /// <summary>
    /// Initial horizontal offset of the given bitmap from which to paint the
    /// partial bitmap.
    /// </summary>
    private const int DEFAULT_PARTIAL_PIC_OFFSET_X = 0;
    /// <summary>
    /// Initial width of the partial bitmap.
    /// </summary>
    private const int DEFAULT_PARTIAL_PIC_WIDTH = 2000;

    /// <summary>
    /// Option used for rendering the bars. Set to true for getting number of real rendered cycles, otherwise false.
    /// </summary>
    private bool m_useDiagnoseCounter = true;
    #endregion Global Variables

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Constructor
    /// </summary>
    public QualityLoggerControlNew()
    {
      // The control paints everything from m_image in OnPaint, so the background is not erased
      // separately and drawing is double-buffered.
      this.InitializeComponent();
      this.SetStyle(
        ControlStyles.UserPaint |
        ControlStyles.ResizeRedraw |
        ControlStyles.AllPaintingInWmPaint |
        ControlStyles.OptimizedDoubleBuffer, true);

      // Starting outside an update lets decorator changes render immediately.
      this.m_isUpdating = false;
      this.m_fileReaders = new Dictionary<string, QualityLoggerFileReader>();
    }

    /// <summary>
    /// Critical value
    /// </summary>
    public float? CriticalValue
    {
      get { return this.m_criticalValue; }
      set
      {
        // Only a real change is pushed, to both the decorator and the current reader.
        if (this.m_criticalValue != value)
        {
          this.m_criticalValue = value;

          if (this.m_criticalValue.HasValue)
          {
            this.m_decoratorQuality.IsCriticalValueVisible = true;
            this.m_decoratorQuality.CriticalValue = this.m_criticalValue.Value;
          }
          else
          {
            this.m_decoratorQuality.IsCriticalValueVisible = false;
          }

          if (this.m_currentLogReader != null)
          {
            this.m_currentLogReader.CriticalValue = this.m_criticalValue;
          }
        }
      }
    }

    /// <summary>
    /// Gets the current logger interval.
    /// </summary>
    public ushort? CurrentLoggerInterval
    {
      get
      {
        if (this.m_currentLogReader != null && this.m_currentLogReader.LoggerFileHeader != null)
        {
          return this.m_currentLogReader.LoggerFileHeader.TimeInterval;
        }

        return null;
      }
    }

    /// <summary>
    /// Sets whether the CRC Counter and Cos Counter from the Data Report are used to calculate the Global CRC Counter and Cos Counter.
    /// </summary>
    public bool UseDiagnoseCounter
    {
      set
      {
        if (this.m_useDiagnoseCounter != value)
        {
          this.m_useDiagnoseCounter = value;

          if (this.m_currentLoggerData != null)
          {
            this.m_decoratorQuality.SetData(this.m_currentLoggerData, this.m_useDiagnoseCounter);
          }
        }
      }
    }

    /// <summary>
    /// Gets the current logger file start date or "-" if it doesn't have a value. 
    /// </summary>
    public string CurrentLoggerStartDate
    {
      get
      {
        // SetCurrentLanguage runs before the CurrentCulture pattern is read.
        MultiLanguageManager.SetCurrentLanguage();
        if (this.m_currentLogReader != null && this.m_currentLogReader.LoggerFileHeader != null)
        {
          // A start time of DateTime.MinValue counts as no value and yields "-".
          if (this.m_currentLogReader.LoggerFileHeader.Header.StartTimeDateTime != DateTime.MinValue)
          {
            return this.m_currentLogReader.LoggerFileHeader.Header.StartTimeDateTime.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
          }
        }

        return "-";
      }
    }
    /// <summary>
    /// Gets the current logger file start time or "-" if it doesn't have a value. 
    /// </summary>
    public string CurrentLoggerStartTime
    {
      get
      {
        MultiLanguageManager.SetCurrentLanguage();
        if (this.m_currentLogReader != null && this.m_currentLogReader.LoggerFileHeader != null)
        {
          if (this.m_currentLogReader.LoggerFileHeader.Header.StartTimeDateTime != DateTime.MinValue)
          {
            return this.m_currentLogReader.LoggerFileHeader.Header.StartTimeDateTime.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern);
          }
        }

        return "-";
      }
    }
    /// <summary>
    /// Gets the current logger file start date and time or the current time if it doesn't have a value. 
    /// </summary>
    public DateTime CurrentLoggerStartDateTime
    {
      get
      {
        MultiLanguageManager.SetCurrentLanguage();
        // Unlike the string properties, this returns MinValue as-is when the header has no start
        // time. DateTime.Now is used only without a reader or header.
        if (this.m_currentLogReader != null && this.m_currentLogReader.LoggerFileHeader != null)
        {
          return this.m_currentLogReader.LoggerFileHeader.Header.StartTimeDateTime;
        }

        return DateTime.Now;
      }
    }

    /// <summary>
    /// Gets the Logging Period or "-" if it doesn't have a value. 
    /// </summary>
    public string CurrentLoggingPeriod
    {
      get
      {
        if (this.m_currentLogReader != null)
        {
          return this.m_currentLogReader.LoggingPeriod;
        }

        return "-";
      }
    }

    /// <summary>
    /// Gets the Time Interval or "-" if it doesn't have a value. 
    /// </summary>
    public string TimeInterval
    {
      get
      {
        if (this.m_currentLogReader != null)
        {
          // 0 means automatic. Values below 60 are shown in seconds; otherwise whole minutes by
          // integer division, so 90 s shows as 1 and 150 s as 2.
          if (this.m_timeInterval == 0)
          {
            return Translation.QualogAuto;
          }
          else if (this.m_timeInterval < 60)
          {
            return string.Format("{0} {1}", this.m_timeInterval.ToString("N0"), TorsaZo.Common.Resources.Translation.QualogSeconds);
          }
          else
          {
            return string.Format("{0} {1}", (this.m_timeInterval / 60).ToString("N0"), Translation.QualogMinutes);
          }
        }

        return "-";
      }
    }

    /// <summary>
    /// Gets the time interval in seconds.
    /// </summary>
    public ushort TimeIntervalSeconds
    {
      get
      {
        return this.m_timeInterval;
      }
    }

    /// <summary>
    /// Gets the currently selected bar.
    /// </summary>
    public BarDecorator SelectedBarDecorator
    {
      get
      {
        if (this.SelectedId == null)
        {
          return null;
        }
        else if (this.m_decoratorQuality.BarDecorators.ContainsKey(this.SelectedId.Value))
        {
          return this.m_decoratorQuality.BarDecorators[this.SelectedId.Value];
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the Quality Log Decorator.
    /// </summary>
    public DecoratorQualityLog DecoratorQualityLog
    {
      get
      {
        return this.m_decoratorQuality;
      }
    }

    /// <summary>
    /// Gets the Not Measured or null if it doesn't have a value. 
    /// </summary>
    public string CurrentEvalNotMeasured
    {
      get
      {
        if (this.m_currentLogReader != null)
        {
          return this.m_currentLogReader.EvalNotMeasured;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the Not Measured Max or null if it doesn't have a value. 
    /// </summary>
    public string CurrentEvalNotMeasuredMax
    {
      get
      {
        if (this.m_currentLogReader != null)
        {
          return this.m_currentLogReader.EvalNotMeasuredMax;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the Timeout or null if it doesn't have a value. 
    /// </summary>
    public string CurrentEvalTimeout
    {
      get
      {
        if (this.m_currentLogReader != null)
        {
          return this.m_currentLogReader.EvalTimeout;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the Below Set Point or null if it doesn't have a value.
    /// </summary>
    public string CurrentEvalBelowSetPoint
    {
      get
      {
        if (this.m_currentLogReader != null)
        {
          return this.m_currentLogReader.EvalBelowSetPoint;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the Total Count or null if it doesn't have a value.
    /// </summary>
    public long? CurrentEvalTotalCount
    {
      get
      {
        if (this.m_currentLogReader != null)
        {
          // This is the number of values read, not a count of events.
          return this.m_currentLogReader.QualityLogValues.Count;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the logger data of the control.
    /// </summary>
    public List<QualityLoggerValue> CurrentLoggerData
    {
      get
      {
        return this.m_currentLoggerData;
      }
    }

    /// <summary>
    /// Initializes the control.
    /// </summary>
    public void Initialize()
    {
      this.m_decoratorQuality = new DecoratorQualityLog(this.m_imageRenderer);
      // The decorator is added before subscribing, and the no-data decorator starts visible until
      // data arrives.
      this.m_imageRenderer.AddDecorator(this.m_decoratorQuality);
      this.m_decoratorQuality.Changed += new EventHandler(this.m_decoratorQuality_Changed);

      this.m_decoratorNoData = new DecoratorNoDataAvailable(this.m_imageRenderer);
      this.m_decoratorNoData.IsVisible = true;
      this.m_imageRenderer.AddDecorator(this.m_decoratorNoData);

      this.m_imageRenderer.BarDistance = BAR_DISTANCE;
      // Resize is hooked only after the decorators exist, because the handler uses them.
      this.Resize += new EventHandler(this.QualityLoggerControl_Resize);

      this.UpdateQualityLoggerData();
    }


    /// <summary>
    /// Resets the control.
    /// </summary>
    /// <param name="filePath">The logger file path.</param>
    public void Reset(string filePath)
    {
      if (filePath != null)
      {
        // The path is lower-cased so that paths differing only in case share one cached reader.
        filePath = filePath.ToLower();
        lock (m_synkFileReaders)
        {
          if (this.m_fileReaders.ContainsKey(filePath))
          {
            this.m_fileReaders.Remove(filePath);
            // The current reader is cleared whenever the given path was cached.
            this.m_currentLogReader = null;
          }
        }

        this.BeginUpdate();

        // Empty data makes UpdateQualityLoggerData show the no-data decorator and reset the
        // partial window.
        this.m_currentLoggerData = new List<QualityLoggerValue>();
        this.UpdateQualityLoggerData();

        this.EndUpdate();
        this.RefreshDisplay();
      }
    }

    /// <summary>
    /// Refreshes the control data.
    /// </summary>
    /// <param name="filePath">The logger file path.</param>
    public void RefreshData(string filePath, ushort? selectedStation, int selectedTimeInterval)
    {
      // Data is cleared first, so every path that ends without a reader shows the no-data display.
      this.m_currentLoggerData = new List<QualityLoggerValue>();

      // These are the defaults when no reader is available: no critical events, quality data on.
      bool hasCriticalEvents = false;
      bool hasQualityData = true;

      if (!string.IsNullOrEmpty(filePath))
      {
        // The lower-cased path is only the cache key; the file is opened by its own path.
        string key = filePath.ToLower();

        lock (m_synkFileReaders)
        {
          if (!this.m_fileReaders.ContainsKey(key))
          {
            if (System.IO.File.Exists(filePath))
            {
              try
              {
                this.m_currentLogReader = new QualityLoggerFileReader(filePath);
                // This is reset to 0 so the event fires whenever a newly read file reports a
                // non-zero interval.
                this.m_timeIntervalOld = 0;
                this.m_timeInterval = this.m_currentLogReader.Initialize();
                // A reader is cached only after Initialize succeeds. A failing file is not cached
                // and is retried on the next call.
                this.m_fileReaders.Add(key, this.m_currentLogReader);

                if (this.m_timeIntervalOld != this.m_timeInterval)
                {
                  this.m_timeIntervalOld = this.m_timeInterval;
                  this.OnTimeIntervalChanged(this.m_timeInterval);
                }
              }
              catch (Exception exc)
              {
                this.m_currentLogReader = null;
                this.m_logger.Publish(exc);
              }
            }
            else
            {
              this.m_currentLogReader = null;
            }
          }
          else
          {
            this.m_currentLogReader = this.m_fileReaders[key];
          }
        }

        if (this.m_currentLogReader != null)
        {
          // The header interval is re-read only when the caller asks for automatic (0) and no
          // interval has been recorded yet, or the recorded one is not this file's (a cached reader).
          if ((selectedTimeInterval == 0) && ((this.m_timeIntervalOld == 0) || (this.m_timeInterval != this.m_currentLogReader.LoggerFileHeader.TimeInterval)))
          {
            // avoids a exception when the time interval was changed before the file was read concurrently.
            this.m_timeInterval = this.m_currentLogReader.ReadTimeIntervalHeader();

            if (this.m_timeIntervalOld != this.m_timeInterval)
            {
              this.m_timeIntervalOld = this.m_timeInterval;
              this.OnTimeIntervalChanged(this.m_timeInterval);
            }
          }

          this.m_currentLogReader.SelectedStation = selectedStation;
          this.m_currentLogReader.CriticalValue = this.m_criticalValue;
          this.m_currentLoggerData = this.m_currentLogReader.QualityLogValues;

          // The tool type decides which parts are shown: BC600 has both, BC4x0 only protocol error
          // events, PBT3 only quality data.
          hasCriticalEvents = this.m_currentLogReader.ToolType == ToolType.BC600 || this.m_currentLogReader.ToolType == ToolType.BC4x0;
          hasQualityData = this.m_currentLogReader.ToolType == ToolType.BC600 || this.m_currentLogReader.ToolType == ToolType.PBT3;

          // Assigning the property to itself runs its setter again against the new data.
          this.SelectedId = this.SelectedId;
        }
      }
      else
      {
        this.m_currentLogReader = null;
      }

      this.m_decoratorQuality.HasCriticalEvents = hasCriticalEvents;
      this.m_decoratorQuality.HasQualityData = hasQualityData;

      if (this.m_currentLoggerData != null && this.m_currentLoggerData.Count > 0)
      {
        this.m_decoratorNoData.IsVisible = false;
        this.m_decoratorQuality.DecoratorTime.IsVisible = true;
        this.BeginUpdate();
        this.UpdateQualityLoggerData();
        this.RefreshPartialPicture();
        this.EndUpdate();
        return;
      }
      else
      {
        this.m_decoratorNoData.IsVisible = true;
        this.m_decoratorQuality.DecoratorTime.IsVisible = false;
        this.m_decoratorQuality.DecoratorCriticalEvents.IsVisible = false;
        this.BeginUpdate();
        this.UpdateQualityLoggerData();
        this.EndUpdate();
      }
    }

    /// <summary>
    /// Sets the new characteristics of the image.
    /// </summary>
    private void UpdateQualityLoggerData()
    {
      // The zoom factor is pushed before SetData and read back after it, so the decorator's value
      // is what the control keeps.
      this.m_decoratorQuality.ZoomFactor = this.m_zoomFactor;
      // The visible width follows the scroll bar width, which equals the bars area width.
      this.m_decoratorQuality.VisibleBarsWidth = this.scrollBarControl.Width;

      if (this.m_currentLogReader != null && this.m_currentLogReader.LoggerFileHeader != null)
      {
        this.m_decoratorQuality.LoggerInterval = this.m_currentLogReader.LoggerFileHeader.TimeInterval;
        if (this.m_decoratorQuality.DecoratorTime != null)
        {
          this.m_decoratorQuality.DecoratorTime.StartTime = this.m_currentLogReader.LoggerFileHeader.Header.StartTimeDateTime;
        }
      }

      if (this.m_currentLoggerData != null && this.m_currentLoggerData.Count > 0)
      {
        this.m_decoratorQuality.SetData(this.m_currentLoggerData, this.m_useDiagnoseCounter);
        this.m_zoomFactor = this.m_decoratorQuality.ZoomFactor;

        this.m_decoratorNoData.IsVisible = false;
      }
      else
      {
        // An empty list is passed rather than nothing, and the partial window returns to its
        // defaults.
        this.m_decoratorQuality.SetData(new List<QualityLoggerValue>(), this.m_useDiagnoseCounter);
        this.m_partialPictureOffsetX = 0;
        this.m_partialPictureWidth = DEFAULT_PARTIAL_PIC_WIDTH;

        this.m_decoratorNoData.IsVisible = true;
      }

      // Elements are arranged only after all properties above are set.
      this.m_imageRenderer.ArrangeGraphicElements();
    }

    /// <summary>
    /// Handles the document key down event when the document or a control inside the document has been focused.
    /// </summary>
    /// <param name="keys">The key pressed.</param>
    public void HandleDocumentKeyDownEvent(Keys keys)
    {
      // Keyboard zoom is centred on the grid.
      Point point = new Point(
          this.m_imageRenderer.GridRectangle.X + this.m_imageRenderer.GridRectangle.Width / 2,
          this.m_imageRenderer.GridRectangle.Y + this.m_imageRenderer.GridRectangle.Height / 2);

      if (keys == Keys.Add && this.CanZoom(point, 1))
      {
        this.ZoomIn(point);
      }
      else if (keys == Keys.Subtract && this.CanZoom(point, -1))
      {
        this.ZoomOut(point);
      }
      else if (keys == Keys.Right)
      {
        // Arrow keys move by 5 scroll-position units.
        this.scrollBarControl.ScrollPosition += 5;
      }
      else if (keys == Keys.Left)
      {
        this.scrollBarControl.ScrollPosition -= 5;
      }
    }

    /// <summary>
    /// Verifies if the zoom can be processed in the specified point and delta.
    /// </summary>
    /// <param name="mouse">The mouse coordinates</param>
    /// <param name="delta">The zoom factor</param>
    /// <returns>True if the action can be processed, otherwise false.</returns>
    private bool CanZoom(Point mouse, int delta)
    {
      if (this.m_currentLoggerData == null)
        return false;

      // The grid is shrunk by 10 px on each side, so wheel or keys near its border do not zoom.
      Rectangle r = this.m_imageRenderer.GridRectangle;

      r.Inflate(-10, -10);

      if (r.Contains(mouse))
      {
        // Zooming out is allowed only above factor 1. Zooming in is allowed only while there are
        // more values than bars.
        if (delta < 0 && this.m_zoomFactor > 1)
        {
          return true;
        }
        if (delta > 0 && this.m_currentLoggerData.Count > this.m_imageRenderer.Bars.Count)
        {
          return true;
        }
      }

      return false;
    }

    private void QualityLoggerControl_Resize(object sender, EventArgs e)
    {
      // A resize recomputes the layout and the partial window inside one update.
      this.BeginUpdate();
      this.UpdateQualityLoggerData();

      this.RefreshPartialPicture();
      this.EndUpdate();
    }

    private void m_decoratorQuality_Changed(object sender, EventArgs e)
    {
      // Renders are suppressed while m_isUpdating is set, so a batch of changes renders once.
      if (!this.m_isUpdating)
      {
        this.m_image = this.m_imageRenderer.RenderImage();
        this.Invalidate();
      }
    }

    /// <summary>
    /// Decrease the barwidth
    /// </summary>
    private void ZoomOut(Point mousePoint)
    {
      if (!this.zoomMarker.Visible)
      {
        this.zoomMarker.PlayZoomOut(mousePoint);
      }

      // ZOOM_RATIO 0.5 halves the factor (4 -> 2 -> 1), and the factor is clamped at 1.
      this.m_zoomFactor *= ZOOM_RATIO;

      if (this.m_zoomFactor < 1.0)
      {
        this.m_zoomFactor = 1.0;
      }

      // The selection is remembered by start second, not by id. Bars are rebuilt for the new zoom,
      // so the same id can stand for a different time span afterwards.
      uint? selectedBarStartSecond = null;
      if (this.SelectedId.HasValue && this.m_decoratorQuality.BarDecorators.ContainsKey(this.SelectedId.Value))
      {
        selectedBarStartSecond = (this.m_decoratorQuality.BarDecorators[this.SelectedId.Value] as BarDecoratorQualityLogNew).StartSecond;
        this.m_imageRenderer.Bars[this.SelectedId.Value].IsSelected = false;
      }

      this.BeginUpdate();
      this.UpdateQualityLoggerData();

      // The scroll bar must be updated before RefreshPartialPicture, which reads ScrollPosition
      // and ScrollRatio to place the window.
      this.RefreshScrollBar(mousePoint.X);
      this.RefreshPartialPicture();

      if (selectedBarStartSecond != null)
      {
        this.m_imageRenderer.SelectedBar = this.m_decoratorQuality.GetBarWithStartSecond(selectedBarStartSecond.Value);
        this.OnSelectedBarChanged(new EventArgs());
      }
      
      this.EndUpdate();
      this.button1.Focus();
    }

    /// <summary>
    /// Increase the barwidth.
    /// </summary>
    private void ZoomIn(Point mousePoint)
    {
      if (!this.zoomMarker.Visible)
      {
        this.zoomMarker.PlayZoomIn(mousePoint);
      }

      // Dividing by 0.5 doubles the factor (1 -> 2 -> 4).
      this.m_zoomFactor /= ZOOM_RATIO;

      if (this.m_zoomFactor < 1.0)
      {
        this.m_zoomFactor = 1.0;
      }

      uint? selectedBarStartSecond = null;
      if (this.SelectedId.HasValue && this.m_decoratorQuality.BarDecorators.ContainsKey(this.SelectedId.Value))
      {
        selectedBarStartSecond = (this.m_decoratorQuality.BarDecorators[this.SelectedId.Value] as BarDecoratorQualityLogNew).StartSecond;
        this.m_imageRenderer.Bars[this.SelectedId.Value].IsSelected = false;
      }

      this.BeginUpdate();
      this.UpdateQualityLoggerData();
      
      this.RefreshScrollBar(mousePoint.X);
      this.RefreshPartialPicture();

      if (selectedBarStartSecond != null)
      {
        this.m_imageRenderer.SelectedBar = this.m_decoratorQuality.GetBarWithStartSecond(selectedBarStartSecond.Value);
        this.OnSelectedBarChanged(new EventArgs());
      }

      this.EndUpdate();
      this.button1.Focus();
    }

    /// <summary>
    /// Refreshes the display of the control with all current settings.
    /// </summary>
    public override void RefreshDisplay()
    {
      base.RefreshDisplay();
    }

    /// <summary>
    /// Refreshes the scroll bar control.
    /// </summary>
    protected override void RefreshScrollBar()
    {
      this.SuspendLayout();

      this.scrollBarControl.Location = new Point(this.m_imageRenderer.BarsRectangle.Left, this.Height - this.scrollBarControl.Height * 2);
      this.scrollBarControl.Width = this.m_imageRenderer.BarsRectangle.Width;

      // The handler is detached while the scroll settings change, so these programmatic changes do
      // not trigger partial-picture rendering in the middle of the update.
      this.scrollBarControl.ScrollPositionChanged -= this.scrollBarControl_ScrollLocationChanged;

      // The scroll bar is shown only when the bars are wider than the visible area. Otherwise it
      // is reset to position 0 and ratio 1.
      if ((int)this.m_imageRenderer.TotalBarsWidth > this.scrollBarControl.Width)
      {
        double scrollRatio = this.scrollBarControl.ScrollPosition * this.scrollBarControl.ScrollRatio;
        this.scrollBarControl.ScrollRatio = this.m_zoomFactor;
        this.scrollBarControl.Visible = true;
      }
      else
      {
        this.scrollBarControl.ScrollPosition = 0;
        this.scrollBarControl.ScrollWidth = this.scrollBarControl.Width;
        this.scrollBarControl.ScrollRatio = 1;
        this.scrollBarControl.Visible = false;
      }

      this.scrollBarControl.ScrollPositionChanged += this.scrollBarControl_ScrollLocationChanged;

      this.ResumeLayout();
    }

    /// <summary>
    /// Refreshes the scroll bar control specifying the mouse position.
    /// </summary>
    /// <param name="mousePointX">The x coordinate of mouse position.</param>
    protected void RefreshScrollBar(int mousePointX)
    {
      this.SuspendLayout();

      this.scrollBarControl.Location = new Point(this.m_imageRenderer.BarsRectangle.Left, this.Height - this.scrollBarControl.Height * 2);
      this.scrollBarControl.Width = this.m_imageRenderer.BarsRectangle.Width;

      // The handler is detached for the same reason as in RefreshScrollBar() and re-attached at
      // the end.
      this.scrollBarControl.ScrollPositionChanged -= this.scrollBarControl_ScrollLocationChanged;

      // The zoom stays anchored under the mouse. The image offset under the pointer is scaled by
      // new ratio / old ratio, then the pointer distance is taken off again. Example: old ratio 2,
      // position 100, pointer 50 px from the scroll bar's left edge gives offset 250. New ratio 4
      // doubles it to 500, so the position becomes (500 - 50) / 4 = 112.5, and 112.5 * 4 + 50 =
      // 500 lands on the same content.
      if (m_image != null && m_image.Width >= this.Width)
      {
        var originalScrollWidth = this.scrollBarControl.ScrollWidth;
        var lastScrollRatio = this.scrollBarControl.ScrollRatio;
        var mousePositionFromCenter = mousePointX - this.scrollBarControl.Left;
        var scrollImageOffsetBeforeZoom = this.scrollBarControl.ScrollPosition * lastScrollRatio + mousePositionFromCenter;

        this.scrollBarControl.ScrollRatio = this.m_zoomFactor;        

        var scrollingRatio = this.scrollBarControl.ScrollRatio / lastScrollRatio;

        var scrollPositionMultipliedByScrollingRatio = scrollImageOffsetBeforeZoom * scrollingRatio;
        var expectedScrollPosition = (scrollPositionMultipliedByScrollingRatio - mousePositionFromCenter) / this.scrollBarControl.ScrollRatio;

        this.scrollBarControl.ScrollPosition = (float)expectedScrollPosition;
        var scrollImageOffsetPrecise = (scrollImageOffsetBeforeZoom * scrollingRatio - (mousePointX - this.scrollBarControl.Left) * this.scrollBarControl.ScrollRatio) / this.scrollBarControl.ScrollRatio;
      }
      else
      {
        this.scrollBarControl.ScrollPosition = 0;
        this.scrollBarControl.ScrollWidth = this.scrollBarControl.Width;
        this.scrollBarControl.ScrollRatio = 1;
        this.scrollBarControl.Visible = false;
      }

      this.scrollBarControl.ScrollPositionChanged += this.scrollBarControl_ScrollLocationChanged;

      this.ResumeLayout();
    }

    /// <summary>
    /// Refreshes a partial bitmap if needed.
    /// If the scrollbar control hasn't worked, there isn't need to repaint the bitmap.
    /// </summary>
    public void RefreshPartialPicture()
    {
      // At zoom 1 the whole image is treated as one window from offset 0, and it is re-rendered
      // every time.
      if (this.m_zoomFactor != 1.0)
      {
        float scrollImageOffsetCurrent = (float)(this.scrollBarControl.ScrollPosition * this.scrollBarControl.ScrollRatio);

        // A new partial bitmap is rendered only when the visible range [scroll offset, scroll
        // offset + scroll bar width] leaves the range already rendered. Otherwise scrolling only
        // repaints a different slice of the existing image.
        if (scrollImageOffsetCurrent - this.m_partialPictureOffsetX < 0 ||
          (this.m_partialPictureOffsetX + this.m_partialPictureWidth - (scrollImageOffsetCurrent + this.scrollBarControl.Width)) < 0)
        {
          // The new window starts a quarter of its width before the view, clamped at 0. Example:
          // width 2000 and view offset 3000 give a window offset of 2500, which leaves room to
          // scroll back.
          this.m_partialPictureOffsetX = Math.Max(0, scrollImageOffsetCurrent - this.m_partialPictureWidth / 4);

          // The width never exceeds DEFAULT_PARTIAL_PIC_WIDTH, so one render is bounded at 2000 px
          // whatever the zoom.
          this.m_partialPictureWidth = (float)Math.Min(
            DEFAULT_PARTIAL_PIC_WIDTH,
            this.scrollBarControl.ScrollRatio * this.scrollBarControl.Width - this.m_partialPictureOffsetX + this.m_imageRenderer.RulerLeftRectangle.Width + this.m_imageRenderer.RulerRightRectangle.Width);

          this.m_imageRenderer.SetPartialPictureProperties(this.m_partialPictureOffsetX, this.m_partialPictureWidth);

          this.m_needImageRender = true;
        }
      }
      else
      {
        this.m_partialPictureOffsetX = DEFAULT_PARTIAL_PIC_OFFSET_X;
        this.m_partialPictureWidth = DEFAULT_PARTIAL_PIC_WIDTH;
        this.m_imageRenderer.SetPartialPictureProperties(this.m_partialPictureOffsetX, this.m_partialPictureWidth);

        this.m_needImageRender = true;
      }
    }

    /// <summary>
    /// Process the scroll bar event to render a partial bitmap.
    /// </summary>
    /// <param name="sender">The object where the event handler is attached.</param>
    /// <param name="e">The event data.</param>
    protected override void scrollBarControl_ScrollLocationChanged(object sender, EventArgs e)
    {
      this.RefreshPartialPicture();

      // When a new window was set, EndUpdate renders it. Otherwise the existing image already
      // holds the area, and OnPaint only needs to copy a shifted slice.
      if (this.m_needImageRender)
      {
        this.EndUpdate();
        this.m_needImageRender = false;
      }
      else
      {
        // the image will come from the partial bitmap, so it needs to be entirely repainted
        this.Invalidate();
      }

      // EndUpdate calls rendering of the image which then executes drawings which pick
      // up the parameters for the drawing from m_imageRenderer, therefore, updating
      // that now will work.
    }

    /// <summary>
    /// Gets the Bar located at the current mouse position or null if no Bar exists at the specified coordinates.
    /// </summary>
    /// <returns>The Bar at the current mouse position.</returns>
    protected override Bar GetBarAtMousePoint()
    {
      Point p = this.PointToClient(Control.MousePosition);
      // The mouse x is moved into image coordinates by adding the scroll offset, so hit testing
      // matches the shifted slice that is drawn.
      p.X = p.X + (int)(this.scrollBarControl.ScrollPosition * this.scrollBarControl.ScrollRatio - this.m_scrollImageOffset);

      // The first bar in display order that contains the point wins. Ids missing from Bars are
      // skipped.
      for (int i = 0; i < this.m_imageRenderer.BarsDisplayOrder.Count; i++)
      {
        int barId = this.m_imageRenderer.BarsDisplayOrder[i];

        if (this.m_imageRenderer.Bars.ContainsKey(barId) && this.m_imageRenderer.Bars[barId].ClientRectangle.Contains(p))
        {
          return this.m_imageRenderer.Bars[barId];
        }
      }

      return null;
    }

    /// <summary>
    /// Handles messages sent to the specified window.
    /// </summary>
    /// <param name="m">A <see cref="System.Windows.Forms.Message"/>, passed by reference, that represents the window message to process.</param>
    protected override void WndProc(ref Message m)
    {
      if (m.Msg == (int)WindowMessages.WM_MOUSEWHEEL)
      {
        // Wheel messages within 20 ms of the previous one are passed on to the base handler
        // without zooming. The timestamp is still updated, so a fast continuous spin stays ignored
        // until a 20 ms gap occurs.
        TimeSpan timeSpan = DateTime.Now.Subtract(this.m_lastScrollTime);

        if (timeSpan.TotalMilliseconds > MOUSE_WHEEL_PROCESSING_INTERVAL)
        {
          lock (this.m_zoomSync)
          {
            // Monitor locks are re-entrant on the same thread, so this flag, not the lock, stops a
            // wheel message that arrives while a zoom is running from starting a second zoom.
            if (!this.m_isPerformingZoom)
            {
              int delta = User32.GetWheelDeltaWParam(m.WParam.ToInt32());
              Point mousePointer = this.PointToClient(Control.MousePosition);
              if (this.CanZoom(mousePointer, delta))
              {
                this.m_isPerformingZoom = true;
                if (delta > 0)
                {
                  this.ZoomIn(mousePointer);
                }
                else
                {
                  this.ZoomOut(mousePointer);
                }
                this.m_isPerformingZoom = false;
              }
            }
            this.m_lastScrollTime = DateTime.Now;
          }

          // A wheel message handled here is consumed even when no zoom was possible, so the base
          // control never scrolls on it.
          return;
        }

        this.m_lastScrollTime = DateTime.Now;
      }

      base.WndProc(ref m);
    }
    #region Paint Methods

    /// <summary>
    /// Paints the background of the control.
    /// </summary>
    /// <param name="e">An object that contains event data for the Paint methods.</param>
    protected override void OnPaint(PaintEventArgs e)
    {
      if (this.m_imageRenderer != null)
      {
        // The bars slice starts 3 px above the grid top, so it overlaps the upper part drawn
        // separately.
        int overlapHeight = 3;

        // barsRectDestination must contain the render of: Bars, TimeInfo and Quality, 
        // but not the Lifeline nor the Left and right rulers.
        Rectangle barsRectDestination = new Rectangle(
          this.m_imageRenderer.BarsRectangle.Left,
          this.m_imageRenderer.GridRectangle.Top - overlapHeight,
          this.m_imageRenderer.BarsRectangle.Width,
          this.Height);

        int partialPictureOffsetX = 0;

        if (this.scrollBarControl.ScrollRatio > 1.0)
        {
          // The source x is the scroll offset relative to the start of the partial bitmap.
          // Example: position 100 at ratio 4 gives 400, and with a window offset of 250 the slice
          // starts at 150.
          partialPictureOffsetX = (int)((this.scrollBarControl.ScrollPosition * this.scrollBarControl.ScrollRatio) - this.m_partialPictureOffsetX);
        }

        if (this.m_image != null)
        {
          // Draws the upper part of the control:
          Rectangle rectBitmapDestination = new Rectangle(
            this.m_imageRenderer.BarsRectangle.Left,
            0,
            this.m_imageRenderer.BarsRectangle.Width,
            this.m_imageRenderer.GridRectangle.Top);

          e.Graphics.DrawImage(
            this.m_image,
            rectBitmapDestination,
            rectBitmapDestination, // the first bar is delimited by the left ruler
            GraphicsUnit.Pixel);

          // Draws the left part of the control:
          Rectangle rectLeftRuler = new Rectangle(
            0, 
            0, 
            this.m_imageRenderer.RulerLeftRectangle.Width, 
            this.Height);

          e.Graphics.DrawImage(
            this.m_image,
            rectLeftRuler,
            rectLeftRuler, // the left ruler takes the whole height of the control
            GraphicsUnit.Pixel);

          // Draws the middle part of the control:
          Rectangle rectSourceBitmapImage = barsRectDestination;
          rectSourceBitmapImage.Offset(partialPictureOffsetX, 0);

          // verifies if we're at the end of the bitmap
          if (rectSourceBitmapImage.Right > this.m_imageRenderer.RulerRightRectangle.Left)
          {
            rectSourceBitmapImage.Offset(-rectSourceBitmapImage.Right + this.m_imageRenderer.RulerRightRectangle.Left, 0);
          }

          e.Graphics.DrawImage(
            this.m_image,
            barsRectDestination,
            rectSourceBitmapImage,
            GraphicsUnit.Pixel);

          // Draws the right part of the control:
          Rectangle rectRightRuler = new Rectangle(
            this.m_imageRenderer.RulerRightRectangle.Left, 
            0, 
            this.m_imageRenderer.RulerRightRectangle.Width, 
            this.Height);

          // draws the line
          Rectangle rectRuler = new Rectangle(
            this.Width - m_imageRenderer.RulerRightRectangle.Width , 
            0, 
            this.m_imageRenderer.RulerRightRectangle.Width, 
            this.Height);

          // The right ruler is copied from its place in the image to the control's right edge,
          // which can differ from its image position.
          e.Graphics.DrawImage(
            this.m_image,
            rectRuler,
            rectRightRuler, // the right ruler takes the whole height of the control
            GraphicsUnit.Pixel);
        }
      }

      // The extra offset applies only until the next paint.
      this.m_scrollImageOffset = 0;
    }
    #endregion Paint Methods

    /// <summary>
    /// Overridden. Focuses the form hard without waiting the mouse to move for entering in the form.
    /// </summary>
    /// <param name="e">Information about the event.</param>
    protected override void OnMouseEnter(EventArgs e)
    {
      base.OnMouseEnter(e);
      // Focusing on enter lets wheel messages reach WndProc without a click.
      this.Focus();
    }

    /// <summary>
    /// Handle the OnMouseDown event specifying the sent parameters.
    /// </summary>
    /// <param name="e">Event properties for the mouse click event.</param>
    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
    }

    /// <summary>
    /// Raises the timeIntervalChanged event for the control.
    /// </summary>
    /// <param name="loggingInterval">Logger interval time</param>
    private void OnTimeIntervalChanged(uint loggingInterval)
    {
      if (this.TimeIntervalChanged != null)
      {
        this.TimeIntervalChanged(this, new EventArgs<uint>(loggingInterval));
      }
    }

    /// <summary>
    /// Translate the current language
    /// </summary>
    public override void Translate()
    {
      // Requires Initialize to have run.
      this.m_decoratorQuality.Label = Translation.QuallogdgvQualityIndexesLbl;
      this.m_decoratorQuality.DecoratorCriticalEvents.Label = Translation.QuallogdgvProtocolErrorsLbl;

      this.RefreshDisplay();
    }

    internal void AddRandomValues()
    {
      if (this.m_currentLogReader != null)
      {
        this.m_currentLogReader.AddRandomValues();
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Code generated by the Windows Form Designer

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.zoomMarker = new Calrito.Controls.ZoomMarker();
      this.SuspendLayout();
      // 
      // zoomMarker
      // 
      this.zoomMarker.BackColor = System.Drawing.Color.Red;
      this.zoomMarker.Location = new System.Drawing.Point(3, 266);
      this.zoomMarker.Name = "zoomMarker";
      this.zoomMarker.Size = new System.Drawing.Size(27, 27);
      this.zoomMarker.TabIndex = 4;
      this.zoomMarker.Visible = false;
      // 
      // QualityLoggerControlNew
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Controls.Add(this.zoomMarker);
      this.Name = "QualityLoggerControl";
      this.Size = new System.Drawing.Size(565, 296);
      this.Controls.SetChildIndex(this.zoomMarker, 0);
      this.ResumeLayout(false);

    }

    private Calrito.Controls.ZoomMarker zoomMarker;

    #endregion
  }
}
