/*
 * Holds the constants for decoding diagnostic parameter data. PRM1, PRM2 and the two redundancy
 * enums are [Flags] sets that are combined with bitwise OR and tested by masking.
 * PARAMETERS_NODE_NAMES is a plain ordinal list that starts at zero.
 */
using System;
using TorsaZo.Utils;

namespace TorsaZo.Wrappers.Dissectors.Diagnose {
    #region PARAMETERS

    /// <summary>
    /// Bits 0x01 through 0x10 are assigned. There is no zero member, so an empty value formats as
    /// "0".
    /// </summary>
    [Flags]
    public enum PARAMETERS_PRM1_NODE_NAMES {
        GSDK_WD_BASE_1MS = 0x0001,
        GSDK_WD_BASE_10MS = 0x0002,
        GSDK_PUBLISHER_ENABLE = 0x0004,
        GSDK_FAIL_SAFE = 0x0008,
        GSDK_DPV1_ENABLE = 0x0010,
    }

    [Flags]
    public enum PARAMETERS_PRM2_NODE_NAMES {
        GSDK_USER_CHECK = 0x0001,
        GSDK_NORMAL_CHECK = 0x0002,
        
        /// <summary>
        /// The check bits take 0x01 and 0x02, and the six alarm enables take 0x04 to 0x80, so all
        /// eight bits of a byte are used.
        /// </summary>
        GSDK_ENABLE_ALARM_UPDATE = 0x0004,
        GSDK_ENABLE_ALARM_STATUS = 0x0008,
        GSDK_ENABLE_ALARM_MS = 0x0010,
        GSDK_ENABLE_ALARM_DIAG = 0x0020,
        GSDK_ENABLE_ALARM_PROCESS = 0x0040,
        GSDK_ENABLE_ALARM_PP = 0x0080,
    }

    /// <summary>
    /// Values are implicit and sequential from 0, so inserting a member shifts every later one.
    /// GSDK_WD_BASE_1MS is 27 here but 0x0001 in PARAMETERS_PRM1_NODE_NAMES, so convert between the
    /// two by name, not by cast.
    /// </summary>
    public enum PARAMETERS_NODE_NAMES {
        GSDK_NO_PARMETERS_INFO,
        GSDK_IDENT_NO,
        GSDK_MODEL,
        GSDK_NO_GSD,
        GSDK_NO_GSD_INFO_AVAILABLE,
        GSDK_IMPORT_GSD,
        GSDK_ACTIVATE_WD,
        GSDK_ACTIVATE_FREEZE,
        GSDK_ACTIVATE_SYNC,
        GSDK_LOCK_0,
        GSDK_LOCK_1,
        GSDK_LOCK_2,
        GSDK_EXT_PARAM_DECODING_IMPOSSIBLE,
        GSDK_MIN_TSDR,
        GSDK_GROUP,
        GSDK_DPV1_STATUS,
        GSDK_EXT_COMPACT,
        GSDK_EXT_PARAMETERS,
        GSDK_EXT_MODULAR,
        GSDK_EXT,
        GSDK_PARAMS_DEFAULT_OFFSET,
        GSDK_OFFSET,
        GSDK_TYPE,
        GSDK_VALUE,
        GSDK_NO_CONFIG,
        GSDK_SLOT,
        GSDK_NONE,
        GSDK_WD_BASE_1MS,
        GSDK_WD_BASE_10MS,
        GSDK_PUBLISHER_ENABLE,
        GSDK_FAIL_SAFE,
        GSDK_DPV1_ENABLE,
        GSDK_TOTAL_ALARMS,
        GSDK_PARAMS_STRUCTURED,
        GSDK_ISOCHRON,
        GSDK_PARAMS_CMD,
        GSDK_GROUP_ALL
    } // PARAMETERS_NODE_NAMES

    [Flags]
    public enum REDUNDANCY_STATUS {
        /// <summary>
        /// Bits 0x01 and 0x20 have no member, so a raw value that contains either one formats
        /// through ToString as a plain number.
        /// </summary>
        GSDK_RS_PRIMARY_REQUEST = 0x0002,
        GSDK_RS_START_MSAC1 = 0x0004,
        GSDK_RS_STOP_MSAC1 = 0x0008,
        GSDK_RS_CHECK_PROPERTIES = 0x0010,
        GSDK_RS_MASTER_STATE_CLEAR = 0x0040
    }// REDUNDANCY_STATUS


    [Flags]
    public enum REDUNDANCY_DPV1_STATUS {
        GSDK_V1_BACKUP = 0x0001,
        GSDK_V1_PRIMARY = 0x0002,
        GSDK_V1_HW_DEFECT = 0x0004,
        GSDK_V1_DATA_EXCHANGE = 0x0008,
        GSDK_V1_FAIL_SAFE = 0x0010,
        /// <summary>
        /// Occupies its own bit, distinct from GSDK_V1_FAIL_SAFE.
        /// </summary>
        GSDK_V1_BAUD_RATE = 0x0020,
        GSDK_V1_OUTPUT_HOLD = 0x0040
    } // REDUNDANCY_DPV1_STATUS

    #endregion
} // namespace TorsaZo.Wrappers.Dissectors.Diagnose
