/*
 * Bundles a measurement status, a name and an integer error code into one object whose values only
 * its constructor sets.
 */
namespace TorsaZo.Core.UploadMeasurements
{
    public class ErrorMeasurement
    {
        /// <summary>
        /// Stores each argument as given, with no check on a null name or the error code's range.
        /// </summary>
        public ErrorMeasurement(MeasurementStatus status, string name, int errorCode)
        {
            Status = status;
            Name = name;
            ErrorCode = errorCode;
        }

        public MeasurementStatus Status { get; private set; }
        public string Name { get; private set; }
        public int ErrorCode { get; private set; }
    }
}
