using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// start parameters of an oscilloscope scan at a measurement point
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CBC600StartOSCIParam
    {
        public UInt16 MesId;
        public CBC600OSCIParam Param;
    }
}
