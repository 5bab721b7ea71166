using System;
using System.Runtime.InteropServices;

namespace Calrito.Controls.Win32
{
    /// <summary>
    /// TVM_HITTEST parameters: the point in, the flags and item out. A class with sequential
    /// layout, so that the message fills in the instance it is handed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class TV_HITTESTINFO
    {
        public int pt_x;
        public int pt_y;
        public int flags;
        public IntPtr hItem;
    }
}
