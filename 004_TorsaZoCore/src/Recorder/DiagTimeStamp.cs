using System;

namespace TorsaZo.Core.Recorder
{
  /// <summary>
  /// Seconds plus nanoseconds; NanoSeconds is expected to stay below one second but nothing here
  /// enforces it.
  /// </summary>
  public struct DiagTimeStamp : IComparable<DiagTimeStamp>
  {
    public DiagTimeStamp(UInt32 NanoSeconds, UInt32 Seconds)
    {
      this.Seconds = Seconds;
      this.NanoSeconds = NanoSeconds;
    }

    #region member variables
    public UInt32 NanoSeconds;
    public UInt32 Seconds;
    #endregion

    /// <summary>
    /// Tells only equal or not equal: any difference returns 1 and never -1, so this gives no
    /// ordering for sorting.
    /// </summary>
    public int CompareTo(DiagTimeStamp other)
    {
      if (this.NanoSeconds == other.NanoSeconds && this.Seconds == other.Seconds)
      {
        return 0;
      }
      return 1;
    }
  }
}
