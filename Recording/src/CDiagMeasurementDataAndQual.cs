using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// holds the measured quality of every device of a measurement point (DP)
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Serializable]
    public struct CDiagMeasurementDataAndQual
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 127)]
        public CDiagGetQualityDataPerDevice[] QualityData;
    }
}
