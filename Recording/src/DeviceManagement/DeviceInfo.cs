using System;
using System.Runtime.InteropServices;

namespace DeviceManagement
{
    /// <summary>
    /// Information one tester reports about itself.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceInfo
    {
        public UInt16 DeviceId;
        public UInt32 SerialDeviceNumber;
        public UInt32 HardwareVersion;
        public UInt16 HardwareRevision;
        public UInt32 BootblockVersion;
        public UInt32 FirmwareId;
        public UInt32 FirmwareVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] FirmwareVersionString;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] BootblockVersionString;
        /// <summary>firmware state against the program's base version (0 ok, 1 old, 2 new)</summary>
        public Int32 State;
        /// <summary>firmware update behaviour (-1 no check, 0 no, 1 manual, 2 auto)</summary>
        public Int32 FWUpdateBehaviour;
        public UInt32 MeasAvailCount;
        public UInt16 bMeasAvailCountReady;
        public UInt16 DeviceModeInfo;
    }
}
