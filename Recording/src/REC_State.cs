using System;

namespace Recording
{
    /// <summary>
    /// State of a recorder channel.
    /// </summary>
    public enum REC_State : int
    {
        NOT_INITIALIZED = 0,
        INITIALIZED = 1,
        OPEN = 2,
        RUNNING = 3
    }
}
