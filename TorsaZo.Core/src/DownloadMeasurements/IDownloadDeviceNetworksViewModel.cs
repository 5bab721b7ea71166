/*
 * View model contract over device networks of type T: it lists names, checks them against a
 * Network, and writes a Network to a Tool.
 */
using System.Collections.Generic;

namespace TorsaZo.Core.DownloadMeasurements
{
	public interface IDownloadDeviceNetworksViewModel<T>
	{
		string SelectedNetworkName { get; }
		List<string> NetworkNames { get; }
		List<T> DeviceNetworks { get; }
		NetDeviceErrors VerifyNetworkNames(Tool tool, Network network, List<T> netDevices);
		NetDeviceErrors SetNetworkToDevice(Tool tool, Network network);
	}
}
