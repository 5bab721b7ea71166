namespace TorsaZo.Configuration.Definitions
{
    using System.Xml.Serialization;

    /// <summary>
    /// A tab page holding one viewer or a nested tab control; textKey is the translation key of
    /// its caption.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TabPageDefinition
    {
        /// <remarks/>
        [XmlElement("TabControl", typeof(TabControlDefinition))]
        [XmlElement("Viewer", typeof(ViewerControlDefinition))]
        public object Item { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public bool hasToolBar { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public string textKey { get; set; }
    }
}
