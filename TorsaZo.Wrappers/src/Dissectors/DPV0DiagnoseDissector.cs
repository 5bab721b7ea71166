/*
 * Decodes a diagnostic data unit into a tree when the SAP chosen by telegram direction equals
 * 0x3c. Frames shorter than six bytes yield null. Otherwise each of the first three bytes is
 * expanded into one set or not-set child per member of its status enum. Byte 3 is shown as the
 * master address, bytes 4-5 as the ident number, and everything from byte 6 on as extended
 * diagnostic data.
 */
using System;
using TorsaZo.Core.Recorder.TreeObjects;
using TorsaZo.Utils.Helpers;
using TorsaZo.Wrappers.Recorder;

namespace TorsaZo.Wrappers.Dissectors
{
    internal class DPV0DiagnoseDissector : Dissector
    {
        public DPV0DiagnoseDissector(DisplayFrame displayFrame) : base(displayFrame)
        {
        }

        protected override TreeNodeInfo InternalDissect()
        {
            byte sap;

            // Request telegrams are matched on DSAP, others on SSAP.
            if (m_displayFrame.IsRequestTelegram)
                sap = m_displayFrame.DSAP;
            else
                sap = m_displayFrame.SSAP;

            if (sap == 0x3c)
            {
                // The fixed header reaches byte 5, so six bytes are needed before any fixed index
                // is read.
                if (m_displayFrame.RawData.Length < 6)
                    return null;

                TreeNodeInfo diagDataNode = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DIAGNOSTIC_DATA, ":", ByteFormatter.Format(m_displayFrame.RawData, 0));
                TreeNodeInfo tn = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DIAG_STATION_STATUS_1, ":", ByteFormatter.Format(m_displayFrame.RawData, 0, 1));
                diagDataNode.Nodes.Add(tn);

                //iterate through all enum elements
                foreach (DECODE_DIAGNOSE_STATION_1 s in System.Enum.GetValues(typeof(DECODE_DIAGNOSE_STATION_1)))
                {
                    // Each enum value is used as a bit mask on the status byte; any overlapping
                    // bit marks the member as set. Example: status 0x02 marks a member whose value
                    // is 0x02 as set and a member whose value is 0x01 as not set.
                    object statusValue = (m_displayFrame.RawData[0] & (int)s) == 0 ? FRAME_NODE_KEYS.FNK_DIAG_CHECK_NOT_SET : FRAME_NODE_KEYS.FNK_DIAG_CHECK_SET;
                    tn.Nodes.Add(new TreeNodeInfo(s, ":", ByteFormatter.Format(m_displayFrame.RawData, 0, 1), "-", statusValue));
                }

                TreeNodeInfo tn2 = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DIAG_STATION_STATUS_2, ":", ByteFormatter.Format(m_displayFrame.RawData, 1, 1));
                diagDataNode.Nodes.Add(tn2);

                //iterate through all enum elements
                foreach (DECODE_DIAGNOSE_STATION_2 s in System.Enum.GetValues(typeof(DECODE_DIAGNOSE_STATION_2)))
                {
                    object statusValue = (m_displayFrame.RawData[1] & (int)s) == 0 ? FRAME_NODE_KEYS.FNK_DIAG_CHECK_NOT_SET : FRAME_NODE_KEYS.FNK_DIAG_CHECK_SET;
                    tn2.Nodes.Add(new TreeNodeInfo(s, ":", ByteFormatter.Format(m_displayFrame.RawData, 1, 1), "-", statusValue));
                }

                TreeNodeInfo tn3 = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DIAG_STATION_STATUS_3, ":", ByteFormatter.Format(m_displayFrame.RawData, 2, 1));
                diagDataNode.Nodes.Add(tn3);

                //iterate through all enum elements
                foreach (DECODE_DIAGNOSE_STATION_3 s in System.Enum.GetValues(typeof(DECODE_DIAGNOSE_STATION_3)))
                {
                    object statusValue = (m_displayFrame.RawData[2] & (int)s) == 0 ? FRAME_NODE_KEYS.FNK_DIAG_CHECK_NOT_SET : FRAME_NODE_KEYS.FNK_DIAG_CHECK_SET;
                    tn3.Nodes.Add(new TreeNodeInfo(s, ":", ByteFormatter.Format(m_displayFrame.RawData, 2, 1), "-", statusValue));
                }
                diagDataNode.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DIAG_MASTER_ADD, ":", ByteFormatter.Format(m_displayFrame.RawData, 3, 1)));
                // The ident number spans two bytes, 4 and 5.
                diagDataNode.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DIAG_IDENT_NUMBER, ":", ByteFormatter.Format(m_displayFrame.RawData, 4, 2)));
                // Takes all bytes after the six-byte header, so this node's size follows the frame
                // length.
                TreeNodeInfo extPrmData = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DIAG_EXT_DIAG_DATA, ":", ByteFormatter.Format(m_displayFrame.RawData, 6));
                diagDataNode.Nodes.Add(extPrmData);
                return diagDataNode;
            }
            return null;
        }
    }
}
