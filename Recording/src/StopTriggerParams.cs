/*
 * Stop trigger settings: the start trigger layout without bRetriggered, packed to four bytes, with
 * triggers copied inline.
 */
using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// parameters of the stop trigger
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct StopTriggerParams
    {
        public UInt32 preTriggerNo;
        public UInt32 postTriggerNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 181)]
        public byte[] triggers;
        public TriggerData tTriggerData;
    }
}
