/*
 * Numeric codes shared with the native recorder: recording modes, log resolution and rotation
 * settings, frame and device command identifiers, channel run modes and types, and device roles,
 * colours and error sources. Each enum fixes its underlying type so a value casts to the integer
 * width used at the native boundary. The native side reads the assigned numbers, not the order in
 * which members are listed.
 */
namespace Recording
{
    // REC_Mode
    public enum REC_Mode : uint
    {
        /// <summary>
        /// 0 is RecModeInvalid, so a default-initialised REC_Mode reads as invalid.
        /// </summary>
        RecModeInvalid=0,
        RecModeInst=1,
        RecModeLong=2
    };

    // DIAG_STATE_LOG_DateTimeResolution
    public enum DIAG_STATE_LOG_DateTimeResolution : ushort
    {
        /// <summary>
        /// Numbers rise with longer periods, from 1 for minutely to 6 for yearly.
        /// </summary>
        Yearly   = 6,
        Monthly  = 5,
        Weekly   = 4,
        Daily    = 3,
        Hourly   = 2,
        Minutely = 1
    }

    // DIAG_STATE_LOG_RotationCriteria
    public enum DIAG_STATE_LOG_RotationCriteria : byte
    {
        By_SIZE = 2,
        By_DATE = 1,
        /// <summary>
        /// 3 equals By_DATE | By_SIZE (1 | 2), so the two criteria combine as bits.
        /// </summary>
        By_DATE_AND_SIZE = 3
    }

    // FRAME_REC_Command
    public enum FRAME_REC_Command : int
    {
        /// <summary>
        /// Frame commands use the 0x02xx range and are not listed in numeric order; for example
        /// GET_ALL_FRAMES 0x0213 follows GET_FRAMES 0x0204.
        /// </summary>
        Cmd_FRAME_START_TRACE                   = 0x0201, //513
        Cmd_FRAME_STOP_TRACE                    = 0x0202, //514
        Cmd_FRAME_SET_REC_MODE                  = 0x0203, //515
        Cmd_FRAME_CMD_GET_FRAMES                = 0x0204, //516
        Cmd_FRAME_CMD_GET_ALL_FRAMES            = 0x0213, //531
        Cmd_FRAME_CMD_GET_FRAMES_BETWEEN        = 0x0214, //532
        Cmd_FRAME_CMD_GET_CURRENT_INSTANT_INFO  = 0x0205, //517
        Cmd_FRAME_CMD_GET_CURRENT_LONGTERM_INFO = 0x0206, //518
        Cmd_FRAME_CMD_SET_REC_FLT               = 0x0207, //519
        Cmd_FRAME_CMD_RESET_REC_FLT             = 0x0208, //520
        Cmd_FRAME_CMD_SET_DISPL_FLT             = 0x0215, //533
        /// <summary>
        /// 0x0217 is listed before RESET_DISPL_FLT 0x0216, though it is numerically after it.
        /// </summary>
        Cmd_FRAME_CMD_SET_ABORT_DISPL_FLT       = 0x0217, //535
        Cmd_FRAME_CMD_RESET_DISPL_FLT           = 0x0216, //534
        Cmd_FRAME_CMD_SET_START_TRG             = 0x0209, //521
        Cmd_FRAME_CMD_RESET_START_TRG           = 0x020A, //522
        Cmd_FRAME_CMD_SET_STOP_TRG              = 0x020B, //523
        Cmd_FRAME_CMD_RESET_STOP_TRG            = 0x020C, //524
        Cmd_FRAME_CMD_SET_INST_PARAMS           = 0x020D, //525
        Cmd_FRAME_CMD_SET_LONGTERM_PARAMS       = 0x020E, //526
        Cmd_FRAME_CMD_SAVE_INSTANT_BUFFER       = 0x020F, //527
        Cmd_FRAME_CMD_FIND_FRAME_POS            = 0x0210, //528
        Cmd_FRAME_CMD_FIND_FRAME_POS_BY_TIME    = 0x0211, //529
        Cmd_FRAME_CMD_SEARCH_FRAME              = 0x0212  //530
    }

