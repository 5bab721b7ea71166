using System;

namespace Recording
{
    /// <summary>
    /// How a recording file is opened by the channel manager.
    /// </summary>
    public enum T_CHM_OPEN_MODE : int
    {
        SHARED = 0,
        EXCLUSIVE = 1
    }
}
