using TorsaZo.Core;
using TorsaZo.Core.Recorder;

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
    }
}
