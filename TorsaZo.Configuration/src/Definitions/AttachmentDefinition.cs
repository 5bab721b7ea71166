namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// A report attachment: its name and its attachment class (assembly-qualified type name).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AttachmentDefinition
    {
        /// <remarks/>
        [XmlAttribute]
        public string name { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public string type { get; set; }

        /// <summary>
        /// The attachment class named by type, or null when it cannot be loaded.
        /// </summary>
        [XmlIgnore]
        public Type Type
        {
            get { return Core.ResolveType(type); }
        }
    }
}
