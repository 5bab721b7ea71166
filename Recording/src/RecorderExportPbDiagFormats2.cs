/*
 * Serializable operation modes for a station, plus the identifiers of diagnostic recorder
 * commands. The operation modes STOP to SYNC are single bits from 1 to 32, while OPERATE is 0 and
 * NOT_DETECTED is 255, with all eight low bits set. Each command is cast to int and passed as the
 * command code to the recorder send call, as SetChannelSelect does with SET_MES_POINTS. The hex
 * value is what counts; the decimal in each trailing comment is the same number.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace Recording
{
	// PbDiag_OperationMode
	[Serializable]
	public enum PbDiag_OperationMode
	{
		/// <summary>
		/// device operates normal
		/// </summary>
		PbDiag_OPERATION_MODE_OPERATE = 0,
		/// <summary>
		/// device clears outputs
		/// </summary>
		PbDiag_OPERATION_MODE_STOP = 1,
		/// <summary>
		/// device clears inputs
		/// </summary>
		PbDiag_OPERATION_MODE_CLEAR = 2,
		/// <summary>
		/// device stops his reaction to master set values and uses last value before unfreeze
		/// </summary>
		PbDiag_OPERATION_MODE_UNFREEZE = 4,
		/// <summary>
		/// device stops his reaction to master set values and uses last value before freeze
		/// </summary>
		PbDiag_OPERATION_MODE_FREEZE = 8,
		/// <summary>
		/// device reacts on master set values done by sync
		/// </summary>
		PbDiag_OPERATION_MODE_UNSYNC = 16,
		/// <summary>
		/// device ignores master set values done by sync
		/// </summary>
		PbDiag_OPERATION_MODE_SYNC = 32,
		/// <summary>
		/// if station is down, operationmode should be this
		/// </summary>
		PbDiag_OPERATION_MODE_NOT_DETECTED = 255
	}

	// DIAG_REC_Command
	public enum DIAG_REC_Command : int
	{
		/// <summary>
		/// Listed before START 0x0101 and STOP 0x0102; members are not in numeric order.
		/// </summary>
		Cmd_DIAG_GET_DIAG_DATA							= 0x0103, //259
		Cmd_DIAG_START									= 0x0101, //257
		Cmd_DIAG_STOP									= 0x0102, //258
		Cmd_DIAG_GET_LIVELIST							= 0x0104, //260
		Cmd_DIAG_SET_DATA_SEGMENT						= 0x0108, //264
		Cmd_DIAG_SET_DATA_MASTER						= 0x0109, //265
		Cmd_DIAG_SET_DATA_SLAVE							= 0x010A, //266
		Cmd_DIAG_SET_LOG_SETTINGS						= 0x010D, //269

		Cmd_DIAG_GET_DIAG_DB 									= 0x0113, //275
		Cmd_DIAG_SET_DIAG_DB 									= 0x0114, //276
		/// <summary>
		/// 0x0012 is 18, outside the 0x01xx block it is listed with.
		/// </summary>
		Cmd_DIAG_GET_IDENT_NUMBER 						= 0x0012, //18
		Cmd_DIAG_GET_SHORT_DIAG_COMPLETED 						= 0x0117, //279
		Cmd_DIAG_RESET_BC4X_DATA						= 0x0118, //280

		Cmd_DIAG_CREATE_MES_POINT						= 0x0307, //775
		Cmd_DIAG_DELETE_MES_POINT						= 0x0308, //776
		Cmd_DIAG_GET_MES_POINTS							= 0x0309, //777
		/// <summary>
		/// 0x0310 is 784, so the values jump from 0x0309 (777) and skip 0x030A to 0x030F.
		/// </summary>
		Cmd_DIAG_SET_MES_POINTS							= 0x0310, //784
		Cmd_DIAG_GET_MES_POINTS_INF						= 0x0311, //785
		Cmd_DIAG_SET_MES_POINTS_INF						= 0x0312, //786
		Cmd_DIAG_SET_MEASUREMENT_DATA					= 0x0304, //772
		Cmd_DIAG_GET_MEASUREMENT_DATA					= 0x0303, //771
		Cmd_DIAG_PBT3_START_ACTION						= 0x0301, //769
		Cmd_DIAG_PBT3_STOP_ACTION						= 0x0302, //770
		Cmd_DIAG_PBT3_RESET_PBT3_DATA					= 0x0332, //818

		Cmd_DIAG_PBT3_SET_STATION_INFOS					= 0x0314, //788	 
                Cmd_DIAG_PBT3_GET_STATION_INFOS = 0x0313, //787	 
                Cmd_DIAG_PBT3_SET_LIVE_STATIONS = 0x0306, //774	 
                Cmd_DIAG_PBT3_GET_LIVE_STATIONS = 0x0305, //773				 
								
		Cmd_DIAG_PBT3_SET_PARAM							= 0x0316, //790
		Cmd_DIAG_PBT3_GET_ALL_MES_DISTRB_DATA			= 0x0317, //791
		Cmd_DIAG_PBT3_GET_ALL_MES_QUAL_DATA				= 0x0318, //792

		Cmd_DIAG_PBT3_GetLastScanStatus					= 0x0321, //801	 
                Cmd_DIAG_PBT3_GET_BUS_STATE = 0x0325, //805	 
                Cmd_DIAG_PBT3_SET_BUS_STATE = 0x0326, //806	 
                Cmd_DIAG_PBT3_GET_TOPO_INFO = 0x0327, //807	 
                Cmd_DIAG_PBT3_SET_TOPO_INFO = 0x0328, //808	 
								
		Cmd_DIAG_PBT3_GET_TAKEN_MEASUREMENTS			= 0x0329, //809

		Cmd_DIAG_CMD_GET_LAST_USED_MES_POINT_ID			= 0x0119, //281
		/// <summary>
		/// 0x0120 is 288, not one past 0x0119 (281); 0x011A to 0x011F are skipped.
		/// </summary>
		Cmd_DIAG_CMD_SET_LAST_USED_MES_POINT_ID			= 0x0120, //288
		Cmd_DIAG_CMD_SET_QUAL_THRESHOLD					= 0x0121, //289
		Cmd_DIAG_CMD_GET_QUAL_THRESHOLD					= 0x0122, //290

		Cmd_DIAG_GET_NAMES								= 0x0123, //291
		Cmd_DIAG_GET_CURRENT_FRAME_DELAY				= 0x0124, //292
		Cmd_REC_DIAG_CMD_SET_CRIT_THRESHOLDS_PA			= 0x0125, //293
		Cmd_REC_DIAG_CMD_GET_CRIT_THRESHOLDS_PA			= 0x0126, //294

		/// <summary>
		/// BC6x0 commands use the 0x04xx range: time references 0x0404 to 0x0407, SA_MEAS commands
		/// 0x0410 to 0x0416.
		/// </summary>
		Cmd_DIAG_BC6x0_GET_START_TIME_REF				= 0x0404, //1028
		Cmd_DIAG_BC6x0_GET_STOP_TIME_REF				= 0x0405, //1029
		Cmd_DIAG_BC6x0_SET_START_TIME_REF				= 0x0406, //1030
		Cmd_DIAG_BC6x0_SET_STOP_TIME_REF				= 0x0407, //1031
		Cmd_DIAG_BC6x0_SAVE_OSCI_DATA					= 0x0403, //1027
		Cmd_DIAG_BC6x0_SA_MEAS_GET_INFO					= 0x0410, //1040
		Cmd_DIAG_BC6x0_SA_MEAS_GET_METADATA				= 0x0411, //1041
		Cmd_DIAG_BC6x0_SA_MEAS_ERASE					= 0x0412, //1042
		Cmd_DIAG_BC6x0_SA_MEAS_QM_UPLOAD				= 0x0413, //1043
		Cmd_DIAG_BC6x0_SA_MEAS_TREND_UPLOAD				= 0x0414, //1044
		Cmd_DIAG_BC6x0_SA_MEAS_CABLE_UPLOAD				= 0x0415, //1045
		Cmd_DIAG_BC6x0_SA_MEAS_STOP_UPLOAD				= 0x0416, //1046
		/// <summary>
		/// These last four have no decimal comment: 0x0420 is 1056, 0x0421 1057, 0x0501 1281,
		/// 0x0502 1282.
		/// </summary>
		Cmd_DIAG_BC6x0_GET_PLUG_VOLTAGE 				= 0x0420,
		Cmd_DIAG_BC6x0_SET_PLUG_VOLTAGE 				= 0x0421,
		Cmd_BC700_GET_DEVICE_OBJECTS 					= 0x0501,
		/// <summary>
		/// RecordingManager sends this with a payload of {2}, {3} or {6, id}, only while channel 0
		/// is online.
		/// </summary>
		Cmd_BC700_SET_DEVICE_OBJECTS 					= 0x0502
	};
}
