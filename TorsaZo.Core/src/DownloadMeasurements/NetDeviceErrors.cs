/*
 * Results of verifying or sending a network to a device, with None as zero.
 */
namespace TorsaZo.Core.DownloadMeasurements
{
	public enum NetDeviceErrors
	{
		None,
		WrongName,
		WrongNameSize,
		TooManySegments,
		TooManyTestLocs,
		DuplicatedTestLocs,
		Failed
	}
}
