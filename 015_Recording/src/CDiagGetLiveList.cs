using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// live list: the state of every master, indexed by address, with its slaves
    /// </summary>
    [Serializable]
    public struct CDiagGetLiveList
    {
        /// <summary>
        /// addresses of the masters, in ascending order
        /// </summary>
        public Byte[] MasterAddresses;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 127)]
        public CDiagMasterState[] MasterState;

        public IEnumerable<byte> GetMasterAddresses()
        {
            return MasterAddresses ?? new byte[0];
        }
    }
}
