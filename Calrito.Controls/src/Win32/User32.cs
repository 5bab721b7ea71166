using System;
using System.Runtime.InteropServices;

namespace Calrito.Controls.Win32
{
    /// <summary>
    /// The user32.dll functions the controls call, and the Windows version checks that decide
    /// which of them are used. Values are those Windows defines.
    /// </summary>
    public static class User32
    {
        /// <summary>
        /// The scroll bar a scroll function works on.
        /// </summary>
        public enum ScrollBarTypes
        {
            SB_HORZ = 0,
            SB_VERT = 1
        }

        /// <summary>
        /// True on Windows Vista (NT 6.0) and later; false on any other system.
        /// </summary>
        public static bool IsWinVista
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6; }
        }

        /// <summary>
        /// True on Windows XP (NT 5.1 and 5.2) only.
        /// </summary>
        public static bool IsWinXP
        {
            get
            {
                Version version = Environment.OSVersion.Version;
                return Environment.OSVersion.Platform == PlatformID.Win32NT && version.Major == 5 && version.Minor >= 1;
            }
        }

        /// <summary>
        /// The signed wheel distance held in the high word of a WM_MOUSEWHEEL wParam; positive
        /// when the wheel turns away from the user.
        /// </summary>
        public static int GetWheelDeltaWParam(int wParam)
        {
            return (short)((wParam >> 16) & 0xFFFF);
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(HandleRef hWnd, int msg, int wParam, ref RECT lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(HandleRef hWnd, int msg, int wParam, [In, Out] TV_HITTESTINFO lParam);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetScrollInfo(HandleRef hWnd, int fnBar, [In, Out] SCROLLINFO lpsi);
    }
}
