using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// one measurement stored in the tester
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CBC600GetSAMeasMetaDataEntry
    {
        public UInt16 uiIndex;
        public E_SAMeasType Type;
        public CRTCTime StartTime;
        public CRTCTime EndTime;
    }
}
