/*
 * Bit flags for file actions; All is 3, which covers Delete and OpenByViewers.
 */
using System;

namespace TorsaZo.Core
{
    [Flags]
    public enum FileActions
    {
        None = 0,
        Delete = 1,
        OpenByViewers = 2,
        OpenByEditFilter = 4,
        OpenByEditTrigger = 8,
        OpenByEditSearch = 16,
        All = 3
    }
}
