using System;
using System.Runtime.InteropServices;

namespace Calrito.Controls.Win32
{
    /// <summary>
    /// Header of every WM_NOTIFY message.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NMHDR
    {
        public IntPtr hwndFrom;
        public IntPtr idFrom;
        public int code;
    }
}
