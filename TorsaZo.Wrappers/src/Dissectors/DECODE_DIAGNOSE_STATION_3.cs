namespace TorsaZo.Wrappers
{
    /// <summary>
    /// Bits of the third station status byte of a DP-V0 diagnosis (bits 0 to 6 are reserved).
    /// </summary>
    public enum DECODE_DIAGNOSE_STATION_3
    {
        EXT_DIAG_OVERFLOW = 0x80
    }
}
