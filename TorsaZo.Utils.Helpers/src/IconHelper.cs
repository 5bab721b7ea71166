/*
 * Fetches a file-type icon through SHGetFileInfo-style calls routed to ShellIcons and wraps the
 * returned handle in a System.Drawing.Icon; ReleaseIcon frees that handle through DestroyIcon.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace TorsaZo.Utils.Helpers
{
    public class IconHelper
    {
        // shell32.dll and User32.dll are missing under Mono: the stand-in in stubs/ShellIcons does their work.
        public static IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags)
            => ShellIcons.SHGetFileInfo(pszPath, dwFileAttributes, ref psfi, cbSizeFileInfo, uFlags);

        public static int DestroyIcon(IntPtr hIcon) => ShellIcons.DestroyIcon(hIcon);

        private const uint FILE_ATTRIBUTE_NORMAL = 0x80;
        private const uint SHGFI_USEFILEATTRIBUTES = 0x10;
        private const uint SHGFI_ICON = 0x100;
        private const uint SHGFI_LARGEICON = 0x0;
        private const uint SHGFI_SMALLICON = 0x1;
        private const uint SHGFI_SYSICONINDEX = 0x4000;

        public static Icon GetIcon(string path, IconSize iconSize)
        {
            SHFILEINFO shinfo = new SHFILEINFO();

            uint size = iconSize == IconSize.Large ? SHGFI_LARGEICON : SHGFI_SMALLICON;
            // The flags come to 0x110 for Large and 0x111 for Small; in the Win32 flag set,
            // SHGFI_USEFILEATTRIBUTES means the lookup goes by the path and FILE_ATTRIBUTE_NORMAL.
            uint flags = SHGFI_USEFILEATTRIBUTES | size | SHGFI_ICON;

            IntPtr ptr = SHGetFileInfo(path, FILE_ATTRIBUTE_NORMAL, ref shinfo, (uint)Marshal.SizeOf(typeof(SHFILEINFO)), flags);

            // Icon.FromHandle does not take ownership of the handle, so each icon returned here is
            // freed only by passing it to ReleaseIcon.
            return System.Drawing.Icon.FromHandle(shinfo.hIcon);           
        }
        
        public static void ReleaseIcon(Icon icon)
        {
            DestroyIcon(icon.Handle);            
        }
    }

    public enum IconSize
    {
        Large,
        Small
    }
}
