/*
 * Tracks a run of QualityLoggerValue entries by its count and its first and last value; a new run
 * starts at one, with both ends the same value.
 */
namespace TorsaZo.ToolBC600.Viewers.Network
{
    public class ConsecutiveValueCount
    {
        public long Count;
        public QualityLoggerValue FirstValue;
        public QualityLoggerValue LastValue;

        public ConsecutiveValueCount(QualityLoggerValue firstValue)
        {
            this.FirstValue = firstValue;
            this.LastValue = firstValue;
            this.Count = 1;
        }
    }
}
