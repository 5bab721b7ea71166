using System;

namespace TorsaZo.ToolDefault.Settings
{
    /// <summary>
    /// Constance used in Settings Viewer.
    /// </summary>
    public class SettingsConstants
    {
        /// <summary>
        /// Gets the settings file name for Frame Viewer
        /// </summary>
        /// <value>Name of the Frame viewer settings file.</value>
        public const string FRAME_FILE_NAME = "CustomFrameViewerSettings.cfg";

        /// <summary>
        /// Frame settings file in case no custom file are used in further versions
        /// </summary>
        public const string FRAME_FILE_NAME_DEFAULT = "FrameViewerSettings.cfg";

        /// <summary>
        /// Gets the settings file name for Diagnose Viewer
        /// </summary>        
        public const string DIAGNOSE_FILE_NAME = "CustomDiagnoseViewerSettings.cfg";

        /// <summary>
        /// Diagnose settings file in case no custom file are used in further versions
        /// </summary>
        public const string DIAGNOSE_FILE_NAME_DEFAULT = "DiagnoseViewerSettings.cfg";

        /// <summary>
        /// String internal resource key for 'Identification Info'.
        /// </summary>
        public const string SI_IDENTIFICATION = "SI_IDENTIFICATION";

        /// <summary>
        /// String internal resource key for 'Segment Name'.
        /// </summary>
        public const string SI_SEGMENT_NAME = "SI_SEGMENT_NAME";

        /// <summary>
        /// String internal resource key for 'Test Location'.
        /// </summary>
        public const string SI_TEST_LOCATION = "SI_TEST_LOCATION";

        /// <summary>
        /// String internal resource key for 'Bus Devices'.
        /// </summary>
        public const string SI_BUS_DEVICES = "SI_BUS_DEVICES";

        /// <summary>
        /// String internal resource key for 'Slaves Not Responding'.
        /// </summary>
        public const string SI_SLAVES_NOT_RESPONDING = "SI_SLAVES_NOT_RESPONDING";

        /// <summary>
        /// String internal resource key for 'Slaves With Diagnostics'.
        /// </summary>
        public const string SI_SLAVES_WITH_DIAGNOSTICS = "SI_SLAVES_WITH_DIAGNOSTICS";

        /// <summary>
        /// String internal resource key for 'Stations Not In Data Exchange'.
        /// </summary>
        public const string SI_STATIONS_NOT_IN_DP_CYCLE = "SI_STATIONS_NOT_IN_DP_CYCLE";

        /// <summary>
        /// String internal resource key for 'Total Number Masters'.
        /// </summary>
        public const string SI_TOTAL_NUMBER_MASTERS = "SI_TOTAL_NUMBER_MASTERS";

        /// <summary>
        /// String internal resource key for 'Total Number Slaves'.
        /// </summary>
        public const string SI_TOTAL_NUMBER_SLAVES = "SI_TOTAL_NUMBER_SLAVES";

        /// <summary>
        /// String internal resource key for 'Baud Rate'.
        /// </summary>
        public const string SI_BAUD_RATE = "SI_BAUD_RATE";

        /// <summary>
        /// String internal resource key for 'Bus Cycle Duration'.
        /// </summary>
        public const string SI_BUS_CYCLE_DURATION = "SI_BUS_CYCLE_DURATION";

        /// <summary>
        /// String internal resource key for 'Bus Cycle Number'.
        /// </summary>
        public const string SI_BUS_CYCLE_NUMBER = "SI_BUS_CYCLE_NUMBER";

        /// <summary>
        /// String internal resource key for 'Bus Data Transfer' bus data.
        /// </summary>
        public const string SI_BUS_DATA = "SI_BUS_DATA";

        /// <summary>
        /// String internal resource key for 'Min Avg Max' Bus Cycle.
        /// </summary>
        public const string SI_MIN_AVG_MAX_BUS_CYCLE = "SI_MIN_AVG_MAX_BUS_CYCLE";


