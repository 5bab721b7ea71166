/*
 * Plain data holders for recorder diagnostics. One type holds a channel error as a source and code
 * pair, and another holds one disturbance measurement: signal noise with its minimum and maximum
 * and their timestamps, level, edge values and an oscilloscope byte buffer. A third type ties such
 * a measurement to a device id and a timestamp. Every field is exposed through a read/write
 * property with no validation, so any value a caller sets is kept as is.
 */
namespace TorsaZo.Core.Recorder
{
    public class ChannelErrorDescriptor
    {
        private int m_source = 0;
        private ushort m_code = 0;
        /// <summary>
        /// Leaves both source and code at zero.
        /// </summary>
        public ChannelErrorDescriptor()
        {
        }
        public ChannelErrorDescriptor(int source, ushort code)
        {
            m_source = source;
            m_code = code;
        }
        
        public ushort Code
        {
            get { return m_code; }
            set { m_code = value; }
        }
        public int Source
        {
            get { return m_source; }
            set { m_source = value; }
        }
    }
    public class DisturbData
    {
        /// <summary>
        /// Size of the default buffer only. The sole constructor replaces it with the caller's
        /// array, so OsziData may have any length or be null.
        /// </summary>
        private const int OSZI_DATA_LENGTH = 2000;

        private ushort m_signalNoise = 0;
        private ushort m_minSignalNoise = 0;
        private DiagTimeStamp m_minNoiseTimestamp;
        private ushort m_maxSignalNoise = 0;
        private DiagTimeStamp m_maxNoiseTimestamp;
        private ushort m_level = 0;
        private ushort m_edgeRising = 0;
        private ushort m_edgeFalling = 0;
        private byte[] m_osziData = new byte[OSZI_DATA_LENGTH];

        public DisturbData(ushort signalNoise, ushort minSignalNoise, DiagTimeStamp minNoiseTimestamp,
            ushort maxSignalNoise, DiagTimeStamp maxNoiseTimestamp, ushort level, 
            ushort edgeRising,ushort edgeFalling, byte[] osziData)
        {
            m_signalNoise = signalNoise;
            m_minSignalNoise = minSignalNoise;
            m_minNoiseTimestamp = minNoiseTimestamp;
            m_maxSignalNoise = maxSignalNoise;
            m_maxNoiseTimestamp = maxNoiseTimestamp;
            m_level = level;
            m_edgeRising = edgeRising;
            m_edgeFalling = edgeFalling;
            // Stores the caller's array reference rather than a copy, so later writes by the
            // caller show up through OsziData.
            m_osziData = osziData;
        }
        public ushort SignalNoise
        {
            get { return m_signalNoise; }
            set { m_signalNoise = value; }
        }
        public ushort MinSignalNoise
        {
            get { return m_minSignalNoise; }
            set { m_minSignalNoise = value; }
        }
        public DiagTimeStamp MinNoiseTimestamp
        {
            get { return m_minNoiseTimestamp; }
            set { m_minNoiseTimestamp = value; }
        }
        public ushort MaxSignalNoise
        {
            get { return m_maxSignalNoise; }
            set { m_maxSignalNoise = value; }
        }
        public DiagTimeStamp MaxNoiseTimestamp
        {
            get { return m_maxNoiseTimestamp; }
            set { m_maxNoiseTimestamp = value; }
        }
        public ushort Level
        {
            get { return m_level; }
            set { m_level = value; }
        }
        public ushort EdgeRising
        {
            get { return m_edgeRising; }
            set { m_edgeRising = value; }
        }
        public ushort EdgeFalling
        {
            get { return m_edgeFalling; }
            set { m_edgeFalling = value; }
        }
        public byte[] OsziData
        {
            get { return m_osziData; }
            set { m_osziData = value; }
        }
    }
    public class DisturbDataPerDevice
    {
        private ushort m_deviceId = 0;
        /// <summary>
        /// The constructor also accepts null here, so code reading DisturbData should be ready for
        /// a missing measurement.
        /// </summary>
        private DisturbData m_disturbData = null;
        private DiagTimeStamp m_timestamp;

        public DisturbDataPerDevice(ushort deviceId, DisturbData disturbData, DiagTimeStamp timestamp)
        {
            m_deviceId = deviceId;
            // Keeps the given object by reference, so changes made to that DisturbData later are
            // visible through this wrapper.
            m_disturbData = disturbData;
            m_timestamp = timestamp;
        }
        public ushort DeviceId
        {
            get { return m_deviceId; }
            set { m_deviceId = value; }
        }
        public DisturbData DisturbData
        {
            get { return m_disturbData; }
            set { m_disturbData = value; }
        }
        public DiagTimeStamp Timestamp
        {
            get { return m_timestamp; }
            set { m_timestamp = value; }
        }
    }
}
