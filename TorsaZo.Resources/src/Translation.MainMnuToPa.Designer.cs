namespace TorsaZo.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilderEx automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class Translation {

        public static string MainMnuProjectArchiveProjectTxt {
            get {
                return ResourceManager.GetString("MainMnuProjectArchiveProjectTxt", _resourceCulture);
            }
        }

        public static string MainMnuProjectCloseProjectTlt {
            get {
                return ResourceManager.GetString("MainMnuProjectCloseProjectTlt", _resourceCulture);
            }
        }

        public static string MainMnuProjectCloseProjectTxt {
            get {
                return ResourceManager.GetString("MainMnuProjectCloseProjectTxt", _resourceCulture);
            }
        }

        public static string MainMnuProjectDeleteProjectTlt {
            get {
                return ResourceManager.GetString("MainMnuProjectDeleteProjectTlt", _resourceCulture);
            }
        }

        public static string MainMnuProjectDeleteProjectTxt {
            get {
                return ResourceManager.GetString("MainMnuProjectDeleteProjectTxt", _resourceCulture);
            }
        }

        public static string MainMnuProjectNewNetworkTlt {
            get {
                return ResourceManager.GetString("MainMnuProjectNewNetworkTlt", _resourceCulture);
            }
        }

        public static string MainMnuProjectNewNetworkTxt {
            get {
                return ResourceManager.GetString("MainMnuProjectNewNetworkTxt", _resourceCulture);
            }
        }

        public static string MainMnuProjectNewProjectTlt {
            get {
                return ResourceManager.GetString("MainMnuProjectNewProjectTlt", _resourceCulture);
            }
        }

        public static string MainMnuProjectNewProjectTxt {
            get {
                return ResourceManager.GetString("MainMnuProjectNewProjectTxt", _resourceCulture);
            }
        }

        public static string MainMnuProjectOpenProjectTlt {
            get {
                return ResourceManager.GetString("MainMnuProjectOpenProjectTlt", _resourceCulture);
            }
        }

        public static string MainMnuProjectOpenProjectTxt {
            get {
                return ResourceManager.GetString("MainMnuProjectOpenProjectTxt", _resourceCulture);
            }
        }

        public static string MainMnuProjectTlt {
            get {
                return ResourceManager.GetString("MainMnuProjectTlt", _resourceCulture);
            }
        }

        public static string MainMnuProjectTxt {
            get {
                return ResourceManager.GetString("MainMnuProjectTxt", _resourceCulture);
            }
        }

        public static string MainMnuSetBCToolsTlt {
            get {
                return ResourceManager.GetString("MainMnuSetBCToolsTlt", _resourceCulture);
            }
        }

        public static string MainMnuSetBCToolsTxt {
            get {
                return ResourceManager.GetString("MainMnuSetBCToolsTxt", _resourceCulture);
            }
        }

        public static string MainMnuSetColorSchemeTlt {
            get {
                return ResourceManager.GetString("MainMnuSetColorSchemeTlt", _resourceCulture);
            }
        }

        public static string MainMnuSetColorSchemeTxt {
            get {
                return ResourceManager.GetString("MainMnuSetColorSchemeTxt", _resourceCulture);
            }
        }

        public static string MainMnuSetExperiencedTlt {
            get {
                return ResourceManager.GetString("MainMnuSetExperiencedTlt", _resourceCulture);
            }
        }

        public static string MainMnuSetExperiencedTxt {
            get {
                return ResourceManager.GetString("MainMnuSetExperiencedTxt", _resourceCulture);
            }
        }

        public static string MainMnuSetExpertTlt {
            get {
                return ResourceManager.GetString("MainMnuSetExpertTlt", _resourceCulture);
            }
        }

        public static string MainMnuSetExpertTxt {
            get {
                return ResourceManager.GetString("MainMnuSetExpertTxt", _resourceCulture);
            }
        }

        public static string MainMnuSetLangTlt {
            get {
                return ResourceManager.GetString("MainMnuSetLangTlt", _resourceCulture);
            }
        }

        public static string MainMnuSetLangTxt {
            get {
                return ResourceManager.GetString("MainMnuSetLangTxt", _resourceCulture);
            }
        }

        public static string MainMnuSetStandardTxt {
            get {
                return ResourceManager.GetString("MainMnuSetStandardTxt", _resourceCulture);
            }
        }

        public static string MainMnuSettingsTlt {
            get {
                return ResourceManager.GetString("MainMnuSettingsTlt", _resourceCulture);
            }
        }

        public static string MainMnuSettingsTxt {
            get {
                return ResourceManager.GetString("MainMnuSettingsTxt", _resourceCulture);
            }
        }

        public static string MainMnuSetUseModeCaption {
            get {
                return ResourceManager.GetString("MainMnuSetUseModeCaption", _resourceCulture);
            }
        }

        public static string MainMnuSetUseModeMsg {
            get {
                return ResourceManager.GetString("MainMnuSetUseModeMsg", _resourceCulture);
            }
        }

        public static string MainMnuSetUseModeTlt {
            get {
                return ResourceManager.GetString("MainMnuSetUseModeTlt", _resourceCulture);
            }
        }

        public static string MainMnuSetUseModeTxt {
            get {
                return ResourceManager.GetString("MainMnuSetUseModeTxt", _resourceCulture);
            }
        }

        public static string MainMnuWinCAllButThisTlt {
            get {
                return ResourceManager.GetString("MainMnuWinCAllButThisTlt", _resourceCulture);
            }
        }

        public static string MainMnuWinCAllButThisTxt {
            get {
                return ResourceManager.GetString("MainMnuWinCAllButThisTxt", _resourceCulture);
            }
        }

        public static string MainMnuWinCAllTlt {
            get {
                return ResourceManager.GetString("MainMnuWinCAllTlt", _resourceCulture);
            }
        }

        public static string MainMnuWinCAllTxt {
            get {
                return ResourceManager.GetString("MainMnuWinCAllTxt", _resourceCulture);
            }
        }

        public static string MainMnuWindowTlt {
            get {
                return ResourceManager.GetString("MainMnuWindowTlt", _resourceCulture);
            }
        }

        public static string MainMnuWindowTxt {
            get {
                return ResourceManager.GetString("MainMnuWindowTxt", _resourceCulture);
            }
        }

        public static string MainMnuWinStartPageTlt {
            get {
                return ResourceManager.GetString("MainMnuWinStartPageTlt", _resourceCulture);
            }
        }

        public static string MainMnuWinStartPageTxt {
            get {
                return ResourceManager.GetString("MainMnuWinStartPageTxt", _resourceCulture);
            }
        }

        public static string MainMnuWinWindowsTlt {
            get {
                return ResourceManager.GetString("MainMnuWinWindowsTlt", _resourceCulture);
            }
        }

        public static string MainMnuWinWindowsTxt {
            get {
                return ResourceManager.GetString("MainMnuWinWindowsTxt", _resourceCulture);
            }
        }

        public static string MainStatusStripRunningMeasTxt {
            get {
                return ResourceManager.GetString("MainStatusStripRunningMeasTxt", _resourceCulture);
            }
        }

        public static string MainTbMastersimulator {
            get {
                return ResourceManager.GetString("MainTbMastersimulator", _resourceCulture);
            }
        }

        public static string MainTbScanbStationsTlt {
            get {
                return ResourceManager.GetString("MainTbScanbStationsTlt", _resourceCulture);
            }
        }

        public static string MainToolbarLoadNetworkState {
            get {
                return ResourceManager.GetString("MainToolbarLoadNetworkState", _resourceCulture);
            }
        }

        public static string MainToolbarLoadOsciState {
            get {
                return ResourceManager.GetString("MainToolbarLoadOsciState", _resourceCulture);
            }
        }

        public static string MainToolbarLoadTrendState {
            get {
                return ResourceManager.GetString("MainToolbarLoadTrendState", _resourceCulture);
            }
        }

        public static string MainToolbarNewProjectTlt {
            get {
                return ResourceManager.GetString("MainToolbarNewProjectTlt", _resourceCulture);
            }
        }

        public static string MainToolbarOpenExisitngProjectTlt {
            get {
                return ResourceManager.GetString("MainToolbarOpenExisitngProjectTlt", _resourceCulture);
            }
        }

        public static string MainToolbarPrintOsciState {
            get {
                return ResourceManager.GetString("MainToolbarPrintOsciState", _resourceCulture);
            }
        }

        public static string MainToolbarProtocolSettingsTlt {
            get {
                return ResourceManager.GetString("MainToolbarProtocolSettingsTlt", _resourceCulture);
            }
        }

        public static string MainToolbarProtocolSettingsTxt {
            get {
                return ResourceManager.GetString("MainToolbarProtocolSettingsTxt", _resourceCulture);
            }
        }

        public static string MainToolbarResetNetwork {
            get {
                return ResourceManager.GetString("MainToolbarResetNetwork", _resourceCulture);
            }
        }

        public static string MainToolbarSaveAsNetworkState {
            get {
                return ResourceManager.GetString("MainToolbarSaveAsNetworkState", _resourceCulture);
            }
        }

        public static string MainToolbarSaveNetworkState {
            get {
                return ResourceManager.GetString("MainToolbarSaveNetworkState", _resourceCulture);
            }
        }

        public static string MainToolbarSaveOsciState {
            get {
                return ResourceManager.GetString("MainToolbarSaveOsciState", _resourceCulture);
            }
        }

        public static string MainToolbarSaveTrendState {
            get {
                return ResourceManager.GetString("MainToolbarSaveTrendState", _resourceCulture);
            }
        }

        public static string MainToolbarSignalAnalysisSettingsTlt {
            get {
                return ResourceManager.GetString("MainToolbarSignalAnalysisSettingsTlt", _resourceCulture);
            }
        }

        public static string MainToolbarSignalAnalysisSettingsTxt {
            get {
                return ResourceManager.GetString("MainToolbarSignalAnalysisSettingsTxt", _resourceCulture);
            }
        }

        public static string MainToolbarStart {
            get {
                return ResourceManager.GetString("MainToolbarStart", _resourceCulture);
            }
        }

        public static string MainToolbarStartInstantMeasurement {
            get {
                return ResourceManager.GetString("MainToolbarStartInstantMeasurement", _resourceCulture);
            }
        }

        public static string MainToolbarStop {
            get {
                return ResourceManager.GetString("MainToolbarStop", _resourceCulture);
            }
        }

        public static string MasterSimulator {
            get {
                return ResourceManager.GetString("MasterSimulator", _resourceCulture);
            }
        }

        public static string MeasLstAutoSortTlt {
            get {
                return ResourceManager.GetString("MeasLstAutoSortTlt", _resourceCulture);
            }
        }

        public static string MeasLstAutoSortTxt {
            get {
                return ResourceManager.GetString("MeasLstAutoSortTxt", _resourceCulture);
            }
        }

        public static string MeasLstBtnDownTlt {
            get {
                return ResourceManager.GetString("MeasLstBtnDownTlt", _resourceCulture);
            }
        }

        public static string MeasLstBtnUpTlt {
            get {
                return ResourceManager.GetString("MeasLstBtnUpTlt", _resourceCulture);
            }
        }

        public static string MeasLstColumnDesignationHeaderTlt {
            get {
                return ResourceManager.GetString("MeasLstColumnDesignationHeaderTlt", _resourceCulture);
            }
        }

        public static string MeasLstColumnDesignationHeaderTxt {
            get {
                return ResourceManager.GetString("MeasLstColumnDesignationHeaderTxt", _resourceCulture);
            }
        }

        public static string MeasLstColumnDVandEDHeaderTlt {
            get {
                return ResourceManager.GetString("MeasLstColumnDVandEDHeaderTlt", _resourceCulture);
            }
        }

        public static string MeasLstColumnDVandEDHeaderTxt {
            get {
                return ResourceManager.GetString("MeasLstColumnDVandEDHeaderTxt", _resourceCulture);
            }
        }

        public static string MeasLstColumnLocationHeaderTlt {
            get {
                return ResourceManager.GetString("MeasLstColumnLocationHeaderTlt", _resourceCulture);
            }
        }

        public static string MeasLstColumnLocationHeaderTxt {
            get {
                return ResourceManager.GetString("MeasLstColumnLocationHeaderTxt", _resourceCulture);
            }
        }

        public static string MeasLstColumnLogHeaderTlt {
            get {
                return ResourceManager.GetString("MeasLstColumnLogHeaderTlt", _resourceCulture);
            }
        }

        public static string MeasLstColumnLogHeaderTxt {
            get {
                return ResourceManager.GetString("MeasLstColumnLogHeaderTxt", _resourceCulture);
            }
        }

        public static string MeasLstColumnQLHeaderTlt {
            get {
                return ResourceManager.GetString("MeasLstColumnQLHeaderTlt", _resourceCulture);
            }
        }

        public static string MeasLstColumnQLHeaderTxt {
            get {
                return ResourceManager.GetString("MeasLstColumnQLHeaderTxt", _resourceCulture);
            }
        }

        public static string MeasLstDeleteRowTestLocationTxt {
            get {
                return ResourceManager.GetString("MeasLstDeleteRowTestLocationTxt", _resourceCulture);
            }
        }

        public static string MeasLstDuplicatedTestLocError {
            get {
                return ResourceManager.GetString("MeasLstDuplicatedTestLocError", _resourceCulture);
            }
        }

        public static string MeasLstError {
            get {
                return ResourceManager.GetString("MeasLstError", _resourceCulture);
            }
        }

        public static string MeasLstUseStationsTxt {
            get {
                return ResourceManager.GetString("MeasLstUseStationsTxt", _resourceCulture);
            }
        }

        public static string MissingReportFilesMsg {
            get {
                return ResourceManager.GetString("MissingReportFilesMsg", _resourceCulture);
            }
        }

        public static string MsgCannotOpenFileEx {
            get {
                return ResourceManager.GetString("MsgCannotOpenFileEx", _resourceCulture);
            }
        }

        public static string MsgCloseAllOtherTabs {
            get {
                return ResourceManager.GetString("MsgCloseAllOtherTabs", _resourceCulture);
            }
        }

        public static string MsgCloseAllTabs {
            get {
                return ResourceManager.GetString("MsgCloseAllTabs", _resourceCulture);
            }
        }

        public static string MsgCloseThisTab {
            get {
                return ResourceManager.GetString("MsgCloseThisTab", _resourceCulture);
            }
        }

        public static string MsgConfirmCaption {
            get {
                return ResourceManager.GetString("MsgConfirmCaption", _resourceCulture);
            }
        }

        public static string MsgCreateVwrEx {
            get {
                return ResourceManager.GetString("MsgCreateVwrEx", _resourceCulture);
            }
        }

        public static string MsgCreateVwrRecorderChannelEx {
            get {
                return ResourceManager.GetString("MsgCreateVwrRecorderChannelEx", _resourceCulture);
            }
        }

        public static string MsgDefaultCaption {
            get {
                return ResourceManager.GetString("MsgDefaultCaption", _resourceCulture);
            }
        }

        public static string MsgDiscardChanges {
            get {
                return ResourceManager.GetString("MsgDiscardChanges", _resourceCulture);
            }
        }

        public static string MsgDisconnectConnectedDeviceTxt {
            get {
                return ResourceManager.GetString("MsgDisconnectConnectedDeviceTxt", _resourceCulture);
            }
        }

        public static string MsgDisconnectConnectedNetworkTxt {
            get {
                return ResourceManager.GetString("MsgDisconnectConnectedNetworkTxt", _resourceCulture);
            }
        }

        public static string MsgDriverDeviceNotAcknowledge {
            get {
                return ResourceManager.GetString("MsgDriverDeviceNotAcknowledge", _resourceCulture);
            }
        }

        public static string MsgDriverDeviceNotAvailable {
            get {
                return ResourceManager.GetString("MsgDriverDeviceNotAvailable", _resourceCulture);
            }
        }

        public static string MsgDriverFatalError {
            get {
                return ResourceManager.GetString("MsgDriverFatalError", _resourceCulture);
            }
        }

        public static string MsgDriverReadFramesFailed {
            get {
                return ResourceManager.GetString("MsgDriverReadFramesFailed", _resourceCulture);
            }
        }

        public static string MsgDriverReceiveBufferOverflow {
            get {
                return ResourceManager.GetString("MsgDriverReceiveBufferOverflow", _resourceCulture);
            }
        }

        public static string MsgEditTopology {
            get {
                return ResourceManager.GetString("MsgEditTopology", _resourceCulture);
            }
        }

        public static string MsgErrorCaption {
            get {
                return ResourceManager.GetString("MsgErrorCaption", _resourceCulture);
            }
        }

        public static string MsgEx {
            get {
                return ResourceManager.GetString("MsgEx", _resourceCulture);
            }
        }

        public static string MsgExistStationScanUseLiveListTxt {
            get {
                return ResourceManager.GetString("MsgExistStationScanUseLiveListTxt", _resourceCulture);
            }
        }

        public static string MsgFileDeleteEx {
            get {
                return ResourceManager.GetString("MsgFileDeleteEx", _resourceCulture);
            }
        }

        public static string MsgFileDeleteInUseEx {
            get {
                return ResourceManager.GetString("MsgFileDeleteInUseEx", _resourceCulture);
            }
        }

        public static string MsgInfoCaption {
            get {
                return ResourceManager.GetString("MsgInfoCaption", _resourceCulture);
            }
        }

        public static string MsgLoadConfigEx {
            get {
                return ResourceManager.GetString("MsgLoadConfigEx", _resourceCulture);
            }
        }

        public static string MsgMaxNoChannelsReached {
            get {
                return ResourceManager.GetString("MsgMaxNoChannelsReached", _resourceCulture);
            }
        }

        public static string MsgMaxNoViewersReached {
            get {
                return ResourceManager.GetString("MsgMaxNoViewersReached", _resourceCulture);
            }
        }

        public static string MsgMissingConfigFiles {
            get {
                return ResourceManager.GetString("MsgMissingConfigFiles", _resourceCulture);
            }
        }

        public static string MsgMissingConfigFilesLogTxt {
            get {
                return ResourceManager.GetString("MsgMissingConfigFilesLogTxt", _resourceCulture);
            }
        }

        public static string MsgMissingViewerDefinitionEx {
            get {
                return ResourceManager.GetString("MsgMissingViewerDefinitionEx", _resourceCulture);
            }
        }

        public static string MsgNetwrkClearEx {
            get {
                return ResourceManager.GetString("MsgNetwrkClearEx", _resourceCulture);
            }
        }

        public static string MsgNetwrkCreateEx {
            get {
                return ResourceManager.GetString("MsgNetwrkCreateEx", _resourceCulture);
            }
        }

        public static string MsgNetwrkSaveNameChangesEx {
            get {
                return ResourceManager.GetString("MsgNetwrkSaveNameChangesEx", _resourceCulture);
            }
        }

        public static string MsgNotImplementedYet {
            get {
                return ResourceManager.GetString("MsgNotImplementedYet", _resourceCulture);
            }
        }

        public static string MsgNoTrafficDetected {
            get {
                return ResourceManager.GetString("MsgNoTrafficDetected", _resourceCulture);
            }
        }

        public static string MsgNoTrafficDetectedAllMeasurementStopped {
            get {
                return ResourceManager.GetString("MsgNoTrafficDetectedAllMeasurementStopped", _resourceCulture);
            }
        }

        public static string MsgPleaseSelect {
            get {
                return ResourceManager.GetString("MsgPleaseSelect", _resourceCulture);
            }
        }

        public static string MsgPrjCreateEx {
            get {
                return ResourceManager.GetString("MsgPrjCreateEx", _resourceCulture);
            }
        }

        public static string MsgPrjCreateNetworkCopyEx {
            get {
                return ResourceManager.GetString("MsgPrjCreateNetworkCopyEx", _resourceCulture);
            }
        }

        public static string MsgPrjSaveChangesEx {
            get {
                return ResourceManager.GetString("MsgPrjSaveChangesEx", _resourceCulture);
            }
        }

        public static string MsgPrjSaveNameChangesEx {
            get {
                return ResourceManager.GetString("MsgPrjSaveNameChangesEx", _resourceCulture);
            }
        }

        public static string MsgRecorderChannelEx {
            get {
                return ResourceManager.GetString("MsgRecorderChannelEx", _resourceCulture);
            }
        }

        public static string MsgResetBC4x0NetworkStateConfirm {
            get {
                return ResourceManager.GetString("MsgResetBC4x0NetworkStateConfirm", _resourceCulture);
            }
        }

        public static string MsgResetBC4x0Pbt3NetworkStateConfirm {
            get {
                return ResourceManager.GetString("MsgResetBC4x0Pbt3NetworkStateConfirm", _resourceCulture);
            }
        }

        public static string MsgResetPbt3NetworkStateConfirm {
            get {
                return ResourceManager.GetString("MsgResetPbt3NetworkStateConfirm", _resourceCulture);
            }
        }

        public static string MsgSingleInstanceAllowed {
            get {
                return ResourceManager.GetString("MsgSingleInstanceAllowed", _resourceCulture);
            }
        }

        public static string MsgStartMasterSimulatorConfirm {
            get {
                return ResourceManager.GetString("MsgStartMasterSimulatorConfirm", _resourceCulture);
            }
        }

        public static string MsgStationListEmptyConfirmStartProtocolTxt {
            get {
                return ResourceManager.GetString("MsgStationListEmptyConfirmStartProtocolTxt", _resourceCulture);
            }
        }

        public static string MsgStationListEmptyTxt {
            get {
                return ResourceManager.GetString("MsgStationListEmptyTxt", _resourceCulture);
            }
        }

        public static string MsgStationScanTimeoutTxt {
            get {
                return ResourceManager.GetString("MsgStationScanTimeoutTxt", _resourceCulture);
            }
        }

        public static string MsgStationScanUseLiveListTxt {
            get {
                return ResourceManager.GetString("MsgStationScanUseLiveListTxt", _resourceCulture);
            }
        }

        public static string MsgTestLocationsDeleted {
            get {
                return ResourceManager.GetString("MsgTestLocationsDeleted", _resourceCulture);
            }
        }

        public static string MsgToolLocksSnapshotFile {
            get {
                return ResourceManager.GetString("MsgToolLocksSnapshotFile", _resourceCulture);
            }
        }

        public static string MsgValuesFieldMandatory {
            get {
                return ResourceManager.GetString("MsgValuesFieldMandatory", _resourceCulture);
            }
        }

        public static string MsgWarningCaption {
            get {
                return ResourceManager.GetString("MsgWarningCaption", _resourceCulture);
            }
        }

        public static string NetworkStateBusCycleTimeTlt {
            get {
                return ResourceManager.GetString("NetworkStateBusCycleTimeTlt", _resourceCulture);
            }
        }

        public static string NetworkStateBusCycleTimeTxt {
            get {
                return ResourceManager.GetString("NetworkStateBusCycleTimeTxt", _resourceCulture);
            }
        }

        public static string NetworkStateBusStateNetworkTlt {
            get {
                return ResourceManager.GetString("NetworkStateBusStateNetworkTlt", _resourceCulture);
            }
        }

        public static string NetworkStateBusStateNetworkTxt {
            get {
                return ResourceManager.GetString("NetworkStateBusStateNetworkTxt", _resourceCulture);
            }
        }

        public static string NetworkStateNumberErrorFramesTlt {
            get {
                return ResourceManager.GetString("NetworkStateNumberErrorFramesTlt", _resourceCulture);
            }
        }

        public static string NetworkStateNumberErrorFramesTxt {
            get {
                return ResourceManager.GetString("NetworkStateNumberErrorFramesTxt", _resourceCulture);
            }
        }

        public static string NetworkStateStateMasterSimulatorTlt {
            get {
                return ResourceManager.GetString("NetworkStateStateMasterSimulatorTlt", _resourceCulture);
            }
        }

        public static string NetworkStateStateMasterSimulatorTxt {
            get {
                return ResourceManager.GetString("NetworkStateStateMasterSimulatorTxt", _resourceCulture);
            }
        }

        public static string NetwrkAddCopyDefaultTxt {
            get {
                return ResourceManager.GetString("NetwrkAddCopyDefaultTxt", _resourceCulture);
            }
        }

        public static string NetwrkAddTxt {
            get {
                return ResourceManager.GetString("NetwrkAddTxt", _resourceCulture);
            }
        }

        public static string NetwrkAsnAssignedToColTxt {
            get {
                return ResourceManager.GetString("NetwrkAsnAssignedToColTxt", _resourceCulture);
            }
        }

        public static string NetwrkAsnAvailableNetworksTxt {
            get {
                return ResourceManager.GetString("NetwrkAsnAvailableNetworksTxt", _resourceCulture);
            }
        }

        public static string NetwrkAsnBootBlockStringTxt {
            get {
                return ResourceManager.GetString("NetwrkAsnBootBlockStringTxt", _resourceCulture);
            }
        }

        public static string NetwrkAsnDeviceTxt {
            get {
                return ResourceManager.GetString("NetwrkAsnDeviceTxt", _resourceCulture);
            }
        }

        public static string NetwrkAsnFirmwareVersionStringTxt {
            get {
                return ResourceManager.GetString("NetwrkAsnFirmwareVersionStringTxt", _resourceCulture);
            }
        }

        public static string NetwrkAsnHardwareInfoTxt {
            get {
                return ResourceManager.GetString("NetwrkAsnHardwareInfoTxt", _resourceCulture);
            }
        }

        public static string NetwrkAsnNetworkColTxt {
            get {
                return ResourceManager.GetString("NetwrkAsnNetworkColTxt", _resourceCulture);
            }
        }

        public static string NetwrkAsnProjectAddNewNetworkTxt {
            get {
                return ResourceManager.GetString("NetwrkAsnProjectAddNewNetworkTxt", _resourceCulture);
            }
        }

        public static string NetwrkAsnProjectColTxt {
            get {
                return ResourceManager.GetString("NetwrkAsnProjectColTxt", _resourceCulture);
            }
        }

        public static string NetwrkAsnSerialDeviceNoTxt {
            get {
                return ResourceManager.GetString("NetwrkAsnSerialDeviceNoTxt", _resourceCulture);
            }
        }

        public static string NetwrkAsnTxt {
            get {
                return ResourceManager.GetString("NetwrkAsnTxt", _resourceCulture);
            }
        }

        public static string NetwrkDefaultDescription {
            get {
                return ResourceManager.GetString("NetwrkDefaultDescription", _resourceCulture);
            }
        }

        public static string NetwrkDefaultInfo {
            get {
                return ResourceManager.GetString("NetwrkDefaultInfo", _resourceCulture);
            }
        }

        public static string NetwrkDefaultName {
            get {
                return ResourceManager.GetString("NetwrkDefaultName", _resourceCulture);
            }
        }

        public static string NetwrkDescriptionCopyOfTxt {
            get {
                return ResourceManager.GetString("NetwrkDescriptionCopyOfTxt", _resourceCulture);
            }
        }

        public static string NetwrkDescriptionTxt {
            get {
                return ResourceManager.GetString("NetwrkDescriptionTxt", _resourceCulture);
            }
        }

        public static string NetwrkDuplicateNameTxt {
            get {
                return ResourceManager.GetString("NetwrkDuplicateNameTxt", _resourceCulture);
            }
        }

        public static string NetwrkIllegalCharsTxt {
            get {
                return ResourceManager.GetString("NetwrkIllegalCharsTxt", _resourceCulture);
            }
        }

        public static string NetwrkInfoCopyOfTxt {
            get {
                return ResourceManager.GetString("NetwrkInfoCopyOfTxt", _resourceCulture);
            }
        }

        public static string NetwrkInfoTxt {
            get {
                return ResourceManager.GetString("NetwrkInfoTxt", _resourceCulture);
            }
        }

        public static string NetwrkMaxFileNameLimit {
            get {
                return ResourceManager.GetString("NetwrkMaxFileNameLimit", _resourceCulture);
            }
        }

        public static string NetwrkNameCopyOfTxt {
            get {
                return ResourceManager.GetString("NetwrkNameCopyOfTxt", _resourceCulture);
            }
        }

        public static string NetwrkNameTxt {
            get {
                return ResourceManager.GetString("NetwrkNameTxt", _resourceCulture);
            }
        }

        public static string NetwrkNetworkNameTxt {
            get {
                return ResourceManager.GetString("NetwrkNetworkNameTxt", _resourceCulture);
            }
        }

        public static string NetwrkNoNameTxt {
            get {
                return ResourceManager.GetString("NetwrkNoNameTxt", _resourceCulture);
            }
        }

        public static string NetwrkProjectNameTxt {
            get {
                return ResourceManager.GetString("NetwrkProjectNameTxt", _resourceCulture);
            }
        }

        public static string NetwrkPropertiesTxt {
            get {
                return ResourceManager.GetString("NetwrkPropertiesTxt", _resourceCulture);
            }
        }

        public static string NetwrkPropertiesViewTxt {
            get {
                return ResourceManager.GetString("NetwrkPropertiesViewTxt", _resourceCulture);
            }
        }

        public static string NetwrkStatusTxt {
            get {
                return ResourceManager.GetString("NetwrkStatusTxt", _resourceCulture);
            }
        }

        public static string None {
            get {
                return ResourceManager.GetString("None", _resourceCulture);
            }
        }

        public static string NotDetected {
            get {
                return ResourceManager.GetString("NotDetected", _resourceCulture);
            }
        }

        public static string NotMeasured {
            get {
                return ResourceManager.GetString("NotMeasured", _resourceCulture);
            }
        }

        public static string Offset {
            get {
                return ResourceManager.GetString("Offset", _resourceCulture);
            }
        }

        public static string OldFirmwareDeviceMsg {
            get {
                return ResourceManager.GetString("OldFirmwareDeviceMsg", _resourceCulture);
            }
        }

        public static string OP_MODE_CLEAR {
            get {
                return ResourceManager.GetString("OP_MODE_CLEAR", _resourceCulture);
            }
        }

        public static string OP_MODE_FREEZE {
            get {
                return ResourceManager.GetString("OP_MODE_FREEZE", _resourceCulture);
            }
        }

        public static string OP_MODE_NOT_DETECTED {
            get {
                return ResourceManager.GetString("OP_MODE_NOT_DETECTED", _resourceCulture);
            }
        }

        public static string OP_MODE_OPERATE {
            get {
                return ResourceManager.GetString("OP_MODE_OPERATE", _resourceCulture);
            }
        }

        public static string OP_MODE_STOP {
            get {
                return ResourceManager.GetString("OP_MODE_STOP", _resourceCulture);
            }
        }

        public static string OP_MODE_SYNC {
            get {
                return ResourceManager.GetString("OP_MODE_SYNC", _resourceCulture);
            }
        }

        public static string OP_MODE_UNFREEZE {
            get {
                return ResourceManager.GetString("OP_MODE_UNFREEZE", _resourceCulture);
            }
        }

        public static string OP_MODE_UNSYNC {
            get {
                return ResourceManager.GetString("OP_MODE_UNSYNC", _resourceCulture);
            }
        }

        public static string OpenHardwareManualsFilter {
            get {
                return ResourceManager.GetString("OpenHardwareManualsFilter", _resourceCulture);
            }
        }

        public static string OpenHardwareManualsTitle {
            get {
                return ResourceManager.GetString("OpenHardwareManualsTitle", _resourceCulture);
            }
        }

        public static string Operator {
            get {
                return ResourceManager.GetString("Operator", _resourceCulture);
            }
        }

        public static string OPERATOR_IN_RANGE {
            get {
                return ResourceManager.GetString("OPERATOR_IN_RANGE", _resourceCulture);
            }
        }

        public static string OPERATOR_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("OPERATOR_OUT_OF_RANGE", _resourceCulture);
            }
        }

        public static string Osci {
            get {
                return ResourceManager.GetString("Osci", _resourceCulture);
            }
        }

        public static string OsciTxt {
            get {
                return ResourceManager.GetString("OsciTxt", _resourceCulture);
            }
        }

        public static string OvervwTxt {
            get {
                return ResourceManager.GetString("OvervwTxt", _resourceCulture);
            }
        }

        public static string PA {
            get {
                return ResourceManager.GetString("PA", _resourceCulture);
            }
        }
    }
}
