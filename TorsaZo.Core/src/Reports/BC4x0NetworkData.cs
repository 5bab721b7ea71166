using System.Collections.Generic;

namespace TorsaZo.Core.Reports
{
    /// <summary>
    /// The segments of the network for the BC4x0 protocol report; Slaves lists the slaves of all
    /// their masters, one report row each.
    /// </summary>
    public class BC4x0NetworkData
    {
        private List<BC4x0SegmentData> m_segmentList = new List<BC4x0SegmentData>();

        public BC4x0SegmentData[] Segments
        {
            get { return m_segmentList.ToArray(); }
        }

        /// <summary>
        /// Segment by segment, master by master, in the order they were added.
        /// </summary>
        public BC4x0SlaveData[] Slaves
        {
            get
            {
                List<BC4x0SlaveData> slaves = new List<BC4x0SlaveData>();
                foreach (BC4x0SegmentData segment in m_segmentList)
                {
                    foreach (BC4x0MasterData master in segment.Masters)
                    {
                        slaves.AddRange(master.Slaves);
                    }
                }
                return slaves.ToArray();
            }
        }

        public void AddSegment(BC4x0SegmentData segmentData)
        {
            m_segmentList.Add(segmentData);
        }

        public void Clear()
        {
            m_segmentList.Clear();
        }
    }
}
