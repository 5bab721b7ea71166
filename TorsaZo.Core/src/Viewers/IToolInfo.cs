/*
 * Exposes a single Tool through a get-only property.
 */
namespace TorsaZo.Core.Viewers
{
    public interface IToolInfo
    {
        Tool Tool { get; }
    }
}
