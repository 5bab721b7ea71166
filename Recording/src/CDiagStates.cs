using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds informations of master and slaves at certain time
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=2), Serializable]
   public struct CDiagStates
   {
      /// <summary>
      /// holds time and date of scanning
      /// </summary>
      public CpbDiagTimeStamp TimeStamp;
      /// <summary>
      /// holds current baudrate ( indexed Rec_Baudrate )
      /// </summary>
      public UInt32 Baudrate;
      /// <summary>
      /// holds the addressed of stations known as masters, visible ones are masters
      /// hidden stations could be still known as masters
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
      public Byte[] MasterAddresses;
      /// <summary>
      /// holds the states of all masters 
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst=127)]
      public CDiagActualMasterState[] MasterState; 
      /// <summary>
      /// holds the state of all slaves 
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst=127)]
      public CDiagActualSlaveState[] SlaveState;
      /// <summary>
      /// holds the system error code
      /// </summary>
      public UInt16 SystemErrorCode;
   }
}
