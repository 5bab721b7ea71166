using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// critical thresholds of PA signal measurements
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct CCriticalThresholdsPA
    {
        public UInt16 CritDCVoltageThreshold;
        public UInt16 CritDCUnbalanceThreshold;
        public UInt16 LowerACThreshold;
        public UInt16 UpperACThreshold;
        public UInt16 CritJitterThreshold;
    }
}
