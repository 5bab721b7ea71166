using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// acyclic (MSAC1) data of a slave
    /// </summary>
    [Serializable]
    public struct CDiagGetSlaveAcyclicIO
    {
        public CDiagSlaveC1Data Msacc1Data;
    }
}
