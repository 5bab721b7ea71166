using System;
using System.Windows.Forms;
using Calrito.Controls.Win32;

namespace Calrito.Controls
{
    /// <summary>
    /// A TreeView painted through a back buffer, so that updating many nodes does not flicker.
    /// </summary>
    public class FlickerFreeTreeView : TreeView
    {
        private const int TVM_SETEXTENDEDSTYLE = 0x1100 + 44;
        private const int TVS_EX_DOUBLEBUFFER = 0x0004;

        public FlickerFreeTreeView()
        {
            DoubleBuffered = true;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The native tree view double-buffers only when asked through its extended style.
            User32.SendMessage(Handle, TVM_SETEXTENDEDSTYLE, (IntPtr)TVS_EX_DOUBLEBUFFER, (IntPtr)TVS_EX_DOUBLEBUFFER);
        }
    }
}
