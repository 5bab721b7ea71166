namespace TorsaZo.Wrappers.Dissectors.Diagnose
{
    using System;
    using System.Collections.Generic;
    
    using Recording;
    

/// <summary>
/// Values are raw type codes, not bit flags. There are gaps, so a byte such as 0x0B or 0x0D casts
/// to an unnamed value; check with Enum.IsDefined before relying on the name.
/// </summary>
public enum CONFIGURATION_DATA_TYPE
    {
        /// <summary>
        /// data type is Boolean (0=false;!0=true)
        /// The first data byte is the LSB
        /// </summary>
        GSDK_BOOLEAN = 0x01,

        /// <summary>
        /// data type is Integer8 (-128..127)
        /// The first data byte is the LSB
        /// </summary>
        GSDK_INTEGER8 = 0x02,

        /// <summary>
        /// data type is Lnteger16 (-32768..32767)
        /// The first data byte is the LSB
        /// </summary>
        GSDK_INTEGER16 = 0x03,

        /// <summary>
        /// data type is Integer32 (-2147483648..2147483647)
        /// The first data byte is the LSB
        /// </summary>
        GSDK_INTEGER32 = 0x04,

        /// <summary>
        /// data type is Unsigned8 (0..255)
        /// The first data byte is the LSB
        /// </summary>
        GSDK_UNSIGNED8 = 0x05,

        /// <summary>
        /// data type is Unsigned16 (0..65535)
        /// The first data byte is the LSB
        /// </summary>
        GSDK_UNSIGNED16 = 0x06,

        /// <summary>
        /// data type is Unsigned32 (0..4294967295)
        /// The first data byte is the LSB
        /// </summary>
        GSDK_UNSIGNED32 = 0x07,

        /// <summary>
        /// data type is Floating point 32 bit in accordance with IEEE-754
        /// The first data byte is the value of the exponent
        /// </summary>
        GSDK_FLOATING_POINT = 0x08,

        /// <summary>
        /// data type is Visible string
        /// The first data byte is the character with the lowest address
        /// </summary>
        GSDK_VISIBLE_STRING = 0x09,

        /// <summary>
        /// Data type is Octet string
        /// The first data byte is the character with the lowest address
        /// </summary>
        GSDK_OCTET_STRING = 0x0A,

        /// <summary>
        /// Data type is Time of day
        /// </summary>
        GSDK_TIME_OF_DAY = 0x0C,

        /// <summary>
        /// Data type is Floating point 64 bit in accordance with IEEE-754
        /// </summary>
        GSDK_FLOATING_POINT_64 = 0x0F,

        /// <summary>
        /// Data type is Date
        /// </summary>
        GSDK_DATE = 0x32,

        /// <summary>
        /// Data type is Time of day of elements
        /// </summary>
        GSDK_TIME_OF_DAY1 = 0x34,

        /// <summary>
        /// Data type is Time difference with Date
        /// </summary>
        GSDK_TIME_DIFFERENCE_WITH_DATE = 0x35,

        /// <summary>
        /// Data type is Time difference without Date
        /// </summary>
        GSDK_TIME_DIFFERENCE_WITHOUT_DATE = 0x36,

        /// <summary>
        /// Data type is Integer64 (-9223372036854775808..9223372036854775807)
        /// </summary>
        GSDK_INTEGER64 = 0x37,

        /// <summary>
        /// Data type is Unsigned64
        /// </summary>
        GSDK_USIGNED64 = 0x38,

        /// <summary>
        /// Data type is Network time
        /// </summary>
        GSDK_NETWORK_TIME = 0x3A,

        /// <summary>
        /// Data type is Network time difference
        /// </summary>
        GSDK_NETWORK_TIME_DIFFERENCE = 0x3B,

        /// <summary>
        /// Data type is block "Analog Input"
        /// </summary>
        GSDK_FUNCTION_BLOCK_ANALOG_INPUT = 0x81,

        /// <summary>
        /// Data type is block "Analog Output"
        /// </summary>
        GSDK_FUNCTION_BLOCK_ANALOG_OUTPUT = 0x82,

        /// <summary>
        /// Data type is block "Discrete Input"
        /// </summary>
        GSDK_FUNCTION_BLOCK_DISCRETE_INPUT = 0x83,

        /// <summary>
        /// Data type is block "Discrete Output"
        /// </summary>
        GSDK_FUNCTION_BLOCK_DISCRETE_OUTPUT = 0x84,

        /// <summary>
        /// Data type is block "Totalizer"
        /// </summary>
        GSDK_FUNCTION_BLOCK_TOTALIZER = 0x85,

        /// <summary>
        /// Data type is block "PID"
        /// </summary>
        GSDK_FUNCTION_BLOCK_PID = 0x86
    }
    /// <summary>
    /// These are plain sequential node kinds from 0 to 17, not flags, so they must never be ORed
    /// together. Zero is GSDK_NO_CONFIG_INFO, so a default or uninitialised field reads as "no
    /// configuration data".
    /// </summary>
    public enum CONFIGURATION_NODE_NAMES
    {
        /// <summary>
        /// No configuration data available
        /// </summary>
        GSDK_NO_CONFIG_INFO = 0,
        /// <summary>
        /// No GSD file selected
        /// </summary>
        GSDK_NO_GSD = 1,
        /// <summary>
        /// Object represents a consistent configuration
        /// </summary>
        GSDK_CONSISTENT = 2,
        /// <summary>
        /// Configuration data missing
        /// </summary>
        GSDK_EMPTY = 3,
        /// <summary>
        /// Configuration data exist and is needed as parameter data 
        /// </summary>
        GSDK_USER_DATA = 4,
        /// <summary>
        /// Object represents an ident node
        /// </summary>
        GSDK_IDENT = 5,
        /// <summary>
        /// A byte format of data block
        /// </summary>
        GSDK_BYTE = 6,
        /// <summary>
        /// N-byte format of data block
        /// </summary>
        GSDK_BYTES = 7,
        /// <summary>
        /// A word format of data block
        /// </summary>
        GSDK_WORD = 8,
        /// <summary>
        /// N-word format of data block
        /// </summary>
        GSDK_WORDS = 9,
        /// <summary>
        /// No information about the modules available
        /// </summary>
        GSDK_NO_MODULE_INFO = 10,
        /// <summary>
        /// GSD file
        /// </summary>
        GSDK_GSD_FILE = 11,
        /// <summary>
        /// Modular station
        /// </summary>
        GSDK_MODULAR = 12,
        /// <summary>
        /// No Module input
        /// </summary>
        GSDK_INPUT = 13,
        /// <summary>
        /// No Module output
        /// </summary>
        GSDK_OUTPUT = 14,
        /// <summary>
        /// No Module input/output
        /// </summary>
        GSDK_IN_OUT = 15,
        /// <summary>
        /// Internal error
        /// </summary>
        GSDK_ERROR = 16,
        /// <summary>
        /// Object represents an 1toI ident
        /// </summary>
        GSDK_FOUND_IDENT_NUMBER = 17
    }
    /// <summary>
    /// These are sequential node kinds from 0 to 52, not flags. Zero is GSDK_NO_DIAG_INFO, so
    /// default(DIAGNOSIS_NODE_NAMES) means "no diagnosis information". Appending new members keeps
    /// existing numeric values stable; inserting them would shift every later code.
    /// </summary>
    public enum DIAGNOSIS_NODE_NAMES
    {
        /// <summary>
        /// No diagnosis information
        /// </summary>
        GSDK_NO_DIAG_INFO = 0,
        /// <summary>
        /// Station not diagnosable
        /// available diagnostic information about the station slave status LM is "N/A"
        /// </summary>
        GSDK_NO_MASTER = 1,
        /// <summary>
        /// Station diagnosable
        /// available diagnostic information about the station slave status LM is "active"
        /// </summary>
        GSDK_MASTER = 2,
        /// <summary>
        /// Extended diagnosis
        /// the DP slave has caused extended diagnosis
        /// This means: the assignment of the DP master and the station state are "OK",
        /// No bit is set in Diagnose1 and bit 3 (ext_diag) is set in Diagnose2
        /// </summary>
        GSDK_EXTENDED_DIAG_OV = 3,
        /// <summary>
        /// Read ID-specific diagnostic information
        /// Since DP V1, the u_slot messages also contain an ID-specified diagnostic message in additions to the error location. The diagnostic message consists of the AlamSpecifier and the diagnostic alarms (in additions to the error location)
        /// </summary>
        GSDK_IDENTIFIER_DIAG = 4,
        /// <summary>
        /// Read ID-specific diagnostic information
        /// </summary>
        GSDK_IDENTIFIER = 5,
        /// <summary>
        /// Object represents a module state
        /// </summary>
        GSDK_MODULE_STATUS = 6,
        /// <summary>
        /// Object represents a slot
        /// </summary>
        GSDK_SLOT = 7,
        /// <summary>
        /// PROFIBUS-PA Link status
        /// </summary>
        GSDK_PALINK_STATUS = 8,
        /// <summary>
        /// PROFIBUS-PA Link master status
        /// </summary>
        GSDK_PALINK_MASTER_STATE = 9,
        /// <summary>
        /// PROFIBUS-PA Link slaves device database
        /// </summary>
        GSDK_PALINK_SLAVES_DE = 10,
        /// <summary>
        /// PROFIBUS-PA Link slave diagnosis
        /// </summary>
        GSDK_PALINK_SLAVES_DIAG = 11,
        /// <summary>
        /// PROFIBUS-PA Link channel diagnosis
        /// </summary>
        GSDK_PALINK_CHANNEL_DIAG = 12,
        /// <summary>
        /// Acknowledge of SetParameters (PrmAck) request of Master class 1
        /// </summary>
        GSDK_V1_PRM_ACK = 13,
        /// <summary>
        /// Redundancy status of all DP-V0 slaves (e.g. ET200U) of Master class 1
        /// </summary>
        GSDK_V1_RED_STAT = 14,
        /// <summary>
        /// Last function performed on DP-V0 slave by Master class Master class 1
        /// </summary>
        GSDK_V1_LAST_FUNCTION = 15,
        /// <summary>
        /// Own redundancy status of a DP-V0 slave of Master class 1
        /// </summary>
        GSDK_V1_OWN_STATUS = 16,
        /// <summary>
        /// Redundancy status of the partner of a DP-V0 slave of Master class 1
        /// </summary>
        GSDK_V1_PARTNER_STATUS = 17,
        /// <summary>
        /// Value of Master class 1 to which the data has to be set in the specified slave
        /// </summary>
        GSDK_V1_VALUE = 18,
        /// <summary>
        /// Alarm
        /// </summary>
        GSDK_ALARM = 19,
        /// <summary>
        /// First status specifier
        /// </summary>
        GSDK_STATUS_SPECIFIER_1 = 20,
        /// <summary>
        /// Second status specifier
        /// </summary>
        GSDK_STATUS_SPECIFIER_2 = 21,
        /// <summary>
        /// First module specifier
        /// </summary>
        GSDK_MODULE_SPECIFIER_1 = 22,
        /// <summary>
        /// Second module specifier
        /// </summary>
        GSDK_MODULE_SPECIFIER_2 = 23,
        /// <summary>
        /// Third module specifier
        /// </summary>
        GSDK_MODULE_SPECIFIER_3 = 24,
        /// <summary>
        /// Module free of errors
        /// </summary>
        GSDK_MODULE_ALL_OK = 25,
        /// <summary>
        /// PROFIBUS-PA SLAVE
        /// </summary>
        GSDK_PA_SLAVE = 26,
        /// <summary>
        /// PROFIBUS-PA Device message
        /// </summary>
        GSDK_PA_DEVICE_MESSAGE = 27,
        /// <summary>
        /// Device diagnosis
        /// </summary>
        GSDK_DEVICE_DIAGNOSIS = 28,
        /// <summary>
        /// GSD file has no diagnosis structure
        /// </summary>
        GSDK_GSD_HAS_NO_DIAGNOSIS = 29,
        /// <summary>
        /// Status field of the master
        /// </summary>
        GSDK_STATUS_MS = 30,
        /// <summary>
        /// Status field of the slave
        /// </summary>
        GSDK_STATUS = 31,
        /// <summary>
        /// Module field
        /// </summary>
        GSDK_MODULE = 32,
        /// <summary>
        /// Channel field
        /// </summary>
        GSDK_CHANNEL = 33,
        /// <summary>
        /// Status field DiagnosisData Link status
        /// </summary>
        GSDK_STATUS_DB_LINK = 34,
        /// <summary>
        /// Status field DiagnosisData Link publish address
        /// </summary>
        GSDK_STATUS_DB_PUBLISHER_ADDRESS = 35,
        /// <summary>
        /// Status field DiagnosisData Link Data Block active
        /// </summary>
        GSDK_STATUS_DB_ACTIVE = 36,
        /// <summary>
        /// Status field DiagnosisData Link Data Block not active
        /// </summary>
        GSDK_STATUS_DB_NOT_ACTIVE = 37,
        /// <summary>
        /// Status field DiagnosisData Link Data Block length error
        /// </summary>
        GSDK_STATUS_DB_LENGTH_ERR = 38,
        /// <summary>
        /// Channel Diagnose
        /// </summary>
        GSDK_CHANNEL_DIAGNOSIS = 39,
        /// <summary>
        /// GSD file revision number
        /// </summary>
        GSDK_REVISION_NUMBER = 40,
        /// <summary>
        /// Segment
        /// </summary>
        GSDK_SEGMENT = 41,
        /// <summary>
        /// On
        /// </summary>
        GSDK_ON = 42,
        /// <summary>
        /// Off
        /// </summary>
        GSDK_OFF = 43,
        /// <summary>
        /// DR topology scan
        /// </summary>
        GSDK_DR_TOPOLOGY_SCAN = 44,
        /// <summary>
        /// DR error rate
        /// </summary>
        GSDK_DR_ERROR_RATE = 45,
        /// <summary>
        /// DR error location
        /// </summary>
        GSDK_DR_ERROR_LOCATION = 46,
        /// <summary>
        /// Unknown
        /// </summary>
        GSDK_UNKNOWN = 47,
        /// <summary>
        /// DR AT station
        /// </summary>
        GSDK_DR_AT_STATION = 48,
        /// <summary>
        /// DR AFTER station
        /// </summary>
        GSDK_DR_AFTER_STATION = 49,
        /// <summary>
        /// DR FROM station
        /// </summary>
        GSDK_DR_FROM_STATION = 50,
        /// <summary>
        /// DR station AND
        /// </summary>
        GSDK_DR_AND = 51,
        /// <summary>
        /// DR FROM DR
        /// </summary>
        GSDK_DR_FROM_DR = 52
    }
    /// <summary>
    /// Each member is a single bit, so segments can be combined and tested with a bitwise AND. The
    /// type has no [Flags] attribute, so ToString of a combination such as 0x3 prints the number
    /// rather than the member names.
    /// </summary>
    public enum DIAGNOSIS_SEGMENT_TYPE
    {
        /// <summary>
        /// Bit 0x1 of the segment mask.
        /// </summary>
        DP3 = 0x1,
        /// <summary>
        /// Bit 0x2 of the segment mask.
        /// </summary>
        DP2 = 0x2,
        /// <summary>
        /// Bit 0x4 of the segment mask.
        /// </summary>
        DP1 = 0x4,
        /// <summary>
        /// Bit 0x8 is the highest bit used, so a valid mask lies in the range 0x0 to 0xF.
        /// </summary>
        PG = 0x8
    }
    /// <summary>
    /// DIAG1
    /// </summary>
    [Flags()]
    public enum DIAGNOSIS_DIAG1_NODE_NAME
    { 
        /// <summary>
        /// No device with the station address is in the bus
        /// </summary>
        GSDK_NO_DEVICE = 0x1, 
        /// <summary>
        /// Slave is not yet ready for data exchange
        /// </summary>
        GSDK_NOT_READY = 0x2,
        /// <summary>
        /// Configuration data from the master do not match the configuration
        /// </summary>
        GSDK_CFG_FAULT = 0x4,
        /// <summary>
        /// DP slave is sending external diagnostic data
        /// </summary>
        GSDK_EXT_DIAG = 0x8,
        /// <summary>
        /// Function that the master requested is not supported by the slave
        /// </summary>
        GSDK_NOT_SUPPORTED = 0x10,
        /// <summary>
        /// Invalid response from the slave
        /// </summary>
        GSDK_INVALID_RESPONSE  = 0x20,
        /// <summary>
        /// Parameter data sent by master had an error
        /// </summary>
        GSDK_PRM_FAULT = 0x40,
        /// <summary>
        /// Slave is parameterized by a master
        /// </summary>
        GSDK_MASTER_LOCK = 0x80,
    } 

    /// <summary>
    /// DIAG2
    /// </summary>
    [Flags()]
    public enum DIAGNOSIS_DIAG2_NODE_NAME
    { 
        /// <summary>
        /// Requires new parameterization of the slave
        /// </summary>
        GSDK_PRM_REQURED = 0x1, 
        /// <summary>
        /// DPSlave has set bit "Static diagnosis" (ext_diag flag)
        /// </summary>
        GSDK_STATIC_DIAG = 0x2,
        /// <summary>
        /// Inverted value
        /// </summary>
        GSDK_ALWAYS_1 = 0x4,
        /// <summary>
        /// Watchdog is on
        /// </summary>
        GSDK_WD_ON = 0x8,
        /// <summary>
        /// Slave has received FreezeCmd command
        /// </summary>
        GSDK_FREEZE_MODE = 0x10,
        /// <summary>
        /// Slave has received SyncCmd command
        /// </summary>
        GSDK_SYNC_MODE = 0x20,
        /// <summary>
        /// Flag reserved for further functions
        /// </summary>
        GSDK_RESERVED = 0x40,
        /// <summary>
        /// Station was deactivated (not a diagnostic message of the slave)
        /// </summary>
        GSDK_DEACTIVATED = 0x80
    }

    /// <summary>
    /// DIAGDRA
    /// </summary>
    public enum DIAGNOSIS_DR_A
    {
        /// <summary>
        /// Link to next station (after)
        /// </summary>
        GSDK_DR_A0 = 0x1,
        /// <summary>
        /// Error on link to previous station (from)
        /// </summary>
        GSDK_DR_A3 = 0x8,
        /// <summary>
        /// Error on link to next station (after)
        /// </summary>
        GSDK_DR_A4 = 0x10,
        /// <summary>
        /// Error on own link to previous station (from)
        /// </summary>
        GSDK_DR_A6 = 0x40,
        /// <summary>
        /// Error on own link to next station (after)
        /// </summary>
        GSDK_DR_A7 = 0x80,
    }

    /// <summary>
    /// DIAGDRB
    /// </summary>
    public enum DIAGNOSIS_DR_B
    { 
        /// <summary>
        /// Previous TR station is AR station (after here)
        /// </summary>
        GSDK_DR_B0 = 0x1, 
        /// <summary>
        /// Ring redundancy
        /// </summary>
        GSDK_DR_B1 = 0x2,
        /// <summary>
        /// Topo-scan
        /// </summary>
        GSDK_DR_B3 = 0x8,
        /// <summary>
        /// Error-rate
        /// </summary>
        GSDK_DR_B4 = 0x10,
        /// <summary>
        /// Error at first link (from here)
        /// </summary>
        GSDK_DR_B6 = 0x40,
        /// <summary>
        /// Error at first link (from here)
        /// </summary>
        GSDK_DR_B7 = 0x80,
    }

    /// <summary>
    /// DIAGDRC
    /// </summary>
    public enum DIAGNOSIS_DR_C
    {
        /// <summary>
        /// Error from following TR station (after here)
        /// </summary>
        GSDK_DR_C0 = 0x1,
        /// <summary>
        /// Error from preceding TR station (from here)
        /// </summary>
        GSDK_DR_C1 = 0x2,
        /// <summary>
        /// Rebooted station
        /// </summary>
        GSDK_DR_C4 = 0x10,
        /// <summary>
        /// Ring topology is open (no error, normal state)
        /// </summary>
        GSDK_DR_C5 = 0x20,
        /// <summary>
        /// Error on own line to previous station (from here)
        /// </summary>
        GSDK_DR_C6 = 0x40,
        /// <summary>
        /// Error on own line to following station (after here)
        /// </summary>
        GSDK_DR_C7 = 0x80
    }

    /// <summary>
    /// Alarm kinds are consecutive codes 1 to 7, not bits, so compare them for equality. For
    /// example, 0x3 is Pull, not Process plus Diagnostic. Zero has no member.
    /// </summary>
    public enum DIAGNOSIS_ALARM
    {
        /// <summary>
        /// Diagnostic alarm
        /// </summary>
        GSDK_ALARM_DIAGNOSTIC = 0x1,
        /// <summary>
        /// Process alarm
        /// </summary>
        GSDK_ALARM_PROCESS = 0x2,
        /// <summary>
        /// Pull alarm
        /// </summary>
        GSDK_ALARM_PULL = 0x3,
        /// <summary>
        /// Plug alarm
        /// </summary>
        GSDK_ALARM_PLUG = 0x4,
        /// <summary>
        /// Status alarm
        /// </summary>
        GSDK_ALARM_STATUS = 0x5,
        /// <summary>
        /// Update alarm
        /// </summary>
        GSDK_ALARM_UPDATE = 0x6,
        /// <summary>
        /// Manufacturer-specific alarm
        /// </summary>
        GSDK_ALARM_MS = 0x7
    }
    /// <summary>
    /// Error codes 1 to 3 are exclusive values, not flags, and zero has no member.
    /// </summary>
    public enum DIAGNOSIS_ALARM_EEROR
    {
        /// <summary>
        /// Insufficient memory available
        /// </summary>
        GSDK_ALARM_ERROR_1 = 0x1,
        /// <summary>
        /// No more alarms available
        /// </summary>
        GSDK_ALARM_ERROR_2 = 0x2,
        /// <summary>
        /// Alarm already active
        /// </summary>
        GSDK_ALARM_ERROR_3 = 0x3
    }
    /// <summary>
    /// StationPALinkMasterState
    /// </summary>
    public enum PALINK_MASTER_STATE
    {
        /// <summary>
        /// PROFIBUS-PA Link was switched off
        /// </summary>
        OFF = 0x00,
        /// <summary>
        /// PROFIBUS-PA Link was set to STOP
        /// </summary>
        STOP = 0x40,
        /// <summary>
        /// PROFIBUS-PA Link was set to CLEAR
        /// </summary>
        CLEAR = 0x80,
        /// <summary>
        /// PROFIBUS-PA Link was set to OPERATE
        /// </summary>
        OPERATE = 0xC0
    }
    /// <summary>
    /// CONFIGRATION
    /// </summary>
    public enum DIAGNOSIS_CHANNEL
    { 
        /// <summary>
        /// Zero is the unspecific width, so a default value falls into this case.
        /// </summary>
        GDSK_UNSPECIFIC = 0x00,
        /// <summary>
        /// The channel width codes are consecutive, and the number in a name is not the member's
        /// value.
        /// </summary>
        GSDK_1_BIT = 0x1,
        GSDK_2_BIT = 0x2,
        /// <summary>
        /// A 4-bit channel is code 0x3, not 4, so the code must not be used as a bit count.
        /// </summary>
        GSDK_4_BIT = 0x3,
        /// <summary>
        /// One byte is code 0x4.
        /// </summary>
        GSDK_1_BYTE = 0x4,
        /// <summary>
        /// One word is code 0x5.
        /// </summary>
        GSDK_1_WORD = 0x5,
        /// <summary>
        /// Two words is code 0x6, the largest code; anything above it has no member.
        /// </summary>
        GSDK_2_WORD = 0x6
    }
    /// <summary>
    /// CHANNEL_DIAG
    /// </summary>
    public enum DIAGNOSIS_TYPE
    { 
        /// <summary>
        /// Channel fault kinds are consecutive codes 1 to 9, not flags, so test them for equality.
        /// Zero has no member.
        /// </summary>
        GSDK_SHORT_CIRCUIT = 0x1,
        GSDK_UNDERVOLTAGE = 0x2,
        GSDK_OVERVOLTAGE = 0x3,
        GSDK_OVERLOAD = 0x4,
        GSDK_OVERTEMP = 0x5,
        GSDK_LINE_BREAK = 0x6,
        GSDK_UPPER_LIMIT = 0x7,
        GSDK_LOWER_LIMIT = 0x8,
        /// <summary>
        /// GSDK_ERROR here is 0x9. The member of the same name in CONFIGURATION_NODE_NAMES is 16,
        /// so the enum type has to be qualified.
        /// </summary>
        GSDK_ERROR = 0x9
    }
    /// <summary>
    /// CHANNEL_TYPE
    /// </summary>
    public enum DIAGNOSIS_CHANNEL_TYPE
    {
        /// <summary>
        /// The channel type sits in the top two bits of a byte and is read with mask 0xC0. For
        /// example, a byte of 0x45 masks to 0x40, which is Input.
        /// </summary>
        GSDK_INPUT = 0x40,
        GSDK_OUTPUT = 0x80,
        /// <summary>
        /// 0xC0 equals GSDK_INPUT | GSDK_OUTPUT, so a masked value of 0xC0 means both directions,
        /// not a separate third bit.
        /// </summary>
        GSDK_INPUT_OUTPUT = 0xC0
    }

    /// <summary>
    /// Alarm mode of DP slave
    /// </summary>
    [Flags()]
    public enum PARAMETERS_ALARM_MODE_NODE
    {
        /// <summary>
        /// Supports maximum alarms
        /// </summary>
        GSDK_TOTAL_ALARMS = 0x01,
        /// <summary>
        /// Supports structured alarm transfer
        /// </summary>
        GSDK_PARAMS_STRUCTURED = 0x02,
        /// <summary>
        /// Supports isochronous read
        /// </summary>
        GSDK_ISOCHRON = 0x04,
        /// <summary>
        /// Supports command alarms
        /// </summary>
        GSDK_PARAMS_CMD = 0x08,
    }
    
    /// <summary>
    /// This is a struct, so assigning or adding it to a list copies its fields. DiagData is copied
    /// as whatever kind of value its type is.
    /// </summary>
    public struct DiagSlave
    {
        public CDiagGetSlaveDiagData DiagData;
        /// <summary>
        /// UInt16 limits the recorded length to between 0 and 65535.
        /// </summary>
        public UInt16 DiagDataLength;
        /// <summary>
        /// The time stamp is split into two UInt32 fields. Combine it in 64-bit arithmetic, as
        /// seconds * 1,000,000,000 + nanoseconds; in 32-bit arithmetic, 5 s alone gives
        /// 5,000,000,000, which overflows UInt32.
        /// </summary>
        public UInt32 DiagDataTimeStampNanoSeconds;
        public UInt32 DiagDataTimeStampSeconds;
    }

    /// <summary>
    /// This is a struct holding a List reference. default(DiagSlaveHistory) leaves diagDataHistory
    /// null, and copying the struct shares one list between the copies.
    /// </summary>
    public struct DiagSlaveHistory
    {
        /// <summary>
        /// The list must be created before the first Add, or the call throws
        /// NullReferenceException.
        /// </summary>
        public List<DiagSlave> diagDataHistory;

        /// <summary>
        /// This field holds its own copy of a DiagSlave value. Later changes to a list entry do not
        /// alter it, and it is all-default until assigned.
        /// </summary>
        public DiagSlave FirstDiagnose;
    }
}
