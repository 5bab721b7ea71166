using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// holds the state of one master at the time of a scan
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2), Serializable]
    public struct CDiagActualMasterState
    {
        public byte Address;
        public REC_DeviceColours Color;
        public UInt16 OperationMode;
    }
}
