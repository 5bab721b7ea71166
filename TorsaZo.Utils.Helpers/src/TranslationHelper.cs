/*
 * Looks up a localized string for the current UI culture: a null key gives "", a null manager
 * gives the key, and a missing or empty entry also gives the key back.
 */
using System;
using System.Text;
using System.Resources;
using System.Threading;

namespace TorsaZo.Utils.Helpers
{
    public static class TranslationHelper
    {
        public static String GetResourceString(ResourceManager resourceManager, string key)
        {
            if (key == null)
            {
                return "";
            }

            if (resourceManager == null)
            {
                return key;
            }

            string text = resourceManager.GetString(key, Thread.CurrentThread.CurrentUICulture);
            return string.IsNullOrEmpty(text) ? key : text;
        }
    }
}
