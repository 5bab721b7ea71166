namespace Calrito.Controls.Win32
{
    /// <summary>
    /// Custom draw stages of NMCUSTOMDRAW.dwDrawStage (Windows values).
    /// </summary>
    public enum CDDS_FLAGS
    {
        CDDS_PREPAINT = 0x00000001,
        CDDS_POSTPAINT = 0x00000002,
        CDDS_ITEMPREPAINT = 0x00010001,
        CDDS_ITEMPOSTPAINT = 0x00010002
    }
}
