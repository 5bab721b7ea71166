namespace Calrito.Controls.Win32
{
    /// <summary>
    /// Common control notification codes carried in NMHDR.code (Windows values).
    /// </summary>
    public static class TreeViewNotificationTypes
    {
        public const int NM_DBLCLK = -3;
        public const int NM_RCLICK = -5;
        public const int NM_CUSTOMDRAW = -12;
    }
}
