/*
 * Models one node in a tree of live bus stations: each node carries an optional station id, a
 * fixed node kind, device display details and its own list of child nodes. ToString builds the
 * label shown for a node, choosing between a custom name, a translated kind name and "model
 * (vendor)". FindNode looks up a station by id among the direct children only.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TorsaZo.Core.Recorder.TreeObjects
{
    [Serializable]
    public class TreeNodeLiveList : INodeList<TreeNodeLiveList>
    {
        public enum NodeType
        {
            None,
            Segment,
            Master,
            Slave
        };
        /// <summary>
        /// Null means the node has no station id: ToString then leaves out the "(id)" part and
        /// FindNode can never match this node.
        /// </summary>
        private byte? m_id;
        private int m_imageIndex;
        private string m_customName;
        private readonly List<TreeNodeLiveList> m_nodes = new List<TreeNodeLiveList>();
        /// <summary>
        /// Set only by the two-argument constructor, so a node made with the parameterless one
        /// stays None for its whole life.
        /// </summary>
        private readonly NodeType m_nodeType = NodeType.None;

        private string m_baudRate = string.Empty;
        private string m_bitmapPath = string.Empty;
        private string m_gsdFile = string.Empty;
        private string m_model = string.Empty;
        private string m_vendor = string.Empty;

        public TreeNodeLiveList()
        {}

        public TreeNodeLiveList(byte? id, NodeType nodeType)
        {
            m_id = id;
            m_nodeType = nodeType;
        }

        public byte? Id
        {
            get { return m_id; }
        }

        public int ImageIndex
        {
            get { return m_imageIndex; }
            set { m_imageIndex = value; }
        }        

        public string BaudRate
        {
            get { return m_baudRate; }
            set { m_baudRate = value; }
        }

        public string Vendor
        {
            get { return m_vendor; }
            set { m_vendor = value; }
        }

        public string Model
        {
            get { return m_model; }
            set { m_model = value; }
        }

        public string GSDFile
        {
            get { return m_gsdFile; }
            set { m_gsdFile = value; }
        }

        public string BitmapPath
        {
            get { return m_bitmapPath; }
            set { m_bitmapPath = value; }
        }

        /// <summary>
        /// True when either field is non-empty, not both; ToString uses it to pick between the
        /// translated kind name and the "model (vendor)" text.
        /// </summary>
        public bool IsModelVendorAssigned
        {
            get { return (!string.IsNullOrEmpty(m_model) || !string.IsNullOrEmpty(m_vendor)); }
        }

        public string CustomName
        {
            get { return m_customName; }
            set { m_customName = value; }
        }

        public List<TreeNodeLiveList> Nodes
        {
            get {return m_nodes; }
        }

        public NodeType LiveListNodeType
        {
            get { return m_nodeType; }
        }

        /// <summary>
        /// Formats both fields even when empty, so model "X" with no vendor gives "X ()".
        /// </summary>
        public string AssignedSlaveName
        {
            get { return string.Format("{0} ({1})", m_model, m_vendor); }
        }

        /// <summary>
        /// Parts are joined in a fixed order: baud rate, id, then name. For example, baud "1.5M",
        /// id 5, no custom name, model "M" and vendor "V" gives "1.5M (5) M (V)"; with no model or
        /// vendor, the last part is the resource text looked up by the enum name, such as "Slave".
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            if (!string.IsNullOrEmpty(m_baudRate))
            {
                builder.Append(m_baudRate);
                builder.Append(" ");
            }

            if (m_id.HasValue)
            {
                builder.AppendFormat("({0}) ", m_id.Value);
            }
            
            if (!string.IsNullOrEmpty(m_customName))
            {
                builder.Append(m_customName);
            }
            else if (!IsModelVendorAssigned)
            {
                builder.Append(Utils.Helpers.TranslationHelper.GetResourceString(TorsaZo.Resources.Translation.ResourceManager, m_nodeType.ToString()));
            }
            else
            {
                builder.AppendFormat("{0} ({1})", m_model, m_vendor);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Returns the first direct child whose id equals the given one, or null if there is none;
        /// grandchildren are not searched.
        /// </summary>
        public TreeNodeLiveList FindNode(byte id)
        {
            foreach (TreeNodeLiveList node in m_nodes)
            {
                if ((node.m_id == id) && node.m_id.HasValue)
                {
                    return node;
                }
            }
            return null;
        }
    }
}
