/*
 * Update behaviour flags; NoCheck is -1, which has every bit set.
 */
using System;

namespace TorsaZo.Core
{
    [Flags]
    public enum FirmwareUpdateBehaviour
    {
        NoCheck = -1,
        No = 0,
        Manual = 1,
        Auto = 2
    }
}
