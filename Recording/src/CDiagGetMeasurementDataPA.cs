using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// holds the raw measured signal data of every device of a measurement point (PA)
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Serializable]
    public struct CDiagGetMeasurementDataPA
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 127)]
        public CDiagGetQualityDataPerDevicePA[] QualityData;
    }
}
