using System;
using System.Collections.Generic;

namespace TorsaZo.Core.Recorder
{
    /// <summary>
    /// Class containing all parameters for logging with PBT3 Fieldbus Tester
    /// </summary>
    public class PBT3LoggerParameters
    {
        #region Fileds

        private string m_copyright;
        private string m_version;
        private string m_startTime;
        private string m_author;
        private string m_projectFileName;
        private string m_networkName;
        private string m_filePath;
        /// <summary>
        /// Null when built by the parameterless constructor; only the three-argument constructor
        /// creates the empty list.
        /// </summary>
        private List<byte> m_stations;
        private ushort m_timeInterval;

        #endregion


        #region Ctor

        public PBT3LoggerParameters()
        {
            m_author = CoreConstants.Author;
            m_copyright = CoreConstants.Copyright;
            m_version = "1.1";
        }

        /// <summary>
        /// Called with a null tool, the constructor still works and leaves the network and project
        /// names as "".
        /// </summary>
        public PBT3LoggerParameters(DateTime startTime, Tool tool, string fileName)
            :
            this()
        {
            // Stored as a string in CoreConstants.DATE_TIME_FORMAT, so StartTime gives back the
            // formatted text, not a DateTime.
            m_startTime = startTime.ToString(CoreConstants.DATE_TIME_FORMAT);
            m_timeInterval = 10;
            m_networkName = "";
            m_projectFileName = "";
            m_stations = new List<byte>();
            m_filePath = fileName;
            // ToolDefinition must be non-null as well, though only AssignedNetwork is read inside
            // the block.
            if ( (tool != null) && (tool.ToolDefinition != null) && (tool.AssignedNetwork != null))
            {
                m_networkName = tool.AssignedNetwork.Name;
                // The project file name stays "" when the network has no parent project.
                if (tool.AssignedNetwork.ParentProject != null)
                {
                    m_projectFileName = tool.AssignedNetwork.ParentProject.ProjectSettingsFileName;
                }
            }
        }
        #endregion


        #region Properties

        public ushort TimeInterval
        {
            get { return m_timeInterval; }
            set { m_timeInterval = value; }
        }

        /// <summary>
        /// Returns the live list, so callers can add station addresses to it directly.
        /// </summary>
        public List<Byte> Stations
        {
            get { return m_stations; }
            set { m_stations = value; }
        }

        public String FilePath
        {
            get { return m_filePath; }
            set { m_filePath = value; }
        }

        public String NetworkName
        {
            get { return m_networkName; }
            set { m_networkName = value; }
        }

        public String ProjectFileName
        {
            get { return m_projectFileName; }
            set { m_projectFileName = value; }
        }

        public String Author
        {
            get { return m_author; }
            set { m_author = value; }
        }

        public String StartTime
        {
            get { return m_startTime; }
            set { m_startTime = value; }
        }
        public String Version
        {
            get { return m_version; }
            set { m_version = value; }
        }
        public String Copyright
        {
            get { return m_copyright; }
            set { m_copyright = value; }
        }
        #endregion
    }
}
