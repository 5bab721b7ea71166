/*
 * Status codes returned by recorder operations, declared with no access modifier, so the enum is
 * internal to this assembly. Zero means success, small positive values carry a non-error status or
 * Sana device errors, and recorder errors are negative. Several names share one value, so a raw
 * code cannot always be turned back into a single name. Enum.ToString picks one of the duplicate
 * names, and Enum.IsDefined only says that some name matches.
 */
using System.Xml.Serialization;

using TorsaZo.Configuration.Definitions;
using TorsaZo.Logger;

namespace TorsaZo.Core.Exceptions
{
/// <summary>
///   This enumeration shows the error that can occur during measurement    
/// </summary>
  enum RecErrorDescription
  {
        /// <summary>
        /// REC_OK is the only zero value. REC_DATA_NOT_CHANGED is the only positive value outside
        /// the Sana group, but it equals SANA_ERR_DEV_NOT_SUPPORTED at 0x01, so a sign test cannot
        /// tell those two apart.
        /// </summary>
        REC_OK                        =  0x0000,
    REC_DATA_NOT_CHANGED  =  0x0001,
    /// <summary>
    /// Recorder errors count down one step at a time from -0x0001 to -0x0022, and each name in this
    /// run has its own negative code.
    /// </summary>
    REC_ERR_NOT_INIT                               = -0x0001,
    REC_ERR_CHANNEL_IN_USE                         = -0x0002,
    REC_ERR_CHANNEL_NOT_OPEN                       = -0x0003,
    REC_ERR_INVALID_STATE                          = -0x0004,
    REC_ERR_INIT                                   = -0x0005,
    REC_ERR_UNDEF_CMD                              = -0x0006,
    REC_ERR_INVALID_CMD                            = -0x0007,
    REC_ERR_OPEN                                   = -0x0008,
    REC_ERR_CLOSE                                  = -0x0009,
    REC_ERR_ALREADY_RUNNING                        = -0x000A,
    REC_ERR_NOT_RUNNING                            = -0x000B,
    REC_ERR_START                                  = -0x000C,
    REC_ERR_STOP                                   = -0x000D,
    REC_ERR_FILTER_SET                             = -0x000E,
    REC_ERR_START_TRIGGER_SET                      = -0x000F,
    REC_ERR_STOP_TRIGGER_SET                       = -0x0010,
    REC_ERR_FILE_PATH                              = -0x0011,
    REC_ERR_INVALID_CHANNEL_TYPE                   = -0x0012,
    REC_ERR_CHANNEL_TYPE_NOT_IMPL                  = -0x0013,
    REC_ERR_START_DEVICE                           = -0x0014,
    REC_ERR_STOP_DEVICE                            = -0x0015,
    REC_ERR_CAN_NOT_SET_PROPERTY                   = -0x0016,
    REC_ERR_HW_TYPE_NOT_SUPPORTED                  = -0x0017,     
    REC_ERR_DEVICE_NOT_AVAILABLE                   = -0x0018,
    REC_ERR_DEV_INFO_NOT_SUPPORTED                 = -0x0019,
    REC_ERR_DEV_STATE_NOT_SUPPORTED                = -0x001A,
    REC_ERR_CAN_NOT_SET_TRIGGER                    = -0x001B,
    REC_ERR_PARAMETER                              = -0x001C,
    REC_ERR_BF_NOT_INIT                            = -0x001D,
    REC_ERR_ON_WRITE_TO_FILE                       = -0x001E,
    REC_ERR_FILE_HEADER_INIT                       = -0x001F,
    REC_ERR_NO_DATA_AVAILABLE                      = -0x0020,
    REC_ERR_FILE_CONVERTING                        = -0x0021,
    REC_ERR_READ_FILE                              = -0x0022,
    /// <summary>
    /// REC_ERR_MIN and the four entries after it take -0x0064 to -0x0068, well apart from the
    /// -0x0001 to -0x0039 run. The list then resumes at -0x0023, so declaration order does not
    /// follow numeric order.
    /// </summary>
    REC_ERR_MIN                                    = -0x0064,
    REC_ERR_MAX_CHANNEL_NUMBER_REACHED             = -0x0065,
    REC_ERR_ALLREADY_STARTED                       = -0x0066,
    REC_ERR_TRACE_NOT_STARTED                      = -0x0067,
    REC_ERR_DIAG_NOT_STARTED                       = -0x0068,
    /// <summary>
    /// These three continue the run that stopped at -0x0022, so -0x0023 to -0x0025 follow
    /// REC_ERR_READ_FILE numerically even though they are declared after the -0x0064 group.
    /// </summary>
    REC_ERR_GET_SET_LICENSE                        = -0x0023,
    REC_ERR_CHANNEL_ALREADY_IN_USE                 = -0x0024,
    REC_ERR_TIMEOUT                                = -0x0025,

