using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Recording
{
   /// <summary>
   /// contains all slave diagnosis
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
   public struct CDiagSlaveHistory
   {
      /// <summary>
      /// first diagnosis
      /// </summary>
      public CDiagSlave FirstDiagnose;
      /// <summary>
      /// all diagnosis data ( first diagnosis not incl)
      /// </summary>
      public List<CDiagSlave> diagDataHistory;
   }
}
