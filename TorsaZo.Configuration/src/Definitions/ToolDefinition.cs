namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// A tool (tester type): its device id, the Tool class created for it (assembly-qualified
    /// type name), its recorder channels, its document layout, reports and attachments.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ToolDefinition
    {
        /// <remarks/>
        [XmlAttribute]
        public string name { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public DEVICE_ID_TYPE DeviceId { get; set; }

        /// <summary>
        /// Assembly-qualified name of the Tool class.
        /// </summary>
        [XmlAttribute]
        public string type { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public string DescriptionTranslationKey { get; set; }

        /// <summary>
        /// The measurements the tool can run, as space-separated flag names.
        /// </summary>
        [XmlAttribute]
        public RunningMeasurement AvailableMeasurements { get; set; }

        /// <remarks/>
        public BaudrateProvider BaudrateProvider { get; set; }

        /// <remarks/>
        [XmlElement("RecChannelDefinition")]
        public RecChannelDefinition[] RecChannelDefinition { get; set; }

        /// <remarks/>
        public Document Document { get; set; }

        /// <remarks/>
        [XmlArrayItem("ReportLink", IsNullable = false)]
        public ReportLink[] ReportLinks { get; set; }

        /// <remarks/>
        [XmlArrayItem("AttachmentLink", IsNullable = false)]
        public AttachmentLink[] AttachmentLinks { get; set; }

        /// <summary>
        /// The Tool class named by type, or null when it cannot be loaded.
        /// </summary>
        [XmlIgnore]
        public Type Type
        {
            get { return Core.ResolveType(type); }
        }
    }
}
