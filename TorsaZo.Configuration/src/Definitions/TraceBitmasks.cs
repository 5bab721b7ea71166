/*
 * Builds, once per class at type initialization, a name-to-value dictionary for each of three
 * enums, so trace settings given by name can be turned into ushort masks. Masks.Of walks
 * Enum.GetNames and converts each member's value with Convert.ToUInt16.
 */
namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Mask of each TraceClass name.
    /// </summary>
    public static class TraceClassBitmasks
    {
        /// <remarks/>
        public static readonly Dictionary<string, ushort> traceTraceClassBitmasks = Masks.Of(typeof(TraceClass));
    }

    /// <summary>
    /// Mask of each TraceClassCombinations name.
    /// </summary>
    public static class TraceClassCombinationBitmasks
    {
        /// <remarks/>
        public static readonly Dictionary<string, ushort> traceTraceClassCombinationBitmasks = Masks.Of(typeof(TraceClassCombinations));
    }

    /// <summary>
    /// Mask of each ExceptionTraceLevel name.
    /// </summary>
    public static class TraceLevelBitmasks
    {
        /// <remarks/>
        public static readonly Dictionary<string, ushort> traceTraceLevelBitmasks = Masks.Of(typeof(ExceptionTraceLevel));
    }

    internal static class Masks
    {
        public static Dictionary<string, ushort> Of(Type enumType)
        {
            Dictionary<string, ushort> masks = new Dictionary<string, ushort>();
            foreach (string name in Enum.GetNames(enumType))
            {
                // Names from Enum.GetNames are distinct, so Add never meets a duplicate; a value
                // outside the ushort range throws OverflowException during type initialization.
                masks.Add(name, Convert.ToUInt16(Enum.Parse(enumType, name)));
            }
            return masks;
        }
    }
}
