using System;

namespace Recording
{
    /// <summary>
    /// Baud rate of a requested channel (REC_REQ_Chan_Info_t).
    /// </summary>
    public enum enumBaudRate : byte
    {
        BAUD_9600 = 0,
        BAUD_19200 = 1,
        BAUD_93750 = 2,
        BAUD_187500 = 3,
        BAUD_500K = 4,
        BAUD_750K = 5,
        BAUD_1500K = 6,
        BAUD_3M = 7,
        BAUD_6M = 8,
        BAUD_12M = 9
    }
}
