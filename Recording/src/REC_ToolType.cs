using System;

namespace Recording
{
    /// <summary>
    /// Tool types of the recorder; the values are those of RecorderToolType, which it is cast to.
    /// </summary>
    [Flags]
    public enum REC_ToolType
    {
        NO_TOOL = 0x00,
        Tool_BC_PCI = 0x01,
        Tool_BC_400_PB = 0x02,
        Tool_BC_450_PB_DP = 0x04,
        Tool_BC_450_PB_PA = 0x08,
        Tool_BC_600_PB = 0x100,
        Tool_BC_700_PB_DP = 0x200,
        Tool_BC_700_PB_PA = 0x400,
        Tool_PBT3 = 0x1000,
        Tool_BC_502_PB = 0x10000,
        Tool_INSPEKTOR_PB = 0x20000,
        Tool_FILE_TYPE = 0x40000
    }
}
