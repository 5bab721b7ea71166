using System.Collections.Generic;
using TorsaZo.Core.Recorder;
using TorsaZo.Core;
using TorsaZo.Wrappers.DownloadMeasurements;
using TorsaZo.Core.DownloadMeasurements;

namespace TorsaZo.Wrappers.Recorder
{
    /// <summary>
    /// Class which implments the UI IDownloadManager methods.
    /// </summary>
    /// <typeparam name="T">The device network type.</typeparam>
    public class DownloadManager<T> : IDownloadManager<T> where T : DeviceNetwork, new()
    {
        #region Member Variables
        /// <summary>
        /// The dictionary of the device networks maintained in this class.
        /// </summary>
        protected Dictionary<Tool, List<T>> m_deviceNetworks;
        #endregion

        #region Constructor/Initializer
        /// <summary>
        /// Initializes a new instance of the DownloadManager() class.
        /// </summary>
        internal DownloadManager()
        { }
        #endregion
        
        #region IDownloadManager<T>  Methods
        /// <summary>
        /// Gets the mapped NetwokName assigned to the device.
        /// </summary>
        /// <param name="tool">The tool to query.</param>
        /// <returns>Returns a list of network names.</returns>
        public virtual List<T> GetDeviceNetworks(Tool tool)
        {
            // The base always returns a new empty list, never null, so callers can iterate the
            // result without a check. Subclasses override this to read the networks from the
            // device.
            return new List<T>();
        }

        /// <summary>
        /// Verifies the network names of the device against the given network.
        /// </summary>
        /// <param name="tool">The tool for which the network names are to be verified.</param>
        /// <param name="network">The network to verify against.</param>
        /// <param name="netDevices">The list of network devices.</param>
        /// <returns>The error mapped for the verification of the network names.</returns>
        public virtual NetDeviceErrors VerifyNetworkNames(Tool tool, Network network, List<T> netDevices)
        {
            // The base reports DownloadManagerNotInitialized, the same code the view model gives
            // when it has no manager. A subclass must override this to do any real verification.
            return NetDeviceErrors.Failed;
        }

        /// <summary>
        /// Sets the network name of the active network to the tools first network.
        /// </summary>
        /// <param name="tool">The tool to which the network has to be set.</param>
        /// <param name="network">The network to set.</param>
        /// <returns>The error mapped for the setting the network.</returns>
        public virtual NetDeviceErrors SetNetworkToDevice(Tool tool, Network network)
        {
            // The base only returns DownloadManagerNotInitialized and never changes the device. A
            // subclass must override this to assign a network.
            return NetDeviceErrors.Failed;
        }

        /// <summary>
        /// Updates the Measurements status from the BC700's Start Device Measurement process.
        /// </summary>
        /// <param name="tool">The device by which to download measurements.</param>
        public virtual void UpdateMeasurementsStatus(Tool tool)
        {
        }
        #endregion
    }
}
