/*
 * Builds a display tree for a parameter-setting payload on service access point 0x3d and returns
 * null for any other SAP. A single running index walks the payload, and each fixed field is read
 * at the offset it has reached. The first byte becomes a station status node with one child per
 * bit or bit pair, each turned into a 0 or 1 value plus a meaning key. The remaining fixed fields
 * follow as single nodes, and all bytes left after them form the user parameter node.
 */
using TorsaZo.Core.Recorder.TreeObjects;
using TorsaZo.Utils.Helpers;
using TorsaZo.Wrappers.Recorder;

namespace TorsaZo.Wrappers.Dissectors
{
    /// <summary>
    /// Decodes a parameter-setting payload in this order: station status byte, two watchdog factor
    /// bytes, minimum station delay, a two-byte ident number, group ident, then the user parameter
    /// bytes.
    /// </summary>
    internal class DPV0SetParametersDissector : Dissector
    {
        public DPV0SetParametersDissector(DisplayFrame displayFrame) : base(displayFrame)
        {
        }

        protected override TreeNodeInfo InternalDissect()
        {
            byte sap;

            // Requests are matched on DSAP and responses on SSAP, so both directions of the
            // exchange reach the decoder.
            if (m_displayFrame.IsRequestTelegram)
                sap = m_displayFrame.DSAP;
            else
                sap = m_displayFrame.SSAP;

            if (sap == 0x3d)
            {
                TreeNodeInfo setPrmDataNode = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_SET_PARAM_DATA, ":", ByteFormatter.Format(m_displayFrame.RawData, 0));

                // Each bit is normalised to 0 or 1 before display, so the node shows the bit value
                // and not the raw mask.
                TreeNodeInfo stationStatus = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_SET_PRM_STATION_STATUS, ": 2");
                setPrmDataNode.Nodes.Add(stationStatus);

                object dataTypeStr = string.Empty;
                // index is the read position shared by every field below. It is 1 after the status
                // byte, 3 after the watchdog pair, 4 after the minimum station delay, 6 after the
                // ident number and 7 after the group ident.
                int index = 0;

