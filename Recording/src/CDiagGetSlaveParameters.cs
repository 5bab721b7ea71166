using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// the last parameter telegram a slave received
    /// </summary>
    [Serializable]
    public struct CDiagGetSlaveParameters
    {
        public UInt16 LastPrmDataLength;
        public CPbDPPrmData LastPrmData;
        public CDiagExtPrmData ExtPrmData;
    }
}
