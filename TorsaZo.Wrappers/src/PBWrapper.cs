using System;
using TorsaZo.Core.Tracer;

/// <summary>
/// Namespace that contains all the wrapper classes for PROFIBUS devices.
/// </summary>
namespace TorsaZo.Wrappers
{
    /// <summary>
    /// Represents the Profibus wrapper class containing the wrappers around the dll to parse
    /// and display profibus telegrams on the UI.
    /// </summary>
    public class PBWrapper
    {
        #region Constants and Enums
        /// <summary>
        /// Represents the Profibus MPI Baudrate value.
        /// </summary>
        public static readonly uint[] Baudrate = { 9600, 19200, 93750, 187500, 500000, 750000, 1500000, 3000000, 6000000, 12000000, 57600, 45450, 375000, 62500, 31250 };

        /// <summary>
        /// The index in the array which represents 31.25 therefore PA.
        /// </summary>
        public const int PROFIBUS_BAUDRATE_ARRAY_INDEX_PA = 14;

        /// <summary>
        /// Mentions the maximum size of extended slave diagnostics data format.
        /// </summary>
        public const int PROFIBUS_DP_MAX_EXT_SLAVE_DIAG_LENGTH = 238;

        /// <summary>
        /// Mentions the maximum size of user parameters data format.
        /// </summary>
        public const int PROFIBUS_DP_MAX_USR_PRM_DATA_LENGTH = 237;

        /// <summary>
        /// Mentions the maximum size of the read data length for MSAC.
        /// </summary>
        public const int PROFIBUS_DP_MSAC_MAX_READ_LENGTH = 240;

        /// <summary>
        /// Mentions the maximum size of the write data length for MSAC.
        /// </summary>
        public const int PROFIBUS_DP_MSAC_MAX_WRITE_LENGTH = 240;

        /// <summary>
        /// Maximum numbers of stations allocated in PROFIBUS
        /// </summary>
        public const int PROFIBUS_MAX_NUMBER_STATIONS = 127;

        /// <summary>
        /// Max telegram length.
        /// </summary>
        public const int PROFIBUS_MAX_TELEGRAM_LENGTH = 244;

        /// <summary>
        /// This represents all the types of device status mentioned in PROFIBUS.
        /// </summary>
        public enum DEVICE_STATUS
        {
            /// not available
            STATUS_NOT_AVAILABLE = 0,
            
            /// device not ready for exchange.
            DEVICE_NOT_READY = 0x40,

            /// device ready for exchange.
            DEVICE_READY = 0x80,

            /// device part of logical ring and ready for exchange.
            DEVICE_IN_RING = 0xc0
        }

        /// <summary>
        /// The error types mentioned in the Profibus gsd file under GO_OnlineTesting_Data.
        /// </summary>
        [Flags]
        public enum ERROR_TYPE
        {
            /// no frame error
            NO_FRAME_ERROR                        = 0,

            /// spike error occurred
            SPIKE_ERROR					          = 0x00000001,

            /// parity error occurred
            PARITY_ERROR					      = 0x00000002,

            /// stop bit error occurred
            STOP_BIT_ERROR						  = 0x00000004,

            /// slip error occurred
            SLIP_ERROR							  = 0x00000008,

            /// bit error occurred
            BIT_ERROR							  = 0x00000010,

            /// wrong SD error occurred
            WRONG_SD_ERROR						  = 0x00000020,

            /// checksum error occurred
            CHECKSUM_ERROR						  = 0x00000040,

            /// wrong ED error occurred
            WRONG_ED_ERROR						  = 0x00000080,

            /// wrong length error occurred
            WRONG_LENGTH_ERROR					  = 0x00000100,

            /// wrong length repetition
            WRONG_LENGTH_REPETITION				  = 0x00000200,

            /// wrong SD repetition
            WRONG_SD_REPETITION					  = 0x00000400,

            /// invalid DSAP error
            INVALID_DESTINATION_ADDRESS_EXTENSION = 0x00000800,

            /// invalid SSAP error
            INVALID_SOURCE_ADDRESS_EXTENSION 	  = 0x00001000,

            /// invalid Destination SAP occurred.
            INVALID_DESTINATION_SAP				  = 0x00002000,

            /// invalid Source SAP occcurred.
            INVALID_SOURCE_SAP					  = 0x00004000,

            /// no Sync Time error occurred.
            NO_SYNC_TIME_ERROR					  = 0x00008000		
        }
                
        /// <summary>
        /// This wrapper defines the diferent frames regarding different Medium Attachment Unit (MAU) and Physical Signaling Layer (PHY)
        /// settings
        /// </summary>
        public enum FRAME_ID_TYPE
        {
            /// regular frame
            FRAME_ID_REGULAR				    = 0x01,

            /// telegram repetition
            FRAME_ID_REPETITION                 = 0x08,
            
            /// error summary
            FRAME_ID_ERROR_SUMMERY              = 0x10,

            /// start trigger
            FRAME_ID_START_TRIGGER              = 0x20,

