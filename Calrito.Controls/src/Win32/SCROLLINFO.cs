using System.Runtime.InteropServices;

namespace Calrito.Controls.Win32
{
    /// <summary>
    /// Scroll bar parameters. A class with sequential layout, so that GetScrollInfo fills in the
    /// instance it is handed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class SCROLLINFO
    {
        public int cbSize;
        public int fMask;
        public int nMin;
        public int nMax;
        public int nPage;
        public int nPos;
        public int nTrackPos;
    }
}
