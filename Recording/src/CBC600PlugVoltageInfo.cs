using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// mode and state of the plug voltage of a BC-600
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CBC600PlugVoltageInfo
    {
        public EPlugVoltageMode m_eMode;
        public EPlugVoltageState m_eState;
    }
}
