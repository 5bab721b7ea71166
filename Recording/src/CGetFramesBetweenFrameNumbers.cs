using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Recording
{
   /// <summary>
   /// holds all frames between certain frame numbers, special case for pb2serial.dll
   /// not used anymore
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Pack=1)]
   public struct CGetFramesBetweenFrameNumbers
   {
      /// <summary>
      /// lower limit
      /// </summary>
      public Int32 iLowLimitFrameNumber;
      /// <summary>
      /// upper limit
      /// </summary>
      public Int32 iHighLimitFrameNumber;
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
