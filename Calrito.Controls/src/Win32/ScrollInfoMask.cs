namespace Calrito.Controls.Win32
{
    /// <summary>
    /// SCROLLINFO.fMask flags (Windows values).
    /// </summary>
    public enum ScrollInfoMask
    {
        SIF_RANGE = 0x1,
        SIF_PAGE = 0x2,
        SIF_POS = 0x4,
        SIF_TRACKPOS = 0x10
    }
}
