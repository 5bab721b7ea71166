namespace TorsaZo.Configuration.Definitions
{
    using System.Xml.Serialization;

    /// <summary>
    /// A viewer placed in a document: the viewer's name, the recorder tool type it is shown for
    /// (Tool_NOT_DETECTED: any), whether it gets the focus, and property values set on it.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ViewerControlDefinition
    {
        /// <remarks/>
        [XmlAttribute]
        public string viewerName { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public RecorderToolType RecorderToolType { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public bool IsFocused { get; set; }

        /// <remarks/>
        [XmlElement("Property")]
        public PropertyDescriptor[] Properties { get; set; }
    }
}
