namespace TorsaZo.ToolBC600.Settings
{
    /// <summary>
    /// These file names are combined with TorsaZoConfiguration.ConfigRootPath, so the custom and
    /// default files sit in the same folder.
    /// </summary>
    class SettingsConstants
    {
        public const string STATION_FILE_NAME = "CustomStationViewerSettings.cfg";
        public const string STATION_FILE_NAME_DEFAULT = "StationViewerSettings.cfg";
        public const string SIGNAL_LEVEL_SETTINGS_FILE_NAME = "CustomSignalLevelViewerSettings.cfg";
        public const string SIGNAL_LEVEL_SETTINGS_FILE_NAME_DEFAULT = "SignalLevelViewerSettings.cfg";
    }
}
