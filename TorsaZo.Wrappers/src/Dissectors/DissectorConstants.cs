namespace TorsaZo.Wrappers.Dissectors
{
    /// <summary>
    /// Represents dissector constants.
    /// </summary>
    public class DissectorConstants
    {
        public const string PRIMITIVE_REQUEST = "Request";
        public const string PRIMITIVE_RESPONSE = "Response";

        /// <summary>
        /// Constant_Ptp_netMaxFrameFC
        /// </summary>
        public const byte MAX_DP_NRS_FC = 0xdf;
        /// <summary>
        /// C_MAX_DPV1_FRAME_FC
        /// </summary>
        public const byte MAX_DPV1_FC = 0x5d; // 93
        /// <summary>
        /// C_MIN_DP_NRS_FC
        /// </summary>
        public const byte MIN_DP_NRS_FC = 0xd0;
        /// <summary>
        /// C_MIN_DPV1_FRAME_FC
        /// </summary>
        public const byte MIN_DPV1_FC = 0x47; // 71
        /// <summary>
        /// C_DIAG_COUNT_OFFSET_V1
        /// </summary>
        public const int VAL_DIAG_COUNT_OFFSET = 6;
        /// <summary>
        /// VAL_MS2_SAP
        /// </summary>
        public const byte VAL_MS2_SAP = 0x32;
        /// <summary>
        /// VAL_MS1_SAP
        /// </summary>
        public const byte VAL_MS1_SAP = 0x33;
        /// <summary>
        /// VAL_MM_SAP
        /// </summary>
        public const byte VAL_MM_SAP = 0x36;
        /// <summary>
        /// VAL_MS0_SAP
        /// </summary>
        public const byte VAL_MS0_SAP = 0x3e;

        #region DPV0 SAP-Codes on the Master Class 2 side
        /// <summary>
        /// C_DSAP_SET_EXT_PARAM_V0 
        /// </summary>
        public const byte VAL_DPV0_MS_DSAP_SET_EXT_PARAM = 0x35;
        /// <summary>
        /// C_DSAP_SET_SLAVE_ADD_V0
        /// </summary>
        public const byte VAL_DPV0_MS_DSAP_SET_SLAVE_ADD = 0x37;
        /// <summary>
        /// C_DSAP_READ_INPUT_V0
        /// </summary>
        public const byte VAL_DPV0_MS_DSAP_READ_INPUT = 0x38;
        /// <summary>
        /// C_DSAP_READ_OUTPUT_V0
        /// </summary>
        public const byte VAL_DPV0_MS_DSAP_READ_OUTPUT = 0x39;
        /// <summary>
        /// C_DSAP_GLOBAL_CONTROL_V0
        /// </summary>
        public const byte VAL_DPV0_MS_DSAP_GLOBAL_CONTROL = 0x3a;
        /// <summary>
        /// C_DSAP_GET_CONFIG_V0
        /// </summary>
        public const byte VAL_DPV0_MS_DSAP_GET_CONFIG = 0x3b;
        /// <summary>
        /// C_DSAP_DIAGNOSIS_V0
        /// </summary>
        public const byte VAL_DPV0_MS_DSAP_DIAGNOSIS = 0x3c;
        /// <summary>
        /// C_DSAP_SET_PARAM_V0
        /// </summary>
        public const byte VAL_DPV0_MS_DSAP_SET_PARAM = 0x3d;
        /// <summary>
        /// C_DSAP_CHK_CONFIG_V0
        /// </summary>
        public const byte VAL_DPV0_MS_DSAP_CHK_CONFIG = 0x3e;
        #endregion
        /// <summary>
        /// C_ED
        /// </summary>
        public const byte VAL_ED = 0x16;
        /// <summary>
        /// C_ERROR_DECODE_DPV1
        /// </summary>
        public const byte VAL_ERROR_DECODE_DPV1 = 0x80;
        /// <summary>
        /// D_FRAME_ADDRESS_WITH_SAP
        /// </summary>
        public const int VAL_FRAME_ADDRESS_WITH_SAP = 0xff00;
        /// <summary>
        /// VAL_NIL_SAP
        /// </summary>
        public const byte VAL_NIL_SAP = 0xff;
        /// <summary>
        /// C_SC
        /// </summary>
        public const byte VAL_SC = 0xe5;
        /// <summary>
        /// C_SC_HEADER_LENGTH
        /// </summary>
        public const int VAL_SC_HEADER_LEN = 1;
        /// <summary>
        /// C_SC_HEADER_LENGTH_PA
        /// </summary>
        public const int VAL_SC_PA_HEADER_LEN = 7;
        /// <summary>
        /// C_SD1
        /// </summary>
        public const byte VAL_SD1 = 0x10;
        /// <summary>
        /// C_UD1_HEADER_LENGTH
        /// </summary>
        public const int VAL_SD1_HEADER_LEN = 6;
        /// <summary>
        /// C_UD1_HEADER_LENGTH_PA
        /// </summary>
        public const int VAL_SD1_PA_HEADER_LEN = 10;
        /// <summary>
        /// C_SD2
        /// </summary>
        public const byte VAL_SD2 = 0x68;        
        /// <summary>
        /// C_UD2_HEADER_LENGTH
        /// </summary>
        public const int VAL_SD2_HEADER_LEN = 9;
        /// <summary>
        /// C_UD2_HEADER_LENGTH_PA
        /// </summary>
        public const int VAL_SD2_PA_HEADER_LEN = 13;
        /// <summary>
        /// C_SD3
        /// </summary>
        public const byte VAL_SD3 = 0xa2;        
        /// <summary>
        /// C_UD3_HEADER_LENGTH
        /// </summary>
        public const int VAL_SD3_HEADER_LEN = 6;
        /// <summary>
        /// C_UD3_HEADER_LENGTH_PA
        /// </summary>
        public const int VAL_SD3_PA_HEADER_LEN = 10;
        /// <summary>
        /// C_SD4
        /// </summary>
        public const byte VAL_SD4 = 0xdc;
        /// <summary>
        /// C_ADD_OFFSET
        /// </summary>
        public const int VAL_SET_PARAM_COUNT_OFFSET = 7;
        /// <summary>
        /// Offset of the new slave address.
        /// </summary>
        public const int VAL_SET_SLV_ADD_OFFSET = 4;
        /// <summary>
        /// C_TD_HEADER_LENGTH
        /// </summary>
        public const int VAL_TOKEN_HEADER_LEN = 3;
        /// <summary>
        /// C_TD_HEADER_LENGTH_PA
        /// </summary>
        public const int VAL_TOKEN_PA_HEADER_LEN = 9;
        /// <summary>
        /// Constant master type.
        /// Is used when the master occupies token.
        /// </summary>
        public const string VAL_TYPE_MASTER = "Master";
        /// <summary>
        /// Constant slave type.
        /// Is used when the master does not occupy token.
        /// </summary>
        public const string VAL_TYPE_SLAVE = "Slave";
        /// <summary>
        /// D_FDL_SERVICE_TYPE_AND_STATUS_MASK
        /// </summary>
        public const byte FDL_SERVICE_TYPE_AND_STATUS_MASK = 0xc0;
        /// <summary>
        /// D_FDL_SERVICE_TYPE_MASK
        /// </summary>
        public const byte FDL_SERVICE_MASK = 0x3f;        
    }
}
