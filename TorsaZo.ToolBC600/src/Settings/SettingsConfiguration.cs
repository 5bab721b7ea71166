/*
 * Builds full paths for the station viewer and signal level viewer settings files under the
 * configuration root, and reports which required configuration files are missing on disk. Only the
 * default station viewer file is in the required list, so GetMissingFiles never checks the custom
 * files or the signal level files.
 */
using System.Collections.Generic;
using System.IO;
using TorsaZo.Configuration;
using TorsaZo.ToolBC600.Resources;

namespace TorsaZo.ToolBC600.Settings
{
    public class SettingsConfiguration : IConfigurationValidator
    {
        private static readonly string m_customStationViewerFile = Path.Combine(TorsaZoConfiguration.ConfigRootPath, SettingsConstants.STATION_FILE_NAME);
        private static readonly string m_defaultStationViewerFile = Path.Combine(TorsaZoConfiguration.ConfigRootPath, SettingsConstants.STATION_FILE_NAME_DEFAULT);
        private static readonly string m_customSignalViewerSettingsFile = Path.Combine(TorsaZoConfiguration.ConfigRootPath, SettingsConstants.SIGNAL_LEVEL_SETTINGS_FILE_NAME);
        private static readonly string m_defaultSignalViewerSettingsFile = Path.Combine(TorsaZoConfiguration.ConfigRootPath, SettingsConstants.SIGNAL_LEVEL_SETTINGS_FILE_NAME_DEFAULT);
        /// <summary>
        /// Static initializers run in textual order, so m_defaultStationViewerFile must stay
        /// declared above this line; if it were moved below, DefaultStationViewerFile would still
        /// be null here.
        /// </summary>
        private static readonly string[] m_configurationFiles = new string[] { DefaultStationViewerFile };

        public static string CustomStationViewerFile
        {
            get { return m_customStationViewerFile; }
        }

        public static string DefaultStationViewerFile
        {
            get { return m_defaultStationViewerFile; }
        }

        public static string CustomSignalViewerSettingsFile
        {
            get { return m_customSignalViewerSettingsFile; }
        }

        public static string DefaultSignalSettingsViewerFile
        {
            get { return m_defaultSignalViewerSettingsFile; }
        }

        /// <summary>
        /// Returns each required path for which File.Exists is false, in list order; an empty list
        /// means every required file is present.
        /// </summary>
        public List<string> GetMissingFiles()
        {
            var result = new List<string>();
            foreach (var configurationFile in m_configurationFiles)
            {
                if (!File.Exists(configurationFile))
                {
                    result.Add(configurationFile);
                }
            }
            return result;
        }
    }
}
