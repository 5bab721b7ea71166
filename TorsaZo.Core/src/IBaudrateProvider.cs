/*
 * Supplies a baud rate as an int index, set together with an enabled flag through Initialize.
 */
namespace TorsaZo.Core
{
    public interface IBaudrateProvider
    {
        int BaudrateIntIndex { get; }
        void Initialize(int baudrateIntIndex, bool isEnabled);
    }
}
