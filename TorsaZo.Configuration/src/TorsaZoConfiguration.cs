using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Configuration;
using TorsaZo.Configuration.Definitions;

namespace TorsaZo.Configuration
{
    /// <summary>
    /// Helper class for %TorsaZo% configuration.
    /// Will be used to easily get path, filepath and configureation settings.
    /// </summary>
    static public class TorsaZoConfiguration
    {
        #region Object members
        #region --- constants and static members ---
        /// <summary>
        /// Two-digit year, then 24-hour time to the second: 5 March 2024 at 14:07:09 gives
        /// "240305-140709". Names made within the same second are identical, and this order sorts
        /// by time as text only within one century.
        /// </summary>
        private const string FileNamesTimeStampFormat = "yyMMdd-HHmmss";

        /// <summary>
        /// Branding file.
        /// </summary>
        public static readonly string m_brandingFile;

        /// <summary>
        /// File containing the last used filenames list.
        /// </summary>
        public static readonly string m_recentDataFile;

        /// <summary>
        /// Trace configuration file.
        /// </summary>
        public static readonly string m_traceConfigFile;

        /// <summary>
        /// Trace configuration file of personalized.
        /// </summary>
        public static readonly string m_customTraceConfigFile;

        private static readonly string[] m_configurationFiles;

        private static readonly string m_configRootPath;
        private static readonly string m_dataRootPath;
        private static readonly string m_programFilesPath;
        
        private static readonly string m_gsdsRootPath;
        private static readonly string m_firmwareRootPath;
        private static readonly string m_imagesRootPath;
        private static readonly string m_networkDefaultPath;
        private static readonly string m_projectsRootPath;
        private static readonly string m_reportsRootPath;

        private static readonly string m_filtersRootPath;
        private static readonly string m_triggersRootPath;
        private static readonly string m_searchesRootPath;
        private static readonly string m_demoRootPath;

        private static readonly Dictionary<DEVICE_ID_TYPE, string> m_deviceNames = new Dictionary<DEVICE_ID_TYPE, string>();
        #endregion

        #region --- constructors ---
        static TorsaZoConfiguration()
        {
            m_programFilesPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            
            // The firmware folder lives under Program Files while every other data folder lives
            // under the common application data folder, so it follows the install location rather
            // than the shared data location.
            // As a full path: under Mono, Program Files is empty and the relative folder would not be
            // found with its backslashes.
            m_firmwareRootPath = Path.GetFullPath(Path.Combine(
                Path.Combine(m_programFilesPath, ConfigurationConstants.CALRITO_DATA_PATH),
                ConfigurationConstants.FOLDER_NAME_FIRMWARE));

            m_dataRootPath = Path.Combine(
                                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                ConfigurationConstants.CALRITO_DATA_PATH);
                                
            m_configRootPath = Path.Combine(m_dataRootPath, ConfigurationConstants.FOLDER_NAME_CONFIG);
            m_imagesRootPath = Path.Combine(m_dataRootPath, ConfigurationConstants.FOLDER_NAME_IMAGES);
            m_filtersRootPath = Path.Combine(m_dataRootPath, ConfigurationConstants.FOLDER_NAME_FILTERS);
            m_triggersRootPath = Path.Combine(m_dataRootPath, ConfigurationConstants.FOLDER_NAME_TRIGGERS);
            m_searchesRootPath = Path.Combine(m_dataRootPath, ConfigurationConstants.FOLDER_NAME_SEARCHES);            
            m_projectsRootPath = Path.Combine(m_dataRootPath, ConfigurationConstants.FOLDER_NAME_PROJECTS);

            DirectoryInfo parentFolderInfo = new DirectoryInfo(m_dataRootPath);
            // The GSD folder sits beside the data root, not inside it: with the data root ending
            // in "Calrito\PROFIBUS\Diag Suite", the parent is "...\Calrito\PROFIBUS", giving
            // "...\Calrito\PROFIBUS\gsd". Creating it here means every later reader of
            // GsdsRootPath can assume the folder exists, and it is the only folder this
            // constructor creates.
            m_gsdsRootPath = Path.Combine(parentFolderInfo.Parent.FullName, ConfigurationConstants.FOLDER_NAME_GSD);
            if (!Directory.Exists(m_gsdsRootPath))
            {
                Directory.CreateDirectory(m_gsdsRootPath);
            }

            m_reportsRootPath = Path.Combine(m_dataRootPath, ConfigurationConstants.FOLDER_NAME_REPORTS);
            m_networkDefaultPath = Path.Combine(m_dataRootPath, ConfigurationConstants.FOLDER_NAME_DEFAULT_NETWORK);

            // These file paths read ConfigRootPath, which returns m_configRootPath, so they must
            // stay below the assignment of m_configRootPath; moved above it they would combine
            // with null and the static constructor would throw.
            m_brandingFile = Path.Combine(ConfigRootPath, ConfigurationConstants.CFG_FILE_NAME_BRANDING);
            m_recentDataFile = Path.Combine(ConfigRootPath, ConfigurationConstants.CFG_FILE_NAME_RECENT_DATA);
            m_traceConfigFile = Path.Combine(ConfigRootPath, ConfigurationConstants.CFG_FILE_NAME_TRACE);
            m_customTraceConfigFile = Path.Combine(ConfigRootPath, ConfigurationConstants.CFG_FILE_NAME_CUSTOM_TRACE);

            // The custom trace file is not in this list, so it is never treated as a required
            // configuration file.
            m_configurationFiles = new string[] {
				m_brandingFile,
				m_recentDataFile,
				m_traceConfigFile
			};

            m_demoRootPath = Path.Combine(m_dataRootPath, ConfigurationConstants.FOLDER_NAME_DEMO);

            // Each display name must be unique, because GetDeviceIdTypeByName maps a name back to
            // its key by the first equal value. Add throws on a duplicate key, so listing a type
            // twice breaks the static constructor and with it the whole class.
            m_deviceNames.Add(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_400_PB, "BC-400-PB");
            m_deviceNames.Add(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_450_PB, "BC-450-PB");
            m_deviceNames.Add(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_502_PB, "BC-502-PB");
            m_deviceNames.Add(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB, "BC-600-PB");
            m_deviceNames.Add(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB, "BC-700-PB");
            m_deviceNames.Add(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_FILE, "BC FILE");
            m_deviceNames.Add(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_PCI, "BC PCI");
            m_deviceNames.Add(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_INSPEKTOR_PB, "INSPEKTOR PB");
            m_deviceNames.Add(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_LOOKUP_START, "LOOKUP START");
            m_deviceNames.Add(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_PBT3, "PB-T3");
        }
        #endregion

