using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.Recorder.TreeObjects;

namespace TorsaZo.Core.Reports
{
    /// <summary>
    /// This class is responsible for the configuration of BC4xx devices connected to master.
    /// </summary>
    public class BC4x0SlavesConfig
    {
        /// <summary>
        /// Only the row whose slot number equals this value gets the address text, so the address
        /// appears once per slave instead of on every slot row.
        /// </summary>
        public const int LOWEST_KEY_INDEX = 2;

        private DEVICE_CHANNEL_TYPE m_segmentType;				//Segment Type
        /// <summary>
        /// Slot node text is expected as "name:designation", split on a single colon.
        /// </summary>
        private char[] m_slotChar = new char[1] { ':' };
        private string m_segmentName = string.Empty;            //Segment name
        private byte m_id = 0;									//ID
        private string m_address = string.Empty;				//Address
        /// <summary>
        /// Stays 1 when the minimum constructor is used or the slot node cannot be parsed.
        /// </summary>
        private int m_slotNumber = 1;							//Slot Number
        private string m_slotName = string.Empty;				//Slot, Module
        private string m_slotDesignation;						//Slot Designation, Slot Module
        private string m_slotIOType;							//Slot IO Type, Signal type
        private string m_slotIdentifier;						//Slot Identifier

        /// <summary>
        /// Minimum constructor.
        /// </summary>
        /// <param name="segmentName">Segment name</param>
        /// <param name="segmentType">Segment type</param>
        public BC4x0SlavesConfig(string segmentName, DEVICE_CHANNEL_TYPE segmentType)
        {
            this.m_segmentName = segmentName;
            this.m_segmentType = segmentType;
        }

        /// <summary>
        /// Full constructor.
        /// </summary>
        /// <param name="segmentName">Segment name</param>
        /// <param name="segmentType">Segment type</param>
        /// <param name="slotNum">Slot number</param>
        /// <param name="address">Slave address</param>
        /// <param name="slotNodeInfo">Slot configuration data node</param>
        public BC4x0SlavesConfig(string segmentName, DEVICE_CHANNEL_TYPE segmentType, int slotNum, byte address, TreeNodeInfo slotNodeInfo)
            : this(segmentName, segmentType)
        {
            UpdateConfigData(slotNum, address, slotNodeInfo);
        }

        /// <summary>
        /// Property that represents the PROFIBUS DP slave segment name.
        /// </summary>
        public string SegmentName
        {
            get
            {
                return m_segmentName;
            }
        }

        /// <summary>
        /// Property that represents the PROFIBUS DP slave segment type.
        /// </summary>
        public string SegmentType
        {
            get
            {
                return m_segmentType.ToString();
            }
        }

        /// <summary>
        /// Property that represents the PROFIBUS DP slave address as id.
        /// </summary>
        public byte ID
        {
            get
            {
                return m_id;
            }
        }

        /// <summary>
        /// Property that represents the PROFIBUS DP slave address.
        /// </summary>
        public string Address
        {
            get
            {
                return m_address;
            }
        }

        /// <summary>
        /// Property that represents the PROFIBUS DP slave slot number.
        /// </summary>
        public int SlotNumber
        {
            get
            {
                return m_slotNumber;
            }
        }

        /// <summary>
        /// Property that represents the PROFIBUS DP slave module name.
        /// </summary>
        public string SlotName
        {
            get
            {
                return m_slotName;
            }
        }

        /// <summary>
        /// Property that represents the PROFIBUS DP slave designation.
        /// </summary>
        public string SlotDesignation
        {
            get
            {
                return m_slotDesignation;
            }
        }

        /// <summary>
        /// Property that represents the PROFIBUS DP slave IO type.
        /// </summary>
        public string SlotIOType
        {
            get
            {
                return m_slotIOType;
            }
        }

        /// <summary>
        /// Property that represents the PROFIBUS DP slave identifier.
        /// </summary>
        public string SlotIdentifier
        {
            get
            {
                return m_slotIdentifier;
            }
        }

        /// <summary>
        /// Update the PROFIBUS DP slave slot configuration data.
        /// </summary>
        /// <param name="slotNum">Slot number</param>
        /// <param name="address">Slave Address</param>
        /// <param name="slotNodeInfo">PROFIBUS DP slave configuration data node</param>
        private void UpdateConfigData(int slotNum, byte address, TreeNodeInfo slotNodeInfo)
        {
            // A null node, or text without exactly one colon, leaves every slot field at its
            // default, including the ID of zero.
            if (slotNodeInfo != null)
            {
                string[] splitArray = slotNodeInfo.ToString().Split(m_slotChar);
                // Exactly two parts are required, so a designation that itself contains a colon
                // makes the whole slot row stay empty.
                if (splitArray.Length == 2)
                {
                    m_id = address;
                    if (slotNum == LOWEST_KEY_INDEX)
                    {
                        m_address = address.ToString();
                    }
                    m_slotNumber = slotNum;
                    m_slotName = splitArray[0];
                    m_slotDesignation = splitArray[1];
                    // The IO type and identifier are read only when the slot has exactly two child
                    // nodes: the first is the IO type text and the second is "label:identifier".
                    if (slotNodeInfo.Nodes.Count == 2)
                    {
                        m_slotIOType = slotNodeInfo.Nodes[0].ToString();
                        string[] splitIdentifierArray = (slotNodeInfo.Nodes[1].ToString()).Split(m_slotChar);
                        if (splitIdentifierArray.Length == 2)
                        {
                            // Only the part after the colon is kept, for example "Ident:0x12"
                            // gives "0x12".
                            m_slotIdentifier = splitIdentifierArray[1];
                        }
                    }
                }
            }
        }
    }
}
