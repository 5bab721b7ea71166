/*
 * Holds one summary of a signal's level: average, minimum and maximum levels, the timestamps of
 * the minimum and maximum, four byte-sized error counters and a DC voltage. Every value is set
 * once in the constructor and exposed through properties whose setters are private, so callers
 * outside the class cannot change a summary after it is built.
 */
namespace TorsaZo.Core.Recorder.SignalLevelData
{
    public class SignalSummaryData
    {
        /// <summary>
        /// Values are stored exactly as passed; nothing checks that MinLevel &lt;= AvgLevel &lt;=
        /// MaxLevel or that the timestamps are ordered.
        /// </summary>
        public SignalSummaryData(ushort avgLevel, ushort minLevel, ushort maxLevel, DiagTimeStamp minLevelTimeStamp, DiagTimeStamp maxLevelTimeStamp, byte errorsJitterPA, byte errorsBitrateDevPA, byte errorsNoisePA, byte errorsRiseTimePA, ushort usDCVoltage)
        {
            this.AvgLevel = avgLevel;
            this.MinLevel = minLevel;
            this.MaxLevel = maxLevel;
            this.MinLevelTimeStamp = minLevelTimeStamp;
            this.MaxLevelTimeStamp = maxLevelTimeStamp;
            this.ErrorsJitterPA = errorsJitterPA;
            this.ErrorsBitrateDevPA = errorsBitrateDevPA;
            this.ErrorsNoisePA = errorsNoisePA;
            this.ErrorsRiseTimePA = errorsRiseTimePA;
            // The usDCVoltage argument is stored as DCVoltage.
            this.DCVoltage = usDCVoltage;
        }

        #region Properties

        public ushort AvgLevel { get; private set; }

        public ushort MinLevel { get; private set; }

        public ushort MaxLevel { get; private set; }

        public DiagTimeStamp MinLevelTimeStamp { get; private set; }

        public DiagTimeStamp MaxLevelTimeStamp { get; private set; }

        public byte ErrorsJitterPA { get; private set; }

        public byte ErrorsBitrateDevPA { get; private set; }

        public byte ErrorsNoisePA { get; private set; }

        public byte ErrorsRiseTimePA { get; private set; }

        public ushort DCVoltage { get; private set; }
        #endregion
    }
}
