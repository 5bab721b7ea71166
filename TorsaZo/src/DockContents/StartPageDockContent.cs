/*
 * Shows the start page as a document tab, passing the tools controller to its viewer, relabelling
 * the tab on Translate and forwarding loading progress.
 */
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Resources;

namespace TorsaZo.DockContents
{
    public partial class StartPageDockContent : DocumentDockContent, IMultiLanguage
    {
        public StartPageDockContent(ToolsController toolsController)
        {
            // Must run first, because it creates the StartPageViewerControl used below.
            InitializeComponent();

            StartPageViewerControl.SetToolController(toolsController);
            StartPageViewerControl.Initialize();
        }


        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
        }

        public void Translate()
        {
            Text = Translation.StartPageText;
            TabText = Translation.StartPageText;
        }

        public void UpdateLoading(int progressPercentage)
        {
            // The percentage is passed on unchanged, with no range check here.
            StartPageViewerControl.UpdateLoading(progressPercentage);
        }
    }
}
