// Stand-in for the Windows shell's file-type icons (shell32.dll SHGetFileInfo, user32.dll
// DestroyIcon), which Mono does not have. Compiled into TorsaZo.Utils.Helpers by its csproj;
// IconHelper calls it. Every file type gets the system's generic icon; that icon is shared, so
// DestroyIcon leaves it alone.
using System;
using System.Drawing;

namespace TorsaZo.Utils.Helpers
{
    internal static class ShellIcons
    {
        private const uint SHGFI_ICON = 0x100;

        public static IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags)
        {
            if ((uFlags & SHGFI_ICON) != 0)
            {
                psfi.hIcon = SystemIcons.WinLogo.Handle;
            }
            psfi.szDisplayName = System.IO.Path.GetFileName(pszPath);
            return new IntPtr(1);
        }

        public static int DestroyIcon(IntPtr hIcon)
        {
            return 1;
        }
    }
}
