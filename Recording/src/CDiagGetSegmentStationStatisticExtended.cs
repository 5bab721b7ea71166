using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// same but DeviceStatistic is out of memory
   /// </summary>
   public struct CDiagGetSegmentStationStatisticExtended
   {
      /// <summary>
      /// No StructLayout here, so the default sequential layout applies; the array still marshals
      /// as 127 fixed entries.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 127)]
      /// <summary>
      /// holds the statistics of each slave found on the bus, but out of memory
      /// </summary>
      public CDiagDeviceStatisticExtended[] DeviceStatistic;
   }
}