        /// <summary>
        /// String internal resource key for 'Diagnose Request' counter.
        /// </summary>
        public const string SI_DIAG_COUNTER = "SI_DIAG_COUNTER";

        /// <summary>
        /// String internal resource key for 'Restart' counter.
        /// </summary>
        public const string SI_RESTART_COUNTER = "SI_RESTART_COUNTER";

        /// <summary>
        /// String internal resource key for 'Retries' counter.
        /// </summary>
        public const string SI_RETRY_COUNTER = "SI_RETRY_COUNTER";

        /// <summary>
        /// String internal resource key for 'Total Number Events'.
        /// </summary>
        public const string SI_TOTAL_NUMBER_EVENTS = "SI_TOTAL_NUMBER_EVENTS";

        /// <summary>
        /// String internal resource key for 'AE-Bit at DSAP' counter.
        /// </summary>
        public const string SE_AE_BIT_AT_DSAP_COUNTER = "SE_AE_BIT_AT_DSAP_COUNTER";

        /// <summary>
        /// String internal resource key for 'AE-Bit at SSAP' counter
        /// </summary>
        public const string SE_AE_BIT_AT_SSAP_COUNTER = "SE_AE_BIT_AT_SSAP_COUNTER";

        /// <summary>
        /// String internal resource key for 'Bit Error' counter.
        /// </summary>
        public const string SE_BIT_ERROR_COUNTER = "SE_BIT_ERROR_COUNTER";

        /// <summary>
        /// String internal resource key for 'Bit Errors' .
        /// </summary>
        public const string SE_BIT_ERRORS = "SE_BIT_ERRORS";

        /// <summary>
        /// String internal resource key for 'Parity Error' counter.
        /// </summary>
        public const string SE_PARITY_ERROR_COUNTER = "SE_PARITY_ERROR_COUNTER";

        /// <summary>
        /// String internal resource key for 'Slip Error' counter.
        /// </summary>
        public const string SE_SLIP_ERROR_COUNTER = "SE_SLIP_ERROR_COUNTER";

        /// <summary>
        /// String internal resource key for 'Spike' counter.
        /// </summary>
        public const string SE_SPIKE_COUNTER = "SE_SPIKE_COUNTER";

        /// <summary>
        /// String internal resource key for 'Stop Bit Error' counter.
        /// </summary>
        public const string SE_STOP_BIT_ERROR_COUNTER = "SE_STOP_BIT_ERROR_COUNTER";

        /// <summary>
        /// String internal resource key for 'Wrong DAE Bit' counter.
        /// </summary>
        public const string SE_WRONG_DAE_BIT_COUNTER = "SE_WRONG_DAE_BIT_COUNTER";

        /// <summary>
        /// String internal resource key for 'Wrong SAE Bit' counter.
        /// </summary>
        public const string SE_WRONG_SAE_BIT_COUNTER = "SE_WRONG_SAE_BIT_COUNTER";

        /// <summary>
        /// String internal resource key for 'Special Errors'.
        /// </summary>
        public const string SE_FRAME_ERRORS = "SE_FRAME_ERRORS";

        /// <summary>
        /// String internal resource key for 'Frame Too Long' counter.
        /// </summary>
        public const string SE_FRAME_TOO_LONG_COUNTER = "SE_FRAME_TOO_LONG_COUNTER";

        /// <summary>
        /// String internal resource key for 'Frame Too Short' counter.
        /// </summary>
        public const string SE_FRAME_TOO_SHORT_COUNTER = "SE_FRAME_TOO_SHORT_COUNTER";

        /// <summary>
        /// String internal resource key for 'No Sync Time' counter.
        /// </summary>
        public const string SE_NO_SYNC_TIME_COUNTER = "SE_NO_SYNC_TIME_COUNTER";

        /// <summary>
        /// String internal resource key for 'Wrong ED' counter.
        /// </summary>
        public const string SE_WRONG_ED_COUNTER = "SE_WRONG_ED_COUNTER";

