using System;
using System.Runtime.InteropServices;

namespace DeviceManagement
{
    /// <summary>
    /// Licence key of a tester: feature word and the key bytes (version, features, expiry date, serial number).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CLicenseKey
    {
        public UInt16 bFeature;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] Key;
    }
}
