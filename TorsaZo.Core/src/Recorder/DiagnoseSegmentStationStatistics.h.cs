/*
 * Holds one DiagDeviceStatistics entry per device; the array is null until it is assigned.
 */
namespace TorsaZo.Core.Recorder
{
    public struct DiagnoseSegmentStationStatistics
	{
        public DiagDeviceStatistics[] DeviceStatistic;
	}
}
