using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// an alarm acknowledge of the acyclic (MSAC1) connection
    /// </summary>
    [Serializable]
    public struct CDiagSlaveAlarmAck
    {
        public byte Function;
        public byte SlotNumber;
        public byte Type;
        public byte Specifier;
    }
}
