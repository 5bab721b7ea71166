using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// extended parameter data of a slave
    /// </summary>
    [Serializable]
    public struct CDiagExtPrmData
    {
        public UInt16 ExtPrmDataLength;
        public Byte[] ExtPrmData;
    }
}
