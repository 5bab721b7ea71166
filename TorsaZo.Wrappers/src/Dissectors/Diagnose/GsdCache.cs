namespace TorsaZo.Wrappers.Dissectors.Diagnose
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;

    using TorsaZo.Configuration;
    using TorsaZo.Configuration.Definitions;
    using TorsaZo.Logger;

    using PARSEGSDLib;

    using pgsd;

    /// <summary>
    ///     Caches GSD file infos.
    /// </summary>
    public class GsdCache
    {
        /// <summary>
        ///     Static lookup cache.
        /// </summary>
        private static readonly Dictionary<uint, IDP_Station> m_idpStations;

        /// <summary>
        ///     Publisher for exceptions which occur at this level.
        /// </summary>
        private static readonly ExceptionPublisher m_logger;

        /// <summary>
        /// Initializes static members of the <see cref="GsdCache"/> class.
        /// </summary>
        static GsdCache()
        {
            m_logger = new ExceptionPublisher(typeof(GsdCache));
            m_idpStations = new Dictionary<uint, IDP_Station>();
        }

        /// <summary>
        /// Gets the slave info.
        /// </summary>
        /// <typeparam name="T">Type of object.</typeparam>
        /// <param name="identNo">The identity number.</param>
        /// <returns>The cached slave info, or null if none is available.</returns>
        public static T GetSlaveInfo<T>(uint identNo) where T : class
        {
            // The cache is a plain static Dictionary with no locking, so callers must stay on one
            // thread.
            if (!m_idpStations.ContainsKey(identNo))
            {
                string gsdFile = FindGsdFile(identNo);
                if (!string.IsNullOrEmpty(gsdFile))
                {
                    try
                    {
                        // A file that fails to parse is never added to the cache, so every later
                        // call searches and parses it again.
                        var parseFileClass = new ParseGsdFileClass();
                        if (m_idpStations.ContainsKey(identNo) == false)
                        {
                            m_idpStations.Add(identNo, parseFileClass.ParseFile2(gsdFile));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Parse errors are logged as warnings and swallowed; the caller only
                        // sees null.
                        m_logger.Publish(ex, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
                    }
                }
            }

            if (m_idpStations.ContainsKey(identNo))
            {
                // The "as" cast yields null when T is not compatible with the cached IDP_Station.
                return m_idpStations[identNo] as T;
            }

            return null;
        }

        /// <summary>
        /// Finds the gsd file.
        /// </summary>
        /// <param name="identNo">The identity no.</param>
        /// <returns>The path of the found file, or an empty string.</returns>
        public static string FindGsdFile(uint identNo)
        {
            if (Directory.Exists(TorsaZoConfiguration.GsdsRootPath))
            {
                // Only numbers below 0xFFFF are searched; 0xFFFF and above always give an empty
                // string.
                if (identNo < 0xffff)
                {
                    // The number is formatted as four lowercase hex digits inside wildcards, e.g.
                    // 0x80F gives "*080f*.gsd".
                    var fileFilter = string.Format("*{0:x4}*.gsd", identNo);
                    // A matching language variant is tried first; other languages keep the generic
                    // .gsd filter.
                    switch (CultureInfo.CurrentCulture.TwoLetterISOLanguageName)
                    {
                        case "de":
                            fileFilter = string.Format("*{0:x4}*.gsg", identNo);
                            break;
                        case "es":
                            fileFilter = string.Format("*{0:x4}*.gss", identNo);
                            break;
                        case "fr":
                            fileFilter = string.Format("*{0:x4}*.gsf", identNo);
                            break;
                        case "it":
                            fileFilter = string.Format("*{0:x4}*.gsi", identNo);
                            break;
                        case "pt":
                            fileFilter = string.Format("*{0:x4}*.gsp", identNo);
                            break;
                        case "en":
                            fileFilter = string.Format("*{0:x4}*.gse", identNo);
                            break;
                    }

                    // When several files match, the first entry returned by GetFiles is used, and
                    // that order is not guaranteed.
                    var gsdFiles = Directory.GetFiles(TorsaZoConfiguration.GsdsRootPath, fileFilter);
                    if (gsdFiles.Length > 0)
                    {
                        return gsdFiles[0];
                    }

                    // file with ending .gsd?
                    var gsdFileFilter = string.Format("*{0:x4}*.gsd", identNo);
                    gsdFiles = Directory.GetFiles(TorsaZoConfiguration.GsdsRootPath, gsdFileFilter);
                    if (gsdFiles.Length > 0)
                    {
                        return gsdFiles[0];
                    }
                }
            }

            return string.Empty;
        }
    }
}
