/*
 * User data pattern of a trigger, sequential with 4-byte packing; every array is copied inline at
 * its SizeConst length instead of being passed as a pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// user data pattern of a trigger
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct TriggerData
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ActPosition;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Length;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Type;
        public UInt32 NumberLines;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65536)]
        public ushort[,] Data;
    }
}
