using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds a position in recorded trace, special case for pb2serial.dll not used anymore
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
   public struct CFindFramePos
   {
      /// <summary>
      /// contains the frame number
      /// </summary>
      public UInt32 uiFrameNumber;
      /// <summary>
      /// holds the position in trace
      /// </summary>
      public Int32 iPos;
   }
}
