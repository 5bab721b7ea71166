/*
 * Reads a cable-test logger file made of a NUL-terminated XML header followed by fixed-size binary
 * records. Initialize first scans the header as Windows-1252 characters and deserializes it into
 * CableLoggerHeaderRoot, using a serializer whose root element is renamed. It then records the
 * byte offset after the terminator and picks the record length and tool type from the header's
 * MeasuredData. Finally it reopens the file and walks the records from that offset, leaving the
 * last complete one in CableTestResult. The properties hold data only after Initialize has run;
 * CableLoggerHeaderRoot is the serializable shape of the header.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TorsaZo.ToolBC700.Viewers.Cable
{
    /// <summary>
    /// Logger File Reader helper class . Allows to read / Write a data file
    /// </summary>
    public class CableLoggerFileReader
    {
        #region Private Constants
        /// <summary>
        /// File Root Element Name
        /// </summary>
        private const string FILE_HEADER_ROOT_ELEMENT_NAME = "CableLogger";

        #endregion

        #region Private Fields
        /// <summary>
        /// Private Member holding the file name to be read / writen
        /// </summary>

        private string                      m_fileName;
        /// <summary>
        /// Private Member holding the file's header
        /// </summary>
        private CableLoggerHeaderRoot       m_header;
        /// <summary>
        /// Last complete record read from the data section; stays null if no whole record fits
        /// after the header.
        /// </summary>
        private CableTestResult             m_cableResult;
        /// <summary>
        /// Stream position just past the header's NUL terminator, where the binary records begin.
        /// </summary>
        private long                        m_dataOffset;
        private ToolType                    m_toolType = ToolType.None;
        /// <summary>
        /// Size in bytes of one record; set to 165 only for the two BC 700 measured-data types and
        /// otherwise left at 0.
        /// </summary>
        private int                         m_logLength;

        #endregion

        #region Constructors

        /// <summary>
        /// Private default Contructor
        /// </summary>
        private CableLoggerFileReader()
        {
        }

        /// <summary>
        /// Parameter Constructor
        /// </summary>
        public CableLoggerFileReader(String fileName)
        {
            // Only stores the path; the file is opened later, by Initialize.
            m_fileName = fileName;
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Null until Initialize has deserialized the header.
        /// </summary>
        public CableLoggerHeaderRoot LoggerFileHeader
        {
            get
            {
                return m_header;
            }
        }

        public CableTestResult CableTestResult
        {
            get
            {
                return m_cableResult;
            }
        }

        /// <summary>
        /// Stays ToolType.None unless the header names one of the BC 700 recorder types.
        /// </summary>
        public ToolType ToolType
        {
            get
            {
                return m_toolType;
            }
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Must be called before the properties are read. Throws FormatException if the header does
        /// not deserialize to CableLoggerHeaderRoot; file-open and XML errors reach the caller,
        /// unlike errors raised while reading records.
        /// </summary>
        public void Initialize()
        {
            // FileShare.ReadWrite lets other handles keep the file open for reading or writing
            // meanwhile. Code page 1252 maps each byte to one char, so the header's character
            // count matches its byte count.
            using (BinaryReader reader = new BinaryReader(new FileStream(m_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.GetEncoding(1252)))
            {
                
                char c;
                StringBuilder xml = new StringBuilder();
                // Collects header characters until the NUL terminator, leaving the stream
                // positioned at the first record byte.
                while ((c = reader.ReadChar()) != '\0' &&  
                    reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    xml.Append(c);
                }

                if (reader.BaseStream.Position <= reader.BaseStream.Length)
                {
                    XmlSerializer serializer = CreateFileHeaderSerializer();
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // Prohibiting DTDs and clearing the resolver keeps the parser from processing
                    // DTDs or fetching external resources while reading the header.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (XmlReader xmlReader = XmlReader.Create(new StringReader(xml.ToString()), settings))
                    {
                        m_header = serializer.Deserialize(xmlReader) as CableLoggerHeaderRoot;
                    }
                
                    if (m_header == null)
                        throw new FormatException("Invalid file header");            

                    // Taken after the terminator loop, so ReadResultData can seek straight to the
                    // records with a new reader.
                    m_dataOffset = reader.BaseStream.Position;
                    m_toolType = ToolType.None;
                    // Other MeasuredData values leave the tool type None and m_logLength at 0.
                    switch (m_header.MeasuredData)
                    {
                        case TorsaZo.Configuration.RecorderToolType.Tool_BC_700_PB_DP:
                        case TorsaZo.Configuration.RecorderToolType.Tool_BC_700_PB_PA:
                            m_logLength = 165;
                            m_toolType = ToolType.BC700;
                            break;
                    }
                }
            }

            // Runs after the first reader is disposed, opening the file a second time.
            ReadResultData();
        }

        /// <summary>
        /// Renames the XML root to CableLogger so the file's header element maps onto
        /// CableLoggerHeaderRoot without attributes on that class.
        /// </summary>
        internal static XmlSerializer CreateFileHeaderSerializer()
        {
            XmlAttributes headerAttributes = new XmlAttributes();
            XmlRootAttribute headerRootAttribute = new XmlRootAttribute();
            headerRootAttribute.ElementName = FILE_HEADER_ROOT_ELEMENT_NAME;

            headerAttributes.XmlRoot = headerRootAttribute;
            XmlAttributeOverrides overrides = new XmlAttributeOverrides();
            overrides.Add(typeof(CableLoggerHeaderRoot), headerAttributes);

            return new XmlSerializer(typeof(CableLoggerHeaderRoot), overrides);
        }

        /// <summary>
        /// Each loop pass overwrites m_cableResult, so only the final complete record remains. Any
        /// exception, such as an out-of-range date, ends reading silently and keeps whatever was
        /// last stored.
        /// </summary>
        private void ReadResultData()
        {
            try
            {
                using (BinaryReader reader = new BinaryReader(new FileStream(m_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    // The default encoding does not matter here because only binary values are
                    // read.
                    reader.BaseStream.Position = m_dataOffset;
                    // One record is 165 bytes (m_logLength): a 16-byte header and start block, a
                    // 5-byte status block, a 43-byte open summary, a 37-byte terminator summary and
                    // 64 reserved bytes. The loop reads only while a whole record remains, so a
                    // truncated trailing record is never stored.
                    while (!(reader.BaseStream.Position + m_logLength > reader.BaseStream.Length))
                    {
                        CableTestResult logEntry = new CableTestResult();

                        // Multi-byte integers and floats below are read little-endian, as
                        // BinaryReader always does.
                        logEntry.u8VersionMajor = reader.ReadByte();
                        logEntry.u8VersionMinor = reader.ReadByte();
                        logEntry.StartTime = ConvertRTCDate(reader.ReadBytes(7));
                        logEntry.InputParam = new CableTestStartParam();
                        logEntry.InputParam.idNW = reader.ReadInt16();
                        logEntry.InputParam.idSeg = reader.ReadInt16();
                        logEntry.InputParam.u8Baudrate = reader.ReadByte();
                        logEntry.InputParam.u8NrOfConnectors = reader.ReadByte();
                        logEntry.InputParam.u8NrOfStations = reader.ReadByte();
                        logEntry.Status = new CableTestStatus();
                        logEntry.Status.eState = (CableState)reader.ReadByte();
                        logEntry.Status.u8CurrentStep = reader.ReadByte();
                        logEntry.Status.eLastError = (CableError)reader.ReadUInt16();
                        // Any non-zero byte counts as passed.
                        logEntry.Status.bPassed = Convert.ToBoolean(reader.ReadByte());
                        logEntry.OpenSummary = new CableTestOpenSummary();
                        logEntry.OpenSummary.Damage = (DamageType)reader.ReadByte();
                        logEntry.OpenSummary.fCableLength = reader.ReadSingle();
                        logEntry.OpenSummary.fDamageLength = reader.ReadSingle();
                        logEntry.OpenSummary.u16Impedance = reader.ReadUInt16();
                        logEntry.OpenSummary.u8Flags = (CT_FLAGS)reader.ReadByte();
                        logEntry.OpenSummary.u8Reserved = reader.ReadBytes(31);
                        logEntry.TermSummary = new CableTestTermSummary();
                        logEntry.TermSummary.eTerminatorError = (TermError)reader.ReadByte();
                        logEntry.TermSummary.fDamageLength = reader.ReadSingle();
                        logEntry.TermSummary.u16AdditionalInfo = reader.ReadUInt16();
                        logEntry.TermSummary.u8Reserved = reader.ReadBytes(30);
                        logEntry.u8Reserved = reader.ReadBytes(64);

                        m_cableResult = logEntry;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Expects byte 0 as seconds, 1 minutes, 2 hours, 4 day, 5 month and 6 years since 2000;
        /// byte 3 is ignored. Example: {30,15,10,x,5,3,24} gives 2024-03-05 10:15:30. Any other
        /// length returns the current time, and invalid field values make the DateTime constructor
        /// throw.
        /// </summary>
        private DateTime ConvertRTCDate(byte[] rtcTime)
        {
            if (rtcTime.Length == 7)
                return new DateTime(rtcTime[6] + 2000, rtcTime[5], rtcTime[4], rtcTime[2], rtcTime[1], rtcTime[0]);
            else
                return DateTime.Now;
        }
        #endregion
    }


    /// <summary>
    /// Cable logger header root
    /// </summary>
    [Serializable()]
    public class CableLoggerHeaderRoot
    {
        #region Private Member

        /// <summary>
        /// Header private member
        /// </summary>
        Header m_header;
        
        /// <summary>
        /// Function private member
        /// </summary>
        TorsaZo.Configuration.RecorderToolType m_measuredData;
        #endregion

        #region  Public Constructors 

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the header during
        /// deserialization.
        /// </summary>
        public CableLoggerHeaderRoot()
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Only the root name is overridden, so this property is serialized under its default
        /// element name.
        /// </summary>
        public Header Header
        {
            set { m_header = value; }
            get { return m_header; }
        }

        /// <summary>
        /// Read by Initialize to choose the record length and tool type.
        /// </summary>
        public TorsaZo.Configuration.RecorderToolType MeasuredData
        {
            set { m_measuredData = value; }
            get { return m_measuredData; }
        }
        #endregion
    }
}
