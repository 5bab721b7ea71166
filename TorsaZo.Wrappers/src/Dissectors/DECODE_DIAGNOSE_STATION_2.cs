namespace TorsaZo.Wrappers
{
    /// <summary>
    /// Bits of the second station status byte of a DP-V0 diagnosis.
    /// </summary>
    public enum DECODE_DIAGNOSE_STATION_2
    {
        PRM_REQ = 0x01,
        STAT_DIAG = 0x02,
        ALWAYS_ONE = 0x04,
        WD_ON = 0x08,
        FREEZE_MODE = 0x10,
        SYNC_MODE = 0x20,
        RESERVED = 0x40,
        DEACTIVATED = 0x80
    }
}
