/*
 * Holds a recorder time value split into whole seconds and a nanosecond part, and orders such
 * values chronologically.
 */
using System;

namespace TorsaZo.Core.Recorder
{
  public struct DiagTimeStamp : IComparable<DiagTimeStamp>
  {
    /// <summary>
    /// Note the argument order: nanoseconds come first, seconds second.
    /// </summary>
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
    /// Orders by Seconds first, then by NanoSeconds.
    /// </summary>
    public int CompareTo(DiagTimeStamp other)
    {
      if (this.NanoSeconds == other.NanoSeconds && this.Seconds == other.Seconds)
      {
        return 0;
      }
      // Seconds decide first, so 1 s + 900,000,000 ns sorts before 2 s + 0 ns.
      if (this.Seconds != other.Seconds)
      {
        return this.Seconds.CompareTo(other.Seconds);
      }
      return this.NanoSeconds.CompareTo(other.NanoSeconds);
    }
  }
}
