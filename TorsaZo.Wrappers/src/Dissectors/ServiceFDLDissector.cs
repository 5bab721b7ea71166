using TorsaZo.Core.Recorder.TreeObjects;
using TorsaZo.Core.Recorder;
using TorsaZo.Wrappers.Recorder;
using TorsaZo.Wrappers;

namespace TorsaZo.Wrappers.Dissectors
{
    /// <summary>
    /// This class use to dissect the tree object of ServiceFDLDissector.
    /// </summary>
    internal class ServiceFDLDissector : Dissector
    {
        /// <summary>
        /// Bit mask of the device status inside the service pattern.
        /// </summary>
        private const byte DEVICE_STATUS_MASK = 0xC0;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="displayFrame"></param>
        public ServiceFDLDissector(DisplayFrame displayFrame)
            : base(displayFrame)
        {
        }

        /// <summary>
        /// Function to dissect the displayframe object.
        /// </summary>
        /// <returns>Return the tree object.</returns>
        override protected TreeNodeInfo InternalDissect()
        {
            // Sync frames carry no data link service, so they get no service node and the caller
            // receives null.
            if (m_displayFrame.FrameFormat != FrameFormat.CUSTOM)
            {
                TreeNodeInfo node = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_FDL_SERVICE);
                // The service line is left out when no data link service name was set.
                if (m_displayFrame.ServiceNameFDL != string.Empty)
                {
                    node.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_SERVICE, ":", m_displayFrame.ServiceNameFDL));
                }
                node.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_PRIMITIVE, ":", m_displayFrame.Primitive));
                // Type and status come only from response frames; a request telegram shows just
                // service and primitive.
                if (!m_displayFrame.IsRequestTelegram)
                {
                    node.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_TYPE, ":", GetDeviceType(m_displayFrame.ServicePattern)));
                    // The status line appears only when a bit under 0xC0 is set, so a slave (both
                    // bits clear) never shows a status.
                    if ((m_displayFrame.ServicePattern & DEVICE_STATUS_MASK) != 0)
                    {
                        node.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_STATUS, ":", GetDeviceStatus(m_displayFrame.ServicePattern)));
                    }
                }
                return node;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Function to get the device type.
        /// </summary>
        /// <param name="servicePattern">Pattern to get the device type</param>
        /// <returns>Return Master or Slave value.</returns>
        private static string GetDeviceType(byte servicePattern)
        {
            // Both mask bits clear means slave; any of the two set means master, e.g. 0x40, 0x80
            // and 0xC0 all give "Master".
            if ((servicePattern & DEVICE_STATUS_MASK) == 0)
            {
                return "Slave";
            }
            else
            {
                return "Master";
            }
        }

        /// <summary>
        /// Function to get the status description.
        /// </summary>
        /// <param name="servicePattern"></param>
        /// <returns>The name of the status.</returns>
        private static string GetDeviceStatus(byte servicePattern)
        {
            // The masked value is cast straight to the enum; a value with no named member prints
            // as its number.
            return ((PBWrapper.DEVICE_STATUS)(servicePattern & DEVICE_STATUS_MASK)).ToString();
        }
    }
}
