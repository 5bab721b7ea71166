using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds information of all devices found on the bus
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=1), Serializable]
   public struct CDiagGetStationInfo
   {
      /// <summary>
      /// device address
      /// </summary>
      public UInt16 Address;
      /// <summary>
      /// name of the device
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
      public string DeviceName;
      /// <summary>
      /// ident number of device
      /// </summary>
      public UInt16 IdentNumber;
      /// <summary>
      /// distance in meter which indicates where the slave has been recognized
      /// </summary>
      public UInt16 Distance;
      /// <summary>
      /// visibility flag
      /// </summary>
      public Byte IsVisible;
      /// <summary>
      /// set if device is a master
      /// </summary>
      public Byte IsMaster;
      /// <summary>
      /// set if device has a second address on the corresponding segment
      /// </summary>
      public Byte IsDoubleAddress;
      /// <summary>
      /// holds the state of the device (found, disturbed, reinit, etc.)
      /// </summary>
      public REC_StationState StationState;
   }
}
