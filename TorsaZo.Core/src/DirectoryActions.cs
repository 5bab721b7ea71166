using System;

namespace TorsaZo.Core
{
    /// <summary>
    /// All equals Delete | AddSubDirectory.
    /// </summary>
    [Flags]
    public enum DirectoryActions
    {
        None = 0,
        Delete = 1,
        AddSubDirectory = 2,
        ExpandAll = 8,
        CollapseAll = 4,
        All = 3
    }
}
