namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// A viewer: its name, its Viewer class (assembly-qualified type name) and the use modes in
    /// which it is available online (none listed: all).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ViewerDefinition
    {
        /// <remarks/>
        [XmlAttribute]
        public string name { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public string type { get; set; }

        /// <remarks/>
        [XmlElement("UseMode")]
        public List<UseMode> UseModeOnlineAvailability { get; set; }

        /// <summary>
        /// The Viewer class named by type, or null when it cannot be loaded.
        /// </summary>
        [XmlIgnore]
        public Type Type
        {
            get { return Core.ResolveType(type); }
        }
    }
}
