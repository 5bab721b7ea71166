using System.Resources;

namespace Calrito.Controls.PropertyPage
{
    /// <summary>
    /// Translates the keys of <see cref="LocalizableProperty"/> items through the resource
    /// manager the application sets once.
    /// </summary>
    public class LocalizablePropertyDescriptor
    {
        public static ResourceManager TranslationResourceManager { get; set; }

        /// <summary>
        /// The text of the key, or null when there is no resource manager or no such key.
        /// </summary>
        internal static string Translate(string key)
        {
            if (TranslationResourceManager == null || string.IsNullOrEmpty(key))
                return null;
            return TranslationResourceManager.GetString(key);
        }
    }
}
