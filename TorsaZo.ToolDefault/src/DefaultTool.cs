using TorsaZo.Core;
using TorsaZo.Wrappers.Recorder;
using TorsaZo.ToolDefault.Resources;

namespace TorsaZo.ToolDefault
{
   /// <summary>
   /// Class representing the default tool.
   /// </summary>
   public partial class DefaultTool : Tool
   {
      #region Public Interfaces

      /// <summary>
      /// Setups the tool class by initializing its members.
      /// </summary>
      public DefaultTool()
      {
         InitializeComponent();
      }

      public override void Initialize()
      {
         // The base setup runs first, and the shared recorder manager instance is taken
         // afterwards.
         base.Initialize();

         // Create recorder manager
         m_recorderManager = TorsaZo.Wrappers.Recorder.RecorderManager.Instance;
      }

      #endregion

      #region Private/Protected Methods

      /// <summary>
      /// Translated texts for this tool are looked up through this resource manager.
      /// </summary>
      protected override void InitializeResourceManager()
      {
         m_resourceManager = Translation.ResourceManager;
      }

      #endregion
   }
}
