using System.Collections.Generic;
using TorsaZo.Configuration;
using System.IO;

namespace TorsaZo.ToolDefault.Settings
{
    /// <summary>
    /// Configuration for settings viewer.
    /// </summary>
    public class SettingsConfiguration : TorsaZo.Configuration.IConfigurationValidator
    {
        /// <summary>
        /// File containing the settings for the custom Frame viewer.
        /// </summary>
        private static readonly string m_customFrameViewerFile = Path.Combine(TorsaZoConfiguration.ConfigRootPath, "CustomFrameViewerSettings.cfg");

        /// <summary>
        /// File containing the settings for the default Frame viewer.
        /// </summary>
        /// <remarks>
        /// This file will be used only if there is no available custom file.
        /// </remarks>
        private static readonly string m_defaultFrameViewerFile = Path.Combine(TorsaZoConfiguration.ConfigRootPath, "FrameViewerSettings.cfg");

        /// <summary>
        /// File containing the settings for the custom Diagnose viewer.
        /// </summary>
        private static readonly string m_customDiagnoseViewerFile = Path.Combine(TorsaZoConfiguration.ConfigRootPath, "CustomDiagnoseViewerSettings.cfg");

        /// <summary>
        /// File containing the settings for the default Diagnose viewer.
        /// </summary>
        /// <remarks>
        /// This file will be used only if there is no available custom file.
        /// </remarks>
        private static readonly string m_defaultDiagnoseViewerFile = Path.Combine(TorsaZoConfiguration.ConfigRootPath, "DiagnoseViewerSettings.cfg");


        /// <summary>
        /// Configuration files.
        /// </summary>
        private readonly static string[] m_configurationFiles = { DefaultFrameViewerFile, DefaultDiagnoseViewerFile };

        /// <summary>
        /// Gets the custom file used for Frame viewer.
        /// </summary>
        /// <value>
        /// <c>string</c> containing the name of the custom file.
        /// </value>
        public static string CustomFrameViewerFile
        {
            // The path is built once from ConfigRootPath when the type is first used, so a later
            // change to the root is not picked up.
            get { return m_customFrameViewerFile; }
        }

        /// <summary>
        /// Gets the  default file used for Frame viewer if custome file is missing.
        /// </summary>
        /// <value>
        /// <c>string</c> containing the name of the default file.
        /// </value>
        public static string DefaultFrameViewerFile
        {
            get { return m_defaultFrameViewerFile; }
        }

        /// <summary>
        /// Gets the custom file used for Diagnose viewer.
        /// </summary>
        /// <value>
        /// <c>string</c> containing the name of the custom file.
        /// </value>
        public static string CustomDiagnoseViewerFile
        {
            get { return m_customDiagnoseViewerFile; }
        }

        /// <summary>
        /// Gets the  default file used for Diagnose viewer if custome file is missing.
        /// </summary>
        /// <value>
        /// <c>string</c> containing the name of the default file.
        /// </value>
        public static string DefaultDiagnoseViewerFile
        {
            get { return m_defaultDiagnoseViewerFile; }
        }

        /// <summary>
        /// Gets the list of the Configuration files which are missing.
        /// It verifies the existence of required configuration files.
        /// </summary>
        /// <returns>List of paths to the not existent configuration files.</returns>
        /// <seealso cref="IConfigurationValidator.GetMissingFiles"/>
        public List<string> GetMissingFiles()
        {
            // An empty list means both default files were found; custom files are never checked
            // here, so a missing custom file is not reported.
            List<string> missingFilesList = new List<string>();
            // Only the two default files are listed in m_configurationFiles, in the order frame
            // viewer then diagnose viewer, so any missing paths come back in that order.
            foreach (string filename in m_configurationFiles)
            {
                // File.Exists returns false rather than throwing for an inaccessible path or a
                // lack of permission, so such a file is reported as missing too.
                if (!File.Exists(filename))
                {
                    missingFilesList.Add(filename);
                }
            }

            // Each call builds a fresh list, so callers may change it without affecting later
            // results.
            return missingFilesList;
        }
    }
}
