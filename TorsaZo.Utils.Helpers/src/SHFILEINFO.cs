using System;
using System.Runtime.InteropServices;

namespace TorsaZo.Utils.Helpers
{
    /// <summary>
    /// The shell's file information record that IconHelper.SHGetFileInfo fills (ANSI, like its import).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SHFILEINFO
    {
        public IntPtr hIcon;
        public int iIcon;
        public uint dwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }
}
