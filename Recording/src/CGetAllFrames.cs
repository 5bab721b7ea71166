using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds all recorded frames, special case for pb2serial.dll not used anymore
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Pack=1)]
   public struct CGetAllFrames
   {
      /// <summary>
      /// list of frames
      /// </summary>
      public List<CTraceFrameBuffer> pFrames;
      /// <summary>
      /// copied frames
      /// </summary>
      public Int32 iNumberOfCopiedFrames;
   }
}
