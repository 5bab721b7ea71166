using System;

namespace Recording
{
    /// <summary>
    /// Result of every recorder call. Every success name is 0 and points at OK.
    /// </summary>
    public enum REC_Result : int
    {
        OK = 0,
        Code_REC_OK = OK,
        REC_OK = OK,
        REC_SUCCESS = OK,
        BC_NO_ERROR = OK,
        TIMEOUT = 1,
        REC_DataTransfer_TimeOutExeeded = 2,
        REC_Timeout_Range_Exceed = 3,
        REC_InitChannel_NotEnoughMemory = 4,
        E_SC6X0_INVALID_HANDLE = 5,
        TRACE_NOT_ACTIVATED = 6,
        ERR_RECORDER_STOPPED = 7,
        PBT3_START_MASTER_SIMULATOR_FAILED = 8,
        REC_InvalidParameter = 9,
        REC_FileError = 10,
        REC_NotSupported = 11
    }
}
