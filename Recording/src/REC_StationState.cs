using System;

namespace Recording
{
    /// <summary>
    /// State of a station found by a station scan.
    /// </summary>
    public enum REC_StationState : int
    {
        Unchanged = 0x00,
        Changed = 0x01,
        New = 0x02,
        Missing = 0x04,
        Recurrent = 0x08
    }
}
