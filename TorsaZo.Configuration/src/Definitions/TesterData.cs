namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// The tester named in reports.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TesterData : ICloneable
    {
        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Firma { get; set; }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Tester { get; set; }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string StreetNumber { get; set; }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string CityZIPCode { get; set; }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Country { get; set; }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Telephone { get; set; }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Email { get; set; }

        /// <summary>
        /// Overrides ICloneable.Clone.
        /// </summary>
        public object Clone()
        {
            TesterData clone = new TesterData();
            this.Copy(clone);
            return clone;
        }

        /// <summary>
        /// Copies this instance to the parameter instance.
        /// </summary>
        public void Copy(TesterData target)
        {
            target.Firma = this.Firma;
            target.Tester = this.Tester;
            target.StreetNumber = this.StreetNumber;
            target.CityZIPCode = this.CityZIPCode;
            target.Country = this.Country;
            target.Telephone = this.Telephone;
            target.Email = this.Email;
        }
    }
}
