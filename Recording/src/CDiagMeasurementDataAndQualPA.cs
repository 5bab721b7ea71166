using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// holds the measured signal data of every device of a measurement point (PA)
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Serializable]
    public struct CDiagMeasurementDataAndQualPA
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 127)]
        public CDiagGetQualityDataPerDevicePA[] QualityData;
    }
}
