/*
 * Declares option enums for saving, tabs and check states, plus the frame-type and service codes
 * used by the settings. ISettings has five methods, and each applies a settings file by name to
 * the recording filter, display filter, start trigger, stop trigger or search.
 */
namespace TorsaZo.Core.Settings
{    
    public enum SaveOption
    { 
        OnTitle = 0,
        None = 1
    }

    public enum TabOption
    {
        Addresses = 0,
        FDL = 1,
        DP = 2,
        All = 3
    }

    public enum CheckOption
    {
        Unchecked = 0,
        Checked = 1,
        Partial = 2 
    }

    /// <summary>
    /// The codes in FDL_FrameTypes, FDL_Services, DPV0, DPV1, DPV2 and DPMM together fill 0x80 to
    /// 0xB4, with each value used once, so a raw code maps back to exactly one enum member. For
    /// example, 0x93 is DPV2.SETTINGS_CLOCK_VALUE, sitting between DPV0's 0x92 and DPMM's 0x94.
    /// </summary>
    public enum FDL_FrameTypes
    {
        SETTINGS_TOKEN = 0x81,
        SETTINGS_SD1 = 0x83,
        SETTINGS_SD2 = 0x80,
        SETTINGS_SD3 = 0x84,
        SETTINGS_SHORT_ACK = 0x82,
        
        SETTINGS_ERROR_FRAMES = 0x85,
        
        SETTINGS_REPEATED_FRAMES = 0x86
    }
    
    public enum FDL_Services
    {
        SETTINGS_SDA = 0x87,
        SETTINGS_SRD = 0x88,
        SETTINGS_SDN = 0x89,
        
        /// <summary>
        /// Declared out of numeric order: SETTINGS_FMS below is 0x8A and SETTINGS_FDL_STATUS is
        /// 0x8B.
        /// </summary>
        SETTINGS_FDL_STATUS = 0x8B,
        SETTINGS_FMS = 0x8A
    }

    public enum DPV2
    {
        SETTINGS_INITIATE_LOAD = 0xAB,
        SETTINGS_PUSH = 0xAC,
        SETTINGS_PULL = 0xAD,
        SETTINGS_TERMINATE_LOAD = 0xAE,
        
        SETTINGS_START = 0xAF,
        SETTINGS_STOP = 0xB0,
        SETTINGS_RESUME = 0xB1,
        SETTINGS_RESET = 0xB2,
        SETTINGS_CALL = 0xB3,
        
        SETTINGS_GET_FI_STATE = 0xB4,

        /// <summary>
        /// Lies outside the rest of DPV2's 0xAB to 0xB4 run, in the gap between DPV0 and DPMM.
        /// </summary>
        SETTINGS_CLOCK_VALUE = 0x93,
    }

    public enum DPV1
    {
        SETTINGS_POLL = 0x9F,
        SETTINGS_READ = 0xA0,
        SETTINGS_WRITE = 0xA1,
        SETTINGS_ALARM_ACK = 0xA2,
        SETTINGS_RESOURCE_MANAGER = 0xA3,
        SETTINGS_INITIATE = 0xA4,
        SETTINGS_ABORT = 0xA5,
        SETTINGS_IDLE = 0xA6,
        SETTINGS_C2_POLL = 0xA7,
        SETTINGS_C2_READ = 0xA8,
        SETTINGS_C2_WRITE = 0xA9,
        SETTINGS_DATA_TRANSPORT = 0xAA,
    }
   
    public enum DPV0
    {
        SETTINGS_DATA_EXCHANGE = 0x8C,
        SETTINGS_CHK_CFG = 0x8D,
        SETTINGS_SET_PRM = 0x8E,
        SETTINGS_SET_PRM_EXT = 0x8F,
        SETTINGS_SLAVE_DIAG = 0x90,
        SETTINGS_GLOBAL_CONTROL = 0x91,
        SETTINGS_SET_TIME_EVENT = 0x92,

        /// <summary>
        /// DPV0 resumes here after the DPMM block 0x94 to 0x9A, so its codes are not one contiguous
        /// run.
        /// </summary>
        SETTINGS_GET_CFG = 0x9B,
        SETTINGS_RD_INPUT = 0x9C,
        SETTINGS_RD_OUTPUT = 0x9D,
        SETTINGS_SET_SLAVE_ADDRESS = 0x9E,
    }

    public enum DPMM
    {
        SETTINGS_GET_MASTER_DIAG = 0x94,
        SETTINGS_START_SEQ = 0x95,
        SETTINGS_DOWNLOAD = 0x96,
        SETTINGS_UPLOAD = 0x97,
        SETTINGS_END_SEQ = 0x98,

        SETTINGS_ACT_PARA_BCT = 0x99,
        SETTINGS_ACT_PARAM = 0x9A,        
    }

    public interface ISettings
    {
        void ApplyRecordingFilter(string fileName);

        void ApplyDisplayFilter(string fileName);

        void ApplyStartTrigger(string fileName);

        void ApplyStopTrigger(string fileName);

        void UseSearch(string fileName);
    }
}
