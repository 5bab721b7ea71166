namespace TorsaZo.Wrappers
{
    /// <summary>
    /// Bits of the first station status byte of a DP-V0 diagnosis.
    /// </summary>
    public enum DECODE_DIAGNOSE_STATION_1
    {
        STATION_NON_EXISTENT = 0x01,
        STATION_NOT_READY = 0x02,
        CFG_FAULT = 0x04,
        EXT_DIAG = 0x08,
        NOT_SUPPORTED = 0x10,
        INVALID_SLAVE_RESPONSE = 0x20,
        PRM_FAULT = 0x40,
        MASTER_LOCK = 0x80
    }
}
