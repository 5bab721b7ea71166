using System;

namespace Recording
{
    /// <summary>
    /// Direction of a frame search from the last position (the values of SearchFrameMode, which is cast to it).
    /// </summary>
    public enum REC_SearchMode : ushort
    {
        SEARCH_PREVIOUS = 0,
        SEARCH_NEXT = 1
    }
}
