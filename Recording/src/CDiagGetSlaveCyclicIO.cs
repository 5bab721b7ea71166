using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// the last cyclic input and output data of a slave
    /// </summary>
    [Serializable]
    public struct CDiagGetSlaveCyclicIO
    {
        public CDiagGetSlaveIOData InputData;
        public CDiagGetSlaveIOData OutputData;
    }
}
