namespace Calrito.Controls.Win32
{
    /// <summary>
    /// Tree view control messages (Windows values).
    /// </summary>
    public static class TreeViewMessages
    {
        public const int TVM_GETITEMRECT = 0x1100 + 4;
        public const int TVM_HITTEST = 0x1100 + 17;
    }
}
