namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Which parts the common report shows.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CommonScreenOptions : ICloneable
    {
        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool CustomerData { get; set; }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool TesterData { get; set; }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool Remarks { get; set; }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool Conclusions { get; set; }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool Signatures { get; set; }

        /// <summary>
        /// Overrides ICloneable.Clone.
        /// </summary>
        public object Clone()
        {
            CommonScreenOptions clone = new CommonScreenOptions();
            this.Copy(clone);
            return clone;
        }

        /// <summary>
        /// Copies this instance to the parameter instance.
        /// </summary>
        public void Copy(CommonScreenOptions target)
        {
            target.CustomerData = this.CustomerData;
            target.TesterData = this.TesterData;
            target.Remarks = this.Remarks;
            target.Conclusions = this.Conclusions;
            target.Signatures = this.Signatures;
        }
    }
}
