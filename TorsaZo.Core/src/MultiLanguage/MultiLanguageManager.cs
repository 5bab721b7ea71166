/*
 * Sets the thread's language and culture from the saved language name, lists the languages the
 * application can offer, and gives each language a display name. Culture lookups all go through
 * one name-matching helper that turns a neutral culture into a specific one. Forms are translated
 * by a recursive walk over their control trees.
 */
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using TorsaZo.Configuration.Definitions;
using System;
using TorsaZo.Resources;
using System.Collections.Generic;
using System.IO;
using TorsaZo.Utils.Helpers;

namespace TorsaZo.Core.MultiLanguage
{
    public class MultiLanguageManager
    {
        /// <summary>
        /// Every culture the system knows, loaded once; name lookups search this array instead of
        /// asking CultureInfo each time.
        /// </summary>
        private static CultureInfo[] ALL_CULTURES = CultureInfo.GetCultures(CultureTypes.AllCultures);

        public static void SetCurrentLanguage()
        {
            // The formatting culture follows the UI culture, so numbers and dates match the chosen
            // language. An unmatched saved name falls back to English here.
            Thread.CurrentThread.CurrentUICulture = GetCultureByName(RecentData.Instance.Language) ?? GetCultureByName("en");
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        /// Depth-first walk in which children are translated before their parent; controls that do
        /// not implement IMultiLanguage are passed over but their children are still visited.
        /// </summary>
        public static void Translate(Control control)
        {
            foreach (Control childControl in control.Controls)
            {
                Translate(childControl);
            }
            IMultiLanguage itemOnDisplay = control as IMultiLanguage;
            if (itemOnDisplay != null)
            {
                itemOnDisplay.Translate();
            }
        }

        public static List<CultureInfo> GetAvailableCultures()
        {
            // English comes first with no folder check. A folder named "en" resolves to the same
            // specific culture, so Contains keeps it from being added twice.
            List<CultureInfo> listCultures = new List<CultureInfo>();
            listCultures.Add(GetCultureByName("en"));
            // Each subfolder of the startup directory whose name matches a culture counts as an
            // available language; folders with other names resolve to null and are skipped.
            foreach (DirectoryInfo directory in new DirectoryInfo(Application.StartupPath).GetDirectories())
            {
                CultureInfo culture = GetCultureByName(directory.Name);
                if (culture != null && !listCultures.Contains(culture))
                {
                    listCultures.Add(culture);
                }
            }
            return listCultures;
        }

        private static CultureInfo GetCultureByName(string name)
        {
            // Names are matched exactly and case-sensitively; an unknown name returns null.
            CultureInfo culture = Array.Find(ALL_CULTURES, delegate(CultureInfo ci) { return ci.Name == name; });
            // A neutral culture such as "fr" has a name equal to its two-letter code and is turned
            // into a specific culture such as fr-FR, so callers get one they can use for
            // formatting.
            if (culture != null && culture.TwoLetterISOLanguageName == culture.Name)
            {
                culture = CultureInfo.CreateSpecificCulture(culture.Name);
            }
            return culture;
        }

        public static string GetLanguageName(CultureInfo ci)
        {
            // A result equal to the key is treated as no translation, so the lookup tries the full
            // name, then the two-letter code, then the system display name.
            string ret = TranslationHelper.GetResourceString(Translation.ResourceManager, ci.Name);
            if (ret == ci.Name)
            {
                ret = TranslationHelper.GetResourceString(Translation.ResourceManager, ci.TwoLetterISOLanguageName);
            }
            if (ret == ci.TwoLetterISOLanguageName)
            {
                ret = ci.DisplayName;
            }
            return ret;
        }
    }
}
