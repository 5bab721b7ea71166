using System;

namespace Recording
{
    /// <summary>
    /// Direction of a frame search from the last position.
    /// </summary>
    public enum REC_SearchMode : ushort
    {
        SEARCH_NEXT = 0,
        SEARCH_PREVIOUS = 1,
        SEARCH_FIRST = 2,
        SEARCH_LAST = 3
    }
}