        /// <summary>
        /// String internal resource key for 'Wrong FCS' counter.
        /// </summary>
        public const string SE_WRONG_FCS_COUNTER = "SE_WRONG_FCS_COUNTER";

        /// <summary>
        /// String internal resource key for 'Wrong LER' counter.
        /// </summary>
        public const string SE_WRONG_LER_COUNTER = "SE_WRONG_LER_COUNTER";

        /// <summary>
        /// String internal resource key for 'Wrong SD' counter.
        /// </summary>
        public const string SE_WRONG_SD_COUNTER = "SE_WRONG_SD_COUNTER";

        /// <summary>
        /// String internal resource key for 'Wrong SDR' counter.
        /// </summary>
        public const string SE_WRONG_SDR_COUNTER = "SE_WRONG_SDR_COUNTER";

        /// <summary>
        /// The table name used in the dataset
        /// </summary>
        public const string DETAILS_DATASET = "StationStats";

        /// <summary>
        /// Number of Columns in the Details table
        /// </summary>
        public const int DETAILS_NO_COLS = 10;

        /// <summary>
        /// Number of Rows in the Details table
        /// </summary>
        public const int DETAILS_NO_ROWS = 13;

        /// <summary>
        /// Master Sign / Master ID
        /// </summary>
        public const string MASTER_SIGN = "M";


        /// <summary>
        /// String internal resource key for 'Station Type'.
        /// </summary>
        public const string MI_STATION_TYPE = "MI_STATION_TYPE";

        /// <summary>
        /// String internal resource key for 'Master Name'.
        /// </summary>
        public const string MI_MASTER_NAME = "MI_MASTER_NAME";

        /// <summary>
        /// String internal resource key for 'HSA'.
        /// </summary>
        public const string MI_HSA = "MI_HSA";

        /// <summary>
        /// String internal resource key for 'Idle Time 1'.
        /// </summary>
        public const string MI_IDLE_TIME_1 = "MI_IDLE_TIME_1";

        /// <summary>
        /// String internal resource key for 'Idle Time 2'
        /// </summary>
        public const string MI_IDLE_TIME_2 = "MI_IDLE_TIME_2";

        /// <summary>
        /// String internal resource key for 'Min Avg Max Poll Cycle'.
        /// </summary>
        public const string MI_MIN_AVG_MAX_POLL_CYCLE = "MI_MIN_AVG_MAX_POLL_CYCLE";

        /// <summary>
        /// String internal resource key for 'Model'.
        /// </summary>
        public const string MI_MODEL = "MI_MODEL";

        /// <summary>
        /// String internal resource key for 'Operation Mode'.
        /// </summary>
        public const string MI_OPERATION_MODE = "MI_OPERATION_MODE";

        /// <summary>
        /// String internal resource key for 'Poll Cycle Duration'.
        /// </summary>
        public const string MI_POLL_CYCLE_DURATION = "MI_POLL_CYCLE_DURATION";

        /// <summary>
        /// String internal resource key for 'Slot Time'.
        /// </summary>
        public const string MI_SLOT_TIME = "MI_SLOT_TIME";

        /// <summary>
        /// String internal resource key for 'Station Address'.
        /// </summary>
        public const string MI_STATION_ADDRESS = "MI_STATION_ADDRESS";

        /// <summary>
        /// String internal resource key for 'Vendor'
        /// </summary>
        public const string MI_VENDOR = "MI_VENDOR";

        /// <summary>
        /// No Slave activ 
        /// </summary>
        public const string NONE = "NONE";


        /// <summary>
        /// String internal resource key for 'Slave Type'.
        /// </summary>
        public const string SLI_SLAVE_TYPE = "SLI_SLAVE_TYPE";

        /// <summary>
        /// String internal resource key for 'Slave Name'.
        /// </summary>
        public const string SLI_SLAVE_NAME = "SLI_SLAVE_NAME";

        /// <summary>
        /// String internal resource key for 'GSD File'.
        /// </summary>
        public const string SLI_GSD_FILE = "SLI_GSD_FILE";

