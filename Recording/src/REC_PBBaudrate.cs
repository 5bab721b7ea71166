using System;

namespace Recording
{
    /// <summary>
    /// PROFIBUS baud rate index, the same numbering as the configuration's BaudrateIndex.
    /// </summary>
    public enum REC_PBBaudrate : byte
    {
        KBAUD_9_6 = 0,
        KBAUD_19_2 = 1,
        KBAUD_93_75 = 2,
        KBAUD_187_5 = 3,
        KBAUD_500 = 4,
        KBAUD_750 = 5,
        MBAUD_1_5 = 6,
        MBAUD_3 = 7,
        MBAUD_6 = 8,
        MBAUD_12 = 9,
        KBAUD_57_6 = 10,
        KBAUD_45_45 = 11,
        KBAUD_375 = 12,
        KBAUD_62_5 = 13,
        KBAUD_31_25 = 14,
        AUTO_BAUD = 15,
        INDEX_UNDEFINED = 0xFF
    }
}
