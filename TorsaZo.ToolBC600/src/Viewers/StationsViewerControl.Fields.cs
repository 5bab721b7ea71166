using System;

using TorsaZo.Core.Recorder;

namespace TorsaZo.ToolBC600.Viewers
{
    public partial class StationsViewerControl : BasePbt3ViewerControl
    {
        #region Private Fields
        /// <summary>
        /// delegate method to call UpdateDisturbanceData method by using the main thread
        /// </summary>
        /// <param name="disturbDataPerDevice">Object contains the disturbance data</param>
        private delegate void UpdateDisturbanceDataCallback(DisturbDataPerDevice disturbDataPerDevice);

        #endregion

        /// <summary>
        /// Selects which view the control shows: the whole bus network or a single station. Only
        /// these two modes exist.
        /// </summary>
        public enum ViewType { StavwNetworkView, StavwStationView };
    }
}