        /// <summary>
        /// String internal resource key for 'Identification'.
        /// </summary>
        public const string SLI_IDENTIFICATION = "SLI_IDENTIFICATION";

        /// <summary>
        /// String internal resource key for 'Device Type'.
        /// </summary>
        public const string SLI_MODEL = "SLI_MODEL";

        /// <summary>
        /// String internal resource key for 'PRM Ident Number'.
        /// </summary>
        public const string SLI_PRM_IDENT_NUMBER = "SLI_PRM_IDENT_NUMBER";

        /// <summary>
        /// String internal resource key for 'Real Ident Number'.
        /// </summary>
        public const string SLI_REAL_IDENT_NUMBER = "SLI_REAL_IDENT_NUMBER";

        /// <summary>
        /// String internal resource key for 'Station Address'.
        /// </summary>
        public const string SLI_STATION_ADDRESS = "SLI_STATION_ADDRESS";

        /// <summary>
        /// String internal resource key for 'Manufacturer'.
        /// </summary>
        public const string SLI_VENDOR = "SLI_VENDOR";

        /// <summary>
        /// String internal resource key for 'Bus Cycle Number'.
        /// </summary>
        public const string SLI_BUS_CYCLE_NUMBER = "SLI_BUS_CYCLE_NUMBER";

        /// <summary>
        /// String internal resource key for 'Master Address'.
        /// </summary>
        public const string SLI_MASTER_ADDRESS = "SLI_MASTER_ADDRESS";

        /// <summary>
        /// String internal resource key for 'Poll Cycle Number'.
        /// </summary>
        public const string SLI_POLL_CYCLE_NUMBER = "SLI_POLL_CYCLE_NUMBER";

        /// <summary>
        /// String internal resource key for 'State'.
        /// </summary>
        public const string SLI_STATE = "SLI_STATE";

        /// <summary>
        /// String internal resource key for 'Last Station Delay'.
        /// </summary>
        /// <remarks>
        /// Note: Remains LastStationDelay because is already defined.
        /// </remarks>
        public const string SLI_LAST_STATION_DELAY = "SLI_LAST_STATION_DELAY";

        /// <summary>
        /// String internal resource key for 'Station Delay'.
        /// </summary>
        public const string SLI_STATION_DELAY = "SLI_STATION_DELAY";

        /// <summary>
        /// String internal resource key for 'Station Delay Time'.
        /// </summary>
        public const string SLI_STATION_DELAY_TIME = "SLI_STATION_DELAY_TIME";


        /// <summary>
        /// String internal resource key for 'Input'.
        /// </summary>
        public const string SLCIO_INPUT = "SLCIO_INPUT";

        /// <summary>
        /// String internal resource key for 'Bus Cycle Number'.
        /// </summary>
        public const string SLCIO_INPUT_BUS_CYCLE_NUMBER = "SLCIO_INPUT_BUS_CYCLE_NUMBER";

        /// <summary>
        /// String internal resource key for 'Cfg Data Length'.
        /// </summary>
        public const string SLCIO_INPUT_CFG_DATA_LENGTH = "SLCIO_INPUT_CFG_DATA_LENGTH";

        /// <summary>
        /// String internal resource key for 'Input Data'.
        /// </summary>
        public const string SLCIO_INPUT_DATA = "SLCIO_INPUT_DATA";

        /// <summary>
        /// String internal resource key for 'Input Data Length'.
        /// </summary>
        public const string SLCIO_INPUT_DATA_LENGTH = "SLCIO_INPUT_DATA_LENGTH";

        /// <summary>
        /// String internal resource key for 'Number of I/O Cycles'.
        /// </summary>
        public const string SLCIO_INPUT_NUMBER_IO_CYCLES = "SLCIO_INPUT_NUMBER_IO_CYCLES";

        /// <summary>
        /// String internal resource key for 'Time Stamp'.
        /// </summary>
        public const string SLCIO_INPUT_TIME_STAMP = "SLCIO_INPUT_TIME_STAMP";