                // No length check is made, so a payload shorter than seven bytes runs the
                // fixed-offset reads past the end.
                byte firstByte = m_displayFrame.RawData[index++];
                byte bit7 = (byte)(firstByte & 0x80);
                byte bit6 = (byte)(firstByte & 0x40);
                // Bits 7 and 6 together pick one of four keys. For example 0xC0 reaches the
                // BIT76_11 key, and both bits are set to 1 for display.
                if (bit7 == 0x00)
                {
                    if (bit6 == 0x00)
                    {
                        dataTypeStr = FRAME_NODE_KEYS.FNK_SET_PRM_STATION_STATUS_BIT76_00;
                    }
                    else
                    {
                        dataTypeStr = FRAME_NODE_KEYS.FNK_SET_PRM_STATION_STATUS_BIT76_01;
                        bit6 = 0x01;
                    }
                }
                else
                {
                    bit7 = 0x01;
                    if (bit6 == 0x00)
                    {
                        dataTypeStr = FRAME_NODE_KEYS.FNK_SET_PRM_STATION_STATUS_BIT76_10;
                    }
                    else
                    {
                        dataTypeStr = FRAME_NODE_KEYS.FNK_SET_PRM_STATION_STATUS_BIT76_11;
                        bit6 = 0x01;
                    }

                }
                // Bits 7 and 6 are shown as a two-digit pair. For example 0x80 shows as "10".
                string bit76Bit5Str = string.Format("{0}{1}", bit7, bit6);
                stationStatus.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_SET_PRM_STATION_STATUS_BIT76, ":", bit76Bit5Str, "-", dataTypeStr));

                // bit5 is reused for bits 5, 4, 3 and the three reserved bits. Each mask is
                // reduced to 0 or 1 before its node is added.
                byte bit5 = (byte)(firstByte & 0x20);
                if (bit5 == 0x00)
                {
                    dataTypeStr = FRAME_NODE_KEYS.FNK_SET_PRM_STATION_STATUS_BIT5_0;
                }
                else
                {
                    dataTypeStr = FRAME_NODE_KEYS.FNK_SET_PRM_STATION_STATUS_BIT5_1;
                    bit5 = 0x01;
                }
                stationStatus.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_SET_PRM_STATION_STATUS_BIT5, ":", bit5, "-", dataTypeStr));

                bit5 = (byte)(firstByte & 0x10);
                if (bit5 == 0x00)
                {
                    dataTypeStr = FRAME_NODE_KEYS.FNK_SET_PRM_STATION_STATUS_BIT4_0;
                }
                else
                {
                    dataTypeStr = FRAME_NODE_KEYS.FNK_SET_PRM_STATION_STATUS_BIT4_1;
                    bit5 = 0x01;
                }
                stationStatus.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_SET_PRM_STATION_STATUS_BIT4, ":", bit5, "-", dataTypeStr));

                bit5 = (byte)(firstByte & 0x08);
                if (bit5 == 0x00)
                {
                    dataTypeStr = FRAME_NODE_KEYS.FNK_SET_PRM_STATION_STATUS_BIT3_0;
                }
                else
                {
                    dataTypeStr = FRAME_NODE_KEYS.FNK_SET_PRM_STATION_STATUS_BIT3_1;
                    bit5 = 0x01;
                }
                stationStatus.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_SET_PRM_STATION_STATUS_BIT3, ":", bit5, "-", dataTypeStr));

                // Bits 2 to 0 have no per-value keys and are shown with the reserved key for both
                // label and meaning.
                bit5 = (byte)(firstByte & 0x04);
                if (bit5 > 0)
                    bit5 = 0x01;
                stationStatus.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_RESERVED, ":", bit5, "-", FRAME_NODE_KEYS.FNK_RESERVED));

                bit5 = (byte)(firstByte & 0x02);
                if (bit5 > 0)
                    bit5 = 0x01;
                stationStatus.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_RESERVED, ":", bit5, "-", FRAME_NODE_KEYS.FNK_RESERVED));

                bit5 = (byte)(firstByte & 0x01);
                if (bit5 > 0)
                    bit5 = 0x01;
                stationStatus.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_RESERVED, ":", bit5, "-", FRAME_NODE_KEYS.FNK_RESERVED));

                // The two index++ are evaluated left to right, so byte 1 is shown first, then byte
                // 2.
                bit76Bit5Str = string.Format("{0:x2} {1:x2}", m_displayFrame.RawData[index++], m_displayFrame.RawData[index++]);
                // bit76Bit5Str is reused here to hold the two watchdog bytes as hex, for example
                // "0a 14".
                setPrmDataNode.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_WD_FACT_1_2, ":", bit76Bit5Str, "-", FRAME_NODE_KEYS.FNK_WD_FACT_1_2_EXPL));
                // The post-increment passes offset 3 to the formatter and leaves index at 4 for
                // the ident number.
                setPrmDataNode.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_SET_PRM_MIN_SDR, ":", ByteFormatter.Format(m_displayFrame.RawData, index++, 1), "-", FRAME_NODE_KEYS.FNK_SET_PRM_MIN_SDR_EXPL));
                // The ident number covers offsets 4 and 5. This call does not move index, so the
                // next line adds 2 to reach the group ident at offset 6.
                setPrmDataNode.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_SET_PRM_IDENT_NUMBER, ":", ByteFormatter.Format(m_displayFrame.RawData, index, 2), "-", FRAME_NODE_KEYS.FNK_SET_PRM_IDENT_NUMBER_EXPL));
                index += 2;
                setPrmDataNode.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_SET_PRM_GROUP_IDENT, ":", ByteFormatter.Format(m_displayFrame.RawData, index++, 1), "-", FRAME_NODE_KEYS.FNK_SET_PRM_GROUP_IDENT_EXPL));
                // Every byte from offset 7 to the end of the payload is shown as one user
                // parameter block.
                setPrmDataNode.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_SET_PRM_USER_PRM_DATA, ":", ByteFormatter.Format(m_displayFrame.RawData, index), "-", FRAME_NODE_KEYS.FNK_SET_PRM_USER_PRM_DATA_EXPL));

                return setPrmDataNode;
            }
            // Frames on any other SAP produce no node.
            return null;
        }
    }
}
