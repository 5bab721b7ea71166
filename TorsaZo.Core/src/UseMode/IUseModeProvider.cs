/*
 * Switches between standard, expert and troubleshooting modes through one parameterless method per
 * mode.
 */
namespace TorsaZo.Core.UseMode
{
    public interface IUseModeProvider
    {
        void ApplyStandardMode();

        void ApplyExpertMode();

        void ApplyTroubleShootingMode();
    }
}
