/*
 * Names the three kinds of settings, with fixed values 0 to 2: filter, trigger and search.
 */
namespace TorsaZo.Core.Settings
{
    public enum SettingsType
    { 
        Filter = 0, 
        Trigger = 1, 
        Search = 2
    }
}
