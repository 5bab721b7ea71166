using System;


namespace TorsaZo.Core.Recorder
{
	/// <summary>
	/// DP and Both are defined relative to FDL, giving 0, 1 and 2.
	/// </summary>
	public enum ProtocolLevel
    {
        FDL  = 0,
        DP   = FDL+1,
        Both = DP+1,
    };

    public enum MeasurementState
    {
        READY = 0,
        IN_PROGRESS,
        FINISHED,
        FROM_FILE,
        CANCELLED
    };

    public enum NetworkStatus
    {        
        OK = 0,
        NO_CRITICAL_ERR,
        CRITICAL_ERR
    };

    public enum NetworkStateColor
    {        
        Gray = 0,
        Green,
        Yellow,
        Red,
        Blue
    };

    public enum RECORDER_State
    {
        Rec_NOT_INITIALIZED = 0,
        Rec_INITIALIZED = 1,
        Rec_OPEN = 2,
        Rec_RUNNING = 3
    };

    public enum RecordingType
    {
        RECORDING_INSTANT = 0,
        RECORDING_LONG_TERM
    };

    /// <summary>
    /// Header written with a recording; the filter and trigger settings record how the buffer was
    /// captured.
    /// </summary>
    public struct RecordingFileHeader
    {
        public UInt32            BaudRate;
        public UInt32            BufferSize;
        public DateTime          DateTime;
        public string            HardwareType;
        public String            HardwareIdOfProbe;
        public string            ProjectFileName;
        public TorsaZo.Configuration.Definitions.FilterSettings RecorderFilter;
        public TorsaZo.Configuration.Definitions.TriggerSettings StartTriggerSettings;
        public TorsaZo.Configuration.Definitions.TriggerSettings StopTriggerSettings;
    };
    

    /// <summary>
    /// represents the measurement status of a station in the data base
    /// </summary>
    public enum RTSStatus
    {
        /// <summary>
        /// station is not yet measured
        /// </summary>
        RTSS_NotMeasured          = 0,

        /// <summary>
        /// station is measured and data base is up to date
        /// </summary>
        RTSS_Updated              = 0x0001,

        /// <summary>
        /// station is measured before and has OLD data
        /// </summary>
        RTSS_Old                  = 0x0002,
        
        /// <summary>
        /// error
        /// </summary>
        RTSS_Error                = 0x00FF
    };