        #region --- properties ---
        /// <summary>
        /// Gets a reference to the Business logic places in global settings.
        /// </summary>
        public static Definitions.Core Core
        {
            get { return Definitions.Core.Instance; }
        }
        
        /// <summary>
        /// Gets a reference to the recent data object used.
        /// </summary>
        public static RecentData RecentData
        {
            get { return RecentData.Instance; }
        }

        /// <summary>
        /// Gets a the data root folder path.
        /// </summary>
        public static string DataRootPath
        {
            get { return m_dataRootPath; }
        }

        /// <summary>
        /// Gets a the config folder path.
        /// </summary>
        public static string ConfigRootPath
        {
            get { return m_configRootPath; }
        }

        /// <summary>
        /// Gets a the images folder path.
        /// </summary>
        public static string ImagesRootPath
        {
            get { return m_imagesRootPath; }
        }

        /// <summary>
        /// Gets a the projects folder path.
        /// </summary>
        public static string ProjectsRootPath
        {
            get { return m_projectsRootPath; }
        }

        /// <summary>
        /// Gets a the network default folder path.
        /// </summary>
        public static string NetworkDefaultPath
        {
            get { return m_networkDefaultPath; }
        }

        /// <summary>
        /// Gets a the filters folder path.
        /// </summary>
        public static string FiltersRootPath
        {
            get { return m_filtersRootPath; }
        }

        /// <summary>
        /// Gets a the triggers folder path.
        /// </summary>
        public static string TriggersRootPath
        {
            get { return m_triggersRootPath; }
        }

        /// <summary>
        /// Gets a the searches folder path.
        /// </summary>
        public static string SearchesRootPath
        {
            get { return m_searchesRootPath; }
        }

        /// <summary>
        /// Gets a the GSD root folder path.
        /// </summary>
        public static string GsdsRootPath
        {
            get { return m_gsdsRootPath; }
        }

        /// <summary>
        /// Gets a the firmware root folder path.
        /// </summary>
        public static string FirmwareRootPath
        {
            get { return m_firmwareRootPath; }
        }

