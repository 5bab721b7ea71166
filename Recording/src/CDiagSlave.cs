using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds slave diagnosis
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
   public struct CDiagSlave
   {
      /// <summary>
      /// time of last occurred diagnosis
      /// </summary>
      public System.DateTime Time;
      /// <summary>
      /// data length
      /// </summary>
      public UInt16 DiagDataLength;
      /// <summary>
      /// diagnosis data
      /// </summary>
      public CDiagGetSlaveDiagData DiagData;
   }
}
