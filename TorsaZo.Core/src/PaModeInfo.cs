using System;

namespace TorsaZo.Core
{
    /// <summary>
    /// Values of DeviceDescriptor.DeviceModeInfo for a PA tester: connected to the bus as a
    /// tester, or switched to its ASIC (spectrum analyzer) mode.
    /// </summary>
    public static class PaModeInfo
    {
        public const UInt16 ConnectionMode = 0x0001;
        public const UInt16 ASICMode = 0x0002;
    }
}
