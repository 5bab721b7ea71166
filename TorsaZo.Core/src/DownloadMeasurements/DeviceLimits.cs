namespace TorsaZo.Core.DownloadMeasurements
{
	/// <summary>
	/// Upper limits for networks sent to the device. Errors like TooManySegments are reported when
	/// they are exceeded.
	/// </summary>
	public enum DeviceLimits
	{
		NUM_NW = 3,				// essentially, max num of local networks in the PA device
		MAX_SEG_PER_NW = 5,		// max num of segments for the same network id
		MAX_TL_PER_NW = 15		// max number of test locations per network including test locations from different segments
	}
}
