using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds the ID of a master and device color
   /// </summary>
   [StructLayout(LayoutKind.Sequential , CharSet=CharSet.Ansi , Pack=4)]
   public struct CDiagPhysStatus
   {
      /// <summary>
      /// holds meas id
      /// </summary>
      public UInt16 MesId;
      /// <summary>
      /// holds the color of the device
      /// </summary>
      public REC_DeviceColours PhysicalStatus;
   }
}
