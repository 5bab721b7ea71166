/*
 * Switches a viewer's buttons between initial, reading, viewing and measuring states.
 */
namespace TorsaZo.Core
{
    public interface IViewerButtonState
    {
        void SetInitialState();
        void SetReadingDataState();
        void SetViewDataState();
        void StartMeasurement();
        void StopMeasurement();
    }
}
