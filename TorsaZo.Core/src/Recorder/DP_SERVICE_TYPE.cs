namespace TorsaZo.Core.Recorder
{
	/// <summary>
	/// The codes run from 0x01 to 0x2A without gaps. NO_DP_SERVICE, 0xFF, stands apart to mean no
	/// service.
	/// </summary>
	public enum DP_SERVICE_TYPE
	{
		/// <summary>
		/// Data exchange
		/// </summary>
		DATA_EXCHANGE           = 0x01,
		/// <summary>
		/// Check configuration of the slave
		/// </summary>
		CHECK_CONFIG            = 0x02,
		/// <summary>
		/// Set Parameters of the slave
		/// </summary>
		SET_PARAMETERS          = 0x03,
		/// <summary>
		/// Set the extended parameters of the slave.
		/// </summary>
		SET_EXTENDED_PARAMETERS = 0x04,
		/// <summary>
		/// Diagnosis of the slave
		/// </summary>
		DIAGNOSIS               = 0x05,
		/// <summary>
		/// Global control of a group of slaves
		/// </summary>
		GLOBAL_CONTROL          = 0x06,
		/// <summary>
		/// SYNC, UNSYNC etc. telegram
		/// </summary>
		TIME_EVENT              = 0x07,
		/// <summary>
		/// Wichtig bei synchronisierten Slaves (einige BUVs)
		/// </summary>
		CLOCK_VALUE             = 0x08,
		/// <summary>
		/// Get the Diagnosis of the master
		/// </summary>
		GET_MASTER_DIAG         = 0x09,
		/// <summary>
		/// Start a start DATA_REQ sequence
		/// </summary>
		START_SEQEUNCE          = 0x0A,
		/// <summary>
		/// Write a download data block to the slave
		/// </summary>
		DOWNLOAD                = 0x0B,
		/// <summary>
		/// The master requests values from a slave which was not requested to upload by other services
		/// </summary>
		UPLOAD                  = 0x0C,
		/// <summary>
		/// End a start DATA_REQ sequence
		/// </summary>
		END_SEQUENCE            = 0x0D,
		/// <summary>
		/// Spontaneous Parameter broadcast telegram
		/// </summary>
		ACT_PARAM_BROADCAST     = 0x0E,
		/// <summary>
		/// Spontaneous Parameter telegram
		/// </summary>
		ACT_PARAM               = 0x0F,
		/// <summary>
		/// Get the Configuration of a slave
		/// </summary>
		GET_CONFIG              = 0x10,
		/// <summary>
		/// Read Input telegram
		/// </summary>
		READ_INPUT              = 0x11,
		/// <summary>
		/// Read Output telegram
		/// </summary>
		READ_OUTPUT             = 0x12,
		/// <summary>
		/// Set a first Slave Address
		/// </summary>
		SET_SLAVE_ADDRESS       = 0x13,
		/// <summary>
		/// Master initiates a channel
		/// </summary>
		C1_POLL                 = 0x14,
		/// <summary>
		/// Master reads data
		/// </summary>
		C1_READ                 = 0x15,
		/// <summary>
		/// Master writes data
		/// </summary>
		C1_WRITE                = 0x16,
		/// <summary>
		/// Master acknowledges an alarm
		/// </summary>
		C1_ALARM_ACKNOWLEDGE    = 0x17,
		/// <summary>
		/// C2 Management
		/// </summary>
		C2_RESOURCE_MANAGEMENT  = 0x18,
		/// <summary>
		/// Slave initiates a channel
		/// </summary>
		C2_INITIATE             = 0x19,
		/// <summary>
		/// Slave leaves the public service
		/// </summary>
		C2_ABORT                = 0x1A,
		/// <summary>
		/// Slave has no interest for the public service. I2C2A powerup state
		/// </summary>
		C2_IDLE                 = 0x1B,
		/// <summary>
		/// Master receives data from a slave, send request.
		/// </summary>
		C2_POLL                 = 0x1C,
		/// <summary>
		/// Master reads data from one or more variables from a slave.
		/// </summary>
		C2_READ                 = 0x1D,
		/// <summary>
		/// Master writes data from one or more variables to the slave
		/// </summary>
		C2_WRITE                = 0x1E,
		/// <summary>
		/// The C2 load and transfer services, 0x1F to 0x23, run in sequence.
		/// </summary>
		C2_DATA_TRANSPORT       = 0x1F,
		C2_INITIATE_LOAD        = 0x20,
		C2_PUSH                 = 0x21,
		C2_PULL                 = 0x22,
		C2_TERMINATE_LOAD       = 0x23,
		/// <summary>
		/// Master sends start command to slave
		/// </summary>
		C2_START                = 0x24,
		/// <summary>
		/// Mastser sends stop command to slave
		/// </summary>
		C2_STOP                 = 0x25,
		/// <summary>
		/// Master sends resume command to slave
		/// </summary>
		C2_RESUME               = 0x26,
		/// <summary>
		/// Master sends reset command to slave
		/// </summary>
		C2_RESET                = 0x27,
		/// <summary>
		/// C2 call service.
		/// </summary>
		C2_CALL                 = 0x28,
		/// <summary>
		/// Master requests state of a Fieldbus Interface
		/// </summary>
		C2_GET_FI_STATE         = 0x29,
		/// <summary>
		/// Mastert sends poll command to slave
		/// </summary>
		MM_POLL                 = 0x2A,
		/// <summary>
		/// Means no DP service. It is kept outside the service range.
		/// </summary>
		NO_DP_SERVICE           = 0xFF
	}
}
