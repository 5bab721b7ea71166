using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds statistical data ( retries etc. ) of a certain slave device
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=1), Serializable]
   public struct CDiagGetSlaveStatistics
   {
      /// <summary>
      /// holds the number of diagnostic frames
      /// </summary>
      public UInt32 StateDiag1Counter;
      /// <summary>
      /// holds the number of parameterization frames
      /// </summary>
      public UInt32 StatePrmCounter;
      /// <summary>
      /// holds the number of extended prm frames
      /// </summary>
      public UInt32 StateExtPrmCounter;
      /// <summary>
      /// holds the number of configuration check frames
      /// </summary>
      public UInt32 StateChkCfgCounter;
      /// <summary>
      /// holds the number of diag2 frames
      /// </summary>
      public UInt32 StateDiag2Counter;
      /// <summary>
      /// holds the number of cyclic IO frames
      /// </summary>
      public UInt32 StateDataExchangeCounter;
      /// <summary>
      /// holds the number of dh detected retry frames
      /// </summary>
      public UInt32 DataExchangeDHCounter;
      /// <summary>
      /// holds the number of invalid frames
      /// </summary>
      public UInt32 InvalidRequestCounter;
      /// <summary>
      /// holds the type of invalid fdl frames
      /// </summary>
      public FDL_ServiceType InvalidFdlRequestType;
      /// <summary>
      /// holds the type of invalid dp frames
      /// </summary>
      public DP_ServiceType InvalidDpRequestType;
      /// <summary>
      /// holds the number of negative response frames
      /// </summary>
      public UInt32 NegativeResponseCounter;
      /// <summary>
      /// holds the type of the negative response frame
      /// </summary>
      public FDL_ServiceType NegativeResponseType;
      /// <summary>
      /// holds the number of all invalid responses received from a slave
      /// </summary>
      public UInt32 InvalidResponseCounter;
      /// <summary>
      /// holds the type of the invalid response
      /// </summary>
      public DP_ServiceType InvalidResponseType;
      /// <summary>
      /// holds the number of all restarted frames
      /// </summary>
      public UInt32 RetryCounter;
      /// <summary>
      /// holds the number of the retries in the current poll cycle
      /// </summary>
      public UInt16 RetriesInPollCycle;
      /// <summary>
      /// holds maximal number of retries ( with restarts ) in a poll cycle
      /// </summary>
      public UInt16 MaxRetriesPerPollCycle;
      /// <summary>
      /// holds the minimal number of retries ( with restarts ) in a poll cycle
      /// </summary>
      public UInt16 MinRetriesPerPollCycle;
   }
}
