namespace TorsaZo.Configuration.Definitions
{
    using System.Xml.Serialization;

    /// <summary>
    /// A file extension the program opens (value with its leading dot, ".rpb"): its file type, the
    /// document layout it opens in and the reports it offers.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Extension
    {
        /// <remarks/>
        [XmlAttribute]
        public string value { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public FileType FileType { get; set; }

        /// <remarks/>
        public Document Document { get; set; }

        /// <remarks/>
        [XmlArrayItem("ReportLink", IsNullable = false)]
        public ReportLink[] ReportLinks { get; set; }

        /// <remarks/>
        public Extension()
        {
            ReportLinks = new ReportLink[0];
        }
    }
}
