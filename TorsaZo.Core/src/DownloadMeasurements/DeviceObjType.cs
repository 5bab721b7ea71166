/*
 * Device object kinds; Unknown is zero, so default values read as Unknown.
 */
namespace TorsaZo.Core.DownloadMeasurements
{
	public enum DeviceObjType
	{
		Unknown,
		NW,
		SEG,
		TL
	}
}
