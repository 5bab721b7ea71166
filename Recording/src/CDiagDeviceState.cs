using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// holds one logged state change of a station
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1), Serializable]
    public struct CDiagDeviceState
    {
        public DateTime StartTime;
        public UInt32 Seconds;
        public UInt32 Nanoseconds;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string sDeviceName;
        public byte MasterAddress;
        public byte SlaveAddress;
        public UInt16 State;
    }
}
