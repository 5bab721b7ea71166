/*
 * Deep-copies a T_SETTING_DATA: the struct assignment copies the value fields, then each array
 * field is cloned so copy and source share no array, and a null array stays null.
 */
namespace TorsaZo.Configuration.Definitions
{
    /// <summary>
    /// Copies a compiled trigger or search table.
    /// </summary>
    internal static class SettingData
    {
        public static T_SETTING_DATA Copy(T_SETTING_DATA source)
        {
            T_SETTING_DATA copy = source;
            copy.ActPosition = source.ActPosition == null ? null : (byte[])source.ActPosition.Clone();
            copy.Data = source.Data == null ? null : (ushort[,])source.Data.Clone();
            copy.Length = source.Length == null ? null : (byte[])source.Length.Clone();
            copy.Type = source.Type == null ? null : (byte[])source.Type.Clone();
            return copy;
        }
    }
}
