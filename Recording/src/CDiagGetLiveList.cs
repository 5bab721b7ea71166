using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// live list: the addresses of the masters and the state of every master, indexed by address
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1), Serializable]
    public struct CDiagGetLiveList
    {
        /// <summary>
        /// one bit per master address: bit (address % 8) of byte (address / 8)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] MasterAddresses;

        /// <summary>
        /// state of each master, indexed by its address
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 127)]
        public CDiagMasterState[] MasterState;

        /// <summary>
        /// the addresses of the masters, ascending
        /// </summary>
        public List<byte> GetMasterAddresses()
        {
            return AddressesOf(MasterAddresses);
        }

        /// <summary>
        /// The addresses whose bits are set in a 16-byte address field, ascending.
        /// </summary>
        internal static List<byte> AddressesOf(byte[] bits)
        {
            List<byte> addresses = new List<byte>();
            for (int i = 0; bits != null && i < bits.Length * 8 && i < 127; i++)
            {
                if ((bits[i / 8] & (1 << (i % 8))) != 0)
                {
                    addresses.Add((byte)i);
                }
            }
            return addresses;
        }
    }
}
