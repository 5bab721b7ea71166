namespace TorsaZo.Configuration.Definitions
{
    using System.Xml.Serialization;

    /// <summary>
    /// The layout of a document: one viewer, or a tab control of tab pages.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Document
    {
        /// <remarks/>
        [XmlElement("TabControl", typeof(TabControlDefinition))]
        [XmlElement("Viewer", typeof(ViewerControlDefinition))]
        public object Item { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public bool hasToolBar { get; set; }
    }
}
