using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// REC_DeviceColour and alive slaves under this master
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=1)]
   public struct CDiagMasterState
   {
      /// <summary>
      /// color of the master device
      /// </summary>
      public REC_DeviceColours MasterColor;

      /// <summary>
      /// array holds the connected devices count is RECORDER_MAXSTATIONS / 8 +1 (50.2)
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
      public Byte[] SlaveAddresses;

      /// <summary>
      /// the colors of the slaves are in this array, which are selected in addr array
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst=127)]
      public REC_DeviceColours[] SlaveColours;

      /// <summary>
      /// the addresses of the slaves whose bits are set in SlaveAddresses, ascending
      /// </summary>
      public System.Collections.Generic.List<byte> GetSlaveAddresses()
      {
         return CDiagGetLiveList.AddressesOf(SlaveAddresses);
      }
   }
}
