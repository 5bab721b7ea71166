// Stand-in for the user32.dll functions ExecuteActionTreeView declares (GetKeyState, GetScrollPos,
// SetScrollPos), which Mono does not have. Compiled into Calrito.Controls by its csproj: the key
// state comes from Control.ModifierKeys, the scroll position from the tree's own scroll bar.
using System;
using System.Reflection;
using System.Windows.Forms;
using Calrito.Controls.Win32;

namespace Calrito.Controls
{
    internal static class TreeViewNativeInput
    {
        /// <summary>The high bit is set while the key is held down (the Control key is the one asked for).</summary>
        public static short GetKeyState(VirtualKeys nVirtKey)
        {
            bool down = nVirtKey == VirtualKeys.VK_CONTROL && (Control.ModifierKeys & Keys.Control) == Keys.Control;
            return down ? unchecked((short)0x8000) : (short)0;
        }

        public static int GetScrollPos(IntPtr hWnd, Orientation nBar)
        {
            ScrollBar bar = GetBar(hWnd, nBar);
            return bar != null ? bar.Value : 0;
        }

        public static int SetScrollPos(IntPtr hWnd, Orientation nBar, int nPos, bool bRedraw)
        {
            ScrollBar bar = GetBar(hWnd, nBar);
            if (bar == null)
                return 0;
            int previous = bar.Value;
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, nPos));
            return previous;
        }

        private static ScrollBar GetBar(IntPtr hWnd, Orientation nBar)
        {
            FieldInfo field = typeof(TreeView).GetField(nBar == Orientation.Vertical ? "vbar" : "hbar",
                                                        BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? null : field.GetValue(Control.FromHandle(hWnd)) as ScrollBar;
        }
    }
}
