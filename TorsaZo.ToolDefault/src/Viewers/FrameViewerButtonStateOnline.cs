/*
 * Maps each viewer button-state request onto the online variant of the matching FrameViewerControl
 * call, so the viewer's buttons and measurement start and stop follow online mode. Every method is
 * virtual so subclasses can replace it.
 */
using TorsaZo.Core;

namespace TorsaZo.ToolDefault.Viewers
{
   public class FrameViewerButtonStateOnline:IViewerButtonState  
    {
       /// <summary>
       /// Set once in the constructor; every call is forwarded to this control, so a null value
       /// throws on first use.
       /// </summary>
       protected FrameViewerControl m_framesViewer;

       #region Constructors
       public FrameViewerButtonStateOnline(FrameViewerControl framesViewer)
        {
            m_framesViewer = framesViewer;
        }
        #endregion

        public virtual void SetInitialState()
        {
            m_framesViewer.SetButtonStateOnline();
        }

        public virtual void SetReadingDataState()
        {
            m_framesViewer.SetButtonStateOnlineReadMode();
        }

        public virtual void SetViewDataState()
        {
            m_framesViewer.SetButtonStateOnlineViewMode();
        }

        public virtual void StartMeasurement()
        {
            m_framesViewer.StartOnlineMeasurement();
        }

        public virtual void StopMeasurement()
        {
            m_framesViewer.StopOnlineMeasurement();
        }
    }
}
