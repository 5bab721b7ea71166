using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// flags of the quality and disturbance logger of one station
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct CQualityDisturbLogger
    {
        [MarshalAs(UnmanagedType.U1)]
        public bool bQuality;
        public CpbDiagTimeStamp QualityTimeStamp;
        [MarshalAs(UnmanagedType.U1)]
        public bool bDisturbancy;
        public CpbDiagTimeStamp DisturbancyTimeStamp;
    }
}
