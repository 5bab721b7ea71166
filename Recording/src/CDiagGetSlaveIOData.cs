using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Recording
{
   /// <summary>
   /// holds the captured IO data of a device
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=2),Serializable]
   public struct CDiagGetSlaveIOData
   {
      /// <summary>
      /// length of data[]
      /// </summary>
      public UInt16 DataLength;
      /// <summary>
      /// configuration data length
      /// </summary>
      public UInt16 CfgDataLength;
      /// <summary>
      /// number of actual buscycle
      /// </summary>
      public UInt32 BusCycleNumber;
      /// <summary>
      /// number of polled buscycles since initialisation
      /// </summary>
      public UInt32 NumberIOCycles;
      /// <summary>
      /// measurement time
      /// </summary>
      public CpbDiagTimeStamp TimeStamp;
      /// <summary>
      /// array of io data bytes
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst=244)]
      public Byte[] Data;
   }    
}
