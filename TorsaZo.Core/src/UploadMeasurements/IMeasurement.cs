/*
 * Declares the view of a stored measurement listed for upload; its members are read-only except
 * Status, which callers can also set.
 */
using System;
using TorsaZo.Core.Recorder;

namespace TorsaZo.Core.UploadMeasurements
{
    /// <summary>
    /// A measurement stored on the device and listed for upload.
    /// </summary>
    public interface IMeasurement
    {
        DateTime Begin { get; }
        DateTime End { get; }

        MeasurementActionType Action { get; }
        string Name { get; }
        Network Network { get; }
        string ProjectName { get; }
        MeasurementStatus Status { get; set; }
        MeasurementType Type { get; }
        string UploadFileName { get; }

        /// <summary>
        /// The type is written with its full namespace, although that namespace is imported above.
        /// </summary>
        TorsaZo.Core.Recorder.MeasuringPointInformation TestLocation { get; }
        bool IsActive { get; }
    }
}