            /// stop trigger
            FRAME_ID_STOP_TRIGGER               = 0x40,

            /// filter
            FRAME_ID_FILTER                     = 0x80,

            /// request to send
            FRAME_ID_RTS					    = 0x100,

            /// start of acquisition
            FRAME_ID_START						= 0x02,

            /// stop of acquisition
            FRAME_ID_STOP						= 0x03,

            /// resume
            FRAME_ID_RESUME						= 0x04,

            /// suspend
            FRAME_ID_SUSPEND					= 0x05,

            /// no activity in physical layer
            FRAME_ID_NO_ACTIVITY_PHYS_DATA		= 0x06,

            /// dynamic error detected
            FRAME_ID_DYN_ERROR					= 0x07,

            /// data loss error occurred.
            FRAME_ID_DATA_LOSS					= 0x09,

            /// end of a telegram
            FRAME_ID_END						= 0x0A
        }

        /// <summary>
        /// The values of the DP service type used in Profibus.
        /// </summary>
        public enum T_DP_SERVICE_TYPE : byte
        {
            /// Data exchange
            DATA_EXCHANGE                       = 0x01,

            /// Check configuration
            CHECK_CONFIG				        = 0x02,

            /// Set parameters
            SET_PARAMETERS						= 0x03,

            /// Extended set parameters
            SET_EXTENDED_PARAMETERS             = 0x04,

            /// Get diagnosis
            DIAGNOSIS                           = 0x05,

            /// Global control
            GLOBAL_CONTROL                      = 0x06,

            /// Time event
            TIME_EVENT                          = 0x07,

            /// Clock value
            CLOCK_VALUE                         = 0x08,

            /// Master diagnosis
            GET_MASTER_DIAG                     = 0x09,

            /// Start sequencing
            START_SEQEUNCE                      = 0x0a,

            /// Download
            DOWNLOAD                            = 0x0b,

            /// Upload
            UPLOAD                              = 0x0c,

            /// End sequence
            END_SEQUENCE                        = 0x0d,

            /// Action parameter calling
            ACT_PARAM_BROADCAST                 = 0x0e,

            /// Action parameter
            ACT_PARAM                           = 0x0f,

            /// Get configuration
            GET_CONFIG                          = 0x10,

            /// Read input datas
            READ_INPUT                          = 0x11,

            /// Read output
            READ_OUTPUT                         = 0x12,

            /// Set slave address
            SET_SLAVE_ADDRESS                   = 0x13,

            /// C1 poll
            C1_POLL                             = 0x14,

            /// C1 read
            C1_READ                             = 0x15,

            /// C1 write
            C1_WRITE                            = 0x16,

            /// C1 alarm acknowledge
            C1_ALARM_ACKNOWLEDGE                = 0x17,

            /// C2 resource management
            C2_RESOURCE_MANAGEMENT              = 0x18,

            /// C2 initiate
            C2_INITIATE                         = 0x19,

            /// C2 abort
            C2_ABORT                            = 0x1a,

            /// C2 idle
            C2_IDLE                             = 0x1b,

            /// C2 poll
            C2_POLL                             = 0x1c,

            /// C2 read
            C2_READ                             = 0x1d,

            /// C2 write
            C2_WRITE                            = 0x1e,

            /// C2 data transport
            C2_DATA_TRANSPORT                   = 0x1f,

            /// C2 initiate load
            C2_INITIATE_LOAD                    = 0x20,

            /// C2 push
            C2_PUSH                             = 0x21,

            /// C2 pull
            C2_PULL                             = 0x22,

            /// C2 terminate load
            C2_TERMINATE_LOAD                   = 0x23,

            /// C2 start
            C2_START                            = 0x24,

            /// C2 stop
            C2_STOP                             = 0x25,

            /// C2 resume
            C2_RESUME                           = 0x26,

            /// C2 reset
            C2_RESET                            = 0x27,

            /// C2 call
            C2_CALL                             = 0x28,

            /// C2 get State of the FI (Function interface)
            C2_GET_FI_STATE                     = 0x29,

            /// MM poll
            MM_POLL                             = 0x2a,

            /// No DP services
            NO_DP_SERVICE                       = 0xff
        }

        /// <summary>
        /// This wrapper enumerates the FDL etc. service type.
        /// </summary>
        public enum T_FDL_SERVICE_TYPE : byte
        {
            /// clock value
            CLOCK_VALUE                         = 0x01,

            /// time event
            TIME_EVENT                          = 0x02,

            /// send data with acknowledge request low
            SDA_LOW                             = 0x03,

            /// send data with no acknowledge low
            SDN_LOW                             = 0x04,

            /// send data with acknowledge request high
            SDA_HIGH                            = 0x05,

            /// send data with no acknowledge high
            SDN_HIGH                            = 0x06,

            /// send and request data multicast
            SRD_MULTICAST                       = 0x07,

            /// request FDL status
            FDL_STATUS                          = 0x08,

