using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds file header of a recorded trace ( *.lp2 / *.l2r )
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Pack=1)]
   public struct CGetFileHeader
   {
      /// <summary>
      /// a maximal portion of recorded trace header
      /// </summary>
      public RecorderTraceHeader recTraceHeader;
   }
}