	/// <summary>
	/// Specifies the slave station state (result of the slave startup sequence).
	/// </summary>
	public enum SLAVE_STATE
	{
		/// <summary>
		/// Initial state (Error: if no other state is set).
		/// </summary>
		SLAVE_STATE_DIAG                 = 0x0001,
		/// <summary>
		/// Station was configured.
		/// </summary>
		SLAVE_STATE_DIAG1                = 0x0002,
		/// <summary>
		/// Station parameterized.
		/// </summary>
		SLAVE_STATE_PRM                  = 0x0004,
		/// <summary>
		/// Station supports the command set_prm_ext.
		/// </summary>
		SLAVE_STATE_EXT_PRM              = 0x0008, 
		/// <summary>
		/// Station has been commissioned.
		/// </summary>
		SLAVE_STATE_CFG                  = 0x0010,
		/// <summary>
		/// Station is ready for data exchange.
		/// </summary>
		SLAVE_STATE_DIAG2                = 0x0020,
		/// <summary>
		/// Station participates in data exchange.
		/// </summary>
		SLAVE_STATE_DATA_EXCHANGE        = 0x0040,
        /// <summary>
        /// Ack_ok: the slave station receives a correct answer to the 
        /// last Acyclical request 
        /// </summary>
        SLAVE_STATE_ACK_OK               = 0x0080,
		/// <summary>
		/// Set_prm: incorrect parameter
		/// </summary>
        SLAVE_STATE_PRM_ERROR            = 0x0100,
		/// <summary>
		/// Chk_cfg: incorrect user data
		/// </summary>
		SLAVE_STATE_CFG_ERROR            = 0x0200,
        /// <summary>
        /// Slave is asking for new parameterization
        /// </summary>
        SLAVE_STATE_NEED_NEW_PRM         = 0x0400,
        /// <summary>
        /// slave has no valid inputs
        /// </summary>
        SLAVE_STATE_NO_VALID_INPUTS      = 0x0800,
        /// <summary>
        /// It was a valid request but the slave station did not accept it
        /// </summary>
        SLAVE_STATE_INVALID_REQUEST      = 0x1000,
		/// <summary>
		/// negative response: Slave has detected not supported FC-bit (Data_Ex or cslk/cnslk)
		/// </summary>
        SLAVE_STATE_NEGATIVE_RESPONSE    = 0x2000,
		/// <summary>
		/// invalid response: Slave has detected not supported SAP (extended SAP SSAP=62 or DSAP=62)
		/// </summary>
		SLAVE_STATE_INVALID_RESPONSE     = 0x4000,
		/// <summary>
		/// Not Available (master does not respond to a request)
		/// </summary>
		SLAVE_STATE_NA                   = 0x8000,
		/// <summary>
		/// Startup sequence mask.
		/// Is set if at least one of these states is set:
		/// SLAVE_STATE_PRM, SLAVE_STATE_CFG, SLAVE_STATE_DIAG2.
		/// </summary>
		SLAVE_STARTUP_SEQUENCE_MASK      = SLAVE_STATE_PRM | SLAVE_STATE_CFG | SLAVE_STATE_DIAG2,
		/// <summary>
		/// Set_prm and Chk_cfg error mask.
		/// Is set if at least one of these states is set:
		/// SLAVE_STATE_PRM_ERROR, SLAVE_STATE_CFG_ERROR, SLAVE_STATE_NEED_NEW_PRM, SLAVE_STATE_NO_VALID_INPUTS.
		/// </summary>
		STATE_PRM_CFG_ERROR_MASK         = SLAVE_STATE_PRM_ERROR | SLAVE_STATE_CFG_ERROR | SLAVE_STATE_NEED_NEW_PRM | SLAVE_STATE_NO_VALID_INPUTS,
		/// <summary>
		/// Slave diagnostic mask.
		/// Is set if at least one of these states is set:
		/// SLAVE_STATE_DIAG, SLAVE_STATE_DIAG1, SLAVE_STATE_PRM, SLAVE_STATE_EXT_PRM, SLAVE_STATE_CFG, SLAVE_STATE_DIAG2.
		/// </summary>
		SLAVE_STATE_DIAGNOSTIC_MASK      = SLAVE_STATE_DIAG | SLAVE_STATE_DIAG1 | SLAVE_STATE_PRM | SLAVE_STATE_EXT_PRM | SLAVE_STATE_CFG | SLAVE_STATE_DIAG2,
        /// <summary>
        /// Unlike the other masks it has no summary; it combines the states in which the slave gave
        /// no usable answer (NA, invalid response, negative response, invalid request).
        /// </summary>
        SLAVE_STATE_NA_MASK              = SLAVE_STATE_NA | SLAVE_STATE_INVALID_RESPONSE | SLAVE_STATE_NEGATIVE_RESPONSE | SLAVE_STATE_INVALID_REQUEST,
	}

	/// <summary>
	/// Represents an operation mode of the simulator function for a specific automatization device.
	/// </summary>
	/// <remarks>
	/// Flags for each mode are used to be able to query which 
	/// of the several to operate modes are currently 
	/// supported and which are not.
	/// </remarks>
	public enum OPERATION_MODE
	{
		/// <summary>
		/// DP-Master cyclically exchanges data with its DP-Slaves.
		/// </summary>
		/// <remarks>
		/// According to the DP-protocol, a DP-Master goes to this mode when
		/// certain conditions are fulfilled.
		/// </remarks>
		OP_MODE_OPERATE = 0,

