namespace Calrito.Controls.Win32
{
    /// <summary>
    /// Virtual-key codes (Windows values) as read from key messages and passed to GetKeyState.
    /// </summary>
    public enum VirtualKeys
    {
        Return = 0x0D,
        VK_CONTROL = 0x11,
        Left = 0x25,
        Up = 0x26,
        Right = 0x27
    }
}
