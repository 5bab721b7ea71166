using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds the slave configuration of a specific device
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
   public struct CDiagGetSlaveConfiguration
   {
      /// <summary>
      /// real ident number
      /// </summary>
      public UInt16 RealIdentNumber;
      /// <summary>
      /// configuration data length
      /// </summary>
      public UInt16 CfgDataLength;
      /// <summary>
      /// holds the configuration data
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst=244)]
      public Byte[] CfgData;
   }
}