            /// send and request data low
            SRD_LOW                             = 0x09,

            /// send and request data high
            SRD_HIGH                            = 0x0a,

            /// request identification
            REQUEST_IDENT                       = 0x0b,

            /// acknowledge OK
            ACK_OK                              = 0x0c,

            /// reply data low
            DL                                  = 0x0d,

            /// reply data high
            DH                                  = 0x0e,

            /// acknowledge NegUE
            ACK_NEG_UE                          = 0x0f,

            /// acknowledge NegRR
            ACK_NEG_RR                          = 0x10,

            /// acknowledge NegRS
            ACK_NEG_RS                          = 0x11,

            /// not available
            NR                                  = 0x12,

            /// respond data low
            RDL                                 = 0x13,

            /// respond data high
            RDH                                 = 0x14
        }

        /// <summary>
        /// This enumeration defines the different bus status which might be returned by the 'PBDiag_GetDPMasterDiagnosisMsg'
        /// service.
        /// </summary>
        public enum T_PBDIAG_BUS_STATUS
        {
            /// no answer
            PBDIAG_BUS_STATUS_NO_ANSWER                 = 1,

            /// data exchange
            PBDIAG_BUS_STATUS_DATA_EXCHANGE             = 2,

            /// configuration/parametization diagnosis
            PBDIAG_BUS_STATUS_CFG_PRM_DIAG              = 3,

            /// none of the above
            PBDIAG_BUS_STATUS_NONE                      = 4
        }

        /// <summary>
        /// This enumeration defines the different DPM operation modes and is used at function 'PBDiag_GetDPMasterDiagnosisMsg'.
        /// </summary>
        public enum T_PBDIAG_OPERATION_MODE
        {
            /// device not detected
            DPM_OPERATION_MODE_NOT_DETECTED             = 255,

            /// DPM is in operate mode (RUN LED = ON)
            DPM_OPERATION_MODE_OPERATE                  = 0x00,

            /// DPM is in stop mode (RUN LED = OFF)
            DPM_OPERATION_MODE_STOP                     = 0x01,

            /// DPM is in clear mode (RUN LED = FLASHING)
            DPM_OPERATION_MODE_CLEAR                    = 0x02
        }

        /// <summary>
        /// This enumeration defines all PBDiag function return values.
        /// </summary>
        public enum T_PBDIAG_RESULT
        {
            /// success
            PBDIAG_OK                                   = 0,

            /// no exception
            PBDIAG_NO_EXCEPTION_THROWN                  = 1,

            /// exception thrown
            PBDIAG_EXCEPTION_THROWN                     = 2,

            /// no notification
            PBDIAG_NO_NOTIFICATION_RECEIVED             = 3,

            /// notification
            PBDIAG_NOTIFICATION_RECEIVED                = 4,

            /// fatal error
            PBDIAG_ERR_FATAL_ERROR                      = -1,

            /// invalid channel id
            PBDIAG_ERR_INVALID_CHANNEL_ID               = -2,

            /// channel already in use
            PBDIAG_ERR_CHANNEL_ALREADY_IN_USE           = -3,

            /// channel not using
            PBDIAG_ERR_CHANNEL_NOT_IN_USE               = -4,

            /// protocol software error
            PBDIAG_ERR_NO_PROTOCOL_SOFTWARE_RESPONSE    = -5,

            /// invalid value
            PBDIAG_ERR_INVALID_POINTER_VALUE            = -7,

            /// services busy
            PBDIAG_ERR_SERVICE_IF_ALREADY_BUSY          = -8,

            /// invalid device
            PBDIAG_ERR_INVALID_DEVICE_REFERENCE         = -9,

            /// invalid data size
            PBDIAG_ERR_INVALID_DATA_SIZE                = -10,

            /// memory allocation failed
            PBDIAG_ERR_MEM_ALLOC_FAIL                   = -12,

            /// driver version conflict
            PBDIAG_ERR_INTERFACE_VERSION_CONFLICT       = -13,

            /// invalid number
            PBDIAG_ERR_INVALID_NUMBER_OF_SERVICES       = -14,

            /// invalid length
            PBDIAG_ERR_INVALID_SERVICE_LENGTH           = -15,

            /// invalid offset
            PBDIAG_ERR_INVALID_SERVICE_OFFSET           = -16,

            /// invalid parameter
            PBDIAG_ERR_INVALID_PARAMETER                = -17,

            /// event busy
            PBDIAG_ERR_EVENT_IF_ALREADY_BUSY            = -18,

            /// mode mismatch
            PBDIAG_ERR_MODE_DOES_NOT_SUPPORT_FUNCTION   = -19,

            /// startup fails
            PBDIAG_ERR_STARTUP_FAILES                   = -20,

            /// invalid file 
            PBDIAG_ERR_INVALID_FILE                     = -21,

            /// invalid call back id
            PBDIAG_ERR_INVALID_CALLBACK_ID              = -22
        }
        #endregion
    }
}
