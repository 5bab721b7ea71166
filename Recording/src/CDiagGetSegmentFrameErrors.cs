using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// get segment frame errors, as the name may suggest
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4), Serializable]
   public struct CDiagGetSegmentFrameErrors
   {
      /// <summary>
      /// counter incremented on spike counter
      /// </summary>
      public UInt32 SpikeCounter;
      /// <summary>
      /// counter incremented on bit error counter
      /// </summary>
      public UInt32 BitErrorCounter;
      /// <summary>
      /// counter incremented on parity error
      /// </summary>
      public UInt32 ParityErrorCounter;
      /// <summary>
      /// counter incremented on stopbit error
      /// </summary>
      public UInt32 StopBitErrorCounter;
      /// <summary>
      /// counter incremented on slip error
      /// </summary>
      public UInt32 SlipErrorCounter;
      /// <summary>
      /// counter incremented if wrong start delimiter is detected
      /// </summary>
      public UInt32 WrongSDCounter;
      /// <summary>
      /// counter incremented on wrong response length
      /// </summary>
      public UInt32 WrongSDRCounter;
      /// <summary>
      /// counter incremented if wrong response delimiter is detected
      /// </summary>
      public UInt32 WrongLERCounter;
      /// <summary>
      /// counter incremented on wrong frame check sequence
      /// </summary>
      public UInt32 WrongFCSCounter;
      /// <summary>
      /// counter incremented if wrong ending delimiter detected
      /// </summary>
      public UInt32 WrongEDCounter;
      /// <summary>
      /// counter incremented if frame is too short
      /// </summary>
      public UInt32 FrameTooShortCounter;
      /// <summary>
      /// incremented if frame is too long
      /// </summary>
      public UInt32 FrameTooLongCounter;
      /// <summary>
      /// incremented on wrong length delimiter / length direct / length repeat
      /// inconsistency
      /// </summary>
      public UInt32 WrongLECounter;
      /// <summary>
      /// incremented if the expected ack bit is not set
      /// </summary>
      public UInt32 WrongDAEBitCounter;
      /// <summary>
      /// incremented on wrong source access point
      /// </summary>
      public UInt32 WrongSAEBitCounter;
      /// <summary>
      /// incremented if unexpected ack bit is set at source service access point
      /// </summary>
      public UInt32 AEBitAtSSAPCounter;
      /// <summary>
      /// incremented if unexpected ack bit is set at destination service access point
      /// </summary>
      public UInt32 AEBitAtDSAPCounter;
      /// <summary>
      /// other errors
      /// </summary>
      public UInt32 OtherCounter;
      /// <summary>
      /// time counter , incremented if a measurement point is not in sync
      /// </summary>
      public UInt32 NoSyncTimeCounter;
   }
}
