/*
 * Device roles Master = 1 and Slave = 2; zero has no name.
 */
namespace TorsaZo.Core.Recorder
{
	public enum DeviceType
	{
		Master = 0x01,
		Slave = 0x02
	}
}
