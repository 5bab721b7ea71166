using System;

namespace TorsaZo.Core
{
    /// <summary>
    /// ExpandAll and All both equal Delete | AddSubDirectory, so flag tests cannot tell these three
    /// apart.
    /// </summary>
    [Flags]
    public enum DirectoryActions
    {
        None = 0,
        Delete = 1,
        AddSubDirectory = 2,
        ExpandAll = 3,
        CollapseAll = 4,
        All = 3
    }
}
