/*
 * Read-only id, name and object kind of a device network entry.
 */
namespace TorsaZo.Core.DownloadMeasurements
{
	public interface IDeviceNetwork
	{
		short Id { get; }
		string Name { get; }
		DeviceObjType DevObjType { get; }
	}
}
