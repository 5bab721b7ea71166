using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Recording
{
   /*
	* holds all segment informations which are displayed in the main screens
	*/
   /// <summary>
   /// holds all segment informations which are displayed in the main screens
   /// </summary>
   [Serializable]
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi,Pack=4)]
   public struct CDiagGetSegmentInfo
   {
      /// <summary>
      /// holds the segement name
      /// </summary>
      [MarshalAs( UnmanagedType.ByValTStr,  SizeConst = 80)]
      public string SegmentName;
      /// <summary>
      /// holds the bus cycle number
      /// </summary>
      public UInt32 BusCycleNumber;
      /// <summary>
      /// holds the duration of the bus cycle
      /// </summary>
      public CpbDiagTimeStamp BusCycleDuration;
      /// <summary>
      /// holds the duration of the fastest bus cycle
      /// </summary>
      public CpbDiagTimeStamp MinBusCycleDuration;
      /// <summary>
      /// holds the duration of the longest bus cycle
      /// </summary>
      public CpbDiagTimeStamp MaxBusCycleDuration;
      /// <summary>
      /// holds the average time of all bus cycles
      /// </summary>
      public CpbDiagTimeStamp AvgBusCycleDuration;
      /// <summary>
      /// holds the current baudrate
      /// </summary>
      public UInt32 Baudrate;
      /// <summary>
      /// holds the number of the total counted masters on the bus
      /// </summary>
      public UInt16 TotalNumberOfMasters;
      /// <summary>
      /// holds the number of the total counted slaves on the bus
      /// </summary>
      public UInt16 TotalNumberOfSlaves;
      /// <summary>
      /// number of stations, which didnt respond since last poll cycle
      /// </summary>
      public UInt16 StationsNotInDPCycle;
      /// <summary>
      /// holds the number of slaves, which didnt respond in the last bus cycle
      /// </summary>
      public UInt16 SlavesNotResponding;
      /// <summary>
      /// holds the number of slaves, with diagnostics available ( DPV0 )
      /// </summary>
      public UInt16 SlavesWithDiagnostics;
      /// <summary>
      /// holds the number of reinit frames
      /// </summary>
      public UInt32 RetryCounter;
      /// <summary>
      /// holds the number of diag frames
      /// </summary>
      public UInt32 DiagCounter;
      /// <summary>
      /// holds the counter of restart bus commands
      /// </summary>
      public UInt32 RestartCounter;
      /// <summary>
      /// holds the name of the measurement location
      /// </summary>
      [MarshalAs( UnmanagedType.ByValTStr,  SizeConst = 80)]
      public string TestLocation;
      /// <summary>
      /// reserved for BC6x0
      /// </summary>
      [XmlIgnore()]
      public UInt16 BC6x0LastMesId;
   }
}
