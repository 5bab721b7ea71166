using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds information about the master
   /// </summary>
   [Serializable]
   [StructLayout(LayoutKind.Sequential , CharSet=CharSet.Ansi , Pack=4)]
   public struct CDiagGetMasterInfo
   {
      /// <summary>
      /// holds the name of the master
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst= 80)]
      public string MasterName;
      /// <summary>
      /// holds the station type of the master
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst= 80)]
      public string StationType;
      /// <summary>
      /// holds the vendor name of the master
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst= 80)]
      public string Vendor;
      /// <summary>
      /// holds the orderer reference of the master
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst= 80)]
      public string Model;
      /// <summary>
      /// station address
      /// </summary>
      public UInt32 StationAddress;
      /// <summary>
      /// number of poll cycles since last logger start / reset
      /// </summary>
      public UInt32 PollCycleNumber;
      /// <summary>
      /// duration of the last poll cycle
      /// </summary>
      public CpbDiagTimeStamp PollCycleDuration;
      /// <summary>
      /// duration of the shortest poll cycle
      /// </summary>
      public CpbDiagTimeStamp MinPollCycleDuration;
      /// <summary>
      /// duration of the longest poll cycle
      /// </summary>
      public CpbDiagTimeStamp MaxPollCycleDuration;
      /// <summary>
      /// average poll cycle duration
      /// </summary>
      public CpbDiagTimeStamp AvgPollCycleDuration;
      /// <summary>
      /// highest station address
      /// </summary>
      public UInt16 HSA;
      /// <summary>
      /// minimum time between header and control header
      /// </summary>
      public UInt16 MinIdle1Time;
      /// <summary>
      /// maximum time between header and control header
      /// </summary>
      public UInt16 MaxIdle1Time;
      /// <summary>
      /// minimum time between control frame and next header
      /// </summary>
      public UInt16 MinIdle2Time;
      /// <summary>
      /// maximum time between control frame and next header
      /// </summary>
      public UInt16 MaxIdle2Time;
      /// <summary>
      /// minimum slot time
      /// </summary>
      public UInt16 MinSlotTime;
      /// <summary>
      /// maximum slot time
      /// </summary>
      public UInt16 MaxSlotTime;
      /// <summary>
      /// The DP master operation mode.
      /// </summary>
      public PbDiag_OperationMode OperationMode;
   }
}
