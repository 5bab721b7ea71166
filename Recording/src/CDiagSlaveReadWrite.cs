using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// a read or write of the acyclic (MSAC1) connection
    /// </summary>
    [Serializable]
    public struct CDiagSlaveReadWrite
    {
        public byte Function;
        public byte SlotNumber;
        public byte Index;
        public byte Length;
        public byte[] Data;
    }
}
