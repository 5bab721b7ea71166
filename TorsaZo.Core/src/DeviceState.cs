/*
 * Bit flags for a tool's state; ToolStateNotAvailableConnected ORs the not-available and connected
 * bits into 0x0006, so either bit tests true on it.
 */
using System;
using System.IO.Ports;

namespace TorsaZo.Core
{
    /// <summary>
    /// Device state 
    /// </summary>
    [FlagsAttribute]
    public enum DeviceState
    {
        ToolStateNone = 0x0000,
        ToolStateAvailable = 0x0001,
        ToolStateNotAvailable = 0x0002,
        ToolStateConnected = 0x0004,
        ToolStateNotAvailableConnected =
        ToolStateNotAvailable |
        ToolStateConnected
    }
}
