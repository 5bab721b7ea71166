/*
 * Per-device diagnosis record: a one-byte address, a role, a colour and four uint counters; as a
 * struct it is copied by value.
 */
namespace TorsaZo.Core.Recorder
{
	public struct DiagDeviceStatistics
	{
        public byte Address;
        public COMPONENT_TYPE ComponentType;
        public DEVICE_COLOURS Color;
        public uint Diag2Counter;
        public uint PrmCounter;
        public uint RetryCounter;
        public uint SummaryCounter;
	}
}
