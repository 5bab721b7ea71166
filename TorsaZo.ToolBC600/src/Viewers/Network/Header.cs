using System;
using System.Globalization;

using TorsaZo.Wrappers.DateTimeFormatters;
using TorsaZo.Core;

namespace TorsaZo.ToolBC600.Viewers.Network
{
        [Serializable]
        public class Header
        {
                /// <summary>
                /// The constructor passes this through SecurityElement.Escape, which replaces XML
                /// special characters; "2.10" has none, so it is stored unchanged.
                /// </summary>
                private const string VERSION = "2.10";

                private string m_copyright;
                private string m_version;
                private string m_startTime;
                private string m_author;
                private string m_projectName;
                private string m_networkName;
                /// <summary>
                /// Stays at default(DateTime) until a constructor or the StartTime setter fills it.
                /// </summary>
                private DateTime m_startTimeDateTime;

                /// <summary>
                /// Leaves the start time, project name and network name unset, as an XML
                /// deserializer does before it calls the setters.
                /// </summary>
                public Header()
                {
                        m_copyright = CoreConstants.Copyright;
                        m_version = System.Security.SecurityElement.Escape(VERSION);
                        m_author = CoreConstants.Author;
                }
                public Header(DateTime startTimeDateTime)
                        : this()
                {
                        m_startTimeDateTime = startTimeDateTime;
                        // The text keeps date and time in the invariant form that the StartTime
                        // setter parses first, whatever the user's culture.
                        m_startTime = m_startTimeDateTime.ToString(CoreConstants.DATE_TIME_FORMAT + ".fff", CultureInfo.InvariantCulture);
                }
                public String Copyright
                {
                        get { return m_copyright; }
                        set { m_copyright = value; }
                }
                public String Version
                {
                        get { return m_version; }
                        set { m_version = value; }
                }
                public String StartTime
                {
                        get { return m_startTime; }
                        set
                        {
                                // Setting the same text again skips reparsing, so a DateTime given
                                // to the constructor keeps its milliseconds.
                                if (value != m_startTime)
                                {
                                        m_startTime = value;
                                        // A new DateTimeFormatInfo starts with invariant patterns,
                                        // so this first attempt does not depend on the user's
                                        // culture.
                                        DateTimeFormatInfo dateTimeFormatInfo = new DateTimeFormatInfo();
                                        dateTimeFormatInfo.LongDatePattern = CoreConstants.DATE_TIME_FORMAT;
                                        // Convert the string to a datetime; note that this may fail if not in the same language etc.
                                        if (!DateTime.TryParse(value, dateTimeFormatInfo, DateTimeStyles.None, out m_startTimeDateTime))
                                        {
                                                // The second attempt uses the current culture's
                                                // rules.
                                                if (!DateTime.TryParse(value, out m_startTimeDateTime))
                                                {
                                                        // If both attempts fail, the text keeps the unparsed
                                                        // value while the DateTime becomes the current local
                                                        // time.
                                                        m_startTimeDateTime = DateTime.Now;
                                                }
                                        }
                                }
                        }
                }
                public String Author
                {
                        get { return m_author; }
                        set { m_author = value; }
                }
                public String ProjectName
                {
                        get { return m_projectName; }
                        set { m_projectName = value; }
                }
                public String NetworkName
                {
                        get { return m_networkName; }
                        set { m_networkName = value; }
                }
                /// <summary>
                /// Read-only: it can be set only through the constructor or the StartTime setter.
                /// </summary>
                [System.Xml.Serialization.XmlIgnore]
                public DateTime StartTimeDateTime
                {
                        get { return m_startTimeDateTime; }
                } // property StartTimeDateTime
        }; // class Header
} // namespace TorsaZo.ToolBC600.Viewers.Network
