using System.Runtime.InteropServices;

namespace Recording
{
	/// <summary>
	/// holds statistical data ( retries etc. ) of all devices found on bus
	/// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
   public struct CDiagGetSegmentStationStatistic
	{
      /// <summary>
      /// Fixed at 127 entries when marshaled; a shorter or longer managed array will not match the
      /// native buffer size.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst=127)]
      /// <summary>
      /// holds the statistics of each slave found on the bus
      /// </summary>
      public CDiagDeviceStatistic[] DeviceStatistic;
   }
}
