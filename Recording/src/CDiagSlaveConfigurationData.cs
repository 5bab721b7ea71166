using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Recording
{
   /// <summary>
   /// contains configuration data for a slave.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=1), Serializable]
   public struct CDiagSlaveConfigurationData
   {
      /// <summary>
      /// length of data[]
      /// </summary>
      [MarshalAs(UnmanagedType.U2)]
      public UInt16 CfgDataLength;
      /// <summary>
      /// array of configuration data bytes
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst=244)]
      public byte[] CfgData;
   }
}