		/// <summary>
		/// DP-Master is in configuration mode.
		/// In this mode it is not allowed to transfer any userdata.
		/// </summary>
		/// <remarks>
		/// According to the DP-protocol, a DP-Master goes to this mode when
		/// certain conditions are fulfilled.
		/// </remarks>
		OP_MODE_STOP = 0x01,

		/// <summary>
		/// DP-Master is in configuration mode.
		/// In this mode DP-Master sets his output values
		/// in the Data_Exchange telegram to value 0 (zero).
		/// </summary>
		/// <remarks>
		/// According to the DP-protocol, a DP-Master goes to this mode when
		/// certain conditions are fulfilled.
		/// </remarks>
		OP_MODE_CLEAR = 0x02,
		
		/// <summary>
		/// DP-Master is in configuration mode.
		/// In this mode DP-Master accepts the output values
		/// in the Data_Exchange telegram from SYNC mode to be used.
		/// This mode can only be exit with UNFREEZE mode.
		/// </summary>
		/// <remarks>
		/// According to the DP-protocol, a DP-Master goes to this mode when
		/// certain conditions are fulfilled.
		/// </remarks>
		OP_MODE_UNFREEZE = 0x04,
		
		/// <summary>
		/// DP-Master is in configuration mode.
		/// In this mode DP-Master accepts the output values
		/// in the Data_Exchange telegram and do not use them
		/// until SYNC mode will turn on.
		/// </summary>
		/// <remarks>
		/// According to the DP-protocol, a DP-Master goes to this mode when
		/// certain conditions are fulfilled.
		/// </remarks>
		OP_MODE_FREEZE = 0x08,

		/// <summary>
		/// DP-Master is in configuration mode.
		/// In this mode outputs are not synchronize with inputs, DP
		/// slaves send values for outputs but their are not set.
		/// </summary>
		/// <remarks>
		/// According to the DP-protocol, a DP-Master goes to this mode when
		/// certain conditions are fulfilled.
		/// </remarks>
		OP_MODE_UNSYNC = 0x10,
		
		/// <summary>
		/// DP-Master is in configuration mode.
		/// In this mode outputs are synchronize with inputs, DP
		/// slaves send values for outputs and they are set.
		/// </summary>
		/// <remarks>
		/// According to the DP-protocol, a DP-Master goes to this mode when
		/// certain conditions are fulfilled.
		/// </remarks>
		OP_MODE_SYNC = 0x20,

        /// <summary>
        /// Sentinel outside the single-bit values above, so a bitwise test against it also matches
        /// any mode bit.
        /// </summary>
        OP_MODE_NOT_DETECTED = 0xFF
	}

    /// <summary>
    /// represents a PBT3 network status
    /// </summary>
    public enum REC_STATION_STATE
    {
        /// <summary>
        /// station in PBT3 is the same with station on hardwareboard PBT3
        /// </summary>
        Unchanged       = 0x00,
        /// <summary>
        /// stations DP-IDs on PBT3 and firmware are the same BUT others informations not
        /// </summary>
        Changed         = 0x01,
        /// <summary>
        /// the stations DP-ID is only in firmware and not in PBT3
        /// </summary>
        New             = 0x02,
        /// <summary>
        /// the stations DP-ID is only in PBT3 and not in firmware
        /// </summary>
        Missing         = 0x04,

        /// <summary>
        /// station is New, but was there before
        /// </summary>
        Recurrent       = 0x08
    };

    /// <summary>
    /// Represents an Suppoort vector for any automatisation device.
    /// </summary>
    /// <remarks>
    /// </remarks>
    [Flags]
    public enum TopoState
    {
        /// <summary>
        /// Determines if the corresponding dp device exists and can be measured.
        /// </summary>
        StationToMeasure = 0x0001,

        /// <summary>
        /// Determines if the corresponding dp device exists but can not be measured.
        /// </summary>
        StationVisible = 0x0002,
        
        /// <summary>
        /// TopoNetzwerk data is available.
        /// </summary>
        MeasuredValue = 0x0004,

        /// <summary>
        /// TopoNetzwerk data value is manually set.
        /// </summary>
        ManualValue = 0x0008,
        
