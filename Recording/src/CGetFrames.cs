using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds a array of frames, special case for pb2serial.dll. Not used anymore
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Pack=1)]
   public struct CGetFrames
   {
      /// <summary>
      /// hides the position parameter
      /// </summary>
      public Int32 iFromPos;
      /// <summary>
      /// hides the frame number parameter
      /// </summary>
      public Int32 iMaxCount;
      /// <summary>
      /// holds the array of frames
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
      public CTraceFrameBuffer[] pFrames;
      /// <summary>
      /// number of copied frames
      /// </summary>
      public Int32 iNumberOfCopiedFrames;
   }
}
