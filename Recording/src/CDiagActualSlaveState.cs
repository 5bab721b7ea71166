using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// holds the state of one slave at the time of a scan
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2), Serializable]
    public struct CDiagActualSlaveState
    {
        public byte Address;
        public byte MasterAddress;
        public REC_DeviceColours Color;
        public UInt16 SlaveState;
    }
}
