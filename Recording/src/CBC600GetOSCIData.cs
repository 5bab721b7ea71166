using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// result of an oscilloscope scan
    /// </summary>
    [Serializable]
    public struct CBC600GetOSCIData
    {
        public CpbDiagTimeStamp TimeStamp;
        public CBC600OSCIParam UsedParam;
        public CBC600OSCIDataWaves Data;
    }
}
