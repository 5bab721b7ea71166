using System;

namespace Recording
{
    /// <summary>
    /// Overall network status of the main diagnosis view.
    /// </summary>
    public enum Rec_NetworkStatus : int
    {
        OK = 0,
        NO_CRITICAL_ERR,
        CRITICAL_ERR
    }
}
