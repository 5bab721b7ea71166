using System.Collections.Generic;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.Recorder.TreeObjects;

namespace TorsaZo.Core.Reports
{
    /// <summary>
    /// One row of a slave's diagnosis history in the BC4x0 protocol report: a time entry of the
    /// history, or one of the messages below it. Rows are numbered from LOWEST_KEY_INDEX on, the
    /// first row of a slave carries its address. A row built without a history node keeps
    /// number 1 and stands for "no diagnosis" on the segment.
    /// </summary>
    public class BC4x0SlavesDiagnosis
    {
        public const int LOWEST_KEY_INDEX = 2;

        private DEVICE_CHANNEL_TYPE m_segmentType;
        private string m_segmentName = string.Empty;
        private byte m_id = 0;
        private string m_address = string.Empty;
        private int m_number = 1;
        private string m_time = string.Empty;
        private string m_message = string.Empty;

        public BC4x0SlavesDiagnosis(string segmentName, DEVICE_CHANNEL_TYPE segmentType)
        {
            m_segmentName = segmentName;
            m_segmentType = segmentType;
        }

        public BC4x0SlavesDiagnosis(string segmentName, DEVICE_CHANNEL_TYPE segmentType, int number, byte address, TreeNodeInfo diagnosisNode)
            : this(segmentName, segmentType)
        {
            if (diagnosisNode != null)
            {
                m_id = address;
                if (number == LOWEST_KEY_INDEX)
                {
                    m_address = address.ToString();
                }
                m_number = number;
                m_time = diagnosisNode.ToString().Trim();
            }
        }

        public string SegmentName { get { return m_segmentName; } }
        public string SegmentType { get { return m_segmentType.ToString(); } }
        public byte ID { get { return m_id; } }
        public string Address { get { return m_address; } }
        public int Number { get { return m_number; } }
        public string Time { get { return m_time; } }
        public string Message { get { return m_message; } }

        /// <summary>
        /// One row per node below the given node, depth first, numbered on from slotCounter; rows
        /// of deeper levels are indented.
        /// </summary>
        public BC4x0SlavesDiagnosis[] UpdateHistoryMessages(ref int slotCounter, TreeNodeInfo parentNode, bool isSubMessage)
        {
            List<BC4x0SlavesDiagnosis> rows = new List<BC4x0SlavesDiagnosis>();
            foreach (TreeNodeInfo node in parentNode.Nodes)
            {
                BC4x0SlavesDiagnosis row = new BC4x0SlavesDiagnosis(m_segmentName, m_segmentType);
                row.m_id = m_id;
                row.m_number = slotCounter++;
                row.m_message = (isSubMessage ? "  " : "") + node.ToString().Trim();
                rows.Add(row);
                if (node.Nodes.Count > 0)
                {
                    rows.AddRange(UpdateHistoryMessages(ref slotCounter, node, true));
                }
            }
            return rows.ToArray();
        }
    }
}
