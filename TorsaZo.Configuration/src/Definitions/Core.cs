namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Xml.Serialization;

    /// <summary>
    /// The main configuration: the tools, the default tool, the channels, viewers, file extensions,
    /// reports, attachments and File menu links the program creates its objects from. It is read
    /// from CustomCore.cfg when that file exists, else from Core.cfg, in the config folder.
    /// Loading never throws: what fails is kept in InitializationExceptions, and the files that the
    /// configuration validators of this assembly and of the tool assemblies miss are kept in
    /// ConfigurationMissingFiles, keyed by assembly name.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Core
    {
        private static readonly string FILE_NAME_DEFAULT = Path.Combine(TorsaZoConfiguration.ConfigRootPath, "Core.cfg");
        private static readonly string FILE_NAME = Path.Combine(TorsaZoConfiguration.ConfigRootPath, "CustomCore.cfg");

        private static Core m_instance;

        private readonly List<Exception> m_initializationExceptions = new List<Exception>();
        private readonly Dictionary<string, List<string>> m_configurationMissingFiles = new Dictionary<string, List<string>>();

        /// <remarks/>
        [XmlAttribute]
        public string version { get; set; }

        /// <remarks/>
        public ToolDefinition DefaultTool { get; set; }

        /// <remarks/>
        [XmlArrayItem("Tool", IsNullable = false)]
        public ToolDefinition[] Tools { get; set; }

        /// <remarks/>
        [XmlArrayItem("Channel", IsNullable = false)]
        public ChannelDefinition[] Channels { get; set; }

        /// <remarks/>
        [XmlArrayItem("Viewer", IsNullable = false)]
        public ViewerDefinition[] Viewers { get; set; }

        /// <remarks/>
        [XmlArrayItem("Extension", IsNullable = false)]
        public Extension[] Extensions { get; set; }

        /// <remarks/>
        [XmlArrayItem("Report", IsNullable = false)]
        public ReportDefinition[] Reports { get; set; }

        /// <remarks/>
        [XmlArrayItem("Attachment", IsNullable = false)]
        public AttachmentDefinition[] Attachments { get; set; }

        /// <remarks/>
        [XmlArrayItem("FileLink", IsNullable = false)]
        public FileLink[] MainMenuFileLinks { get; set; }

        /// <summary>
        /// The loaded configuration; the first use reads it.
        /// </summary>
        public static Core Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = Load(File.Exists(FILE_NAME) ? FILE_NAME : FILE_NAME_DEFAULT);
                }
                return m_instance;
            }
        }

        /// <summary>
        /// The tool that handles files and devices without a tool definition of their own.
        /// </summary>
        [XmlIgnore]
        public ToolDefinition DefaultToolDefinition
        {
            get { return DefaultTool; }
        }

        /// <summary>
        /// Errors met while the configuration was read and its types were resolved.
        /// </summary>
        [XmlIgnore]
        public List<Exception> InitializationExceptions
        {
            get { return m_initializationExceptions; }
        }

        /// <summary>
        /// Required configuration files that are missing, by the name of the assembly needing them.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, List<string>> ConfigurationMissingFiles
        {
            get { return m_configurationMissingFiles; }
        }

        /// <summary>
        /// Reads a configuration file, resolves its type names and checks the required files.
        /// </summary>
        public static Core Load(string fileName)
        {
            Core core = null;
            Exception readException = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Core));
                using (System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(fileName))
                {
                    reader.XmlResolver = null;
                    core = (Core)serializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                readException = new Exception("Cannot read the configuration " + fileName, ex);
            }

            if (core == null)
            {
                core = new Core();
            }
            if (readException != null)
            {
                core.m_initializationExceptions.Add(readException);
            }
            core.Initialize();
            return core;
        }

        private void Initialize()
        {
            if (Tools == null) { Tools = new ToolDefinition[0]; }
            if (Channels == null) { Channels = new ChannelDefinition[0]; }
            if (Viewers == null) { Viewers = new ViewerDefinition[0]; }
            if (Extensions == null) { Extensions = new Extension[0]; }
            if (Reports == null) { Reports = new ReportDefinition[0]; }
            if (Attachments == null) { Attachments = new AttachmentDefinition[0]; }
            if (MainMenuFileLinks == null) { MainMenuFileLinks = new FileLink[0]; }

            List<Assembly> toolAssemblies = new List<Assembly>();
            List<ToolDefinition> toolDefinitions = new List<ToolDefinition>(Tools);
            if (DefaultTool != null)
            {
                toolDefinitions.Insert(0, DefaultTool);
            }
            foreach (ToolDefinition toolDefinition in toolDefinitions)
            {
                Resolve(toolDefinition.type);
                Type toolType = toolDefinition.Type;
                if (toolType != null && !toolAssemblies.Contains(toolType.Assembly))
                {
                    toolAssemblies.Add(toolType.Assembly);
                }
            }
            foreach (ViewerDefinition viewerDefinition in Viewers)
            {
                Resolve(viewerDefinition.type);
            }
            foreach (ReportDefinition reportDefinition in Reports)
            {
                Resolve(reportDefinition.type);
            }
            foreach (AttachmentDefinition attachmentDefinition in Attachments)
            {
                Resolve(attachmentDefinition.type);
            }

            AddMissingFiles(typeof(Core).Assembly.GetName().Name, new ConfigurationValidator());
            foreach (Assembly assembly in toolAssemblies)
            {
                try
                {
                    foreach (Type type in assembly.GetTypes())
                    {
                        if (typeof(IConfigurationValidator).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
                        {
                            AddMissingFiles(assembly.GetName().Name, (IConfigurationValidator)Activator.CreateInstance(type));
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_initializationExceptions.Add(ex);
                }
            }
        }

        private void Resolve(string typeName)
        {
            try
            {
                if (ResolveType(typeName) == null)
                {
                    m_initializationExceptions.Add(new TypeLoadException("Type not found: " + typeName));
                }
            }
            catch (Exception ex)
            {
                m_initializationExceptions.Add(ex);
            }
        }

        private void AddMissingFiles(string key, IConfigurationValidator validator)
        {
            List<string> missingFiles = validator.GetMissingFiles();
            if (missingFiles != null && missingFiles.Count > 0)
            {
                if (!m_configurationMissingFiles.ContainsKey(key))
                {
                    m_configurationMissingFiles.Add(key, new List<string>());
                }
                m_configurationMissingFiles[key].AddRange(missingFiles);
            }
        }

        /// <summary>
        /// Resolves an assembly-qualified type name; null or empty names and unknown types give null.
        /// </summary>
        internal static Type ResolveType(string typeName)
        {
            return string.IsNullOrEmpty(typeName) ? null : Type.GetType(typeName, false);
        }

        /// <summary>
        /// The channel definition of a channel type, or null.
        /// </summary>
        public ChannelDefinition GetChannelDefinition(DEVICE_CHANNEL_TYPE channelType)
        {
            return Array.Find(Channels, channel => channel.ChannelType == channelType);
        }

        /// <summary>
        /// The channel whose record or network state files carry this extension (".rpb"), or null.
        /// </summary>
        public ChannelDefinition GetChannelDefinitionByExtension(string extension)
        {
            return Array.Find(Channels, channel =>
                string.Equals(channel.RecordFileExtension, extension, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(channel.NetworkStateFileExtension, extension, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The file extension definition of an extension such as ".rpb", case-insensitive, or null.
        /// </summary>
        public Extension GetFileExtension(string extension)
        {
            return Array.Find(Extensions, ext => string.Equals(ext.value, extension, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The first file extension definition of a file type, or null.
        /// </summary>
        public Extension GetFileExtension(FileType fileType)
        {
            return Array.Find(Extensions, ext => ext.FileType == fileType);
        }

        /// <summary>
        /// The viewer definition of a viewer name, or null.
        /// </summary>
        public ViewerDefinition GetViewerDefinition(string viewerName)
        {
            return Array.Find(Viewers, viewer => viewer.name == viewerName);
        }

        /// <summary>
        /// The report definition of a report name, or null.
        /// </summary>
        public ReportDefinition GetReportDefinition(string reportName)
        {
            return Array.Find(Reports, report => report.name == reportName);
        }

        /// <summary>
        /// The attachment definition of an attachment name, or null.
        /// </summary>
        public AttachmentDefinition GetAttachmentDefinition(string attachName)
        {
            return Array.Find(Attachments, attachment => attachment.name == attachName);
        }

        /// <summary>
        /// The report links of the tool with this device id; an empty list when there are none.
        /// </summary>
        public List<ReportLink> GetToolReports(DEVICE_ID_TYPE deviceId)
        {
            ToolDefinition tool = FindTool(deviceId);
            return new List<ReportLink>((tool != null && tool.ReportLinks != null) ? tool.ReportLinks : new ReportLink[0]);
        }

        /// <summary>
        /// The attachment links of the tool with this device id; an empty list when there are none.
        /// </summary>
        public List<AttachmentLink> GetToolAttachments(DEVICE_ID_TYPE deviceId)
        {
            ToolDefinition tool = FindTool(deviceId);
            return new List<AttachmentLink>((tool != null && tool.AttachmentLinks != null) ? tool.AttachmentLinks : new AttachmentLink[0]);
        }

        private ToolDefinition FindTool(DEVICE_ID_TYPE deviceId)
        {
            ToolDefinition tool = Array.Find(Tools, toolDefinition => toolDefinition.DeviceId == deviceId);
            if (tool == null && DefaultTool != null && DefaultTool.DeviceId == deviceId)
            {
                tool = DefaultTool;
            }
            return tool;
        }
    }
}
