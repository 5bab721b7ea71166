/*
 * Names the four states a bar can be shown in.
 */
namespace TorsaZo.ToolBC600.Viewers.Network
{
    public enum BarStatus
    {
        Normal,
        Warning,
        Error,
        Selected
    }
}
