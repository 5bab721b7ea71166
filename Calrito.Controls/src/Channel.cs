/*
 * Holds one channel of signed 16-bit wave samples with the colour, pen and GraphicsPath used to
 * draw it. Callers store samples in WaveData, supply plotted PointF values in Points and a path in
 * WavePath, then call ScaleAndTranslate to rebuild the path from those points in view coordinates.
 * MaxWaveData and CheckWaveNew inspect the samples, and CheckWaveNew caches its answer in
 * IsWaveReceived. Setting WaveColor or WaveData raises PropertyChanged with that property's name.
 */
namespace Calrito.Controls
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Drawing.Drawing2D;
  using System.ComponentModel.Design;
  using System.Drawing.Design;
  public class Channel
  {
    public event PropertyChangedEventHandler PropertyChanged;
    bool m_isWaveUsed = false;
    Color m_waveLineColor = Color.Yellow;
    Pen m_waveLinePen = Pens.Yellow;
    short[] m_waveData = null;
    GraphicsPath m_wavePath = null;
    Matrix m_transform;

    public Channel(Color waveLineColor)
    {
      m_waveLineColor = waveLineColor;

      // The pen is built once from the constructor colour, 1.8 wide with round joins between
      // polyline segments.
      m_waveLinePen = new Pen(waveLineColor, 1.8f);
      m_waveLinePen.LineJoin = LineJoin.Round;

      m_transform = new Matrix();
    }

    private PointF[] points;
    public PointF[] Points
    {
      get { return points; }
      set { points = value; }
    }

    public GraphicsPath WavePath
    {
      get
      {
        return m_wavePath;
      }
      set
      {
        m_wavePath = value;
      }
    }

    public Pen WavePen
    {
      get
      {
        return m_waveLinePen;
      }
    }

    [Browsable(true)]
    [Description("The color used at drawing the wave.")]
    public Color WaveColor
    {
      get
      {
        return m_waveLineColor;
      }
      set
      {
        m_waveLineColor = value;

        if (PropertyChanged != null)
        {
          PropertyChanged(this, new PropertyChangedEventArgs("WaveColor"));
        }
      }
    }

    [Browsable(true)]
    [Description("The information about the wave representation.")]
    public short[] WaveData
    {
      get
      {
        return m_waveData;
      }
      set
      {
        m_waveData = value;
        
        if (PropertyChanged != null)
        {
          PropertyChanged(this, new PropertyChangedEventArgs("WaveData"));
        }
      }
    }

    /// <summary>
    /// Largest absolute sample, or 0 for null or empty data; e.g. {-5, 3} starts at -5, becomes 5,
    /// and 3 does not exceed it, giving 5.
    /// </summary>
    public float MaxWaveData
    {
      get
      {
        int maxVal = 0;
        if (m_waveData != null && m_waveData.Length > 0)
        {
          maxVal = m_waveData[0];
          foreach (short val in m_waveData)
          {
            // Widened to int so that -32768 has an absolute value.
            int absVal = Math.Abs((int)val);
            if (absVal > maxVal)
              maxVal = absVal;
          }
        }
        return maxVal;
      }
    }

    private bool isWaveReceived;
    public bool IsWaveReceived
    {
      get { return isWaveReceived; }
      set { isWaveReceived = value; }
    }

    /// <summary>
    /// True only when at least one sample is nonzero; null or all-zero data gives false, and the
    /// result is also stored in IsWaveReceived.
    /// </summary>
    public bool CheckWaveNew()
    {
      if (m_waveData == null)
        IsWaveReceived = false;
      else
        IsWaveReceived = Array.Exists(WaveData, delegate(short waveData) { return waveData != 0; });
      return IsWaveReceived;
    }

    public void ScaleAndTranslate(double timeScaleFactor, double voltageScaleFactor, float offsetX, float offsetY)
    {
      // WavePath must be assigned first, since locking on null throws; the lock serialises this
      // rebuild with other code locking the same path.
      lock (m_wavePath)
      {
        // A zero or negative time factor leaves the path unchanged.
        if (timeScaleFactor > 0)
        {
          m_wavePath.Reset();
          m_wavePath.AddLines(Points);

          m_transform.Reset();
          // Translate prepends, so each point is offset before scaling and Y is flipped: point
          // (10, 2), offset (4, 1), factors 2 and 3 give (6, 1), then (12, -3).
          m_transform.Scale((float)timeScaleFactor, (float)-voltageScaleFactor);
          m_transform.Translate(-offsetX, -offsetY);
          m_wavePath.Transform(m_transform);
        }
      }
    }
  }
}