    // ERRORS ONLY FROM recOperations
    REC_ERR_START_FIRMWARE                         = -0x0026,
    REC_ERR_SET_GET_PARAMETER                      = -0x0027,
    REC_ERR_DATA_SIZE                              = -0x0028,
    REC_ERR_WRONG_CRC                              = -0x0029,
    REC_ERR_BUFFER_TOO_SMALL                       = -0x002A,
    REC_ERR_UPLOAD_INITIATE                        = -0x002B,
    REC_ERR_UPLOAD_MISSING_DATA                    = -0x002C,
    REC_ERR_ABORT                                  = -0x002D,
    REC_ERR_OPEN_FILE                              = -0x002E,
    REC_ERR_UPLOAD_FILE                            = -0x002F,
    REC_ERR_WRONG_CHECKSUM                         = -0x0030,
    REC_ERR_WRITE_FILE                             = -0x0031,
    REC_ERR_NO_MEMORY                              = -0x0032,
    REC_ERR_CMD_FAILED                             = -0x0033,
    REC_ERR_UPLOAD_FRAMES_TIMEOUT                  = -0x0034,
    REC_ERR_WRONG_SEQUENCE_NUMBER                  = -0x0035,
    REC_ERR_UNKNOWN_TRIGGER_MODE                   = -0x0036,
    /// <summary>
    /// Codes step from -0x0036 straight to -0x0038. No name has -0x0037, so casting that code to
    /// this enum gives an unnamed value whose ToString is the number.
    /// </summary>
    REC_ERR_DOWNLOAD_FIRMWARE                      = -0x0038,
    REC_ERR_WRONG_FORMAT                           = -0x0039,

    // Sana error
    REC_SANA_ERR_MASTER_SIM_UNABLE                  = 0x19,

    /// <summary>
    /// Sana errors use positive codes 0x01 to 0x1E, which share the numeric space with
    /// REC_DATA_NOT_CHANGED and REC_SANA_ERR_MASTER_SIM_UNABLE, so a value alone cannot say which
    /// group it came from.
    /// </summary>
    SANA_ERR_DEV_NOT_SUPPORTED		= 0x01,     // 0x80010-0x8001
    SANA_ERR_ACT_NOT_SUPPORTED		= 0x02,     // 0x80010-0x8002
    SANA_ERR_OPEN_DEV				= 0x03,     // 0x80010-0x8003
    SANA_ERR_OPEN_STAT_DEVICE		= 0x04,     // 0x80010-0x8004
    SANA_ERR_ACT_NOT_AVAIL			= 0x05,     // 0x80010-0x8005
    SANA_ERR_PARAM_NOT_SUPPORTED	= 0x06,     // 0x80010-0x8006
    SANA_ERR_OPEN_DEVICE			= 0x07,     // 0x80010-0x8007
    SANA_ERR_NOT_INIT				= 0x08,     // 0x80010-0x8008
    SANA_ERR_ACT_ALREADY_RUNNING	= 0x09,     // 0x80010-0x8009
    SANA_ERR_ACT_NOT_RUNNING		= 0x0A,     // 0x80010-0x800A
    SANA_ERR_CREATE_THREAD			= 0x0B,     // 0x80010-0x800B
    SANA_ERR_DRIVER_ACCESS			= 0x0C,     // 0x80010-0x800C
    SANA_ERR_NO_MEMORY				= 0x0D,     // 0x80010-0x800D
    SANA_ERR_CREATE_STAT_EVENT		= 0x0E,     // 0x80010-0x800E
    SANA_ERR_ANY_DEVICE_ERROR		= 0x0F,     // 0x80010-0x800F
    SANA_ERR_DEVICE_WAIT_TIMEOUT	= 0x10,     // 0x80010-0x8010
    SANA_ERR_WRITING_COMMAND		= 0x11,     // 0x80010-0x8011
    SANA_ERR_START_ACTION			= 0x12,     // 0x80010-0x8012
    SANA_ERR_DTA_CB_ALREADY_REG		= 0x13,     // 0x80010-0x8013
    SANA_ERR_STAT_CB_ALREADY_REG	= 0x14,     // 0x80010-0x8014
    SANA_ERR_DTA_CB_NOT_REG			= 0x15,     // 0x80010-0x8015
    SANA_ERR_STAT_CB_NOT_REG		= 0x16,     // 0x80010-0x8016
    SANA_ERR_INIT_CRIT_SEC			= 0x17,     // 0x80010-0x8017
    SANA_ERR_PARAM_INVALID			= 0x18,     // 0x80010-0x8018
    /// <summary>
    /// Same value, 0x19, as REC_SANA_ERR_MASTER_SIM_UNABLE above; parsing either name gives one
    /// enum value, and ToString may return either name.
    /// </summary>
    SANA_ERR_MASTER_SIM_UNABLE		= 0x19,     // 0x80010-0x8019
    SANA_ERR_TOPOLOGY				= 0x1A,     // 0x80010-0x801A
    SANA_ERR_MASTER_STOP			= 0x1B,     // 0x80010-0x801B
    SANA_ERR_MASTER_START			= 0x1C,     // 0x80010-0x801C
    SANA_ERR_ALREADY_OPEN		    = 0x1D,     // 0x80010-0x801D
    SANA_ERR_WRONG_BAUDRATE		    = 0x1E      // 0x80010-0x801E
  };
}
