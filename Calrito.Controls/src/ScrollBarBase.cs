/*
 * Models a scroll range in float units, with a start, a length and a visible page, and maps it to
 * pixel positions. Position is clamped through its setter, which both move methods go through, and
 * the relative and slider calculations divide by the range to turn units into fractions of the
 * window.
 */
using System;

namespace Calrito.Controls
{
  class ScrollBarBase
  {
    #region data
    protected float m_fRange;
    protected float m_fVisibleRange;
    protected float m_fMinPos;
    protected float m_fPosition;
    #endregion

    #region initialization
    public ScrollBarBase()
    {
      m_fRange = 100;
      m_fVisibleRange = 100;
      m_fMinPos = 0;
      m_fPosition = 0;
    }

    public void Initialize(float fRange, float fVisibleRange, float fMinPos)
    {
      m_fRange = fRange;
      m_fVisibleRange = fVisibleRange;
      m_fMinPos = fMinPos;
    }
    #endregion

    #region properties
    public float Range
    {
      get { return m_fRange; }
    }

    public float VisibleRange
    {
      get { return m_fVisibleRange; }
    }

    public float MinPos
    {
      get { return m_fMinPos; }
      set { m_fMinPos = value;  }
    }

    public float MaxPos
    {
      get { return m_fMinPos + m_fRange; }
    }

    public float RelativePagePosLower
    {
      get
      {
        // Fraction of the range lying before the page: with MinPos 0, range 100 and Position 25
        // this is 0.25, and with VisibleRange 10 the upper edge gives 0.35.
        return (Position - MinPos) / m_fRange;
      }
    }

    public float RelativePagePosUpper
    {
      get
      {
        return (Position + VisibleRange - MinPos) / m_fRange;
      }
    }

    public float Position
    {
      get { return m_fPosition; }
      set
      {
        // Clamps to MinPos..MaxPos, where MaxPos is MinPos plus the whole range, not the range
        // minus the visible page.
        if (value < MinPos)
          m_fPosition = m_fMinPos;

        else if (value > MaxPos)
          m_fPosition = MaxPos;

        else
          m_fPosition = value;
      }
    }
    #endregion

    #region public methods

    public void GetSliderPositions(int iWindowPixels, int iSliderMinPixels, ref int iSliderPosLower, ref int iSliderPosUpper, ref int iPagePosLower, ref int iPagePosUpper)
    {
      iPagePosLower = (int)(RelativePagePosLower * iWindowPixels);
      iPagePosUpper = (int)(RelativePagePosUpper * iWindowPixels);

      // Thickness comes from the slider values passed in, so the caller's previous positions
      // decide which branch runs.
      int iSliderThickness = iSliderPosUpper - iSliderPosLower;

      if (iSliderThickness >= iSliderMinPixels)
      {
        iSliderPosLower = iPagePosLower;
        iSliderPosUpper = iPagePosUpper;
      }
      else
      {
        // Too thin: a slider of the minimum size moves over the remaining pixels; with 200 window
        // pixels, minimum 20, Position 50 and range 100 it spans 90 to 110.
        iSliderPosLower = (int)((Position / m_fRange) * (iWindowPixels - iSliderMinPixels));
        iSliderPosUpper = iSliderPosLower + iSliderMinPixels;
      }
    }

    public float GetRelativePosition(float fValue)
    {
      return (fValue - MinPos) / m_fRange;
    }

    public int GetWindowPosition(float fValue, int iWindowPixels)
    {
      return (int)(GetRelativePosition(fValue) * iWindowPixels);
    }

    public float MovePositionByPixels(int iPixels, int iWindowPixels)
    {
      // Converts pixels to range units, so 20 of 200 pixels over range 100 moves 10 units; the
      // setter then clamps the result.
      float fPagesMoved = ((float)iPixels / iWindowPixels) * m_fRange;
      Position = m_fPosition + fPagesMoved;
      return Position;
    }

    public float MovePositionByPages(float fPages)
    {
      float fPagesMoved = fPages * m_fVisibleRange;
      Position = m_fPosition + fPagesMoved;
      return Position;
    }

    #endregion
  }
}
