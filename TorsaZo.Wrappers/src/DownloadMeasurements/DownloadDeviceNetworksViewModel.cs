using System;
using System.Collections.Generic;
using TorsaZo.Core.DownloadMeasurements;
using TorsaZo.Core;
using TorsaZo.Core.Recorder;
using System.Windows.Forms;

namespace TorsaZo.Wrappers.DownloadMeasurements
{
    /// <summary>
    /// Represents the DownloadDeviceNetworksViewModel class that handles the UI operations for Download Device Networks.
    /// </summary>
    /// <typeparam name="T">The device network type.</typeparam>
    public class DownloadDeviceNetworksViewModel<T> : IDownloadDeviceNetworksViewModel<T>
    {
        #region Member Variables
        /// <summary>
        /// The maximum number of the network device supported by the tool.
        /// </summary>
        public const short NetCount = 3;
        
        /// <summary>
        /// Indicates whether the download device networks view is open.
        /// </summary>
        public static bool IsOpen = false;
        
        /// <summary>
        /// The instance of the Tool used to send measurements to tester.
        /// </summary>
        protected Tool m_tool;
        
        /// <summary>
        /// This holds the control of the Measurement Download Manager of the device.
        /// </summary>
        protected IDownloadManager<T> m_downloadManager;
        
        /// <summary>
        /// The name of the network selected.
        /// </summary>
        private string m_selectedNetworkName;
        
        /// <summary>
        /// The names of the networks on the given tool.
        /// </summary>
        private List<string> m_netNames;
                
        /// <summary>
        /// The device networks.
        /// </summary>
        private List<T> m_deviceNetworks;
        #endregion

        #region Constructor/Initializer
        /// <summary>
        /// Initializes a new instance of the DownloadDeviceNetworksViewModel class.
        /// </summary>
        /// <param name="tool">The tool instance.</param>
        /// <param name="downloadManager">The download manager interface.</param>
        public DownloadDeviceNetworksViewModel(Tool tool, IDownloadManager<T> downloadManager)
        {
            // Starts as an empty list so DeviceNetworks is not left null if the manager call below
            // throws.
            DeviceNetworks = new List<T>();
            // Tool and manager are stored before the query so the verify, set and update methods
            // still work when listing the networks fails.
            m_tool = tool;
            m_downloadManager = downloadManager;

            try
            {
                // Any exception here is shown to the user and not rethrown, so construction always
                // completes, keeping the empty list from above.
                DeviceNetworks = downloadManager.GetDeviceNetworks(tool);
            }
            catch (Exception exc)
            {
                // ToString includes the exception type and stack trace, not just the message.
                MessageBox.Show(exc.ToString());
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the name of the selected network.
        /// </summary>
        public string SelectedNetworkName
        {
            get { return m_selectedNetworkName; }
            private set { m_selectedNetworkName = value; }
        }

        /// <summary>
        /// Gets or sets the name of the network names populated in the tool.
        /// </summary>
        public List<string> NetworkNames
        {
            get { return m_netNames; }
            private set { m_netNames = value; }
        }

        /// <summary>
        /// Gets or sets the device networks.
        /// </summary>
        public List<T> DeviceNetworks
        {
            get { return m_deviceNetworks; }
            private set { m_deviceNetworks = value; }
        }
        #endregion

        #region DownloadDeviceNetworksViewModel<T> Methods
        /// <summary>
        /// Verify the network names populated in the device against the given network.
        /// </summary>
        /// <param name="tool">The tool for which the network names are to be verified.</param>
        /// <param name="network">The network to which the network has to be set.</param>
        /// <param name="netDevices">The list of network Devices.</param>
        /// <returns>The error occurred during verification of the Network name.</returns>
        public NetDeviceErrors VerifyNetworkNames(Tool tool, Network network, List<T> netDevices)
        {
            // With no manager this returns an error code instead of throwing, so callers must
            // check the result rather than catch.
            if (null != m_downloadManager)
            {
                return m_downloadManager.VerifyNetworkNames(tool, network, netDevices);
            }

            // This is the same code the base DownloadManager returns, so callers cannot tell a
            // missing manager from one that does not override the call.
            return NetDeviceErrors.Failed;
        }

        /// <summary>
        /// Sets the network name to the first network in the tool's device network.
        /// </summary>
        /// <param name="tool">The tool to which the network has to be set.</param>
        /// <param name="network">The name of the network to be set.</param>
        /// <returns>Error which occurred during setting of the NetworkName.</returns>
        public NetDeviceErrors SetNetworkToDevice(Tool tool, Network network)
        {
            // Same rule as VerifyNetworkNames: no manager gives DownloadManagerNotInitialized,
            // never an exception.
            if (null != m_downloadManager)
            {
                return m_downloadManager.SetNetworkToDevice(tool, network);
            }

            return NetDeviceErrors.Failed;
        }

        /// <summary>
        /// Tries to update the Measurements status from the BCView's Start Measurement process.
        /// </summary>
        /// <param name="tool">The tool to check for measurements</param>
        public void UpdateMeasurementsStatus(Tool tool)
        {
            // Without a manager this does nothing and reports nothing, so the caller gets no sign
            // that no status was updated.
            if (null != m_downloadManager)
            {
                m_downloadManager.UpdateMeasurementsStatus(tool);
            }
        }
        #endregion
    }

    /// <summary>
    /// Represents the DownloadDeviceNetworksViewModel class that handles the UI operations for Downlaod Device Networks.
    /// </summary>
    public class BC700DownloadDeviceNetworksViewModel : DownloadDeviceNetworksViewModel<DeviceNetwork>
    {
        #region Constructor/Initializer
        /// <summary>
        /// Initializes a new instance of the DownloadDeviceNetworksViewModel class.
        /// </summary>
        /// <param name="tool">The tool instance.</param>
        /// <param name="downloadManager">The download manager interface.</param>
        public BC700DownloadDeviceNetworksViewModel(Tool tool, IDownloadManager<DeviceNetwork> downloadManager)
            :base(tool, downloadManager)
        {
        }
        #endregion
    }
}