    // REC_CHANNEL_RUN_MODE
    public enum REC_CHANNEL_RUN_MODE : int
    {
        /// <summary>
        /// Offline is 0, so a default-initialised value reads as offline.
        /// </summary>
        RunModeOffline = 0,
        RunModeOnline = 1
    }

    // REC_ChannelType
    public enum REC_ChannelType : uint
    {
        CHANNEL_TYPE_PB = 1,
        CHANNEL_TYPE_PN = 2
    }

    // REC_Command
    public enum REC_Command : uint
    {
        /// <summary>
        /// Cmd_NULL 0 is the default of an unset REC_Command; later values skip around, such as
        /// SET_BAUDRATE 34 beside GET_BAUDRATE 8, and GET_SET_LICENSE 1032.
        /// </summary>
        Cmd_NULL                      = 0,
        Cmd_INIT                      = 1,
        Cmd_TERMINATE                 = 2,
        Cmd_ABORT                     = 3,
        Cmd_OPEN                      = 4,
        Cmd_CLOSE                     = 5,
        Cmd_START_DEVICE              = 6,
        Cmd_STOP_DEVICE               = 7,
        Cmd_GET_BAUDRATE              = 8,
        Cmd_SET_BAUDRATE              = 34,
        Cmd_GET_DEVICE_STATUS         = 9,
        Cmd_GET_ALL_DEVICE_INFOS      = 10,
        Cmd_GET_DEVICE_INFO           = 17,
        Cmd_GET_LAST_ERROR            = 11,
        Cmd_GET_FILE_HEADER           = 12,
        Cmd_SET_REPLAY_DELAY          = 13,
        Cmd_GET_REC_STATE             = 14,
        Cmd_GET_START_SYSTEM_TIME_REF = 15,
        Cmd_GET_STOP_SYSTEM_TIME_REF  = 21,
        Cmd_GET_CH_RUN_MODE           = 16,
        Cmd_REG_ERR_CHANEL            = 19,
        Cmd_UNREG_ERR_CHANEL          = 20,
        Cmd_GET_CONNECTED_TOOLS       = 22,
        Cmd_SET_CONNECTED_TOOLS       = 23,
        Cmd_GET_LAST_CONNECTED_TOOL   = 24,
        Cmd_SET_LAST_CONNECTED_TOOL   = 25,
        Cmd_GET_ABSOLUTE_PATH         = 32,
        Cmd_SET_ABSOLUTE_PATH         = 33,
        Cmd_GET_SET_LICENSE           = 1032,
        Cmd_START_FIRMWARE            = 37,
        Cmd_STOP_FIRMWARE             = 38,
        Cmd_DOWNLOAD_FIRMWARE         = 36,
        Cmd_GET_FW_BASE_VERSION       = 39,
        Cmd_GET_FW_FILE_INFO          = 40,
        Cmd_INIT_TRACING              = 41
    }

    // REC_ComponentType
    public enum REC_ComponentType : ushort
    {
        /// <summary>
        /// NOT_SET is 0, the value of a default-initialised field.
        /// </summary>
        NOT_SET = 0,
        MASTER = 1,
        SLAVE = 2
    }

    // REC_DeviceColours
    public enum REC_DeviceColours : ushort
    {
        /// <summary>
        /// RED is 0, so a default-initialised REC_DeviceColours reads as RED; the later colours are
        /// 1, 2, 4 and 8.
        /// </summary>
        DIAG_DEVICE_COLOUR_RED = 0,
        DIAG_DEVICE_COLOUR_YELLOW = 1,
        DIAG_DEVICE_COLOUR_ORANGE = 2,
        DIAG_DEVICE_COLOUR_GREEN = 4,
        DIAG_DEVICE_COLOUR_BLUE = 8
    }

    // REC_DeviceType
    public enum REC_DeviceType : int
    {
        Master = 1,
        Slave = 2
    }

    // REC_ErrNotificationType
    public enum REC_ErrNotificationType : int
    {
        /// <summary>
        /// These are the numbers that arrive as errSource in an ErrorNotificationCallback.
        /// </summary>
        FrameError = 1,
        DiagnoseError = 2
    }
}