        /// <summary>
        /// TopoNetzwerk data value is Uncertain.
        /// </summary>
        ValueUncertain = 0x0010,
    };


    public enum SnapshotVersionCheck
    {
        Unknown = 0,
        Ok = 1,
        /// <summary>
        /// ok but from an old version
        /// </summary>
        OkOld = 2,
        /// <summary>
        /// OkNew and New have no summary; by analogy with OkOld and Old, they cover newer versions.
        /// </summary>
        OkNew = 3,
        Old = 4,
        New = 5
    }



    /// <summary>
    /// Represents an level of the physical layer.
    /// </summary>
    public enum PlugVoltageState
    {
        /// <summary>
        /// Unknown is -1 so that 0 and 1 can stand for Off and On.
        /// </summary>
        Unknown = -1,
        Off = 0,
        On = 1
    };

    public enum PlugVoltageMode
    {
        Unknown = -1,
        Normal = 0,
        Auto = 1
    };

    /// <summary>
    /// SwitchAuto is 0x10 rather than 2, so these values cannot be mapped one-to-one onto
    /// PlugVoltageMode.
    /// </summary>
    public enum PlugVoltageCommand
    {
        SwitchOff       = 0x00,
        SwitchOn        = 0x01,
        SwitchAuto      = 0x10
    }

    /// <summary>
    /// The type for osca mode.
    /// </summary>
    public enum OsciMode
    {
        /// <summary>
        /// one channel
        /// </summary>
        OM_1Chan = 0,
        
        /// <summary>
        /// two channels
        /// </summary>
        OM_2Chan = 1
    }

    /// <summary>
    /// The type for osci sampling rate.
    /// </summary>
    public enum OsciSamplingRate
    {
        /// <summary>
        /// Auto correlation
        /// </summary>
        SR_Auto = -1,
        /// <summary>
        /// 384MHz
        /// </summary>
        SR_384MHz = 0,
        /// <summary>
        /// 192MHz
        /// </summary>
        SR_192MHz = 1,
        /// <summary>
        /// 96MHz
        /// </summary>
        SR_96MHz = 2,
        /// <summary>
        /// 48MHz
        /// </summary>
        SR_48MHz = 3,
        /// <summary>
        /// 24MHz
        /// </summary>
        SR_24MHz = 4,
        /// <summary>
        /// 12MHz
        /// </summary>
        SR_12MHz = 5,
        /// <summary>
        /// 6MHz
        /// </summary>
        SR_6MHz = 6,
        /// <summary>
        /// 3MHz
        /// </summary>
        SR_3MHz = 7,
        /// <summary>
        /// 1,5MHz
        /// </summary>
        SR_1_5MHz = 8,
        /// <summary>
        /// 750KHz
        /// </summary>
        SR_750KHz = 9,
        /// <summary>
        /// 375KHz
        /// </summary>
        SR_375KHz = 10,
        /// <summary>
        /// 187KHz
        /// </summary>
        SR_187KHz = 11,
        /// <summary>
        /// 93KHz
        /// </summary>
        SR_93KHz = 12,
        /// <summary>
        /// 46KHz
        /// </summary>
        SR_46KHz = 13,
        /// <summary>
        /// 23KHz
        /// </summary>
        SR_23KHz = 14,
        /// <summary>
        /// 11KHz
        /// </summary>
        SR_11KHz = 15
    }

    /// <summary>
    /// The type for osci trigger mode.
    /// </summary>
    public enum OsciTriggerMode
    {
        /// <summary>
        /// None
        /// </summary>
        OTM_None,
        /// <summary>
        /// Address
        /// </summary>
        OTM_Address,
        /// <summary>
        /// Voltage Threshold
        /// </summary>
        OTM_Voltage,
        /// <summary>
        /// Error Frame
        /// </summary>
        OTM_ErrFrame,
        /// <summary>
        /// Bus Idle (pulse)
        /// </summary>
        OTM_Pulse,
        /// <summary>
        /// External SYNC
        /// </summary>
        OTM_External
    }
}