        /// <summary>
        /// String internal resource key for 'Output'.
        /// </summary>
        public const string SLCIO_OUTPUT = "SLCIO_OUTPUT";

        /// <summary>
        /// String internal resource key for 'Bus Cycle Number'.
        /// </summary>
        public const string SLCIO_OUTPUT_BUS_CYCLE_NUMBER = "SLCIO_OUTPUT_BUS_CYCLE_NUMBER";

        /// <summary>
        /// String internal resource key for 'Cfg Data Length'.
        /// </summary>
        public const string SLCIO_OUTPUT_CFG_DATA_LENGTH = "SLCIO_OUTPUT_CFG_DATA_LENGTH";

        /// <summary>
        /// String internal resource key for 'Output Data'.
        /// </summary>
        public const string SLCIO_OUTPUT_DATA = "SLCIO_OUTPUT_DATA";

        /// <summary>
        /// String internal resource key for 'Output Data Length'.
        /// </summary>
        public const string SLCIO_OUTPUT_DATA_LENGTH = "SLCIO_OUTPUT_DATA_LENGTH";

        /// <summary>
        /// String internal resource key for 'Number of I/O Cycles'.
        /// </summary>
        public const string SLCIO_OUTPUT_NUMBER_IO_CYCLES = "SLCIO_OUTPUT_NUMBER_IO_CYCLES";

        /// <summary>
        /// String internal resource key for 'Time Stamp'.
        /// </summary>
        public const string SLCIO_OUTPUT_TIME_STAMP = "SLCIO_OUTPUT_TIME_STAMP";


        /// <summary>
        /// String internal resource key for 'State'.
        /// </summary>
        public const string SLACIO_STATE = "SLACIO_STATE";

        /// <summary>
        /// String internal resource key for 'Alar Ack Polling Counter'.
        /// </summary>
        public const string SLACIO_ALARM_ACK_POLL_COUNTER = "SLACIO_ALARM_ACK_POLL_COUNTER";

        /// <summary>
        /// String internal resource key for 'Slot Number'.
        /// </summary>
        public const string SLACIO_ALARM_ACK_REQ_SLOT_NUMBER = "SLACIO_ALARM_ACK_REQ_SLOT_NUMBER";

        /// <summary>
        /// String internal resource key for 'Specifier'.
        /// </summary>
        public const string SLACIO_ALARM_ACK_REQ_SPECIFIER = "SLACIO_ALARM_ACK_REQ_SPECIFIER";

        /// <summary>
        /// String internal resource key for 'Time Stamp'.
        /// </summary>
        public const string SLACIO_ALARM_ACK_REQ_TIME_STAMP = "SLACIO_ALARM_ACK_REQ_TIME_STAMP";

        /// <summary>
        /// String internal resource key for 'Type'.
        /// </summary>
        public const string SLACIO_ALARM_ACK_REQ_TYPE = "SLACIO_ALARM_ACK_REQ_TYPE";

        /// <summary>
        /// String internal resource key for 'Alar Ack Request'.
        /// </summary>
        public const string SLACIO_ALARM_ACK_REQUEST = "SLACIO_ALARM_ACK_REQUEST";

        /// <summary>
        /// String internal resource key for 'Slot Number'.
        /// </summary>
        public const string SLACIO_ALARM_ACK_RES_SLOT_NUMBER = "SLACIO_ALARM_ACK_RES_SLOT_NUMBER";

        /// <summary>
        /// String internal resource key for 'Specifier'.
        /// </summary>
        public const string SLACIO_ALARM_ACK_RES_SPECIFIER = "SLACIO_ALARM_ACK_RES_SPECIFIER";

        /// <summary>
        /// String internal resource key for 'Time Stamp'.
        /// </summary>
        public const string SLACIO_ALARM_ACK_RES_TIME_STAMP = "SLACIO_ALARM_ACK_RES_TIME_STAMP";

