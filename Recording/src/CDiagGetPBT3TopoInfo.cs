using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds topology data
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=2), Serializable]
   public struct CDiagGetPBT3TopoInfo
   {
      /// <summary>
      /// measurement flag
      /// </summary>
      public Int32 bIsTopoMeasured;
      /// <summary>
      /// RELATIVE topo start time
      /// </summary>
      public DateTime TopoStartTimeRef;
      /// <summary>
      /// RELATIVE topo stop time
      /// </summary>
      public DateTime TopoStopTimeRef;
      /// <summary>
      /// data
      /// </summary>
      public CDiagPBT3TopoData TopoData;
   }
}
