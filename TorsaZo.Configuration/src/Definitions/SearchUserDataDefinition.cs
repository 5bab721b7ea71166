namespace TorsaZo.Configuration.Definitions
{
    using System.Xml.Serialization;

    /// <summary>
    /// A user data line of a search as stored: active flag, data type, operator, byte offset,
    /// input/output type and the values text. UserDataDefinition maps it to its column enums.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SearchUserDataDefinition
    {
        /// <remarks/>
        public bool FirstCol { get; set; }

        /// <remarks/>
        public string DataType { get; set; }

        /// <remarks/>
        public string Operator { get; set; }

        /// <remarks/>
        public string Offset { get; set; }

        /// <remarks/>
        public string Type { get; set; }

        /// <remarks/>
        public string Values { get; set; }

        /// <summary>
        /// Copy of the line.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
