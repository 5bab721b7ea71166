/*
 * Keeps one lazily created, shared cache of icons keyed by lower-cased file extension. The first
 * access to Instance builds the object and runs Init, which preloads icons for a fixed set of
 * extensions from the application's image resources. The indexer serves cached icons and, for any
 * other extension, fetches a large system icon through IconHelper, caches a clone and releases the
 * original.
 */
using System.Collections.Generic;
using System.Drawing;

using TorsaZo.Logger;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;

namespace TorsaZo.Core
{
    public class FileIconsHolder
    {
        private static readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(FileIconsHolder));
        /// <summary>
        /// Keys are always lower case, so callers passing ".TXT" or ".txt" share one entry.
        /// </summary>
        private Dictionary<string, Icon> m_iconsList = new Dictionary<string, Icon>();
        #region Constructor & Init
        private FileIconsHolder ()
        { }
        private static FileIconsHolder m_instance;
        public static FileIconsHolder Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new FileIconsHolder();
                    // Init runs only here, once, when the instance is first created.
                    m_instance.Init();
                }

                return m_instance;
            }
        }
        #endregion

        public Icon this[string extension]
        {
            get
            {
                // Lower-casing matches the keys added by Init and by earlier lookups.
                extension = extension.ToLower();
                if (! m_iconsList.ContainsKey(extension))
                {
                    Icon iconDef = IconHelper.GetIcon(extension, IconSize.Large);
                    // The clone is cached and the original is released next, so the cached icon
                    // does not depend on the released one.
                    m_iconsList.Add(extension, (Icon)iconDef.Clone());
                    IconHelper.ReleaseIcon(iconDef);

                }

                if (m_iconsList.ContainsKey(extension))
                    return m_iconsList[extension];

                return Images.torsazo;
            }
        }

        private void Init()
        {
            try
            {
                // If any Add throws, the entries after it are skipped and the exception is logged
                // as a warning. The instance is still returned with the icons added so far.
                m_iconsList.Add(".fil".ToLower(), Icon.FromHandle(Images.Filter.GetHicon()));
                m_iconsList.Add(".tri".ToLower(), Images.TriggerIcon);
                m_iconsList.Add(".srch".ToLower(), Icon.FromHandle(Images.Search.GetHicon()));
                m_iconsList.Add(".bac", Images.BackupIcon);
                // Several extensions share the same icon object.
                m_iconsList.Add(".gsd", Images.GSD);
                m_iconsList.Add(".gse", Images.GSD);
                m_iconsList.Add(".gsg", Images.GSD);
                m_iconsList.Add(".gss", Images.GSD);
                m_iconsList.Add(".gsi", Images.GSD);
                m_iconsList.Add(".gsf", Images.GSD);
                m_iconsList.Add(".gsp", Images.GSD);
                m_iconsList.Add(".qlg", Icon.FromHandle(Images.trend.GetHicon()));
                m_iconsList.Add(".cpb", Icon.FromHandle(Images.trend.GetHicon()));
                m_iconsList.Add(".osc", Icon.FromHandle(Images.osci.GetHicon()));
                m_iconsList.Add(".npb", Icon.FromHandle(Images.netstatus.GetHicon()));
                m_iconsList.Add(".npa", Icon.FromHandle(Images.netstatus.GetHicon()));
                m_iconsList.Add(".rpa", Icon.FromHandle(Images.frames.GetHicon()));
                m_iconsList.Add(".rpb", Icon.FromHandle(Images.frames.GetHicon()));
            }
            catch (System.Exception ex)
            {
                m_logger.Publish(ex, Configuration.Definitions.ExceptionTraceLevel.Warning, Configuration.Definitions.TraceClass.BCTraceApplicationLevel);
            }
        }
    }
}
