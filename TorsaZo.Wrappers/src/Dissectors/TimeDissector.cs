using TorsaZo.Core.Recorder.TreeObjects;
using TorsaZo.Core.Recorder;
using TorsaZo.Wrappers.DateTimeFormatters;
using TorsaZo.Wrappers.Recorder;
using TorsaZo.Wrappers;

namespace TorsaZo.Wrappers.Dissectors
{
    /// <summary>
    /// This class used to get the treenode info from DisplayFrame.
    /// </summary>
    internal class TimeDissector : Dissector
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="displayFrame"></param>
        public TimeDissector(DisplayFrame displayFrame)
            : base(displayFrame)
        {
        }

        /// <summary>
        /// Function to dissect the tree object.
        /// </summary>
        /// <returns></returns>
        override protected TreeNodeInfo InternalDissect()
        {
            // The same frame is passed as both arguments to the formatter.
            return new TreeNodeInfo(FRAME_NODE_KEYS.FNK_TIME, ":", new TimeOfDayFormater().Format(m_displayFrame, m_displayFrame));
        }
    }
}