        /// <summary>
        /// String internal resource key for 'Type'.
        /// </summary>
        public const string SLACIO_ALARM_ACK_RES_TYPE = "SLACIO_ALARM_ACK_RES_TYPE";

        /// <summary>
        /// String internal resource key for 'Alar Ack Response'.
        /// </summary>
        public const string SLACIO_ALARM_ACK_RESPONSE = "SLACIO_ALARM_ACK_RESPONSE";

        /// <summary>
        /// String internal resource key for 'Index'.
        /// </summary>
        public const string SLACIO_READ_REQ_INDEX = "SLACIO_READ_REQ_INDEX";

        /// <summary>
        /// String internal resource key for 'Length'.
        /// </summary>
        public const string SLACIO_READ_REQ_LENGTH = "SLACIO_READ_REQ_LENGTH";

        /// <summary>
        /// String internal resource key for 'Slot Number'.
        /// </summary>
        public const string SLACIO_READ_REQ_SLOT_NUMBER = "SLACIO_READ_REQ_SLOT_NUMBER";

        /// <summary>
        /// String internal resource key for 'Time Stamp'.
        /// </summary>
        public const string SLACIO_READ_REQ_TIME_STAMP = "SLACIO_READ_REQ_TIME_STAMP";

        /// <summary>
        /// String internal resource key for 'Read Request'.
        /// </summary>
        public const string SLACIO_READ_REQUEST = "SLACIO_READ_REQUEST";

        /// <summary>
        /// String internal resource key for 'Index'.
        /// </summary>
        public const string SLACIO_READ_RES_INDEX = "SLACIO_READ_RES_INDEX";

        /// <summary>
        /// String internal resource key for 'Length'.
        /// </summary>
        public const string SLACIO_READ_RES_LENGTH = "SLACIO_READ_RES_LENGTH";

        /// <summary>
        /// String internal resource key for 'Slot Number'.
        /// </summary>
        public const string SLACIO_READ_RES_SLOT_NUMBER = "SLACIO_READ_RES_SLOT_NUMBER";

        /// <summary>
        /// String internal resource key for 'Time Stamp'.
        /// </summary>
        public const string SLACIO_READ_RES_TIME_STAMP = "SLACIO_READ_RES_TIME_STAMP";

        /// <summary>
        /// String internal resource key for 'Read Response'.
        /// </summary>
        public const string SLACIO_READ_RESPONSE = "SLACIO_READ_RESPONSE";

        /// <summary>
        /// String internal resource key for 'Index'.
        /// </summary>
        public const string SLACIO_WRITE_REQ_INDEX = "SLACIO_WRITE_REQ_INDEX";

        /// <summary>
        /// String internal resource key for 'Length'.
        /// </summary>
        public const string SLACIO_WRITE_REQ_LENGTH = "SLACIO_WRITE_REQ_LENGTH";

        /// <summary>
        /// String internal resource key for 'Slot Number'.
        /// </summary>
        public const string SLACIO_WRITE_REQ_SLOT_NUMBER = "SLACIO_WRITE_REQ_SLOT_NUMBER";

        /// <summary>
        /// String internal resource key for 'Time Stamp'.
        /// </summary>
        public const string SLACIO_WRITE_REQ_TIME_STAMP = "SLACIO_WRITE_REQ_TIME_STAMP";

        /// <summary>
        /// String internal resource key for 'Write Request'.
        /// </summary>
        public const string SLACIO_WRITE_REQUEST = "SLACIO_WRITE_REQUEST";

        /// <summary>
        /// String internal resource key for 'Index'.
        /// </summary>
        public const string SLACIO_WRITE_RES_INDEX = "SLACIO_WRITE_RES_INDEX";

        /// <summary>
        /// String internal resource key for 'Length'.
        /// </summary>
        public const string SLACIO_WRITE_RES_LENGTH = "SLACIO_WRITE_RES_LENGTH";

        /// <summary>
        /// String internal resource key for 'Slot Number'.
        /// </summary>
        public const string SLACIO_WRITE_RES_SLOT_NUMBER = "SLACIO_WRITE_RES_SLOT_NUMBER";

