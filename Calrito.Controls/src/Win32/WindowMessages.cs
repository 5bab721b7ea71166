namespace Calrito.Controls.Win32
{
    /// <summary>
    /// Window message numbers (Windows values). Constants, so that they can be used as case labels
    /// of a switch on Message.Msg.
    /// </summary>
    public static class WindowMessages
    {
        public const int WM_NOTIFY = 0x004E;
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_VSCROLL = 0x0115;
        public const int WM_MOUSEWHEEL = 0x020A;
        public const int WM_PRINTCLIENT = 0x0318;
        /// <summary>Added to a message that a parent reflects back to the control that sent it.</summary>
        public const int WM_REFLECT = 0x2000;
    }
}
