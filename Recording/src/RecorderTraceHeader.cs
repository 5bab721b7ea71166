using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// header of a recorded trace: when and with what it was recorded, and the filter and triggers set
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct RecorderTraceHeader
    {
        public DateTime dateTime;
        public UInt32 uiBufferSize;
        public UInt32 uiBaudRate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string sHwType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string sHwIdOfProbe;
        public FltTrgFlags flags;
        public FilterParams filter;
        public StartTriggerParams strtTrigger;
        public StopTriggerParams stopTrigger;
    }
}
