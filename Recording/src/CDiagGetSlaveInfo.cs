using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds slave information of a selected device
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4), Serializable]
   public struct CDiagGetSlaveInfo
   {
      /// <summary>
      /// device state
      /// </summary>
      public UInt16 State;
      /// <summary>
      /// master address, the slave is connected with
      /// </summary>
      public UInt16 MasterAddress;
      /// <summary>
      /// quality value
      /// </summary>
      public UInt16 QualityValue;
      /// <summary>
      /// bus cycle number
      /// </summary>
      public UInt32 BusCycleNumber;
      /// <summary>
      /// poll cycle number
      /// </summary>
      public UInt32 PollCycleNumber;
      /// <summary>
      /// station address
      /// </summary>
      public Byte StationAddress;
      /// <summary>
      /// name of the device
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
      public string SlaveName;
      /// <summary>
      /// vendor name
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
      public string Vendor;
      /// <summary>
      /// orderer reference of device
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
      public string Model;
      /// <summary>
      /// GSD file used for parameterization
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
      public string GSDFile;
      /// <summary>
      /// prm ident number of device
      /// </summary>
      public UInt16 PrmIdentNumber;
      /// <summary>
      /// real ident number of device
      /// </summary>
      public UInt16 RealIdentNumber;
      /// <summary>
      /// maximal delay time (stationdelay)
      /// </summary>
      public UInt16 StationDelayMaximum;
      /// <summary>
      /// minimum delay time
      /// </summary>
      public UInt16 StationDelayMinimum;
      /// <summary>
      /// measured station delay
      /// </summary>
      public UInt16 StationDelay;
   }
}