        /// <summary>
        /// String internal resource key for 'Time Stamp'.
        /// </summary>
        public const string SLACIO_WRITE_RES_TIME_STAMP = "SLACIO_WRITE_RES_TIME_STAMP";

        /// <summary>
        /// String internal resource key for 'Write Response'.
        /// </summary>
        public const string SLACIO_WRITE_RESPONSE = "SLACIO_WRITE_RESPONSE";

        /// <summary>
        /// String internal resource key for 'Invalid DP Request Type'.
        /// </summary>
        public const string SLACIO_INVALID_DP_REQUEST_TYPE = "SLACIO_INVALID_DP_REQUEST_TYPE";

        /// <summary>
        /// String internal resource key for 'Invalid FDL Request Type'.
        /// </summary>
        public const string SLACIO_INVALID_FDL_REQUEST_TYPE = "SLACIO_INVALID_FDL_REQUEST_TYPE";

        /// <summary>
        /// String internal resource key for 'Invalid Request'.
        /// </summary>
        public const string SLACIO_INVALID_REQUEST = "SLACIO_INVALID_REQUEST";

        /// <summary>
        /// String internal resource key for 'Invalid Request' counter.
        /// </summary>
        public const string SLACIO_INVALID_REQUEST_COUNTER = "SLACIO_INVALID_REQUEST_COUNTER";

        /// <summary>
        /// String internal resource key for 'Invalid Response'.
        /// </summary>
        public const string SLACIO_INVALID_RESPONSE = "SLACIO_INVALID_RESPONSE";

        /// <summary>
        /// String internal resource key for 'Invalid Response' counter.
        /// </summary>
        public const string SLACIO_INVALID_RESPONSE_COUNTER = "SLACIO_INVALID_RESPONSE_COUNTER";

        /// <summary>
        /// String internal resource key for 'Invalid Response Type'.
        /// </summary>
        public const string SLACIO_INVALID_RESPONSE_TYPE = "SLACIO_INVALID_RESPONSE_TYPE";

        /// <summary>
        /// String internal resource key for 'Negative Response'.
        /// </summary>
        public const string SLACIO_NEGATIVE_RESPONSE = "SLACIO_NEGATIVE_RESPONSE";

        /// <summary>
        /// String internal resource key for 'Negative Response' counter.
        /// </summary>
        public const string SLACIO_NEGATIVE_RESPONSE_COUNTER = "SLACIO_NEGATIVE_RESPONSE_COUNTER";

        /// <summary>
        /// String internal resource key for 'Negative Response Type'.
        /// </summary>
        public const string SLACIO_NEGATIVE_RESPONSE_TYPE = "SLACIO_NEGATIVE_RESPONSE_TYPE";

        /// <summary>
        /// String internal resource key for 'Retries'.
        /// </summary>
        public const string SLACIO_RETRIES = "SLACIO_RETRIES";

        /// <summary>
        /// String internal resource key for 'Retries In Poll Cycle'.
        /// </summary>
        public const string SLACIO_RETRIES_IN_POLL_CYCLE = "SLACIO_RETRIES_IN_POLL_CYCLE";

        /// <summary>
        /// String internal resource key for 'Retries/Poll Cycle'.
        /// </summary>
        public const string SLACIO_RETRIES_PER_POLL_CYCLE = "SLACIO_RETRIES_PER_POLL_CYCLE";

        /// <summary>
        /// String internal resource key for 'Retry' counter.
        /// </summary>
        public const string SLACIO_RETRY_COUNTER = "SLACIO_RETRY_COUNTER";

        /// <summary>
        /// String internal resource key for 'Special Errors'
        /// </summary>
        public const string SLS_ERRORS = "SLS_ERRORS";

        /// <summary>
        /// String internal resource key for 'Invalid Data Exchange Request' counter.
        /// </summary>
        public const string SLS_INVALID_DP_REQUEST_TYPE = "SLS_INVALID_DP_REQUEST_TYPE";

