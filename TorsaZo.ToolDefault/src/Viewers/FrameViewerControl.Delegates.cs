/*
 * Nested private delegates and small flag structs for the frame viewer control, plus a
 * button-state class that forwards each viewer state change and each measurement start or stop to
 * the matching long-term online method on the viewer it wraps. The wrapper keeps no state beyond
 * that viewer reference, so the viewer must be supplied at construction before any call.
 */
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Timers;
using System.Windows.Forms;

using TorsaZo.Common.Resources;
using TorsaZo.Configuration;
using TorsaZo.Core;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Settings;
using TorsaZo.Core.UseMode;
using TorsaZo.Core.Viewers;
using TorsaZo.Logger;
using TorsaZo.ToolDefault.Configuration.Definitions;
using TorsaZo.ToolDefault.Controls;
using TorsaZo.ToolDefault.Resources;
using TorsaZo.Wrappers;

namespace TorsaZo.ToolDefault.Viewers
{
    public partial class FrameViewerControl : RecorderViewer, IUseModeProvider, ISettings
    {
        /// <summary>
        /// Static, so one value is shared by every viewer instance in the process.
        /// </summary>
        private static bool m_toolTipShowed;
        private delegate void ExecuteMethodCallback();
        /// <summary>
        /// Groups the display filter, filter and start and stop trigger booleans into one value
        /// that is copied as a struct.
        /// </summary>
        private struct FilterTriggerState
        {
            public bool IsDisplayFilter;
            public bool IsFilter;
            public bool IsStartTrigger;
            public bool IsStopTrigger;
        }
        private delegate void LoadFrameDetailsCallback( IDisplayFrame displayFrame );
        private struct ProtocolLevelState
        {
            public bool IsDP;
            public bool IsFDL;
        }
        private delegate void SelectGridRowCallback( int rowIndex );
        private delegate void SetCursorDelegate( Cursor c );
        private delegate void UpdateDeviceStateCallback( DeviceDescriptor deviceDescriptor );
    }

    /// <summary>
    /// Members are virtual so a subclass can reroute single calls while keeping the rest.
    /// </summary>
    public class FrameViewerButtonStateOnlineLongTerm : IViewerButtonState
    {
        protected FrameViewerControl m_framesViewer;

        /// <summary>
        /// A null viewer is not rejected here; the first interface call would then throw
        /// NullReferenceException.
        /// </summary>
        public FrameViewerButtonStateOnlineLongTerm( FrameViewerControl framesViewer )
        {
            m_framesViewer = framesViewer;
        }

        #region IViewerButtonState Members

        public virtual void SetInitialState()
        {
            m_framesViewer.SetButtonStateOnlineLongTerm();
        }

        public virtual void SetReadingDataState()
        {
            m_framesViewer.SetButtonStateOnlineLongTermReadMode();
        }

        public virtual void SetViewDataState()
        {
            m_framesViewer.SetButtonStateOnlineLongTermViewMode();
        }

        public virtual void StartMeasurement()
        {
            m_framesViewer.StartOnlineMeasurementLongTerm();
        }

        public virtual void StopMeasurement()
        {
            m_framesViewer.StopOnlineMeasurementLongTerm();
        }
        #endregion
    }
}
