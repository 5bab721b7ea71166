namespace TorsaZo.Configuration.Definitions
{
    using System.Xml.Serialization;

    /// <summary>
    /// A channel type with the extensions (leading dot included) of its record and network state
    /// files.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ChannelDefinition
    {
        /// <remarks/>
        [XmlAttribute]
        public DEVICE_CHANNEL_TYPE ChannelType { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public string RecordFileExtension { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public string NetworkStateFileExtension { get; set; }
    }
}
