/*
 * Covers device network handling over an element type T. GetDeviceNetworks yields the List<T> that
 * VerifyNetworkNames takes back with a Network; verify and set both return NetDeviceErrors.
 */
using System.Collections.Generic;

namespace TorsaZo.Core.Recorder
{
    public interface IDownloadManager<T>
    {
        List<T> GetDeviceNetworks(Tool tool);
        TorsaZo.Core.DownloadMeasurements.NetDeviceErrors VerifyNetworkNames(Tool tool, Network network, List<T> netDevices);
        TorsaZo.Core.DownloadMeasurements.NetDeviceErrors SetNetworkToDevice(Tool tool, Network network);
        void UpdateMeasurementsStatus(Tool tool);
    }
}
