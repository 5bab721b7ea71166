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
        /// <summary>
        /// size of the stored file; 0 when the measurement holds no data
        /// </summary>
        public UInt32 uiFileSize;
        /// <summary>
        /// ids of the device objects (network, segment, test location) the measurement was taken at
        /// </summary>
        public Int32 idNW;
        public Int32 idSEG;
        public Int32 idTL;
    }
}
