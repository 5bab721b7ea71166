/*
 * Stores the application use mode in RecentData and applies it across a control tree.
 * ApplyCurrentUseMode calls the matching Apply method on a control that implements
 * IUseModeProvider. It then recurses into the children of forms and of controls without that
 * interface, so a provider that is not a form handles its own subtree.
 */
using System.Windows.Forms;

using TorsaZo.Configuration.Definitions;

namespace TorsaZo.Core.UseMode
{
	public class UseModeManager
	{
        public static void ChangeUseMode(Control control, TorsaZo.Configuration.Definitions.UseMode useMode)
        {
            RecentData.Instance.UseMode = useMode;
        }

        public static void ApplyCurrentUseMode(Control control)
        {
            IUseModeProvider useModeProvider = control as IUseModeProvider;
            
            if (useModeProvider != null)
            {
                // A use mode with no case here leaves the provider unchanged.
                switch (RecentData.Instance.UseMode)
                {
                    case TorsaZo.Configuration.Definitions.UseMode.Standard:
                        useModeProvider.ApplyStandardMode();
                        break;
                    case TorsaZo.Configuration.Definitions.UseMode.Expert:
                        useModeProvider.ApplyExpertMode();
                        break;
                    case TorsaZo.Configuration.Definitions.UseMode.TroubleShooting:
                        useModeProvider.ApplyTroubleShootingMode();
                        break;
                }
            }

            // If it is a Form or if we don't have an IUseModeProvider Control let us take the child.
            if ((control as Form) != null || (useModeProvider == null)) 
            {
                foreach (Control child in control.Controls)
                {
                    ApplyCurrentUseMode(child);
                }
            }

        }
    }
}
