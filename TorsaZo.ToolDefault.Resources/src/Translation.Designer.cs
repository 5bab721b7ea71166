namespace TorsaZo.ToolDefault.Resources {
    public partial class Translation {
        
        public static string SE_WRONG_FCS_COUNTER {
            get {
                return ResourceManager.GetString("SE_WRONG_FCS_COUNTER", _resourceCulture);
            }
        }
        
        public static string SE_WRONG_FCS_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_WRONG_FCS_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SE_WRONG_LER_COUNTER {
            get {
                return ResourceManager.GetString("SE_WRONG_LER_COUNTER", _resourceCulture);
            }
        }
        
        public static string SE_WRONG_LER_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_WRONG_LER_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SE_WRONG_SAE_BIT_COUNTER {
            get {
                return ResourceManager.GetString("SE_WRONG_SAE_BIT_COUNTER", _resourceCulture);
            }
        }
        
        public static string SE_WRONG_SAE_BIT_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_WRONG_SAE_BIT_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SE_WRONG_SD_COUNTER {
            get {
                return ResourceManager.GetString("SE_WRONG_SD_COUNTER", _resourceCulture);
            }
        }
        
        public static string SE_WRONG_SD_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_WRONG_SD_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SE_WRONG_SDR_COUNTER {
            get {
                return ResourceManager.GetString("SE_WRONG_SDR_COUNTER", _resourceCulture);
            }
        }
        
        public static string SE_WRONG_SDR_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_WRONG_SDR_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SI_BAUD_RATE {
            get {
                return ResourceManager.GetString("SI_BAUD_RATE", _resourceCulture);
            }
        }
        
        public static string SI_BAUD_RATE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SI_BAUD_RATE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SI_BUS_CYCLE_DURATION {
            get {
                return ResourceManager.GetString("SI_BUS_CYCLE_DURATION", _resourceCulture);
            }
        }
        
        public static string SI_BUS_CYCLE_DURATION_DESCRIPTION {
            get {
                return ResourceManager.GetString("SI_BUS_CYCLE_DURATION_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SI_BUS_CYCLE_NUMBER {
            get {
                return ResourceManager.GetString("SI_BUS_CYCLE_NUMBER", _resourceCulture);
            }
        }
        
        public static string SI_BUS_CYCLE_NUMBER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SI_BUS_CYCLE_NUMBER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SI_BUS_DATA {
            get {
                return ResourceManager.GetString("SI_BUS_DATA", _resourceCulture);
            }
        }
        
        public static string SI_BUS_DEVICES {
            get {
                return ResourceManager.GetString("SI_BUS_DEVICES", _resourceCulture);
            }
        }
        
        public static string SI_DIAG_COUNTER {
            get {
                return ResourceManager.GetString("SI_DIAG_COUNTER", _resourceCulture);
            }
        }
        
        public static string SI_DIAG_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SI_DIAG_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SI_IDENTIFICATION {
            get {
                return ResourceManager.GetString("SI_IDENTIFICATION", _resourceCulture);
            }
        }
        
        public static string SI_MIN_AVG_MAX_BUS_CYCLE {
            get {
                return ResourceManager.GetString("SI_MIN_AVG_MAX_BUS_CYCLE", _resourceCulture);
            }
        }
        
        public static string SI_MIN_AVG_MAX_BUS_CYCLE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SI_MIN_AVG_MAX_BUS_CYCLE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SI_RESTART_COUNTER {
            get {
                return ResourceManager.GetString("SI_RESTART_COUNTER", _resourceCulture);
            }
        }
        
        public static string SI_RESTART_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SI_RESTART_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SI_RETRY_COUNTER {
            get {
                return ResourceManager.GetString("SI_RETRY_COUNTER", _resourceCulture);
            }
        }
        
        public static string SI_RETRY_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SI_RETRY_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SI_SEGMENT_NAME {
            get {
                return ResourceManager.GetString("SI_SEGMENT_NAME", _resourceCulture);
            }
        }
        
        public static string SI_SEGMENT_NAME_DESCRIPTION {
            get {
                return ResourceManager.GetString("SI_SEGMENT_NAME_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SI_SLAVES_NOT_RESPONDING {
            get {
                return ResourceManager.GetString("SI_SLAVES_NOT_RESPONDING", _resourceCulture);
            }
        }
        
        public static string SI_SLAVES_NOT_RESPONDING_DESCRIPTION {
            get {
                return ResourceManager.GetString("SI_SLAVES_NOT_RESPONDING_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SI_SLAVES_WITH_DIAGNOSTICS {
            get {
                return ResourceManager.GetString("SI_SLAVES_WITH_DIAGNOSTICS", _resourceCulture);
            }
        }
        
        public static string SI_SLAVES_WITH_DIAGNOSTICS_DESCRIPTION {
            get {
                return ResourceManager.GetString("SI_SLAVES_WITH_DIAGNOSTICS_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SI_STATIONS_NOT_IN_DP_CYCLE {
            get {
                return ResourceManager.GetString("SI_STATIONS_NOT_IN_DP_CYCLE", _resourceCulture);
            }
        }
        
        public static string SI_STATIONS_NOT_IN_DP_CYCLE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SI_STATIONS_NOT_IN_DP_CYCLE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SI_TEST_LOCATION {
            get {
                return ResourceManager.GetString("SI_TEST_LOCATION", _resourceCulture);
            }
        }
        
        public static string SI_TEST_LOCATION_DESCRIPTION {
            get {
                return ResourceManager.GetString("SI_TEST_LOCATION_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SI_TOTAL_NUMBER_EVENTS {
            get {
                return ResourceManager.GetString("SI_TOTAL_NUMBER_EVENTS", _resourceCulture);
            }
        }
        
        public static string SI_TOTAL_NUMBER_MASTERS {
            get {
                return ResourceManager.GetString("SI_TOTAL_NUMBER_MASTERS", _resourceCulture);
            }
        }
        
        public static string SI_TOTAL_NUMBER_MASTERS_DESCRIPTION {
            get {
                return ResourceManager.GetString("SI_TOTAL_NUMBER_MASTERS_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SI_TOTAL_NUMBER_SLAVES {
            get {
                return ResourceManager.GetString("SI_TOTAL_NUMBER_SLAVES", _resourceCulture);
            }
        }
        
        public static string SI_TOTAL_NUMBER_SLAVES_DESCRIPTION {
            get {
                return ResourceManager.GetString("SI_TOTAL_NUMBER_SLAVES_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_POLL_COUNTER {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_POLL_COUNTER", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_POLL_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_POLL_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_REQ_SLOT_NUMBER {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_REQ_SLOT_NUMBER", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_REQ_SLOT_NUMBER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_REQ_SLOT_NUMBER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_REQ_SPECIFIER {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_REQ_SPECIFIER", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_REQ_SPECIFIER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_REQ_SPECIFIER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_REQ_TIME_STAMP {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_REQ_TIME_STAMP", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_REQ_TIME_STAMP_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_REQ_TIME_STAMP_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_REQ_TYPE {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_REQ_TYPE", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_REQ_TYPE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_REQ_TYPE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_REQUEST {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_REQUEST", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_REQUEST_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_REQUEST_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_RES_SLOT_NUMBER {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_RES_SLOT_NUMBER", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_RES_SLOT_NUMBER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_RES_SLOT_NUMBER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_RES_SPECIFIER {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_RES_SPECIFIER", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_RES_SPECIFIER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_RES_SPECIFIER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_RES_TIME_STAMP {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_RES_TIME_STAMP", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_RES_TIME_STAMP_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_RES_TIME_STAMP_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_RES_TYPE {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_RES_TYPE", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_RES_TYPE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_RES_TYPE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_RESPONSE {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_RESPONSE", _resourceCulture);
            }
        }
        
        public static string SLACIO_ALARM_ACK_RESPONSE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_ALARM_ACK_RESPONSE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_INVALID_DP_REQUEST_TYPE {
            get {
                return ResourceManager.GetString("SLACIO_INVALID_DP_REQUEST_TYPE", _resourceCulture);
            }
        }
        
        public static string SLACIO_INVALID_DP_REQUEST_TYPE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_INVALID_DP_REQUEST_TYPE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_INVALID_FDL_REQUEST_TYPE {
            get {
                return ResourceManager.GetString("SLACIO_INVALID_FDL_REQUEST_TYPE", _resourceCulture);
            }
        }
        
        public static string SLACIO_INVALID_FDL_REQUEST_TYPE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_INVALID_FDL_REQUEST_TYPE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_INVALID_REQUEST {
            get {
                return ResourceManager.GetString("SLACIO_INVALID_REQUEST", _resourceCulture);
            }
        }
        
        public static string SLACIO_INVALID_REQUEST_COUNTER {
            get {
                return ResourceManager.GetString("SLACIO_INVALID_REQUEST_COUNTER", _resourceCulture);
            }
        }
        
        public static string SLACIO_INVALID_REQUEST_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_INVALID_REQUEST_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_INVALID_REQUEST_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_INVALID_REQUEST_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_INVALID_RESPONSE {
            get {
                return ResourceManager.GetString("SLACIO_INVALID_RESPONSE", _resourceCulture);
            }
        }
        
        public static string SLACIO_INVALID_RESPONSE_COUNTER {
            get {
                return ResourceManager.GetString("SLACIO_INVALID_RESPONSE_COUNTER", _resourceCulture);
            }
        }
        
        public static string SLACIO_INVALID_RESPONSE_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_INVALID_RESPONSE_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_INVALID_RESPONSE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_INVALID_RESPONSE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_INVALID_RESPONSE_TYPE {
            get {
                return ResourceManager.GetString("SLACIO_INVALID_RESPONSE_TYPE", _resourceCulture);
            }
        }
        
        public static string SLACIO_INVALID_RESPONSE_TYPE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_INVALID_RESPONSE_TYPE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_NEGATIVE_RESPONSE {
            get {
                return ResourceManager.GetString("SLACIO_NEGATIVE_RESPONSE", _resourceCulture);
            }
        }
        
        public static string SLACIO_NEGATIVE_RESPONSE_COUNTER {
            get {
                return ResourceManager.GetString("SLACIO_NEGATIVE_RESPONSE_COUNTER", _resourceCulture);
            }
        }
        
        public static string SLACIO_NEGATIVE_RESPONSE_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_NEGATIVE_RESPONSE_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_NEGATIVE_RESPONSE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_NEGATIVE_RESPONSE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_NEGATIVE_RESPONSE_TYPE {
            get {
                return ResourceManager.GetString("SLACIO_NEGATIVE_RESPONSE_TYPE", _resourceCulture);
            }
        }
        
        public static string SLACIO_NEGATIVE_RESPONSE_TYPE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_NEGATIVE_RESPONSE_TYPE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_REQ_INDEX {
            get {
                return ResourceManager.GetString("SLACIO_READ_REQ_INDEX", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_REQ_INDEX_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_READ_REQ_INDEX_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_REQ_LENGTH {
            get {
                return ResourceManager.GetString("SLACIO_READ_REQ_LENGTH", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_REQ_LENGTH_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_READ_REQ_LENGTH_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_REQ_SLOT_NUMBER {
            get {
                return ResourceManager.GetString("SLACIO_READ_REQ_SLOT_NUMBER", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_REQ_SLOT_NUMBER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_READ_REQ_SLOT_NUMBER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_REQ_TIME_STAMP {
            get {
                return ResourceManager.GetString("SLACIO_READ_REQ_TIME_STAMP", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_REQ_TIME_STAMP_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_READ_REQ_TIME_STAMP_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_REQUEST {
            get {
                return ResourceManager.GetString("SLACIO_READ_REQUEST", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_REQUEST_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_READ_REQUEST_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_RES_INDEX {
            get {
                return ResourceManager.GetString("SLACIO_READ_RES_INDEX", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_RES_INDEX_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_READ_RES_INDEX_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_RES_LENGTH {
            get {
                return ResourceManager.GetString("SLACIO_READ_RES_LENGTH", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_RES_LENGTH_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_READ_RES_LENGTH_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_RES_SLOT_NUMBER {
            get {
                return ResourceManager.GetString("SLACIO_READ_RES_SLOT_NUMBER", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_RES_SLOT_NUMBER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_READ_RES_SLOT_NUMBER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_RES_TIME_STAMP {
            get {
                return ResourceManager.GetString("SLACIO_READ_RES_TIME_STAMP", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_RES_TIME_STAMP_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_READ_RES_TIME_STAMP_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_RESPONSE {
            get {
                return ResourceManager.GetString("SLACIO_READ_RESPONSE", _resourceCulture);
            }
        }
        
        public static string SLACIO_READ_RESPONSE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_READ_RESPONSE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_RETRIES {
            get {
                return ResourceManager.GetString("SLACIO_RETRIES", _resourceCulture);
            }
        }
        
        public static string SLACIO_RETRIES_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_RETRIES_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_RETRIES_IN_POLL_CYCLE {
            get {
                return ResourceManager.GetString("SLACIO_RETRIES_IN_POLL_CYCLE", _resourceCulture);
            }
        }
        
        public static string SLACIO_RETRIES_IN_POLL_CYCLE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_RETRIES_IN_POLL_CYCLE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_RETRIES_PER_POLL_CYCLE {
            get {
                return ResourceManager.GetString("SLACIO_RETRIES_PER_POLL_CYCLE", _resourceCulture);
            }
        }
        
        public static string SLACIO_RETRIES_PER_POLL_CYCLE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_RETRIES_PER_POLL_CYCLE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_RETRY_COUNTER {
            get {
                return ResourceManager.GetString("SLACIO_RETRY_COUNTER", _resourceCulture);
            }
        }
        
        public static string SLACIO_RETRY_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_RETRY_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_STATE {
            get {
                return ResourceManager.GetString("SLACIO_STATE", _resourceCulture);
            }
        }
        
        public static string SLACIO_STATE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_STATE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_REQ_INDEX {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_REQ_INDEX", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_REQ_INDEX_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_REQ_INDEX_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_REQ_LENGTH {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_REQ_LENGTH", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_REQ_LENGTH_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_REQ_LENGTH_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_REQ_SLOT_NUMBER {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_REQ_SLOT_NUMBER", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_REQ_SLOT_NUMBER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_REQ_SLOT_NUMBER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_REQ_TIME_STAMP {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_REQ_TIME_STAMP", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_REQ_TIME_STAMP_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_REQ_TIME_STAMP_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_REQUEST {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_REQUEST", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_REQUEST_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_REQUEST_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_RES_INDEX {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_RES_INDEX", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_RES_INDEX_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_RES_INDEX_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_RES_LENGTH {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_RES_LENGTH", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_RES_LENGTH_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_RES_LENGTH_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_RES_SLOT_NUMBER {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_RES_SLOT_NUMBER", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_RES_SLOT_NUMBER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_RES_SLOT_NUMBER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_RES_TIME_STAMP {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_RES_TIME_STAMP", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_RES_TIME_STAMP_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_RES_TIME_STAMP_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_RESPONSE {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_RESPONSE", _resourceCulture);
            }
        }
        
        public static string SLACIO_WRITE_RESPONSE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLACIO_WRITE_RESPONSE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLCIO_INPUT {
            get {
                return ResourceManager.GetString("SLCIO_INPUT", _resourceCulture);
            }
        }
        
        public static string SLCIO_INPUT_BUS_CYCLE_NUMBER {
            get {
                return ResourceManager.GetString("SLCIO_INPUT_BUS_CYCLE_NUMBER", _resourceCulture);
            }
        }
        
        public static string SLCIO_INPUT_BUS_CYCLE_NUMBER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLCIO_INPUT_BUS_CYCLE_NUMBER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLCIO_INPUT_CFG_DATA_LENGTH {
            get {
                return ResourceManager.GetString("SLCIO_INPUT_CFG_DATA_LENGTH", _resourceCulture);
            }
        }
        
        public static string SLCIO_INPUT_CFG_DATA_LENGTH_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLCIO_INPUT_CFG_DATA_LENGTH_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLCIO_INPUT_DATA {
            get {
                return ResourceManager.GetString("SLCIO_INPUT_DATA", _resourceCulture);
            }
        }
        
        public static string SLCIO_INPUT_DATA_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLCIO_INPUT_DATA_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLCIO_INPUT_DATA_LENGTH {
            get {
                return ResourceManager.GetString("SLCIO_INPUT_DATA_LENGTH", _resourceCulture);
            }
        }
        
        public static string SLCIO_INPUT_DATA_LENGTH_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLCIO_INPUT_DATA_LENGTH_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLCIO_INPUT_NUMBER_IO_CYCLES {
            get {
                return ResourceManager.GetString("SLCIO_INPUT_NUMBER_IO_CYCLES", _resourceCulture);
            }
        }
        
        public static string SLCIO_INPUT_NUMBER_IO_CYCLES_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLCIO_INPUT_NUMBER_IO_CYCLES_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLCIO_INPUT_TIME_STAMP {
            get {
                return ResourceManager.GetString("SLCIO_INPUT_TIME_STAMP", _resourceCulture);
            }
        }
        
        public static string SLCIO_INPUT_TIME_STAMP_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLCIO_INPUT_TIME_STAMP_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLCIO_OUTPUT {
            get {
                return ResourceManager.GetString("SLCIO_OUTPUT", _resourceCulture);
            }
        }
        
        public static string SLCIO_OUTPUT_BUS_CYCLE_NUMBER {
            get {
                return ResourceManager.GetString("SLCIO_OUTPUT_BUS_CYCLE_NUMBER", _resourceCulture);
            }
        }
        
        public static string SLCIO_OUTPUT_BUS_CYCLE_NUMBER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SLCIO_OUTPUT_BUS_CYCLE_NUMBER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SLCIO_OUTPUT_CFG_DATA_LENGTH {
            get {
                return ResourceManager.GetString("SLCIO_OUTPUT_CFG_DATA_LENGTH", _resourceCulture);
            }
        }
    }
}
