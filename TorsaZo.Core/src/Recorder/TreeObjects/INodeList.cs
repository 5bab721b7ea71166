/*
 * Exposes a child list of T through a get-only property; callers can still change the List itself.
 */
using System.Collections.Generic;

namespace TorsaZo.Core.Recorder.TreeObjects
{
    public interface INodeList<T>
    {
        List<T> Nodes { get; }
    }
}
