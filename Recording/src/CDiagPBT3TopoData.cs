using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds topology informations
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=2), Serializable]
   public struct CDiagPBT3TopoData
   {
      /// <summary>
      /// distances in meter
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst= 127)]
      public UInt16[] Distances;
      /// <summary>
      /// the progress
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst= 127)]
      public UInt16[] Progresses;
      /// <summary>
      /// holds BUS_STATUS
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst= 127)]
      public UInt16[] Status;
   }
}
