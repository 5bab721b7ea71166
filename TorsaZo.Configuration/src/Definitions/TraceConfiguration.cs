namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using log4net.Appender;

    /// <summary>
    /// Trace configuration (CustomTraceConfig.cfg when present, else TraceConfig.cfg): the
    /// exception publisher (log4net: output type and options, trace levels and classes, files),
    /// the application status publisher (NLog file rotation), the log folders and the event log
    /// and mail attributes.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TraceConfiguration
    {
        /// <summary>
        /// Trace class combination used in place of unknown trace class names.
        /// </summary>
        public static readonly string DefaultTraceClassName = TraceClassCombinations.BCTraceAll.ToString();

        /// <summary>
        /// Exception trace level used in place of unknown trace level names.
        /// </summary>
        public static readonly ExceptionTraceLevel DefaulExcPublisherTraceLevel = ExceptionTraceLevel.Error;

        /// <remarks/>
        public static readonly string DefaultExcPublisherTraceLevelName = DefaulExcPublisherTraceLevel.ToString();

        private static TraceConfiguration m_instance;

        /// <remarks/>
        [XmlAttribute]
        public string version { get; set; }

        /// <remarks/>
        public TraceConfigurationExceptionPublisher ExceptionPublisher { get; set; }

        /// <remarks/>
        public TraceConfigurationAppStatusPublisher AppStatusPublisher { get; set; }

        /// <remarks/>
        public TraceConfigurationPaths Paths { get; set; }

        /// <remarks/>
        public TraceConfigurationOtherAttributes OtherAttributes { get; set; }

        /// <summary>
        /// The trace configuration; null when neither file can be read.
        /// </summary>
        public static TraceConfiguration Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = XmlSettingsFile.Read<TraceConfiguration>(
                        File.Exists(TorsaZoConfiguration.CustomTraceConfigFile) ? TorsaZoConfiguration.CustomTraceConfigFile : TorsaZoConfiguration.TraceConfigFile);
                }
                return m_instance;
            }
        }

        /// <summary>
        /// Saves the configuration as CustomTraceConfig.cfg.
        /// </summary>
        public static void Save()
        {
            if (m_instance != null)
            {
                XmlSettingsFile.Write(m_instance, TorsaZoConfiguration.CustomTraceConfigFile);
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool ExceptionPublisherLoggingEnabled
        {
            get { return ExceptionPublisher != null && IsTrue(ExceptionPublisher.enabled); }
        }

        /// <summary>
        /// The allowed trace levels and classes in one mask. An unknown class name sets
        /// BCSystemTraceClassParamError (0x20), an unknown level name SystemTraceLevelError (0x2000).
        /// </summary>
        [XmlIgnore]
        public ushort ExceptionPublisherGeneralMask
        {
            get
            {
                ushort mask = 0;
                foreach (string name in ExceptionPublisher.traceClass.Trim().Split('|'))
                {
                    if (TraceClassBitmasks.traceTraceClassBitmasks.ContainsKey(name))
                    {
                        mask |= TraceClassBitmasks.traceTraceClassBitmasks[name];
                    }
                    else if (TraceClassCombinationBitmasks.traceTraceClassCombinationBitmasks.ContainsKey(name))
                    {
                        mask |= TraceClassCombinationBitmasks.traceTraceClassCombinationBitmasks[name];
                    }
                    else
                    {
                        mask |= (ushort)TraceClass.BCSystemTraceClassParamError;
                    }
                }
                foreach (string name in ExceptionPublisher.traceLevel.Trim().Split('|'))
                {
                    mask |= TraceLevelBitmasks.traceTraceLevelBitmasks.ContainsKey(name)
                        ? TraceLevelBitmasks.traceTraceLevelBitmasks[name]
                        : (ushort)ExceptionTraceLevel.SystemTraceLevelError;
                }
                return mask;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public RollingFileAppender.RollingMode ExceptionPublisherRollingStyle
        {
            get
            {
                RollingFileAppender.RollingMode mode;
                return Enum.TryParse(ExceptionPublisher.rollingStyle, true, out mode) ? mode : RollingFileAppender.RollingMode.Size;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public int ExceptionPublisherMaxSizeRollBackups
        {
            get { return ExceptionPublisher.maxSizeRollBackups; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool AppStatusLoggingEnabled
        {
            get { return AppStatusPublisher != null && IsTrue(AppStatusPublisher.enabled); }
        }

        /// <summary>
        /// The priority level (Low, Medium or High) as its number; Low when unknown.
        /// </summary>
        [XmlIgnore]
        public int AppStatusTracePriorityLevel
        {
            get
            {
                PriorityLevel level;
                return (int)(Enum.TryParse(AppStatusPublisher.priorityLevel, true, out level) ? level : PriorityLevel.Low);
            }
        }

        /// <summary>
        /// The application status trace level (ERROR, WARN, INFO or DEBUG) as an
        /// AppStatusTraceLevel value; Debug when unknown.
        /// </summary>
        [XmlIgnore]
        public ushort AppStatusTraceLevelMask
        {
            get
            {
                switch ((AppStatusPublisher.traceLevel ?? string.Empty).Trim().ToUpperInvariant())
                {
                    case "ERROR": return (ushort)AppStatusTraceLevel.Error;
                    case "WARN": return (ushort)AppStatusTraceLevel.Warning;
                    case "INFO": return (ushort)AppStatusTraceLevel.Info;
                    default: return (ushort)AppStatusTraceLevel.Debug;
                }
            }
        }

        /// <summary>
        /// A file in the trace folder of the data root whose folder and name the status trace
        /// files take: data root\appDataPath\TorsaZo.trc.
        /// </summary>
        [XmlIgnore]
        public string AppStatusFilePath
        {
            get { return Path.Combine(Path.Combine(TorsaZoConfiguration.DataRootPath, Paths.appDataPath), "TorsaZo.trc"); }
        }

        private static bool IsTrue(string value)
        {
            bool result;
            return bool.TryParse(value, out result) && result;
        }
    }

    /// <summary>
    /// The log4net exception publisher: enabled, layout type ("xml", "normal"), outputs
    /// (PublishSync letters), trace levels and classes separated by '|', file names and rolling.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TraceConfigurationExceptionPublisher
    {
        /// <remarks/>
        [XmlAttribute] public string enabled { get; set; }
        /// <remarks/>
        [XmlAttribute] public string type { get; set; }
        /// <remarks/>
        [XmlAttribute] public string options { get; set; }
        /// <remarks/>
        [XmlAttribute] public string traceLevel { get; set; }
        /// <remarks/>
        [XmlAttribute] public string traceClass { get; set; }
        /// <remarks/>
        [XmlAttribute] public string exceptionsFile { get; set; }
        /// <remarks/>
        [XmlAttribute] public string exceptionsFileXml { get; set; }
        /// <remarks/>
        [XmlAttribute] public string fileSize { get; set; }
        /// <remarks/>
        [XmlAttribute] public string fileUnitSize { get; set; }
        /// <remarks/>
        [XmlAttribute] public string rollingStyle { get; set; }
        /// <remarks/>
        [XmlAttribute] public int maxSizeRollBackups { get; set; }
    }

    /// <summary>
    /// The NLog application status publisher: enabled, level, priority, rotation ("Size", "Date",
    /// "Composite") by file size and unit or by period ("Minute", "Hourly", "Daily", "Monthly",
    /// "Yearly"), and how many files are kept.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TraceConfigurationAppStatusPublisher : ICloneable
    {
        /// <remarks/>
        [XmlAttribute] public string enabled { get; set; }
        /// <remarks/>
        [XmlAttribute] public string traceLevel { get; set; }
        /// <remarks/>
        [XmlAttribute] public string priorityLevel { get; set; }
        /// <remarks/>
        [XmlAttribute] public string rotationType { get; set; }
        /// <remarks/>
        [XmlAttribute] public string fileDateTime { get; set; }
        /// <remarks/>
        [XmlAttribute] public byte fileSize { get; set; }
        /// <remarks/>
        [XmlAttribute] public string fileUnitSize { get; set; }
        /// <remarks/>
        [XmlAttribute] public byte numberOfFilesLimit { get; set; }

        /// <remarks/>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// Folder names of the trace output, below the data root.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TraceConfigurationPaths
    {
        /// <remarks/>
        [XmlAttribute] public string appDataPath { get; set; }
        /// <remarks/>
        [XmlAttribute] public string logsPath { get; set; }
        /// <remarks/>
        [XmlAttribute] public string exceptionsPath { get; set; }
        /// <remarks/>
        [XmlAttribute] public string appStatusPath { get; set; }
    }

    /// <summary>
    /// Event log source name and mail addresses of the exception publisher.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TraceConfigurationOtherAttributes
    {
        /// <remarks/>
        [XmlAttribute] public string applicationName { get; set; }
        /// <remarks/>
        [XmlAttribute] public string receiverMail { get; set; }
        /// <remarks/>
        [XmlAttribute] public string senderMail { get; set; }
        /// <remarks/>
        [XmlAttribute] public string IPMail { get; set; }
    }
}