        /// <summary>
        /// Gets a the reports folder path.
        /// </summary>
        public static string ReportsRootPath
        {
            get { return m_reportsRootPath; }
        }

        /// <summary>
        /// Branding configuration file.
        /// </summary>
        public static string BrandingFile
        {
            get { return m_brandingFile; }
        }

        /// <summary>
        /// Recent data configuration file.
        /// </summary>
        public static string RecentDataFile
        {
            get { return m_recentDataFile; }
        }

        /// <summary>
        /// Trace configuration file.
        /// </summary>
        public static string TraceConfigFile
        {
            get { return m_traceConfigFile; }
        }

        /// <summary>
        /// Trace configuration file.
        /// </summary>
        public static string CustomTraceConfigFile
        {
            get { return m_customTraceConfigFile; }
        }

        /// <summary>
        /// Gets a the demo folder path.
        /// </summary>
        public static string DemoRootPath
        {
            get { return m_demoRootPath; }
        }

        /// <summary>
        /// Get the time stamp to use in file names.
        /// </summary>
        public static string TimeStampForFileName
        {
            // Uses local time, so two stamps taken across a clock or daylight saving change may
            // not sort in order.
            get { return DateTime.Now.ToString(FileNamesTimeStampFormat); }
        }
        #endregion

        #region --- methods ---

        /// <summary>
        /// Get the time stamp to use in file names.
        /// </summary>
        public static string GetTimeStampForFileName(DateTime date)
        {
            return date.ToString(FileNamesTimeStampFormat);
        }

        /// <summary>
        /// Get the device cotnroller type name.
        /// </summary>
        public static string GetDeviceIdTypeName(DEVICE_ID_TYPE deviceIdType)
        {
            // Any type without an entry, including DIAGDEV_HW_TYPE_NOT_DETECTED, gives the fixed
            // text "Not identified" instead of throwing.
            if (m_deviceNames.ContainsKey(deviceIdType))
            {
                return m_deviceNames[deviceIdType];
            }
            else return "Not identified";
        }

        /// <summary>
        /// Get the device cotnroller type name.
        /// </summary>
        public static DEVICE_ID_TYPE GetDeviceIdTypeByName(string deviceIdName)
        {
            // The comparison is ordinal and case-sensitive, so "bc-400-pb" is not found. A null or
            // unknown name returns DIAGDEV_HW_TYPE_NOT_DETECTED, which is not itself a key of the
            // table, so a name-to-type-to-name round trip gives "Not identified".
            if (m_deviceNames.ContainsValue(deviceIdName))
            {
                foreach (DEVICE_ID_TYPE id in m_deviceNames.Keys)
                {
                    if (m_deviceNames[id] == deviceIdName)
                    {
                        return id;
                    }
                }
            }
            return DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_NOT_DETECTED;
        }

        #endregion
        #endregion
    }

    public class ConfigurationValidator : IConfigurationValidator
    {
        /// <summary>
        /// This array is built from the TorsaZoConfiguration properties when this class is first
        /// used, so the paths are fixed by then and follow the same data root.
        /// </summary>
        private static readonly string[] ASSEMBLY_CONFIGURATION_FILES = new string[] {
				TorsaZoConfiguration.BrandingFile,
				TorsaZoConfiguration.RecentDataFile,
				TorsaZoConfiguration.TraceConfigFile
			};

        #region IConfigurationValidator Members

        /// <summary>
        /// Returns a new list on each call, in the order branding, recent data, trace; an empty
        /// list means all three files exist at the moment of checking, which does not mean they can
        /// be read.
        /// </summary>
        public List<string> GetMissingFiles()
        {
            List<string> missingFiles = new List<string>();
            foreach (string file in ASSEMBLY_CONFIGURATION_FILES)
            {
                if (!File.Exists(file))
                {
                    missingFiles.Add(file);
                }
            }
            return missingFiles;
        }

        #endregion
    }

    /// <summary>
    /// Provides the constant parameters that uses the configuration project.
    /// </summary>
    public class ConfigurationConstants
    {
        /// <summary>
        /// The data path and the local data path differ in case and in the space in "Diag Suite";
        /// they are separate constants and are not interchangeable.
        /// </summary>
        public const string CALRITO_DATA_PATH = "Calrito\\PROFIBUS\\Diag Suite";
        public const string CALRITO_LOCAL_DATA_PATH = "Calrito\\Profibus\\DiagSuite";
        public const string CALRITO_TRACE_DATA_PATH = "Software\\Calrito\\Profibus\\TorsaZo";

