/*
 * Enumerations that choose how quality and disturbance values are drawn, and which tool type
 * applies.
 */
namespace TorsaZo.ToolBC600.Viewers.Network
{
    public enum QualityDisplayType
    {
        Squares,
        Bars
    }

    public enum DisturbanceDisplayType
    {
        Squares,
        Rhombs
    }

    public enum ToolType
    {
        None,
        PBT3,
        BC600,
        BC4x0
    }
}
