/*
 * Start trigger settings, sequential with 4-byte packing; bRetriggered travels as one byte and
 * triggers is copied inline at its SizeConst length.
 */
using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// parameters of the start trigger
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct StartTriggerParams
    {
        [MarshalAs(UnmanagedType.U1)]
        public bool bRetriggered;
        public UInt32 preTriggerNo;
        public UInt32 postTriggerNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 181)]
        public byte[] triggers;
        public TriggerData tTriggerData;
    }
}
