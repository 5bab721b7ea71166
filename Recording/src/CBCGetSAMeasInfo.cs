using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// how many measurements of each kind the tester can store
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CBCGetSAMeasInfo
    {
        public UInt16 uiTrendCapacity;
        public UInt16 uiQMCapacity;
        public UInt16 uiCableCapacity;
    }
}
