using System;

namespace Recording
{
    /// <summary>
    /// Channel of a device to open: the channel type of the device definition (DP, PA).
    /// </summary>
    public enum PbDiagOpenMode : ushort
    {
        OPEN_MODE_DP = 0,
        OPEN_MODE_PA = 1
    }
}
