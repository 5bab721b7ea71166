using System;

namespace Recording
{
    /// <summary>
    /// State of a measurement of the main diagnosis view.
    /// </summary>
    public enum Rec_MeasurementState : int
    {
        READY = 0,
        IN_PROGRESS,
        FINISHED,
        FROM_FILE,
        CANCELLED
    }
}
