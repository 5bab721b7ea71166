using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// disturbance (noise) data of a device
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct CDiagGetDisturbData
    {
        public UInt32 usSignalNoise;
        public UInt32 usMinSignalNoise;
        public CpbDiagTimeStamp MinNoiseTimeStamp;
        public UInt32 usMaxSignalNoise;
        public CpbDiagTimeStamp MaxNoiseTimeStamp;
        public UInt32 usLevel;
        public UInt16 usEdgeRising;
        public UInt16 usEdgeFalling;
        public short[] OsziData;
    }
}
