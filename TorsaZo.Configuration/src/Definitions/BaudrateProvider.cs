namespace TorsaZo.Configuration.Definitions
{
    using System.Xml.Serialization;

    /// <summary>
    /// The assembly and class that supply a tool's baudrates.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BaudrateProvider
    {
        /// <remarks/>
        [XmlAttribute]
        public string Assembly { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public string Class { get; set; }
    }
}