        // Config folder path.
        public const string FOLDER_NAME_CONFIG = "config";

        // GSD files default folder path.
        public const string FOLDER_NAME_GSD = "gsd";

        // Images folder path.
        public const string FOLDER_NAME_IMAGES = "images";

        // Network default path.
        public const string FOLDER_NAME_DEFAULT_NETWORK = "network";

        // Projects folder path.
        public const string FOLDER_NAME_PROJECTS = "projects";

        // Reports folder path.
        public const string FOLDER_NAME_REPORTS = "reports";

        // Trigger Files folder path.
        public const string FOLDER_NAME_TRIGGERS = "triggers";

        // Files Hierarchical Filters folder path.
        public const string FOLDER_NAME_FILTERS = "filters";

        // Search Criteria Files folder path.
        public const string FOLDER_NAME_SEARCHES = "searches";

        // Demo folder path.
        public const string FOLDER_NAME_DEMO = "demo";

        // Firmware folder path.
        public const string FOLDER_NAME_FIRMWARE = "firmware";

        // Branding configuration file name.
        public const string CFG_FILE_NAME_BRANDING = "BrandingSettings.cfg";

        // Recent data configuration file name.
        public const string CFG_FILE_NAME_RECENT_DATA = "RecentData.cfg";

        // Trace configuration file name.
        public const string CFG_FILE_NAME_TRACE = "TraceConfig.cfg";

        // Trace configuration file name.
        public const string CFG_FILE_NAME_CUSTOM_TRACE = "CustomTraceConfig.cfg";
    }

    /// <summary>
    /// Provides the configuration constants uses by all %TorsaZo% sw configuration.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Byte size.
        /// </summary>
        public const string B_NAME = "B";

        /// <summary>
        /// Kilo byte size.
        /// </summary>
        public const string KB_NAME = "KB";

        /// <summary>
        /// Kilo byte size.
        /// </summary>
        public const uint KB_SIZE = 1024;

        /// <summary>
        /// Mega byte size.
        /// </summary>
        public const string MB_NAME = "MB";

        /// <summary>
        /// Mega byte size.
        /// </summary>
        public const uint MB_SIZE = 1048576;

        /// <summary>
        /// Data type unsigned 16.
        /// </summary>
        public const string DATA_TYPE_UINT16 = "Unsigned16";

        /// <summary>
        /// Data type unsigned 8 (byte).
        /// </summary>
        public const string DATA_TYPE_UINT8 = "Unsigned8(byte)";

        /// <summary>
        /// Maximum number of line u data tab.
        /// </summary>
        public const int MAX_NUM_LINE_USER_DATA_TAB = 4;

        /// <summary>
        /// Minimum number of line u data tab.
        /// </summary>
        public const int MIN_NUM_LINE_USER_DATA_TAB = 1;

        /// <summary>
        /// In range operator.
        /// </summary>
        public const string OPERATOR_IN_RANGE = "In range";

        /// <summary>
        /// Out of range operator.
        /// </summary>
        public const string OPERATOR_OUT_OF_RANGE = "Out of range";

        /// <summary>
        /// Data type.
        /// </summary>
        public const string TRIGGER_DATA_TYPE_UINT32 = "Unsigned32";

        /// <summary>
        /// Input trigger type.
        /// </summary>
        public const string TYPE_INPUT = "Input";

        /// <summary>
        /// Output trigger type.
        /// </summary>
        public const string TYPE_OUTPUT = "Output";

        /// <summary>
        /// Number of columns for user data.
        /// </summary>
        public const int USER_DATA_SIZE_COLUMN = 256;

        /// <summary>
        ///  Number of rows for user data.
        /// </summary>
        public const int USER_DATA_SIZE_ROW = 256;

        public const string FILTER_EXT = ".fil";
        public const string TRIGGER_EXT = ".tri";
        public const string SEARCHES_EXT = ".srch";
        public const string NETWORK_DEFAULT_NAME = "network";

        public const string LOGS_PATH = "logs";
        public const string RECORDS_PATH = "records";
        public const string REPORTS_PATH = "reports";
        public const string SNAPSHOTS_PATH = "snapshots";
        public const string SCOPES_PATH = "scope";
        public const string TRENDS_PATH = "trends";
        public const string CABLES_PATH = "cables";
    }
}
