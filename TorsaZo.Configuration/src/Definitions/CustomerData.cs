namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// The customer named in reports.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CustomerData : ICloneable
    {
        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Firma { get; set; }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Name { get; set; }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string StreetNumber { get; set; }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string CityZIPCode { get; set; }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Country { get; set; }

        /// <summary>
        /// Overrides ICloneable.Clone.
        /// </summary>
        public object Clone()
        {
            CustomerData clone = new CustomerData();
            this.Copy(clone);
            return clone;
        }

        /// <summary>
        /// Copies this instance to the parameter instance.
        /// </summary>
        public void Copy(CustomerData target)
        {
            target.Firma = this.Firma;
            target.Name = this.Name;
            target.StreetNumber = this.StreetNumber;
            target.CityZIPCode = this.CityZIPCode;
            target.Country = this.Country;
        }
    }
}
