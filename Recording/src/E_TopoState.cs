/*
 * Each member is one bit, so states combine with bitwise OR.
 */
namespace Recording
{
	// E_TopoState
	public enum E_TopoState
	{
		eTVS_StationToMeasure = 0x01,
		eTVS_StationVisible = 0x02,
		eTVS_MeasuredValue = 0x04,
		eTVS_ManualValue = 0x08,
		eTVS_ValueUncertain = 0x10
	}
}
