namespace TorsaZo.Configuration.Definitions
{
    using System.Xml.Serialization;

    /// <summary>
    /// A recorder channel of a tool.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RecChannelDefinition
    {
        /// <remarks/>
        [XmlAttribute]
        public DEVICE_CHANNEL_TYPE ChannelType { get; set; }
    }
}
