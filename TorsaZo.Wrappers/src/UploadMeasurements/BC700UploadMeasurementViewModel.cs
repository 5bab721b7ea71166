using TorsaZo.Core;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.UploadMeasurements;

namespace TorsaZo.Wrappers.UploadMeasurements
{
    /// <summary>
    /// View model of the BC-700 upload dialog, the twin of BC600UploadMeasurementViewModel.
    /// </summary>
    public class BC700UploadMeasurementViewModel : UploadMeasurementViewModel<BC700Measurement>
    {
        public BC700UploadMeasurementViewModel(Tool tool, IUploadManager<BC700Measurement> importManager)
            : base(tool, importManager)
        {
        }

        /// <summary>
        /// The base rule, but a cable measurement carries no test location: copied to the PC it
        /// needs only its network.
        /// </summary>
        public override int AllMeasurementsValid()
        {
            int invalid = m_measurements.FindIndex(m => (m.Action & MeasurementActionType.Import) == MeasurementActionType.Import &&
                (m.Network == null || m.TestLocation == null && m.Type != MeasurementType.Cable));
            return invalid != -1 || m_measurements.Exists(m => m.Action != MeasurementActionType.None) ? invalid : m_measurements.FindIndex(m => m.Action == MeasurementActionType.None);
        }
    }
}
