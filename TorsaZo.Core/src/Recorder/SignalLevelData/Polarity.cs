namespace TorsaZo.Core.Recorder.SignalLevelData
{
    /// <summary>
    /// represents the polarity of a measuringment point
    /// </summary>
    public enum Polarity
    {
        /// <summary>
        /// polarity is unknown, signal level is a percent value
        /// </summary>
        Unknown = 0x00,

        /// <summary>
        /// measuring point has a normal polarity, signal level values are positive
        /// </summary>
        Normal  = 0x01,

        /// <summary>
        /// measuring point has a reversed polarity, signal level values are negative
        /// </summary>
        Reversed = 0x02
    }
}
