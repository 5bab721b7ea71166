namespace TorsaZo.Wrappers.Recorder
{
    using TorsaZo.Core.Recorder;
    using TorsaZo.Core.Recorder.TreeObjects;
    using TorsaZo.Wrappers.Dissectors;

    /// <summary>
    /// Represents display frame
    /// </summary>
    public struct DisplayFrame : IDisplayFrame
    {
        #region Internal variables

        // Destination service access point
        internal byte DSAP;

        // Error code of the frame
        internal ushort ErrorCode;

        // Raw data of the frame
        internal byte[] RawData;

        // Destination address in RawData
        internal uint RawDestinationAddress;

        // Source address in RawData
        internal uint RawSourceAddress;

        // Service name
        internal string ServiceName;

        // Service name for one FDL telegram
        internal string ServiceNameFDL;

        // Format pattern of the frame
        internal byte ServicePattern;

        // Source service access point
        internal byte SSAP;

        // TraceInfo of the frame
        internal Recording.CTraceFrameBuffer TFrameCopy;
        #endregion

        #region Properties

        /// <summary>
        /// Gets the destination address
        /// </summary>
        public string DestinationAddress
        {
            // The address strings are set from outside. Address caches its text on first read, so
            // changes made after that first read are not shown.
            get { return m_destinationAddress; }
            set { m_destinationAddress = value; }
        }

        /// <summary>
        /// Gets the source address
        /// </summary>
        public string SourceAddress
        {
            get { return m_sourceAddress; }
            set { m_sourceAddress = value; }
        }

        /// <summary>
        /// Gets a value indicating whether request telegram.
        /// </summary>
        internal bool IsRequestTelegram
        {
            // Only the exact Request primitive counts as a request. Any other value, null
            // included, is treated as a response.
            get { return Primitive == DissectorConstants.PRIMITIVE_REQUEST; }
        }
        #endregion

        #region Private properties

        /// <summary>
        /// Gets the frame dissector.
        /// </summary>
        private FrameDissector FrameDissector
        {
            // This is a struct, so the lazily created dissector and the cached strings are stored
            // only in the copy that first read them. Other copies build their own.
            get
            {
                if (m_frameDissector == null)
                {
                    // The dissector receives a copy of this struct as it is at this moment. Fields
                    // set later are not seen by it.
                    m_frameDissector = new FrameDissector(this);
                }
                return m_frameDissector;
            }
        }
        #endregion

        #region IDisplayFrame Members

        /// <summary>
        /// Gets or sets the frame format
        /// </summary>
        public FrameFormat FrameFormat
        {
            get { return m_frameFormat; }
            set { m_frameFormat = value; }
        }

        /// <summary>
        /// Gets or sets the recorder channel.
        /// </summary>
        public IRecorderChannel RecorderChannel
        {
            get { return m_recorderChannel; }
            set { m_recorderChannel = value; }
        }

        /// <summary>
        /// Gets the root of the dissected additional information.
        /// </summary>
        public TreeNodeInfo AdditionalInformationRoot
        {
            // Unlike the other dissection results, this one is rebuilt on every read and never
            // taken from the cache.
            get
            {
                m_additionalInformation = FrameDissector.Dissect();
                return m_additionalInformation;
            }
        }

        /// <summary>
        /// Gets the root of the hexadecimal information.
        /// </summary>
        public TreeNodeInfo HexadecimalInformationRoot
        {
            get
            {
                if (m_hexadecimalInformation == null)
                {
                    m_hexadecimalInformation = FrameDissector.HexadecimalDissect();
                }
                return m_hexadecimalInformation;
            }
        }

        /// <summary>
        /// Gets the string formatted source and the destination address of the frame.
        /// </summary>
        public string Address
        {
            get
            {
                if (m_address == null)
                {
                    if (IsRequestTelegram)
                    {
                        // A request reads left to right from source to destination. A response
                        // puts the destination first with the arrow pointing back, for example "2
                        // <- 5" for source 5 and destination 2.
                        m_address = string.Format("{0} -> {1}", SourceAddress, DestinationAddress);
                    }
                    else
                    {
                        m_address = string.Format("{1} <- {0}", SourceAddress, DestinationAddress);
                    }
                }
                return m_address;
            }
        }

        /// <summary>
        /// Gets the data of the message.
        /// </summary>
        public string Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        /// <summary>
        /// Gets the data of the message with additional format.
        /// </summary>
        public string DataFormattedOnRows
        {
            get
            {
                if (m_dataForDisplay == null)
                {

                    m_dataForDisplay = FrameDissector.GetDataFormattedOnRows();
                }
                return m_dataForDisplay;
            }
        }

        /// <summary>
        /// Gets the data for print of the message.
        /// </summary>
        public string DataForPrint
        {
            get
            {
                if (m_dataForPrint == null)
                {
                    m_dataForPrint = FrameDissector.GetDataForPrint();
                }
                return m_dataForPrint;
            }
        }

        /// <summary>
        /// Gets a value indicating whether error frame.
        /// </summary>
        public bool IsErrorFrame
        {
            get { return (ErrorCode != 0); }
        }

        /// <summary>
        /// Gets a value indicating whether start trigger frame.
        /// </summary>
        public bool IsStartTriggerFrame
        {
            // The start and stop triggers are matched on the whole id value, while repetition
            // tests a single bit. A frame with other bits set beside 32 or 64 is therefore not a
            // trigger frame.
            get { return (FrameId == 32); }
        }

        /// <summary>
        /// Gets a value indicating whether stop trigger frame.
        /// </summary>
        public bool IsStopTriggerFrame
        {
            get { return (FrameId == 64); }
        }

        /// <summary>
        /// Gets a value indicating whether repetition frame.
        /// </summary>
        public bool IsRepetitionFrame
        {
            get { return ((FrameId & 8) != 0); }
        }

        /// <summary>
        /// Gets the protocol of the message.
        /// </summary>
        public ProtocolLevel Protocol
        {
            get { return m_protocol; }
            set { m_protocol = value; }
        }

        /// <summary>
        /// Gets the id of the message.
        /// </summary>
        public uint FrameId
        {
            get { return m_frameId; }
            set { m_frameId = value; }
        }
        /// <summary>
        /// Gets the number of the message.
        /// </summary>
        public uint FrameNumber
        {
            get { return m_frameNumber; }
            set { m_frameNumber = value; }
        }
        /// <summary>
        /// Gets the estimated bus length taking the specific baud rate 
        /// and frame format into consideration.
        /// </summary>
        /// <param name="baudRate">The Baud Rate in bit/second.</param>
        /// <returns>the estimated bus length in meters where the signal runtime is neglected.</returns>
        public int GetBusLength(long baudRate)
        {
            // The result is cached together with the baud rate that was passed in. A call with
            // another rate computes the length again.
            if (m_busLength == null || m_busLengthBaudRate != baudRate)
            {
                m_busLength = FrameDissector.GetFrameBusLength(baudRate, this);
                m_busLengthBaudRate = baudRate;
            }
            return m_busLength.Value;
        }

        /// <summary>
        /// Gets the service name.
        /// </summary>
        /// <param name="isOnlyFDL">Whether the service name for one FDL telegram is requested.</param>
        /// <returns>The service name.</returns>
        public string GetServiceName(bool isOnlyFDL)
        {
            if (isOnlyFDL)
            {
                return ServiceNameFDL;
            }
            else
            {
                return ServiceName;
            }
        }

        /// <summary>
        /// Gets the type of the primitive.
        /// </summary>
        public string Primitive
        {
            get { return m_primitive; }
            set { m_primitive = value; }
        }

        public ulong TimeStampTotalNanoSeconds
        {
            get { return m_timeStampTotalNanoSeconds; }
            set { m_timeStampTotalNanoSeconds = value; }
        }

        #endregion

        #region Private variables

        // The address string which contains the source and the destination
        private string m_address;
        // Data of the frame
        private string m_data;
        // Data of the frame formatted for display
        private string m_dataForDisplay;
        // Data of the frame formatted for print
        private string m_dataForPrint;
        // The destination address of the frame
        private string m_destinationAddress;
        // frame dissector
        private FrameDissector m_frameDissector;
        // The format of the frame
        private FrameFormat m_frameFormat;
        // The id of the frame
        private uint m_frameId;
        // The number of the frame
        private uint m_frameNumber;
        // hexadecimal information
        private TreeNodeInfo m_hexadecimalInformation;
        // the primitive of the frame
        private string m_primitive;
        // The protocol level
        private ProtocolLevel m_protocol;
        // The recorder channel
        private IRecorderChannel m_recorderChannel;
        // The source address of the frame
        private string m_sourceAddress;
        // Additional informations of the frame
        private TreeNodeInfo m_additionalInformation;
        // Frame tiem stamp
        private ulong m_timeStampTotalNanoSeconds;
        // Bus length
        private int? m_busLength;
        // Baud rate used for the cached bus length
        private long m_busLengthBaudRate;
        #endregion
    }
}
