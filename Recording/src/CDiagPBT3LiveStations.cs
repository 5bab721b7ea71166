using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// holds the addresses of the live stations of a measurement point
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct CDiagPBT3LiveStations
    {
        /// <summary>
        /// number of valid entries in Addresses
        /// </summary>
        public UInt16 NumberOfStations;
        /// <summary>
        /// station addresses
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 127)]
        public byte[] Addresses;
    }
}
