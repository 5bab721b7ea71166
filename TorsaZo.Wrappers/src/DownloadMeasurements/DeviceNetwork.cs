using TorsaZo.Core.DownloadMeasurements;
using TorsaZo.Core.Tracer;

namespace TorsaZo.Wrappers.DownloadMeasurements
{
    /// <summary>
    /// Represents the class containing the network assigned to the device.
    /// </summary>
    public class DeviceNetwork : NotifyPropertyChanged, IDeviceNetwork
    {
        #region Member Variables
        /// <summary>
        /// The id of the device network. -1 represents NONE.
        /// </summary>
        private short m_id;

        /// <summary>
        /// The network Name.
        /// </summary>
        private string m_networkName;

        /// <summary>
        /// The device object type with which to associate the network.
        /// </summary>
        private DeviceObjType m_devObjType;
        #endregion

        #region Constructor/Initializer
        /// <summary>
        /// Represents the constructor of the DeviceNetwork() class.
        /// </summary>
        public DeviceNetwork()
        { }
        
        /// <summary>
        /// Initializes a new instance of the DeviceNetwork() class.
        /// </summary>
        /// <param name="id">The id of the network in the device.</param>
        /// <param name="devType">The type of the device.</param>
        /// <param name="name">The name of the network.</param>
        public DeviceNetwork(short id, DeviceObjType devType, string name) : this()
        {
            // The setters are private, so these constructors are the only way to give an instance
            // its id, type and name.
            Id = id;
            DevObjType = devType;
            Name = name;
        }

        /// <summary>
        /// Initializes a new instance of the DeviceNetwork() class.
        /// </summary>
        /// <param name="devType">The device type for which this has to be created.</param>
        /// <param name="name">The name of the network where Id is set to -1.</param>
        public DeviceNetwork(DeviceObjType devType, string name) : this()
        {
            // Use this overload when no device id applies; use the overload taking an id when the
            // device supplies one.
            Id = -1;
            DevObjType = devType;
            Name = name;
        }
        #endregion
       
        #region Properties
        /// <summary>
        /// Gets or sets the Id of the device network.
        /// </summary>
        public short Id
        {
            // The parameterless constructor leaves this at 0, not the -1 of the name-only
            // overload, so new DeviceNetwork() does not read as NONE.
            get { return m_id; }
            private set { m_id = value; }
        }

        /// <summary>
        /// Gets or sets the device network name.
        /// </summary>
        public string Name
        {
            get { return m_networkName; }
            private set { m_networkName = value; }
        }

        /// <summary>
        /// Gets or sets the device object type maintained.
        /// </summary>
        public DeviceObjType DevObjType
        {
            get { return m_devObjType; }
            private set { m_devObjType = value; }
        }
        #endregion
    }
}
