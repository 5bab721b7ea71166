using System;
using System.Globalization;

namespace TorsaZo.ToolBC600.Reports
{
    /// <summary>
    /// Helper class <see cref="FlagsState"/>
    /// </summary>
    public class FlagsState
    {
        private bool m_bIsOneTrue;
        private bool m_bIsAllPartial;
        private bool m_bIsAllData;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bIsOneTrue"></param>
        /// <param name="bIsAllPartial"></param>
        /// <param name="bIsAllData"></param>
        public FlagsState(bool bIsOneTrue, bool bIsAllPartial, bool bIsAllData)
        {
            // The three flags are fixed at construction; the class has no setters.
            m_bIsOneTrue = bIsOneTrue;
            m_bIsAllPartial = bIsAllPartial;
            m_bIsAllData = bIsAllData;
        }

        /// <summary>
        /// Returns the value of one of the flags
        /// </summary>
        public bool IsOneTrue
        {
            get { return m_bIsOneTrue; }
        }

        /// <summary>
        /// Returns the value of one of the flags
        /// </summary>
        public bool IsAllPartial
        {
            get { return m_bIsAllPartial; }
        }

        /// <summary>
        /// Returns the value of one of the flags
        /// </summary>
        public bool IsAllData
        {
            get { return m_bIsAllData; }
        }

    }//FlagsState

    /// <summary>
    /// The Oscilloscope Report Data 
    /// </summary>
    public class OscilloscopeReportData
    {
        /// <summary>
        /// The oscillogram image
        /// </summary>
        private byte[] m_oscilloscopeImg;
        /// <summary>
        /// The trigger position string
        /// </summary>
        private string m_triggerPosition;
        /// <summary>
        /// The refrence oscillogram cursor1 position string
        /// </summary>
        private string m_cursor1Position;
        /// <summary>
        /// The refrence oscillogram cursor2 position string
        /// </summary>
        private string m_cursor2Position;

        /// <summary>
        /// The description of the used settings
        /// </summary>
        private string m_usedSettings;

        /// <summary>
        /// Gets or sets the cursor2 position
        /// </summary>
        /// <value>The cursor2 position.</value>
        public string Cursor2Position
        {
            get { return m_cursor2Position; }
            set { m_cursor2Position = value; }
        }

        /// <summary>
        /// Gets or sets the cursor1 position
        /// </summary>
        /// <value>The cursor1 position.</value>
        public string Cursor1Position
        {
            get { return m_cursor1Position; }
            set { m_cursor1Position = value; }
        }

        /// <summary>
        /// Gets or sets the trigger position.
        /// </summary>
        /// <value>The trigger position.</value>
        public string TriggerPosition
        {
            get { return m_triggerPosition; }
            set { m_triggerPosition = value; }
        }

        /// <summary>
        /// Gets or sets the time stamp.
        /// </summary>
        /// <value>The time stamp.</value>
        public string TimeStamp
        {
            get { return m_timeStamp; }
            set { m_timeStamp = value; }
        }

        /// <summary>
        /// Gets or sets the name of the station.
        /// </summary>
        /// <value>The name of the station.</value>
        public string StationName
        {
            get { return m_stationName; }
            set { m_stationName = value; }
        }

        /// <summary>
        /// Gets or sets the measurement point designation.
        /// </summary>
        /// <value>The measurement point designation.</value>
        public string MeasurementPointDesignation
        {
            get { return m_measurementPointDesignation; }
            set { m_measurementPointDesignation = value; }
        }

        /// <summary>
        /// Gets or sets the oscilloscope img.
        /// </summary>
        /// <value>The oscilloscope img.</value>
        public byte[] OscilloscopeImg
        {
            get { return m_oscilloscopeImg; }
            set { m_oscilloscopeImg = value; }
        }

        /// <summary>
        /// Gets or sets the used settings.
        /// </summary>
        /// <value>The used settings.</value>
        public string UsedSettings
        {
            get { return m_usedSettings; }
            set { m_usedSettings = value; }
        }

        // string containing the measurement point designation
        private string m_measurementPointDesignation = " - ";
        // string containing the station's name
        private string m_stationName = " - ";
        //string containing the timestamp
        private string m_timeStamp = " - ";
    }

