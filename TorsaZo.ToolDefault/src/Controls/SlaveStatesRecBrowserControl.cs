/*
 * Fills the inherited log browser from a recorder channel for one component address.
 */
using TorsaZo.Core.Recorder;

namespace TorsaZo.ToolDefault.Controls
{
   /// <summary>
   /// Class for an interface representing the diagnose log browser control used for recording.
   /// </summary>
   public partial class SlaveStatesRecBrowserControl : SlaveStatesBrowserControl
   {
      #region Private/Protected Members

      private IRecorderChannel m_recorderChannel;

      #endregion

      #region Public Interfaces

      public SlaveStatesRecBrowserControl()
      {
         InitializeComponent();
      }

      public void Initialize(IRecorderChannel recorderChannel)
      {
         m_recorderChannel = recorderChannel;
      }

      public void RefreshLogBrowser(string componentName, byte address)
      {
         SetTitle(componentName);
         // Before Initialize is called, only the title changes.
         if (m_recorderChannel != null)
         {
            // The channel must also implement IRecorderChannelDiagnose, or this cast throws
            // InvalidCastException.
            DiagnoseLogStatesData diagLogStates = ((IRecorderChannelDiagnose)m_recorderChannel).GetDiagnoseStateLogs(address);
            // A null result becomes an empty set, so the grid shows zero rows instead of keeping
            // the old ones.
            if (diagLogStates == null)
            {
               diagLogStates = new DiagnoseLogStatesData();
            }
            m_diagLogStatesData = diagLogStates;

            UpdateData();
         }
      }

      #endregion
   }
}
