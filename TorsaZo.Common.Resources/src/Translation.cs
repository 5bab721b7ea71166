namespace TorsaZo.Common.Resources {
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.4.0.0")]
    public class Translation {
        
        private static System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static System.Globalization.CultureInfo _resourceCulture;

        public Translation() {
        }

        public static object InternalSyncObject {
            get {
                if ((object.ReferenceEquals(_internalSyncObject, null))) {
                    System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(_resourceManager, null))) {
                    lock (InternalSyncObject) {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            System.Threading.Interlocked.Exchange(ref _resourceManager, new System.Resources.ResourceManager("TorsaZo.Common.Resources.Translation", typeof(Translation).Assembly));
                        }
                    }
                }
                return _resourceManager;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }

        public static string BaudrateKbitPerSec {
            get {
                return ResourceManager.GetString("BaudrateKbitPerSec", _resourceCulture);
            }
        }
        
        public static string BaudrateMbitPerSec {
            get {
                return ResourceManager.GetString("BaudrateMbitPerSec", _resourceCulture);
            }
        }
        
        public static string BtnOKTxt {
            get {
                return ResourceManager.GetString("BtnOKTxt", _resourceCulture);
            }
        }
        
        public static string FNK_D_LEN {
            get {
                return ResourceManager.GetString("FNK_D_LEN", _resourceCulture);
            }
        }
        
        public static string FNK_DIAG_STATION1_CFG_FAULT {
            get {
                return ResourceManager.GetString("FNK_DIAG_STATION1_CFG_FAULT", _resourceCulture);
            }
        }
        
        public static string FNK_DIAG_STATION1_EXT_DIAG {
            get {
                return ResourceManager.GetString("FNK_DIAG_STATION1_EXT_DIAG", _resourceCulture);
            }
        }
        
        public static string FNK_DIAG_STATION1_INVALID_SLAVE_RES {
            get {
                return ResourceManager.GetString("FNK_DIAG_STATION1_INVALID_SLAVE_RES", _resourceCulture);
            }
        }
        
        public static string FNK_DIAG_STATION1_MASTER_LOCK {
            get {
                return ResourceManager.GetString("FNK_DIAG_STATION1_MASTER_LOCK", _resourceCulture);
            }
        }
        
        public static string FNK_DIAG_STATION1_NOT_EXISTENT {
            get {
                return ResourceManager.GetString("FNK_DIAG_STATION1_NOT_EXISTENT", _resourceCulture);
            }
        }
        
        public static string FNK_DIAG_STATION1_NOT_READY {
            get {
                return ResourceManager.GetString("FNK_DIAG_STATION1_NOT_READY", _resourceCulture);
            }
        }
        
        public static string FNK_DIAG_STATION1_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("FNK_DIAG_STATION1_NOT_SUPPORTED", _resourceCulture);
            }
        }
        
        public static string FNK_DIAG_STATION1_PRM_FAULT {
            get {
                return ResourceManager.GetString("FNK_DIAG_STATION1_PRM_FAULT", _resourceCulture);
            }
        }
        
        public static string FNK_DIAG_STATION2_DEACTIVATED {
            get {
                return ResourceManager.GetString("FNK_DIAG_STATION2_DEACTIVATED", _resourceCulture);
            }
        }
        
        public static string FNK_DIAG_STATION2_FREEZE_MODE {
            get {
                return ResourceManager.GetString("FNK_DIAG_STATION2_FREEZE_MODE", _resourceCulture);
            }
        }
        
        public static string FNK_DIAG_STATION2_PRM_REQ {
            get {
                return ResourceManager.GetString("FNK_DIAG_STATION2_PRM_REQ", _resourceCulture);
            }
        }
        
        public static string FNK_DIAG_STATION2_STAT_DIAG {
            get {
                return ResourceManager.GetString("FNK_DIAG_STATION2_STAT_DIAG", _resourceCulture);
            }
        }
        
        public static string FNK_DIAG_STATION2_SYNC_MODE {
            get {
                return ResourceManager.GetString("FNK_DIAG_STATION2_SYNC_MODE", _resourceCulture);
            }
        }
        
        public static string FNK_DIAG_STATION2_WD_ON {
            get {
                return ResourceManager.GetString("FNK_DIAG_STATION2_WD_ON", _resourceCulture);
            }
        }
        
        public static string FNK_DIAG_STATION3_EXT_DIAG_OVERFLOW {
            get {
                return ResourceManager.GetString("FNK_DIAG_STATION3_EXT_DIAG_OVERFLOW", _resourceCulture);
            }
        }
        
        public static string FNK_GSD {
            get {
                return ResourceManager.GetString("FNK_GSD", _resourceCulture);
            }
        }
        
        public static string FNK_S_LEN {
            get {
                return ResourceManager.GetString("FNK_S_LEN", _resourceCulture);
            }
        }
        
        public static string FNK_SET_PRM_MIN_SDR {
            get {
                return ResourceManager.GetString("FNK_SET_PRM_MIN_SDR", _resourceCulture);
            }
        }
        
        public static string FNK_SET_PRM_STATION_STATUS_BIT3 {
            get {
                return ResourceManager.GetString("FNK_SET_PRM_STATION_STATUS_BIT3", _resourceCulture);
            }
        }
        
        public static string FNK_SET_PRM_STATION_STATUS_BIT5 {
            get {
                return ResourceManager.GetString("FNK_SET_PRM_STATION_STATUS_BIT5", _resourceCulture);
            }
        }
        
        public static string FNK_SET_PRM_USER_PRM_DATA {
            get {
                return ResourceManager.GetString("FNK_SET_PRM_USER_PRM_DATA", _resourceCulture);
            }
        }
        
        public static string FNK_WD_FACT_1_2_EXPL {
            get {
                return ResourceManager.GetString("FNK_WD_FACT_1_2_EXPL", _resourceCulture);
            }
        }
        
        public static string FrmStgSettingsDP {
            get {
                return ResourceManager.GetString("FrmStgSettingsDP", _resourceCulture);
            }
        }
        
        public static string GSDK_INTEGER16 {
            get {
                return ResourceManager.GetString("GSDK_INTEGER16", _resourceCulture);
            }
        }
        
        public static string GSDK_INTEGER32 {
            get {
                return ResourceManager.GetString("GSDK_INTEGER32", _resourceCulture);
            }
        }
        
        public static string GSDK_INTEGER64 {
            get {
                return ResourceManager.GetString("GSDK_INTEGER64", _resourceCulture);
            }
        }
        
        public static string GSDK_INTEGER8 {
            get {
                return ResourceManager.GetString("GSDK_INTEGER8", _resourceCulture);
            }
        }
        
        public static string GSDK_OFF {
            get {
                return ResourceManager.GetString("GSDK_OFF", _resourceCulture);
            }
        }
        
        public static string GSDK_ON {
            get {
                return ResourceManager.GetString("GSDK_ON", _resourceCulture);
            }
        }
        
        public static string GSDK_PARAMS_CMD {
            get {
                return ResourceManager.GetString("GSDK_PARAMS_CMD", _resourceCulture);
            }
        }
        
        public static string GSDK_UNSIGNED16 {
            get {
                return ResourceManager.GetString("GSDK_UNSIGNED16", _resourceCulture);
            }
        }
        
        public static string GsdTabCaption {
            get {
                return ResourceManager.GetString("GsdTabCaption", _resourceCulture);
            }
        }
        
        public static string LICENSE_ECO_STRING {
            get {
                return ResourceManager.GetString("LICENSE_ECO_STRING", _resourceCulture);
            }
        }
        
        public static string PrnRptExportCSV {
            get {
                return ResourceManager.GetString("PrnRptExportCSV", _resourceCulture);
            }
        }
        
        public static string QualogEvalNotMeasuredShort {
            get {
                return ResourceManager.GetString("QualogEvalNotMeasuredShort", _resourceCulture);
            }
        }
        
        public static string QualogEvalTimeoutShort {
            get {
                return ResourceManager.GetString("QualogEvalTimeoutShort", _resourceCulture);
            }
        }
        
        public static string QualogNotMeasuredBarShortTxt {
            get {
                return ResourceManager.GetString("QualogNotMeasuredBarShortTxt", _resourceCulture);
            }
        }
        
        public static string QualogSeconds {
            get {
                return ResourceManager.GetString("QualogSeconds", _resourceCulture);
            }
        }
        
        public static string RepParamEvaluation_NM {
            get {
                return ResourceManager.GetString("RepParamEvaluation_NM", _resourceCulture);
            }
        }
        
        public static string RepParamEvaluation_OK {
            get {
                return ResourceManager.GetString("RepParamEvaluation_OK", _resourceCulture);
            }
        }
        
        public static string RepParamLocationInfo {
            get {
                return ResourceManager.GetString("RepParamLocationInfo", _resourceCulture);
            }
        }
        
        public static string RepParamNotMeasured {
            get {
                return ResourceManager.GetString("RepParamNotMeasured", _resourceCulture);
            }
        }
        
        public static string SETTINGS_ACT_PARA_BCT {
            get {
                return ResourceManager.GetString("SETTINGS_ACT_PARA_BCT", _resourceCulture);
            }
        }
        
        public static string SETTINGS_ACT_PARAM {
            get {
                return ResourceManager.GetString("SETTINGS_ACT_PARAM", _resourceCulture);
            }
        }
        
        public static string SETTINGS_ALARM_ACK {
            get {
                return ResourceManager.GetString("SETTINGS_ALARM_ACK", _resourceCulture);
            }
        }
        
        public static string SETTINGS_C2_POLL {
            get {
                return ResourceManager.GetString("SETTINGS_C2_POLL", _resourceCulture);
            }
        }
        
        public static string SETTINGS_C2_READ {
            get {
                return ResourceManager.GetString("SETTINGS_C2_READ", _resourceCulture);
            }
        }
        
        public static string SETTINGS_C2_WRITE {
            get {
                return ResourceManager.GetString("SETTINGS_C2_WRITE", _resourceCulture);
            }
        }
        
        public static string SETTINGS_CALL {
            get {
                return ResourceManager.GetString("SETTINGS_CALL", _resourceCulture);
            }
        }
        
        public static string SETTINGS_CHK_CFG {
            get {
                return ResourceManager.GetString("SETTINGS_CHK_CFG", _resourceCulture);
            }
        }
        
        public static string SETTINGS_END_SEQ {
            get {
                return ResourceManager.GetString("SETTINGS_END_SEQ", _resourceCulture);
            }
        }
        
        public static string SETTINGS_FMS {
            get {
                return ResourceManager.GetString("SETTINGS_FMS", _resourceCulture);
            }
        }
        
        public static string SETTINGS_GET_CFG {
            get {
                return ResourceManager.GetString("SETTINGS_GET_CFG", _resourceCulture);
            }
        }
        
        public static string SETTINGS_GET_FI_STATE {
            get {
                return ResourceManager.GetString("SETTINGS_GET_FI_STATE", _resourceCulture);
            }
        }
        
        public static string SETTINGS_GET_MASTER_DIAG {
            get {
                return ResourceManager.GetString("SETTINGS_GET_MASTER_DIAG", _resourceCulture);
            }
        }
        
        public static string SETTINGS_RD_INPUT {
            get {
                return ResourceManager.GetString("SETTINGS_RD_INPUT", _resourceCulture);
            }
        }
        
        public static string SETTINGS_RD_OUTPUT {
            get {
                return ResourceManager.GetString("SETTINGS_RD_OUTPUT", _resourceCulture);
            }
        }
        
        public static string SETTINGS_SD1 {
            get {
                return ResourceManager.GetString("SETTINGS_SD1", _resourceCulture);
            }
        }
        
        public static string SETTINGS_SD2 {
            get {
                return ResourceManager.GetString("SETTINGS_SD2", _resourceCulture);
            }
        }
        
        public static string SETTINGS_SD3 {
            get {
                return ResourceManager.GetString("SETTINGS_SD3", _resourceCulture);
            }
        }
        
        public static string SETTINGS_SDA {
            get {
                return ResourceManager.GetString("SETTINGS_SDA", _resourceCulture);
            }
        }
        
        public static string SETTINGS_SDN {
            get {
                return ResourceManager.GetString("SETTINGS_SDN", _resourceCulture);
            }
        }
        
        public static string SETTINGS_SET_PRM {
            get {
                return ResourceManager.GetString("SETTINGS_SET_PRM", _resourceCulture);
            }
        }
        
        public static string SETTINGS_SET_PRM_EXT {
            get {
                return ResourceManager.GetString("SETTINGS_SET_PRM_EXT", _resourceCulture);
            }
        }
        
        public static string SETTINGS_SLAVE_DIAG {
            get {
                return ResourceManager.GetString("SETTINGS_SLAVE_DIAG", _resourceCulture);
            }
        }
        
        public static string SETTINGS_SRD {
            get {
                return ResourceManager.GetString("SETTINGS_SRD", _resourceCulture);
            }
        }
        
        public static string StgDPTxt {
            get {
                return ResourceManager.GetString("StgDPTxt", _resourceCulture);
            }
        }
        
        public static string StgFDLTxt {
            get {
                return ResourceManager.GetString("StgFDLTxt", _resourceCulture);
            }
        }
        
        public static string StgGenDPV0 {
            get {
                return ResourceManager.GetString("StgGenDPV0", _resourceCulture);
            }
        }
        
        public static string StgGenDPV1 {
            get {
                return ResourceManager.GetString("StgGenDPV1", _resourceCulture);
            }
        }
        
        public static string StgGenDPV2 {
            get {
                return ResourceManager.GetString("StgGenDPV2", _resourceCulture);
            }
        }
        
        public static string StgPATxt {
            get {
                return ResourceManager.GetString("StgPATxt", _resourceCulture);
            }
        }
        
        public static string ToolTabSerialNoTxt {
            get {
                return ResourceManager.GetString("ToolTabSerialNoTxt", _resourceCulture);
            }
        }
        
        public static string TrcConfConfigurationTxt {
            get {
                return ResourceManager.GetString("TrcConfConfigurationTxt", _resourceCulture);
            }
        }
        
        public static string TrcConfModuleTxt {
            get {
                return ResourceManager.GetString("TrcConfModuleTxt", _resourceCulture);
            }
        }
        
        public static string UplMeasDlgMeasurementStatusTxt {
            get {
                return ResourceManager.GetString("UplMeasDlgMeasurementStatusTxt", _resourceCulture);
            }
        }
        
        public static string VwTabOnlineTxt {
            get {
                return ResourceManager.GetString("VwTabOnlineTxt", _resourceCulture);
            }
        }

        public static string RepParamLocationInfoFormat(object arg0) {
            return string.Format(_resourceCulture, RepParamLocationInfo, arg0);
        }

        public static string ToolTabSerialNoTxtFormat(object arg0) {
            return string.Format(_resourceCulture, ToolTabSerialNoTxt, arg0);
        }

        public static string UplMeasDlgMeasurementStatusTxtFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, UplMeasDlgMeasurementStatusTxt, arg0, arg1);
        }

        public static string VwTabOnlineTxtFormat(object arg0) {
            return string.Format(_resourceCulture, VwTabOnlineTxt, arg0);
        }

        public class ResourceNames {
            
            public const string BaudrateKbitPerSec = "BaudrateKbitPerSec";
            
            public const string BaudrateMbitPerSec = "BaudrateMbitPerSec";
            
            public const string BtnOKTxt = "BtnOKTxt";
            
            public const string FNK_D_LEN = "FNK_D_LEN";
            
            public const string FNK_DIAG_STATION1_CFG_FAULT = "FNK_DIAG_STATION1_CFG_FAULT";
            
            public const string FNK_DIAG_STATION1_EXT_DIAG = "FNK_DIAG_STATION1_EXT_DIAG";
            
            public const string FNK_DIAG_STATION1_INVALID_SLAVE_RES = "FNK_DIAG_STATION1_INVALID_SLAVE_RES";
            
            public const string FNK_DIAG_STATION1_MASTER_LOCK = "FNK_DIAG_STATION1_MASTER_LOCK";
            
            public const string FNK_DIAG_STATION1_NOT_EXISTENT = "FNK_DIAG_STATION1_NOT_EXISTENT";
            
            public const string FNK_DIAG_STATION1_NOT_READY = "FNK_DIAG_STATION1_NOT_READY";
            
            public const string FNK_DIAG_STATION1_NOT_SUPPORTED = "FNK_DIAG_STATION1_NOT_SUPPORTED";
            
            public const string FNK_DIAG_STATION1_PRM_FAULT = "FNK_DIAG_STATION1_PRM_FAULT";
            
            public const string FNK_DIAG_STATION2_DEACTIVATED = "FNK_DIAG_STATION2_DEACTIVATED";
            
            public const string FNK_DIAG_STATION2_FREEZE_MODE = "FNK_DIAG_STATION2_FREEZE_MODE";
            
            public const string FNK_DIAG_STATION2_PRM_REQ = "FNK_DIAG_STATION2_PRM_REQ";
            
            public const string FNK_DIAG_STATION2_STAT_DIAG = "FNK_DIAG_STATION2_STAT_DIAG";
            
            public const string FNK_DIAG_STATION2_SYNC_MODE = "FNK_DIAG_STATION2_SYNC_MODE";
            
            public const string FNK_DIAG_STATION2_WD_ON = "FNK_DIAG_STATION2_WD_ON";
            
            public const string FNK_DIAG_STATION3_EXT_DIAG_OVERFLOW = "FNK_DIAG_STATION3_EXT_DIAG_OVERFLOW";
            
            public const string FNK_GSD = "FNK_GSD";
            
            public const string FNK_S_LEN = "FNK_S_LEN";
            
            public const string FNK_SET_PRM_MIN_SDR = "FNK_SET_PRM_MIN_SDR";
            
            public const string FNK_SET_PRM_STATION_STATUS_BIT3 = "FNK_SET_PRM_STATION_STATUS_BIT3";
            
            public const string FNK_SET_PRM_STATION_STATUS_BIT5 = "FNK_SET_PRM_STATION_STATUS_BIT5";
            
            public const string FNK_SET_PRM_USER_PRM_DATA = "FNK_SET_PRM_USER_PRM_DATA";
            
            public const string FNK_WD_FACT_1_2_EXPL = "FNK_WD_FACT_1_2_EXPL";
            
            public const string FrmStgSettingsDP = "FrmStgSettingsDP";
            
            public const string GSDK_INTEGER16 = "GSDK_INTEGER16";
            
            public const string GSDK_INTEGER32 = "GSDK_INTEGER32";
            
            public const string GSDK_INTEGER64 = "GSDK_INTEGER64";
            
            public const string GSDK_INTEGER8 = "GSDK_INTEGER8";
            
            public const string GSDK_OFF = "GSDK_OFF";
            
            public const string GSDK_ON = "GSDK_ON";
            
            public const string GSDK_PARAMS_CMD = "GSDK_PARAMS_CMD";
            
            public const string GSDK_UNSIGNED16 = "GSDK_UNSIGNED16";
            
            public const string GsdTabCaption = "GsdTabCaption";
            
            public const string LICENSE_ECO_STRING = "LICENSE_ECO_STRING";
            
            public const string PrnRptExportCSV = "PrnRptExportCSV";
            
            public const string QualogEvalNotMeasuredShort = "QualogEvalNotMeasuredShort";
            
            public const string QualogEvalTimeoutShort = "QualogEvalTimeoutShort";
            
            public const string QualogNotMeasuredBarShortTxt = "QualogNotMeasuredBarShortTxt";
            
            public const string QualogSeconds = "QualogSeconds";
            
            public const string RepParamEvaluation_NM = "RepParamEvaluation_NM";
            
            public const string RepParamEvaluation_OK = "RepParamEvaluation_OK";
            
            public const string RepParamLocationInfo = "RepParamLocationInfo";
            
            public const string RepParamNotMeasured = "RepParamNotMeasured";
            
            public const string SETTINGS_ACT_PARA_BCT = "SETTINGS_ACT_PARA_BCT";
            
            public const string SETTINGS_ACT_PARAM = "SETTINGS_ACT_PARAM";
            
            public const string SETTINGS_ALARM_ACK = "SETTINGS_ALARM_ACK";
            
            public const string SETTINGS_C2_POLL = "SETTINGS_C2_POLL";
            
            public const string SETTINGS_C2_READ = "SETTINGS_C2_READ";
            
            public const string SETTINGS_C2_WRITE = "SETTINGS_C2_WRITE";
            
            public const string SETTINGS_CALL = "SETTINGS_CALL";
            
            public const string SETTINGS_CHK_CFG = "SETTINGS_CHK_CFG";
            
            public const string SETTINGS_END_SEQ = "SETTINGS_END_SEQ";
            
            public const string SETTINGS_FMS = "SETTINGS_FMS";
            
            public const string SETTINGS_GET_CFG = "SETTINGS_GET_CFG";
            
            public const string SETTINGS_GET_FI_STATE = "SETTINGS_GET_FI_STATE";
            
            public const string SETTINGS_GET_MASTER_DIAG = "SETTINGS_GET_MASTER_DIAG";
            
            public const string SETTINGS_RD_INPUT = "SETTINGS_RD_INPUT";
            
            public const string SETTINGS_RD_OUTPUT = "SETTINGS_RD_OUTPUT";
            
            public const string SETTINGS_SD1 = "SETTINGS_SD1";
            
            public const string SETTINGS_SD2 = "SETTINGS_SD2";
            
            public const string SETTINGS_SD3 = "SETTINGS_SD3";
            
            public const string SETTINGS_SDA = "SETTINGS_SDA";
            
            public const string SETTINGS_SDN = "SETTINGS_SDN";
            
            public const string SETTINGS_SET_PRM = "SETTINGS_SET_PRM";
            
            public const string SETTINGS_SET_PRM_EXT = "SETTINGS_SET_PRM_EXT";
            
            public const string SETTINGS_SLAVE_DIAG = "SETTINGS_SLAVE_DIAG";
            
            public const string SETTINGS_SRD = "SETTINGS_SRD";
            
            public const string StgDPTxt = "StgDPTxt";
            
            public const string StgFDLTxt = "StgFDLTxt";
            
            public const string StgGenDPV0 = "StgGenDPV0";
            
            public const string StgGenDPV1 = "StgGenDPV1";
            
            public const string StgGenDPV2 = "StgGenDPV2";
            
            public const string StgPATxt = "StgPATxt";
            
            public const string ToolTabSerialNoTxt = "ToolTabSerialNoTxt";
            
            public const string TrcConfConfigurationTxt = "TrcConfConfigurationTxt";
            
            public const string TrcConfModuleTxt = "TrcConfModuleTxt";
            
            public const string UplMeasDlgMeasurementStatusTxt = "UplMeasDlgMeasurementStatusTxt";
            
            public const string VwTabOnlineTxt = "VwTabOnlineTxt";
        }
    }
}
