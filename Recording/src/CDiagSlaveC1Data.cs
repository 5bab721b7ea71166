/*
 * Holds the state, poll counters and latest telegrams of one slave's acyclic connection. Alarm
 * acknowledge, read and write each keep a request and a response, and each telegram is paired with
 * the time stamp field that follows it.
 */
using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// counters and last telegrams of the acyclic (MSAC1) connection of a slave
    /// </summary>
    [Serializable]
    public struct CDiagSlaveC1Data
    {
        public UInt16 State;
        public UInt32 AlarmAckPollCounter;
        public UInt32 ReadPollCounter;
        public UInt32 WritePollCounter;
        public CDiagSlaveAlarmAck AlarmAckReq;
        public CpbDiagTimeStamp AlarmAckReqTimeStamp;
        public CDiagSlaveAlarmAck AlarmAckRes;
        public CpbDiagTimeStamp AlarmAckResTimeStamp;
        public CDiagSlaveReadWrite ReadReq;
        public CpbDiagTimeStamp ReadReqTimeStamp;
        public CDiagSlaveReadWrite ReadRes;
        public CpbDiagTimeStamp ReadResTimeStamp;
        public CDiagSlaveReadWrite WriteReq;
        public CpbDiagTimeStamp WriteReqTimeStamp;
        public CDiagSlaveReadWrite WriteRes;
        public CpbDiagTimeStamp WriteResTimeStamp;
        /// <summary>
        /// Each error counter is followed by the service type field or fields stored with it.
        /// </summary>
        public UInt32 InvalidRequestCounter;
        public FDL_ServiceType InvalidFdlRequestType;
        public DP_ServiceType InvalidDpRequestType;
        public UInt32 InvalidResponseCounter;
        public FDL_ServiceType InvalidResponseType;
        public UInt32 NegativeResponseCounter;
        public DP_ServiceType NegativeResponseType;
        /// <summary>
        /// Retry figures: a total, a count for the poll cycle, and a minimum and maximum per poll
        /// cycle.
        /// </summary>
        public UInt32 RetryCounter;
        public UInt32 RetriesInPollCycle;
        public UInt32 MinRetriesPerPollCycle;
        public UInt32 MaxRetriesPerPollCycle;
    }
}
