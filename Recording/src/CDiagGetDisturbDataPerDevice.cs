using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// disturbance data of one device with its time stamp
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct CDiagGetDisturbDataPerDevice
    {
        public UInt16 usDeviceId;
        public CDiagGetDisturbData disturbData;
        public CpbDiagTimeStamp timeStamp;
    }
}
