namespace TorsaZo.Configuration.Definitions
{
    using System.Xml.Serialization;

    /// <summary>
    /// An entry of the File menu's Open list: translation keys of its text and of its file dialog
    /// filter, and the extension it opens.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FileLink
    {
        /// <remarks/>
        [XmlAttribute]
        public string TranslationKey { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public string TranslationFilter { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public string fileExtension { get; set; }
    }
}
