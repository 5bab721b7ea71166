using System;
using System.Xml.Serialization;

namespace Calrito.Controls.PropertyPage
{
    /// <summary>
    /// Whether the property named by NameKey is shown. Read from and written to the viewer
    /// settings, one element per property.
    /// </summary>
    [Serializable]
    public class PropertyVisibility : ICloneable
    {
        [XmlAttribute]
        public string NameKey { get; set; }

        [XmlAttribute]
        public bool IsVisible { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