        /// <summary>
        /// String internal resource key for 'Invalid FDL Request' counter.
        /// </summary>
        public const string SLS_INVALID_FDL_REQUEST_TYPE = "SLS_INVALID_FDL_REQUEST_TYPE";

        /// <summary>
        /// String internal resource key for 'Invalid Request' counter.
        /// </summary>
        public const string SLS_INVALID_REQUEST_COUNTER = "SLS_INVALID_REQUEST_COUNTER";

        /// <summary>
        /// String internal resource key for 'Invalid Response' counter.
        /// </summary>
        public const string SLS_INVALID_RESPONSE_COUNTER = "SLS_INVALID_RESPONSE_COUNTER";

        /// <summary>
        /// String internal resource key for 'Invalid Response Type' counter.
        /// </summary>
        public const string SLS_INVALID_RESPONSE_TYPE = "SLS_INVALID_RESPONSE_TYPE";

        /// <summary>
        /// String internal resource key for 'Negative Response' counter.
        /// </summary>
        public const string SLS_NEGATIVE_RESPONSE_COUNTER = "SLS_NEGATIVE_RESPONSE_COUNTER";

        /// <summary>
        /// String internal resource key for 'Negative Response Type' counter.
        /// </summary>
        public const string SLS_NEGATIVE_RESPONSE_TYPE = "SLS_NEGATIVE_RESPONSE_TYPE";

        /// <summary>
        /// String internal resource key for 'Retries' counter.
        /// </summary>
        public const string SLS_RETRIES = "SLS_RETRIES";

        /// <summary>
        /// String internal resource key for 'Retries In Poll Cycle' counter.
        /// </summary>
        public const string SLS_RETRIES_IN_POLL_CYCLE = "SLS_RETRIES_IN_POLL_CYCLE";

        /// <summary>
        /// String internal resource key for 'Retries Per Poll' counter.
        /// </summary>
        public const string SLS_RETRIES_PER_POLL_CYCLE = "SLS_RETRIES_PER_POLL_CYCLE";

        /// <summary>
        /// String internal resource key for 'Retry' counter.
        /// </summary>
        public const string SLS_RETRY_COUNTER = "SLS_RETRY_COUNTER";

        /// <summary>
        /// String internal resource key for 'Data Exchange' counter.
        /// </summary>
        public const string SLS_DATA_EXCHANGE_DH_COUNTER = "SLS_DATA_EXCHANGE_DH_COUNTER";

        /// <summary>
        /// String internal resource key for 'Services'.
        /// </summary>
        public const string SLS_SERVICES = "SLS_SERVICES";

        /// <summary>
        /// String internal resource key for 'Chk Cfg' counter.
        /// </summary>
        public const string SLS_STATE_CHK_CFG_COUNTER = "SLS_STATE_CHK_CFG_COUNTER";

        /// <summary>
        /// String internal resource key for 'Data Exchange' counter.
        /// </summary>
        public const string SLS_STATE_DATA_EXCHANGE_COUNTER = "SLS_STATE_DATA_EXCHANGE_COUNTER";

        /// <summary>
        /// String internal resource key for 'Diag 1' counter.
        /// </summary>
        public const string SLS_STATE_DIAG1_COUNTER = "SLS_STATE_DIAG1_COUNTER";

        /// <summary>
        /// String internal resource key for 'Diag 2' counter.
        /// </summary>
        public const string SLS_STATE_DIAG2_COUNTER = "SLS_STATE_DIAG2_COUNTER";

        /// <summary>
        /// String internal resource key for 'Ext Prm' counter.
        /// </summary>
        public const string SLS_STATE_EXT_PRM_COUNTER = "SLS_STATE_EXT_PRM_COUNTER";

        /// <summary>
        /// String internal resource key for 'Prm' counter.
        /// </summary>
        public const string SLS_STATE_PRM_COUNTER = "SLS_STATE_PRM_COUNTER";
    }
}
