using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds main status values for measurement
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=1)]
   [Serializable]
   public struct CDiagGetMainView
   {
       /// <summary>
       /// holds the network status
       /// </summary>
       public Rec_NetworkStatus NetworkStatus;

       /// <summary>
       /// holds the protocol status
       /// </summary>
       public REC_DeviceColours ProtocolStatus;

       /// <summary>
       /// holds the measurement state
       /// </summary>
       public Rec_MeasurementState MeasurementState;

       /// <summary>
       /// holds the time, when the measurement was started
       /// </summary>
       public System.DateTime StartTime;

       /// <summary>
       /// holds the duration of the measurement
       /// </summary>
       public CpbDiagTimeStamp MeasurementDuration;

       /// <summary>
       /// holds the baudrate
       /// </summary>
       public byte Baudrate;

       /// <summary>
       /// holds the total counted number of masters
       /// </summary>
       public ushort TotalNumberOfMasters;

       /// <summary>
       /// holds the total counted number of slaves
       /// </summary>
       public ushort TotalNumberOfSlaves;

       /// <summary>
       /// holds the number of stations between the last two masters, which didnt perform a dp cycle
       /// </summary>
       public ushort StationsNotInDPCycle;

       /// <summary>
       /// holds the number of slaves, which didnt respond since the last diagnostic cycle
       /// </summary>
       public ushort SlavesNotResponding;

       /// <summary>
       /// holds the number of slaves with configuration parameter errors
       /// </summary>
       public ushort SlavesWithConfigParamErr;

       /// <summary>
       /// holds the number of corrupted frames
       /// </summary>
       public uint FrameErrorCounter;

       /// <summary>
       /// holds the number of diag frames
       /// </summary>
       public uint DiagCounter;

       /// <summary>
       /// holds the number of restart requests
       /// </summary>
       public uint RestartCounter;

       /// <summary>
       /// holds the number of retry frames
       /// </summary>
       public uint RetryCounter;

       /// <summary>
       /// holds the minimal quality
       /// </summary>
       public ushort MinQualityValue;

       /// <summary>
       /// holds the maximal quality
       /// </summary>
       public ushort MaxQualityValue;

       /// <summary>
       /// holds the average quality
       /// </summary>
       public ushort AverageQualityValue;

       /// <summary>
       /// holds the threshold of the quality
       /// </summary>
       public ushort QualityThreshold;

       /// <summary>
       /// holds the summed values of qualities which are below the threshold
       /// </summary>
       public ushort QualityBelowThreshold;

       /// <summary>
       /// holds the number of stations in timeout
       /// </summary>
       public ushort StationsInTimeout;

       /// <summary>
       /// holds the last time the topology was refreshed
       /// </summary>
       public System.DateTime TopologyMesTime;

       /// <summary>
       /// holds the physical status us_masid and enREC_DeviceColours
       /// </summary>
       public CDiagPhysStatus PhysStatus;
   }
}
