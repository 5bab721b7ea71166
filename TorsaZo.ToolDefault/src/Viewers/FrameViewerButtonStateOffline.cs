using TorsaZo.Wrappers;

namespace TorsaZo.ToolDefault.Viewers
{
    /// <summary>
    /// FrameViewerButtonStateOffline sets the button states of the frame viewer in offline mode.
    /// </summary>
    public class FrameViewerButtonStateOffline : TorsaZo.Core.IViewerButtonState
    {
        /// <summary>
        /// Contains the instance of <see cref="FrameViewerControl"/> object used to set 
        /// the button states.
        /// </summary>
        protected FrameViewerControl m_framesViewer;

        /// <summary>
        /// Initializes a new instance of the FrameViewerButtonStateOffline class.
        /// </summary>
        /// <param name="framesViewer">The frames viewer.</param>
        public FrameViewerButtonStateOffline(FrameViewerControl framesViewer)
        {
            // The viewer is stored without a null check; a null here only fails later, on the
            // first button or measurement call.
            m_framesViewer = framesViewer;
        }

        /// <summary>
        /// Sets the initial state.
        /// </summary>
        public virtual void SetInitialState()
        {
            // Every method forwards to the viewer's offline variant, so this class holds no state
            // of its own beyond the viewer reference.
            m_framesViewer.SetButtonStateOffline();
        }

        /// <summary>
        /// Sets the state for reading data from a device/file.
        /// </summary>
        public virtual void SetReadingDataState()
        {
            m_framesViewer.SetButtonStateOfflineReadMode();
        }

        /// <summary>
        /// Sets the state for viewing data from a device/file.
        /// </summary>
        public virtual void SetViewDataState()
        {
            m_framesViewer.SetButtonStateOfflineViewMode();
        }

        /// <summary>
        /// Starts the measurement for offline mode.
        /// </summary>
        public virtual void StartMeasurement()
        {
            // The methods are virtual so a derived state class can replace the offline calls while
            // keeping the same viewer field.
            m_framesViewer.StartOfflineMeasurement();
        }

        /// <summary>
        /// Stops the measurement for offline mode.
        /// </summary>
        public virtual void StopMeasurement()
        {
            m_framesViewer.StopOfflineMeasurement();
        }
    }
}
