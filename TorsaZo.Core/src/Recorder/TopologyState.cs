using System;

namespace TorsaZo.Core.Recorder
{
    /// <summary>
    /// Bits of a station's topology status word, as PBT3TopoInfo keeps it per bus address.
    /// </summary>
    [Flags]
    public enum TopologyState : ushort
    {
        None = 0x0000,
        /// <summary>the station takes part in the topology computation (visible)</summary>
        Computed = 0x0001,
        /// <summary>the distance was measured at the installation</summary>
        Installed = 0x0002,
        /// <summary>the distance was entered by hand</summary>
        Manual = 0x0004,
        /// <summary>the measured distance is uncertain (station removed meanwhile)</summary>
        Removed = 0x0008
    }
}