    /// <summary>
    /// The Oscilloscope Attachments Report Data 
    /// </summary>
    public class OscilloscopesAttachReportData
    {
        /// <summary>
        /// Getter of attachment <see cref="Position"/>
        /// </summary>
        public int Position
        {
            get { return m_position; }
        }

        /// <summary>
        /// Returns the name of the attachment
        /// </summary>
        public string Name
        {
            get 
            {
                // Without attachment info the report shows "-" rather than a blank or an
                // exception. Note this placeholder has no spaces, unlike the " - " defaults in
                // OscilloscopeReportData.
                if (m_attachmentInfo != null)
                    return m_attachmentInfo.Name;
                else
                    return "-";
            }
        }


        /// <summary>
        /// Returns the cursor 1 position as measured for the oscillogram
        /// </summary>
        public string Cursor1Position
        {
            get
            {
                // Every oscillogram getter falls back to "-" when no oscilloscope data was
                // attached, so the report always gets a printable value.
                if (m_osciReportData != null)
                    return m_osciReportData.Cursor1Position;
                else
                    return "-";
            }
        }

         /// <summary>
        /// Returns the cursor 2 position as measured for the oscillogram
        /// </summary>
        public string Cursor2Position
        {
            get
            {
                if (m_osciReportData != null)
                    return m_osciReportData.Cursor2Position;
                else
                    return "-";
            }
        }

         /// <summary>
        /// Returns the trigger position as measured for the oscillogram
        /// </summary>
        public string TriggerPosition
        {
            get
            {
                if (m_osciReportData != null)
                    return m_osciReportData.TriggerPosition;
                else
                    return "-";
            }
        }

        /// <summary>
        /// Returns the timestamp 
        /// </summary>
        public string TimeStamp
        {
            get
            {
                // With oscilloscope data present this returns its TimeStamp, which is " - " (with
                // spaces) unless it was set.
                if (m_osciReportData != null)
                    return m_osciReportData.TimeStamp;
                else
                    return "-";
            }
        }

        /// <summary>
        /// Returns the station name 
        /// </summary>
        public string StationName
        {
            get
            {
                if (m_osciReportData != null)
                    return m_osciReportData.StationName;
                else
                    return "-";
            }
        }

        /// <summary>
        /// Returns the measurement as measured for the oscillogram
        /// </summary>
        public string MeasurementPointDesignation
        {
            get
            {
                if (m_osciReportData != null)
                    return m_osciReportData.MeasurementPointDesignation;
                else
                    return "-";
            }
        }

         /// <summary>
        /// Returns the oscillogram img
        /// </summary>
        public byte[] OscilloscopeImg
        {
            get
            {
                // Without oscilloscope data an empty array is returned instead of null, so the
                // report image field gets a value with no content.
                if (m_osciReportData != null)
                    return m_osciReportData.OscilloscopeImg;
                else
                    return new byte[0];
            }
        }

        /// <summary>
        /// Returns the description of the used settings.
        /// </summary>
        public string UsedSettings
        {
            get
            {
                if (m_osciReportData != null)
                    return m_osciReportData.UsedSettings;
                else
                    return "-";
            }
        }

        /// <summary>
        /// The attachment info
        /// </summary>
        private TorsaZo.Core.Reports.AttachmentInfo m_attachmentInfo;
        /// <summary>
        /// The report data
        /// </summary>
        private OscilloscopeReportData m_osciReportData;
        /// <summary>
        /// The attachment position
        /// </summary>
        private int m_position;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="position"></param>
        /// <param name="attachmentInfo"></param>
        /// <param name="osciReportData"></param>
        public OscilloscopesAttachReportData(int position,
                                             TorsaZo.Core.Reports.AttachmentInfo attachmentInfo, 
                                             OscilloscopeReportData osciReportData)
        {
            // Stores the references as given; no null check is made here, the getters handle null
            // attachment info and null oscilloscope data.
            m_position = position;
            m_attachmentInfo = attachmentInfo;
            m_osciReportData = osciReportData;
        }
    }

