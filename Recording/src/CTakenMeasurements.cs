using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// flags of the measurements taken at a measurement point, one entry per station address
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct CTakenMeasurements
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public CQualityDisturbLogger[] QualDisturbLogger;
    }
}
