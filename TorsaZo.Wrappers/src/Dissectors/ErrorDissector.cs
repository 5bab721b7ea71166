/*
 * Reports a frame error: a non-zero ErrorCode becomes one node showing the code as a
 * PBWrapper.ERROR_TYPE value, while zero returns null.
 */
using TorsaZo.Core.Recorder.TreeObjects;
using TorsaZo.Logger;
using TorsaZo.Wrappers.Recorder;

namespace TorsaZo.Wrappers.Dissectors
{
    internal class ErrorDissector : Dissector
    {

        public ErrorDissector(DisplayFrame displayFrame) : base(displayFrame)
        {
            
        }

        protected override TreeNodeInfo InternalDissect()
        {
            if (m_displayFrame.ErrorCode != 0)
            {
                return new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR, ":", (PBWrapper.ERROR_TYPE)m_displayFrame.ErrorCode);
            }

            return null;
        }
    }
}
