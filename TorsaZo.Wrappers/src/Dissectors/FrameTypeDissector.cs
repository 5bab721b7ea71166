/*
 * Builds the frame-type branch of the decoded tree from DisplayFrame fields that TranslateTFrame
 * has already filled in.
 */
using TorsaZo.Wrappers.Recorder;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Recorder.TreeObjects;

namespace TorsaZo.Wrappers.Dissectors
{
    internal class FrameTypeDissector : Dissector
    {
        public FrameTypeDissector(DisplayFrame displayFrame)
            : base(displayFrame)
        { }

        /// <summary>
        /// Children appear in a fixed order: an optional repeat marker, then format, source address
        /// and destination address, each as a key, a colon separator and a text value.
        /// </summary>
        protected override TreeNodeInfo InternalDissect()
        {
            TreeNodeInfo frameTypeNI = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_FRAME_TYPE);

            // Only a FrameId of exactly 8 adds the repeat marker; any other id adds nothing here.
            if (m_displayFrame.FrameId == 8)
            {
                frameTypeNI.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_REPEATED_FRAME,
                    ":", "yes"));
            }

            frameTypeNI.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_TYPE,
               ":", m_displayFrame.FrameFormat.ToString()));

            frameTypeNI.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_SOURCE_ADDRESS,
               ":", m_displayFrame.SourceAddress));

            frameTypeNI.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DESTINATION_ADDRESS,
               ":", m_displayFrame.DestinationAddress));

            return frameTypeNI;
        }
    }
}
