using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// LastDiagDataLength gives how many bytes of LastDiagData are valid; the fixed-size arrays
   /// inside may hold stale bytes beyond it.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
   /// <summary>
   /// holds the last diag frame of a certain slave and its length
   /// </summary>
   public struct CDiagGetSlaveDiagnosis
   {
      /// <summary>
      /// diag data length special case needed to pass data to pb2serial
      /// </summary>
      public UInt16 LastDiagDataLength;

      /// <summary>
      /// the last saved diag frame of a slave
      /// </summary>
      public CDiagGetSlaveDiagData LastDiagData;
   }
}
