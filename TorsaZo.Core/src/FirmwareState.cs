/*
 * Firmware state flags with Ok as zero, so HasFlag(Ok) is always true.
 */
using System;

namespace TorsaZo.Core
{
    [Flags]
    public enum FirmwareState
    {
        Ok = 0,
        Old = 1,
        New = 2
    }
}
