using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds the saved diag data of each slave
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
   public struct CDiagGetSlaveDiagData
   {
      /// <summary>
      /// station status 1
      /// </summary>
      public Byte StationStatus1;
      /// <summary>
      /// station status 2
      /// </summary>
      public Byte StationStatus2;
      /// <summary>
      /// station status 3
      /// </summary>
      public Byte StationStatus3;
      /// <summary>
      /// address of the master, which is in an association with the slave
      /// </summary>
      public Byte MasterAddress;
      /// <summary>
      /// high byte of ident number
      /// </summary>
      public Byte IdentNumberHighByte;
      /// <summary>
      /// low byte of ident number
      /// </summary>
      public Byte IdentNumberLowByte;
      /// <summary>
      /// extended diagnostic data
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst=238)]
      public Byte[] ExtDiagData;
   }
}
