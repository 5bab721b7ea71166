using System;
using System.Runtime.InteropServices;

namespace Calrito.Controls.Win32
{
    /// <summary>
    /// The NM_CUSTOMDRAW notification data of any common control.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NMCUSTOMDRAW
    {
        public NMHDR hdr;
        public int dwDrawStage;
        public IntPtr hdc;
        public RECT rc;
        public IntPtr dwItemSpec;
        public int uItemState;
        public IntPtr lItemlParam;
    }

    /// <summary>
    /// The NM_CUSTOMDRAW notification data of a tree view.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NMTVCUSTOMDRAW
    {
        public NMCUSTOMDRAW nmcd;
        public int clrText;
        public int clrTextBk;
        public int iLevel;
    }
}
