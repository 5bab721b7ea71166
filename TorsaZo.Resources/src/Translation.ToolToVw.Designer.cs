namespace TorsaZo.Resources {
    public partial class Translation {
        
        public static string ToolStateAssigned {
            get {
                return ResourceManager.GetString("ToolStateAssigned", _resourceCulture);
            }
        }
        
        public static string ToolStateAvailable {
            get {
                return ResourceManager.GetString("ToolStateAvailable", _resourceCulture);
            }
        }
        
        public static string ToolStateConnected {
            get {
                return ResourceManager.GetString("ToolStateConnected", _resourceCulture);
            }
        }
        
        public static string ToolStateNotAvailable {
            get {
                return ResourceManager.GetString("ToolStateNotAvailable", _resourceCulture);
            }
        }
        
        public static string ToolStateNotAvailableConnected {
            get {
                return ResourceManager.GetString("ToolStateNotAvailableConnected", _resourceCulture);
            }
        }
        
        public static string ToolTabBoardNoTxt {
            get {
                return ResourceManager.GetString("ToolTabBoardNoTxt", _resourceCulture);
            }
        }
        
        public static string ToolTabCaption {
            get {
                return ResourceManager.GetString("ToolTabCaption", _resourceCulture);
            }
        }
        
        public static string ToolTabChannelOpenAllViewersTlt {
            get {
                return ResourceManager.GetString("ToolTabChannelOpenAllViewersTlt", _resourceCulture);
            }
        }
        
        public static string ToolTabChannelOpenAllViewersTxt {
            get {
                return ResourceManager.GetString("ToolTabChannelOpenAllViewersTxt", _resourceCulture);
            }
        }
        
        public static string ToolTabDeviceOpenAllViewersTlt {
            get {
                return ResourceManager.GetString("ToolTabDeviceOpenAllViewersTlt", _resourceCulture);
            }
        }
        
        public static string ToolTabDeviceOpenAllViewersTxt {
            get {
                return ResourceManager.GetString("ToolTabDeviceOpenAllViewersTxt", _resourceCulture);
            }
        }
        
        public static string ToolTabDeviceStartMeasurementTlt {
            get {
                return ResourceManager.GetString("ToolTabDeviceStartMeasurementTlt", _resourceCulture);
            }
        }
        
        public static string ToolTabDeviceStartMeasurementTxt {
            get {
                return ResourceManager.GetString("ToolTabDeviceStartMeasurementTxt", _resourceCulture);
            }
        }
        
        public static string ToolTabDeviceStopMeasurementTlt {
            get {
                return ResourceManager.GetString("ToolTabDeviceStopMeasurementTlt", _resourceCulture);
            }
        }
        
        public static string ToolTabDeviceStopMeasurementTxt {
            get {
                return ResourceManager.GetString("ToolTabDeviceStopMeasurementTxt", _resourceCulture);
            }
        }
        
        public static string ToolTabDeviceSwitchMeasurementTlt {
            get {
                return ResourceManager.GetString("ToolTabDeviceSwitchMeasurementTlt", _resourceCulture);
            }
        }
        
        public static string ToolTabDeviceSwitchMeasurementTxt {
            get {
                return ResourceManager.GetString("ToolTabDeviceSwitchMeasurementTxt", _resourceCulture);
            }
        }
        
        public static string ToolTabDeviceUploadMeasurementsTlt {
            get {
                return ResourceManager.GetString("ToolTabDeviceUploadMeasurementsTlt", _resourceCulture);
            }
        }
        
        public static string ToolTabDeviceUploadMeasurementsTxt {
            get {
                return ResourceManager.GetString("ToolTabDeviceUploadMeasurementsTxt", _resourceCulture);
            }
        }
        
        public static string ToolTabViewerOpenTlt {
            get {
                return ResourceManager.GetString("ToolTabViewerOpenTlt", _resourceCulture);
            }
        }
        
        public static string ToolTabViewerOpenTxt {
            get {
                return ResourceManager.GetString("ToolTabViewerOpenTxt", _resourceCulture);
            }
        }
        
        public static string Topology {
            get {
                return ResourceManager.GetString("Topology", _resourceCulture);
            }
        }
        
        public static string TopvwrTxt {
            get {
                return ResourceManager.GetString("TopvwrTxt", _resourceCulture);
            }
        }
        
        public static string TrcConfBackupFilesLimitTxt {
            get {
                return ResourceManager.GetString("TrcConfBackupFilesLimitTxt", _resourceCulture);
            }
        }
        
        public static string TrcConfBrowseTxt {
            get {
                return ResourceManager.GetString("TrcConfBrowseTxt", _resourceCulture);
            }
        }
        
        public static string TrcConfCategoryMaskTxt {
            get {
                return ResourceManager.GetString("TrcConfCategoryMaskTxt", _resourceCulture);
            }
        }
        
        public static string TrcConfEnabledTxt {
            get {
                return ResourceManager.GetString("TrcConfEnabledTxt", _resourceCulture);
            }
        }
        
        public static string TrcConfFilePathTxt {
            get {
                return ResourceManager.GetString("TrcConfFilePathTxt", _resourceCulture);
            }
        }
        
        public static string TrcConfLevelTxt {
            get {
                return ResourceManager.GetString("TrcConfLevelTxt", _resourceCulture);
            }
        }
        
        public static string TrcConfMaxFileSizeTxt {
            get {
                return ResourceManager.GetString("TrcConfMaxFileSizeTxt", _resourceCulture);
            }
        }
        
        public static string TrcConfOptionsMaskTxt {
            get {
                return ResourceManager.GetString("TrcConfOptionsMaskTxt", _resourceCulture);
            }
        }
        
        public static string TrcConfPriorityTxt {
            get {
                return ResourceManager.GetString("TrcConfPriorityTxt", _resourceCulture);
            }
        }
        
        public static string TrcConfRotationByBothTxt {
            get {
                return ResourceManager.GetString("TrcConfRotationByBothTxt", _resourceCulture);
            }
        }
        
        public static string TrcConfRotationByDateTxt {
            get {
                return ResourceManager.GetString("TrcConfRotationByDateTxt", _resourceCulture);
            }
        }
        
        public static string TrcConfRotationBySizeTxt {
            get {
                return ResourceManager.GetString("TrcConfRotationBySizeTxt", _resourceCulture);
            }
        }
        
        public static string TrcConfRotationTypeTxt {
            get {
                return ResourceManager.GetString("TrcConfRotationTypeTxt", _resourceCulture);
            }
        }
        
        public static string TrcConfSaveTxt {
            get {
                return ResourceManager.GetString("TrcConfSaveTxt", _resourceCulture);
            }
        }
        
        public static string TrcConfTitle {
            get {
                return ResourceManager.GetString("TrcConfTitle", _resourceCulture);
            }
        }
        
        public static string Trend {
            get {
                return ResourceManager.GetString("Trend", _resourceCulture);
            }
        }
        
        public static string TxtNofM {
            get {
                return ResourceManager.GetString("TxtNofM", _resourceCulture);
            }
        }
        
        public static string TYPE_INPUT {
            get {
                return ResourceManager.GetString("TYPE_INPUT", _resourceCulture);
            }
        }
        
        public static string TYPE_OUTPUT {
            get {
                return ResourceManager.GetString("TYPE_OUTPUT", _resourceCulture);
            }
        }
        
        public static string UNIT_BIT_TIMES {
            get {
                return ResourceManager.GetString("UNIT_BIT_TIMES", _resourceCulture);
            }
        }
        
        public static string UplMeasActionTypeDeleteTxt {
            get {
                return ResourceManager.GetString("UplMeasActionTypeDeleteTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasActionTypeImportDeleteTxt {
            get {
                return ResourceManager.GetString("UplMeasActionTypeImportDeleteTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasActionTypeImportTxt {
            get {
                return ResourceManager.GetString("UplMeasActionTypeImportTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasActionTypeNoneTxt {
            get {
                return ResourceManager.GetString("UplMeasActionTypeNoneTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgActionColTxt {
            get {
                return ResourceManager.GetString("UplMeasDlgActionColTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgActionStatusTxt {
            get {
                return ResourceManager.GetString("UplMeasDlgActionStatusTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgActiveDeviceTxt {
            get {
                return ResourceManager.GetString("UplMeasDlgActiveDeviceTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgBeginColTxt {
            get {
                return ResourceManager.GetString("UplMeasDlgBeginColTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgCableMName {
            get {
                return ResourceManager.GetString("UplMeasDlgCableMName", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgCloseOnUploadMsg {
            get {
                return ResourceManager.GetString("UplMeasDlgCloseOnUploadMsg", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgCloseTxt {
            get {
                return ResourceManager.GetString("UplMeasDlgCloseTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgEndColTxt {
            get {
                return ResourceManager.GetString("UplMeasDlgEndColTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgInputDataIncomplete700Msg {
            get {
                return ResourceManager.GetString("UplMeasDlgInputDataIncomplete700Msg", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgInputDataIncompleteMsg {
            get {
                return ResourceManager.GetString("UplMeasDlgInputDataIncompleteMsg", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgMeasurementStatusDeleted {
            get {
                return ResourceManager.GetString("UplMeasDlgMeasurementStatusDeleted", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgMeasurementStatusError {
            get {
                return ResourceManager.GetString("UplMeasDlgMeasurementStatusError", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgMeasurementStatusErrorMissingData {
            get {
                return ResourceManager.GetString("UplMeasDlgMeasurementStatusErrorMissingData", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgMeasurementStatusFinished {
            get {
                return ResourceManager.GetString("UplMeasDlgMeasurementStatusFinished", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgMeasurementStatusInit {
            get {
                return ResourceManager.GetString("UplMeasDlgMeasurementStatusInit", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgMeasurementStatusSaving {
            get {
                return ResourceManager.GetString("UplMeasDlgMeasurementStatusSaving", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgMeasurementStatusStarted {
            get {
                return ResourceManager.GetString("UplMeasDlgMeasurementStatusStarted", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgMeasurementStatusStopped {
            get {
                return ResourceManager.GetString("UplMeasDlgMeasurementStatusStopped", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgMeasurementStatusTransformingData {
            get {
                return ResourceManager.GetString("UplMeasDlgMeasurementStatusTransformingData", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgMeasurementStatusUploadingData {
            get {
                return ResourceManager.GetString("UplMeasDlgMeasurementStatusUploadingData", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgMeasurementStatusUploadingFrames {
            get {
                return ResourceManager.GetString("UplMeasDlgMeasurementStatusUploadingFrames", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgNameColTxt {
            get {
                return ResourceManager.GetString("UplMeasDlgNameColTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgNameTestColTxt {
            get {
                return ResourceManager.GetString("UplMeasDlgNameTestColTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgNetworkColTxt {
            get {
                return ResourceManager.GetString("UplMeasDlgNetworkColTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgNoToolConnectedMsg {
            get {
                return ResourceManager.GetString("UplMeasDlgNoToolConnectedMsg", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgOverwrittenMsg {
            get {
                return ResourceManager.GetString("UplMeasDlgOverwrittenMsg", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgPlausibilityMsg {
            get {
                return ResourceManager.GetString("UplMeasDlgPlausibilityMsg", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgProjectColTxt {
            get {
                return ResourceManager.GetString("UplMeasDlgProjectColTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgQMName {
            get {
                return ResourceManager.GetString("UplMeasDlgQMName", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgSegmentColTxt {
            get {
                return ResourceManager.GetString("UplMeasDlgSegmentColTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgSerialNumberTxt {
            get {
                return ResourceManager.GetString("UplMeasDlgSerialNumberTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgStartTxt {
            get {
                return ResourceManager.GetString("UplMeasDlgStartTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgStopTxt {
            get {
                return ResourceManager.GetString("UplMeasDlgStopTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgTestLocationColTxt {
            get {
                return ResourceManager.GetString("UplMeasDlgTestLocationColTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgText {
            get {
                return ResourceManager.GetString("UplMeasDlgText", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgTrendMName {
            get {
                return ResourceManager.GetString("UplMeasDlgTrendMName", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgUploadCanceledTxt {
            get {
                return ResourceManager.GetString("UplMeasDlgUploadCanceledTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgUploadFinishedTxt {
            get {
                return ResourceManager.GetString("UplMeasDlgUploadFinishedTxt", _resourceCulture);
            }
        }
        
        public static string VwRepStgAttachTab {
            get {
                return ResourceManager.GetString("VwRepStgAttachTab", _resourceCulture);
            }
        }
        
        public static string VwRepStgCommonTab {
            get {
                return ResourceManager.GetString("VwRepStgCommonTab", _resourceCulture);
            }
        }
        
        public static string VwRepStgPBT3Tab {
            get {
                return ResourceManager.GetString("VwRepStgPBT3Tab", _resourceCulture);
            }
        }
        
        public static string VwRepStgProtocolTab {
            get {
                return ResourceManager.GetString("VwRepStgProtocolTab", _resourceCulture);
            }
        }
        
        public static string VwTabMultiChannelOnlineTxt {
            get {
                return ResourceManager.GetString("VwTabMultiChannelOnlineTxt", _resourceCulture);
            }
        }
        
        public static string zh_CN {
            get {
                return ResourceManager.GetString("zh-CN", _resourceCulture);
            }
        }
        
        public static string IN_PROGRESSFormat(object arg0) {
            return string.Format(_resourceCulture, IN_PROGRESS, arg0);
        }
        
        public static string MainStatusStripRunningMeasTxtFormat(object arg0) {
            return string.Format(_resourceCulture, MainStatusStripRunningMeasTxt, arg0);
        }
        
        public static string MissingReportFilesMsgFormat(object arg0) {
            return string.Format(_resourceCulture, MissingReportFilesMsg, arg0);
        }
        
        public static string MsgCreateVwrRecorderChannelExFormat(object arg0) {
            return string.Format(_resourceCulture, MsgCreateVwrRecorderChannelEx, arg0);
        }
        
        public static string MsgDisconnectConnectedDeviceTxtFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, MsgDisconnectConnectedDeviceTxt, arg0, arg1);
        }
        
        public static string MsgDisconnectConnectedNetworkTxtFormat(object arg0, object arg1, object arg2, object arg3) {
            return string.Format(_resourceCulture, MsgDisconnectConnectedNetworkTxt, arg0, arg1, arg2, arg3);
        }
        
        public static string MsgDriverDeviceNotAcknowledgeFormat(object arg0) {
            return string.Format(_resourceCulture, MsgDriverDeviceNotAcknowledge, arg0);
        }
        
        public static string MsgDriverDeviceNotAvailableFormat(object arg0) {
            return string.Format(_resourceCulture, MsgDriverDeviceNotAvailable, arg0);
        }
        
        public static string MsgDriverFatalErrorFormat(object arg0) {
            return string.Format(_resourceCulture, MsgDriverFatalError, arg0);
        }
        
        public static string MsgDriverReadFramesFailedFormat(object arg0) {
            return string.Format(_resourceCulture, MsgDriverReadFramesFailed, arg0);
        }
        
        public static string MsgDriverReceiveBufferOverflowFormat(object arg0) {
            return string.Format(_resourceCulture, MsgDriverReceiveBufferOverflow, arg0);
        }
        
        public static string MsgFileDeleteExFormat(object arg0) {
            return string.Format(_resourceCulture, MsgFileDeleteEx, arg0);
        }
        
        public static string MsgFileDeleteInUseExFormat(object arg0) {
            return string.Format(_resourceCulture, MsgFileDeleteInUseEx, arg0);
        }
        
        public static string MsgMissingConfigFilesLogTxtFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, MsgMissingConfigFilesLogTxt, arg0, arg1);
        }
        
        public static string MsgMissingViewerDefinitionExFormat(object arg0) {
            return string.Format(_resourceCulture, MsgMissingViewerDefinitionEx, arg0);
        }
        
        public static string MsgRecorderChannelExFormat(object arg0) {
            return string.Format(_resourceCulture, MsgRecorderChannelEx, arg0);
        }
        
        public static string NetwrkNameCopyOfTxtFormat(object arg0) {
            return string.Format(_resourceCulture, NetwrkNameCopyOfTxt, arg0);
        }
        
        public static string OldFirmwareDeviceMsgFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, OldFirmwareDeviceMsg, arg0, arg1);
        }
        
        public static string PrjMsgOverwriteArchiveFormat(object arg0) {
            return string.Format(_resourceCulture, PrjMsgOverwriteArchive, arg0);
        }
        
        public static string PrjTabMsgClearNetworkTxtFormat(object arg0) {
            return string.Format(_resourceCulture, PrjTabMsgClearNetworkTxt, arg0);
        }
        
        public static string PrjTabMsgClearNetworkWithOpenFilesTxtFormat(object arg0) {
            return string.Format(_resourceCulture, PrjTabMsgClearNetworkWithOpenFilesTxt, arg0);
        }
        
        public static string PrjTabMsgCloseProjTxtFormat(object arg0) {
            return string.Format(_resourceCulture, PrjTabMsgCloseProjTxt, arg0);
        }
        
        public static string PrjTabMsgDeleteFileTxtFormat(object arg0) {
            return string.Format(_resourceCulture, PrjTabMsgDeleteFileTxt, arg0);
        }
        
        public static string PrjTabMsgDeleteFileWithViewersTxtFormat(object arg0) {
            return string.Format(_resourceCulture, PrjTabMsgDeleteFileWithViewersTxt, arg0);
        }
        
        public static string PrjTabMsgDeleteFolderTxtFormat(object arg0) {
            return string.Format(_resourceCulture, PrjTabMsgDeleteFolderTxt, arg0);
        }
        
        public static string PrjTabMsgDeleteNetworkTxtFormat(object arg0) {
            return string.Format(_resourceCulture, PrjTabMsgDeleteNetworkTxt, arg0);
        }
        
        public static string PrjTabMsgDeleteProjectTxtFormat(object arg0) {
            return string.Format(_resourceCulture, PrjTabMsgDeleteProjectTxt, arg0);
        }
        
        public static string PrjTabMsgDeleteProjExFormat(object arg0) {
            return string.Format(_resourceCulture, PrjTabMsgDeleteProjEx, arg0);
        }
        
        public static string PrjTabMsgGSDAlreadyExistsFormat(object arg0) {
            return string.Format(_resourceCulture, PrjTabMsgGSDAlreadyExists, arg0);
        }
        
        public static string PrjTabMsgGSDImportFormat(object arg0) {
            return string.Format(_resourceCulture, PrjTabMsgGSDImport, arg0);
        }
        
        public static string PrjTabMsgWrongPNOFormat(object arg0) {
            return string.Format(_resourceCulture, PrjTabMsgWrongPNO, arg0);
        }
        
        public static string PrjTabSkipLoadingFilesMsgFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, PrjTabSkipLoadingFilesMsg, arg0, arg1);
        }
        
        public static string QMFrmLblNoStationScanTxtFormat(object arg0) {
            return string.Format(_resourceCulture, QMFrmLblNoStationScanTxt, arg0);
        }
        
        public static string QMFrmLblStationScanCompletedTxtFormat(object arg0) {
            return string.Format(_resourceCulture, QMFrmLblStationScanCompletedTxt, arg0);
        }
        
        public static string RecorderChannelExceptionMsgFormat(object arg0, object arg1, object arg2) {
            return string.Format(_resourceCulture, RecorderChannelExceptionMsg, arg0, arg1, arg2);
        }
        
        public static string RecorderExceptionMsgFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, RecorderExceptionMsg, arg0, arg1);
        }
        
        public static string StartPgAutoFirmwareDeviceMsgFormat(object arg0, object arg1, object arg2, object arg3) {
            return string.Format(_resourceCulture, StartPgAutoFirmwareDeviceMsg, arg0, arg1, arg2, arg3);
        }
        
        public static string StartPgFirmwareDeviceNewMsgFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, StartPgFirmwareDeviceNewMsg, arg0, arg1);
        }
        
        public static string StartPgFirmwareUpdateCompatMsgFormat(object arg0, object arg1, object arg2) {
            return string.Format(_resourceCulture, StartPgFirmwareUpdateCompatMsg, arg0, arg1, arg2);
        }
        
        public static string StartPgManualFirmwareDeviceMsgFormat(object arg0, object arg1, object arg2) {
            return string.Format(_resourceCulture, StartPgManualFirmwareDeviceMsg, arg0, arg1, arg2);
        }
        
        public static string StartPgNotAllowedFirmwareDeviceMsgFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, StartPgNotAllowedFirmwareDeviceMsg, arg0, arg1);
        }
        
        public static string StgMeasurementsDefaultFilteringFormat(object arg0) {
            return string.Format(_resourceCulture, StgMeasurementsDefaultFiltering, arg0);
        }
        
        public static string ToolTabBoardNoTxtFormat(object arg0) {
            return string.Format(_resourceCulture, ToolTabBoardNoTxt, arg0);
        }
        
        public static string TxtNofMFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, TxtNofM, arg0, arg1);
        }
        
        public static string UplMeasDlgPlausibilityMsgFormat(object arg0) {
            return string.Format(_resourceCulture, UplMeasDlgPlausibilityMsg, arg0);
        }
        
        public static string UplMeasDlgUploadFinishedTxtFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, UplMeasDlgUploadFinishedTxt, arg0, arg1);
        }
        
        public static string VwTabMultiChannelOnlineTxtFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, VwTabMultiChannelOnlineTxt, arg0, arg1);
        }
    }
}