    /// <summary>
    /// The Data Quality Level for PBT3 Measuring Points
    /// </summary>
    public class PBT3DataQualityLevelMesPoints
    {
        /// <summary>
        /// Private Default Constructor
        /// </summary>
        private PBT3DataQualityLevelMesPoints()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="page"></param>
        /// <param name="totalPages"></param>
        /// <param name="mesPointInfo"></param>
        /// <param name="selectedID"></param>
        /// <param name="qualityLevelImg"></param>
        public PBT3DataQualityLevelMesPoints(int page, int totalPages, TorsaZo.Core.Recorder.MeasuringPointInformation mesPointInfo, ushort selectedID, byte[] qualityLevelImg)
        {
            // Page and total pages are stored as given; no range check ties page to totalPages.
            m_page = page;
            m_totalPages = totalPages;

            m_mesPointInfo = mesPointInfo;
            m_selectedID = selectedID;
            // The image array is stored as given and returned by QualityLevelImg, so the report
            // and the caller share the same array.
            m_qualityLevelImg = qualityLevelImg;
        }

        /// <summary>
        /// If true, measuring point has quality measured
        /// </summary>
        public bool IsQualityMeasured
        {
            get
            {
                // loop flag array
                foreach (TorsaZo.Core.Recorder.PBT3MeasurementFlags flag in m_mesPointInfo.TakenMeasurements.FlagsArray)
                {
                    if (flag.IsQuality)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets the current page of the report
        /// </summary>
        public int Page
        {
            get
            {
                return m_page;
            }
        }

        /// <summary>
        /// Gets the total number of pages of the report
        /// </summary>
        public int TotalPages
        {
            get
            {
                return m_totalPages;
            }
        }

        /// <summary>
        /// The measuring point's ID
        /// </summary>
        public ushort ID
        {
            get
            {
                return m_mesPointInfo.Id;
            }
        }

        /// <summary>
        /// the selected ID in the reports
        /// </summary>
        public ushort SelectedID
        {
             get
            {
                return m_selectedID;
            }
        }

        /// <summary>
        /// The measuring point's designation, short name or user name
        /// </summary>
        public string Designation
        {
            get
            {
                return m_mesPointInfo.Designation;
            }
        }

        /// <summary>
        /// Location of the module in cm is translation independent.
        /// </summary>
        public string Location
        {
            get
            {
                // If the location of the module is not measured,
                // the "not measured" text will appear in the report.
                if (m_mesPointInfo.Location.HasValue)
                {
                    // 65535 is the largest ushort value and is treated here the same as a missing
                    // location: both print the translated "not measured" text. Any other value,
                    // including 0, prints as the plain number in cm with no unit or translation.
                    if (m_mesPointInfo.Location.Value == 65535)
                        return TorsaZo.Common.Resources.Translation.RepParamNotMeasured;
                    else
                        return m_mesPointInfo.Location.Value.ToString();
                }
                else
                    return TorsaZo.Common.Resources.Translation.RepParamNotMeasured;
            }
        }

        /// <summary>
        /// The Quality Level image.
        /// </summary>
        public byte[] QualityLevelImg
        {
            get
            {
                return m_qualityLevelImg;
            }
        }

        /// <summary>
        /// Stores the page currently printed in the report
        /// </summary>
        private int m_page;
        /// <summary>
        /// Stores the total number of pages in this report
        /// </summary>
        private int m_totalPages;

        /// <summary>
        /// Contains all information about taken measurements.
        /// </summary>
        private TorsaZo.Core.Recorder.MeasuringPointInformation m_mesPointInfo;

        /// <summary>
        /// The selected measuring point
        /// </summary>
        private ushort m_selectedID;

        /// <summary>
        /// The quality level
        /// </summary>
        private byte[] m_qualityLevelImg;

    }//class PBT3DataQualityLevelMesPoints

    /// <summary>
    /// The Data for PBT3 Measuring Points
    /// </summary>
    public class PBT3DataMesPoints
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mesPointInfo"></param>
        /// <param name="selectedID"></param>
        public PBT3DataMesPoints(TorsaZo.Core.Recorder.MeasuringPointInformation mesPointInfo, ushort selectedID)
        {
            m_mesPointInfo = mesPointInfo;
            m_selectedID = selectedID;
        }

        /// <summary>
        /// If true, measuring point has quality measured
        /// </summary>
        public bool IsQualityMeasured
        {
            get
            {
                // loop flag array
                foreach (TorsaZo.Core.Recorder.PBT3MeasurementFlags flag in m_mesPointInfo.TakenMeasurements.FlagsArray)
                {
                    if (flag.IsQuality)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// The measuring point's ID
        /// </summary>
        public ushort ID
        {
            get
            {
                return m_mesPointInfo.Id;
            }
        }

        /// <summary>
        /// the selected ID in the reports
        /// </summary>
        public ushort SelectedID
        {
            get
            {
                return m_selectedID;
            }
        }

        /// <summary>
        /// The measuring point's number is translation independent.
        /// </summary>
        public uint Number
        {
            get
            {
                return m_mesPointInfo.Number;
            }
        }

        /// <summary>
        /// The measuring point's designation, short name or user name
        /// </summary>
        public string Designation
        {
            get
            {
                return m_mesPointInfo.Designation;
            }
        }

        /// <summary>
        /// Location of the module in cm is translation independent.
        /// </summary>
        public string Location
        {
            get
            {
                 // If the location of the module is not measured,
                // the "not measured" text will appear in the report.
                if (m_mesPointInfo.Location.HasValue)
                {
                     // Same rule as the quality level page: 65535 and a null location both print
                     // "not measured", every other value prints as a bare number. Keep the two
                     // Location getters in step so both report pages agree.
                     if (m_mesPointInfo.Location.Value == 65535)
                        return TorsaZo.Common.Resources.Translation.RepParamNotMeasured;
                     else
                        return m_mesPointInfo.Location.Value.ToString();
                }
                else
                    return TorsaZo.Common.Resources.Translation.RepParamNotMeasured;
            }
        }

        /// <summary>
        /// True, if a quality measurement was taken for the measuring point.
        /// </summary>
        public bool QL
        {
            get
            {
                // Wraps the flag search so that QL, DVandED and LOG each test one flag across the
                // whole flags array.
                return GetMeasurementFlags(MeasFlagsType.IsQuality);
            }
        }

        /// <summary>
        /// True, if a voltage dip and error detector measurement was taken for the measuring point.
        /// </summary>
        public bool DVandED
        {
            get
            {
                return GetMeasurementFlags(MeasFlagsType.IsDisturb);
            }
        }

        /// <summary>
        /// True, if a datalogger measurement was taken for the measuring point.
        /// </summary>
        public bool LOG
        {
            get
            {
                return GetMeasurementFlags(MeasFlagsType.IsLogger);
            }
        }

        /// <summary>
        /// Gets the measurement flags in the measuring points information structure
        /// </summary>
        /// <param name="measFlagsType"> The measurement flag to search for in the measuring point. </param>
        /// <returns>true, if the measurement flag was taken</returns>
        private bool GetMeasurementFlags(MeasFlagsType measFlagsType)
        {
            // True as soon as any entry of the flags array has the requested flag set; an empty
            // array gives false. The switch has no default, so a new MeasFlagsType value added to
            // the enum without a case here always yields false.
            return Array.Exists(m_mesPointInfo.TakenMeasurements.FlagsArray, (mesFlags =>
                                                                               {
                                                                                    bool bRetVal = false;

                                                                                    // The switch runs once per array element inside the
                                                                                    // predicate; Array.Exists stops at the first element
                                                                                    // that returns true.
                                                                                    switch (measFlagsType)
                                                                                    {
                                                                                            case MeasFlagsType.IsQuality:
                                                                                                    bRetVal = mesFlags.IsQuality;
                                                                                                    break;
                                                                                            case MeasFlagsType.IsDisturb:
                                                                                                    bRetVal = mesFlags.IsDisturb;
                                                                                                    break;
                                                                                            case MeasFlagsType.IsLogger:
                                                                                                    bRetVal = mesFlags.IsLogger;
                                                                                                    break;
                                                                                    }
                                                                                    return bRetVal;
                                                                               }
                                      ));
        }

        /// <summary>
        /// Flags used to search for certain type of meashere in the measurement points array.
        /// </summary>
        private enum MeasFlagsType
        {
            IsQuality,
            IsDisturb,
            IsLogger
        }

        /// <summary>
        /// Contains all information about taken measurements.
        /// </summary>
        private TorsaZo.Core.Recorder.MeasuringPointInformation m_mesPointInfo;

        /// <summary>
        /// The selected measuring point
        /// </summary>
        private ushort m_selectedID;
    }//class PBT3DataMesPoints

    /// <summary>
    /// The segment information class for the data page of PBT3 Reports
    /// </summary>
    /// <remarks>Creation date: 22.03.2006</remarks>
    public class PBT3DataSegmentInfo
    {
        /// <summary>
        /// Topology start time format
        /// </summary>
        private const string TOPO_TIME_FORMAT = "HH:mm:ss";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="designation"></param>
        /// <param name="baudrate"></param>
        /// <param name="busCycleMinAvgMax"></param>
        /// <param name="illegalFrames"></param>
        /// <param name="topologyStartTime"></param>
        /// <param name="topologyImg"></param>
        public PBT3DataSegmentInfo(string designation, string baudrate, string busCycleMinAvgMax, string illegalFrames, DateTime topologyStartTime, Byte[] topologyImg)
        {
            // The values are stored as given. Baud rate, cycle time and illegal frames arrive
            // already formatted as strings; only the topology start time is formatted here, in its
            // getter.
            m_designation = designation;
            m_baudrate = baudrate;
            m_busCycleTime = busCycleMinAvgMax;
            m_illegalFrames = illegalFrames;
            m_topologyStartTime = topologyStartTime;
            m_topologyImg = topologyImg;
        }

        /// <summary>
        /// Variable for the segment's designation
        /// </summary>
        private string m_designation = string.Empty;
        /// <summary>
        /// The dedignation of the segment.
        /// </summary>
        public string Designation
        {
            get { return m_designation; }
        }

        /// <summary>
        /// Variable for the baudrate
        /// </summary>
        private string m_baudrate;
        /// <summary>
        /// Baudrate of the segment
        /// </summary>
        public string Baudrate
        {
            get { return m_baudrate; }
        }

        /// <summary>
        /// Variable for the bus cycle time
        /// </summary>
        private string m_busCycleTime;
        /// <summary>
        /// Gets the bus cycle time
        /// </summary>
        public string BusCycleTime
        {
            get { return m_busCycleTime; }
        }

        /// <summary>
        /// Variable for le illegal frames
        /// </summary>
        private string m_illegalFrames;
        /// <summary>
        /// Returns the illegal frames of the segment
        /// </summary>
        public string IllegalFrames
        {
            get { return m_illegalFrames; }
        }

        /// <summary>
        /// Retriens the start time of the topology
        /// </summary>
        private DateTime m_topologyStartTime;
        /// <summary>
        /// Gets the topology start time
        /// </summary>
        public string TopologyStartTime
        {
            get 
            {
                // Runs before the culture is read on the next line, so the date pattern matches
                // the language chosen for the report rather than whatever culture the rendering
                // thread had. Moving this call below the ToString would format with the previous
                // culture.
                TorsaZo.Core.MultiLanguage.MultiLanguageManager.SetCurrentLanguage();

                // DateTime.MinValue marks a segment whose topology was never started, so the
                // report prints "-" instead of 01.01.0001. The date part follows the current
                // culture's short date pattern and the time part is always fixed to 24-hour
                // HH:mm:ss, e.g. a start at 14:05:09 on 22 March prints as "22.03.2006 14:05:09"
                // under a German culture.
                if (m_topologyStartTime != DateTime.MinValue)
                    return m_topologyStartTime.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + TOPO_TIME_FORMAT);
                else
                    return "-";

            }
        }

        /// <summary>
        /// Holds the topology image
        /// </summary>
        private Byte[] m_topologyImg;
        /// <summary>
        /// Gets the topology image
        /// </summary>
        public Byte[] TopologyImg
        {
            get { return m_topologyImg; }
        }

    }//PBT3DataSegmentInfo
}
