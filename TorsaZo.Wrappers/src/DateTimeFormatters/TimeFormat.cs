namespace TorsaZo.Wrappers.DateTimeFormatters
{
    /// <summary>
    /// Display mode of the frame viewer's time column; each formatter reports the one it produces.
    /// </summary>
    public enum TimeFormat
    {
        TimeOfDay,
        TimeLong,
        TimeFromStartOfRec,
        TimeDeltaSeconds,
        TimeDeltaBits,
        TimeIdleSeconds,
        TimeIdleBits
    }
}
