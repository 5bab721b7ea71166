/*
 * Mutable container for the fieldbus network state shown to the user: bus state, display colours,
 * baud rate, voltage, cycle time, master address, error frame count, simulator state and plug
 * voltage data. The constructor sets both colours to Gray, fills the main text fields with "-" as
 * a placeholder and creates an RtsData object; everything else starts at its default. Properties
 * only store and return values and keep nothing in sync.
 */
namespace TorsaZo.Core.Recorder
{
    public class NetworkStateData
    {
        #region Fields

        /// <summary>
        /// Enum value of the bus state; BusStateColor is a separate field, and nothing here derives
        /// one from the other.
        /// </summary>
        private BusstatePBT3 m_busStateValue;
        private NetworkStateColor m_busStateColor;
        private NetworkStateColor m_masterSimulatorStateColor;
        private string m_baudrate;
        /// <summary>
        /// Numeric baud rate, independent of the m_baudrate display text; callers must update both
        /// themselves.
        /// </summary>
        private uint m_baudrateValue;
        private short m_busVoltage;
        private string m_busCycleTime;
        /// <summary>
        /// Not set in the constructor, so it stays null until assigned, unlike the "-" placeholders
        /// beside it.
        /// </summary>
        private string m_busCycleTimeReport;
        private string m_masterAddress;
        private string m_errorFramesCount;
        /// <summary>
        /// Stored as a ushort rather than a bool; this class gives its values no meaning.
        /// </summary>
        private ushort m_isMasterSimulatorRunning;
        /// <summary>
        /// Starts null; nothing here creates it.
        /// </summary>
        private PlugVoltageInfo m_PlugVoltageInfo;



        #endregion


        #region Ctor

        public NetworkStateData()
        {
            m_busStateColor = NetworkStateColor.Gray;
            m_masterSimulatorStateColor = NetworkStateColor.Gray;
            // "-" marks a value not yet received, so a view can show the text fields before any
            // real data arrives.
            m_baudrate = "-";
            m_busCycleTime = "-";
            m_masterAddress = "-";
            m_errorFramesCount = "-";
            // Created here so RtsData is non-null right after construction; the public setter can
            // still replace it with null.
            RtsData = new RtsData();
        }

        #endregion


        #region Properties
        public BusstatePBT3 BusStateValue
        {
            get { return m_busStateValue; }
            set { m_busStateValue = value; }
        }
        /// <summary>
        /// Backed by m_busVoltage despite the property name.
        /// </summary>
        public short BusStateVoltage
        {
            get { return m_busVoltage; }
            set { m_busVoltage = value; }
        }
        public NetworkStateColor MasterSimulatorStateColor
        {
            get { return m_masterSimulatorStateColor; }
            set { m_masterSimulatorStateColor = value; }
        }

        public NetworkStateColor BusStateColor
        {
            get { return m_busStateColor; }
            set { m_busStateColor = value; }
        }

        public string ErrorFramesCount
        {
            get { return m_errorFramesCount; }
            set { m_errorFramesCount = value; }
        }

        public string MasterAddress
        {
            get { return m_masterAddress; }
            set { m_masterAddress = value; }
        }

        public string BusCycleTime
        {
            get { return m_busCycleTime; }
            set { m_busCycleTime = value; }
        }

        public string BusCycleTimeReport
        {
            get { return m_busCycleTimeReport; }
            set { m_busCycleTimeReport = value; }
        }

        public string Baudrate
        {
            get { return m_baudrate; }
            set { m_baudrate = value; }
        }
        public uint BaudrateValue
        {
            get { return m_baudrateValue; }
            set { m_baudrateValue = value; }
        }

        public ushort IsMasterSimulatorRunning
        {
            get { return m_isMasterSimulatorRunning; }
            set { m_isMasterSimulatorRunning = value; }
        }

        public PlugVoltageInfo PlugVoltageInfo
        {
            get { return m_PlugVoltageInfo; }
            set { m_PlugVoltageInfo = value; }
        }

        public RtsData RtsData { get; set; }

        public int PluggedToStation { get; set; }

        public ushort BusState_PA { get; set; }

        public ushort DCVoltage_PA { get; set; }
        #endregion

    }
}
