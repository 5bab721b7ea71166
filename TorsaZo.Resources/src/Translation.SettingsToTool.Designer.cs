namespace TorsaZo.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Translation {

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SettingsPostTrigExpl {
            get {
                return ResourceManager.GetString("SettingsPostTrigExpl", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SettingsPreTrigExpl {
            get {
                return ResourceManager.GetString("SettingsPreTrigExpl", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SettingsRetriggered {
            get {
                return ResourceManager.GetString("SettingsRetriggered", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SettingsSearchConfig {
            get {
                return ResourceManager.GetString("SettingsSearchConfig", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SettingsTabCaption {
            get {
                return ResourceManager.GetString("SettingsTabCaption", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SettingsTriggerMode {
            get {
                return ResourceManager.GetString("SettingsTriggerMode", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SettingsTriggerModeExpl {
            get {
                return ResourceManager.GetString("SettingsTriggerModeExpl", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SettingsUserData {
            get {
                return ResourceManager.GetString("SettingsUserData", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SettingsValues {
            get {
                return ResourceManager.GetString("SettingsValues", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SignalvwTxt {
            get {
                return ResourceManager.GetString("SignalvwTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string Slave {
            get {
                return ResourceManager.GetString("Slave", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SLAVE_STARTUP_SEQUENCE {
            get {
                return ResourceManager.GetString("SLAVE_STARTUP_SEQUENCE", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SLAVE_STATE_ACK_OK {
            get {
                return ResourceManager.GetString("SLAVE_STATE_ACK_OK", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SLAVE_STATE_CFG {
            get {
                return ResourceManager.GetString("SLAVE_STATE_CFG", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SLAVE_STATE_CFG_ERROR {
            get {
                return ResourceManager.GetString("SLAVE_STATE_CFG_ERROR", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SLAVE_STATE_DATA_EXCHANGE {
            get {
                return ResourceManager.GetString("SLAVE_STATE_DATA_EXCHANGE", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SLAVE_STATE_DIAG {
            get {
                return ResourceManager.GetString("SLAVE_STATE_DIAG", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SLAVE_STATE_DIAG1 {
            get {
                return ResourceManager.GetString("SLAVE_STATE_DIAG1", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SLAVE_STATE_DIAG2 {
            get {
                return ResourceManager.GetString("SLAVE_STATE_DIAG2", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SLAVE_STATE_EXT_PRM {
            get {
                return ResourceManager.GetString("SLAVE_STATE_EXT_PRM", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SLAVE_STATE_INVALID_REQUEST {
            get {
                return ResourceManager.GetString("SLAVE_STATE_INVALID_REQUEST", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SLAVE_STATE_INVALID_RESPONSE {
            get {
                return ResourceManager.GetString("SLAVE_STATE_INVALID_RESPONSE", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SLAVE_STATE_NA {
            get {
                return ResourceManager.GetString("SLAVE_STATE_NA", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SLAVE_STATE_NEED_NEW_PRM {
            get {
                return ResourceManager.GetString("SLAVE_STATE_NEED_NEW_PRM", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SLAVE_STATE_NEGATIVE_RESPONSE {
            get {
                return ResourceManager.GetString("SLAVE_STATE_NEGATIVE_RESPONSE", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SLAVE_STATE_NO_VALID_INPUTS {
            get {
                return ResourceManager.GetString("SLAVE_STATE_NO_VALID_INPUTS", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SLAVE_STATE_PRM {
            get {
                return ResourceManager.GetString("SLAVE_STATE_PRM", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SLAVE_STATE_PRM_ERROR {
            get {
                return ResourceManager.GetString("SLAVE_STATE_PRM_ERROR", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SmplvwMsgSaveFileChangesCaption {
            get {
                return ResourceManager.GetString("SmplvwMsgSaveFileChangesCaption", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string SmplvwTxt {
            get {
                return ResourceManager.GetString("SmplvwTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StaLstAutoSortTlt {
            get {
                return ResourceManager.GetString("StaLstAutoSortTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StaLstAutoSortTxt {
            get {
                return ResourceManager.GetString("StaLstAutoSortTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StaLstBtnDownTlt {
            get {
                return ResourceManager.GetString("StaLstBtnDownTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StaLstBtnUpTlt {
            get {
                return ResourceManager.GetString("StaLstBtnUpTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StaLstDGVColumnAddressHeaderTlt {
            get {
                return ResourceManager.GetString("StaLstDGVColumnAddressHeaderTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StaLstDGVColumnAddressHeaderTxt {
            get {
                return ResourceManager.GetString("StaLstDGVColumnAddressHeaderTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StaLstDGVColumnDesignationHeaderTlt {
            get {
                return ResourceManager.GetString("StaLstDGVColumnDesignationHeaderTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StaLstDGVColumnDesignationHeaderTxt {
            get {
                return ResourceManager.GetString("StaLstDGVColumnDesignationHeaderTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StaLstDGVColumnDistanceHeaderTlt {
            get {
                return ResourceManager.GetString("StaLstDGVColumnDistanceHeaderTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StaLstDGVColumnDistanceHeaderTxt {
            get {
                return ResourceManager.GetString("StaLstDGVColumnDistanceHeaderTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StaLstDGVColumnIdHeaderTlt {
            get {
                return ResourceManager.GetString("StaLstDGVColumnIdHeaderTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StaLstDGVColumnIdHeaderTxt {
            get {
                return ResourceManager.GetString("StaLstDGVColumnIdHeaderTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StaLstDGVColumnPercentageHeaderTlt {
            get {
                return ResourceManager.GetString("StaLstDGVColumnPercentageHeaderTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StaLstDGVColumnPercentageHeaderTxt {
            get {
                return ResourceManager.GetString("StaLstDGVColumnPercentageHeaderTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartDemoFilesMissing {
            get {
                return ResourceManager.GetString("StartDemoFilesMissing", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartDevicesNodeTxt {
            get {
                return ResourceManager.GetString("StartDevicesNodeTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPageText {
            get {
                return ResourceManager.GetString("StartPageText", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgAutoFirmwareDeviceMsg {
            get {
                return ResourceManager.GetString("StartPgAutoFirmwareDeviceMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgDownloadFailedMsg {
            get {
                return ResourceManager.GetString("StartPgDownloadFailedMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgDownloadFirmwareMsg {
            get {
                return ResourceManager.GetString("StartPgDownloadFirmwareMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgFirmwareDefaultFiltering {
            get {
                return ResourceManager.GetString("StartPgFirmwareDefaultFiltering", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgFirmwareDeviceNewMsg {
            get {
                return ResourceManager.GetString("StartPgFirmwareDeviceNewMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgFirmwareNotSupportedMsg {
            get {
                return ResourceManager.GetString("StartPgFirmwareNotSupportedMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgFirmwareUpdateCompatMsg {
            get {
                return ResourceManager.GetString("StartPgFirmwareUpdateCompatMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgGbNoToolsTxt {
            get {
                return ResourceManager.GetString("StartPgGbNoToolsTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgGbToolsTxt {
            get {
                return ResourceManager.GetString("StartPgGbToolsTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgManualFirmwareDeviceMsg {
            get {
                return ResourceManager.GetString("StartPgManualFirmwareDeviceMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgNewProjectAndNetworkDscr {
            get {
                return ResourceManager.GetString("StartPgNewProjectAndNetworkDscr", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgNewProjectAndNetworkTlt {
            get {
                return ResourceManager.GetString("StartPgNewProjectAndNetworkTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgNewProjectAndNetworkToolTip {
            get {
                return ResourceManager.GetString("StartPgNewProjectAndNetworkToolTip", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgNewQuikMeasurementDscr {
            get {
                return ResourceManager.GetString("StartPgNewQuikMeasurementDscr", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgNewQuikMeasurementTlt {
            get {
                return ResourceManager.GetString("StartPgNewQuikMeasurementTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgNewQuikMeasurementToolTip {
            get {
                return ResourceManager.GetString("StartPgNewQuikMeasurementToolTip", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgNotAllowedFirmwareDeviceMsg {
            get {
                return ResourceManager.GetString("StartPgNotAllowedFirmwareDeviceMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgOpenExampleMeasurementDscr {
            get {
                return ResourceManager.GetString("StartPgOpenExampleMeasurementDscr", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgOpenExampleMeasurementTlt {
            get {
                return ResourceManager.GetString("StartPgOpenExampleMeasurementTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgOpenExampleMeasurementToolTip {
            get {
                return ResourceManager.GetString("StartPgOpenExampleMeasurementToolTip", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgOpenExistingMeasurementDscr {
            get {
                return ResourceManager.GetString("StartPgOpenExistingMeasurementDscr", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgOpenExistingMeasurementTlt {
            get {
                return ResourceManager.GetString("StartPgOpenExistingMeasurementTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgOpenExistingMeasurementToolTip {
            get {
                return ResourceManager.GetString("StartPgOpenExistingMeasurementToolTip", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgResumeExistingMeasurementDscr {
            get {
                return ResourceManager.GetString("StartPgResumeExistingMeasurementDscr", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgResumeExistingMeasurementTlt {
            get {
                return ResourceManager.GetString("StartPgResumeExistingMeasurementTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgResumeExistingMeasurementToolTip {
            get {
                return ResourceManager.GetString("StartPgResumeExistingMeasurementToolTip", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgResumeLastMesurementDscr {
            get {
                return ResourceManager.GetString("StartPgResumeLastMesurementDscr", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgResumeLastMesurementTlt {
            get {
                return ResourceManager.GetString("StartPgResumeLastMesurementTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgResumeLastMesurementToolTip {
            get {
                return ResourceManager.GetString("StartPgResumeLastMesurementToolTip", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgUpdateFirmwareDscr {
            get {
                return ResourceManager.GetString("StartPgUpdateFirmwareDscr", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgUpdateFirmwareToolTip {
            get {
                return ResourceManager.GetString("StartPgUpdateFirmwareToolTip", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgUpdateFirmwareTxt {
            get {
                return ResourceManager.GetString("StartPgUpdateFirmwareTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StartPgUploadMeasurementTlt {
            get {
                return ResourceManager.GetString("StartPgUploadMeasurementTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StatWithDoubleAddressTxt {
            get {
                return ResourceManager.GetString("StatWithDoubleAddressTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StavwScanTxt {
            get {
                return ResourceManager.GetString("StavwScanTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StavwTxt {
            get {
                return ResourceManager.GetString("StavwTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgAddrAdd {
            get {
                return ResourceManager.GetString("StgAddrAdd", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgAddrAddAll {
            get {
                return ResourceManager.GetString("StgAddrAddAll", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgAddrAvailableAddresses {
            get {
                return ResourceManager.GetString("StgAddrAvailableAddresses", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgAddrRemove {
            get {
                return ResourceManager.GetString("StgAddrRemove", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgAddrRemoveAll {
            get {
                return ResourceManager.GetString("StgAddrRemoveAll", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgAddrSelectedAddresses {
            get {
                return ResourceManager.GetString("StgAddrSelectedAddresses", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgAddrUpdate {
            get {
                return ResourceManager.GetString("StgAddrUpdate", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgContinue {
            get {
                return ResourceManager.GetString("StgContinue", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgDisplayFilterEditTxt {
            get {
                return ResourceManager.GetString("StgDisplayFilterEditTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgDPMaster_Master {
            get {
                return ResourceManager.GetString("StgDPMaster_Master", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgDPMaster_Slave {
            get {
                return ResourceManager.GetString("StgDPMaster_Slave", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFDLFrameTypes {
            get {
                return ResourceManager.GetString("StgFDLFrameTypes", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFDLServices {
            get {
                return ResourceManager.GetString("StgFDLServices", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFilterAddTxt {
            get {
                return ResourceManager.GetString("StgFilterAddTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFilterDefaultFiltering {
            get {
                return ResourceManager.GetString("StgFilterDefaultFiltering", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFilterEditTxt {
            get {
                return ResourceManager.GetString("StgFilterEditTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFilterMsgDataUserCondition {
            get {
                return ResourceManager.GetString("StgFilterMsgDataUserCondition", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFilterMsgInitEx {
            get {
                return ResourceManager.GetString("StgFilterMsgInitEx", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFilterMsgOpenEx {
            get {
                return ResourceManager.GetString("StgFilterMsgOpenEx", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFilterMsgScreenDataEx {
            get {
                return ResourceManager.GetString("StgFilterMsgScreenDataEx", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFilterSaveAsFileTxt {
            get {
                return ResourceManager.GetString("StgFilterSaveAsFileTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFilterSaveFileTxt {
            get {
                return ResourceManager.GetString("StgFilterSaveFileTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFilterUntitled {
            get {
                return ResourceManager.GetString("StgFilterUntitled", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFilterViewDisplayTxt {
            get {
                return ResourceManager.GetString("StgFilterViewDisplayTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFilterViewRecordingTxt {
            get {
                return ResourceManager.GetString("StgFilterViewRecordingTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFiterOpenFileTxt {
            get {
                return ResourceManager.GetString("StgFiterOpenFileTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFrmMsgAttention {
            get {
                return ResourceManager.GetString("StgFrmMsgAttention", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFrmMsgCouldNotSaveEx {
            get {
                return ResourceManager.GetString("StgFrmMsgCouldNotSaveEx", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFrmMsgFileMissingEx {
            get {
                return ResourceManager.GetString("StgFrmMsgFileMissingEx", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFrmMsgOpenPool {
            get {
                return ResourceManager.GetString("StgFrmMsgOpenPool", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgFrmMsgSavePool {
            get {
                return ResourceManager.GetString("StgFrmMsgSavePool", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgGenDPMaster_Master {
            get {
                return ResourceManager.GetString("StgGenDPMaster_Master", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgGenFastCheck {
            get {
                return ResourceManager.GetString("StgGenFastCheck", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgGenFDLFrameTypes {
            get {
                return ResourceManager.GetString("StgGenFDLFrameTypes", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgGenFDLServices {
            get {
                return ResourceManager.GetString("StgGenFDLServices", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgMeasurementsDefaultFiltering {
            get {
                return ResourceManager.GetString("StgMeasurementsDefaultFiltering", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgPgToolDeviceMeasurementAvailableTxt {
            get {
                return ResourceManager.GetString("StgPgToolDeviceMeasurementAvailableTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgPgToolDeviceNotSupported {
            get {
                return ResourceManager.GetString("StgPgToolDeviceNotSupported", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgPgToolDeviceSelectChannelTxt {
            get {
                return ResourceManager.GetString("StgPgToolDeviceSelectChannelTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgPgToolPAMode {
            get {
                return ResourceManager.GetString("StgPgToolPAMode", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgPgToolPAModeNotLic {
            get {
                return ResourceManager.GetString("StgPgToolPAModeNotLic", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgPgToolSwitchingToPA {
            get {
                return ResourceManager.GetString("StgPgToolSwitchingToPA", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgRecFilterEditTxt {
            get {
                return ResourceManager.GetString("StgRecFilterEditTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgSearchDefaultFiltering {
            get {
                return ResourceManager.GetString("StgSearchDefaultFiltering", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgSearchEditTxt {
            get {
                return ResourceManager.GetString("StgSearchEditTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgSearchFindNextTxt {
            get {
                return ResourceManager.GetString("StgSearchFindNextTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgSearchFindPrevTxt {
            get {
                return ResourceManager.GetString("StgSearchFindPrevTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgSearchMsgDataUserCondition {
            get {
                return ResourceManager.GetString("StgSearchMsgDataUserCondition", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgSearchMsgInitEx {
            get {
                return ResourceManager.GetString("StgSearchMsgInitEx", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgSearchMsgOpenEx {
            get {
                return ResourceManager.GetString("StgSearchMsgOpenEx", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgSearchMsgScreenDataEx {
            get {
                return ResourceManager.GetString("StgSearchMsgScreenDataEx", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgSearchOpenFileTxt {
            get {
                return ResourceManager.GetString("StgSearchOpenFileTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgSearchSaveAsFileTxt {
            get {
                return ResourceManager.GetString("StgSearchSaveAsFileTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgSearchSaveFileTxt {
            get {
                return ResourceManager.GetString("StgSearchSaveFileTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgSearchUntitled {
            get {
                return ResourceManager.GetString("StgSearchUntitled", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgSearchViewTxt {
            get {
                return ResourceManager.GetString("StgSearchViewTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgTriggerDefaultFiltering {
            get {
                return ResourceManager.GetString("StgTriggerDefaultFiltering", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgTriggerEditStartTxt {
            get {
                return ResourceManager.GetString("StgTriggerEditStartTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgTriggerEditStopTxt {
            get {
                return ResourceManager.GetString("StgTriggerEditStopTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgTriggerEditTxt {
            get {
                return ResourceManager.GetString("StgTriggerEditTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgTriggerMsgDataUserCondition {
            get {
                return ResourceManager.GetString("StgTriggerMsgDataUserCondition", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgTriggerMsgInitEx {
            get {
                return ResourceManager.GetString("StgTriggerMsgInitEx", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgTriggerMsgOpenEx {
            get {
                return ResourceManager.GetString("StgTriggerMsgOpenEx", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgTriggerMsgScreenDataEx {
            get {
                return ResourceManager.GetString("StgTriggerMsgScreenDataEx", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgTriggerOpenFileTxt {
            get {
                return ResourceManager.GetString("StgTriggerOpenFileTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgTriggerSaveAsFileTxt {
            get {
                return ResourceManager.GetString("StgTriggerSaveAsFileTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgTriggerSaveFileTxt {
            get {
                return ResourceManager.GetString("StgTriggerSaveFileTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgTriggerUntitled {
            get {
                return ResourceManager.GetString("StgTriggerUntitled", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgTriggerViewStartTxt {
            get {
                return ResourceManager.GetString("StgTriggerViewStartTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StgTriggerViewStopTxt {
            get {
                return ResourceManager.GetString("StgTriggerViewStopTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StScanRezDGVColumnAddressHeaderTlt {
            get {
                return ResourceManager.GetString("StScanRezDGVColumnAddressHeaderTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StScanRezDGVColumnAddressHeaderTxt {
            get {
                return ResourceManager.GetString("StScanRezDGVColumnAddressHeaderTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StScanRezDGVColumnIdNumberHeaderTlt {
            get {
                return ResourceManager.GetString("StScanRezDGVColumnIdNumberHeaderTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StScanRezDGVColumnIdNumberHeaderTxt {
            get {
                return ResourceManager.GetString("StScanRezDGVColumnIdNumberHeaderTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StScanRezDGVColumnStationsHeaderTlt {
            get {
                return ResourceManager.GetString("StScanRezDGVColumnStationsHeaderTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StScanRezDGVColumnStationsHeaderTxt {
            get {
                return ResourceManager.GetString("StScanRezDGVColumnStationsHeaderTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StScanRezDGVColumnTakeOverHeaderTlt {
            get {
                return ResourceManager.GetString("StScanRezDGVColumnTakeOverHeaderTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StScanRezDGVColumnTakeOverHeaderTxt {
            get {
                return ResourceManager.GetString("StScanRezDGVColumnTakeOverHeaderTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StScanRezDGVColumnUseForTestHeaderTlt {
            get {
                return ResourceManager.GetString("StScanRezDGVColumnUseForTestHeaderTlt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StScanRezDGVColumnUseForTestHeaderTxt {
            get {
                return ResourceManager.GetString("StScanRezDGVColumnUseForTestHeaderTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StScanRezIdentNumberChanged {
            get {
                return ResourceManager.GetString("StScanRezIdentNumberChanged", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StScanRezLegend {
            get {
                return ResourceManager.GetString("StScanRezLegend", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StScanRezNewStations {
            get {
                return ResourceManager.GetString("StScanRezNewStations", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StScanRezRecurrentStations {
            get {
                return ResourceManager.GetString("StScanRezRecurrentStations", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StScanRezRemoveStationMsg {
            get {
                return ResourceManager.GetString("StScanRezRemoveStationMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string StScanRezStationsMissing {
            get {
                return ResourceManager.GetString("StScanRezStationsMissing", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string TesterFrmCityZip {
            get {
                return ResourceManager.GetString("TesterFrmCityZip", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string TesterFrmCountry {
            get {
                return ResourceManager.GetString("TesterFrmCountry", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string TesterFrmEmail {
            get {
                return ResourceManager.GetString("TesterFrmEmail", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string TesterFrmFirma {
            get {
                return ResourceManager.GetString("TesterFrmFirma", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string TesterFrmPhone {
            get {
                return ResourceManager.GetString("TesterFrmPhone", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string TesterFrmStreetNumber {
            get {
                return ResourceManager.GetString("TesterFrmStreetNumber", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string TesterFrmTesterName {
            get {
                return ResourceManager.GetString("TesterFrmTesterName", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string TesterFrmTitle {
            get {
                return ResourceManager.GetString("TesterFrmTitle", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string TitleInProjectMsg {
            get {
                return ResourceManager.GetString("TitleInProjectMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string TitleSingleInstanceAllowed {
            get {
                return ResourceManager.GetString("TitleSingleInstanceAllowed", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string ToolAsnAssignedToColTxt {
            get {
                return ResourceManager.GetString("ToolAsnAssignedToColTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string ToolAsnAvailableToolsTxt {
            get {
                return ResourceManager.GetString("ToolAsnAvailableToolsTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string ToolAsnDeviceIDColTxt {
            get {
                return ResourceManager.GetString("ToolAsnDeviceIDColTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string ToolAsnNetworkInfoTxt {
            get {
                return ResourceManager.GetString("ToolAsnNetworkInfoTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string ToolAsnNetworkTxt {
            get {
                return ResourceManager.GetString("ToolAsnNetworkTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string ToolAsnProjectNameTxt {
            get {
                return ResourceManager.GetString("ToolAsnProjectNameTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string ToolAsnSerialNoColTxt {
            get {
                return ResourceManager.GetString("ToolAsnSerialNoColTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string ToolAsnTxt {
            get {
                return ResourceManager.GetString("ToolAsnTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string ToolInfoAssignedNetworkTxt {
            get {
                return ResourceManager.GetString("ToolInfoAssignedNetworkTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string ToolInfoHardwareStateTxt {
            get {
                return ResourceManager.GetString("ToolInfoHardwareStateTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string ToolInfoProjectTxt {
            get {
                return ResourceManager.GetString("ToolInfoProjectTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string ToolInfoToolDescriptionTxt {
            get {
                return ResourceManager.GetString("ToolInfoToolDescriptionTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string ToolInfoToolNameTxt {
            get {
                return ResourceManager.GetString("ToolInfoToolNameTxt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string ToolNotOpen {
            get {
                return ResourceManager.GetString("ToolNotOpen", _resourceCulture);
            }
        }

        /// <summary>
        ///   Ruft einen lokalisierten Zeichenfolgewert ab.
        /// </summary>
        public static string ToolSelectMasterSimulatorBaudrateTxt {
            get {
                return ResourceManager.GetString("ToolSelectMasterSimulatorBaudrateTxt", _resourceCulture);
            }
        }
    }
}
