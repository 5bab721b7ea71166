/*
 * Describes one frame for reports. Every member except the UInt32 FrameNumber is already a string,
 * so this contract leaves no formatting to do.
 */
using System;

namespace TorsaZo.Core.Reports
{
    public interface IPrintFrame
    {
        UInt32 FrameNumber { get; }
        string TimeStamp { get; }
        string Address { get; }
        string Protocol { get; }
        string Primitive { get; }
        string Service { get; }
        string Data { get; }
    }
}
