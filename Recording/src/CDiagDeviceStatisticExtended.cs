using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// holds the statistics of one station of the segment, read out of memory
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct CDiagDeviceStatisticExtended
    {
        public byte Address;
        public REC_ComponentType ComponentType;
        public REC_DeviceColours Color;
        public UInt32 Diag2Counter;
        public UInt32 PrmCounter;
        public UInt32 RetryCounter;
        public UInt32 SummaryCounter;
    }
}
