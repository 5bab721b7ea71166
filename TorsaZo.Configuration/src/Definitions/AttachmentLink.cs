namespace TorsaZo.Configuration.Definitions
{
    using System.Xml.Serialization;

    /// <summary>
    /// Names an attachment definition.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AttachmentLink
    {
        /// <remarks/>
        [XmlAttribute]
        public string attachName { get; set; }
    }
}
