using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// contains a position in a recorded trace. Special case for pb2serial.dll not used anymore
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
   public struct CFindFramePosByTime
   {
      /// <summary>
      /// contains the frame timestamp
      /// </summary>
      public UInt32 uiFrameTimeStamp;
      /// <summary>
      /// contains the frame timestamp nanoseconds part
      /// </summary>
      public UInt32 uiFrameTimeStampNanoSec;
      /// <summary>
      /// contains the position
      /// </summary>
      public Int32 iPos;
   }
}
