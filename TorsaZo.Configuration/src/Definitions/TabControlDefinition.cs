namespace TorsaZo.Configuration.Definitions
{
    using System.Xml.Serialization;

    /// <summary>
    /// A tab control and its pages.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TabControlDefinition
    {
        /// <remarks/>
        [XmlElement("TabPage")]
        public TabPageDefinition[] TabPageDefinition { get; set; }
    }
}
