/*
 * Reads quality logger files made of an XML header ended by a NUL character, followed by
 * fixed-size binary records, and turns those records into QualityLoggerValue lists with summary
 * counts. Initialize must run first. It parses the header into QualityLoggerHeaderRoot, stores the
 * byte offset where the records begin, derives the station numbers from the header's station
 * flags, and picks the record size and tool type from MeasuredData. QualityLogValues then
 * dispatches to the reader for that tool type, for either the selected station or all stations.
 * Each reader appends only records not yet cached, so repeated calls follow a file that keeps
 * growing. The evaluation counters filled while reading feed the percentage strings, and setting
 * SelectedStation or CriticalValue clears or recounts them.
 */
using System;
using System.Collections.Generic;
using TorsaZo.Configuration;
using TorsaZo.Logger;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Threading;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    /// <summary>
    /// Holds the parsed header, the derived layout and a cache of values read so far. The cache
    /// length doubles as the resume point: record n starts at m_dataOffset + n * m_logLength.
    /// </summary>
    public class QualityLoggerFileReader
    {
        /// <summary>
        /// The readers count records holding these two quality values separately and never compare
        /// them with the critical value.
        /// </summary>
        public const ushort EVAL_NOT_MEASURED = 0xffff;
        public const ushort EVAL_TIMEOUT = 0xfffe;

        private const string FILE_HEADER_ROOT_ELEMENT_NAME = "QualityLogger";
        /// <summary>
        /// Percentage, then count, then total. For example, 3 of 40 values gives "7.50% (3/40)",
        /// with the decimal separator taken from the current culture.
        /// </summary>
        private const string EVALUATION_FORMAT_STRING = "{0:N2}% ({1}/{2})";

        /// <summary>
        /// The file is reopened for every read, so only the path is kept, not an open stream.
        /// </summary>
        private string m_fileName;
        private QualityLoggerHeaderRoot m_header;
        /// <summary>
        /// Stays None until Initialize recognises MeasuredData; QualityLogValues reads nothing
        /// while it is None.
        /// </summary>
        private ToolType m_toolType = ToolType.None;
        /// <summary>
        /// Station numbers whose flag in the header's StationList is '1', in ascending order. A
        /// station's position in this list is its slot index inside each record.
        /// </summary>
        private List<ushort> m_stations;
        /// <summary>
        /// Per-station count of not-measured values, keyed by station number. Only the all-stations
        /// readers fill it, and EvalNotMeasuredMax reports its largest entry.
        /// </summary>
        private Dictionary<ushort, long> m_evalNotMeasuredMax;

        protected ExceptionPublisher m_logger = new ExceptionPublisher(typeof(QualityLoggerFileReader));
        /// <summary>
        /// Byte position just after the NUL that ends the XML header, which is where the first
        /// record begins.
        /// </summary>
        private Int64 m_dataOffset;
        private Boolean m_isInitialised;
        /// <summary>
        /// Bytes per record: 8 timestamp bytes plus a fixed-size block per station, with the block
        /// size set by tool type in Initialize.
        /// </summary>
        private Int32 m_logLength;
        private UInt16? m_selectedStation;
        /// <summary>
        /// Cached results. Its Count is the number of records already consumed and tells every
        /// reader where to resume in the file.
        /// </summary>
        private List<QualityLoggerValue> m_qualityValues;
        private String m_loggingPeriod;
        private UInt32 m_loggingSeconds;

        /// <summary>
        /// These three counters are built up while reading. They are reset when the selected
        /// station changes, and below-setpoint is recounted when the critical value changes.
        /// </summary>
        private Int64 m_evalNotMeasured;
        private Int64 m_evalTimeout;
        private Int64 m_evalBelowSetPoint;

        private float? m_criticalValue;

        /// <summary>
        /// Only stores the path and an empty cache. Nothing is read until Initialize is called.
        /// </summary>
        public QualityLoggerFileReader(string fileName)
        {
            m_fileName = fileName;

            m_qualityValues = new List<QualityLoggerValue>();

        }

        #region Properties

        public string FilePath
        {
            get
            {
                return m_fileName;
            }
        }


        /// <summary>
        /// A null value means all stations, which selects the minimum-per-record readers; a station
        /// number selects the single-station readers.
        /// </summary>
        public UInt16? SelectedStation
        {
            get
            {
                return m_selectedStation;
            }
            set
            {
                // Assigning the same value keeps the cache. A different value discards it and the
                // counters, so the next QualityLogValues call reads the file again from the first
                // record.
                if (m_selectedStation != value)
                {
                    m_selectedStation = value;
                    m_qualityValues.Clear();
                    m_evalTimeout = m_evalNotMeasured = m_evalBelowSetPoint = 0;
                }
            }
        }

        /// <summary>
        /// Each access reads any records appended since the last access before returning the cached
        /// list. It then refreshes LoggingPeriod from the newest value, so LoggingPeriod is only
        /// current after this getter has run.
        /// </summary>
        public List<QualityLoggerValue> QualityLogValues
        {
            get
            {
                if (m_header != null && m_toolType == ToolType.PBT3)
                {
                    ReadQualityValuesPBT3();
                }
                if (m_header != null && m_toolType == ToolType.BC600)
                {
                    ReadQualityValuesBC600();
                }
                if (m_header != null && m_toolType == ToolType.BC4x0)
                {
                    ReadQualityValuesBC4x0();
                }
                // Runs for every tool type, including None, so LoggingPeriod becomes "-" while the
                // cache is empty.
                CreateLoggerPeriod();
                return m_qualityValues;
            }
        }

        public QualityLoggerHeaderRoot LoggerFileHeader
        {
            get
            {
                return m_header;
            }
        }

        /// <summary>
        /// Counts only whole records after the header, because integer division drops a partly
        /// written last record. For example, length 1000, offset 120 and record size 44 give 880 /
        /// 44 = 20.
        /// </summary>
        public long QualityLogsCount 
        {
            get
            {
                FileInfo fi = new FileInfo(m_fileName);
                return (fi.Length - m_dataOffset) / m_logLength;
            }
        }

        public String LoggingPeriod
        {
            get
            {
                return m_loggingPeriod;
            }
        }

        public UInt32 LoggingSeconds
        {
            get
            {
                return m_loggingSeconds;
            }
        }

        /// <summary>
        /// Returns null unless a critical value is set, at least one not-measured value was
        /// counted, and values are cached. This counter is filled only by the single-station
        /// readers.
        /// </summary>
        public String EvalNotMeasured
        {
            get
            {
                if (m_criticalValue.HasValue && m_evalNotMeasured > 0 && m_qualityValues.Count > 0)
                {
                    return String.Format(EVALUATION_FORMAT_STRING, m_evalNotMeasured * 100.0f / m_qualityValues.Count, m_evalNotMeasured, m_qualityValues.Count);
                }
                return null;
            }
        }

        /// <summary>
        /// Takes the largest per-station not-measured count and expresses it against the number of
        /// cached values. For example, counts {2, 5} over 50 values give "10.00% (5/50)". Returns
        /// null when that maximum is zero.
        /// </summary>
        public String EvalNotMeasuredMax
        {
            get
            {
                if (m_criticalValue.HasValue && m_stations.Count > 0 && m_qualityValues.Count > 0)
                {
                    long max = 0;
                    foreach (long x in m_evalNotMeasuredMax.Values)
                    {
                        if (max < x)
                        {
                            max = x;
                        }
                    }
                    if (max > 0)
                    {
                        return String.Format(EVALUATION_FORMAT_STRING, (max * 100.0f / m_qualityValues.Count), max, m_qualityValues.Count);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Same null rules as EvalNotMeasured, but for values equal to EVAL_TIMEOUT.
        /// </summary>
        public String EvalTimeout
        {
            get
            {
                if (m_criticalValue.HasValue && m_evalTimeout > 0 && m_qualityValues.Count > 0)
                {
                    return String.Format(EVALUATION_FORMAT_STRING, m_evalTimeout * 100.0f / m_qualityValues.Count, m_evalTimeout, m_qualityValues.Count);
                }
                return null;
            }
        }

        /// <summary>
        /// Same null rules as EvalNotMeasured, but for values strictly below the critical value.
        /// </summary>
        public String EvalBelowSetPoint
        {
            get
            {
                if (m_criticalValue.HasValue && m_evalBelowSetPoint > 0 && m_qualityValues.Count > 0)
                {
                    return String.Format(EVALUATION_FORMAT_STRING, m_evalBelowSetPoint * 100.0f / m_qualityValues.Count, m_evalBelowSetPoint, m_qualityValues.Count);
                }
                return null;
            }
        }

        /// <summary>
        /// Setting a new value recounts below-setpoint over the values already cached, without
        /// rereading the file. Setting null leaves the count at zero and makes all evaluation
        /// strings return null.
        /// </summary>
        public float? CriticalValue
        {
            get
            {
                return m_criticalValue;
            }
            set
            {
                if (m_criticalValue != value)
                {
                    m_criticalValue = value;
                    m_evalBelowSetPoint = 0;
                    if (m_criticalValue.HasValue)
                    {
                        foreach (QualityLoggerValue v in m_qualityValues)
                        {
                            // A value equal to the critical value is not counted, because the
                            // comparison is strictly less than.
                            if (v.QualityValue < m_criticalValue.Value)
                            {
                                m_evalBelowSetPoint++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Null until Initialize has run, because only Initialize creates this list.
        /// </summary>
        public List<UInt16> Stations
        {
            get
            {
                return m_stations;
            }
        }

        public ToolType ToolType
        {
            get
            {
                return m_toolType;
            }
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Parses the header and sets up the record layout, then returns the header's TimeInterval.
        /// A header that deserialises to null raises FormatException, and XML errors come from the
        /// serializer uncaught.
        /// </summary>
        public ushort Initialize()
        {
            // Code page 1252 uses one byte per character, so each ReadChar consumes exactly one
            // byte and the stream position after the NUL is the true byte offset of the data.
            using (BinaryReader reader = new BinaryReader(new FileStream(m_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.GetEncoding(1252)))
            {

                char chRead;

                StringBuilder sbRead = new StringBuilder();

                // Builds the header text up to the first NUL. Reaching the end of the stream also
                // stops the loop, which covers a file that holds only a header.
                while ((chRead = reader.ReadChar()) != '\0'
                    && reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    sbRead.Append(chRead);
                }
                // entire binary form should have been read
                if (reader.BaseStream.Position <= reader.BaseStream.Length)
                {
                    // The serializer's root-name override lets the header's root element be named
                    // QualityLogger rather than after the class.
                    XmlSerializer fileHeaderSerializer = CreateFileHeaderSerializer();
                    m_header = fileHeaderSerializer.Deserialize(new StringReader(sbRead.ToString())) as QualityLoggerHeaderRoot;

                    if (m_header == null)
                    {
                        throw new FormatException("Invalid file header");
                    }
                    // Fixes the start of the record area. Every record offset and QualityLogsCount
                    // depend on this value.
                    m_dataOffset = reader.BaseStream.Position;

                    m_stations = new List<UInt16>();
                    m_evalNotMeasuredMax = new Dictionary<ushort,long>();
                    // Each character position in StationList is a station number. For example,
                    // "0110" yields stations 1 and 2, and the same numbers become the keys of the
                    // per-station not-measured map.
                    for (UInt16 i = 0; i < m_header.StationList.Length; i++)
                    {
                        if (m_header.StationList[i] == '1')
                        {
                            m_stations.Add(i);
                            m_evalNotMeasuredMax.Add(i, 0);
                        }
                    }
                    // MeasuredData values not listed below, and Tool_FILE_TYPE, leave the tool
                    // type at None. In that case QualityLogValues reads no records.
                    m_toolType = ToolType.None;
                    switch (m_header.MeasuredData)
                    {
                        case RecorderToolType.Tool_FILE_TYPE:
                            break;
                        case RecorderToolType.Tool_BC_600_PB:
                        case RecorderToolType.Tool_BC_700_PB_DP:
                        case RecorderToolType.Tool_BC_700_PB_PA:
                            // Each station block holds a 16-bit quality value plus four 32-bit
                            // counters, which is 18 bytes. Two stations give 8 + 36 = 44 bytes per
                            // record.
                            m_logLength = 8 + m_stations.Count * 18;
                            m_toolType = ToolType.BC600;
                            break;
                        case RecorderToolType.Tool_BC_PCI:
                        case RecorderToolType.Tool_BC_400_PB:
                        case RecorderToolType.Tool_BC_450_PB_DP:
                        case RecorderToolType.Tool_BC_450_PB_PA:
                        case RecorderToolType.Tool_BC_502_PB:
                        case RecorderToolType.Tool_INSPEKTOR_PB:
                            // Each station block holds four 32-bit counters and no quality value,
                            // which is 16 bytes. Three stations give 8 + 48 = 56 bytes.
                            m_logLength = 8 + m_stations.Count * 4 * 4;
                            m_toolType = ToolType.BC4x0;
                            break;
                        case RecorderToolType.Tool_PBT3:
                            // Each station block holds only a 16-bit quality value. Three stations
                            // give 8 + 6 = 14 bytes per record.
                            m_logLength = 8 + m_stations.Count * 2;
                            m_toolType = ToolType.PBT3;
                            break;
                    }
                }
                m_isInitialised = true;

            }
            // Read after the using block, so m_header must be non-null at this point; the null
            // case has already thrown above.
            return m_header.TimeInterval;
        }

        /// <summary>
        /// Parses the header and data offset the same way as Initialize and returns TimeInterval.
        /// It leaves the station list, tool type, record size and initialised flag as they were.
        /// </summary>
        public ushort ReadTimeIntervalHeader()
        {
            using (BinaryReader reader = new BinaryReader(new FileStream(m_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.GetEncoding(1252)))
            {

                char chRead;

                StringBuilder sbRead = new StringBuilder();

                while ((chRead = reader.ReadChar()) != '\0'
                    && reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    sbRead.Append(chRead);
                }
                // entire binary form should have been read
                if (reader.BaseStream.Position <= reader.BaseStream.Length)
                {
                    XmlSerializer fileHeaderSerializer = CreateFileHeaderSerializer();
                    m_header = fileHeaderSerializer.Deserialize(new StringReader(sbRead.ToString())) as QualityLoggerHeaderRoot;

                    if (m_header == null)
                    {
                        throw new FormatException("Invalid file header");
                    }
                    m_dataOffset = reader.BaseStream.Position;
                }

            }
            return m_header.TimeInterval;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// This reads all quality values
        /// the datasets with the lowest values for all stations are recored 
        /// according the measurement time of this station 
        /// because stations in other lines could not be listen disturbed by other stations
        /// if no valid value is available at a station the timeout value is stored
        /// </summary>
        private void ReadQualityValuesPBT3()
        {
            // Dispatches on the selection: with no station selected, the reader for all stations
            // runs; otherwise the reader for that one station runs.
            if (!m_selectedStation.HasValue)
            {
                ReadQualityValuesPBT3All();
            }
            else
            {
                ReadQualityValuesPBT3(m_selectedStation.Value);
            }
        }

        /// <summary>
        /// reads quality values for one selected station
        /// </summary>
        private void ReadQualityValuesPBT3(UInt16 station)
        {
            try
            {
                // Skips reopening the file when every whole record is already cached.
                if (m_qualityValues.Count == QualityLogsCount) return;

                // Lets the Windows Forms message loop process pending messages before a read that
                // may take a while.
                Application.DoEvents();
                int stationIndex = m_stations.IndexOf(station);

                // A station not flagged in the header has no slot in the records, so nothing is
                // read and the cache stays empty.
                if (stationIndex < 0) // station not in test run
                {
                    return;
                }

                // Byte counts to skip before and after the station's 2-byte slot. For three
                // stations and index 1 they are 2 and 2, so 8 + 2 + 2 + 2 = 14 lands exactly on
                // the next record.
                int numBytesBefore = stationIndex * 2;
                int numBytesAfter = (m_stations.Count - stationIndex - 1) * 2;

                using (BinaryReader reader = new BinaryReader(new FileStream(m_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    // Resumes at the first record not yet cached. The loop condition then stops
                    // before a partly written record.
                    reader.BaseStream.Position = m_dataOffset + (m_qualityValues.Count * m_logLength);

                    // loop through the file
                    while (reader.BaseStream.Position + m_logLength <= reader.BaseStream.Length)
                    {
                        QualityLoggerValue qualLogValue = new QualityLoggerValue();
                        // read the datasets

                        // unsigned 32 bit timestamp seconds
                        // unsigned 32 bit timestamp nano seconds
                        qualLogValue.TimeStampSeconds = reader.ReadUInt32();
                        qualLogValue.TimeStampNanoSeconds = reader.ReadUInt32();

                        reader.BaseStream.Position += numBytesBefore;
                        // unsigned 16 bit quality value
                        qualLogValue.QualityValue = reader.ReadUInt16();
                        m_qualityValues.Add(qualLogValue);
                        reader.BaseStream.Position += numBytesAfter;

                        // evaluation
                        if (qualLogValue.QualityValue == EVAL_NOT_MEASURED)
                        {
                            // In this single-station path, not-measured values go to
                            // m_evalNotMeasured, and the else-if chain keeps the sentinels out of
                            // the below-setpoint count.
                            m_evalNotMeasured++;
                        }
                        else if (qualLogValue.QualityValue == EVAL_TIMEOUT)
                        {
                            m_evalTimeout++;
                        }
                        else if (m_criticalValue.HasValue
                            && qualLogValue.QualityValue < m_criticalValue.Value)
                        {
                            m_evalBelowSetPoint++;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// reads quality values of all stations
        /// </summary>
        private void ReadQualityValuesPBT3All()
        {
            try
            {
                // The all-stations reader produces one value per record: the lowest quality value
                // across stations, carrying that record's timestamp. Any not-measured station
                // takes priority over the minimum.
                if (m_qualityValues.Count == QualityLogsCount) return;

                Application.DoEvents();

                List<QualityLoggerValue> qlvForStation = new List<QualityLoggerValue>();
                using (BinaryReader reader = new BinaryReader(new FileStream(m_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.GetEncoding(1252)))
                {
                    // initialize not measured cumulated values
                    if (m_qualityValues.Count == 0)
                    {
                        // The keys are copied to an array first, because a dictionary cannot have
                        // values assigned while its Keys collection is being enumerated. The reset
                        // happens only when starting from an empty cache.
                        ushort[] stations = new ushort[m_evalNotMeasuredMax.Keys.Count];
                        m_evalNotMeasuredMax.Keys.CopyTo(stations, 0);
                        foreach (ushort station in stations)
                        {
                            m_evalNotMeasuredMax[station] = 0;
                        }
                    }

                    // loop through the file
                    while (reader.BaseStream.Position + m_logLength <= reader.BaseStream.Length)
                    {
                        // Collects one candidate per station for the current record.
                        qlvForStation.Clear();

                        // Get the lowest QV from each used 
                        // and set to the beginning time of the lowest dataset
                        int minQualityValue = 0;
                        // Each station's candidate is read from the same record: the reader
                        // rewinds to the record start, reads the timestamp, then jumps to that
                        // station's slot.
                        for (int i = 0; i < m_stations.Count; i++)
                        {
                            int numBytesBefore = i * 2;
                            int numBytesAfter = (m_stations.Count - i - 1) * 2;

                            // The cache grows only after a full record is processed, so this
                            // offset stays on the same record for every station.
                            reader.BaseStream.Position = m_dataOffset + (m_qualityValues.Count * m_logLength);

                            // If the record is not yet complete in the file, no candidates are
                            // collected. The record is retried on a later call.
                            if (reader.BaseStream.Position + m_logLength <= reader.BaseStream.Length)
                            {
                                QualityLoggerValue qualLogValue = new QualityLoggerValue();
                                // read the datasets

                                // unsigned 32 bit timestamp seconds
                                // unsigned 32 bit timestamp nano seconds
                                qualLogValue.TimeStampSeconds = reader.ReadUInt32();
                                qualLogValue.TimeStampNanoSeconds = reader.ReadUInt32();

                                reader.BaseStream.Position += numBytesBefore;
                                // unsigned 16 bit quality value
                                qualLogValue.QualityValue = reader.ReadUInt16();
                                qlvForStation.Add(qualLogValue);

                                // evaluation
                                if (qualLogValue.QualityValue == EVAL_NOT_MEASURED)
                                {
                                    // Once one station reports not-measured, the minimum is fixed
                                    // at that value and later stations only add to their own
                                    // counters. For example, [30, 0xffff, 10] picks 0xffff, and
                                    // only the second station's count rises.
                                    minQualityValue = qualLogValue.QualityValue;
                                    m_evalNotMeasuredMax[m_stations[i]]++;
                                }
                                else if (minQualityValue != EVAL_NOT_MEASURED)
                                {
                                    // Index 0 always starts the minimum, replacing the initial 0.
                                    // For example, [30, 12, 40] ends with 12.
                                    if (i == 0 || minQualityValue > qualLogValue.QualityValue)
                                    {
                                        minQualityValue = qualLogValue.QualityValue;
                                    }
                                }
                            }
                        }

                        // A value is stored only when every station's slot was read.
                        if (qlvForStation.Count == m_stations.Count)
                        {
                            // Takes the first station whose value equals the minimum, so on ties
                            // the lower station index wins.
                            QualityLoggerValue qualLogValue = qlvForStation.Find(delegate(QualityLoggerValue qualLogSearch)
                            {
                                return qualLogSearch.QualityValue == minQualityValue;
                            });
                            if (qualLogValue != null)
                            {
                                // A not-measured winner is stored but not counted in
                                // m_evalNotMeasured, because this path tracks it per station
                                // instead.
                                m_qualityValues.Add(qualLogValue);

                                // evaluation
                                if (qualLogValue.QualityValue == EVAL_TIMEOUT)
                                {
                                    m_evalTimeout++;
                                }
                                else if (m_criticalValue.HasValue
                                    && qualLogValue.QualityValue < m_criticalValue.Value)
                                {
                                    m_evalBelowSetPoint++;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same dispatch as ReadQualityValuesPBT3, using the 18-byte station blocks.
        /// </summary>
        public void ReadQualityValuesBC600()
        {
            if (!m_selectedStation.HasValue)
            {
                ReadQualityValuesBC600All();
            }
            else
            {
                ReadQualityValuesBC600(m_selectedStation.Value);
            }
        }

        /// <summary>
        /// Single-station reader for the 18-byte layout. It follows the same resume point, guard
        /// rules and evaluation counters as the PBT3 single-station reader.
        /// </summary>
        private void ReadQualityValuesBC600(UInt16 station)
        {
            try
            {
                if (m_qualityValues.Count == QualityLogsCount) return;

                Application.DoEvents();
                int stationIndex = m_stations.IndexOf(station);

                if (stationIndex < 0) // station not in test run
                {
                    return;
                }

                // For three stations and index 2 the skips are 36 and 0; 8 + 36 + 18 + 0 = 62,
                // which is the record size.
                int numBytesBefore = stationIndex * 18;
                int numBytesAfter = (m_stations.Count - stationIndex - 1) * 18;

                using (BinaryReader reader = new BinaryReader(new FileStream(m_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.GetEncoding(1252)))
                {
                    reader.BaseStream.Position = m_dataOffset + (m_qualityValues.Count * m_logLength);

                    // loops through file
                    while (reader.BaseStream.Position + m_logLength <= reader.BaseStream.Length)
                    {
                        QualityLoggerValue qualLogValue = new QualityLoggerValue();
                        // read the datasets

                        // unsigned 32 bit timestamp seconds
                        // unsigned 32 bit timestamp nano seconds
                        qualLogValue.TimeStampSeconds = reader.ReadUInt32();
                        qualLogValue.TimeStampNanoSeconds = reader.ReadUInt32();

                        reader.BaseStream.Position += numBytesBefore;
                        // unsigned 16 bit quality value
                        // unsigned 32 bit retries
                        // unsigned 32 bit diagnosis
                        // unsigned 32 bit restarts
                        // unsigned 32 bit error_summery
                        qualLogValue.QualityValue = reader.ReadUInt16();
                        // These reads depend on the field order quality value, retries, diagnosis,
                        // restarts, error summary, which fills the station's 18 bytes exactly.
                        qualLogValue.Retries = reader.ReadUInt32();
                        qualLogValue.Diagnosis = reader.ReadUInt32();
                        qualLogValue.Restarts = reader.ReadUInt32();
                        qualLogValue.ErrorSummery = reader.ReadUInt32();
                        // Added before the evaluation, so a value is cached even if it falls in no
                        // counter.
                        m_qualityValues.Add(qualLogValue);
                        reader.BaseStream.Position += numBytesAfter;

                        // evaluation
                        if (qualLogValue.QualityValue == EVAL_NOT_MEASURED)
                        {
                            m_evalNotMeasured++;
                        }
                        else if (qualLogValue.QualityValue == EVAL_TIMEOUT)
                        {
                            m_evalTimeout++;
                        }
                        else if (m_criticalValue.HasValue 
                            && qualLogValue.QualityValue < m_criticalValue.Value)
                        {
                            m_evalBelowSetPoint++;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// All-stations reader for the 18-byte layout. It reduces each record to one value, and
        /// when several stations share the lowest quality value it uses their counters to choose.
        /// </summary>
        private void ReadQualityValuesBC600All()
        {
            try
            {
                if (m_qualityValues.Count == QualityLogsCount) return;

                Application.DoEvents();

                List<QualityLoggerValue> qlvForStation = new List<QualityLoggerValue>();
                using (BinaryReader reader = new BinaryReader(new FileStream(m_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.GetEncoding(1252)))
                {
                    // initialize not measured cumulated values
                    if (m_qualityValues.Count == 0)
                    {
                        ushort[] stations = new ushort[m_evalNotMeasuredMax.Keys.Count];
                        m_evalNotMeasuredMax.Keys.CopyTo(stations, 0);
                        foreach (ushort station in stations)
                        {
                            m_evalNotMeasuredMax[station] = 0;
                        }
                    }

                    // loop through the file
                    while (reader.BaseStream.Position + m_logLength <= reader.BaseStream.Length)
                    {
                        qlvForStation.Clear();

                        // Get the lowest QV from each used 
                        // and set to the beginning time of the lowest dataset
                        int minQualityValue = 0;
                        // Per-station loop with the same rewind-to-record-start reading and
                        // not-measured priority as the PBT3 version; here the continue skips
                        // stations once the minimum is fixed at not-measured.
                        for (int i = 0; i < m_stations.Count; i++)
                        {
                            int numBytesBefore = i * 18;
                            int numBytesAfter = (m_stations.Count - i - 1) * 18;

                            reader.BaseStream.Position = m_dataOffset + (m_qualityValues.Count * m_logLength);

                            if (reader.BaseStream.Position + m_logLength <= reader.BaseStream.Length)
                            {
                                QualityLoggerValue qualLogValue = new QualityLoggerValue();
                                // read the datasets
                                // unsigned 32 bit timestamp seconds
                                // unsigned 32 bit timestamp nano seconds
                                qualLogValue.TimeStampSeconds = reader.ReadUInt32();
                                qualLogValue.TimeStampNanoSeconds = reader.ReadUInt32();

                                reader.BaseStream.Position += numBytesBefore;
                                // unsigned 16 bit quality value
                                // unsigned 32 bit retries
                                // unsigned 32 bit diagnosis
                                // unsigned 32 bit restarts
                                // unsigned 32 bit error_summery
                                qualLogValue.QualityValue = reader.ReadUInt16();
                                qualLogValue.Retries = reader.ReadUInt32();
                                qualLogValue.Diagnosis = reader.ReadUInt32();
                                qualLogValue.Restarts = reader.ReadUInt32();
                                qualLogValue.ErrorSummery = reader.ReadUInt32();
                                qlvForStation.Add(qualLogValue);

                                // evaluation
                                if (qualLogValue.QualityValue == EVAL_NOT_MEASURED)
                                {
                                    // Later stations reporting not-measured still increment their
                                    // own entry in the per-station map.
                                    minQualityValue = qualLogValue.QualityValue;
                                    m_evalNotMeasuredMax[m_stations[i]]++;
                                }
                                else if (minQualityValue == EVAL_NOT_MEASURED)
                                    continue;
                                else if (i == 0 || minQualityValue > qualLogValue.QualityValue)
                                {
                                    minQualityValue = qualLogValue.QualityValue;
                                }
                            }
                        }

                        // Only a fully read record produces a value. Otherwise the cache length,
                        // and with it the resume point, stays the same.
                        if (qlvForStation.Count == m_stations.Count)
                        {
                            // adopted value see bug 1073 comment # 26
                            List<QualityLoggerValue> logList = qlvForStation.FindAll(delegate(QualityLoggerValue qualLogSearch)
                                {
                                    return qualLogSearch.QualityValue == minQualityValue;
                                });
                            if (logList != null && logList.Count > 0)
                            {
                                // The first dataset with the minimum is the starting pick; a
                                // single match is stored as it is.
                                QualityLoggerValue minValQualLog = logList[0];
                                if (logList.Count == 1)
                                {
                                    m_qualityValues.Add(minValQualLog);
                                }
                                else
                                {
                                    // Among tied datasets, a later one replaces the current pick
                                    // when any one of its four counters is higher, not by a strict
                                    // ordering. For example, A(retries 5, diagnosis 0) is replaced
                                    // by B(retries 1, diagnosis 3), because 3 > 0.
                                    foreach (QualityLoggerValue qualLogValue in logList)
                                    {
                                        QualityLoggerValue qualLog = qualLogValue;

                                        if (qualLog.Retries > minValQualLog.Retries
                                            || qualLog.Diagnosis > minValQualLog.Diagnosis
                                            || qualLog.Restarts > minValQualLog.Restarts
                                            || qualLog.ErrorSummery > minValQualLog.ErrorSummery)
                                        {
                                            minValQualLog = qualLog;
                                        }
                                    }
                                    m_qualityValues.Add(minValQualLog);
                                }

                                // evaluation
                                if (minValQualLog.QualityValue == EVAL_TIMEOUT)
                                {
                                    // Evaluates the chosen dataset. A tie break cannot change the
                                    // quality value, because all tied datasets share it.
                                    m_evalTimeout++;
                                }
                                else if (m_criticalValue.HasValue
                                    && minValQualLog.QualityValue < m_criticalValue.Value)
                                {
                                    m_evalBelowSetPoint++;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same dispatch as the other tool types, using the 16-byte station blocks.
        /// </summary>
        private void ReadQualityValuesBC4x0()
        {
            if (!m_selectedStation.HasValue)
            {
                ReadQualityValuesBC4x0All();
            }
            else
            {
                ReadQualityValuesBC4x0(m_selectedStation.Value);
            }
        }

        /// <summary>
        /// Single-station reader for the 16-byte layout. It caches the timestamp and four counters
        /// per record and updates none of the evaluation counters.
        /// </summary>
        private void ReadQualityValuesBC4x0(UInt16 station)
        {
            try
            {
                // Returns without reading when no station is selected, whatever station is passed
                // in.
                if (!m_selectedStation.HasValue)
                    return;
                if (m_qualityValues.Count == QualityLogsCount) return;

                Application.DoEvents();
                int stationIndex = m_stations.IndexOf(station);

                if (stationIndex < 0) // station not in test run
                {
                    return;
                }

                // For four stations and index 1 the skips are 16 and 32; 8 + 16 + 16 + 32 = 72,
                // which is the record size.
                int numBytesBefore = stationIndex * 16;
                int numBytesAfter = (m_stations.Count - stationIndex - 1) * 16;

                using (BinaryReader reader = new BinaryReader(new FileStream(m_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.GetEncoding(1252)))
                {
                    reader.BaseStream.Position = m_dataOffset + (m_qualityValues.Count * m_logLength);

                    // loops through file
                    while (reader.BaseStream.Position + m_logLength <= reader.BaseStream.Length)
                    {
                        QualityLoggerValue qualLogValue = new QualityLoggerValue();
                        // read the datasets

                        // unsigned 32 bit timestamp seconds
                        // unsigned 32 bit timestamp nano seconds
                        qualLogValue.TimeStampSeconds = reader.ReadUInt32();
                        qualLogValue.TimeStampNanoSeconds = reader.ReadUInt32();

                        // This layout has no quality-value field, so reading goes straight from
                        // the timestamp to the counters.
                        reader.BaseStream.Position += numBytesBefore;
                        // unsigned 32 bit retries
                        // unsigned 32 bit diagnosis
                        // unsigned 32 bit restarts
                        // unsigned 32 bit error_summery
                        qualLogValue.Retries = reader.ReadUInt32();
                        qualLogValue.Diagnosis = reader.ReadUInt32();
                        qualLogValue.Restarts = reader.ReadUInt32();
                        qualLogValue.ErrorSummery = reader.ReadUInt32();
                        // Cached in file order; the skip after the slot leaves the stream at the
                        // next record start.
                        m_qualityValues.Add(qualLogValue);
                        reader.BaseStream.Position += numBytesAfter;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// All-stations reader for the 16-byte layout. It collects one dataset per station for each
        /// record and stores a single dataset per record, picked with the same counter-based tie
        /// break as the BC600 reader.
        /// </summary>
        private void ReadQualityValuesBC4x0All()
        {
            try
            {
                // Unlike the other all-stations readers, this one never resets the per-station
                // not-measured map.
                if (m_qualityValues.Count == QualityLogsCount) return;

                Application.DoEvents();

                List<QualityLoggerValue> qlvForStation = new List<QualityLoggerValue>();
                using (BinaryReader reader = new BinaryReader(new FileStream(m_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.GetEncoding(1252)))
                {
                    // loop through the file
                    while (reader.BaseStream.Position + m_logLength <= reader.BaseStream.Length)
                    {
                        qlvForStation.Clear();

                        // Get the lowest QV from each used 
                        // and set to the beginning time of the lowest dataset
                        int minQualityValue = 0;
                        // Each station's dataset is read by rewinding to the record start and
                        // skipping to that station's 16-byte slot, as in the other all-stations
                        // readers.
                        for (int i = 0; i < m_stations.Count; i++)
                        {
                            int numBytesBefore = i * 16;
                            int numBytesAfter = (m_stations.Count - i - 1) * 16;

                            reader.BaseStream.Position = m_dataOffset + (m_qualityValues.Count * m_logLength);

                            if (reader.BaseStream.Position + m_logLength <= reader.BaseStream.Length)
                            {
                                QualityLoggerValue qualLogValue = new QualityLoggerValue();
                                // read the datasets
                                // unsigned 32 bit timestamp seconds
                                // unsigned 32 bit timestamp nano seconds
                                qualLogValue.TimeStampSeconds = reader.ReadUInt32();
                                qualLogValue.TimeStampNanoSeconds = reader.ReadUInt32();

                                reader.BaseStream.Position += numBytesBefore;
                                // unsigned 32 bit retries
                                // unsigned 32 bit diagnosis
                                // unsigned 32 bit restarts
                                // unsigned 32 bit error_summery
                                qualLogValue.Retries = reader.ReadUInt32();
                                qualLogValue.Diagnosis = reader.ReadUInt32();
                                qualLogValue.Restarts = reader.ReadUInt32();
                                qualLogValue.ErrorSummery = reader.ReadUInt32();
                                qlvForStation.Add(qualLogValue);

                                // evaluation
                                if (i == 0 || minQualityValue > qualLogValue.QualityValue)
                                {
                                    // The minimum is taken over the QualityValue field of each
                                    // dataset, which this layout does not read from the file.
                                    minQualityValue = qualLogValue.QualityValue;
                                }
                            }
                        }

                        // Only a fully read record produces a value, so a partial record is
                        // retried on a later call.
                        if (qlvForStation.Count == m_stations.Count)
                        {
                            // adopted value see bug 1073 comment # 26
                            List<QualityLoggerValue> logList = qlvForStation.FindAll(delegate(QualityLoggerValue qualLogSearch)
                                {
                                    return qualLogSearch.QualityValue == minQualityValue;
                                });
                            if (logList != null && logList.Count > 0)
                            {
                                // The chosen dataset keeps the timestamp of the shared record. No
                                // evaluation counter is updated for this tool type.
                                QualityLoggerValue minValQualLog = logList[0];
                                if (logList.Count == 1)
                                {
                                    m_qualityValues.Add(minValQualLog);
                                }
                                else
                                {
                                    foreach (QualityLoggerValue qualLogValue in logList)
                                    {
                                        QualityLoggerValue qualLog = qualLogValue;

                                        // A later tied dataset replaces the pick when any one of
                                        // its counters exceeds the pick's.
                                        if (qualLog.Retries > minValQualLog.Retries
                                            || qualLog.Diagnosis > minValQualLog.Diagnosis
                                            || qualLog.Restarts > minValQualLog.Restarts
                                            || qualLog.ErrorSummery > minValQualLog.ErrorSummery)
                                        {
                                            minValQualLog = qualLog;
                                        }
                                    }
                                    m_qualityValues.Add(minValQualLog);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Returns the seconds timestamp of the last whole record as a TimeSpan. It returns zero
        /// when Initialize has not run or no record size is known.
        /// </summary>
        private TimeSpan ReadLastTimeStamp()
        {
            if (m_isInitialised && m_logLength > 0)
            {
                using (BinaryReader reader = new BinaryReader(new FileStream(m_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.GetEncoding(1252)))
                {
                    // The integer division drops a partly written trailing record, so the position
                    // lands on the start of the last complete one.
                    int logCount = (int)((reader.BaseStream.Length - m_dataOffset) / m_logLength);
                    reader.BaseStream.Position = m_dataOffset + (logCount - 1) * m_logLength;
                    if (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
                    {
                        UInt32 timeS = reader.ReadUInt32();
                        UInt32 timeNs = reader.ReadUInt32();
                        // Whole seconds only. For example, timeS = 3725 gives 01:02:05.
                        return new TimeSpan(0, 0, (int)timeS);
                    }

                }
            }
            return new TimeSpan(0);
        }

        /// <summary>
        /// Builds a new serializer on each call. Initialize and ReadTimeIntervalHeader both parse
        /// the header through it.
        /// </summary>
        internal static XmlSerializer CreateFileHeaderSerializer()
        {
            // we need to use overrides in order to avoid
            //  the output xml namespace to be serialized into the resulting stream
            // we also need the "QualityLogger" root name for backward compatibility. 
            // Providing the root element indicates that we will generate a new namespace unless the current namespace is initialized.

            XmlAttributes qualityLoggerRootAttribute = new XmlAttributes();
            // The root element name here must match the header's root element in the file, or
            // deserialisation fails.
            XmlRootAttribute rootElement = new XmlRootAttribute();
            rootElement.ElementName = FILE_HEADER_ROOT_ELEMENT_NAME;
            qualityLoggerRootAttribute.XmlRoot = rootElement;

            XmlAttributeOverrides qualityLoggerOverrides = new XmlAttributeOverrides();
            // The override is attached to the header type itself, so it replaces that type's root
            // element settings.
            qualityLoggerOverrides.Add(typeof(QualityLoggerHeaderRoot), qualityLoggerRootAttribute);

            XmlSerializer fileHeaderSerializer =
                new XmlSerializer(typeof(QualityLoggerHeaderRoot), qualityLoggerOverrides);

            return fileHeaderSerializer;
        }

        /// <summary>
        /// Treats the newest cached timestamp's seconds as the elapsed logging time and formats it
        /// as hours:minutes:seconds.
        /// </summary>
        private void CreateLoggerPeriod()
        {
            if (m_qualityValues != null && m_qualityValues.Count > 0)
            {
                m_loggingSeconds = m_qualityValues[m_qualityValues.Count -1].TimeStampSeconds;
                StringBuilder loggingPeriod = new StringBuilder();

                // 3725 seconds gives "01:02:05". Hours are not wrapped, so 360000 seconds gives
                // "100:00:00".
                loggingPeriod.AppendFormat("{0:00}:{1:00}:{2:00}",
                    m_loggingSeconds / 3600, (m_loggingSeconds % 3600) / 60, m_loggingSeconds % 60);

                m_loggingPeriod = loggingPeriod.ToString();
            }
            else
            {
                // Shown when nothing is cached, for example right after a station change clears
                // the list.
                m_loggingPeriod = "-";
            }
        }

        #endregion

        #region For Testing Purposes Only
        /// <summary>
        /// Appends PBT3-style records to the file, built from the cached quality values, until an
        /// exception ends the loop; any exception is swallowed. The cache must hold at least one
        /// value, otherwise the first index access throws and the method returns at once.
        /// </summary>
        internal void AddRandomValues()
        {
            try
            {
                // Opens the file in append mode with FileShare.Read, so readers can follow the
                // growing file while it is written.
                using (BinaryWriter writer = new BinaryWriter(new FileStream(m_fileName, FileMode.Append, FileAccess.Write, FileShare.Read)))
                {
                    int index = 0;

                    while (true)
                    {
                        // Both timestamp fields are written as the constant 1, so every appended
                        // record carries the same time.
                        writer.Write((UInt32)1);
                        writer.Write((UInt32)1);
                        // Writes the same cached quality value into every station slot, which is 2
                        // bytes per station as in the PBT3 layout.
                        foreach (ushort station in m_stations)
                        {
                            writer.Write(m_qualityValues[index].QualityValue);
                        }

                        index++;
                        // Wraps back to the first cached value, so the written pattern repeats.
                        if (index == m_qualityValues.Count)
                            index = 0;

                        writer.Flush();
                        // Flushes and pauses 10 ms per record, so the file grows by one complete
                        // record at a time.
                        Thread.Sleep(10);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the same record pattern, wrap-around and 10 ms pause as AddRandomValues, with the
        /// same need for at least one cached value.
        /// </summary>
        internal void AddRandomValues_new()
        {
            try
            {
                using (BinaryWriter writer = new BinaryWriter(new FileStream(m_fileName, FileMode.Append, FileAccess.Write, FileShare.Read)))
                {
                    int index = 0;

                    while (true)
                    {
                        writer.Write((UInt32)1);
                        writer.Write((UInt32)1);
                        foreach (ushort station in m_stations)
                        {
                            writer.Write(m_qualityValues[index].QualityValue);
                        }

                        index++;
                        if (index == m_qualityValues.Count)
                            index = 0;

                        writer.Flush();

                        // wait till QLG processes and stores the file
                        Thread.Sleep(10);
                    }
                }
            }
            catch (Exception)
            {
            }
        }



        #endregion
    }

    /// <summary>
    /// Target type for the XML header at the start of the file. XmlSerializer fills it through its
    /// public read-write properties.
    /// </summary>
    [Serializable]
    public class QualityLoggerHeaderRoot
    {
        private Header m_header;

        /// <summary>
        /// One '0' or '1' character per station position; Initialize turns each '1' into a station
        /// number.
        /// </summary>
        private string m_stationList;
        /// <summary>
        /// Returned unchanged by Initialize and ReadTimeIntervalHeader.
        /// </summary>
        private UInt16 m_timeInterval;
        private string m_measurementPoint;
        /// <summary>
        /// Selects the tool type and record size in Initialize.
        /// </summary>
        private RecorderToolType m_measuredData;

        /// <summary>
        /// XmlSerializer keeps constructor values for elements missing from the XML, so
        /// MeasurementPoint is empty rather than null when the header omits it.
        /// </summary>
        public QualityLoggerHeaderRoot()
        {
            m_measurementPoint = "";
        }

        #region Properties

        public Header Header
        {
            get
            {
                return m_header;
            } 
            set
            {
                m_header = value;
            }
        }
        
        public String StationList
        {
            get
            {
                return m_stationList;
            }
            set
            {
                m_stationList = value;
            }
        }

        public UInt16 TimeInterval
        {
            get
            {
                return m_timeInterval;
            }
            set
            {
                m_timeInterval = value;
            }
        }

        public String MeasurementPoint
        {
            get
            {
                return m_measurementPoint;
            }
            set
            {
                m_measurementPoint = value;
            }
        }

        public RecorderToolType MeasuredData
        {
            get
            {
                return m_measuredData;
            }
            set
            {
                m_measuredData = value;
            }
        }
        #endregion 

    }
}
