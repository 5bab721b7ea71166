/*
 * Detaches the frame grid's two event handlers, disposes the component container only on explicit
 * disposal, then hands off to the base viewer's disposal.
 */
using System;

using TorsaZo.Core;
using TorsaZo.Core.Settings;
using TorsaZo.Core.UseMode;

namespace TorsaZo.ToolDefault.Viewers
{
    public partial class FrameViewerControl : RecorderViewer, IUseModeProvider, ISettings
    {
        protected override void Dispose(bool disposing)
        {
            // Removal works with a new delegate because delegates compare equal by target and
            // method.
            dgvFrames.CurrentRowChanged -= new EventHandler(dgvFrames_CurrentRowChanged);
            dgvFrames.SelectionChanged -= new EventHandler(dgvFrames_SelectionChanged);
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
