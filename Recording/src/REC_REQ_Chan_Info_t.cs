/*
 * Requested channel description laid out field by field with Pack = 1, so no padding is placed
 * between the byte fields and the enum and integer fields after them.
 */
using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// Channel information of a requested channel (RecordingManager).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct REC_REQ_Chan_Info_t
    {
        public REC_ChannelType Type;
        public enumBaudRate BAUD;
        public byte BusADDR;
        public byte Reserved_1;
        public byte Reserved_2;
        public REC_ComponentType ComponentType;
        public UInt16 OperationModes;
        public UInt32 Timer;
    }
}
