using System;
using System.Xml.Serialization;

namespace TorsaZo.ToolBC700.Viewers.Cable
{
    /// <summary>
    /// Header of a cable file: the network file header with the name of the tested segment.
    /// The XML type name differs from the base's, which the serializer needs.
    /// </summary>
    [Serializable]
    [XmlType("CableHeader")]
    public class Header : TorsaZo.ToolBC600.Viewers.Network.Header
    {
        private string m_segmentName;

        public String SegmentName
        {
            get { return m_segmentName; }
            set { m_segmentName = value; }
        }
    }
}
